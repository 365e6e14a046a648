/*
 * A user control that shows the latest cyclic process data bytes read from and written to a
 * device, and lets the user type output bytes to send. On Load, OnNewInput and OnNewOutput are
 * subscribed to the new-data events of the device interface singletons. Each handler turns the
 * received byte array into upper-case text in the input or output value label. Pressing Enter in
 * the rich text box parses its text into bytes and writes them to the master port of the active
 * device. The copy button puts the current output text into the box for editing. Resize scales all
 * fonts by the control's height relative to its height at construction, and the subscriptions are
 * removed on dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Utility;
using CALDEREN.Wizard;

namespace CALDEREN.Service
{
    /// <summary>
    /// Controllar die zyklische Prozesdaten Anzeige
    /// </summary>
    public partial class ProcessDateMonitor : UserControl, ILanguageChangable
    {

        /// <summary>
        /// Die Class die die primitiven Prozeßdaten lesen und schreiben kann, 
        /// genauso wie Class zum lesen und schreiben vom gesamten Inaput oder Output vom Device
        /// </summary>
        IoLinkMasterCommonClass _IolinkMaster = IoLinkMasterCommonClass.GetInstance();

        languages _lang = languages.GetInstance();

        WizardInterface _wInterface = WizardInterface.GetInstance();

        /// <summary>
        /// Each GetInstance call returns a shared instance that outlives this control. Its events
        /// keep this control's handlers alive until they are removed, which is why the Disposed
        /// handler and VisibleChanged remove them.
        /// </summary>
        HSC_Interface _hsc_interface = HSC_Interface.GetInstance();
        Pump_Interface _pump_interface = Pump_Interface.GetInstance();
        DMS_Interface _dms_interface = DMS_Interface.GetInstance();
        Axle_Interface _axle_interface = Axle_Interface.GetInstance();
        Gripper_Interface _gripper_interface = Gripper_Interface.GetInstance();
        Recb_Interface _recb_interface = Recb_Interface.GetInstance();
        Decapper_Interface _decapper_interface = Decapper_Interface.GetInstance();
        MagnetFieldSensor_Interface _mfs_interface = MagnetFieldSensor_Interface.GetInstance();
        SwivelUnit_Interface _swivel_interface = SwivelUnit_Interface.GetInstance();
        FlexShim_Interface _flexshim_interface = FlexShim_Interface.GetInstance();

        /// <summary>
        /// This default is replaced in the constructor by the height that InitializeComponent gives
        /// the control.
        /// </summary>
        protected int normalControlHeight = 196;


        public ProcessDateMonitor()
        {
            InitializeComponent();
            // Read after InitializeComponent so it holds the designed height (292). Resize divides
            // the current height by this value.
            normalControlHeight = Size.Height;
            // Mono raises no VisibleChanged while a control is disposed: its handlers go with it.
            Disposed += (s, e) =>
            {
                _gripper_interface.onNewInputsEvent -= OnNewInput;
                _gripper_interface.onNewOutputsEvent -= OnNewOutput;
                _hsc_interface.onNewInputsEvent -= OnNewInput;
                _hsc_interface.onNewOutputsEvent -= OnNewOutput;
                _pump_interface.onNewInputsEvent -= OnNewInput;
                _pump_interface.onNewOutputsEvent -= OnNewOutput;
                _dms_interface.onNewInputsEvent -= OnNewInput;
                _dms_interface.onNewOutputsEvent -= OnNewOutput;
                _axle_interface.onNewInputsEvent -= OnNewInput;
                _axle_interface.onNewOutputsEvent -= OnNewOutput;
                _recb_interface.onNewInputsEvent -= OnNewInput;
                _recb_interface.onNewOutputsEvent -= OnNewOutput;
                _decapper_interface.onNewInputsEvent -= OnNewInput;
                _decapper_interface.onNewOutputsEvent -= OnNewOutput;
                _mfs_interface.onNewInputsEvent -= OnNewInput;
                _swivel_interface.onNewInputsEvent -= OnNewInput;
                _swivel_interface.onNewOutputsEvent -= OnNewOutput;
                _flexshim_interface.onNewInputsEvent -= OnNewInput;
                _flexshim_interface.onNewOutputsEvent -= OnNewOutput;
            };
        }

        /// <summary>
        /// Subscriptions start here rather than in the constructor, so events raised before the
        /// control loads do not update the labels.
        /// </summary>
        private void ProcessDatesMonitor_Load(object sender, EventArgs e)
        {
            _gripper_interface.onNewInputsEvent +=OnNewInput;
            _gripper_interface.onNewOutputsEvent += OnNewOutput;
            _hsc_interface.onNewInputsEvent += OnNewInput;
            _hsc_interface.onNewOutputsEvent += OnNewOutput;
            _pump_interface.onNewInputsEvent += OnNewInput;
            _pump_interface.onNewOutputsEvent += OnNewOutput;
            _dms_interface.onNewInputsEvent += OnNewInput;
            _dms_interface.onNewOutputsEvent += OnNewOutput;
            _axle_interface.onNewInputsEvent += OnNewInput;
            _axle_interface.onNewOutputsEvent += OnNewOutput;
            _recb_interface.onNewInputsEvent += OnNewInput;
            _recb_interface.onNewOutputsEvent += OnNewOutput;
            _decapper_interface.onNewInputsEvent += OnNewInput;
            _decapper_interface.onNewOutputsEvent += OnNewOutput;
            // The magnet field sensor interface is subscribed for inputs only, so its outputs
            // never reach the output label.
            _mfs_interface.onNewInputsEvent += OnNewInput;
            _swivel_interface.onNewInputsEvent += OnNewInput;
            _swivel_interface.onNewOutputsEvent += OnNewOutput;
            _flexshim_interface.onNewInputsEvent += OnNewInput;
            _flexshim_interface.onNewOutputsEvent += OnNewOutput;

            CreateView();
            ChangeFormLanguage();
        }

        /// <summary>
        /// Anzeigen der aktuell geschriebenen Ausgangsprozessedten
        /// </summary>
        /// <param name="IO"></param>
        private void OnNewOutput(byte[] IO)
		{
            // The label shows only the most recent array; each call replaces the previous text
            // completely.
            lblOutputValue.Text = FunctionUtilitys.ByteArrayToStringBackSpaceSepatated(IO).ToUpper();
        }

        /// <summary>
        /// anzeigen des aktuellen devise input
        /// </summary>
        /// <param name="IO"></param>
        private void OnNewInput(byte[] IO)
        {
            lblInputValue.Text = FunctionUtilitys.ByteArrayToStringBackSpaceSepatated(IO).ToUpper();
        }

        /// <summary>
        /// Sets the three fixed captions from language keys, then forwards the language change to
        /// any child that supports it.
        /// </summary>
        public void ChangeFormLanguage()
        {
            lblCaption.Text = _lang.GetText("localisetiontext_service_Process_data");
            lblInput.Text = _lang.GetText("localisetiontext_service_input");
            lblOutput.Text = _lang.GetText("localisetiontext_service_output"); 

            // The direct children of the control hold only the layout panel, so a second loop
            // reaches the labels and button inside it. Invalidate makes each changed control
            // repaint with its new text.
            foreach (Control ctrl in Controls)
            {
                if( ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }

            }

            foreach (Control ctrl in tl_PduMonitor.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }

            }

        }

        public void CreateView()
        {

        }

        private void ProcessDateMonitor_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !Disposing)
            {
                


            }
            else if(Disposing)
            {
                // This mirrors the Disposed handler. For ordinary C# events, removing a handler
                // that is already gone leaves the list unchanged, so both paths may run.
                _gripper_interface.onNewInputsEvent -= OnNewInput;
                _gripper_interface.onNewOutputsEvent -= OnNewOutput;
                _hsc_interface.onNewInputsEvent -= OnNewInput;
                _hsc_interface.onNewOutputsEvent -= OnNewOutput;
                _pump_interface.onNewInputsEvent -= OnNewInput;
                _pump_interface.onNewOutputsEvent -= OnNewOutput;
                _dms_interface.onNewInputsEvent -= OnNewInput;
                _dms_interface.onNewOutputsEvent -= OnNewOutput;
                _axle_interface.onNewInputsEvent -= OnNewInput;
                _axle_interface.onNewOutputsEvent -= OnNewOutput;
                _recb_interface.onNewInputsEvent -= OnNewInput;
                _recb_interface.onNewOutputsEvent -= OnNewOutput;
                _decapper_interface.onNewInputsEvent -= OnNewInput;
                _decapper_interface.onNewOutputsEvent -= OnNewOutput;
                _mfs_interface.onNewInputsEvent -= OnNewInput;
                _swivel_interface.onNewInputsEvent -= OnNewInput;
                _swivel_interface.onNewOutputsEvent -= OnNewOutput;
                _flexshim_interface.onNewInputsEvent -= OnNewInput;
                _flexshim_interface.onNewOutputsEvent -= OnNewOutput;
            }
        }

        private void richTextBoxOutputs_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter triggers parsing and writing; other keys just edit the text.
            if (e.KeyChar == (char)Keys.Enter)
            {
                string strToCheck = richTextBoxOutputs.Text;
                // Line breaks and tabs are removed and the cleaned text is written back to the
                // box, while spaces stay visible. Spaces are stripped only from the copy that is
                // parsed.
                strToCheck = strToCheck.Replace("\n", string.Empty);
                strToCheck = strToCheck.Replace("\r", string.Empty);
                strToCheck = strToCheck.Replace("\t", string.Empty);
                richTextBoxOutputs.Text = strToCheck;
                strToCheck = strToCheck.Replace(" ", string.Empty);
                try
                {
                    // Any exception from parsing or writing lands in the catch below and is shown
                    // to the user. Nothing is rethrown.
                    byte[] tempData = FunctionUtilitys.StringToByteArray(strToCheck);

                    // With no active device interface the text is still parsed, and a parse error
                    // still shows the message, but nothing is written.
                    if (_wInterface.actDevInterface != null)
                    {
                        IoLinkMasterUtility _ioUtility = new IoLinkMasterUtility();
                        _ioUtility.WritePortOutputs(_wInterface.actDevInterface.GetMasterPort(), ref tempData);
                    }
                        
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Invalide PDU value." + "\n" + ex.Message, "Input error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }

            }
        }

        private void ProcessDateMonitor_Resize(object sender, EventArgs e)
        {
            // A zero size, as when minimised, would give a ratio of 0 and font sizes of 0, so the
            // fonts are left as they are.
            if (ClientSize == new System.Drawing.Size(0, 0))
                return;

            // Example: with a designed height of 292 and a new client height of 146, the ratio is
            // 0.5. That gives 8 pt for the text box and labels and 6 pt bold for the button.
            float scaleRatio = (float)ClientSize.Height / (float)normalControlHeight;


            float newFontSizeTextBoxInputOutputs = 16 * scaleRatio;
            Font newFontTextBoxInputOutputs = ControlsUtilityFunktions.CreateNewFont(newFontSizeTextBoxInputOutputs, 1, FontStyle.Regular);

            float newFontSizeTextBtnName = 12 * scaleRatio;
            Font newFontBtnName = ControlsUtilityFunktions.CreateNewFont(newFontSizeTextBtnName, 1, FontStyle.Bold);

            float newFontSizelblInputsOutputs = 16 * scaleRatio;
            Font newFontlblInputsOutputs = ControlsUtilityFunktions.CreateNewFont(newFontSizelblInputsOutputs, 1, FontStyle.Regular);

            // Only controls inside the layout panel are resized. The button test comes first in
            // the else-if chain, so the button gets the bold font whatever the later tests would
            // match.
            foreach (Control ctrl in tl_PduMonitor.Controls)
            {
                if (ctrl is ButtonWithLable)
                {
                    (ctrl as ButtonWithLable).Font = newFontBtnName;
                }
                else if (ctrl is Label)
                {
                    (ctrl as Label).Font = newFontlblInputsOutputs;
                }
                else if (ctrl is RichTextBox)
                {
                    (ctrl as RichTextBox).Font = newFontTextBoxInputOutputs;
                }
            }


        }

        /// <summary>
        /// Copies the displayed output, without trailing whitespace, into the box so the user can
        /// edit it and press Enter to write it back.
        /// </summary>
        private void btnCopyOutput_Click(object sender, EventArgs e)
        {
            richTextBoxOutputs.Clear();
            richTextBoxOutputs.Text = lblOutputValue.Text.TrimEnd();
        }

        /// <summary>
        /// Passes each key event to the richTextBoxKeyDown extension method on the box that raised
        /// it.
        /// </summary>
        private void richTextBoxOutputs_KeyDown(object sender, KeyEventArgs e)
        {
            (sender as RichTextBox).richTextBoxKeyDown(e);
        }
    }
}
