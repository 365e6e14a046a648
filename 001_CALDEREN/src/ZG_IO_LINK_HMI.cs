using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Threading;
using System.Data;
using CALDEREN.Description;
using CALDEREN.Utility;
using CALDEREN.Enums;
using CALDEREN.Permission;
using CALDEREN.Crypt;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Wizard;
using CALDEREN.WorkPieceAdmin;
using Newtonsoft.Json.Linq;
using System.Drawing;

namespace CALDEREN
{
    public partial class ZG_IO_LINK_HMI : Form
    {
        /// <summary>
        /// Static, so one Mutex object is shared by every instance of this form; new Mutex()
        /// creates it unnamed and not owned by any thread.
        /// </summary>
        private static Mutex mutHmiMain = new Mutex();

        /// <summary>
        /// Built once by CreateHMIMainView and added to Controls under the name
        /// "Control_HMI_MainView". Resize, UpdateWizardInterface and ResetWizardInterface look the
        /// control up by that name; the other methods use this field and check it for null first.
        /// </summary>
        private HMI_MainView hmiMainView = null;

        /// <summary>
        /// Process-wide master object. Its event handlers are attached in
        /// ZG_IO_LINK_HMI_Start_Connection and are detached again on closing or in
        /// LostIoLinkMaster, because the singleton outlives this form.
        /// </summary>
        private IoLinkMasterCommonClass IolinkMaster = IoLinkMasterCommonClass.GetInstance();

        /// <summary>
        /// Folder checked by OnOpenReadMe and CheckIsNewVersionAllreadyDownloaded. Both also build
        /// full file paths from their own literal with the same folder, so a change here has to be
        /// repeated in those literals.
        /// </summary>
        private const string DownloadFolderPath = @"C:\Temp\Pelvetix_Group\Download";
        private const string WorkPiecesFolderPath = @"C:\Temp\Pelvetix_Group\WorkPieces\";

        /// <summary>
        /// Its onPermissionChangeEvent is attached in the constructor and detached in FormClosing;
        /// ApplyProgrammSettings hands it the stored password at the end of each port scan.
        /// </summary>
        PermissionClass UserPermission = PermissionClass.GetInstance();
        private string userPath = string.Empty;

        /// <summary>
        /// Drives the per-tick process data exchange in tmr_Cycle_Tick and is started and stopped
        /// only through CycleTimerControl. The designer sets no interval for it, and the tick
        /// handler caps the interval at 150 ms.
        /// </summary>
        private System.Windows.Forms.Timer tmr_Cycle;
        /// <summary>
        /// Configured with a 4000 ms interval in the designer; in this form it is only switched off
        /// during FormClosing.
        /// </summary>
        private System.Windows.Forms.Timer tmr_Auto;

        private ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();
        /// <summary>
        /// Singleton for the SCM. Its input, HMI state and production profile events are attached
        /// in CreateWizardInterface, its onScannDevicesForHmi in FillDevicePortLists, and all of
        /// them are detached in FormClosing.
        /// </summary>
        private SmartComModulInterface scm_interface = SmartComModulInterface.GetInstance();

        /// <summary>
        /// True only while the worker thread is inside the connection attempt; tmr_StartUp_Tick
        /// waits for it to be false before it uses conectionStatus. The finally block in
        /// ZG_IO_LINK_HMI_Start_Connection clears it even when connecting throws.
        /// </summary>
        private bool bConectionionInProcess = false;
        /// <summary>
        /// Result of the last TryToConnect, written on the worker thread and read on the UI thread
        /// by CheckConnectionState and DoAfter_Start_Connection.
        /// </summary>
        private E_IOLINK_MASTER_STATS conectionStatus = E_IOLINK_MASTER_STATS.e_state_none;

        private Label label19;

        private languages _language = languages.GetInstance();
        /// <summary>
        /// Wizard singleton that holds the active device interface in actDevInterface;
        /// UpdateWizardInterface and ResetWizardInterface switch it from one device to the next.
        /// </summary>
        private WizardInterface wi = WizardInterface.GetInstance();

        private Gripper_Interface gripperi = Gripper_Interface.GetInstance();
        private HSC_Interface hsc = HSC_Interface.GetInstance();
        private Pump_Interface pumpi = Pump_Interface.GetInstance();
        private Recb_Interface recbi = Recb_Interface.GetInstance();
        private DMS_Interface dmsi = DMS_Interface.GetInstance();
        private Axle_Interface axlei = Axle_Interface.GetInstance();
        private Decapper_Interface decapi = Decapper_Interface.GetInstance();
        private MagnetFieldSensor_Interface mfsi = MagnetFieldSensor_Interface.GetInstance();
        private SwivelUnit_Interface swiveli = SwivelUnit_Interface.GetInstance();
        private FlexShim_Interface flexshimi = FlexShim_Interface.GetInstance();

        /// <summary>
        /// Polls every 500 ms for the end of the background connection attempt and disables itself
        /// on the first tick that finds the attempt finished.
        /// </summary>
        private System.Windows.Forms.Timer tmr_StartUp;
        /// <summary>
        /// Read from file at most once, by the first DoAfter_Start_Connection that finds it null.
        /// table_hmi maps device and vendor IDs to families in FillDevicePortLists, and tables_scm
        /// is searched for firmware compatibility in CheckScmMappingTable.
        /// </summary>
        private MappingTableScm_FB2.SchemaMappingTables mapHmiMasteTables = null;

        /// <summary>
        /// Master port number chosen by the user, not a list index; set by IOLINK_ActivatePort and
        /// read on every tmr_Cycle tick.
        /// </summary>
        private int i_ActivePort = 0;
        /// <summary>
        /// Index into devices for the active port, found by port number in onActivatePort. The
        /// work-piece, wizard and PDU handlers index devices with it directly, so it has to be
        /// below devices.Count whenever they run.
        /// </summary>
        private int i_ActDevice = 0;
        /// <summary>
        /// Port of the device with the VIRTUELE_IO profile; -1 until SearchIoDevicePort finds one.
        /// ReadWriteIoDeviceIO and WriteIoDeviceOutputs read and write this port.
        /// </summary>
        private int i_IoDevicePort = -1;
        /// <summary>
        /// Port of the device with the VIRTUELE_FBLOCK profile; -1 until SearchIoDevicePort finds
        /// one. onHMIState writes to it only when the value is above 0.
        /// </summary>
        private int i_VirtualFunktionsBlockPort = -1;
        /// <summary>
        /// One entry per ready port whose IDs have a mapping with a family, appended in ascending
        /// port order by FillDevicePortLists and cleared at the start of every scan;
        /// HMIResetViewOnPortLostConnection can remove entries in between.
        /// </summary>
        private List<Device> devices = new List<Device>();

        private System.Windows.Forms.Timer tmr_ScanIoLinkPorts;
        /// <summary>
        /// Port the scan state machine is working on; it runs from 0 up to Port_Counter, and
        /// reaching Port_Counter ends the scan.
        /// </summary>
        private int i_PortToScan = -1;
        /// <summary>
        /// Step within the current port: 0 reads port mode, inputs and device state, 1 reads the
        /// inputs again and moves on to the next port.
        /// </summary>
        private int i_PortToScanStateMachinState = 0;

        /// <summary>
        /// After the active port was lost, checks every 3000 ms whether a supported device is
        /// present and starts a rescan when none is; see tmrPlugPolling_Tick.
        /// </summary>
        private System.Windows.Forms.Timer tmrPlugPolling;

        /// <summary>
        /// Early-exit flag of CheckVersionOnCloud; OnUpdateCheck clears it to make the next run
        /// check again.
        /// </summary>
        private bool IsVesionChecked = false;
        /// <summary>
        /// Counts consecutive failed cycle ticks up to 5; a good tick sets it back to 0.
        /// </summary>
        private int deviceLostConnectionCounter = 0;

        /// <summary>
        /// Wrapper used for port reads, ISDU reads and output writes; unlike the singletons above,
        /// each instance of this form creates its own.
        /// </summary>
        private IoLinkMasterUtility util = new IoLinkMasterUtility();

        #region Constructor Destructor
        /// <summary>
        /// Order matters here: InitializeComponent creates the timers the later steps use, the
        /// maximum size comes from the primary screen, and CreateWizardInterface runs before
        /// CreateHMIMainView, so its UpdateWizardInterface call finds no devices and no view
        /// control and only resets the interfaces.
        /// </summary>
        public ZG_IO_LINK_HMI()
        {
            InitializeComponent();
            
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
            
            // Bounds of the whole primary screen, not its working area despite the variable name;
            // this becomes the maximum window size.
            Rectangle workingArea = Screen.PrimaryScreen.Bounds;
            double screenRatio = (double)Screen.PrimaryScreen.Bounds.Width / Screen.PrimaryScreen.Bounds.Height;
            System.Drawing.Size maxSize = workingArea.Size;

            // Screens wider than 16:9 get a maximum width of height × 1.777. Example: 2560×1080
            // has a ratio of 2.37, so the width becomes (int)(1080 × 1.777) = 1919; a 1920×1080
            // screen has a ratio of about 1.7778, stays below 1.778 and keeps its full size.
            if (screenRatio > 1.778)
            {
                maxSize.Height = Screen.PrimaryScreen.Bounds.Height;
                maxSize.Width = (int)(Screen.PrimaryScreen.Bounds.Height * 1.777f);
            }

            // Replaces the 1920×1080 maximum that the designer sets.
            MaximumSize = maxSize;

            CheckForIllegalCrossThreadCalls = false; // only for first tests!!!

            Icon = Themes.Theme.icon;
            Text = Themes.Theme.ProgrammTitle;

            // Detached in FormClosing; otherwise the permission singleton would keep calling into
            // a closed form.
            UserPermission.onPermissionChangeEvent += new PermissionClass.EventPermissionChange(onPermissionChange);

            CreateWizardInterface();
            CreateHMIMainView();
        }

        ~ZG_IO_LINK_HMI()
        {
        }
        #endregion

        #region private Methods
        /// <summary>
        /// Called at the end of every completed port scan from ScanIoLinkPortsStateMachine. It
        /// restores the permission that SaveServiceFormSettings stored at the last close, unless a
        /// Password_DialogForm is among the open forms at that moment.
        /// </summary>
        private void ApplyProgrammSettings()
        {
            ZgCrypt zgCrypt = new ZgCrypt();
            // The stored setting sp is passed through encryptDecrypt to get the password that
            // SetPermission receives below.
            string ui_passwort = zgCrypt.encryptDecrypt(ProgrammSettingsUtil.ProgSettings.sp);

            bool bPasswordDlgOpen = false;
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.GetType() == typeof(Password_DialogForm))
                {
                    bPasswordDlgOpen = true;
                }
            }

            if (!bPasswordDlgOpen)
                UserPermission.SetPermission(ui_passwort);
        }

        /// <summary>
        /// Can be called more than once: the view is created only while the field is null, but it
        /// is made visible and brought to the front on every call.
        /// </summary>
        private void CreateHMIMainView()
        {
            if (hmiMainView == null)
            {
                string version = string.Format("Version: {0}", VersionBuilder.GetversionFromVersionInfo());
                E_HMI_VIEWMODES emode = E_HMI_VIEWMODES.cocpit;
                // The view starts in cockpit mode unless the program settings ask for expert mode.
                if (ProgrammSettingsUtil.ProgSettings.expertz_as_start_mode)
                {
                    emode = E_HMI_VIEWMODES.expert;
                }
                hmiMainView = new HMI_MainView(version, emode);

                // The key under which Resize, UpdateWizardInterface and ResetWizardInterface find
                // this control in Controls; renaming it breaks those lookups.
                this.hmiMainView.Name = "Control_HMI_MainView";

                this.hmiMainView.Location = new Point(0, 0);
                // Fills the whole client area; ZG_IO_LINK_HMI_Resize keeps it that way after every
                // resize.
                this.hmiMainView.Size = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height);

                // The view's port activation, mode change, scan request and password request are
                // routed here; the scan request uses the same ScanPelvetixDevicesForHmi that the
                // SCM and plug polling call.
                this.hmiMainView.onActivateDevicePort += new HMI_MainView.EventActivateDevicePort(onActivatePort);
                this.hmiMainView.onChangeHmiMode += new HMI_MainView.EventActivateDevicePort(onChangeHmiModeEvent);
                this.hmiMainView.onScannDevicesForHmi += new HMI_MainView.EventActivateDevicePort(ScanPelvetixDevicesForHmi);
                this.hmiMainView.onOpenPasswordDialog += new HMI_MainView.EventControlChenging(onOpenPasswordDialog);

                this.Controls.Add(hmiMainView);
            }

            Controls["Control_HMI_MainView"].Visible = true;

            Controls["Control_HMI_MainView"].BringToFront();
        }

        /// <summary>
        /// index is a master port number. The cycle is stopped first so no tick reads the old
        /// device while i_ActDevice and the interfaces change. If no device has that port,
        /// i_ActDevice keeps its previous value and the following steps work with that device.
        /// </summary>
        private void onActivatePort(int index)
        {
            //re/start work procedure if button clicked
            CycleTimerControl(false);
            for (int i = 0; i < devices.Count; i++)
            {
                if (devices[i].MasterPort == index)
                {
                    i_ActDevice = i;
                    break;
                }
            }
            // Blocks the UI thread for 200 ms between stopping the cycle and resetting the
            // interfaces.
            Thread.Sleep(200);
            ResetWizardInterface();
            // With no ports counted on the master the port is not activated, so the cycle timer
            // stays off and the interfaces stay reset.
            if (IolinkMaster.Port_Counter > 0)
                IOLINK_ActivatePort(index);
        } //onActivatePort

        /// <summary>
        /// Fits the window into the working area, then starts the connection attempt in the
        /// background and returns; the rest of start-up happens in tmr_StartUp_Tick once the
        /// attempt is over.
        /// </summary>
        private void ZG_IO_LINK_HMI_Load(object sender, EventArgs e)
        {
            Console.WriteLine("Debug version");
            int wWidth = Screen.FromControl(this).WorkingArea.Width;
            int wHeight = Screen.FromControl(this).WorkingArea.Height;

            // Example: a 1272×773 window on a 1280×720 working area is too tall, so it becomes
            // exactly 1280×720; both sides are set to the working area even when only one was too
            // large.
            if (this.Width > wWidth || this.Height > wHeight)
            {
                this.Height = wHeight;
                this.Width = wWidth;
            }

            try
            {
                tmr_StartUp.Interval = 500;
                // Enabled before the thread starts, so its first tick comes 500 ms later and it
                // keeps polling bConectionionInProcess until the worker has finished.
                tmr_StartUp.Enabled = true;

                Layouts.Animator.Start();

                Console.WriteLine("----> Thread ZG_IO_LINK_HMI_Start_Connection Start");
                // Thread.Start returns at once, so the "End" line below marks only that the worker
                // was started, not the end of the connection attempt.
                new Thread(ZG_IO_LINK_HMI_Start_Connection).Start();
                Console.WriteLine("<---- Thread ZG_IO_LINK_HMI_Start_Connection End");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message", ex.Message);
            }
        }
        
        /*========================================================================================================*/
        /*================ Downloading function ==================================================================*/
        /*========================================================================================================*/
        public void DownloadFileToFolder(string remoteUri, string destPath)
        {
            // destPath must end with a directory separator, because the file name is appended to
            // it directly. Example: destPath "C:\dl\" and a URI ending in "/setup.exe" give
            // "C:\dl\setup.exe".
            string tempfile = destPath + System.IO.Path.GetFileName(remoteUri);
            // DownloadFile blocks the calling thread until the whole file is written, and the
            // WebClient is disposed when the using block ends. Every error inside, including
            // directory creation and URI parsing, is caught and only written to the console.
            using (WebClient client = new WebClient())
            {
                try
                {
                    // Downloaded Directory Check
                    if (!Directory.Exists(destPath))
                    {
                        Directory.CreateDirectory(destPath);
                    }

                    // File Uri
                    Uri uri = new Uri(remoteUri);

                    client.Credentials = new NetworkCredential("USER_PLACEHOLDER", "PASSWORD_PLACEHOLDER");
                    client.DownloadFileCompleted += new AsyncCompletedEventHandler(Extract);
                    client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgessChanged);
                    client.DownloadFile(uri, tempfile);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Exception in DownloadFileToFolder: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Completion handler attached in DownloadFileToFolder; it only writes a console line.
        /// </summary>
        public void Extract(object sender, AsyncCompletedEventArgs e)
        {
            Console.WriteLine("File has been downloaded.");
        }

        /// <summary>
        /// Progress handler attached in DownloadFileToFolder; it writes the percentage to the
        /// console.
        /// </summary>
        public void ProgessChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            Console.WriteLine("Download status:" + e.ProgressPercentage.ToString() + "%.");
        }
        /*========================================================================================================*/
        /*========================================================================================================*/
        private async void CheckVersionOnCloud()
        {
            // Runs on background threads started by OnUpdateCheck and at the end of each scan. It
            // returns at once when IsVesionChecked is true; otherwise it pings a fixed host name
            // and writes a console line when that succeeds.
            if (IsVesionChecked == true) return;

            //Check if Ping to cloud is possible
            if (FunctionUtilitys.PingNetwork("cloud.example")) Console.WriteLine("Ping Network is woking!");
            else
            {
                return;
            }
        }

        /*============================================*/
        /*====================================================*/
        /*============================================*/
        private void OnOpenReadMe()
        {
            // Passes the readme in the download folder to Process.Start. A missing folder or file
            // does nothing, and a failure to start it is only written to the console.
            if (Directory.Exists(DownloadFolderPath))
            {
                string textfile = @"C:\Temp\Pelvetix_Group\Download\Readme.txt";
                if (File.Exists(textfile))
                {
                    try
                    {
                        System.Diagnostics.Process.Start(textfile);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception in OnOpenReadMe: " + ex.Message);
                    }
                }
            }
        }

        private void OnUpdateCheck(int index)
        {
            // Clearing the flag and the skipped version makes the next CheckVersionOnCloud run
            // check again instead of returning early.
            IsVesionChecked = false;
            ProgrammSettingsUtil.ProgSettings.last_skip_ver = string.Empty;

            Thread th = new Thread(CheckVersionOnCloud);
            th.IsBackground = true;
            th.Start();
        }

        /// <summary>
        /// Returns true when the named setup file is already in the download folder. On the way it
        /// deletes every other file matching setup_pattern + "*.exe". Example: pattern "Setup_" and
        /// name "Setup_2.exe" delete Setup_1.exe and keep Setup_2.exe. The kept file is found by
        /// exact string comparison with the full path, so the literal folder has to equal
        /// DownloadFolderPath plus a backslash.
        /// </summary>
        private bool CheckIsNewVersionAllreadyDownloaded(string strSetupFileName, string setup_pattern)
        {
            bool bIsDownloaded = false;
            string DownloadPath = @"C:\Temp\Pelvetix_Group\Download\" + strSetupFileName;
            if (Directory.Exists(DownloadFolderPath))
            {
                IEnumerable<string> Files = Directory.EnumerateFiles(DownloadFolderPath, setup_pattern + "*.exe");
                try
                {
                    foreach (string file in Files)
                    {
                        // A delete error ends the loop for all remaining files, but the existence
                        // check below still runs.
                        if (file != DownloadPath)
                            File.Delete(file);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Exception in CheckIsNewVersionAllreadyDownloaded: " + ex.Message);
                }

                if (File.Exists(DownloadPath))
                    bIsDownloaded = true;
            }

            return bIsDownloaded;
        }

        /// <summary>
        /// Returns true only when VersionOn is strictly newer than VersionApp. Both are split on
        /// dots and compared part by part as Int16, and the first differing part decides. Different
        /// part counts give false. Examples: "1.2.10" against "1.2.9" is true at the third part;
        /// "1.2.0" against "1.10.0" stops at 2 &lt; 10 and is false; equal strings are false.
        /// </summary>
        private bool VesionenCompare(string VersionOn, string VersionApp)
        {
            bool bIsAppVersionOlder = false;

            string[] strVersionOnParts = VersionOn.Split('.');
            string[] strVersionAppParts = VersionApp.Split('.');
            if (strVersionOnParts.Count() == strVersionAppParts.Count())
            {
                try
                {
                    for (int i = 0; i < strVersionOnParts.Count(); i++)
                    {
                        if (Convert.ToInt16(strVersionOnParts[i]) > Convert.ToInt16(strVersionAppParts[i]))
                        {
                            bIsAppVersionOlder = true;
                            break;
                        }
                        else if (Convert.ToInt16(strVersionOnParts[i]) < Convert.ToInt16(strVersionAppParts[i]))
                        {
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A part that is not a number or lies outside the Int16 range lands here; the
                    // result is then false, since the flag is only ever set right before the loop
                    // breaks.
                    MessageBox.Show("Software version have a wrong format: \n" + ex.Message, "Version error");
                }
            }

            return bIsAppVersionOlder;
        }

        /// <summary>
        /// Forwards the busy state to the view and does nothing while the view does not exist.
        /// </summary>
        private void SetHmiInProgress(bool set)
        {
            if (hmiMainView != null)
                hmiMainView.InProgress = set;
        }

        /// <summary>
        /// Reports the outcome of TryToConnect. e_state_ok only resets the search image.
        /// e_device_not_available shows a message and closes the form. No master ports or a general
        /// error show a message and switch the view to search image 1 but keep the window open. Any
        /// other state shows only its name.
        /// </summary>
        private void CheckConnectionState()
        {
            if (conectionStatus == E_IOLINK_MASTER_STATS.e_state_ok)
            {
                if (hmiMainView != null)
                {
                    hmiMainView.SetSearchImage(0);
                }
            }
            else if (conectionStatus == E_IOLINK_MASTER_STATS.e_device_not_available)
            {
                // DriverDataFoundOnDisk separates a missing driver installation from a master that
                // is simply not plugged in; only the message text differs.
                if (DriverDataFoundOnDisk() == false)
                {
                    MessageBoxHelper.PrepToCenterMessageBoxOnForm(this);

                    MessageBox.Show("Error Message: " + conectionStatus.ToString() +
                        "\r\nPerhaps no driver is installed" +
                        "\r\nPlease install the driver in menu <Options/Install Drivers>" +
                        "\r\nand start the program again", "Critical Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Close();
                }
                else // first connection and no device connected
                {
                    MessageBoxHelper.PrepToCenterMessageBoxOnForm(this);

                    MessageBox.Show("Error Message: " + conectionStatus.ToString() +
                    "\r\nNo IO-Link Master connected to your Computer" +
                    "\r\nPlease connect the IO-Link Master with your computer" +
                    "\r\nand start the program again", "Critical Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Close();
                }
            }
            else if (conectionStatus == E_IOLINK_MASTER_STATS.e_state_no_masterports ||
                     conectionStatus == E_IOLINK_MASTER_STATS.e_state_error)
            {
                MessageBoxHelper.PrepToCenterMessageBoxOnForm(this);

                MessageBox.Show("Error Message: " + conectionStatus.ToString() +
                "\r\nNo IO-Link Master connected to your Computer" +
                "\r\nPlease connect the IO-Link Master with your computer" +
                "\r\nand start the program again", "Critical Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (hmiMainView != null)
                {
                    hmiMainView.SetSearchImage(1);
                }
            }
            else
            {
                MessageBoxHelper.PrepToCenterMessageBoxOnForm(this);
                MessageBox.Show("Error Message: " + conectionStatus.ToString(), "Critical Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs on a worker thread, started from Load and from ScanPelvetixDevicesForHmi when no
        /// master is known. It attaches the communication, progress and master-type handlers,
        /// blocks in TryToConnect and then detaches progress and master-type again; the
        /// communication handler stays attached until LostIoLinkMaster or closing. The busy state
        /// set here is cleared at the end of the port scan.
        /// </summary>
        public void ZG_IO_LINK_HMI_Start_Connection()
        {
            SetHmiInProgress(true);
            try
            {
                bConectionionInProcess = true;

                IolinkMaster.onMasterCommunicationEvent += new IoLinkMasterCommonClass.EventCommunicationEvent(onMasterCommunicationEventHandler);
                // While connecting, progress percentages go to the view through
                // MasterConnectionProgress.
                IolinkMaster.onIoLinkMasterCommunicationProgressEvent += new IoLinkMasterCommonClass.CommunicationProgressEvent(MasterConnectionProgress);
                IolinkMaster.onMasterTypeChangedEvent += new IoLinkMasterCommonClass.MasterTypeChangedEvent(MasterTypeChanged);
                // Blocks this worker thread only; the UI thread meanwhile just runs tmr_StartUp
                // ticks that check the flag.
                conectionStatus = IolinkMaster.TryToConnect();
                IolinkMaster.onIoLinkMasterCommunicationProgressEvent -= MasterConnectionProgress;
                IolinkMaster.onMasterTypeChangedEvent -= MasterTypeChanged;
            }
            catch (Exception ex)
            {
                MessageBoxHelper.PrepToCenterMessageBoxOnForm(this);
                MessageBox.Show("Start_Connection error:\r\n" + ex.Message, "Error Message",
            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
            MessageBoxOptions.ServiceNotification);
                return;
            }
            finally
            {
                // Cleared in finally, so tmr_StartUp_Tick proceeds after a failure too, even
                // though the catch returns.
                bConectionionInProcess = false;
            }
        }

        /// <summary>
        /// Tells the wizard which kind of master was found; attached only while TryToConnect runs.
        /// </summary>
        private void MasterTypeChanged(IoLinkMasterCommonClass.E_MasterTypes type)
        {
            if (wi != null)
            {
                wi.MasterType = type;
            }
        }

        /// <summary>
        /// Progress callback during TryToConnect; the value is passed to the view unchanged.
        /// </summary>
        private void MasterConnectionProgress(int Prozent)
        {
            if (hmiMainView != null)
            {
                hmiMainView.SetProgressValue(Prozent);
            }
        }

        /// <summary>
        /// Runs on the UI thread once the connection attempt is over (from tmr_StartUp_Tick), and
        /// again from tmr_Cycle_Tick when a port is ready after a failed tick. It reports the
        /// connection state, makes sure a master is selected, loads the device mapping tables if
        /// needed and then starts a fresh port scan.
        /// </summary>
        private void DoAfter_Start_Connection()
        {
            CheckConnectionState();

            if (IolinkMaster != null)
            {
                // Connected master found
                Int32 iIndex = -1;
                String sPath = String.Empty;
                if (this == null)
                {
                    Console.WriteLine("Form is closed. this.Handle == null. ");
                    return;
                }

                // An index of -1 means no master is selected yet; the console text treats this as
                // the case of several masters found, and the user is asked to choose one.
                IolinkMaster.GetSelectedMaster(out iIndex, out sPath);
                if (iIndex == -1)
                {
                    // With e_state_error the selection dialog is skipped, since
                    // CheckConnectionState has already reported that state.
                    if (conectionStatus != E_IOLINK_MASTER_STATS.e_state_error)
                    {
                        if (hmiMainView != null)
                        {
                            Console.WriteLine("Multiple master found. Please select dialog started.");
                            if (ShowIolMasterSelectDialog() == false)
                            {
                                using (MessageBoxDialog messageboxDialog = new MessageBoxDialog())
                                {
                                    messageboxDialog.SetMessage("IO-Link Master selection", "Master selection error. The application can only work with one IO-Link master.\n The IO-Link master must be selected from the list.");
                                    messageboxDialog.buttons = MessageBoxButtons.OK;

                                    DialogResult result2 = messageboxDialog.ShowDialog();

                                    if (result2 == DialogResult.OK)
                                    {
                                    }
                                }
                                // Without a selected master the form closes once the user has
                                // confirmed the message.
                                Close();
                            }
                        }
                    }
                }

                SetHmiInProgress(true);

                // The tables are read from disk only the first time; later rescans reuse them.
                if (mapHmiMasteTables == null)
                {
                    mapHmiMasteTables = MappingTableScm_FB2.ReadTablesFromFile();
                }

                // FillDevicePortLists reads table_hmi from this object, so the form is closed when
                // no tables could be loaded.
                if (mapHmiMasteTables == null)
                {
                    MessageBox.Show("Error Message: \r\nNo Device Mapping Table found on your Computer" +
                    "\r\nPlease reinstall the HMI software", "Critical Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Close();
                }

                StartScanReadyPorts();
            }
        }

        /// <summary>
        /// Starts a fresh scan: stops the cycle, drops all devices and port items, runs the first
        /// state-machine step at once and lets tmr_ScanIoLinkPorts do the rest. Example with 4
        /// ports: every port needs two steps, so after the immediate first step seven ticks finish
        /// the ports and an eighth tick ends the scan, about 8 × 350 = 2800 ms.
        /// </summary>
        private void StartScanReadyPorts()
        {
            CycleTimerControl(false);
            devices.Clear();
            SetHmiInProgress(true);
            if (hmiMainView != null)
            {
                hmiMainView.DeletePortItemsList();
            }
            i_PortToScan = 0;
            i_PortToScanStateMachinState = 0;
            ScanIoLinkPortsStateMachine();
            // Overrides the 300 ms interval from the designer.
            tmr_ScanIoLinkPorts.Interval = 350;
            tmr_ScanIoLinkPorts.Enabled = true;
        }

        /// <summary>
        /// Builds the device list in two passes. The first walks every master port and, for each
        /// READY port, looks up device ID, vendor ID and process data length in table_hmi, creating
        /// a Device when the mapping names a family. The second reads details for devices with one
        /// of the accepted vendor IDs and adds a port item for each non-SCM device. ioDevCount
        /// counts those port items and is handed to scm_interface at the end.
        /// </summary>
        private async void FillDevicePortLists()
        {
            if (IolinkMaster != null)
            {
                byte ioDevCount = 0;

                try
                {
                    //search for new device on ports
                    for (int i = 0; i < IolinkMaster.Port_Counter; i++)
                    {
                        E_DEVICE_STATE port_state = util.IOLINK_GetPortDeviceState(i);

                        Console.WriteLine("FillDevicePortLists Port" + i.ToString() + " has State: " + port_state.ToString());
                        // The length is read for every port, ready or not; ReadProcessDateLength
                        // throws for bit lengths not divisible by 8, and the catch below then ends
                        // both passes.
                        int dateLength = ReadProcessDateLength(i);

                        if (port_state == E_DEVICE_STATE.READY)
                        {
                            int DeviceID = IolinkMaster.GetPortDeviceId(i);
                            int VendorID = IolinkMaster.GetPortDeviceVendorId(i);
                            int FamilyID = DeviceInterfaceUtility.GetDeviceFamily(DeviceID);
                            MappingTableScm_FB2.SchemaMappingTableItem mapDevice = MappingTableScm_FB2.SearchDeviceMappingInTabelle(
                                                                    (uint)DeviceID, (uint)VendorID, mapHmiMasteTables.table_hmi, (uint)dateLength);
                            if (mapDevice == null)
                            {
                                Console.WriteLine(string.Format("DeviceID = {0} from VendorID = {1} HMI don't known.", DeviceID, VendorID));
                            }
                            else
                            {
                                Device dev = null;

                                // A mapping with an empty family creates no device, so that port
                                // gets neither a list entry nor a port item.
                                if (!string.IsNullOrEmpty(mapDevice.family))
                                {
                                    dev = CreateDeviceOnPort(mapDevice.family, i, mapDevice.type);
                                }

                                if (dev != null)
                                {
                                    // Port, IDs and family ID are stored right away because the
                                    // second pass filters on VendorID and DeviceFamilyID.
                                    dev.MasterPort = i;
                                    dev.info.gi_DeviceID = DeviceID;
                                    dev.info.gi_VendorID = VendorID;
                                    dev.info.gi_DeviceFamilyID = FamilyID;
                                    devices.Add(dev);
                                }

                                dev = null;
                            }
                        }
                    }//construct device[] on connected port[]

                    //read attached device information
                    foreach (Device dev in devices)
                    {
                        Console.WriteLine("FillDevicePortLists -> " + dev.info.gi_DeviceID.ToString());
                        if (dev.info.gi_DeviceID > 0)
                        {
                            // Only devices with these four vendor IDs are handled in the second
                            // pass; all others stay in devices without details or a port item.
                            if (dev.info.gi_VendorID == 0x344 ||
                                dev.info.gi_VendorID == 0x14D ||
                                dev.info.gi_VendorID == 0xEA ||
                                dev.info.gi_VendorID == 0x478)
                            {
                                // Family IDs 0xA0001 to 0xA0003 are the values WriteScmConfig
                                // switches on; they get IODD, device info and InititializeDevice
                                // but no port item. 0xA0010 and 0xA0011 in the next branch get
                                // nothing at all and are not counted.
                                if (dev.info.gi_DeviceFamilyID == 0xA0001 ||
                                    dev.info.gi_DeviceFamilyID == 0xA0002 ||
                                    dev.info.gi_DeviceFamilyID == 0xA0003)
                                {
                                    // Because the method is async void, the first await that does
                                    // not complete at once hands control back to
                                    // ScanIoLinkPortsStateMachine, which goes on with
                                    // ApplyProgrammSettings and WriteScmConfig while this loop
                                    // resumes later on the UI thread.
                                    await dev._iodd.GetIoddFileName(dev, false);
                                    GetIoMasterDeviceInfo(dev.MasterPort);
                                    LoadDeviceIODD(dev);
                                    scm_interface.InititializeDevice(dev);
                                    // Removing the handler before adding it keeps exactly one
                                    // subscription no matter how many scans run.
                                    scm_interface.onScannDevicesForHmi -= ScanPelvetixDevicesForHmi;
                                    scm_interface.onScannDevicesForHmi += new SmartComModulInterface.EventSomethigChanged(ScanPelvetixDevicesForHmi);
                                    //end found SCM
                                }
                                else if (dev.info.gi_DeviceFamilyID == 0xA0010 ||
                                         dev.info.gi_DeviceFamilyID == 0xA0011)
                                {
                                    //no picture
                                }
                                else if (dev.info.gi_DeviceFamilyID == 0xDE007E)
                                {
                                    // This family gets the built-in logo as its picture instead of
                                    // one from an IODD.
                                    dev.info.gs_ProductID = util.IOLINK_ReadIsdu(dev.MasterPort, (int)Isdu_Adressen.ProductID, IoLinkMaster.ReadOnly, E_DATA_TYPE.STRING).TrimEnd(new char[] { '\0' });
                                    dev.info.gb_DeviceImage = Properties.Resources.zg_logo_edge;
                                    Bitmap bmp = new Bitmap(dev.info.gb_DeviceImage);
                                    if (hmiMainView != null)
                                    {
                                        hmiMainView.PortSelectionEnable = true;
                                        hmiMainView.SetPortItem(dev.MasterPort, bmp, dev.info.gs_ProductID);
                                    }
                                    ioDevCount++;
                                }
                                else
                                {
                                    // Other devices: product ID, IODD file name and picture path.
                                    // An existing picture file is read into an Image and copied
                                    // into a separate Bitmap for the port item; a missing file
                                    // falls back to the logo; an empty path leaves bmp null, so
                                    // the port item is set without an image.
                                    dev.info.gs_ProductID = util.IOLINK_ReadIsdu(dev.MasterPort, (int)Isdu_Adressen.ProductID, IoLinkMaster.ReadOnly, E_DATA_TYPE.STRING).TrimEnd(new char[] { '\0' });
                                    await dev._iodd.GetIoddFileName(dev, false);
                                    string picturePath = dev._iodd.GetDevicePicturePath(dev.info.gs_iodd_xml_path, dev.info.gs_ProductID);
                                    Bitmap bmp = null;
                                    if (!string.IsNullOrEmpty(picturePath))
                                    {
                                        if (File.Exists(picturePath))
                                        {
                                            // Read through a stream, as libgdiplus does not resolve
                                            // IOMAP paths; the port item receives a separate Bitmap copy.
                                            Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(picturePath)));
                                            bmp = new Bitmap(img);
                                            dev.info.gb_DeviceImage = img;
                                        }
                                        else
                                        {
                                            dev.info.gb_DeviceImage = Properties.Resources.zg_logo_edge;
                                            bmp = new Bitmap(dev.info.gb_DeviceImage);
                                        }
                                    }

                                    if (hmiMainView != null)
                                    {
                                        hmiMainView.PortSelectionEnable = true;
                                        hmiMainView.SetPortItem(dev.MasterPort, bmp, dev.info.gs_ProductID);
                                    }
                                    ioDevCount++;
                                    bmp = null;
                                }
                            }
                        }
                    }


                }//try
                catch (Exception exp)
                {
                    // An exception stops both passes where it happened, but the port selection is
                    // still made visible and the count handed over below.
                    Console.WriteLine("FillDevicePortLists. " + exp.Message);
                }

                if (hmiMainView != null)
                {
                    hmiMainView.PortSelectionVisible = true;
                }

                // CheckScmMappingTable can open modal dialogs, and it does so still inside the
                // finishing step of the scan.
                if (scm_interface != null)
                {
                    scm_interface.IoLinkDeviceCount = ioDevCount;
                    CheckScmMappingTable();
                }
            }
        } //FillDevicePortLists()

        /// <summary>
        /// Only for function block IDs 0xA0002 and 0xA0003: loads the SCM's mapping table, searches
        /// the HMI tables for one whose compatible firmware list matches the SCM firmware revision,
        /// and offers to write it when it differs from the SCM's table. A found table is asked
        /// about only once, because mappingTableChecked is set whatever the user answers; when no
        /// table matches, the warning appears on every call.
        /// </summary>
        private void CheckScmMappingTable()
        {
            languages _language = languages.GetInstance();

            Int32 virtualBlockDeviceID = util.GetVirtualFunktionsBlockDeviceID();
            switch (virtualBlockDeviceID)
            {
                case 0xA0002: // FB2
                case 0xA0003: // FB3
                    scm_interface.LoadMappingTable();

                    int nLength = string.IsNullOrEmpty(scm_interface.FW_Revision) ? 0 : scm_interface.FW_Revision.Length - 2;
                    string version = scm_interface.FW_Revision.Substring(0, nLength);

                    //Search compatible table
                    MappingTableScm_FB2.SchemaMappingTable table_fb2_new = null;
                    foreach (MappingTableScm_FB2.SchemaMappingTable tmpTable in this.mapHmiMasteTables.tables_scm)
                    {
                        foreach (string tmpVersion in tmpTable.compatibleFirmwareVersions)
                        {
                            // Contains, not equality: a listed version only has to contain the
                            // key. The break leaves only the inner loop, so when several tables
                            // match, the last one in tables_scm is kept.
                            if (tmpVersion.Contains(version))
                            {
                                table_fb2_new = tmpTable;
                                break;
                            }
                        }
                    }

                    if (table_fb2_new != null)
                    {
                        if (!scm_interface.mappingTableChecked)
                        {
                            if (!MappingTableScm_FB2.IsMappingTableEquals(table_fb2_new.tableItem, scm_interface.mappingTable.tableItem))
                            {
                                InputValue_DialogForm inputDlg = new InputValue_DialogForm();
                                inputDlg.InputFildVisible = false;
                                inputDlg.Message = "The MappingTable of your SCM is not equal with HMI MappingTable. Would you like to update it on SCM?";
                                inputDlg.OkButtonText = _language.GetLanguageText("localisetiontext_button_Ok");
                                inputDlg.CancelButtonText = _language.GetLanguageText("localisetiontext_button_Cancel");
                                // Modal with this form as owner; only OK writes the new table into
                                // the SCM.
                                DialogResult dlgResult = inputDlg.ShowDialog(this);

                                if (dlgResult == DialogResult.OK)
                                {
                                    int nReturn = MappingTableScm_FB2.WriteMappingTableIntoScmFb2(table_fb2_new);
                                }
                            }

                            // Set whatever the answer was, so the question is not repeated while
                            // scm_interface keeps this flag.
                            scm_interface.mappingTableChecked = true;
                        }
                    }
                    else
                    {
                        InputValue_DialogForm inputDlg = new InputValue_DialogForm();
                        inputDlg.InputFildVisible = false;
                        inputDlg.Message = "Warning! The MappingTable of HMI Version is not compatible with SCM Firmware Version.\n\r Please update HMI";
                        inputDlg.OkButtonText = _language.GetLanguageText("localisetiontext_button_Ok");
                        inputDlg.CancelButtonText = _language.GetLanguageText("localisetiontext_button_Cancel");
                        DialogResult dlgResult = inputDlg.ShowDialog(this);

                        // OK and Cancel end the same way; the dialog is only a notice.
                        if (dlgResult == DialogResult.OK)
                        {
                            ;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /*=========================================================================*/
        /*  Helper Functions:
         * CreateDeviceOnPort
         * SearchIoDevicePort
        /*=========================================================================*/
        private Device CreateDeviceOnPort(string dev_family, int port, E_STATEMACHINE_TYPES stateMachineType)
        {
            // Maps a family name from the mapping table to a device profile and type by comparing
            // it with E_DEVICE names. Example: "AXIS_IOL" gives profile and type AXIS; "SCMFB02"
            // gives VIRTUELE_FBLOCK with VIRTUAL_SCM_FB. Both SCMDIO names map to VIRTUELE_IO and
            // all three SCMFB names to VIRTUELE_FBLOCK.
            Device dev = null;

            if (dev_family == E_DEVICE.GALDELIA_ECBPi.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.PUMP_PI, port);
                dev.DeviceType = E_DEVICE_TYPES.PUMP;
            }
            else if (dev_family == E_DEVICE.GALDELIA_ECBPMi.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.PUMP_PMI, port);
                dev.DeviceType = E_DEVICE_TYPES.PUMP;
            }
            else if (dev_family == E_DEVICE.GALNEREL_1C.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.RECB_1C, port);
                dev.DeviceType = E_DEVICE_TYPES.RECB;
            }
            else if (dev_family == E_DEVICE.GALNEREL_2C.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.RECB_2C, port);
                dev.DeviceType = E_DEVICE_TYPES.RECB;
            }
            else if (dev_family == E_DEVICE.AXIS_IOL.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.AXIS, port);
                dev.DeviceType = E_DEVICE_TYPES.AXIS;
            }
            else if (dev_family.Equals(E_DEVICE.DECAPPER_STANDART.ToString()) ||
                     dev_family.Equals(E_DEVICE.DECAPPER_TELVIMEX.ToString()))
            {
                // Both decapper families share one profile and one type.
                dev = new Device(E_DEVICE_PROFILES.DECAPPER, port);
                dev.DeviceType = E_DEVICE_TYPES.DECAPPER;
            }
            else if (dev_family == E_DEVICE.SWIVEL_UNIT.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.SWIVEL_UNIT, port);
                dev.DeviceType = E_DEVICE_TYPES.SWIVEL_UNIT;
            }
            else if (dev_family == E_DEVICE.MFS.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.MFS, port);
                dev.DeviceType = E_DEVICE_TYPES.MFS;
            }
            else if (dev_family == E_DEVICE.SCMDIO1.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.VIRTUELE_IO, port);
                dev.DeviceType = E_DEVICE_TYPES.VIRTUAL_SCM_DIO;
            }
            else if (dev_family == E_DEVICE.SCMDIO2.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.VIRTUELE_IO, port);
                dev.DeviceType = E_DEVICE_TYPES.VIRTUAL_SCM_DIO;
            }
            else if (dev_family == E_DEVICE.SCMFB01.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.VIRTUELE_FBLOCK, port);
                dev.DeviceType = E_DEVICE_TYPES.VIRTUAL_SCM_FB;
            }
            else if (dev_family == E_DEVICE.SCMFB02.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.VIRTUELE_FBLOCK, port);
                dev.DeviceType = E_DEVICE_TYPES.VIRTUAL_SCM_FB;
            }
            else if (dev_family == E_DEVICE.SCMFB03.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.VIRTUELE_FBLOCK, port);
                dev.DeviceType = E_DEVICE_TYPES.VIRTUAL_SCM_FB;
            }
            else if (dev_family == E_DEVICE.DHS.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.DMS, port);
                dev.DeviceType = E_DEVICE_TYPES.DMS;
            }
            else if (dev_family == E_DEVICE.BOOTLOADER.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.BOOTLOADER, port);
                dev.DeviceType = E_DEVICE_TYPES.BOOTLOADER;
            }
            else if (dev_family == E_DEVICE.sensor_converter.ToString())
            {
                // sensor_converter becomes an HSC device; tmr_Cycle_Tick recognises it by masked
                // ID 0x070001, while SetInterfaceRawOutputs uses the SENSOR_CONVERTING profile set
                // here.
                dev = new Device(E_DEVICE_PROFILES.SENSOR_CONVERTING, port);
                dev.DeviceType = E_DEVICE_TYPES.HSC;
            }
            else if (dev_family == E_DEVICE.Achse_01SYS002286.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.ADVANCED_GRIPPING, port);
                dev.DeviceType = E_DEVICE_TYPES.GRIPPER;
            }
            else if (dev_family == E_DEVICE.FLEX_SHIM.ToString())
            {
                dev = new Device(E_DEVICE_PROFILES.FLEX_SHIM, port);
                dev.DeviceType = E_DEVICE_TYPES.FLEX_SHIM;
            }
            else
            {
                //since software version 1.0.19 no unknown devices will be created
                //generic IOLink Devices
                if (stateMachineType == E_STATEMACHINE_TYPES.basic)
                {
                    // Unknown family names fall back to the state machine type of the mapping row:
                    // basic and advanced become grippers, the galdelia types pumps and the
                    // galnerel types RECB; any other type leaves dev null.
                    dev = new Device(E_DEVICE_PROFILES.BASIC_GRIPPING, port);
                    dev.DeviceType = E_DEVICE_TYPES.GRIPPER;
                }
                else if (stateMachineType == E_STATEMACHINE_TYPES.advanced)
                {
                    dev = new Device(E_DEVICE_PROFILES.ADVANCED_GRIPPING, port);
                    dev.DeviceType = E_DEVICE_TYPES.GRIPPER;
                }
                else if (stateMachineType == E_STATEMACHINE_TYPES.galdelia_basic)
                {
                    dev = new Device(E_DEVICE_PROFILES.PUMP_PI, port);
                    dev.DeviceType = E_DEVICE_TYPES.PUMP;
                }
                else if (stateMachineType == E_STATEMACHINE_TYPES.galdelia_mini)
                {
                    dev = new Device(E_DEVICE_PROFILES.PUMP_PMI, port);
                    dev.DeviceType = E_DEVICE_TYPES.PUMP;
                }
                else if (stateMachineType == E_STATEMACHINE_TYPES.galnerel_1c)
                {
                    dev = new Device(E_DEVICE_PROFILES.RECB_1C, port);
                    dev.DeviceType = E_DEVICE_TYPES.RECB;
                }
                else if (stateMachineType == E_STATEMACHINE_TYPES.galnerel_2c)
                {
                    dev = new Device(E_DEVICE_PROFILES.RECB_2C, port);
                    dev.DeviceType = E_DEVICE_TYPES.RECB;
                }
            }

            // A null result is only logged; FillDevicePortLists then skips that port.
            if (dev == null)
                Console.WriteLine(string.Format("Device not identificated. No device created on Port{0}.", port));
            else
                Console.WriteLine(string.Format("{0} device created on Port{1}.", dev_family, port));

            return dev;
        }

        /// <summary>
        /// One step of the port scan per call. State 0 reads port mode, inputs and device state of
        /// i_PortToScan; state 1 reads the inputs again and moves to the next port. When all ports
        /// are done, or there is no master, it finishes: builds the device list, applies the saved
        /// permission, writes the SCM configuration, updates the search image and starts a version
        /// check thread.
        /// </summary>
        private void ScanIoLinkPortsStateMachine()
        {

            bool bDoFinish = false;

            if (IolinkMaster == null)
                bDoFinish = true;
            else
            if (i_PortToScan < IolinkMaster.Port_Counter)
            {
                switch (i_PortToScanStateMachinState)
                {
                    case 0:
                        Console.WriteLine(string.Format("ScanIoLinkPortsStateMachine ReadPortMode port: {0}", i_PortToScan));
                        util.IOLINK_ReadPortMode(i_PortToScan, false);

                        util.IOLINK_ReadPortInputs(i_PortToScan);

                        Console.WriteLine(string.Format("ScanIoLinkPortsStateMachine   GetPortDeviceState port: {0}", i_PortToScan));
                        util.IOLINK_GetPortDeviceState(i_PortToScan);
                        i_PortToScanStateMachinState++;
                        break;
                    case 1:
                        Console.WriteLine(string.Format("ScanIoLinkPortsStateMachine ReadPortInputs port: {0}", i_PortToScan));
                        util.IOLINK_ReadPortInputs(i_PortToScan);
                        i_PortToScan++;
                        i_PortToScanStateMachinState = 0;
                        break;

                }
            }
            else
            {
                bDoFinish = true;
            }

            if (bDoFinish)
            {
                // Stopped first because FillDevicePortLists and CheckScmMappingTable can open
                // modal dialogs, whose message loops would otherwise let further ticks run this
                // method again.
                tmr_ScanIoLinkPorts.Enabled = false;
                try
                {
                    FillDevicePortLists();
                    ApplyProgrammSettings();

                    //Write mapping table into SCM
                    int portCount = scm_interface.PortCount;
                    // The port count comes from the SCM, not from the master; only the FB2 and FB3
                    // path of WriteScmConfig uses it.
                    WriteScmConfig(portCount);

                    SetHmiInProgress(false);

                    // An empty device list shows search image 1, otherwise image 0.
                    if (hmiMainView != null && devices.Count == 0)
                        hmiMainView.SetSearchImage(1);
                    else
                        hmiMainView.SetSearchImage(0);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(string.Format("Exception in ScanIoLinkPortsStateMachine: {0}", ex.Message));
                }

                // Started at the end of every scan; CheckVersionOnCloud returns at once when
                // IsVesionChecked is already set.
                Thread th = new Thread(CheckVersionOnCloud);
                th.IsBackground = true;
                th.Start();

            }


        }

        /// <summary>
        /// Each tick advances the scan by exactly one step.
        /// </summary>
        private void tmr_ScanIoLinkPorts_Tick(object sender, EventArgs e)
        {
            ScanIoLinkPortsStateMachine();
        }

        /// <summary>
        /// Writes the SCM configuration for the function block ID reported by util: FB1 gets the
        /// whole device list, FB2 and FB3 only the port count, any other ID nothing. Called after
        /// every scan and on every HMI state change.
        /// </summary>
        private void WriteScmConfig(int PortCount)
        {
            Int32 virtualBlockDeviceID = util.GetVirtualFunktionsBlockDeviceID();
            switch (virtualBlockDeviceID)
            {
                case 0xA0001: //FBlock 1
                    scm_interface.WriteScmConfigFB1(devices);
                    break;
                case 0xA0002: //FBlock 2
                case 0xA0003: //FBlock 3
                    scm_interface.WriteScmConfigFB2(PortCount);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Shared rescan entry for the view, the SCM and plug polling. With a known master it stops
        /// the cycle, resets the interfaces and starts a new port scan; param1 == 0 first asks the
        /// master to rescan all ports, while plug polling passes 1 and skips that. Without a master
        /// it repeats the start-up path of Load.
        /// </summary>
        private void ScanPelvetixDevicesForHmi(int param1)
        {
            if (IolinkMaster.MasterType != IoLinkMasterCommonClass.E_MasterTypes.no_master)
            {
                CycleTimerControl(false);
                // Blocks the UI thread 100 ms between stopping the cycle and resetting the
                // interfaces.
                Thread.Sleep(100);
                ResetWizardInterface();

                if (param1 == 0)
                    IolinkMaster.RescanAllPorts();
                StartScanReadyPorts();
            }
            else
            { // no Masters detected
                tmr_StartUp.Interval = 500;
                tmr_StartUp.Enabled = true;

                Console.WriteLine("----> Thread ZG_IO_LINK_HMI_Start_Connection Start");
                new Thread(ZG_IO_LINK_HMI_Start_Connection).Start();
                Console.WriteLine("<---- Thread ZG_IO_LINK_HMI_Start_Connection End");
            }
        }


        /// <summary>
        /// index is not read; a mode change only rebinds the active device interface.
        /// </summary>
        private void onChangeHmiModeEvent(int index)
        {
            UpdateWizardInterface();
        }

        //Return the length of ProcessData in Byte.
        private int ReadProcessDateLength(int Port)
        {
            // Returns the process data input length in bytes from byte 6 of direct parameter page
            // 1: bit 7 selects the unit and bits 0–4 hold the length. A null answer or one shorter
            // than 8 bytes gives 0.
            int iLengthInByte = 0;

            //Get DirectParameter page 1 to calculate pd length
            byte[] ret = IolinkMaster.ReadDirectParameterPage1(Port);
            if (ret != null)
            {
                if (ret.Length > 7)
                {
                    // Example: 0x10 gives unit flag 0 and length 16; if flag 0 is the BIT unit, 16
                    // bits are 2 bytes. 0x83 gives flag 1 and length 3; if that is not BIT, the
                    // result is 3 + 1 = 4 bytes.
                    int length = (ret[6] & 0x80) >> 7;
                    int procDataLength = ret[6] & 0x1F;
                    if (length == (int)E_PORT_CYQLE_INFO_PD_INPUT_LENGTH.BIT)
                    {
                        long remBits = 0;
                        Math.DivRem(procDataLength, 8, out remBits);
                        // A bit count that is not a multiple of 8, such as 12, throws;
                        // FillDevicePortLists catches it and stops its scan.
                        if (remBits == 0)
                        {
                            iLengthInByte = procDataLength / 8;
                        }
                        else
                        {
                            throw new NotImplementedException("length in bits but not rem 8");
                        }
                    }
                    else
                    {
                        iLengthInByte = procDataLength + length;
                    }
                }
            }

            return iLengthInByte;
        }

        /*================================================*/
        /* 
         Master com eventHandler
        /*================================================*/
        private void onMasterCommunicationEventHandler(E_IOL_COMMUNICATION_ERROR com_error, int Port)
        {
            // Master-wide errors (not available, UART timeout, connection lost) go to
            // LostIoLinkMaster and a lost port goes to LostPortConnection; none, unknown_error and
            // port_not_available are ignored, and error is only logged.
            switch (com_error)
            {
                case E_IOL_COMMUNICATION_ERROR.none:
                    {
                        break;
                    }
                case E_IOL_COMMUNICATION_ERROR.iol_master_not_available://Master not available
                case E_IOL_COMMUNICATION_ERROR.error_uart_timeout:
                case E_IOL_COMMUNICATION_ERROR.connection_lost:
                    {
                        LostIoLinkMaster();
                        break;
                    }
                case E_IOL_COMMUNICATION_ERROR.unknown_error:
                    {
                        break;
                    }
                case E_IOL_COMMUNICATION_ERROR.port_connection_lost://Port conectionlost
                    {
                        LostPortConnection(Port);
                        break;
                    }
                case E_IOL_COMMUNICATION_ERROR.port_not_available: // port not available
                    {
                        break;
                    }
                case E_IOL_COMMUNICATION_ERROR.error:// more errors exist
                    {
                        Console.WriteLine("onMasterCommunicationEvent: error");
                        break;
                    }
            }//switch
        }
        /// <summary>
        /// Every lost port loses its port item, but only the loss of the active port stops the
        /// cycle and resets the view.
        /// </summary>
        private void LostPortConnection(int Port)
        {
            if (hmiMainView != null)
            {
                hmiMainView.RemovePortItem(Port);
            }

            if (Port == i_ActivePort)
            {
                CycleTimerControl(false);
                HMIResetViewOnPortLostConnection();
            }
        }

        //if scm is disconnected clean hmi to default
        private void HMIResetViewOnPortLostConnection()
        {
            // Called when the active port is gone. It re-enables port selection, resets all
            // interfaces, blocks 500 ms, starts plug polling while devices remain and then removes
            // the device at i_ActDevice. Polling is decided before the removal, so with a single
            // device the timer starts and the list is empty afterwards. Later devices shift down
            // by one; i_ActDevice itself is not changed.
            if (hmiMainView != null)
            {
                hmiMainView.PortSelectionEnable = true;
                ResetWizardInterface();
            }

            Thread.Sleep(500);

            if (devices.Count > 0)
            {
                // Check every 3 s if something plugged in.
                Console.WriteLine("Plugin Timer ON");
                tmrPlugPolling.Enabled = true;
            }

            if (devices.Count > i_ActDevice) //stability check
            {
                Console.WriteLine("Disconnected and remove device: " + devices[i_ActDevice].info.gi_DeviceID.ToString());
                devices.RemoveAt(i_ActDevice);
            }
        }

        /// <summary>
        /// Looks for a driver catalog file under the 32-bit program files folder. PROGRAMFILES(X86)
        /// exists only on 64-bit Windows, so on 32-bit systems the ProgramFiles special folder is
        /// used instead.
        /// </summary>
        private bool DriverDataFoundOnDisk()
        {
            string programPath = System.Environment.GetEnvironmentVariable("PROGRAMFILES(X86)")
                ?? System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);

            programPath += @"//Pelvetix Group//TMG_Driver//usb_iolink_2_driver.cat";

            if (File.Exists(programPath) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// All teardown happens in FormClosing.
        /// </summary>
        private void ZG_IO_LINK_HMI_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// Teardown order: all timers stop first so no tick runs against a closing master;
        /// ServiceForm settings are saved before CloseAllChildForms because that form must still be
        /// open to be found; then the singleton handlers are detached, the master is disconnected
        /// and destroyed and the animator disposed. When a MainSelection form exists it is shown
        /// again and this one hidden.
        /// </summary>
        private void ZG_IO_LINK_HMI_FormClosing(object sender, FormClosingEventArgs e)
        {
            tmr_ScanIoLinkPorts.Enabled = false;
            CycleTimerControl(false);
            tmr_Auto.Enabled = false;
            tmr_StartUp.Enabled = false;

            SaveServiceFormSettings();

            SaveTraceIfActive();
            
            ControlsUtilityFunktions.CloseAllChildForms(this);

            // Looked up by name and closed separately from the child forms.
            if (Application.OpenForms["ServiceForm"] != null)
            {
                (Application.OpenForms["ServiceForm"] as ServiceForm).Close();
            }


            if (scm_interface != null)
            {
                // With HMI_Master false, ReadWriteIoDeviceIO and OnSCMInputsChanged no longer
                // treat the SCM as driven by the HMI.
                scm_interface.HMI_Master = false;
            }

            // The singletons outlive this window: its handlers go with it.
            UserPermission.onPermissionChangeEvent -= onPermissionChange;
            IolinkMaster.onMasterCommunicationEvent -= onMasterCommunicationEventHandler;
            wi.onGetWorkPiecesStatusEvent -= onGetWorkPiecesStatus;
            wi.OnGetWorkPiece -= OnGetWorkPiece;
            wi.onSetDefaultPduValuesEvent -= onSetDefaultPduValues;
            wi.onUpdateRequestEvent -= onUpdeteExpertRequest;
            wi.onSetHmiBusyEvent -= onSetHmiBusy;
            wi.onCycleTimerControlEvent -= onCycleTimerControl;
            wi.onExchangeIoddEvent -= onExchangeDeviceIodd;
            wi.onIolToolKitUsingEvent -= onIolToolKitUsing;
            scm_interface.onInputsChanged -= OnSCMInputsChanged;
            scm_interface.onHMIStateChanged -= onHMIState;
            scm_interface.onImportProductionProfileEvent -= OnImportProductionProfile;
            scm_interface.onScannDevicesForHmi -= ScanPelvetixDevicesForHmi;

            // 500 ms pause between detaching the handlers and disconnecting the master.
            Thread.Sleep(500);

            if (IolinkMaster != null)
            {
                IolinkMaster.Disconnect();
                IolinkMaster.Destroy();
            }

            Layouts.Animator.Dispose();

            if (Application.OpenForms["MainSelection"] != null)
            {
                Application.OpenForms["MainSelection"].Show();
                this.Hide();
            }

        }

        /// <summary>
        /// Stores what the next start needs to reopen the ServiceForm. Defaults are so = false and
        /// sp = encryptDecrypt of a single space; when a ServiceForm is open they become so = true
        /// and the current permission password, plus its position and size. onPermissionChange
        /// reads the position back and ApplyProgrammSettings the password.
        /// </summary>
        private void SaveServiceFormSettings()
        {
            ZgCrypt mycrypt = new ZgCrypt();

            //Store view settings into progrry settings file.
            ProgrammSettingsUtil.ProgSettings.so = false;
            ProgrammSettingsUtil.ProgSettings.sp = mycrypt.encryptDecrypt(" ");

            foreach (Form frm in Application.OpenForms)
            {
                if (frm.GetType() == typeof(ServiceForm))
                {
                    ProgrammSettingsUtil.ProgSettings.so = true;
                    ProgrammSettingsUtil.ProgSettings.sp = UserPermission.GetPermissionPassword();
                    ProgrammSettingsUtil.ProgSettings.sf_pos_x = frm.Location.X;
                    ProgrammSettingsUtil.ProgSettings.sf_pos_y = frm.Location.Y;
                    ProgrammSettingsUtil.ProgSettings.sf_height = frm.Size.Height;
                    ProgrammSettingsUtil.ProgSettings.sf_width = frm.Size.Width;
                    break;
                }
            }
        }

        /// <summary>
        /// Appends the text as one line; AppendText leaves the caret at the end, so ScrollToCaret
        /// shows the new line.
        /// </summary>
        private void WriteInTextBox(TextBox tb_Pointer, string s_Text)
        {
            tb_Pointer.AppendText(s_Text + "\r\n");
            tb_Pointer.ScrollToCaret();
        }

        /// <summary>
        /// Makes pActivePort the active port. i_ActivePort is set before any check, even when the
        /// port turns out to be out of range. For a valid port it refreshes the port, reads the
        /// device info and starts the cycle. The finally block always notifies an open ServiceForm
        /// and clears the busy state, also after the early return.
        /// </summary>
        private async void IOLINK_ActivatePort(int pActivePort)
        {
            try
            {
                i_ActivePort = pActivePort;

                if (IolinkMaster != null)
                {
                    if (IolinkMaster.Port_Counter > i_ActivePort)
                    {
                        SetHmiInProgress(true);

                        util.IOLINK_ReadPortInputs(i_ActivePort); //to avoid "devState" and "pdState", check out why it's necessary
                        E_DEVICE_STATE DeviceState = util.IOLINK_GetPortDeviceState(i_ActivePort);
                        GetIoMasterDeviceInfo(i_ActivePort);
                        // GetIoMasterDeviceInfo has already loaded the IODD and bound the wizard
                        // interface, so the first tick finds the active device ready.
                        CycleTimerControl(true);

                    }
                    else
                    {
                        MessageBox.Show("Please reconnect IO-Link Master \nand restart the Application!");
                        return;
                    }
                }
                else
                {
                    LostIoLinkMaster();
                    SetHmiInProgress(false);
                    OnPortSelectionChanged();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in IOLINK_ActivatePort:\n" + ex.Message, "Error Message");
            }
            finally
            {
                OnPortSelectionChanged();
                SetHmiInProgress(false);
            }
        }

        /// <summary>
        /// Without an IODD path the device gets the built-in logo and the user is told that
        /// internal defaults are used; otherwise the IODD is loaded with SetDebugNoLimits(false).
        /// Load errors only show a message.
        /// </summary>
        private void LoadDeviceIODD(Description.Device dev)
        {
            if (string.IsNullOrEmpty(dev.info.gs_iodd_xml_path))
            {
                dev.info.gb_DeviceImage = Properties.Resources.zg_logo_edge;
                using (MessageBoxDialog messageboxDialog = new MessageBoxDialog())
                {
                    messageboxDialog.SetMessage("Loading device IODD",
                                                string.Format("No valid IODD for product:{0} found!\n Working with internal defaults...",
                                                               dev.info.gi_DeviceID.ToString()));
                    messageboxDialog.buttons = MessageBoxButtons.OK;

                    DialogResult result2 = messageboxDialog.ShowDialog();

                    if (result2 == DialogResult.OK)
                    {
                    }
                }
            }
            else
            {
                try
                {
                    dev._iodd.SetDebugNoLimits(false);
                    dev._iodd.load_device_iodd_data(dev, dev.info.gs_iodd_xml_path, dev.info.gs_ProductID);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Load device IODD. Connection error.", ex.Message);
                    return;
                }
            }
        }

        /*================================================*/
        /* Read device information
        /*================================================*/
        private void GetIoMasterDeviceInfo(int Port)
        {
            // Refreshes the port and, for a READY port, copies master data and ISDU strings into
            // the matching Device, loads its IODD, records the virtual device ports and binds the
            // active interface. A port that is not ready clears its device instead.
            if (IolinkMaster == null) return;

            try
            {
                //Read Device Info    
                util.IOLINK_ReadPortMode(Port, false); //check for new incoming pdVal
                util.IOLINK_GetPortDeviceState(Port); //check for new incoming pdState/ devState
                util.IOLINK_ReadPortInputs(Port); //check for new incoming pdVal

                // With an empty list nothing is filled in, but the three port reads above have
                // already run.
                if (devices.Count < 1) return;

                if (IolinkMaster.GetPortDeviceState(Port) == E_DEVICE_STATE.READY)
                {
                    //Look for the mDevice index to write the information
                    int indexDevOnPort = this.i_ActDevice;
                    for (int i = 0; i < devices.Count; i++)
                    {
                        if (devices[i].MasterPort == Port)
                        {
                            indexDevOnPort = i;
                            break;
                        }
                    }
                    if (indexDevOnPort < 0 || indexDevOnPort > devices.Count - 1)
                        return;

                    devices[indexDevOnPort].info.gi_VendorID = IolinkMaster.GetPortDeviceVendorId(Port);
                    devices[indexDevOnPort].info.gi_DeviceID = IolinkMaster.GetPortDeviceId(Port);
                    devices[indexDevOnPort].info.gi_RevisionId = IolinkMaster.GetPortDeviceRevisionId(Port);
                    devices[indexDevOnPort].info.gi_PDInLength = IolinkMaster.GetPortDevicePDInLength(Port);
                    devices[indexDevOnPort].info.gi_PDOutLength = IolinkMaster.GetPortDevicePDOutLength(Port);
                    devices[indexDevOnPort].info.gb_SIOModeSupported = IolinkMaster.GetPortDeviceSIOModeSupported(Port);

                    // ISDU strings come back padded with NUL characters; TrimEnd removes them.
                    string SerialNumber = util.IOLINK_ReadIsdu(Port, (int)Isdu_Adressen.ProductID, IoLinkMaster.ReadOnly, E_DATA_TYPE.STRING).TrimEnd(new char[] { '\0' });
                    devices[indexDevOnPort].info.gs_ProductID = SerialNumber;

                    string ProductText = util.IOLINK_ReadIsdu(Port, (int)Isdu_Adressen.ProductText, IoLinkMaster.ReadOnly, E_DATA_TYPE.STRING).TrimEnd(new char[] { '\0' });
                    devices[indexDevOnPort].info.gs_ProductName = util.IOLINK_ReadIsdu(Port, (int)Isdu_Adressen.ProductName, IoLinkMaster.ReadOnly, E_DATA_TYPE.STRING).TrimEnd(new char[] { '\0' });
                    devices[indexDevOnPort].info.gs_ProductText = ProductText;
                    devices[indexDevOnPort].info.gi_SerialNumber = util.IOLINK_ReadIsdu(Port, (int)Isdu_Adressen.SerialNumber, IoLinkMaster.ReadOnly, E_DATA_TYPE.STRING).TrimEnd(new char[] { '\0' });
                    devices[indexDevOnPort].info.gs_HardwareRevision = util.IOLINK_ReadIsdu(Port, (int)Isdu_Adressen.HardwareRevision, IoLinkMaster.ReadOnly, E_DATA_TYPE.STRING).TrimEnd(new char[] { '\0' });
                    devices[indexDevOnPort].info.gs_FirmwareRevision = util.IOLINK_ReadIsdu(Port, (int)Isdu_Adressen.FirmwareRevision, IoLinkMaster.ReadOnly, E_DATA_TYPE.STRING).TrimEnd(new char[] { '\0' });
                    devices[indexDevOnPort].info.gs_AppSpecTag = util.IOLINK_ReadIsdu(Port, (int)Isdu_Adressen.ApplicationSpecificTag, IoLinkMaster.ReadOnly, E_DATA_TYPE.STRING).TrimEnd(new char[] { '\0' });

                    // The mask keeps bytes 2 and 0 of the ID and clears byte 1. Example: 0x070A01
                    // & 0xFF00FF = 0x070001, which tmr_Cycle_Tick handles as HSC.
                    devices[indexDevOnPort].DeviceIdMasked = (E_DEVICE)((int)devices[indexDevOnPort].info.gi_DeviceID & 0xff00ff);
                    // Enum.ToString returns the number as text for undefined values, so this name
                    // is never empty and the IODD load depends only on a positive device ID.
                    string device_family_name = ((E_DEVICE)((int)devices[indexDevOnPort].info.gi_DeviceID & 0xff00ff)).ToString();
                    //try to find IODD File        

                    if (device_family_name != string.Empty && devices[indexDevOnPort].info.gi_DeviceID > 0)
                    {
                        LoadDeviceIODD(devices[indexDevOnPort]);
                    }

                    // Run on every device info read, so the virtual IO and function block ports
                    // are known before the cycle calls ReadWriteIoDeviceIO.
                    SearchIoDevicePort();

                    if (devices[indexDevOnPort].DeviceType == E_DEVICE_TYPES.GRIPPER)
                    {
                        // Only grippers read their mode list; info is passed by ref, so the modes
                        // are added to that device's own info field.
                        TryToLoadAvaibleDeviceModes(Port, ref devices[indexDevOnPort].info);
                    }

                    if (devices[indexDevOnPort].DeviceType != E_DEVICE_TYPES.VIRTUAL_SCM_DIO &&
                        devices[indexDevOnPort].DeviceType != E_DEVICE_TYPES.VIRTUAL_SCM_FB)
                    {
                        // Invoke runs the block on the thread that owns the form's handle and
                        // waits for it; when called on that thread it runs directly.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            UpdateWizardInterface();

                            if (hmiMainView != null)
                            {
                                // With a UDP master, cockpit mode clears HMI_Master unless the
                                // device is an HSC; every other mode, and any HSC, gets
                                // InitSCM(true).
                                if (IolinkMaster.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
                                {
                                    if (hmiMainView.actHmiViewMode == E_HMI_VIEWMODES.cocpit &&
                                        devices[indexDevOnPort].DeviceType != E_DEVICE_TYPES.HSC)
                                        scm_interface.HMI_Master = false;
                                    else
                                        scm_interface.InitSCM(true);
                                }
                            }
                        }));
                    }
                }
                else
                {
                    // Only the device on this port is cleared; its list entry stays.
                    if (devices.Count > 0)
                        devices.Find(d => d.MasterPort == Port)?.ClearDevice();
                }
                /*--------------------------------------------------------*/
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Get device information. Connection error.");
            }
        }//GetIoMasterDeviceInfo

        /// <summary>
        /// Reads which device modes a gripper allows. A fixed password is written first and a blank
        /// one at the end, on both paths. The mode list is first read as a string only to see
        /// whether it is readable; then four raw blocks of 32 bits are read, and every set bit i of
        /// block j adds mode j × 32 + i.
        /// </summary>
        private void TryToLoadAvaibleDeviceModes(int Port, ref Description.DeviceInformation deviceInformation)
        {
            string strDefaultStandartPassword = "PELVETIX";
            util.WritePassword(strDefaultStandartPassword, Port);

            string strSCMDevMdeList = util.IOLINK_ReadIsdu(Port, (int)Isdu_Adressen.deviceModeList, IoLinkMaster.ReadOnly, E_DATA_TYPE.STRING).TrimEnd(new char[] { '\0' });
            if (strSCMDevMdeList != "Read Error")
            {
                for (int j = 0; j < 4; j++)
                {
                    byte[] byArrayDeviceModes = util.IOLINK_ReadIsdu_asRAW(Port, (int)Isdu_Adressen.deviceModeList, j);
                    // The block is treated as most significant byte first; reversing it on
                    // little-endian machines lets ToUInt32 read it as a number. Example: block 1 =
                    // 00 00 00 05 becomes 5, bits 0 and 2 are set, and modes 32 and 34 are added.
                    if (System.BitConverter.IsLittleEndian)
                    {
                        Array.Reverse(byArrayDeviceModes);
                    }
                    // Blocks shorter than 4 bytes add no modes. Modes are appended, and the list
                    // is not cleared here, so earlier entries stay.
                    if (byArrayDeviceModes.Length >= 4)
                    {
                        uint uiModeFields = BitConverter.ToUInt32(byArrayDeviceModes, 0);
                        //Max. 32 die freigegebenen Modes im jeweiligen Array mappen
                        for (int i = 0; i < 32; i++)
                        {
                            if ((uiModeFields & (uint)Math.Pow(2, i)) != 0)
                            {
                                deviceInformation.gl_DeviceModes.Add((j * 32) + i);
                            }
                        }
                    }
                }
            }

            strDefaultStandartPassword = "      ";
            util.WritePassword(strDefaultStandartPassword, Port);
        }

        /// <summary>
        /// Records the ports of the virtual IO and function block devices. With several of one kind
        /// the last in the list wins, and a missing kind leaves the earlier port value in place.
        /// </summary>
        private void SearchIoDevicePort()
        {
            foreach (Device dev in devices)
            {
                if (dev.Profile == E_DEVICE_PROFILES.VIRTUELE_IO)
                {
                    i_IoDevicePort = dev.MasterPort;
                }
                else if (dev.Profile == E_DEVICE_PROFILES.VIRTUELE_FBLOCK)
                {
                    i_VirtualFunktionsBlockPort = dev.MasterPort;
                }
            }
        }

        /// <summary>
        /// Returns the first device on the given port, or null.
        /// </summary>
        private Device GetDeviceOnPort(int PortNr)
        {
            foreach (Device dev in devices)
            {
                if (dev.MasterPort == PortNr)
                    return dev;
            }
            return null;
        }

        /// <summary>
        /// Runs on every cycle tick and mirrors the SCM's virtual IO port. When that port is READY,
        /// its input bytes go to scm_interface unless the HMI is master. For outputs, without HMI
        /// control the first four output bytes of the port go to the SCM; with HMI control the SCM
        /// outputs are cleared and scmOutputsHMI is written to the port. Exceptions are only
        /// logged.
        /// </summary>
        private void ReadWriteIoDeviceIO()
        {
            if (IolinkMaster == null) LostIoLinkMaster();

            try
            {
                //read device state and update device list
                util.IOLINK_ReadPortInputs(i_IoDevicePort); //to avoid "devState" and "pdState", check out why it's necessary
                util.IOLINK_ReadPortMode(i_IoDevicePort, true);
                E_DEVICE_STATE DeviceState_IoDevicePort = IolinkMaster.GetPortDeviceState(i_IoDevicePort);

                if (DeviceState_IoDevicePort == E_DEVICE_STATE.READY)
                {
                    byte[] byarrayUcpBytesIn = IolinkMaster.GetPortInputs(i_IoDevicePort);

                    //Disconnection of plugging in scminterface: MasterType = master_unknow => programm close 
                    if (byarrayUcpBytesIn == null || byarrayUcpBytesIn.Length == 0)
                    {
                        MessageBox.Show("i_IoDevicePort is disconnected");
                    }

                    if (scm_interface != null)
                    {
                        uint uiBytesIn = 0;
                        //PEs on SCM
                        if (byarrayUcpBytesIn.Length > 1)
                        {
                            // Example on a little-endian machine: input bytes 34 12 give 0x1234.
                            ushort tmpUiBytesIn = BitConverter.ToUInt16(byarrayUcpBytesIn, 0);
                            uiBytesIn = tmpUiBytesIn;
                        }
                        else if (byarrayUcpBytesIn.Length > 3)
                        {
                            uint tmpUiBytesIn = BitConverter.ToUInt32(byarrayUcpBytesIn, 0);
                            uiBytesIn = tmpUiBytesIn;
                        }

                        if (!scm_interface.HMI_Master)
                        {
                            scm_interface.WriteSCMInpunts(uiBytesIn);
                        }
                    }

                    if (scm_interface != null)
                    {
                        if (!scm_interface.HMI_Master)
                        {
                            byte[] byTmpScmOutputs = new byte[32];
                            util.IOLINK_ReadPortOutputs(i_IoDevicePort, ref byTmpScmOutputs);
                            byte[] por = new byte[4];
                            // Only the first 4 of the 32 bytes read form the output word.
                            Array.Copy(byTmpScmOutputs, por, 4);
                            uint uiScmOutputs = BitConverter.ToUInt32(por, 0);

                            //HMI overwrites some signals if active
                            scm_interface.WriteSCMOutputs(uiScmOutputs);

                        }
                        else
                        {
                            //overwrite send by HMI
                            scm_interface.WriteSCMOutputs(0x0);
                            // scmOutputsHMI is set on each tick from the gripper status word in
                            // tmr_Cycle_Tick; its bytes are reversed on little-endian machines so
                            // the port receives the most significant byte first.
                            byte[] byTmpConvertedInputHMI = BitConverter.GetBytes(scm_interface.scmOutputsHMI);
                            if (BitConverter.IsLittleEndian)
                            {
                                Array.Reverse(byTmpConvertedInputHMI);
                            }

                            //HMI controles the SCM
                            util.WritePortOutputs(i_IoDevicePort, ref byTmpConvertedInputHMI);

                        }
                    }
                }//if
            }//try
            catch (Exception ex)
            {
                Console.WriteLine("Exception in ReadWriteIoDeviceIO: " + ex.Message);
            }
        }

        /// <summary>
        /// Splits a 32-bit word into four bytes, most significant first, and writes them to the
        /// virtual IO port. Example: 0x40000 becomes 00 04 00 00 and 0x80000 becomes 00 08 00 00.
        /// </summary>
        private void WriteIoDeviceOutputs(uint outputs)
        {
            byte[] byScmControlWord = new byte[4];
            byScmControlWord[0] = (byte)((outputs & 0xff000000) >> 24);
            byScmControlWord[1] = (byte)((outputs & 0x00ff0000) >> 16);
            byScmControlWord[2] = (byte)((outputs & 0x0000ff00) >> 8);
            byScmControlWord[3] = (byte)(outputs & 0x000000ff);

            util.WritePortOutputs(i_IoDevicePort, ref byScmControlWord);
        }

        /*================================================*/
        /*
        /*================================================*/
        private void CycleTimerControl(bool bStart)
        {
            // Single switch for tmr_Cycle; every start and stop of the process data exchange in
            // this form goes through here.
            if (bStart)
            {
                tmr_Cycle.Enabled = true;
            }
            else
            {
                tmr_Cycle.Enabled = false;
            }
        }//CycleTimerControl
        /// <summary>
        /// One process data cycle for the active port. When the port reads without error, is READY
        /// and i_ActDevice is valid, the inputs are read and routed by device ID to the matching
        /// interface, the SCM IO port is mirrored and the current outputs are handed back to the
        /// interface; otherwise the failure path runs. ErrorPosition names the last step started,
        /// so an exception message shows where the tick stopped.
        /// </summary>
        private void tmr_Cycle_Tick(object sender, EventArgs e)
        {
            string ErrorPosition = string.Empty;
            // Capped on every tick. Example: after ChangeTimerCyclusIntervalFor(500) one tick
            // comes 500 ms later and sets the interval back to 150.
            if (tmr_Cycle.Interval > 150)
            {
                tmr_Cycle.Interval = 150;
            }
            try
            {
                if (IolinkMaster == null) LostIoLinkMaster();

                E_IOL_COMMUNICATION_ERROR error = E_IOL_COMMUNICATION_ERROR.no_error;
                ErrorPosition = "ReadPortMode(i_ActivePort,true)";
                error = util.IOLINK_ReadPortMode(i_ActivePort, false); //read mode to update selected device on failure
                ErrorPosition = "IolinkMaster.GetPortDeviceState";
                E_DEVICE_STATE DeviceState = IolinkMaster.GetPortDeviceState(i_ActivePort);
                
                string strErrorMsg = string.Empty;
                //is device connected to master?
                if (error == E_IOL_COMMUNICATION_ERROR.no_error && DeviceState == E_DEVICE_STATE.READY && devices.Count > i_ActDevice && i_ActivePort >= 0 && devices.Count > 0)
                {
                    // Inside this block devices[i_ActDevice] is valid, because the condition above
                    // required devices.Count > i_ActDevice.
                    ErrorPosition = "util.IOLINK_ReadPortInputs";
                    util.IOLINK_ReadPortInputs(i_ActivePort);
                    ErrorPosition = "IolinkMaster.GetPortInputs";

                    byte[] byArrayUcpBytesIn = IolinkMaster.GetPortInputs(i_ActivePort);

                    ErrorPosition = "gi_PDInLength";
                    if (devices.Count == 0)
                    {
                        Console.WriteLine("Device is disconnected");
                        return;
                    }
                    ErrorPosition = "eof gi_PDInLength";
                    // An empty input buffer is accepted only for devices that declare no input
                    // data.
                    if ((byArrayUcpBytesIn == null || byArrayUcpBytesIn.Length == 0) && devices[i_ActDevice].info.gi_PDInLength > 0)
                    {
                        Console.WriteLine("No Inputs from Device");
                        return;
                    }

                    // Masked ID 0xDE007E gets no input handling, but the SCM mirroring and output
                    // read below still run for it.
                    if ((devices[i_ActDevice].info.gi_DeviceID & 0xff00ff) == 0xde007e)
                    {
                    }
                    else if (devices[i_ActDevice].DeviceIdMasked == E_DEVICE.GALDELIA_ECBPi)
                    {
                        // Pump, RECB, HSC, DMS and generic gripper inputs are reversed on
                        // little-endian machines before they are handed on; axis, decapper, swivel
                        // unit, flex shim and MFS receive the bytes as read.
                        if (System.BitConverter.IsLittleEndian)
                        {
                            Array.Reverse(byArrayUcpBytesIn);
                        }
                        ErrorPosition = "pumpi.SetRawInputs";
                        pumpi.SetRawInputs(byArrayUcpBytesIn);
                        ErrorPosition = "pumpi.SetPDInput";
                        pumpi.SetPDInput(byArrayUcpBytesIn);
                    }
                    else if (devices[i_ActDevice].DeviceIdMasked == E_DEVICE.GALDELIA_ECBPMi)
                    {
                        if (System.BitConverter.IsLittleEndian)
                        {
                            Array.Reverse(byArrayUcpBytesIn);
                        }
                        ErrorPosition = "pumpi.SetRawInputs";
                        pumpi.SetRawInputs(byArrayUcpBytesIn);
                        ErrorPosition = "pumpi.SetPDInput";
                        pumpi.SetPDInput(byArrayUcpBytesIn);
                    }
                    else if (devices[i_ActDevice].DeviceIdMasked == E_DEVICE.GALNEREL_1C ||
                             devices[i_ActDevice].DeviceIdMasked == E_DEVICE.GALNEREL_2C)
                    {
                        if (System.BitConverter.IsLittleEndian)
                        {
                            Array.Reverse(byArrayUcpBytesIn);
                        }
                        ErrorPosition = "recb.SetRawInputs";
                        recbi.SetRawInputs(byArrayUcpBytesIn);
                        ErrorPosition = "recb.SetPDInput";
                        recbi.SetPDInput(byArrayUcpBytesIn);
                    }
                    else if (devices[i_ActDevice].info.gi_DeviceID > 0)
                    {
                        //HSC controls to SCM
                        if ((devices[i_ActDevice].info.gi_DeviceID & 0xff00ff) == 0x070001)
                        {
                            if (System.BitConverter.IsLittleEndian)
                            {
                                Array.Reverse(byArrayUcpBytesIn);
                            }
                            ErrorPosition = "hsc.SetPDInput";
                            hsc.SetPDInput(byArrayUcpBytesIn);
                            ErrorPosition = "hsc.SetRawInputs";
                            hsc.SetRawInputs(byArrayUcpBytesIn);
                            ErrorPosition = "hsc.SetNewColletPosition";
                            // Read from byte offset 3 of the already reversed array.
                            hsc.SetNewColletPosition(BitConverter.ToUInt16(byArrayUcpBytesIn, 3)); //stroke collected = U16[2] & 3
                        }
                        else if ((devices[i_ActDevice].info.gi_DeviceID & 0xff00ff) == 0x040001)
                        {
                            if (System.BitConverter.IsLittleEndian)
                            {
                                Array.Reverse(byArrayUcpBytesIn);
                            }
                            dmsi.SetRawInputs(byArrayUcpBytesIn);
                            dmsi.SetPDInput(byArrayUcpBytesIn);
                        }
                        else if ((devices[i_ActDevice].info.gi_DeviceID & 0xff00ff) == 0x01000C) //axis
                        {
                            axlei.SetRawInputs(byArrayUcpBytesIn);
                            axlei.SetPDInput(byArrayUcpBytesIn);
                        }
                        else if ((devices[i_ActDevice].info.gi_DeviceID & 0xff00ff) == 0x01000D ||
                                 (devices[i_ActDevice].info.gi_DeviceID & 0xff00ff) == 0x01000E) //decapper
                        {
                            decapi.SetRawInputs(byArrayUcpBytesIn);
                            decapi.SetPDInput(byArrayUcpBytesIn);
                        }
                        else if ((devices[i_ActDevice].info.gi_DeviceID & 0xff00ff) == 0x010010) //Swivel Unit
                        {
                            swiveli.SetRawInputs(byArrayUcpBytesIn);
                            swiveli.SetPDInput(byArrayUcpBytesIn);
                        }
                        else if ((devices[i_ActDevice].info.gi_DeviceID & 0xff00ff) == 0x01000F) //Flex-Shim
                        {
                            flexshimi.SetRawInputs(byArrayUcpBytesIn);
                            flexshimi.SetPDInput(byArrayUcpBytesIn);
                        }
                        else if (devices[i_ActDevice].info.gi_DeviceID == 0x101) //MFS
                        {
                            // MFS is matched on the full device ID, not the masked one.
                            mfsi.SetRawInputs(byArrayUcpBytesIn);
                            mfsi.SetPDInput(byArrayUcpBytesIn);
                        }
                        else if ((devices[i_ActDevice].info.gi_DeviceID & 0xff00ff) != 0x070001)//Gripper
                        {
                            // Every other device ID is handled as a gripper; the 0x070001 test
                            // always holds here because that masked ID was taken by the HSC
                            // branch.
                            ErrorPosition = "Array.Reverse Inputs";
                            if (System.BitConverter.IsLittleEndian)
                            {
                                Array.Reverse(byArrayUcpBytesIn);
                            }

                            ErrorPosition = "gripperi.SetRawInputs";
                            //write inputs into SCM
                            gripperi.SetRawInputs(byArrayUcpBytesIn);
                            ErrorPosition = "get ErrorCodeFromISDU";
                            // The diagnosis word at byte offset 2 is compared with
                            // gripperi.uiDiagnose before SetPDInput runs; only a change costs the
                            // extra ISDU read of the error codes.
                            if (gripperi.uiDiagnose != BitConverter.ToUInt16(byArrayUcpBytesIn, 2))
                                strErrorMsg = util.IOLINK_ReadIsdu(i_ActivePort, (int)Isdu_Adressen.ErrorCodes, IoLinkMaster.ReadOnly, E_DATA_TYPE.STRING).TrimEnd(new char[] { '\0' });

                            ErrorPosition = "gripperi.SetPDInput";
                            gripperi.SetPDInput(byArrayUcpBytesIn);
                            // Bit 12 of the status word. Example: status 0x1000 gives 1, 0x0FFF
                            // gives 0.
                            int CollectByte = gripperi.uiStatusWord >> 12 & 1; // examination bit "dataTransferOK"

                            ErrorPosition = "scm_interface.scmOutputsHMI";
                            scm_interface.scmOutputsHMI = gripperi.uiStatusWord;

                            ErrorPosition = "i_DataTransferOk ?";
                            if (CollectByte == 1)
                            {
                                // The first tick that sees the bit while a measurement is open
                                // stores the seconds since dataTransferTimeStamp and ends the
                                // measurement.
                                if (gripperi.checkDataTransferTime)
                                {
                                    TimeSpan tt = DateTime.Now.Subtract(gripperi.dataTransferTimeStamp);
                                    gripperi.dTransferTime = tt.TotalSeconds;
                                    gripperi.checkDataTransferTime = false;
                                }

                                if (gripperi.waitForHandshake) // check both "dataTransferOk == 1" and "dataTransferOK == 0" in sequence
                                {
                                    gripperi.ResetHandshake();
                                }
                            }
                        }
                    }
                    else
                    {
                        ;
                    }

                    //Write inputs SCM

                    ErrorPosition = "ReadWriteIoDeviceIO";
                    // Runs for every device type handled above, including 0xDE007E.
                    ReadWriteIoDeviceIO(); //must not be done on VFB if DIO module tries to read and write the same ports

                    byte[] bArrayDeviceOutputs = new byte[16];
                    ErrorPosition = "IolinkMaster.ReadPortOutputs";
                    // The outputs are read into a 16-byte buffer and passed by profile to the
                    // device interface.
                    util.IOLINK_ReadPortOutputs(i_ActivePort, ref bArrayDeviceOutputs);

                    //write already updated outputs to InterFaceClasses
                    ErrorPosition = "SetInterfaceRawOutputs";
                    SetInterfaceRawOutputs(bArrayDeviceOutputs, devices[i_ActDevice].Profile);

                    // A good tick clears the failure counter.
                    deviceLostConnectionCounter = 0;
                }
                else
                {
                    // Failure path. The counter climbs only to 5; from then on every failing tick
                    // resets all interfaces. This path also stops tmr_Cycle, so the exchange stays
                    // off until a port is activated again, and the counter keeps its value across
                    // activations until a good tick.
                    if (deviceLostConnectionCounter < 5)
                        deviceLostConnectionCounter++;
                    else
                        ResetWizardInterface();

                    ErrorPosition = "disconnected DeviceState";
                    DeviceState = IolinkMaster.GetPortDeviceState(i_ActivePort);
                    // If the port reads as ready on this second look, DoAfter_Start_Connection
                    // starts a full rescan.
                    if (error == E_IOL_COMMUNICATION_ERROR.no_error && DeviceState == E_DEVICE_STATE.READY)
                    {
                        ErrorPosition = "disconnected DoAfter_Start_Connection";
                        DoAfter_Start_Connection();
                        ErrorPosition = "disconnected GetIoMasterDeviceInfo";
                        ErrorPosition = "disconnected read DeviceState";
                        DeviceState = IolinkMaster.GetPortDeviceState(i_ActivePort);
                    }

                    // The cycle stops and the view resets in every failure case, also after the
                    // rescan above.
                    CycleTimerControl(false);
                    ErrorPosition = "disconnected HMIResetViewOnPortLostConnection";
                    HMIResetViewOnPortLostConnection();  //stop the cycle and reset window to "leer"
                }
               
            }//try
            catch (Exception ex)
            {
                // Any exception ends the whole process: the message names ErrorPosition, then
                // Close and Environment.Exit(0) run.
                CycleTimerControl(false);

                MessageBox.Show(ex.Message + "\nTimer Cyclus: " + ErrorPosition, "Timer Cyclus exception");
                this.Close();
                Environment.Exit(0);
            }
        }

        //forward ref to interface class IO buffer
        private void SetInterfaceRawOutputs(byte[] Outputs, E_DEVICE_PROFILES e_profile)
        {
            // Hands the raw output bytes to the interface of the given profile; MFS, both virtual
            // profiles, BOOTLOADER and UNDEFINDED take none, and a profile without a case does
            // nothing.
            switch (e_profile)
            {
                case E_DEVICE_PROFILES.SENSOR_CONVERTING:
                    hsc.SetRawOututs(Outputs);
                    break;
                case E_DEVICE_PROFILES.PUMP_PMI:
                case E_DEVICE_PROFILES.PUMP_PI:
                    pumpi.SetRawOututs(Outputs);
                    break;
                case E_DEVICE_PROFILES.RECB_1C:
                case E_DEVICE_PROFILES.RECB_2C:
                    recbi.SetRawOututs(Outputs);
                    break;
                case E_DEVICE_PROFILES.DMS:
                    dmsi.SetRawOututs(Outputs);
                    break;
                case E_DEVICE_PROFILES.AXIS:
                    axlei.SetRawOututs(Outputs);
                    break;
                case E_DEVICE_PROFILES.DECAPPER:
                    decapi.SetRawOututs(Outputs);
                    break;
                case E_DEVICE_PROFILES.SWIVEL_UNIT:
                    swiveli.SetRawOututs(Outputs);
                    break;
                case E_DEVICE_PROFILES.FLEX_SHIM:
                    flexshimi.SetRawOututs(Outputs);
                    break;
                case E_DEVICE_PROFILES.MFS:
                    //nothing here
                    break;
                case E_DEVICE_PROFILES.BASIC_GRIPPING:
                case E_DEVICE_PROFILES.ADVANCED_GRIPPING:
                    gripperi.SetRawOututs(Outputs);
                    break;
                case E_DEVICE_PROFILES.VIRTUELE_FBLOCK:
                    //nothing here
                    break;
                case E_DEVICE_PROFILES.VIRTUELE_IO:
                    //nothing here
                    break;
                case E_DEVICE_PROFILES.BOOTLOADER:
                    //nothing here
                    break;
                case E_DEVICE_PROFILES.UNDEFINDED:
                    //nothing here
                    break;
            }
        }

        private void tb_PDOutWrite_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        //called by onSilent fct to re-establish the conection
        private void LostConnection_EventHandler(object sender, EventArgs e)
        {
            // Restarts tmr_Cycle.
            CycleTimerControl(true);
        }

        /// <summary>
        /// Clamps the value to the control's range before setting it. Example: with Minimum 0 and
        /// Maximum 100, 150 sets 100 and -5 sets 0.
        /// </summary>
        private void WriteNumUpDownValueInLimits(NumericUpDown num, decimal decValue)
        {
            if (decValue > num.Maximum)
                num.Value = num.Maximum;
            else if (decValue < num.Minimum)
                num.Value = num.Minimum;
            else
                num.Value = decValue;
        }

        /// <summary>
        /// Keeps the view filling the client area. A minimised window is skipped. The view is
        /// hidden and its layout suspended while its bounds change, then shown and resumed.
        /// </summary>
        private void ZG_IO_LINK_HMI_Resize(object sender, EventArgs e)
        {

            if (this.WindowState == FormWindowState.Minimized)
            {
                return;
            }
            else
            { 
                if (this.Controls["Control_HMI_MainView"] != null)
                {
                    Controls["Control_HMI_MainView"].Visible = false;

                    Utility.UIHelper.BeginUpdate(Controls["Control_HMI_MainView"]);
                    Controls["Control_HMI_MainView"].SuspendLayout();

                    this.Controls["Control_HMI_MainView"].Location = new Point(0, 0);
                    this.Controls["Control_HMI_MainView"].Size = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height);

                    Controls["Control_HMI_MainView"].Visible = true;

                    Controls["Control_HMI_MainView"].ResumeLayout();
                    Utility.UIHelper.EndUpdate(Controls["Control_HMI_MainView"]);
                }
            }

        }

        /// <summary>
        /// Stops the cycle, scan and plug polling timers, tells the user which kind of master was
        /// lost, detaches the communication handler, resets SCM events and all interfaces, destroys
        /// the master and shows search image 1 so the user can search again.
        /// </summary>
        private void LostIoLinkMaster()
        {
            CycleTimerControl(false);
            tmr_ScanIoLinkPorts.Enabled = false;
            tmrPlugPolling.Enabled = false;

            string imType = string.Empty;
            if (IolinkMaster != null)
            {
                if (IolinkMaster.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
                    imType = "SC Modul Master";
                else if (IolinkMaster.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_usb)
                    imType = "IO-Link USB Master";
            }

            MessageBox.Show("Connection lost to the connected IO-Link Master\r\nPlease connect the " +
                                imType + " with your computer" +
                                "\r\nand push the button search", "Critical Warning");

            // Removing a new delegate for the same method and target detaches one existing
            // subscription, since delegates compare equal by target and method.
            IolinkMaster.onMasterCommunicationEvent -= new IoLinkMasterCommonClass.EventCommunicationEvent(onMasterCommunicationEventHandler);

            if (scm_interface != null)
            {
                scm_interface.ResetAllEvents();
            }
            ResetWizardInterface();
            IolinkMaster.Destroy();

            if (hmiMainView != null)
                hmiMainView.SetSearchImage(1);
        }

        /// <summary>
        /// Extracts a zip archive into destination. ExtractToDirectory throws when a file it would
        /// write already exists, and that ends in the message box like any other error.
        /// </summary>
        static void Unzip(string sourceFile, string destination)
        {
            try
            {
                System.IO.Compression.ZipFile.ExtractToDirectory(sourceFile, destination);
            }
            catch (Exception e)
            {
                MessageBox.Show("File extraction error." + e?.ToString());
            }
        }

        private void ZG_IO_LINK_HMI_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only the first TraceForm found is asked to save its log.
        /// </summary>
        private void SaveTraceIfActive()
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.GetType() == typeof(Trace.TraceForm))
                {
                    (frm as Trace.TraceForm).SaveDefaultLogOnCloseApp();
                    break;
                }
            }
        }
        /// <summary>
        /// Polls until the worker's connection attempt is over; the timer is disabled before
        /// DoAfter_Start_Connection so its modal dialogs cannot lead to a second run.
        /// </summary>
        private void tmr_StartUp_Tick(object sender, EventArgs e)
        {
            if (bConectionionInProcess == false)
            {
                tmr_StartUp.Enabled = false;
                DoAfter_Start_Connection();
            }
        }

        /// <summary>
        /// The next tmr_Cycle_Tick caps any value above 150 ms back to 150.
        /// </summary>
        private void ChangeTimerCyclusIntervalFor(int time)
        {
            tmr_Cycle.Interval = time;
        }

        /// <summary>
        /// Sets the initial interface state and attaches the wizard and SCM callbacks; FormClosing
        /// removes each handler added here.
        /// </summary>
        private void CreateWizardInterface()
        {
            UpdateWizardInterface();

            wi.MasterType = IolinkMaster.MasterType;
            //register callback methods
            wi.onGetWorkPiecesStatusEvent += new WizardInterface.EventSomethigChanged(onGetWorkPiecesStatus);
            wi.OnGetWorkPiece += new WizardInterface.EventGetObject(OnGetWorkPiece);
            wi.onSetDefaultPduValuesEvent += new WizardInterface.EventSomethigChanged(onSetDefaultPduValues);
            wi.onUpdateRequestEvent += new WizardInterface.EventSomethigChanged(onUpdeteExpertRequest);
            wi.onSetHmiBusyEvent += new WizardInterface.EventSetReset(onSetHmiBusy);
            wi.onCycleTimerControlEvent += new WizardInterface.EventSetReset(onCycleTimerControl);
            wi.onExchangeIoddEvent += new WizardInterface.EventExchangeIodd(onExchangeDeviceIodd);
            wi.onIolToolKitUsingEvent += new WizardInterface.EventSomethigChanged(onIolToolKitUsing);
            scm_interface.onInputsChanged += new SmartComModulInterface.EventInputsChanged(OnSCMInputsChanged);
            scm_interface.onHMIStateChanged += new SmartComModulInterface.EventHMIStateChanged(onHMIState);
            scm_interface.onImportProductionProfileEvent += new SmartComModulInterface.EventSomethigChanged(OnImportProductionProfile);
        }

        /// <summary>
        /// While the service view is active the request closes it instead; otherwise the password
        /// dialog is shown modally, and its result is not acted on here.
        /// </summary>
        private void onOpenPasswordDialog()
        {
            if (wi != null)
            {
                if (wi.bServiceViewActive)
                {
                    wi.CloseServiceView();
                    return;
                }

                using (Password_DialogForm passdlg = new Password_DialogForm())
                {
                    DialogResult result = passdlg.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                    }
                    else if (result == DialogResult.Cancel)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Lets the wizard start or stop the cycle; the progress value is ignored.
        /// </summary>
        private void onCycleTimerControl(bool param, int progress)
        {
            CycleTimerControl(param);
        }

        /// <summary>
        /// Busy state from the wizard; the progress value is shown only while busy.
        /// </summary>
        private void onSetHmiBusy(bool busy, int progress)
        {
            if (hmiMainView != null)
            {
                SetHmiInProgress(busy);
                if (busy)
                {
                    hmiMainView.SetProgressValue(progress);
                }
            }
        }

        /// <summary>
        /// Applies default PDU settings only when the HMI controls the SCM and the active device is
        /// a gripper. Guide mode uses SetDeviceDefaultPDUSettings(false) and selects work piece 0;
        /// the other modes use true.
        /// </summary>
        private void onSetDefaultPduValues(int param1, int param2 = 0)
        {
            if (scm_interface.HMI_Master)
            {
                if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.GRIPPER)
                {
                    if (hmiMainView.actHmiViewMode == E_HMI_VIEWMODES.guide)
                    {
                        gripperi.SetDeviceDefaultPDUSettings(false);
                        gripperi.activeWpNumber = 0;//"1" on GUI
                    }
                    else
                        gripperi.SetDeviceDefaultPDUSettings(true);
                }
            }
        }
        /// <summary>
        /// On every HMI state change the SCM configuration is rewritten and then a single byte, 1
        /// for true and 0 for false, goes to the function block port. Port 0 and the initial -1 are
        /// both skipped by the &gt; 0 test.
        /// </summary>
        private void onHMIState(bool value)
        {
            int portCount = scm_interface.PortCount;
            WriteScmConfig(portCount);
            Thread.Sleep(100); // wait to ensure that scm has read/stored config
            if (i_VirtualFunktionsBlockPort > 0)
            {
                byte[] resetStateMachine = new byte[1];
                if (value) resetStateMachine[0] = 0x01;
                else resetStateMachine[0] = 0x00;

                util.WritePortOutputs(i_VirtualFunktionsBlockPort, ref resetStateMachine);
            }
        }

        /// <summary>
        /// Binds wi and the matching device interface to the device at i_ActDevice. Grippers, pumps
        /// and RECBs also register their OutputsMaping as the SCM callback; other types leave
        /// whatever callback was set before. Without devices, or with device ID 0, every interface
        /// is reset instead.
        /// </summary>
        private void UpdateWizardInterface()
        {
            if (devices.Count > 0)
            {
                if (devices[i_ActDevice].info.gi_DeviceID > 0)
                {
                    wi.MasterType = IolinkMaster.MasterType;
                    wi.Inititialize();

                    if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.GRIPPER)
                    {
                        gripperi.Inititialize(devices[i_ActDevice]);
                        // Under HMI control a gripper starts with drive velocity 30 and the
                        // default PDU settings.
                        if (scm_interface.HMI_Master)
                        {
                            gripperi.SetDriveVelocity(30);
                            gripperi.SetDeviceDefaultPDUSettings(true);
                        }
                        wi.actDevInterface = gripperi;
                        scm_interface.OutputsMapping = new SmartComModulInterface.OutputsMapingCallBackFunction(gripperi.OutputsMaping);
                    }
                    else if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.HSC)
                    {
                        hsc.Inititialize(devices[i_ActDevice]);
                        wi.actDevInterface = hsc;
                    }
                    else if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.PUMP)
                    {
                        pumpi.Inititialize(devices[i_ActDevice]);
                        scm_interface.OutputsMapping = new SmartComModulInterface.OutputsMapingCallBackFunction(pumpi.OutputsMaping);
                        wi.actDevInterface = pumpi;
                    }
                    else if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.RECB)
                    {
                        recbi.Inititialize(devices[i_ActDevice]);
                        scm_interface.OutputsMapping = new SmartComModulInterface.OutputsMapingCallBackFunction(recbi.OutputsMaping);
                        wi.actDevInterface = recbi;
                    }
                    else if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.DMS)
                    {
                        dmsi.Inititialize(devices[i_ActDevice]);
                        wi.actDevInterface = dmsi;
                    }
                    else if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.AXIS)
                    {
                        axlei.Inititialize(devices[i_ActDevice]);
                        wi.actDevInterface = axlei;
                    }
                    else if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.DECAPPER)
                    {
                        decapi.Inititialize(devices[i_ActDevice]);
                        wi.actDevInterface = decapi;
                    }
                    else if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.MFS)
                    {
                        mfsi.Inititialize(devices[i_ActDevice]);
                        wi.actDevInterface = mfsi;
                    }
                    else if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.SWIVEL_UNIT)
                    {
                        swiveli.Inititialize(devices[i_ActDevice]);
                        wi.actDevInterface = swiveli;
                    }
                    else if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.FLEX_SHIM)
                    {
                        flexshimi.Inititialize(devices[i_ActDevice]);
                        wi.actDevInterface = flexshimi;
                    }
                    if (Controls["Control_HMI_MainView"] != null)
                    {
                        (Controls["Control_HMI_MainView"] as HMI_MainView).ChangeDeviceConnections(true);
                    }
                    return;
                }
            }
            ResetWizardInterface();
        }

        /// <summary>
        /// Resets the wizard and all ten device interfaces, so none keeps data from an earlier
        /// device, and tells the view that no device is connected.
        /// </summary>
        private void ResetWizardInterface()
        {
            wi.ResetInterface();
            hsc.ResetInterface();
            gripperi.ResetInterface();
            dmsi.ResetInterface();
            recbi.ResetInterface();
            pumpi.ResetInterface();
            axlei.ResetInterface();
            decapi.ResetInterface();
            swiveli.ResetInterface();
            flexshimi.ResetInterface();
            mfsi.ResetInterface();

            if (Controls["Control_HMI_MainView"] != null)
            {
                (Controls["Control_HMI_MainView"] as HMI_MainView).ChangeDeviceConnections(false);
            }
        }

        /// <summary>
        /// Detaches the SCM input and HMI state handlers and clears the outputs callback.
        /// </summary>
        private void ResetScmIntreface()
        {
            if (scm_interface != null)
            {
                scm_interface.onInputsChanged -= new SmartComModulInterface.EventInputsChanged(OnSCMInputsChanged);
                scm_interface.onHMIStateChanged -= new SmartComModulInterface.EventHMIStateChanged(onHMIState);
                scm_interface.OutputsMapping = null;
            }
        }

        /// <summary>
        /// Only grippers save to a work piece; param1 is the work piece number.
        /// </summary>
        private void onSaveToWorkPiece(int param1, int param2 = 0)
        {
            if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.GRIPPER)
            {
                gripperi.SaveToWorkPiece(param1);
            }
        }

        /// <summary>
        /// Same call as onSaveToWorkPiece; only gripper work pieces are written.
        /// </summary>
        private void WriteWorkPieceToScm(int wpNumber)
        {
            if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.GRIPPER)
            {
                gripperi.SaveToWorkPiece(wpNumber);
            }
        }

        /// <summary>
        /// Reads a work piece for grippers, pumps and RECBs; other types give null.
        /// </summary>
        private void OnGetWorkPiece(int wpNumber, out object Wp)
        {
            Wp = null;
            if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.GRIPPER)
            {
                Wp = gripperi.ReadWorkPiece((int)wpNumber);
            }
            else if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.PUMP)
            {
                Wp = pumpi.ReadWorkPiece((int)wpNumber);
            }
            else if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.RECB)
            {
                Wp = recbi.ReadWorkPiece((int)wpNumber);
            }
        }

        /// <summary>
        /// Turns SCM input changes into device commands, only while the HMI controls the SCM and an
        /// interface is bound. The low 16 bits go into a BitArray, bit 0 being the least
        /// significant. Example: 0x0305 sets bits 0, 2, 8 and 9; a gripper then starts homing, and
        /// the DIO writes for bits 8 and 9 run in that order, so 0x80000 is written last.
        /// </summary>
        private void OnSCMInputsChanged(uint value)
        {
            try
            {
                if (scm_interface.HMI_Master == false) return;
                if (wi.actDevInterface == null) return;

                BitArray InOut = new BitArray(new int[] { (int)(0xffff & value) });
                E_DEVICE_PROFILES profile = wi.actDevInterface.GetDeviceProfile();
                if (profile == E_DEVICE_PROFILES.PUMP_PI || profile == E_DEVICE_PROFILES.PUMP_PMI)
                {
                    // Pumps: bit 0 drop, bit 1 vacuum, bit 2 free drive.
                    pumpi.SetDrop(InOut[0] ? 1 : 0);
                    pumpi.SetVacuumCmd((InOut[1] ? 1 : 0) == 1);
                    pumpi.SetFreedriveEnable(InOut[2] ? 1 : 0);
                }
                else if (profile == E_DEVICE_PROFILES.RECB_1C || profile == E_DEVICE_PROFILES.RECB_2C)
                {
                    // RECB commands go to the guide circle that is currently active.
                    int selRecbGuideCircle = recbi.GetActiveGuideCircle();
                    recbi.SetDrop(InOut[0], selRecbGuideCircle);
                    recbi.SetVacuumCmd(InOut[1], selRecbGuideCircle);
                }
                else
                {
                    if (InOut[2]) gripperi.StartHoming(false);
                    // Bit 5 takes precedence over bit 6; the two call Drive with first argument
                    // false and true.
                    if (InOut[5])
                        gripperi.Drive(false, false);
                    else if (InOut[6])
                        gripperi.Drive(true, false);
                    if (InOut[3]) gripperi.ResetErrors();

                    //DIO Port controls
                    if (InOut[8]) WriteIoDeviceOutputs(0x40000);
                    if (InOut[9]) WriteIoDeviceOutputs(0x80000);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception:\n" + ex.Message, "OnSCMInputsChanged");
            }
        }

        /// <summary>
        /// The busy state covers only the status request; wi.NewWorkPiecesStatus is called
        /// afterwards even when the request threw.
        /// </summary>
        private void onGetWorkPiecesStatus(int param1, int param2 = 0)
        { 
            SetHmiInProgress(true);
            try
            {
                if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.GRIPPER)
                {
                    gripperi.GetWorkPiecesStatus();
                }
                else if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.PUMP)
                {
                    pumpi.GetWorkPiecesStatus();
                }
                else if (devices[i_ActDevice].DeviceType == E_DEVICE_TYPES.RECB)
                {
                    recbi.GetWorkPiecesStatus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception:\n" + ex.Message, "onGetWorkPiecesStatus");

            }
            finally
            {
                SetHmiInProgress(false);
            }


            wi.NewWorkPiecesStatus();
        }

        /*========================================================================================================*/
        /*========================================================================================================*/
        private void OnImportProductionProfile(int param1)
        {
            // The import is skipped while the view is busy.
            if (hmiMainView.InProgress == false)
            {
                WorkPieceExportImport workpieceExoortImport = new WorkPieceExportImport();
                workpieceExoortImport.ImportProductionProfile(param1);
            }
        }

        /*========================================================================================================*/
        /*========================================================================================================*/
        private void onPermissionChange()
        {
            // Opens the ServiceForm for the current permission. Nothing happens when no master is
            // selected, when a ServiceForm is already open or when the permission is none.
            if (IolinkMaster != null)
            {
                Int32 iIndex = -1;
                String sPath = String.Empty;
                IolinkMaster.GetSelectedMaster(out iIndex, out sPath);
                if (iIndex == -1) return;
            }

            foreach (Form frm in Application.OpenForms)
            {
                if (frm.GetType() == typeof(ServiceForm))
                {
                    return;
                }
            }

            if (UserPermission.GetPermission() != E_PERMISSIONS.none)
            {
                List<E_SERVICEVIEWS> serviceViews = new List<E_SERVICEVIEWS>();

                // Each permission gets a fixed set of views: service 3, debug 4, user 2,
                // production 3; any other value leaves the list empty.
                switch (UserPermission.GetPermission())
                {
                    case E_PERMISSIONS.service:
                        serviceViews.Add(E_SERVICEVIEWS.user_tools);
                        serviceViews.Add(E_SERVICEVIEWS.iol_communication);
                        serviceViews.Add(E_SERVICEVIEWS.master_settings);
                        break;
                    case E_PERMISSIONS.debug:
                        serviceViews.Add(E_SERVICEVIEWS.device_production);
                        serviceViews.Add(E_SERVICEVIEWS.user_tools);
                        serviceViews.Add(E_SERVICEVIEWS.iol_communication);
                        serviceViews.Add(E_SERVICEVIEWS.master_settings);
                        break;
                    case E_PERMISSIONS.user:
                        serviceViews.Add(E_SERVICEVIEWS.user_tools);
                        serviceViews.Add(E_SERVICEVIEWS.master_settings);
                        break;
                    case E_PERMISSIONS.production:
                        serviceViews.Add(E_SERVICEVIEWS.user_tools);
                        serviceViews.Add(E_SERVICEVIEWS.device_production);
                        serviceViews.Add(E_SERVICEVIEWS.master_settings);
                        break;
                }

                ServiceForm serviceForm = new ServiceForm(serviceViews);
                Size clSize = this.Size;
                // One fifth of this form's width per view. Example: width 1272 and 3 views give
                // 1272 / 5 = 254, times 3 = 762. An empty list keeps the full form size.
                if (serviceViews.Count > 0)
                    clSize.Width = (this.Size.Width / 5) * serviceViews.Count;
                serviceForm.Size = clSize;

                int fullWidth = 0;
                foreach (Screen sc in Screen.AllScreens)
                {
                    fullWidth += sc.WorkingArea.Width;
                }

                // The saved position is used when x lies between 0 and the sum of all working-area
                // widths minus 400 and y is not negative. Example: two 1920-wide screens allow x
                // up to 3440. Otherwise the form is centred.
                if (ProgrammSettingsUtil.ProgSettings.sf_pos_x <= fullWidth - 400 &&
                    ProgrammSettingsUtil.ProgSettings.sf_pos_x >= 0 &&
                    ProgrammSettingsUtil.ProgSettings.sf_pos_y >= 0)
                {
                    serviceForm.StartPosition = FormStartPosition.Manual;
                    serviceForm.Location = new Point(ProgrammSettingsUtil.ProgSettings.sf_pos_x, ProgrammSettingsUtil.ProgSettings.sf_pos_y);
                }
                else
                {
                    serviceForm.StartPosition = FormStartPosition.CenterScreen;
                }

                serviceForm.Name = "ServiceForm";

                serviceForm.swVersion = string.Format("v.{0}", VersionBuilder.GetversionFromVersionInfo());
                serviceForm.CreateView();
                serviceForm.Show();

                // Marks the service view as open, so onOpenPasswordDialog closes it on the next
                // request.
                wi.bServiceViewActive = true;
            }
        }

        /// <summary>
        /// Tells the first open ServiceForm that the port changed.
        /// </summary>
        private void OnPortSelectionChanged()
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.GetType() == typeof(ServiceForm))
                {
                    (frm as ServiceForm).PortSelectionChanged();
                    break;
                }
            }
        }

        /// <summary>
        /// Expert mode refreshes the device connections, guide mode the wizard container; cockpit
        /// mode does nothing.
        /// </summary>
        private void onUpdeteExpertRequest(int param1, int param2 = 0)
        {
            if (hmiMainView.actHmiViewMode == E_HMI_VIEWMODES.expert)
            {
                hmiMainView.ChangeDeviceConnections(true);
            }
            else if (hmiMainView.actHmiViewMode == E_HMI_VIEWMODES.guide)
            {
                hmiMainView.UpdateWizardContainerRequest();
            }
        }

        /// <summary>
        /// Reloads the IODD of the active device after an exchange: re-reads its device ID and
        /// product ID, asks for the IODD file name with the flag true, reloads the picture the same
        /// way FillDevicePortLists does, loads the IODD data and passes the image to the bound
        /// interface.
        /// </summary>
        private async void onExchangeDeviceIodd()
        {
            if (devices[i_ActDevice] != null)
            {
                int iMasterPort = devices[i_ActDevice].MasterPort;
                util.IOLINK_ReadPortMode(iMasterPort, false);

                devices[i_ActDevice].info.gi_DeviceID = IolinkMaster.GetPortDeviceId(iMasterPort);

                string SerialNumber = util.IOLINK_ReadIsdu(iMasterPort, (int)Isdu_Adressen.ProductID,
                                                           IoLinkMaster.ReadOnly, E_DATA_TYPE.STRING).TrimEnd(new char[] { '\0' });
                devices[i_ActDevice].info.gs_ProductID = SerialNumber;

                await devices[i_ActDevice]._iodd.GetIoddFileName(devices[i_ActDevice], true);
                string picturePath = devices[i_ActDevice]._iodd.GetDevicePicturePath(devices[i_ActDevice].info.gs_iodd_xml_path,
                                                                                     devices[i_ActDevice].info.gs_ProductID);
                Bitmap bmp = null;
                if (!string.IsNullOrEmpty(picturePath))
                {
                    if (File.Exists(picturePath))
                    {
                        Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(picturePath)));
                        bmp = new Bitmap(img);
                        devices[i_ActDevice].info.gb_DeviceImage = img;
                    }
                    else
                    {
                        devices[i_ActDevice].info.gb_DeviceImage = Properties.Resources.zg_logo_edge;
                        bmp = new Bitmap(devices[i_ActDevice].info.gb_DeviceImage);
                    }
                }

                try
                {
                    devices[i_ActDevice]._iodd.SetDebugNoLimits(false);
                    devices[i_ActDevice]._iodd.load_device_iodd_data(devices[i_ActDevice], devices[i_ActDevice].info.gs_iodd_xml_path, devices[i_ActDevice].info.gs_ProductID);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Load device IODD. onExchangeDeviceIodd.", ex.Message);
                }

                if (wi.actDevInterface != null)
                {
                    wi.actDevInterface.SetDeviceImage(devices[i_ActDevice].info.gb_DeviceImage);
                }
            }
        }

        /// <summary>
        /// Plug polling. With more than one SCM port it stops itself. Otherwise, unless the client
        /// area has no height, it counts supported devices with the same vendor and family filters
        /// FillDevicePortLists uses for port items. With none and no scan running it starts a
        /// rescan without a master rescan; once any are found it shows the port selection and
        /// stops.
        /// </summary>
        private void tmrPlugPolling_Tick(object sender, EventArgs e)
        {
            int count = 0;
            if (scm_interface.PortCount > 1)
            {
                tmrPlugPolling.Enabled = false;
                Console.WriteLine(" Plugin Timer OFF. Dual port mode");
            }
            else
                if (ClientSize.Height > 0)
            {
                //search for supported devices
                foreach (Device dev in devices)
                {
                    if (dev.info.gi_DeviceID > 0)
                    {
                        if (dev.info.gi_VendorID == 0x344 ||
                            dev.info.gi_VendorID == 0x14D ||
                            dev.info.gi_VendorID == 0xEA ||
                            dev.info.gi_VendorID == 0x478)
                        {
                            if (dev.info.gi_DeviceFamilyID == 0xA0001 ||
                                dev.info.gi_DeviceFamilyID == 0xA0002 ||
                                dev.info.gi_DeviceFamilyID == 0xA0003)
                            {
                                continue;
                            }
                            else
                            {
                                if (dev.info.gi_DeviceFamilyID == 0xA0010 ||
                                    dev.info.gi_DeviceFamilyID == 0xA0011)
                                {
                                    continue;
                                }
                                else
                                {
                                    count++;
                                }
                            }
                        }
                    }
                }
                if (hmiMainView != null)
                {
                    if (!tmr_ScanIoLinkPorts.Enabled && count == 0) // no supported device active
                    {
                        ScanPelvetixDevicesForHmi(1);
                    }
                    else if (count > 0) // we have supported Devices
                    {
                        hmiMainView.PortSelectionEnable = true;
                        hmiMainView.PortSelectionVisible = true;
                        tmrPlugPolling.Enabled = false;
                        Console.WriteLine(" Plugin Timer OFF");
                    }
                }
            }
        }

        /// <summary>
        /// Hands the master to the IO-Link toolkit: stops cycle and polling, closes the
        /// ServiceForm, resets the interfaces, destroys the master, shows search image 1 and opens
        /// the toolkit modally. The toolkit form is created before the master is destroyed.
        /// </summary>
        private void onIolToolKitUsing(int param1, int param2 = 0) 
        { 
            CycleTimerControl(false);
            tmrPlugPolling.Enabled = false;
            //close service window, because iol toolkit overtake master communication for a while.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.GetType() == typeof(ServiceForm))
                {
                    (frm as ServiceForm).Close();
                    break;
                }
            }

            //stop all communication
            IoLToolKit toolKitForm = new IoLToolKit(param1);
            toolKitForm.Name = "IoLToolKitForm";

            ResetWizardInterface();
            IolinkMaster.Destroy();
            if (hmiMainView != null)
                hmiMainView.SetSearchImage(1);

            toolKitForm.ShowDialog(this);
        }

        /// <summary>
        /// Lets the user pick one of several found masters. The list goes into a two-column table
        /// of index and name, and the choice itself is applied by OnEndOfMasterSelection. Returns
        /// true only when the dialog ends with OK and a master is then selected; an empty list or
        /// Cancel return false.
        /// </summary>
        private bool ShowIolMasterSelectDialog() 
        { 
            System.Data.DataTable dataTable = new System.Data.DataTable();
            dataTable.TableName = "table";
            DataColumn column2 = new DataColumn("index");
            dataTable.Columns.Add(column2);
            column2 = new DataColumn("detected IO-Link master");
            dataTable.Columns.Add(column2);

            List<string> masterList = IolinkMaster.GetFoundMastersList();
            if (masterList.Count == 0)
            {
                Console.WriteLine("IOL mastersList is empty.");
                return false;
            }
            {
                int index = 0;
                foreach (string item in masterList)
                {
                    // The row index is the position in masterList, the number
                    // OnEndOfMasterSelection later hands to SetSelectedMaster.
                    dataTable.Rows.Add(new object[] { index, item });
                    index++;
                }

                DialogWithListToSelect dialogList = new DialogWithListToSelect();
                dialogList.onEndOfSelection += new DialogWithListToSelect.EventEndOfSelection(OnEndOfMasterSelection);
                dialogList.SetCaption("IO-Link Master selection");
                dialogList.SetButtonsText(_language.GetLanguageText("localisetiontext_button_Ok"), _language.GetLanguageText("localisetiontext_button_Cancel"));
                dialogList.SetDataSource(dataTable);
                dialogList.SetGridLines(false);
                dialogList.SetSelectButtonDisableBeforNotSelected(true);

                DialogResult result = dialogList.ShowDialog();

                if (result == DialogResult.OK)
                {
                    Int32 iIndex = -1;
                    String sPath = String.Empty;

                    IolinkMaster.GetSelectedMaster(out iIndex, out sPath);
                    if (iIndex == -1)
                    {
                        Console.WriteLine("Multiple master selection error.");
                        return false;
                    }
                }
                else //(result == DialogResult.Cancel)
                {
                    Console.WriteLine("Multiple master selection canceled.");
                    return false;
                }

                return true;

            }

        }

        /// <summary>
        /// Parses the first sub-item of the first selected row as the master index, for example "1"
        /// gives SetSelectedMaster(1), then closes every open DialogWithListToSelect. An empty
        /// selection only closes the dialogs.
        /// </summary>
        private void OnEndOfMasterSelection(ListView.SelectedListViewItemCollection lvSelectedColection) 
        { 
            if (lvSelectedColection != null)
            {
                if (lvSelectedColection.Count > 0)
                {
                    if (lvSelectedColection[0].SubItems != null)
                    {
                        Int32 master_index = Convert.ToInt16(lvSelectedColection[0].SubItems[0].Text);
                        IolinkMaster.SetSelectedMaster(master_index);
                    }
                }
            }

            foreach (Form frm in Application.OpenForms)
            {
                if (frm.GetType() == typeof(DialogWithListToSelect))
                    frm.Close();
            }
        }

        /// <summary>
        /// Orders DataGridView rows by their first cell, read as UInt16.
        /// </summary>
        private class RowComparer : System.Collections.IComparer
        {
            /// <summary>
            /// Static, so all RowComparer instances share it: the last one constructed with
            /// Ascending or Descending sets the order for every instance, and None leaves it as it
            /// was.
            /// </summary>
            private static int sortOrderModifier = 1;

            public RowComparer(SortOrder sortOrder)
            {
                if (sortOrder == SortOrder.Descending)
                {
                    sortOrderModifier = -1;
                }
                else if (sortOrder == SortOrder.Ascending)
                {
                    sortOrderModifier = 1;
                }
            }

            /// <summary>
            /// Example: cells 3 and 10 compare as -1 in ascending order and 1 in descending order;
            /// text that is not a number from 0 to 65535 throws.
            /// </summary>
            public int Compare(object x, object y)
            {
                DataGridViewRow row1 = (DataGridViewRow)x;
                DataGridViewRow row2 = (DataGridViewRow)y;

                int CompareResult = Convert.ToUInt16(row1.Cells[0].Value).CompareTo(Convert.ToUInt16(row2.Cells[0].Value));

                return CompareResult * sortOrderModifier;
            }
            #endregion
        }
    }
}
