/*
 * Reads and writes identity data of the device currently selected in the wizard interface, over
 * that device's IO-Link master port. On load it fills the serial number, software version, cycle
 * counter and device ID, then shows or hides controls by device type and applies localized texts.
 * Writing the serial and resetting the counter both first send a password from GetKeyWord, then
 * write ISDU indices through the shared master object. Failures show the error code in hex and in
 * red in the affected field. Resizing rescales every font relative to the designer height.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using CALDEREN.Utility;
using CALDEREN.Languages;
using CALDEREN.Wizard;
using CALDEREN.Layouts;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Permission;


namespace CALDEREN.Service
{
    public partial class DeviceSettings_WriteSerial : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Shared singletons; the master object performs the raw ISDU writes, while util performs
        /// reads and password writes.
        /// </summary>
        private IoLinkMasterCommonClass _IolinkMaster = IoLinkMasterCommonClass.GetInstance();
        private PermissionClass UserPermission = PermissionClass.GetInstance();
        private languages _lang = languages.GetInstance();
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        protected string KeyWord = "KEYWORD_PLACEHOLDER";
        protected int normalControlHeight = 405;
        IoLinkMasterUtility util = new IoLinkMasterUtility();
        /// <summary>
        /// One ToolTip instance is reused for every hover over the software version value.
        /// </summary>
        ToolTip swVersionen = new ToolTip();

        public DeviceSettings_WriteSerial()
        {
            InitializeComponent();
            // Captured after InitializeComponent, so it holds the designer height of 405 and is
            // the base that Resize scales against.
            normalControlHeight = this.Size.Height;
        }

        private void DeviceSettings_WriteSerial_Load(object sender, EventArgs e)
        {
            // Values are read before ReadDeviceType hides controls, and ChangeFormLanguage runs
            // last so localized texts replace the designer placeholders.
            ReadSerialNumber();
            ReadSoftwareVesion();
            ReadCyclecounter();
            ReadDeviceId();
            ReadDeviceType();
            ChangeFormLanguage();
        }

        private void ReadDeviceType()
        {
            bool bDMS = false;
            bool bAxis = false;
            if (_wInterface.actDevInterface != null)
            {
                // Factory reset is offered only for DMS devices; with no active device both flags
                // stay false and those controls are hidden.
                bDMS = (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.DMS);
                // Despite its name, bAxis is true for every device type except AXIS, so the cycle
                // counter row is hidden only for AXIS devices.
                bAxis = !(_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.AXIS);
            }
            btnFactoryReset.Visible = bDMS;

            lblCyclisCounter.Visible = bAxis;
            lblCyclusCounterValue.Visible = bAxis;
            btnResetCycleCounter.Visible = bAxis;
        }

        #region ILanguageChangable
        public void ChangeFormLanguage()
        {
            lblCaption.Text = _lang.GetText("localisetiontext_device_serial");
            btnReadSerial.Text = _lang.GetText("localisetiontext_btn_read");
            btnWriteSerial.Text = _lang.GetText("localisetiontext_btn_write");
            btnResetCycleCounter.Text = _lang.GetText("localisetiontext_btn_reset_cycl");
            lblCyclisCounter.Text = _lang.GetText("localisetiontext_cycle_counter");
            lblSoftwareVersion.Text = _lang.GetText("localisetiontext_software_version");
            lblDeviceId.Text = _lang.GetText("localisetiontext_device_id");
            // This caption is fixed and not taken from the language table.
            btnFactoryReset.Text = "Factory";

            foreach (Control ctl in Controls)
            {
                if (ctl is ILanguageChangable)
                {
                    (ctl as ILanguageChangable).ChangeFormLanguage();
                    ctl.Invalidate();
                }
            }
        }
        #endregion

        #region private member

        private void ReadSerialNumber()
        {
            if (_wInterface.actDevInterface != null)
            {
                // Subindex 0 of index 21 is read as a string; white text clears the red error
                // color a failed write may have left.
                tb_SerialNumber.Text = util.IOLINK_ReadIsdu(_wInterface.actDevInterface.GetMasterPort(), 21, 0, E_DATA_TYPE.STRING);
                tb_SerialNumber.ForeColor = Color.White;
            }
        }

        private void ReadSoftwareVesion()
        {
            if (_wInterface.actDevInterface != null)
            {
                lblSoftwareVersionValue.Text = util.IOLINK_ReadIsdu(_wInterface.actDevInterface.GetMasterPort(), 23, 0, E_DATA_TYPE.STRING);
                lblSoftwareVersionValue.ForeColor = Color.White;
            }
        }

        private void ReadCyclecounter()
        {
            if (_wInterface.actDevInterface != null)
            {
                // The counter is read as UINT32 but arrives as text ready for the label.
                lblCyclusCounterValue.Text = util.IOLINK_ReadIsdu (_wInterface.actDevInterface.GetMasterPort(), 66, 0, E_DATA_TYPE.UINT32);
                lblCyclusCounterValue.ForeColor = Color.White;
            }
        }

        private void ReadDeviceId()
        {
            if (_wInterface.actDevInterface != null)
            {
                lblDeviceIdValue.Text = _wInterface.actDevInterface.GetDeviceId().ToString();
                lblDeviceIdValue.ForeColor = Color.White;
            }
        }

        private string GetKeyWord()
        {
            // Callers must check actDevInterface for null first, because this method dereferences
            // it directly.
            if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.DECAPPER)
            {
                //Read the Keyword
                util.WritePassword("admin", _wInterface.actDevInterface.GetMasterPort());
                return util.IOLINK_ReadIsdu(_wInterface.actDevInterface.GetMasterPort(), 3991, 0, E_DATA_TYPE.STRING);
            }
            else
                return KeyWord;
        }

        private void WriteSerialNumber()
        {
            int errorStatus = 0;
            if (_wInterface.actDevInterface != null)
            {
                // The password from GetKeyWord must be written before the serial write, so for
                // DECAPPER two password writes happen in sequence.
                util.WritePassword(GetKeyWord(), _wInterface.actDevInterface.GetMasterPort());
                // The text is converted with the platform default encoding and no terminator is
                // appended.
                byte[] bytes = System.Text.Encoding.Default.GetBytes(tb_SerialNumber.Text);

                _IolinkMaster.WritePortIsdu(_wInterface.actDevInterface.GetMasterPort(), 4001, 0, ref bytes, ref errorStatus);
                if (errorStatus != 0)
                {
                    // If index 4001 reports an error, the same bytes are written to index 0x15
                    // (21, the index ReadSerialNumber reads), and the status left by this second
                    // write decides what is shown.
                    _IolinkMaster.WritePortIsdu(_wInterface.actDevInterface.GetMasterPort(), 0x15, 0, ref bytes, ref errorStatus);
                }
            }

            // With no active device errorStatus stays 0, so the text only turns white and nothing
            // is written.
            if (errorStatus == 0)
            {
                tb_SerialNumber.ForeColor = Color.White;
            }
            else
            {
                // Example: errorStatus 32785 appears as "0x8011" in red and replaces the entered
                // serial.
                tb_SerialNumber.Text = "0x" + errorStatus.ToString("X");
                tb_SerialNumber.ForeColor = Color.FromArgb(223, 49, 49);
            }
        }

        private void ResetCyclusCounter()
        {
            int errorStatus = 0;
            if (_wInterface.actDevInterface != null)
            {
                util.WritePassword(GetKeyWord(), _wInterface.actDevInterface.GetMasterPort());
                byte[] keyword = { (byte)0xAA };
                // A single byte is written to index 4011 after the password; its status alone
                // decides success or failure.
                _IolinkMaster.WritePortIsdu(_wInterface.actDevInterface.GetMasterPort(), 4011, 0, ref keyword, ref errorStatus);
            }

            if (errorStatus == 0)
            {
                // On success the label is refreshed from the device before the follow-up write to
                // index 0x18.
                ReadCyclecounter();


                byte[] bytes = new byte[4]{ 42, 42, 42, 0 };
                if (_wInterface.actDevInterface != null)
                    _IolinkMaster.WritePortIsdu(_wInterface.actDevInterface.GetMasterPort(), Convert.ToByte(0x18), 0, ref bytes, ref errorStatus);
            }
            else
            {
                lblCyclusCounterValue.Text = "0x" + errorStatus.ToString("X");
                lblCyclusCounterValue.ForeColor = Color.FromArgb(223, 49, 49);
            }
        }

        #endregion

        #region control events

        private void btnReadSerial_Click(object sender, EventArgs e)
        {
            ReadSerialNumber();
        }

        private void btnWriteSerial_Click(object sender, EventArgs e)
        {
            WriteSerialNumber();
        }

        private void btnResetCycleCounter_Click(object sender, EventArgs e)
        {
            ResetCyclusCounter();
        }

        private void DeviceSettings_WriteSerial_Resize(object sender, EventArgs e)
        {
            // A zero client size, such as when minimized, would give a scale factor of 0 and zero
            // font sizes, so resizing is skipped.
            if (ClientSize == new Size(0, 0))
            {
                return;
            }

            // Change Fonts

            float propFactorH = (float)ClientSize.Height / normalControlHeight;

            // Example: a client height of 810 gives a factor of 2, so the text box font is 40 and
            // the others are 32.
            float fontSizeTextEdit = 20 * propFactorH;
            Font fontTextEdit = ControlsUtilityFunktions.CreateNewFont(fontSizeTextEdit, 1, FontStyle.Regular);

            float fontSizeButton = 16 * propFactorH;
            Font fontButtons = ControlsUtilityFunktions.CreateNewFont(fontSizeButton, 1, FontStyle.Regular);

            float fontSizeCption = 16 * propFactorH;
            Font fontCaption = ControlsUtilityFunktions.CreateNewFont(fontSizeCption, 1, FontStyle.Regular);

            float fontSizeLbl = 16 * propFactorH;
            Font fontBtns = ControlsUtilityFunktions.CreateNewFont(fontSizeLbl, 1, FontStyle.Regular);


            // The first matching branch wins, so the custom button and framed-label types are
            // tested before the plain Label branch.
            foreach (Control tableCtrl in tl_write_serial.Controls)
            {
                if (tableCtrl is ButtonWithLable)
                {
                    ((ButtonWithLable)tableCtrl).Font = fontButtons;
                }
                else if (tableCtrl is LabelWithFrame)
                {
                    ((LabelWithFrame)tableCtrl).Font = fontBtns;
                }
                else if (tableCtrl is Label)
                {
                    ((Label)tableCtrl).Font = fontCaption;
                }
                else if (tableCtrl is TexBoxEx)
                {
                    ((TexBoxEx)tableCtrl).Font = fontTextEdit;
                }
            }

            lblCaption.Font = fontCaption;
        }

        private void btnFactoryReset_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the using block ends, whatever the user chose.
            using (MessageBoxDialog msgdlg = new MessageBoxDialog())
            {
                msgdlg.SetMessage("!  Factory reset  !", "Are you shure?");
                DialogResult result = msgdlg.ShowDialog();
                // Any result other than OK cancels, and nothing is sent to the device.
                if (result == DialogResult.OK)
                {
                    DMS_Interface dms = DMS_Interface.GetInstance();
                    int errorStatus = dms.SetFactoryReset();
                }
            }
        }

        private void lblSoftwareVersionValue_MouseHover(object sender, EventArgs e)
        {
            // Hovering sets the tooltip to the current label text, so it follows any later reread
            // of the version.
            swVersionen.SetToolTip(lblSoftwareVersionValue, lblSoftwareVersionValue.Text);
        }

        private void lblSoftwareVersionValue_MouseLeave(object sender, EventArgs e)
        {
            // The tooltip is hidden explicitly when the pointer leaves the label.
            swVersionen.Hide(lblSoftwareVersionValue);
        }

        #endregion
    }
}
