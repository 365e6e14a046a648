/*
 * Lets the user pick a serial port, baud rate and slave address for Modbus RTU, then copies the
 * choices into the shared program-settings singleton. On Load it translates child controls, fills
 * the three combo boxes from the ports present now, preselects entries that match the stored
 * settings, and sizes fonts. Each Resize places every control at a fraction of the client area and
 * rescales fonts to the height. Pressing apply writes every valid selection and raises
 * onActivateDevicePort(false) only when all three are chosen and the slave id is not the
 * placeholder entry.
 */
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Utility;

namespace CALDEREN.ModBus
{
    /// <summary>
    /// Layout and fonts are recomputed from the client size at runtime, so the designer coordinates
    /// act only as initial values.
    /// </summary>
    public class ModBus_Settings : UserControl, ILanguageChangable
    {
        private CALDEREN.Layouts.ButtonWithLable btnApply;
        private System.Windows.Forms.Label lblCaption;
        private CALDEREN.Layouts.ComboBoxStyled cmbComPort;
        private System.Windows.Forms.Label lblComPort;
        private CALDEREN.Layouts.ComboBoxStyled cmbBaudrate;
        private System.Windows.Forms.Label lblBaudrate;
        private CALDEREN.Layouts.ComboBoxStyled cmbSlaveId;
        private System.Windows.Forms.Label lblSlaveID;

        /// <summary>
        /// Raised only from btnApply_Click, always with false, after a complete selection has been
        /// written to the settings.
        /// </summary>
        public event EventActivateDevicePort onActivateDevicePort;
        public delegate void EventActivateDevicePort(bool bSearch);

        /// <summary>
        /// Singleton shared with the rest of the program; FillComboboxItems reads its Modbus fields
        /// and btnApply_Click writes them.
        /// </summary>
        ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();

        private System.ComponentModel.IContainer components = null;

        public ModBus_Settings()
        {
            InitializeComponent();

            this.DoubleBuffered = true;
            // Paint flags set after InitializeComponent so repeated repositioning in Resize
            // redraws with less flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        public void ChangeFormLanguage()
        {
            // Only direct children implementing ILanguageChangable are translated and repainted;
            // the plain Label children are skipped by this test.
            foreach (System.Windows.Forms.Control c in Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        private void ModBusSettings_Load(object sender, EventArgs e)
        {
            // Runs once on Load; items are filled before fonts so the combo boxes already hold
            // their entries when resized.
            ChangeFormLanguage();

            FillComboboxItems();

            RecalcFontSizes();
        }

        private void ModBusSettings_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !Disposing)
            {
            }
            if (Disposing)
            {

            }
        }

        private void ModBusSettings_Resize(object sender, EventArgs e)
        {
            // A zero client size returns early, so no control is laid out with zero width or
            // height.
            if (ClientSize == new System.Drawing.Size(0, 0)) return;

            // Example at the designer size 977x622: unity 4, unity_s 146, unity_m 244, unity_m2
            // 390, unity_l 488, unity_hh 31, unity_h 62, unity_h3 124, unity_h4 186, unity_h5 248.
            int unity = (int)(0.007f * ClientSize.Height);
            int unity_s = (int)(ClientSize.Width * 0.15f);
            int unity_m = (int)(ClientSize.Width * 0.25f);
            int unity_m2 = (int)(ClientSize.Width * 0.4f);
            int unity_l = (int)(ClientSize.Width * 0.5f);
            int unity_l2 = (int)(ClientSize.Width * 0.75f);
            int unity_hh = (int)(ClientSize.Height * 0.05f);
            int unity_h = (int)(ClientSize.Height * 0.1f);
            int unity_h2 = (int)(ClientSize.Height * 0.16f);
            int unity_h3 = (int)(ClientSize.Height * 0.2f);
            int unity_h4 = (int)(ClientSize.Height * 0.3f);
            int unity_h5 = (int)(ClientSize.Height * 0.4f);

            lblCaption.Location = new System.Drawing.Point(2 * unity, 2 * unity);
            lblCaption.Size = new System.Drawing.Size(unity_m, unity_h);

            // Labels sit in a column at 15% of the width and combo boxes at 40%, on rows at 10%,
            // 20% and 30% of the height, so each label lines up with its combo box.
            lblComPort.Location = new System.Drawing.Point(unity_s, unity_h);
            lblComPort.Size = new System.Drawing.Size(unity_m, unity_h);

            lblBaudrate.Location = new System.Drawing.Point(unity_s, unity_h3);
            lblBaudrate.Size = new System.Drawing.Size(unity_m, unity_h);

            lblSlaveID.Location = new System.Drawing.Point(unity_s, unity_h4);
            lblSlaveID.Size = new System.Drawing.Size(unity_m, unity_h);

            cmbComPort.Location = new System.Drawing.Point(unity_m2, unity_h);
            cmbComPort.Size = new System.Drawing.Size(unity_m, unity_hh);

            cmbBaudrate.Location = new System.Drawing.Point(unity_m2, unity_h3);
            cmbBaudrate.Size = new System.Drawing.Size(unity_m, unity_hh);

            cmbSlaveId.Location = new System.Drawing.Point(unity_m2, unity_h4);
            cmbSlaveId.Size = new System.Drawing.Size(unity_m, unity_hh);

            // The apply button starts at half the width and 40% of the height, below the last row.
            btnApply.Location = new System.Drawing.Point(unity_l, unity_h5);
            btnApply.Size = new System.Drawing.Size(unity_s, unity_hh);

            if (Visible && !Disposing)
            {

            }


            // Fonts follow the new height on every resize, not only on Load.
            RecalcFontSizes();
        }

        private void RecalcFontSizes()
        {

            if (ClientSize == new System.Drawing.Size(0, 0)) return;

            // Fonts scale linearly against a reference height of 773: at height 622 the factor is
            // about 0.805, so size 20 becomes about 16.1 and size 14 about 11.3.
            float norm_height = 773;
            float curr_hight = ClientSize.Height;

            float factor = curr_hight / norm_height;

            float w_btn = 20 * factor;
            Font f_btn = ControlsUtilityFunktions.CreateNewFont(w_btn, 1, FontStyle.Regular);

            float w_asbtn = 20 * factor;
            Font f_asbtn = ControlsUtilityFunktions.CreateNewFont(w_asbtn, 1, FontStyle.Bold);

            Font as_ass = new Font("Microsoft Sans Serif", 10, FontStyle.Regular, GraphicsUnit.Pixel);

            float w_cmb = 20 * factor;
            Font f_cmb = ControlsUtilityFunktions.CreateNewFont(w_cmb, 1, FontStyle.Regular);
            float w_ = 14 * factor;
            Font f_ = ControlsUtilityFunktions.CreateNewFont(w_, 1, FontStyle.Regular);

            // The button uses the smaller 14-based font, the caption the bold 20-based one, and
            // the other labels and the combo boxes the regular 20-based one.
            btnApply.Font = f_;

            lblCaption.Font = f_asbtn;
            lblComPort.Font = f_btn;
            lblBaudrate.Font = f_btn;
            lblSlaveID.Font = f_btn;

            cmbComPort.Font = f_cmb;
            cmbBaudrate.Font = f_cmb;
            cmbSlaveId.Font = f_cmb;
        }

        /// <summary>
        /// Returns the same names as SerialPort.GetPortNames; the port objects are constructed but
        /// not opened, so the printed values are the SerialPort defaults and not the device's
        /// settings.
        /// </summary>
        private string[] GetAllSerialPorts()
        {
            string[] ports = SerialPort.GetPortNames();

            Console.WriteLine("Available COM-ports:");

            foreach (string portName in ports)
            {
                using (SerialPort sp = new SerialPort(portName))
                {
                    Console.WriteLine("COM-port parameters {0}:", portName);
                    Console.WriteLine("\u00A0 Name: {0}", sp.PortName);
                    Console.WriteLine("\u00A0 Baudrate: {0}", sp.BaudRate);
                    Console.WriteLine("\u00A0 DataBits: {0}", sp.DataBits);
                    Console.WriteLine("\u00A0 Parity: {0}", sp.Parity);
                    Console.WriteLine("\u00A0 StopBits: {0}", sp.StopBits);
                    Console.WriteLine();
                }
            }

            return ports;
        }

        private void FillComboboxItems()
        {
            // Ports are enumerated again on each Load, so a port that was removed simply does not
            // appear.
            string[] ports = SerialPort.GetPortNames();

            cmbComPort.Items.Clear();
            if (ports.Count() > 0)
            {
                foreach (string portName in ports)
                {
                    cmbComPort.Items.Add(portName);
                }
            }

            cmbBaudrate.Items.Clear();
            // Baud rates are listed only if at least one port exists; with no ports both lists
            // stay empty and apply cannot raise the event.
            if (ports.Count() > 0)
            {
                cmbBaudrate.Items.Add(new ControlsUtilityFunktions.ComboItem("1200", 1200, null));
                cmbBaudrate.Items.Add(new ControlsUtilityFunktions.ComboItem("2400", 2400, null));
                cmbBaudrate.Items.Add(new ControlsUtilityFunktions.ComboItem("4800", 4800, null));
                cmbBaudrate.Items.Add(new ControlsUtilityFunktions.ComboItem("9600", 9600, null));
                cmbBaudrate.Items.Add(new ControlsUtilityFunktions.ComboItem("19200", 19200, null));
                cmbBaudrate.Items.Add(new ControlsUtilityFunktions.ComboItem("38400", 38400, null));
                cmbBaudrate.Items.Add(new ControlsUtilityFunktions.ComboItem("57600", 57600, null));
                cmbBaudrate.Items.Add(new ControlsUtilityFunktions.ComboItem("115200", 115200, null));
            }

            cmbSlaveId.Items.Clear();
            // Index 0 is a placeholder with value 0 and indices 1 to 247 hold the id equal to
            // their index; the restore loop and the apply checks depend on this alignment.
            cmbSlaveId.Items.Add(new ControlsUtilityFunktions.ComboItem("undefinded", 0, null));
            for (byte i = 1; i < 248; i++)
            {
                cmbSlaveId.Items.Add(new ControlsUtilityFunktions.ComboItem(i.ToString(), i, null));
            }

            cmbComPort.SelectedIndex = -1;
            // The stored port is preselected only if that name is still in the current list;
            // otherwise nothing is selected.
            if (ProgrammSettingsUtil.ProgSettings.modbus_com_port != "undefinded")
            {
                int index = cmbComPort.Items.IndexOf(ProgrammSettingsUtil.ProgSettings.modbus_com_port);
                if (index > -1)
                    cmbComPort.SelectedIndex = index;
            }

            cmbBaudrate.SelectedIndex = -1;
            if (ProgrammSettingsUtil.ProgSettings.modbus_baudrate != 0)
            {
                // The stored baud rate is matched by value and the first matching entry is
                // selected; no match leaves no selection.
                for (int i = 0; i < cmbBaudrate.Items.Count; i++)
                {
                    if ((ushort)(cmbBaudrate.Items[i] as ControlsUtilityFunktions.ComboItem).value == (ushort)ProgrammSettingsUtil.ProgSettings.modbus_baudrate)
                    {
                        cmbBaudrate.SelectedIndex = i;
                        break;
                    }
                }
            }

            cmbSlaveId.SelectedIndex = -1;
            // A stored id of 0 selects the placeholder; an id outside 1 to 247 leaves no
            // selection.
            if (ProgrammSettingsUtil.ProgSettings.modbus_slave_id != 0)
            {
                for (int i = 1; i < 248; i++)
                {
                    if ((cmbSlaveId.Items[i] as ControlsUtilityFunktions.ComboItem).value == (ushort)ProgrammSettingsUtil.ProgSettings.modbus_slave_id)
                    {
                        cmbSlaveId.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                cmbSlaveId.SelectedIndex = 0;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Starts true and is cleared by any missing selection, so the event needs all three
            // checks to pass.
            bool enable = true;

            if (cmbComPort.SelectedIndex > -1)
            {
                // Each valid selection is written right away, so when another selection is missing
                // the settings end up partly updated and no event is raised.
                ProgrammSettingsUtil.ProgSettings.modbus_com_port = cmbComPort.Items[cmbComPort.SelectedIndex].ToString();
            }
            else enable = false;

            if (cmbBaudrate.SelectedIndex > -1)
            {
                ProgrammSettingsUtil.ProgSettings.modbus_baudrate = (int)(cmbBaudrate.Items[cmbBaudrate.SelectedIndex] as ControlsUtilityFunktions.ComboItem).value;
            }
            else enable = false;

            // 248 is the number of slave-id entries, the placeholder plus ids 1 to 247.
            if (cmbSlaveId.SelectedIndex > -1 && cmbSlaveId.SelectedIndex < 248)
            {
                ProgrammSettingsUtil.ProgSettings.modbus_slave_id = (int)(cmbSlaveId.Items[cmbSlaveId.SelectedIndex] as ControlsUtilityFunktions.ComboItem).value;
            }
            else enable = false;

            // The placeholder's value 0 has already been stored above; this check only stops the
            // event.
            if (cmbSlaveId.SelectedIndex == 0)
            {
                enable = false;
            }

            if (enable)
            {
                // With no subscriber, applying just updates the settings.
                if (onActivateDevicePort != null)
                {
                    onActivateDevicePort(false);
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Releases the designer container if present; base.Dispose then disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks Load, VisibleChanged, Resize and the apply Click; positions, sizes and fonts set
        /// here are replaced once Resize and RecalcFontSizes run.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblComPort = new System.Windows.Forms.Label();
            this.cmbComPort = new CALDEREN.Layouts.ComboBoxStyled();
            this.btnApply = new CALDEREN.Layouts.ButtonWithLable();
            this.cmbBaudrate = new CALDEREN.Layouts.ComboBoxStyled();
            this.lblBaudrate = new System.Windows.Forms.Label();
            this.cmbSlaveId = new CALDEREN.Layouts.ComboBoxStyled();
            this.lblSlaveID = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(52, 33);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(202, 20);
            this.lblCaption.TabIndex = 342;
            this.lblCaption.Text = "Configuration Modbus RTU";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComPort.ForeColor = System.Drawing.Color.White;
            this.lblComPort.Location = new System.Drawing.Point(164, 87);
            this.lblComPort.Margin = new System.Windows.Forms.Padding(3);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(87, 20);
            this.lblComPort.TabIndex = 343;
            this.lblComPort.Text = "COM - Port";
            this.lblComPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbComPort
            // 
            this.cmbComPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.cmbComPort.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.cmbComPort.BorderSize = 1;
            this.cmbComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cmbComPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.cmbComPort.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.cmbComPort.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.cmbComPort.ListTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.cmbComPort.Location = new System.Drawing.Point(307, 87);
            this.cmbComPort.MinimumSize = new System.Drawing.Size(200, 30);
            this.cmbComPort.Name = "cmbComPort";
            this.cmbComPort.Padding = new System.Windows.Forms.Padding(1);
            this.cmbComPort.Size = new System.Drawing.Size(397, 35);
            this.cmbComPort.TabIndex = 344;
            this.cmbComPort.Texts = "";
            // 
            // btnApply
            // 
            this.btnApply.AnimationCurtainEnabled = false;
            this.btnApply.AnimationRippleEnabled = true;
            this.btnApply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnApply.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnApply.BorderWidth = 3;
            this.btnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.ForeColor = System.Drawing.Color.White;
            this.btnApply.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnApply.Location = new System.Drawing.Point(514, 317);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(190, 50);
            this.btnApply.TabIndex = 339;
            this.btnApply.Text = "apply";
            this.btnApply.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnApply.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cmbBaudrate
            // 
            this.cmbBaudrate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.cmbBaudrate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.cmbBaudrate.BorderSize = 1;
            this.cmbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cmbBaudrate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.cmbBaudrate.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.cmbBaudrate.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.cmbBaudrate.ListTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.cmbBaudrate.Location = new System.Drawing.Point(307, 162);
            this.cmbBaudrate.MinimumSize = new System.Drawing.Size(200, 30);
            this.cmbBaudrate.Name = "cmbBaudrate";
            this.cmbBaudrate.Padding = new System.Windows.Forms.Padding(1);
            this.cmbBaudrate.Size = new System.Drawing.Size(397, 35);
            this.cmbBaudrate.TabIndex = 346;
            this.cmbBaudrate.Texts = "";
            // 
            // lblBaudrate
            // 
            this.lblBaudrate.AutoSize = true;
            this.lblBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaudrate.ForeColor = System.Drawing.Color.White;
            this.lblBaudrate.Location = new System.Drawing.Point(164, 162);
            this.lblBaudrate.Margin = new System.Windows.Forms.Padding(3);
            this.lblBaudrate.Name = "lblBaudrate";
            this.lblBaudrate.Size = new System.Drawing.Size(116, 20);
            this.lblBaudrate.TabIndex = 345;
            this.lblBaudrate.Text = "Baudrate [bit/s]";
            this.lblBaudrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSlaveId
            // 
            this.cmbSlaveId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.cmbSlaveId.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.cmbSlaveId.BorderSize = 1;
            this.cmbSlaveId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSlaveId.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cmbSlaveId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.cmbSlaveId.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.cmbSlaveId.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.cmbSlaveId.ListTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.cmbSlaveId.Location = new System.Drawing.Point(307, 236);
            this.cmbSlaveId.MinimumSize = new System.Drawing.Size(200, 30);
            this.cmbSlaveId.Name = "cmbSlaveId";
            this.cmbSlaveId.Padding = new System.Windows.Forms.Padding(1);
            this.cmbSlaveId.Size = new System.Drawing.Size(397, 35);
            this.cmbSlaveId.TabIndex = 348;
            this.cmbSlaveId.Texts = "";
            // 
            // lblSlaveID
            // 
            this.lblSlaveID.AutoSize = true;
            this.lblSlaveID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlaveID.ForeColor = System.Drawing.Color.White;
            this.lblSlaveID.Location = new System.Drawing.Point(164, 236);
            this.lblSlaveID.Margin = new System.Windows.Forms.Padding(3);
            this.lblSlaveID.Name = "lblSlaveID";
            this.lblSlaveID.Size = new System.Drawing.Size(65, 20);
            this.lblSlaveID.TabIndex = 347;
            this.lblSlaveID.Text = "SlaveID";
            this.lblSlaveID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ModBus_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.cmbSlaveId);
            this.Controls.Add(this.lblSlaveID);
            this.Controls.Add(this.cmbBaudrate);
            this.Controls.Add(this.lblBaudrate);
            this.Controls.Add(this.cmbComPort);
            this.Controls.Add(this.lblComPort);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.btnApply);
            this.Name = "ModBus_Settings";
            this.Size = new System.Drawing.Size(977, 622);
            this.Load += new System.EventHandler(this.ModBusSettings_Load);
            this.VisibleChanged += new System.EventHandler(this.ModBusSettings_VisibleChanged);
            this.Resize += new System.EventHandler(this.ModBusSettings_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
