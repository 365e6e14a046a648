/*
 * Wizard page where the user picks an outward or inward grip for the gripper and cannot move on
 * until a choice is made. Loading fetches the possible device modes, clears the chosen flag,
 * applies the language and redraws. Each button click resets the dependent grip and position
 * flags, sets the direction, configures device mode 1, marks the mode as set and redraws.
 * UpdateView turns the gripper object's flags into border and status colours and sets the wizard's
 * bForcedNoNext flag, while Resize scales the status button's font to the page height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Constants;
using CALDEREN.Interfaces;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    public class Wizard_Gripper_DeviceMode : UserControl, ILanguageChangable
    {
        private TableLayoutPanel tl_DeviceMode;
        private Layouts.ButtonWithLable btnGripInward;
        private Layouts.ButtonWithLable btnGripOutward;
        private Layouts.StatusButton stepState;

        /// <summary>
        /// Gripper state lives in these shared objects rather than in this control, so UpdateView
        /// shows whatever flags they hold when the page becomes visible.
        /// </summary>
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        private Languages.languages lang = Languages.languages.GetInstance();

        private IContainer components = null;

        public Wizard_Gripper_DeviceMode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A button gets clrOn only when a mode is set and bGripOutside matches it. For example,
        /// outside true and set gives outward clrOn and inward clrStandart.
        /// </summary>
        private void UpdateView()
        {
            btnGripInward.BorderColor = !_gripperInterface.bGripOutside && _gripperInterface.bDevModeSeted ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btnGripOutward.BorderColor = _gripperInterface.bGripOutside && _gripperInterface.bDevModeSeted ? LayoutConstants.clrOn : LayoutConstants.clrStandart;

            stepState.StatusColor = _gripperInterface.bDevModeSeted ? LayoutConstants.clrOn : LayoutConstants.clrWrong;

            // This overrides the border colours chosen above, so with no mode set both buttons
            // show clrWrong.
            if (!_gripperInterface.bDevModeSeted)
            {
                btnGripInward.BorderColor = LayoutConstants.clrWrong;
                btnGripOutward.BorderColor = LayoutConstants.clrWrong;
                _wInterface.bForcedNoNext = true;
            }
            else
                _wInterface.bForcedNoNext = false;
        }

        private void userControl_GripDirection_Load(object sender, EventArgs e)
        {
            _gripperInterface.GetGripperPossibleDeviceModes();
            // Clearing the flag means the user must choose again every time the page loads, even
            // if a mode was set before.
            _gripperInterface.bDevModeSeted = false;
            ChangeFormLanguage();
            UpdateView();
        }

        private void userControl_GripDirection_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
            if (this.Disposing)
            {
                // The list copy is needed because removing controls while looping over the live
                // collection would change it mid-loop.
                foreach (Control c in tl_DeviceMode.Controls.Cast<Control>().ToList())
                {
                    tl_DeviceMode.Controls.Remove(c);
                    c.Dispose();
                }
            }
        }

        private void btnGripOutward_Click(object sender, EventArgs e)
        {
            // Elastic, preposition, teach and base position flags are cleared whenever a direction
            // is chosen.
            _gripperInterface.bGripOutside = true;
            _gripperInterface.bGripElastic = false;
            _gripperInterface.bPreposition = false;
            _gripperInterface.bTeachPositionSeted = false;
            _gripperInterface.bBasePositionSeted = false;
            // Both buttons pass 1, so the direction differs only through bGripOutside set above.
            // The next line marks the mode as set whatever this call does.
            _gripperInterface.ConfigGripperDeviceMode(1);     // try to seting 
            _gripperInterface.bDevModeSeted = true;
            UpdateView();
        }

        private void btnGripInward_Click(object sender, EventArgs e)
        {
            _gripperInterface.bGripOutside = false;
            _gripperInterface.bGripElastic = false;
            _gripperInterface.bPreposition = false;
            _gripperInterface.bTeachPositionSeted = false;
            _gripperInterface.bBasePositionSeted = false;

            _gripperInterface.ConfigGripperDeviceMode(1);    // try to seting 
            _gripperInterface.bDevModeSeted = true;

            UpdateView();
        }

        public void ChangeFormLanguage()
        {
            stepState.Text = lang.GetText("localisetiontext_wizard_step_state");
            foreach (Control ct in Controls)
            {
                if (ct is ILanguageChangable lc)
                {
                    lc.ChangeFormLanguage();
                    ct.Invalidate();
                }
            }
            // The buttons sit inside the table rather than directly in Controls, so the table
            // needs its own pass.
            foreach (Control ctl in tl_DeviceMode.Controls)
            {
                if (ctl is ILanguageChangable lc)
                {
                    lc.ChangeFormLanguage();
                    ctl.Invalidate();
                }
            }
        }

        private void Wizard_Gripper_DeviceMode_Resize(object sender, EventArgs e)
        {
            // A zero client size, as when minimised, would give a zero font size.
            if (ClientSize == new Size(0, 0)) return;

            // Font size grows with height against a 519-pixel reference: height 519 gives 12, 1038
            // gives 24. Only StatusButton children get the new font.
            float fScaleY = this.ClientSize.Height / 519f;
            float fontSize = 12 * fScaleY;
            Font font_general = ControlsUtilityFunktions.CreateNewFont(fontSize, 1f, FontStyle.Regular);

            foreach (Control c in tl_DeviceMode.Controls)
            {
                if (c is Layouts.StatusButton)
                {
                    ((Layouts.StatusButton)c).Font = font_general;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tl_DeviceMode = new TableLayoutPanel();
            btnGripInward = new Layouts.ButtonWithLable();
            btnGripOutward = new Layouts.ButtonWithLable();
            stepState = new Layouts.StatusButton();
            tl_DeviceMode.SuspendLayout();
            SuspendLayout();
            // 
            // tl_DeviceMode
            // 
            tl_DeviceMode.ColumnCount = 6;
            tl_DeviceMode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            tl_DeviceMode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 36.5F));
            tl_DeviceMode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3F));
            tl_DeviceMode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 36.5F));
            tl_DeviceMode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            tl_DeviceMode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            tl_DeviceMode.Controls.Add(btnGripInward, 3, 1);
            tl_DeviceMode.Controls.Add(btnGripOutward, 1, 1);
            tl_DeviceMode.Controls.Add(stepState, 5, 6);
            tl_DeviceMode.Dock = DockStyle.Fill;
            tl_DeviceMode.Location = new Point(0, 0);
            tl_DeviceMode.Name = "tl_DeviceMode";
            tl_DeviceMode.RowCount = 7;
            tl_DeviceMode.RowStyles.Add(new RowStyle(SizeType.Percent, 8F));
            tl_DeviceMode.RowStyles.Add(new RowStyle(SizeType.Percent, 18F));
            tl_DeviceMode.RowStyles.Add(new RowStyle(SizeType.Percent, 18F));
            tl_DeviceMode.RowStyles.Add(new RowStyle(SizeType.Percent, 18F));
            tl_DeviceMode.RowStyles.Add(new RowStyle(SizeType.Percent, 18F));
            tl_DeviceMode.RowStyles.Add(new RowStyle(SizeType.Percent, 2F));
            tl_DeviceMode.RowStyles.Add(new RowStyle(SizeType.Percent, 18F));
            tl_DeviceMode.Size = new Size(1054, 561);
            tl_DeviceMode.TabIndex = 0;
            // 
            // btnGripInward
            // 
            btnGripInward.AnimationCurtainEnabled = false;
            btnGripInward.AnimationRippleEnabled = true;
            btnGripInward.BackColor = Color.FromArgb(56, 56, 56);
            btnGripInward.BorderColor = Color.FromArgb(56, 56, 56);
            btnGripInward.BorderWidth = 3;
            btnGripInward.Dock = DockStyle.Fill;
            btnGripInward.ForeColor = Color.White;
            btnGripInward.Image = Properties.Resources.Grip_inside;
            btnGripInward.ImagePadding = new Padding(0);
            btnGripInward.Location = new Point(499, 44);
            btnGripInward.Margin = new Padding(0);
            btnGripInward.Name = "btnGripInward";
            tl_DeviceMode.SetRowSpan(btnGripInward, 5);
            btnGripInward.Size = new Size(384, 411);
            btnGripInward.TabIndex = 1;
            btnGripInward.TextAligmentHorisontal = StringAlignment.Center;
            btnGripInward.TextAligmentVertical = StringAlignment.Center;
            btnGripInward.Click += new EventHandler(btnGripInward_Click);
            // 
            // btnGripOutward
            // 
            btnGripOutward.AnimationCurtainEnabled = false;
            btnGripOutward.AnimationRippleEnabled = true;
            btnGripOutward.BackColor = Color.FromArgb(56, 56, 56);
            btnGripOutward.BorderColor = Color.FromArgb(56, 56, 56);
            btnGripOutward.BorderWidth = 3;
            btnGripOutward.Dock = DockStyle.Fill;
            btnGripOutward.ForeColor = Color.White;
            btnGripOutward.Image = Properties.Resources.Grip_outside;
            btnGripOutward.ImagePadding = new Padding(0);
            btnGripOutward.Location = new Point(84, 44);
            btnGripOutward.Margin = new Padding(0);
            btnGripOutward.Name = "btnGripOutward";
            tl_DeviceMode.SetRowSpan(btnGripOutward, 5);
            btnGripOutward.Size = new Size(384, 411);
            btnGripOutward.TabIndex = 0;
            btnGripOutward.TextAligmentHorisontal = StringAlignment.Center;
            btnGripOutward.TextAligmentVertical = StringAlignment.Center;
            btnGripOutward.Click += new EventHandler(btnGripOutward_Click);
            // 
            // stepState
            // 
            stepState.BackColor = Color.FromArgb(32, 32, 32);
            stepState.BorderColor = Color.FromArgb(32, 32, 32);
            stepState.BorderWidth = 3;
            stepState.Dock = DockStyle.Fill;
            stepState.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            stepState.ForeColor = Color.White;
            stepState.Location = new Point(967, 455);
            stepState.Margin = new Padding(0);
            stepState.Name = "stepState";
            stepState.Size = new Size(87, 106);
            stepState.StatusColor = Color.White;
            stepState.StatusText = null;
            stepState.TabIndex = 2;
            stepState.Text = null;
            stepState.TextAligmentHorisontal = StringAlignment.Near;
            stepState.TextAligmentVertical = StringAlignment.Far;
            // 
            // Wizard_Gripper_DeviceMode
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.FromArgb(56, 56, 56);
            Controls.Add(tl_DeviceMode);
            Name = "Wizard_Gripper_DeviceMode";
            Size = new Size(1054, 561);
            Load += new EventHandler(userControl_GripDirection_Load);
            VisibleChanged += new EventHandler(userControl_GripDirection_VisibleChanged);
            Resize += new EventHandler(Wizard_Gripper_DeviceMode_Resize);
            tl_DeviceMode.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
