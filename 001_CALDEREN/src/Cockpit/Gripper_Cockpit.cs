/*
 * Builds the gripper cockpit page: a table layout holding a device-name label and a WP status
 * button, plus controls that FillGripperCockpit adds on demand. Those are a gripper monitor and,
 * for UDP masters only, an SCM I/O panel. Load localises the texts and subscribes to the gripper's
 * device-state event, and for UDP masters also to SCM output changes. Each output word carries the
 * active WP number, which is written to the gripper interface and shown by UpdateView as the
 * status button's text and colour. Resize rescales fonts from the client height, and the
 * subscriptions are removed on disposal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static CALDEREN.IoLinkMasterCommonClass;
using CALDEREN.Constants;
using CALDEREN.Expert;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Utility;
using CALDEREN.Wizard;

namespace CALDEREN.Cockpit
{
    public class Gripper_Cockpit : UserControl, ILanguageChangable
    {
        private TableLayoutPanel tl_GripperCockpit;
        private Label lblDeviceName;
        private StatusButton stateWpNumber;

        //Interfaces
        WizardInterface _wInterface = WizardInterface.GetInstance();
        Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();

        //Dependencies
        languages _lang = languages.GetInstance();

        private IContainer components = null;

        public Gripper_Cockpit()
        {
            InitializeComponent();
            // Mono raises no VisibleChanged while a control is disposed: its handlers go with it.
            Disposed += (s, e) =>
            {
                _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _scm_interface.onOutputsChanged -= onOutputsChanged;
            };
        }

        /// <summary>
        /// Each control is created only when no control with that name exists yet, so repeated
        /// calls reuse the existing controls, while the spans are reapplied on every call. The
        /// monitor starts at column 0, row 1 and spans 4 columns and 6 rows. The SCM panel starts
        /// at column 4, row 1 and spans 5 columns and 5 rows, which leaves column 9 free for the
        /// status button at row 5.
        /// </summary>
        public void FillGripperCockpit()
        {
            if (tl_GripperCockpit.Controls["GripperMonitorCtrl"] == null)
            {
                Expert_Gripper_Monitor gripperMonitor = new Expert_Gripper_Monitor();

                gripperMonitor.Name = "GripperMonitorCtrl";
                gripperMonitor.Dock = DockStyle.Fill;

                this.tl_GripperCockpit.Controls.Add(gripperMonitor, 0, 1);
            }
            this.tl_GripperCockpit.SetColumnSpan(tl_GripperCockpit.Controls["GripperMonitorCtrl"], 4);
            this.tl_GripperCockpit.SetRowSpan(tl_GripperCockpit.Controls["GripperMonitorCtrl"], 6);

            if (_wInterface.MasterType == E_MasterTypes.master_udp)
            {
                if (tl_GripperCockpit.Controls["GripperScmIOs"] == null)
                {
                    Wizard_Gripper_SCM_IOs gripperscmIOctrl = new Wizard_Gripper_SCM_IOs();

                    gripperscmIOctrl.Name = "GripperScmIOs";
                    gripperscmIOctrl.Dock = DockStyle.Fill;

                    this.tl_GripperCockpit.Controls.Add(gripperscmIOctrl, 4, 1);
                }
                this.tl_GripperCockpit.SetColumnSpan(tl_GripperCockpit.Controls["GripperScmIOs"], 5);
                this.tl_GripperCockpit.SetRowSpan(tl_GripperCockpit.Controls["GripperScmIOs"], 5);
            }

            UpdateView();
        }

        /// <summary>
        /// The language change is passed to ILanguageChangable children at two levels: the
        /// control's own children and the table's children, where the monitor and SCM panel sit.
        /// Deeper descendants are left to those children.
        /// </summary>
        public void ChangeFormLanguage()
        {
            lblDeviceName.Text = _lang.GetText("localisetiontext_GRIPPER") + " " + _gripperInterface.sDeviceName;
            UpdateWPStatusText();

            foreach (Control c in this.Controls)
            {
                if ((c as ILanguageChangable) != null)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }

            foreach (Control c in this.tl_GripperCockpit.Controls)
            {
                if ((c as ILanguageChangable) != null)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        private void UpdateWPStatusText()
        {
            stateWpNumber.Text = _lang.GetText("localisetiontext_state_active_WP") + " ";
            // A WP number of 0 or below shows as "--"; a value of 3 gives the localised prefix
            // followed by " 3".
            stateWpNumber.Text += (_gripperInterface.activeWpNumber > 0 ? _gripperInterface.activeWpNumber.ToString() : "--");
        }

        private void UpdateView()
        {
            // Skipped while hidden or during disposal, so events arriving at those times change
            // nothing.
            if (Visible && !this.Disposing)
            {
                UpdateWPStatusText();

                stateWpNumber.StatusColor = (_gripperInterface.activeWpNumber > 0 ? LayoutConstants.clrOn : LayoutConstants.clrStandart);

                // SCM outputs are hidden when RS485Mode is "1" or HMI_Master is set, and shown
                // otherwise.
                bool bScmVisible = _scm_interface.RS485Mode == "1" || _scm_interface.HMI_Master ? false : true;

                // SCM
                if (tl_GripperCockpit.Controls["GripperScmIOs"] != null)
                {
                    (tl_GripperCockpit.Controls["GripperScmIOs"] as Wizard_Gripper_SCM_IOs).OutputsVisible = bScmVisible;
                }
            }
        }

        /// <summary>
        /// In UDP mode, HMI_Master is cleared before RecallScmOutputs runs and before output
        /// changes are subscribed. The status button is shown only when there is a single SCM port,
        /// and RS485Mode "1" hides it again.
        /// </summary>
        private void Gripper_Cockpit_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            _gripperInterface.onDeviceStateChangedEvent += onDeviceStateChanged;

            bool showStatus = false;
            bool hideInputs = false;

            if (_wInterface.MasterType == E_MasterTypes.master_udp)
            {
                _scm_interface.HMI_Master = false;
                _scm_interface.RecallScmOutputs();
                _scm_interface.onOutputsChanged += this.onOutputsChanged;

                if (_scm_interface.PortCount == 1)
                    showStatus = true;
            }

            if (_scm_interface.RS485Mode == "1")
            {
                showStatus = false;
                hideInputs = false;
            }

            stateWpNumber.Visible = showStatus;

            // Outputs are made visible here; UpdateView later sets them from RS485Mode and
            // HMI_Master.
            if (tl_GripperCockpit.Controls["GripperScmIOs"] != null)
            {
                (tl_GripperCockpit.Controls["GripperScmIOs"] as Wizard_Gripper_SCM_IOs).OutputsVisible = hideInputs ? false : true;
            }
        }

        private void onOutputsChanged(UInt32 value)
        {
            // Bits 16 to 19 hold the WP number, so the result is 0 to 15; for example, 0x00035000
            // masks to 0x30000 and shifts to 3.
            int received_wpNumber = (int)(value & 0xF0000) >> 16;

            // Only a changed number is stored and redrawn, so repeated identical output words
            // trigger no refresh.
            if (_gripperInterface.activeWpNumber != received_wpNumber)
            {
                _gripperInterface.activeWpNumber = received_wpNumber;
                UpdateView();
            }
        }

        private void onDeviceStateChanged(int param1, int param2)
        {
            if (Visible && !this.Disposing)
            {
                UpdateView();
            }
        }

        private void Gripper_Cockpit_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !this.Disposing)
            {
                UpdateView();
            }

            // When VisibleChanged arrives during disposal, this detaches both handlers and
            // disposes the two on-demand children. The Disposed handler set in the constructor
            // detaches the handlers when this event does not come.
            if (this.Disposing)
            {
                _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _scm_interface.onOutputsChanged -= onOutputsChanged;

                if (tl_GripperCockpit.Controls["GripperMonitorCtrl"] != null) (tl_GripperCockpit.Controls["GripperMonitorCtrl"] as Expert_Gripper_Monitor).Dispose();
                if (tl_GripperCockpit.Controls["GripperScmIOs"] != null) (tl_GripperCockpit.Controls["GripperScmIOs"] as Wizard_Gripper_SCM_IOs).Dispose();
            }
        }

        private void Gripper_Cockpit_Resize(object sender, EventArgs e)
        {
            // A zero client size, for example while the control is collapsed, would give zero font
            // sizes, so resizing is skipped.
            if (this.ClientSize == new Size(0, 0)) return;

            float fScale;

            // Sizes scale against a 584-pixel client height: at 584 the common size is 12 and
            // labels get 16, and at 292 these drop to 6 and 8.
            fScale = (float)this.ClientSize.Height / 584.0f;

            float fSizeCommon = 12.0f * fScale;
            float fSizeTemperature = 16.0f * fScale;
            float fSizeLabel = 16.0f * fScale;

            Font fontCommon = ControlsUtilityFunktions.CreateNewFont(fSizeCommon, 1.0f, FontStyle.Regular);
            Font fontTemperature = ControlsUtilityFunktions.CreateNewFont(fSizeTemperature, 1.0f, FontStyle.Regular);
            Font fontLabel = ControlsUtilityFunktions.CreateNewFont(fSizeLabel, 1.0f, FontStyle.Regular);

            // The type tests are independent, so a control matching more than one type keeps the
            // last matching font. Only direct children of the table are changed.
            foreach (Control c in this.tl_GripperCockpit.Controls)
            {
                if ((c as ButtonWithLable) != null)
                {
                    (c as ButtonWithLable).Font = fontTemperature;
                }

                if ((c as StatusButton) != null)
                {
                    (c as StatusButton).Font = fontCommon;
                }

                if ((c as Label) != null)
                {
                    (c as Label).Font = fontLabel;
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
        /// The ten columns are one of 23.5% and nine of 8.5%, adding up to 100%. The eight rows are
        /// a 6.4% header row and seven rows of 13.37% each.
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_GripperCockpit = new TableLayoutPanel();
            this.stateWpNumber = new StatusButton();
            this.lblDeviceName = new Label();
            this.tl_GripperCockpit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_GripperCockpit
            // 
            this.tl_GripperCockpit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tl_GripperCockpit.ColumnCount = 10;
            this.tl_GripperCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.5F));
            this.tl_GripperCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_GripperCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_GripperCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_GripperCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_GripperCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_GripperCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_GripperCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_GripperCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_GripperCockpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_GripperCockpit.Controls.Add(this.stateWpNumber, 9, 5);
            this.tl_GripperCockpit.Controls.Add(this.lblDeviceName, 0, 0);
            this.tl_GripperCockpit.Dock = DockStyle.Fill;
            this.tl_GripperCockpit.Location = new Point(0, 0);
            this.tl_GripperCockpit.Name = "tl_GripperCockpit";
            this.tl_GripperCockpit.RowCount = 8;
            this.tl_GripperCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 6.435644F));
            this.tl_GripperCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 13.36634F));
            this.tl_GripperCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 13.36634F));
            this.tl_GripperCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 13.36634F));
            this.tl_GripperCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 13.36634F));
            this.tl_GripperCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 13.36634F));
            this.tl_GripperCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 13.36634F));
            this.tl_GripperCockpit.RowStyles.Add(new RowStyle(SizeType.Percent, 13.36634F));
            this.tl_GripperCockpit.Size = new Size(1047, 677);
            this.tl_GripperCockpit.TabIndex = 0;
            // 
            // stateWpNumber
            // 
            this.stateWpNumber.BackColor = Color.FromArgb(32, 32, 32);
            this.stateWpNumber.BorderColor = Color.FromArgb(32, 32, 32);
            this.stateWpNumber.BorderWidth = 3;
            this.stateWpNumber.Dock = DockStyle.Fill;
            this.stateWpNumber.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.stateWpNumber.ForeColor = Color.White;
            this.stateWpNumber.Location = new Point(950, 403);
            this.stateWpNumber.Margin = new Padding(0);
            this.stateWpNumber.Name = "stateWpNumber";
            this.stateWpNumber.Size = new Size(97, 90);
            this.stateWpNumber.StatusColor = Color.White;
            this.stateWpNumber.StatusText = null;
            this.stateWpNumber.TabIndex = 44;
            this.stateWpNumber.Text = null;
            this.stateWpNumber.TextAligmentHorisontal = StringAlignment.Near;
            this.stateWpNumber.TextAligmentVertical = StringAlignment.Far;
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.tl_GripperCockpit.SetColumnSpan(this.lblDeviceName, 3);
            this.lblDeviceName.Dock = DockStyle.Fill;
            this.lblDeviceName.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceName.ForeColor = Color.White;
            this.lblDeviceName.Location = new Point(3, 0);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new Size(416, 43);
            this.lblDeviceName.TabIndex = 38;
            this.lblDeviceName.Text = "device";
            this.lblDeviceName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Gripper_Cockpit
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_GripperCockpit);
            this.Name = "Gripper_Cockpit";
            this.Size = new Size(1047, 677);
            this.Load += new EventHandler(this.Gripper_Cockpit_Load);
            this.VisibleChanged += new EventHandler(this.Gripper_Cockpit_VisibleChanged);
            this.Resize += new EventHandler(this.Gripper_Cockpit_Resize);
            this.tl_GripperCockpit.ResumeLayout(false);
            this.tl_GripperCockpit.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
