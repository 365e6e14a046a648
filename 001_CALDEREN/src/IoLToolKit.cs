/*
 * Runs the external IO-Link tool kit programs for one chosen target from a modal dialog and shows
 * their console output. The constructor saves the target number and takes the image and name of
 * the active device. On load, the target number is turned into a target string and a caption. Each
 * button click opens a file dialog, builds a command line and passes it to processStratFunction.
 * That method starts the tool, streams its output lines into the list box and stores the exit code
 * that UpdateView turns into button colours.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using CALDEREN.Languages;
using CALDEREN.Wizard;
using CALDEREN.Themes;
using CALDEREN.Layouts;
using CALDEREN.Constants;
using CALDEREN.Utility;
namespace CALDEREN
{
    public partial class IoLToolKit : Form
    {
        private ButtonWithLable btnWriteParameter;
        private ButtonWithLable btnUpdateFirmware;
        private ButtonWithLable btnClose;
        private ListBox outputListBox;
        /// <summary>
        /// Only 0 to 3 select a target on load; the default -1 leaves strTarget empty.
        /// </summary>
        private int _target = -1;
        private Image _Image = null;
        private String _ProductId = string.Empty;
        private string strTarget = string.Empty;
        private string strProductId = string.Empty;
        private string iolToolKitFolderPath = string.Empty;
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        private languages _lang = languages.GetInstance();
        /// <summary>
        /// 0 means no run, 1 means write parameters and 2 means firmware update; UpdateView reads
        /// this together with activeProcessResult.
        /// </summary>
        private int activeProcess = 0;
        /// <summary>
        /// -1 means no exit code yet; otherwise it holds the tool's exit code.
        /// </summary>
        private int activeProcessResult = -1;

        public IoLToolKit(int target = -1)
        {
            InitializeComponent();
            _target = target;
            // With no active device, the image stays null and the product id stays empty.
            if (_wInterface.actDevInterface != null)
            {
                _Image = _wInterface.actDevInterface.GetDeviceImage();
                _ProductId = _wInterface.actDevInterface.GetDeviceName();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void IoLToolKit_Load(object sender, EventArgs e)
        {
            bool isPortVisible = true;
            pbBild.Image = _Image;
            strProductId = _ProductId;
            activeProcess = 0;
            activeProcessResult = -1;

            // Target 3 replaces the device image and product id with fixed values and hides the
            // parameters button.
            switch (_target)
            {
                case 0:
                    strTarget = "prepbox.dev";
                    break;
                case 1:
                    strTarget = "scm.port1";
                    break;
                case 2:
                    strTarget = "scm.port2";
                    break;
                case 3:
                    strTarget = "scm.smart";
                    pbBild.Image = Theme.scm_image;
                    strProductId = "SCM/LWR";
                    isPortVisible = false;
                    break;
                default:
                    break;
            }
            btnWriteParameter.Visible = isPortVisible;
            pbBild.BringToFront();
            pbBild.Invalidate();
            outputListBox.Items.Clear();
            // AddListBoxItems skips empty strings, so an unknown target adds no line here.
            AddListBoxItems(strProductId);
            AddListBoxItems(strTarget);
            lblCaption.Text = "IO-Link Tool Kit for " + strProductId;

            // processStratFunction appends the tool name straight onto this path, so
            // Theme.iolToolKitFolderPath must end with a separator.
            iolToolKitFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + Theme.iolToolKitFolderPath;
            UpdateView();
        }

        /// <summary>
        /// Only the button of the running or last-run tool gets a status colour; the other is reset
        /// to white. For example, activeProcess 2 with exit code 3 gives btnUpdateFirmware clrWrong
        /// and btnWriteParameter white.
        /// </summary>
        private void UpdateView()
        {
            if (activeProcess == 0 && activeProcessResult == -1)
            {
                btnWriteParameter.ForeColor = btnUpdateFirmware.ForeColor = LayoutConstants.clrWhite;

            }
            else if (activeProcess == 1)
            {
                btnUpdateFirmware.ForeColor = LayoutConstants.clrWhite;
                if (activeProcessResult == 0)
                    btnWriteParameter.ForeColor = LayoutConstants.clrOK;
                else if (activeProcessResult == -1)
                    btnWriteParameter.ForeColor = LayoutConstants.clrOrange;
                else
                    btnWriteParameter.ForeColor = LayoutConstants.clrWrong;

            }
            else if (activeProcess == 2)
            {
                btnWriteParameter.ForeColor = LayoutConstants.clrWhite;
                if (activeProcessResult == 0)
                    btnUpdateFirmware.ForeColor = LayoutConstants.clrOK;
                else if (activeProcessResult == -1)
                    btnUpdateFirmware.ForeColor = LayoutConstants.clrOrange;
                else
                    btnUpdateFirmware.ForeColor = LayoutConstants.clrWrong;

            }
        }
        private void btnWriteParameter_Click(object sender, EventArgs e)
        {
            string modalText = "Select the parameters JSON file";
            // The reset state only shows when UpdateView next runs, which happens inside
            // processStratFunction.
            activeProcess = 0;
            activeProcessResult = -1;
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Title = modalText,
                InitialDirectory = @"c:\",
                DefaultExt = "json",
                Filter = "Parameters(*.json)|*.json",
                Multiselect = false,
                ReadOnlyChecked = true,
                ShowReadOnly = true
            };


            // Show the dialog and check for OK result
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Get the selected file path
                string filePath = openFileDialog.FileName;
                if (!string.IsNullOrEmpty(filePath))
                {
                    activeProcess = 1;
                    // The file path is quoted so that spaces in it survive argument parsing; the
                    // target and product id are passed unquoted.
                    string param = "-tg " + strTarget + " -se " + strProductId + " -pf \"" + filePath + "\" -wu yes -wi no";
                    processStratFunction("write_parameters.exe", param);
                }
            }
        }

        /// <summary>
        /// Runs synchronously on the UI thread: WaitForExit blocks until the tool ends, so the form
        /// does not respond while the tool runs.
        /// </summary>
        private void processStratFunction(string processName, string strCommandParameters)
        {
            // Under Mono the backslash path becomes /Pelvetix_Group/IOL_ToolKit/<tool> (Process.Start
            // does not map it); on Windows it stays.
            string fullPath = FileUtility.PortablePath(iolToolKitFolderPath + processName);

            using (Process process = new Process())
            {
                process.StartInfo.FileName = fullPath;
                process.StartInfo.Arguments = strCommandParameters;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                // Both streams are redirected and read asynchronously, so a tool that writes a lot
                // to either one cannot stall on a full pipe.
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;

                AddListBoxItems("Start " + processName);

                try
                {
                    // activeProcessResult is still -1 here, so the active button is coloured
                    // orange before the tool starts.
                    UpdateView();
                    process.OutputDataReceived += new DataReceivedEventHandler(processDataReceived);
                    process.ErrorDataReceived += new DataReceivedEventHandler(processDataReceived);
                    process.Start();
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();
                    process.WaitForExit();
                }
                catch (Exception ex)
                {
                    // The failure is rethrown and leaves this method early, so activeProcessResult
                    // keeps -1 and the button stays orange.
                    throw new Exception("OS error while executing WriteParameter: " + ex.Message, ex);
                }
                // Posted like the tool's lines, so it is listed after them.
                BeginInvoke(new Action(() => AddListBoxItems("Stop. " + processName + " done.")));

                

                // An exit code of 0 turns the button clrOK; any other code except -1 turns it
                // clrWrong.
                activeProcessResult = process.ExitCode;
                UpdateView();
            }
        }

        /// <summary>
        /// Called on a background thread for both stdout and stderr; BeginInvoke moves the list
        /// update onto the UI thread. e.Data is null when a stream ends, and AddListBoxItems
        /// ignores that.
        /// </summary>
        private void processDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Handle the received data
            BeginInvoke(new Action(() => AddListBoxItems(e.Data)));
        }

        /// <summary>
        /// Also echoes each line to the console. The selection moves even when nothing was added;
        /// on an empty list, Count - 1 gives -1, which clears the selection.
        /// </summary>
        private void AddListBoxItems(string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                outputListBox.Items.Add(str);
                Console.WriteLine(str);
            }
            // Scroll to the last item
            outputListBox.SelectedIndex = outputListBox.Items.Count - 1;
        }

        private void btnUpdateFirmware_Click(object sender, EventArgs e)
        {
            string modalText = string.Empty;
            string fileName = string.Empty;
            string filter = string.Empty;
            activeProcess = 0;
            activeProcessResult = -1;

            // The SCM target takes a ZIP firmware package; every other target takes a single
            // .iolfw file.
            if (_target == 3)
            {
                modalText = "Select the firmware Packag .ZIP file";
                filter = "Firmware package (*.zip)|*.zip";
                fileName = "zip";
            }
            else
            {
                modalText = "Select the firmware IOLW file";
                filter = "Firmware file(*.iolfw)|*.iolfw";
                fileName = "iolfw";
            }
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Title = modalText,
                InitialDirectory = @"c:\",
                DefaultExt = fileName,
                Filter = filter,
                Multiselect = false,
                ReadOnlyChecked = true,
                ShowReadOnly = true
            };


            // Show the dialog and check for OK result
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Get the selected file path
                string filePath = openFileDialog.FileName;
                if (!string.IsNullOrEmpty(filePath))
                {
                    // Unlike the parameter write, no product id is passed; the target and the
                    // quoted file path are the only arguments.
                    string param = "-tg " + strTarget + " -uf \"" + filePath + "\"";
                    activeProcess = 2;
                    processStratFunction("updater.exe", param);
                }
            }
        }
    }
}
