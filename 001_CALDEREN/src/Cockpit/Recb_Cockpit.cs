/*
 * Keeps a device cockpit in a table layout in step with shared singleton interfaces. On Load it
 * localizes its texts and subscribes to device-state changes; for a master_udp master only, it
 * also clears HMI_Master, recalls SCM outputs and subscribes to the outputs and HMI-state events.
 * FillRecbCockpit adds the monitor and, for that master type, the SCM IO control. Events and
 * visibility changes lead to UpdateView, which acts only while the control is visible and not
 * disposing.
 */
using CALDEREN.Enums;
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Wizard;
using CALDEREN.Expert;
using CALDEREN.Utility;

namespace CALDEREN.Cockpit
{
    public class Recb_Cockpit : UserControl, Interfaces.ILanguageChangable
    {
        /// <summary>
        /// Shown only for a master_udp master with exactly one SCM port; its text comes from
        /// UpdateWPStatusText.
        /// </summary>
        private Layouts.StatusButton stateWpNumber;
        private Label lblDeviceName;
        private TableLayoutPanel tl_RecbCockpit;

        /// <summary>
        /// Handlers added to these singletons' events keep this control reachable, so each
        /// subscription made in Load has to be removed again.
        /// </summary>
        private Interfaces.SmartComModulInterface _scm_interface = Interfaces.SmartComModulInterface.GetInstance();
        private Wizard.WizardInterface _wInterface = Wizard.WizardInterface.GetInstance();
        private Languages.languages _lang = Languages.languages.GetInstance();
        private Interfaces.Recb_Interface _recbInterface = Interfaces.Recb_Interface.GetInstance();
        private System.ComponentModel.IContainer components = null;

        public Recb_Cockpit()
        {
            InitializeComponent();
            // Mono raises no VisibleChanged while a control is disposed: its handlers go with it.
            Disposed += (s, e) =>
            {
                _recbInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _scm_interface.onHMIStateChanged -= OnHMIState;
                _scm_interface.onOutputsChanged -= onOutputsChanged;
            };
        }

        private void Recb_Cockpit_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            _recbInterface.onDeviceStateChangedEvent += onDeviceStateChanged;

            bool wpNumberVisible = false;

            // For any other master type only the device-state subscription is made, and the WP
            // number button stays hidden.
            if (_wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                _scm_interface.HMI_Master = false;
                _scm_interface.RecallScmOutputs();
                _scm_interface.onOutputsChanged += onOutputsChanged;
                _scm_interface.onHMIStateChanged += OnHMIState;
                // Sets the NFC rights once with false, so they are set before any HMI-state event
                // arrives.
                OnHMIState(false);

                if (_scm_interface.PortCount == 1)
                {
                    wpNumberVisible = true;
                }
            }

            stateWpNumber.Visible = wpNumberVisible;
        }

        /// <summary>
        /// Aenderung der GUI-Schriftgroessen bei Groenaenderung des Formulars
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Recb_Cockpit_Resize(object sender, EventArgs e)
        {
            // A zero client size, as when minimized, would give a scale of zero and zero font
            // sizes, so the resize is skipped.
            if (this.ClientSize == new Size(0, 0))
                return;

            // Fonts scale with height against 584 pixels: at a height of 876 the scale is 1.5,
            // giving 24 for both 16 sizes and 18 for the 12 size.
            float heightScale = ((float)this.ClientSize.Height / 584);

            float fontSize_16_f = (16  * heightScale);
            Font font_16_F = ControlsUtilityFunktions.CreateNewFont(fontSize_16_f, 1.0f, FontStyle.Regular);
            float fontSize_16_s = (16 * heightScale);
            Font font_16_S = ControlsUtilityFunktions.CreateNewFont(fontSize_16_s, 1.0f, FontStyle.Regular);
            float fontSize_12 = (12 * heightScale);
            Font font_12 = ControlsUtilityFunktions.CreateNewFont(fontSize_12, 1.0f, FontStyle.Regular);


            // Only direct children of the table are restyled; controls inside the added monitor
            // and IO controls keep their own fonts.
            foreach (Control ctrl in tl_RecbCockpit.Controls)
            {
                if (ctrl is Layouts.ButtonWithLable)
                {
                    (ctrl as Layouts.ButtonWithLable).Font = font_16_F;
                }

                if (ctrl is Layouts.StatusButton)
                {
                    (ctrl as Layouts.StatusButton).Font = font_12;
                }

                if (ctrl is Label)
                {
                    (ctrl as Label).Font = font_16_S;
                }
            }
        }

	  private void LoadLastPdoValues()
        {
        }

        /// <summary>
        /// Aktualisierung der Ansicht
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Recb_Cockpit_VisibleChanged(object sender, EventArgs e)
        {
            // The view is refreshed each time the control is shown, because events are ignored
            // while it is hidden.
            if (this.Visible && (this.Disposing == false))
            {
                LoadLastPdoValues();
                UpdateView();
            }

            // While disposing, the subscriptions are dropped and the two controls added by
            // FillRecbCockpit are disposed, each found by name and skipped when absent.
            if (this.Disposing)
            {
                _recbInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _scm_interface.onHMIStateChanged -= OnHMIState;
                _scm_interface.onOutputsChanged -= onOutputsChanged;

                if (tl_RecbCockpit.Controls["RecbMonitorCtrl"] != null) (tl_RecbCockpit.Controls["RecbMonitorCtrl"] as Expert.Recb_Device).Dispose();
                if (tl_RecbCockpit.Controls["RecbScmIOs"] != null) (tl_RecbCockpit.Controls["RecbScmIOs"] as Wizard.Wizard_Pump_SCM_IOs).Dispose();
            }
        }

        /// <summary>
        /// Each child is created at most once and found again by its name, so repeated calls only
        /// reapply the spans and refresh the view.
        /// </summary>
        public void FillRecbCockpit()
        {
            if (tl_RecbCockpit.Controls["RecbMonitorCtrl"] == null)
            {
                Recb_Device recbCtrl = new Recb_Device();
                recbCtrl.Name = "RecbMonitorCtrl";
                recbCtrl.Dock = DockStyle.Fill;
                recbCtrl.bControlWordVisible = false;
                tl_RecbCockpit.Controls.Add(recbCtrl, 0, 1);
            }
            // Starting at column 0, row 1, the monitor covers columns 0 to 6 and rows 1 to 6.
            tl_RecbCockpit.SetColumnSpan(tl_RecbCockpit.Controls["RecbMonitorCtrl"], 7);
            tl_RecbCockpit.SetRowSpan(tl_RecbCockpit.Controls["RecbMonitorCtrl"], 6);

            if (_wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                if (tl_RecbCockpit.Controls["RecbScmIOs"] == null)
                {
                    Wizard_Pump_SCM_IOs scmCtrl = new Wizard_Pump_SCM_IOs();
                    scmCtrl.Name = "RecbScmIOs";
                    scmCtrl.Margin = new Padding(0);
                    scmCtrl.Dock = DockStyle.Fill;
                    tl_RecbCockpit.Controls.Add(scmCtrl, 7, 1);
                }
                // The IO control covers columns 7 and 8, rows 1 to 4, which leaves column 9 free
                // for the WP number button in row 5.
                tl_RecbCockpit.SetColumnSpan(tl_RecbCockpit.Controls["RecbScmIOs"], 2);
                tl_RecbCockpit.SetRowSpan(tl_RecbCockpit.Controls["RecbScmIOs"], 4);
            }

            UpdateView();
        }

        private void UpdateView()
        {
            if (this.Visible && this.Disposing == false)
            {
                UpdateWPStatusText();

                LoadLastPdoValues();

                if (tl_RecbCockpit.Controls["RecbScmIOs"] != null)
                {
                    var recbScmIoCtrl = tl_RecbCockpit.Controls["RecbScmIOs"] as Wizard_Pump_SCM_IOs;
                    // Outputs are shown only while HMI_Master is false.
                    recbScmIoCtrl.OutputsVisible = _scm_interface.HMI_Master ? false : true;
                }
            }
        }

        private void UpdateWPStatusText()
        {
            stateWpNumber.Text = _lang.GetText("localisetiontext_state_active_WP") + " ";
            // A number of 0 or below shows "--"; for 3 the text is the localized label, a space
            // and 3.
            stateWpNumber.Text += (_recbInterface.activeWpNumber > 0) ? _recbInterface.activeWpNumber.ToString() : "--";
        }


        private void OnHMIState(bool value)
        {
            _recbInterface.SetNFCRights(value);
        }

        private void onOutputsChanged(uint value)
        {
            // Bits 8 to 11 hold the WP number: 0x0305 & 0x0F00 gives 0x0300, and shifting right by
            // 8 gives 3.
            int wpNumber = (int)((value & 0x0F00) >> 8);

            // Repeated reports with the same number cause no refresh.
            if (_recbInterface.activeWpNumber != wpNumber)
            {
                _recbInterface.activeWpNumber = wpNumber;
                UpdateView();
            }
        }

        private void onDeviceStateChanged()
        {
            if (this.Visible && this.Disposing == false)
            {
                UpdateView();
            }
        }

        public void ChangeFormLanguage()
        {
            lblDeviceName.Text = _lang.GetText("localisetiontext_vacuum_generator") + " " + _recbInterface.sDeviceProductText;

            UpdateWPStatusText();

            foreach (Control formCtrl in Controls)
            {
                if (formCtrl is Interfaces.ILanguageChangable)
                {
                    (formCtrl as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    formCtrl.Invalidate();
                }
            }

            // Each table child that implements ILanguageChangable relocalizes itself and is
            // invalidated, so the new text gets drawn.
            foreach (Control formCtrl in tl_RecbCockpit.Controls)
            {
                if (formCtrl is Interfaces.ILanguageChangable)
                {
                    (formCtrl as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    formCtrl.Invalidate();
                }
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
        /// The column percentages are 23.5 plus nine times 8.5, which is 100; the row percentages
        /// are 6.435644 plus seven times 13.36634, about 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.stateWpNumber = new Layouts.StatusButton();
            this.lblDeviceName = new Label();
            this.tl_RecbCockpit = new TableLayoutPanel();
            this.tl_RecbCockpit.SuspendLayout();
            this.SuspendLayout();

            this.stateWpNumber.BackColor = Color.FromArgb(32, 32, 32);
            this.stateWpNumber.BorderColor = Color.FromArgb(32, 32, 32);
            this.stateWpNumber.BorderWidth = 3;
            this.stateWpNumber.Dock = DockStyle.Fill;
            this.stateWpNumber.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.stateWpNumber.ForeColor = Color.White;
            this.stateWpNumber.Location = new Point(1195, 506);
            this.stateWpNumber.Margin = new Padding(0);
            this.stateWpNumber.Name = "stateWpNumber";
            this.stateWpNumber.Size = new Size(114, 113);
            this.stateWpNumber.StatusColor = Color.White;
            this.stateWpNumber.StatusText = null;
            this.stateWpNumber.TabIndex = 44;
            this.stateWpNumber.Text = null;
            this.stateWpNumber.TextAligmentHorisontal = StringAlignment.Near;
            this.stateWpNumber.TextAligmentVertical = StringAlignment.Far;

            this.lblDeviceName.AutoSize = true;
            this.tl_RecbCockpit.SetColumnSpan(this.lblDeviceName, 3);
            this.lblDeviceName.Dock = DockStyle.Fill;
            this.lblDeviceName.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceName.ForeColor = Color.White;
            this.lblDeviceName.Location = new Point(4, 0);
            this.lblDeviceName.Margin = new Padding(4, 0, 4, 0);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new Size(521, 54);
            this.lblDeviceName.TabIndex = 38;
            this.lblDeviceName.Text = "device";
            this.lblDeviceName.TextAlign = ContentAlignment.MiddleLeft;

            this.tl_RecbCockpit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tl_RecbCockpit.ColumnCount = 10;
            this.tl_RecbCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.5F));
            this.tl_RecbCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_RecbCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_RecbCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_RecbCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_RecbCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_RecbCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_RecbCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_RecbCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_RecbCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_RecbCockpit.Controls.Add(this.stateWpNumber, 9, 5);
            this.tl_RecbCockpit.Controls.Add(this.lblDeviceName, 0, 0);
            this.tl_RecbCockpit.Dock = DockStyle.Fill;
            this.tl_RecbCockpit.Location = new Point(0, 0);
            this.tl_RecbCockpit.Margin = new Padding(4);
            this.tl_RecbCockpit.Name = "tl_RecbCockpit";
            this.tl_RecbCockpit.RowCount = 8;
            this.tl_RecbCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 6.435644F));
            this.tl_RecbCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 13.36634F));
            this.tl_RecbCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 13.36634F));
            this.tl_RecbCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 13.36634F));
            this.tl_RecbCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 13.36634F));
            this.tl_RecbCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 13.36634F));
            this.tl_RecbCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 13.36634F));
            this.tl_RecbCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 13.36634F));
            this.tl_RecbCockpit.Size = new Size(1309, 846);
            this.tl_RecbCockpit.TabIndex = 2;

            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_RecbCockpit);
            this.Name = "Recb_Cockpit";
            this.Size = new Size(1309, 846);
            this.Load += new EventHandler(this.Recb_Cockpit_Load);
            this.VisibleChanged += new EventHandler(this.Recb_Cockpit_VisibleChanged);
            this.Resize += new EventHandler(this.Recb_Cockpit_Resize);
            this.tl_RecbCockpit.ResumeLayout(false);
            this.tl_RecbCockpit.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
