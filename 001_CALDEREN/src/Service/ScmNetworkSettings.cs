/*
 * Shows the SCM device's hardware and firmware revision, serial number, IP address, network mask
 * and MAC address, and lets users with debug, production or developer permission edit and store
 * the serial number and MAC address. The IP address and network mask are handled by the same
 * editing and save path. The control shares the `_scm` singleton with the rest of the program. It
 * subscribes to `onSettingsChangedEvent` on load, and `OnScmSettingChanged` copies each value the
 * device reports into its text box. Typing in a box or loading a QR code sets a pending-save flag,
 * which colours the save button's border. Saving passes each changed box through its setter, which
 * writes the value and then requests a read-back. Device writes are framed by
 * `WriteScmPassword(1)` to unlock and `WriteScmPassword(0)` to relock.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using CALDEREN.Layouts;
using CALDEREN.Interfaces;
using CALDEREN.Constants;
using CALDEREN.Utility;
using CALDEREN.Permission;
using CALDEREN.Enums;
using System.Drawing;

namespace CALDEREN.Service
{
    public class ScmNetworkSettings : UserControl,
                                      ILanguageChangable
    {
        private TableLayoutPanel tl_ScmNetworkSettings;
        private Label lblCaption;
        private Label lblMacAdresse;
        private Label lblSerialNumber;
        private Label lblNetMask;
        private Label lblIp;
        private TexBoxEx tb_SerialNumber;
        private TexBoxEx tbIpAdress;
        private TexBoxEx tb_NetworkMask;
        private TexBoxEx tb_MacAdress;
        private ButtonWithLable btnSaveSettings;
        private TexBoxEx tbFW_Version;
        private TexBoxEx tbHW_Version;
        private Label lblFW_Version;
        private Label lblHW_Version;
        private ButtonWithLable btnLoadQRCode;

        /// <summary>
        /// Singleton shared with other code. The subscription to it is added in Load and removed
        /// both on Disposed and in the VisibleChanged handler when disposing.
        /// </summary>
        private SmartComModulInterface _scm = SmartComModulInterface.GetInstance();
        private PermissionClass UserPermission = PermissionClass.GetInstance();
        private Languages.languages _lang = Languages.languages.GetInstance();
        /// <summary>
        /// Set only by CheckUserPermission. It controls whether the serial and MAC boxes are
        /// editable, whether the QR button is visible, and whether SetSerialNumber and
        /// SetMacAddress write to the device.
        /// </summary>
        private bool bReadOnly = true;
        /// <summary>
        /// Set by any key press in an editable box or by a QR result, and cleared by save.
        /// UpdateView turns it into the save button's border colour.
        /// </summary>
        private bool bShouldBeSaved = false;

        /// <summary>
        /// Reference height for font scaling. The constructor overwrites the 405 default with the
        /// height the designer produced.
        /// </summary>
        protected int normalControlHeight = 405;

        private System.ComponentModel.IContainer components = null;

        public ScmNetworkSettings()
        {
            InitializeComponent();

            // Taken right after InitializeComponent, so the first resize at the design height
            // gives a scale ratio of exactly 1.0.
            this.normalControlHeight = this.Size.Height;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            this.Disposed += (s, e) => _scm.onSettingsChangedEvent -= OnScmSettingChanged;
        }

        /// <summary>
        /// The order matters: permission sets bReadOnly before UpdateView reads it. The boxes stay
        /// empty until the singleton raises its event, for example after LoadStartupSettings has
        /// run.
        /// </summary>
        private void ScmNetworkSettings_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            CheckUserPermission();
            UpdateView();
            _scm.onSettingsChangedEvent += OnScmSettingChanged;

            InitializeTextBoxesForeColor();
        }

        /// <summary>
        /// The exact type comparison skips subclasses of TexBoxEx. Resetting the text colour to
        /// white also clears the orange "edited" marking after a save.
        /// </summary>
        private void InitializeTextBoxesForeColor()
        {
            foreach (Control c in tl_ScmNetworkSettings.Controls)
            {
                if (c.GetType() == typeof(TexBoxEx))
                {
                    (c as TexBoxEx).HorizontalAligment = HorizontalAlignment.Center;
                    (c as TexBoxEx).ForeColor = LayoutConstants.clrWhite;
                }
            }
        }
        /// <summary>
        /// Unlocks, waits 200 ms, then asks for six values, whose results come back through
        /// onSettingsChangedEvent. It then waits 1 s before relocking, so the calling thread blocks
        /// for about 1.2 s.
        /// </summary>
        public void LoadStartupSettings()
        {
            _scm.WriteScmPassword(1);
            Thread.Sleep(200);
            _scm.ReadScmIP();
            _scm.ReadScmMacAddress();
            _scm.ReadScmNetMask();
            _scm.ReadScmSerialNumber();

            _scm.ReadScmFwRevision();
            _scm.ReadScmHwRevision();

            System.Threading.Thread.Sleep(1000);
            _scm.WriteScmPassword(0);
        }

        private void UpdateView()
        {
            tb_SerialNumber.ReadOnly = bReadOnly;
            tb_MacAdress.ReadOnly = bReadOnly;


            btnLoadQRCode.Visible = !bReadOnly;

            // Pending edits show as a clrWrong border, and the normal state as clrStandart.
            btnSaveSettings.BorderColor = bShouldBeSaved ? LayoutConstants.clrWrong : LayoutConstants.clrStandart;
        }

        /// <summary>
        /// none and service are read-only but keep the save button visible. user and any unlisted
        /// value are read-only with the save button hidden. debug, production and developer can
        /// edit.
        /// </summary>
        private void CheckUserPermission()
        {
            bool isVisible = true;
            switch (UserPermission.GetPermission())
            {
                case E_PERMISSIONS.none:
                    {
                        bReadOnly = true;
                        break;
                    }
                case E_PERMISSIONS.user:
                    {
                        bReadOnly = true;
                        isVisible = false;
                        break;
                    }
                case E_PERMISSIONS.service:
                    {
                        bReadOnly = true;
                        break;
                    }
                case E_PERMISSIONS.debug:
                case E_PERMISSIONS.production:
                case E_PERMISSIONS.developer:
                    {
                        bReadOnly = false;
                        break;
                    }
                default:
                    {
                        bReadOnly = true;
                        isVisible = false;
                        break;
                    }
            }

            btnSaveSettings.Visible = isVisible;
        }

        /// <summary>
        /// Each setting type refreshes only its own box, and unlisted types are ignored. The
        /// revision boxes also copy their text into the tooltip.
        /// </summary>
        private void OnScmSettingChanged(SmartComModulInterface.E_SETTING_TYPE type)
        {
            switch (type)
            {
                case SmartComModulInterface.E_SETTING_TYPE.serialnumber:
                    {
                        tb_SerialNumber.Text = _scm.SerialNumber;
                        break;
                    }
                case SmartComModulInterface.E_SETTING_TYPE.macaddress:
                    {
                        tb_MacAdress.Text = _scm.MAC;
                        break;
                    }
                case SmartComModulInterface.E_SETTING_TYPE.ipaddress:
                    {
                        tbIpAdress.Text = _scm.IP;
                        break;
                    }
                case SmartComModulInterface.E_SETTING_TYPE.fwrevision:
                    {
                        tbFW_Version.Text = _scm.FW_Revision;
                        tbFW_Version.SetToolTipText(tbFW_Version.Text);
                        break;
                    }
                case SmartComModulInterface.E_SETTING_TYPE.hwrevision:
                    {
                        tbHW_Version.Text = _scm.HW_Revision;
                        tbHW_Version.SetToolTipText(tbHW_Version.Text);
                        break;
                    }
                case SmartComModulInterface.E_SETTING_TYPE.netmask:
                    {
                        tb_NetworkMask.Text = _scm.NetMask;
                        break;
                    }
            }
        }

        /// <summary>
        /// The custom buttons are invalidated so they redraw with the new text. Language changes
        /// are then passed on to direct children and to the table's children that implement
        /// ILanguageChangable.
        /// </summary>
        public void ChangeFormLanguage()
        {
            lblCaption.Text = _lang.GetText("localisetiontext_service_SCM_Network_Settings");
            lblIp.Text = _lang.GetText("localisetiontext_service_SCM_IP_Adress");
            lblNetMask.Text = _lang.GetText("localisetiontext_service_Network_Mask");
            lblMacAdresse.Text = _lang.GetText("localisetiontext_service_SCM_MAC_Adress");
            lblSerialNumber.Text = _lang.GetText("localisetiontext_service_SCM_Serial_Number");
            btnSaveSettings.Text = _lang.GetText("localisetiontext_service_btn_Save_settings");
            btnLoadQRCode.Text = _lang.GetText("localisetiontext_service_btn_Load_QR_Code");

            btnSaveSettings.Invalidate();
            btnLoadQRCode.Invalidate();

            foreach (Control c in Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }

            foreach (Control c in tl_ScmNetworkSettings.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        /// <summary>
        /// A zero client size happens, for example, when the control is minimised or not yet laid
        /// out. Returning early avoids building a zero-size font.
        /// </summary>
        private void ScmNetworkSettings_Resize(object sender, EventArgs e)
        {
            if (ClientSize == new Size(0, 0))
                return;


            // Calculation font-size
            float ratestForNormal = (float)this.ClientSize.Height / (float)normalControlHeight;

            float intFont = 16 * ratestForNormal;
            Font CommonFont = ControlsUtilityFunktions.CreateNewFont(intFont, 1, System.Drawing.FontStyle.Regular);

            float intFontLabel = 16 * ratestForNormal;
            Font fontLabel = ControlsUtilityFunktions.CreateNewFont(intFontLabel, 1, System.Drawing.FontStyle.Regular);
            float intFontNetworkMask = 16 * ratestForNormal;
            Font FontNetworkMask = ControlsUtilityFunktions.CreateNewFont(intFontNetworkMask, 1, System.Drawing.FontStyle.Regular);

            //font set
            foreach (Control c in tl_ScmNetworkSettings.Controls)
            {
                // Text boxes get their font through FontOverride, buttons and labels through Font.
                // The exact type check means subclasses of TexBoxEx fall through to the later
                // branches.
                if (c.GetType() == typeof(TexBoxEx))
                {
                    (c as TexBoxEx).FontOverride = CommonFont;
                }
                else
                   if (c is ButtonWithLable)
                {
                    (c as ButtonWithLable).Font = fontLabel;
                }
                else
                    if (c is Label)
                {
                    (c as Label).Font = FontNetworkMask;
                }
            }
            lblCaption.Font = FontNetworkMask;
        }

        private void ScmNetworkSettings_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
            }
            // Only the disposing case acts. It unsubscribes from the singleton and relocks the
            // device with password 0.
            if (this.Disposing)
            {
                _scm.onSettingsChangedEvent -= OnScmSettingChanged;
                _scm.WriteScmPassword(0);
            }
        }

        private void SetSerialNumber()
        {
            // Device strings may carry a trailing NUL. For "AB12\0\0" the index is 4, so the
            // compared value becomes "AB12". An index of 0 leaves the string whole.
            int intIndex = _scm.SerialNumber.IndexOf('\0');
            string strActualSerialNumber = _scm.SerialNumber;
            if(intIndex>0)
            {
                strActualSerialNumber = _scm.SerialNumber.Substring(0, intIndex);
            }
            // Writes only when the box differs from the device value and the user may edit.
            if (tb_SerialNumber.Text != strActualSerialNumber && !bReadOnly)
            {
                _scm.WriteScmPassword(1);
                Thread.Sleep(500);
                // Keeps at most 16 characters: a 20-character entry sends its first 16.
                string strSerialNumber = tb_SerialNumber.Text.Length > 16 ? tb_SerialNumber.Text.Substring(0, 16) : tb_SerialNumber.Text;
                _scm.WriteScmSerialNumber(strSerialNumber);
                // The read-back raises the settings event, which rewrites the box with what the
                // device now holds.
                _scm.ReadScmSerialNumber();
            }
        }

        private void tbChangedColor(TexBoxEx tb, bool changed)
        {
            // Read-only boxes ignore key presses. Every editable key press, including navigation
            // keys, marks a pending save.
            if (!tb.ReadOnly)
            {
                tb.ForeColor = changed ? LayoutConstants.clrOrange : LayoutConstants.clrWhite;
                bShouldBeSaved = true;
                UpdateView();
            }
        }

        private void tb_SerialNumber_onKeyPressChangedEvent(object sender, KeyPressEventArgs e)
        {
            tbChangedColor(tb_SerialNumber, true);
        }

        private void SetIpAdress()
        {
            int intIndex = _scm.IP.IndexOf('\0');
            string strActualIP = _scm.IP;
            if (intIndex > 0)
            {
                strActualIP = _scm.IP.Substring(0, intIndex);
            }
            if (tbIpAdress.Text != strActualIP)
            {
                string ipAddress = tbIpAdress.Text;
                try
                {
                    // IPAddress.Parse throws on malformed text. The exception skips both the
                    // unlock and the write, and its message is shown to the user.
                    IPAddress ip = IPAddress.Parse(ipAddress);
                    // IP address is valid
                    // unlock write
                    _scm.WriteScmPassword(1);
                    _scm.WriteScmIpAdress(ipAddress);
                }
                catch (Exception ex)
                {
                    // IP address is not valid
                    MessageBox.Show("Wrong IP address input." + "\n" + ex.Message, "Input error");
                }
                // Runs on success and on failure. After a rejected entry, the event from this
                // read-back puts the device's address back into the box.
                _scm.ReadScmIP();
            }
        }

        private void tbIpAdress_onKeyPressChangedEvent(object sender, KeyPressEventArgs e)
        {
            tbChangedColor(tbIpAdress, true);
        }


        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            // These checks compare the raw device strings, before NUL trimming. Each setter
            // repeats the check against the trimmed value, so a box matching only the trimmed
            // value causes no write. The order of writes is MAC, mask, serial, IP.
            if (tb_MacAdress.Text != _scm.MAC) SetMacAddress();
            if (tb_NetworkMask.Text != _scm.NetMask) SetNetMask();
            if (tb_SerialNumber.Text != _scm.SerialNumber) SetSerialNumber();
            if (tbIpAdress.Text != _scm.IP) SetIpAdress();


            bShouldBeSaved = false;

            // Sent after the setters whether or not any of them wrote.
            _scm.WriteScmCommand(1);

            InitializeTextBoxesForeColor();

            UpdateView();
        }

        private void SetMacAddress()
        {
            int intIndex = _scm.MAC.IndexOf('\0');
            string strActualMAC = _scm.MAC;
            // Same NUL trimming as the serial number.
            if (intIndex > 0) strActualMAC = _scm.MAC.Substring(0, intIndex);

            if (tb_MacAdress.Text != strActualMAC && !bReadOnly)
            {
                _scm.WriteScmPassword(1);
                string strMac = tb_MacAdress.Text;
                // An empty MAC box sends nothing but still triggers the read-back, which refills
                // the box.
                if(!string.IsNullOrEmpty(strMac))
                {
                    _scm.WriteScmMacAddress(strMac);
                }
                _scm.ReadScmMacAddress();
            }
        }
        private void tb_MacAdress_onKeyPressChangedEvent(object sender, KeyPressEventArgs e)
        {
            tbChangedColor(tb_MacAdress, true);
        }

        private void SetNetMask()
        {
            int intIndex = _scm.NetMask.IndexOf('\0');
            string  strActualNetMask = _scm.NetMask;
            if (intIndex > 0)
            {
                strActualNetMask = _scm.NetMask.Substring(0, intIndex);
            }
            if (tb_NetworkMask.Text != strActualNetMask)
            {
                string ipAddress = tb_NetworkMask.Text;
                try
                {
                    // unlock write
                    _scm.WriteScmPassword(1);
                    // The unlock above has already been sent when parsing fails. Parse also
                    // accepts fewer than four parts, such as "10.1", and then IpParts[3] throws.
                    // That exception lands in the same catch and shows the same message.
                    IPAddress ip = IPAddress.Parse(ipAddress);
                    string[] IpParts = ipAddress.Split('.');
                    string correctString = String.Format("{0:000}.{1:000}.{2:000}.{3:000}",
                                    IpParts[0].PadLeft(3, '0'),
                                    IpParts[1].PadLeft(3, '0'),
                                    IpParts[2].PadLeft(3, '0'),
                                    IpParts[3].PadLeft(3, '0'));

                    _scm.WriteScmNetMaskAdress(correctString);
                    // IP address is valid
                }
                catch (Exception ex)
                {
                    // IP address is not valid
                    MessageBox.Show("Wrong network mask input." + "\n" + ex.Message, "Input error");
                }
                _scm.ReadScmNetMask();
            }
        }
        private void tb_NetworkMask_onKeyPressChangedEvent(object sender, KeyPressEventArgs e)
        {
            tbChangedColor(tb_NetworkMask, true);
        }

        private void btnLoadQRCode_Click(object sender, EventArgs e)
        {
            // The result handler is attached before ShowDialog, because the modal dialog blocks
            // until OnEndOfLoadQRCode closes it.
            LoadQRCode loadQRCode = new LoadQRCode();
            loadQRCode.onEndOfLoadQrCodeEvent += OnEndOfLoadQRCode;
            loadQRCode.ShowDialog(this);

        }
        private void OnEndOfLoadQRCode(string strSerial, string strMac)
        {
            // Only non-empty QR fields overwrite a box, so a code without a MAC leaves the current
            // MAC unchanged.
            if(!string.IsNullOrEmpty(strSerial))
            {
                tb_SerialNumber.Text = strSerial;
                bShouldBeSaved = true;
            }
            if (!string.IsNullOrEmpty(strMac))
            {
                tb_MacAdress.Text = strMac;
                bShouldBeSaved = true;
            }
            // close load QRCode form (over a copy: under Mono, closing a modal form removes it from
            // OpenForms at once)
            foreach (Form fc in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (fc.GetType() == typeof(LoadQRCode)) fc.Close();
            }

            if (bShouldBeSaved)
            {
                // Moving focus to the save button lets a single Enter trigger the save through
                // btnSaveSettings_KeyDown.
                ActiveControl = (Control)btnSaveSettings;
            }

            UpdateView();
        }

        private void btnSaveSettings_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Passing null arguments works because the click handler never reads sender or e.
                btnSaveSettings_Click(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a table of five 20% columns and eight rows: caption, HW, FW, serial, IP, mask and
        /// MAC, with the QR and save buttons in the last row.
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_ScmNetworkSettings = new System.Windows.Forms.TableLayoutPanel();
            this.btnLoadQRCode = new CALDEREN.Layouts.ButtonWithLable();
            this.tbFW_Version = new CALDEREN.Layouts.TexBoxEx();
            this.tbHW_Version = new CALDEREN.Layouts.TexBoxEx();
            this.lblFW_Version = new System.Windows.Forms.Label();
            this.lblHW_Version = new System.Windows.Forms.Label();
            this.btnSaveSettings = new CALDEREN.Layouts.ButtonWithLable();
            this.tb_MacAdress = new CALDEREN.Layouts.TexBoxEx();
            this.tb_SerialNumber = new CALDEREN.Layouts.TexBoxEx();
            this.tbIpAdress = new CALDEREN.Layouts.TexBoxEx();
            this.lblMacAdresse = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblNetMask = new System.Windows.Forms.Label();
            this.lblIp = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.tb_NetworkMask = new CALDEREN.Layouts.TexBoxEx();
            this.tl_ScmNetworkSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_ScmNetworkSettings
            // 
            this.tl_ScmNetworkSettings.ColumnCount = 5;
            this.tl_ScmNetworkSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_ScmNetworkSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_ScmNetworkSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_ScmNetworkSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_ScmNetworkSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_ScmNetworkSettings.Controls.Add(this.btnLoadQRCode, 0, 7);
            this.tl_ScmNetworkSettings.Controls.Add(this.tbFW_Version, 1, 2);
            this.tl_ScmNetworkSettings.Controls.Add(this.tbHW_Version, 1, 1);
            this.tl_ScmNetworkSettings.Controls.Add(this.lblFW_Version, 0, 2);
            this.tl_ScmNetworkSettings.Controls.Add(this.lblHW_Version, 0, 1);
            this.tl_ScmNetworkSettings.Controls.Add(this.btnSaveSettings, 1, 7);
            this.tl_ScmNetworkSettings.Controls.Add(this.tb_MacAdress, 2, 6);
            this.tl_ScmNetworkSettings.Controls.Add(this.tb_SerialNumber, 2, 3);
            this.tl_ScmNetworkSettings.Controls.Add(this.tbIpAdress, 2, 4);
            this.tl_ScmNetworkSettings.Controls.Add(this.lblMacAdresse, 0, 6);
            this.tl_ScmNetworkSettings.Controls.Add(this.lblSerialNumber, 0, 3);
            this.tl_ScmNetworkSettings.Controls.Add(this.lblNetMask, 0, 5);
            this.tl_ScmNetworkSettings.Controls.Add(this.lblIp, 0, 4);
            this.tl_ScmNetworkSettings.Controls.Add(this.lblCaption, 0, 0);
            this.tl_ScmNetworkSettings.Controls.Add(this.tb_NetworkMask, 2, 5);
            this.tl_ScmNetworkSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_ScmNetworkSettings.Location = new System.Drawing.Point(0, 0);
            this.tl_ScmNetworkSettings.Name = "tl_ScmNetworkSettings";
            this.tl_ScmNetworkSettings.RowCount = 8;
            this.tl_ScmNetworkSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tl_ScmNetworkSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tl_ScmNetworkSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tl_ScmNetworkSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tl_ScmNetworkSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tl_ScmNetworkSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tl_ScmNetworkSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tl_ScmNetworkSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tl_ScmNetworkSettings.Size = new System.Drawing.Size(339, 405);
            this.tl_ScmNetworkSettings.TabIndex = 0;
            // 
            // btnLoadQRCode
            // 
            this.btnLoadQRCode.AnimationCurtainEnabled = false;
            this.btnLoadQRCode.AnimationRippleEnabled = true;
            this.btnLoadQRCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnLoadQRCode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnLoadQRCode.BorderWidth = 3;
            this.btnLoadQRCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoadQRCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadQRCode.ForeColor = System.Drawing.Color.White;
            this.btnLoadQRCode.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnLoadQRCode.Location = new System.Drawing.Point(3, 347);
            this.btnLoadQRCode.Name = "btnLoadQRCode";
            this.btnLoadQRCode.Size = new System.Drawing.Size(61, 55);
            this.btnLoadQRCode.TabIndex = 46;
            this.btnLoadQRCode.Text = "QR";
            this.btnLoadQRCode.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnLoadQRCode.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnLoadQRCode.Click += new System.EventHandler(this.btnLoadQRCode_Click);
            // 
            // tbFW_Version
            // 
            this.tbFW_Version.BorderColor = System.Drawing.Color.Gray;
            this.tbFW_Version.BorderWidth = 1;
            this.tl_ScmNetworkSettings.SetColumnSpan(this.tbFW_Version, 4);
            this.tbFW_Version.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFW_Version.HorizontalAligment = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbFW_Version.Location = new System.Drawing.Point(70, 107);
            this.tbFW_Version.MaxLength = 32767;
            this.tbFW_Version.MultilineOverride = false;
            this.tbFW_Version.Name = "tbFW_Version";
            this.tbFW_Version.Padding = new System.Windows.Forms.Padding(3);
            this.tbFW_Version.ReadOnly = true;
            this.tbFW_Version.Size = new System.Drawing.Size(266, 42);
            this.tbFW_Version.TabIndex = 45;
            // 
            // tbHW_Version
            // 
            this.tbHW_Version.BorderColor = System.Drawing.Color.Gray;
            this.tbHW_Version.BorderWidth = 1;
            this.tl_ScmNetworkSettings.SetColumnSpan(this.tbHW_Version, 4);
            this.tbHW_Version.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHW_Version.HorizontalAligment = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbHW_Version.Location = new System.Drawing.Point(70, 59);
            this.tbHW_Version.MaxLength = 32767;
            this.tbHW_Version.MultilineOverride = false;
            this.tbHW_Version.Name = "tbHW_Version";
            this.tbHW_Version.Padding = new System.Windows.Forms.Padding(3);
            this.tbHW_Version.ReadOnly = true;
            this.tbHW_Version.Size = new System.Drawing.Size(266, 42);
            this.tbHW_Version.TabIndex = 44;
            // 
            // lblFW_Version
            // 
            this.lblFW_Version.AutoSize = true;
            this.lblFW_Version.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblFW_Version.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFW_Version.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFW_Version.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblFW_Version.Location = new System.Drawing.Point(3, 107);
            this.lblFW_Version.Margin = new System.Windows.Forms.Padding(3);
            this.lblFW_Version.Name = "lblFW_Version";
            this.lblFW_Version.Size = new System.Drawing.Size(61, 42);
            this.lblFW_Version.TabIndex = 43;
            this.lblFW_Version.Text = "FW:";
            this.lblFW_Version.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHW_Version
            // 
            this.lblHW_Version.AutoSize = true;
            this.lblHW_Version.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblHW_Version.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHW_Version.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHW_Version.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblHW_Version.Location = new System.Drawing.Point(3, 59);
            this.lblHW_Version.Margin = new System.Windows.Forms.Padding(3);
            this.lblHW_Version.Name = "lblHW_Version";
            this.lblHW_Version.Size = new System.Drawing.Size(61, 42);
            this.lblHW_Version.TabIndex = 42;
            this.lblHW_Version.Text = "HW:";
            this.lblHW_Version.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.AnimationCurtainEnabled = false;
            this.btnSaveSettings.AnimationRippleEnabled = true;
            this.btnSaveSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnSaveSettings.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnSaveSettings.BorderWidth = 3;
            this.tl_ScmNetworkSettings.SetColumnSpan(this.btnSaveSettings, 4);
            this.btnSaveSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveSettings.ForeColor = System.Drawing.Color.White;
            this.btnSaveSettings.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSaveSettings.Location = new System.Drawing.Point(70, 347);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(266, 55);
            this.btnSaveSettings.TabIndex = 41;
            this.btnSaveSettings.Text = "Save settings";
            this.btnSaveSettings.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnSaveSettings.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            this.btnSaveSettings.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSaveSettings_KeyDown);
            // 
            // tb_MacAdress
            // 
            this.tb_MacAdress.BorderColor = System.Drawing.Color.Gray;
            this.tb_MacAdress.BorderWidth = 1;
            this.tl_ScmNetworkSettings.SetColumnSpan(this.tb_MacAdress, 3);
            this.tb_MacAdress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_MacAdress.HorizontalAligment = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_MacAdress.Location = new System.Drawing.Point(137, 299);
            this.tb_MacAdress.MaxLength = 32767;
            this.tb_MacAdress.MultilineOverride = false;
            this.tb_MacAdress.Name = "tb_MacAdress";
            this.tb_MacAdress.Padding = new System.Windows.Forms.Padding(3);
            this.tb_MacAdress.ReadOnly = false;
            this.tb_MacAdress.Size = new System.Drawing.Size(199, 42);
            this.tb_MacAdress.TabIndex = 40;
            this.tb_MacAdress.onKeyPressChangedEvent += new CALDEREN.Layouts.TexBoxEx.EventKeyPressed(this.tb_MacAdress_onKeyPressChangedEvent);
            // 
            // tb_SerialNumber
            // 
            this.tb_SerialNumber.BorderColor = System.Drawing.Color.Gray;
            this.tb_SerialNumber.BorderWidth = 1;
            this.tl_ScmNetworkSettings.SetColumnSpan(this.tb_SerialNumber, 3);
            this.tb_SerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_SerialNumber.HorizontalAligment = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_SerialNumber.Location = new System.Drawing.Point(137, 155);
            this.tb_SerialNumber.MaxLength = 32767;
            this.tb_SerialNumber.MultilineOverride = false;
            this.tb_SerialNumber.Name = "tb_SerialNumber";
            this.tb_SerialNumber.Padding = new System.Windows.Forms.Padding(3);
            this.tb_SerialNumber.ReadOnly = false;
            this.tb_SerialNumber.Size = new System.Drawing.Size(199, 42);
            this.tb_SerialNumber.TabIndex = 39;
            this.tb_SerialNumber.onKeyPressChangedEvent += new CALDEREN.Layouts.TexBoxEx.EventKeyPressed(this.tb_SerialNumber_onKeyPressChangedEvent);
            // 
            // tbIpAdress
            // 
            this.tbIpAdress.BorderColor = System.Drawing.Color.Gray;
            this.tbIpAdress.BorderWidth = 1;
            this.tl_ScmNetworkSettings.SetColumnSpan(this.tbIpAdress, 3);
            this.tbIpAdress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbIpAdress.HorizontalAligment = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbIpAdress.Location = new System.Drawing.Point(137, 203);
            this.tbIpAdress.MaxLength = 32767;
            this.tbIpAdress.MultilineOverride = false;
            this.tbIpAdress.Name = "tbIpAdress";
            this.tbIpAdress.Padding = new System.Windows.Forms.Padding(3);
            this.tbIpAdress.ReadOnly = false;
            this.tbIpAdress.Size = new System.Drawing.Size(199, 42);
            this.tbIpAdress.TabIndex = 38;
            this.tbIpAdress.onKeyPressChangedEvent += new CALDEREN.Layouts.TexBoxEx.EventKeyPressed(this.tbIpAdress_onKeyPressChangedEvent);
            // 
            // lblMacAdresse
            // 
            this.lblMacAdresse.AutoSize = true;
            this.lblMacAdresse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tl_ScmNetworkSettings.SetColumnSpan(this.lblMacAdresse, 2);
            this.lblMacAdresse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMacAdresse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMacAdresse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblMacAdresse.Location = new System.Drawing.Point(3, 299);
            this.lblMacAdresse.Margin = new System.Windows.Forms.Padding(3);
            this.lblMacAdresse.Name = "lblMacAdresse";
            this.lblMacAdresse.Size = new System.Drawing.Size(128, 42);
            this.lblMacAdresse.TabIndex = 35;
            this.lblMacAdresse.Text = "MAC adress";
            this.lblMacAdresse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tl_ScmNetworkSettings.SetColumnSpan(this.lblSerialNumber, 2);
            this.lblSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblSerialNumber.Location = new System.Drawing.Point(3, 155);
            this.lblSerialNumber.Margin = new System.Windows.Forms.Padding(3);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(128, 42);
            this.lblSerialNumber.TabIndex = 34;
            this.lblSerialNumber.Text = "Serial number";
            this.lblSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNetMask
            // 
            this.lblNetMask.AutoSize = true;
            this.lblNetMask.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tl_ScmNetworkSettings.SetColumnSpan(this.lblNetMask, 2);
            this.lblNetMask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNetMask.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetMask.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblNetMask.Location = new System.Drawing.Point(3, 251);
            this.lblNetMask.Margin = new System.Windows.Forms.Padding(3);
            this.lblNetMask.Name = "lblNetMask";
            this.lblNetMask.Size = new System.Drawing.Size(128, 42);
            this.lblNetMask.TabIndex = 33;
            this.lblNetMask.Text = "Network mask";
            this.lblNetMask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIp
            // 
            this.lblIp.AutoSize = true;
            this.lblIp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tl_ScmNetworkSettings.SetColumnSpan(this.lblIp, 2);
            this.lblIp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblIp.Location = new System.Drawing.Point(3, 203);
            this.lblIp.Margin = new System.Windows.Forms.Padding(3);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(128, 42);
            this.lblIp.TabIndex = 32;
            this.lblIp.Text = "IP address";
            this.lblIp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.tl_ScmNetworkSettings.SetColumnSpan(this.lblCaption, 5);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblCaption.Location = new System.Drawing.Point(3, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(333, 50);
            this.lblCaption.TabIndex = 31;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_NetworkMask
            // 
            this.tb_NetworkMask.BorderColor = System.Drawing.Color.Gray;
            this.tb_NetworkMask.BorderWidth = 1;
            this.tl_ScmNetworkSettings.SetColumnSpan(this.tb_NetworkMask, 3);
            this.tb_NetworkMask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_NetworkMask.HorizontalAligment = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_NetworkMask.Location = new System.Drawing.Point(137, 251);
            this.tb_NetworkMask.MaxLength = 32767;
            this.tb_NetworkMask.MultilineOverride = false;
            this.tb_NetworkMask.Name = "tb_NetworkMask";
            this.tb_NetworkMask.Padding = new System.Windows.Forms.Padding(3);
            this.tb_NetworkMask.ReadOnly = false;
            this.tb_NetworkMask.Size = new System.Drawing.Size(199, 42);
            this.tb_NetworkMask.TabIndex = 37;
            this.tb_NetworkMask.onKeyPressChangedEvent += new CALDEREN.Layouts.TexBoxEx.EventKeyPressed(this.tb_NetworkMask_onKeyPressChangedEvent);
            // 
            // ScmNetworkSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_ScmNetworkSettings);
            this.Name = "ScmNetworkSettings";
            this.Size = new System.Drawing.Size(339, 405);
            this.Load += new System.EventHandler(this.ScmNetworkSettings_Load);
            this.VisibleChanged += new System.EventHandler(this.ScmNetworkSettings_VisibleChanged);
            this.Resize += new System.EventHandler(this.ScmNetworkSettings_Resize);
            this.tl_ScmNetworkSettings.ResumeLayout(false);
            this.tl_ScmNetworkSettings.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
