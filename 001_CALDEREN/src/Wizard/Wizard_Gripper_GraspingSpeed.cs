/*
 * Shows and sets the gripper's grasping speed as one wizard step: a track bar picks the velocity,
 * a large framed label shows it, and two buttons drive the gripper to grasp or release. All device
 * state lives in the shared Gripper_Interface instance; each time the control becomes visible it
 * reads the velocity limits and current velocity from it, and it writes the value back once the
 * slider settles. A flag raised during scrolling stops device-state events from overwriting the
 * live slider reading until the drag ends. Fonts are rescaled on every resize against a
 * 519-pixel-high reference layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Properties;

namespace CALDEREN.Wizard
{
    public partial class Wizard_Gripper_GraspingSpeed : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Shared instance: the constructor subscribes to its device-state event, so state changes
        /// raised through it can refresh this view.
        /// </summary>
        Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        private languages _lang = languages.GetInstance();
        /// <summary>
        /// True from a Scroll until the next ValueChanged, KeyUp or MouseUp; while set, UpdateView
        /// leaves the label showing the slider position rather than the stored velocity.
        /// </summary>
        private bool bChangingActive = false;

        public Wizard_Gripper_GraspingSpeed()
        {
            InitializeComponent();
            _gripperInterface.onDeviceStateChangedEvent += new Gripper_Interface.EventSomethigChanged(onDeviceStateChanged);
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _gripperInterface.onDeviceStateChangedEvent -= new Gripper_Interface.EventSomethigChanged(onDeviceStateChanged);
        }

        /// <summary>
        /// Both event arguments are ignored; a hidden or disposing control skips the refresh, and
        /// VisibleChanged refreshes it again on the next show.
        /// </summary>
        private void onDeviceStateChanged(int param1, int param2)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
        }

        private void SetPbImage()
        {
            // The grip-direction flag picks the picture: outside grip gets GraspingSpeed,
            // otherwise GraspingSpeed_innen.
            if (_gripperInterface.bGripOutside)
                pbBild.Image = Resources.GraspingSpeed;
            else
                pbBild.Image = Resources.GraspingSpeed_innen;

            pbBild.Invalidate();
        }

        private void Wizard_Gripper_GraspingSpeed_Load(object sender, EventArgs e)
        {
            SetPbImage();
            _gripperInterface.ConfigGrippingVelocityLimits();
            UpdateView();
            ChangeFormLanguage();
        }

        private void Wizard_Gripper_GraspingSpeed_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                stepState.StatusColor = Color.FromArgb(255, 111, 192, 86);
                // Min and Max are assigned before Value, so the stored velocity is applied against
                // the device's current limits rather than the previous range.
                trackBarSpeed.MinValue = _gripperInterface.byteGrippingVelocityMin;
                trackBarSpeed.MaxValue = _gripperInterface.byteGrippingVelocityMax;
                trackBarSpeed.Value = _gripperInterface.byteDriveVelocity;
                SetPbImage();
                UpdateView();
            }

            if (this.Disposing)
            {
                _gripperInterface.onDeviceStateChangedEvent -= new Gripper_Interface.EventSomethigChanged(onDeviceStateChanged);
            }
        }

        private void UpdateView()
        {
            // The "{0:0}" format prints the byte as a whole number with no decimals.
            if (!bChangingActive)
                lblSpeedValue.Text = string.Format("{0:0}", _gripperInterface.byteDriveVelocity);
        }

        public void ChangeFormLanguage()
        {
            // The caption joins the localized text with the unit from the interface in brackets,
            // e.g. text + " [%]" when the unit is "%".
            lblGrippingSpeedCaption.Text = _lang.GetLanguageText("localisetiontext_grasping_speed_in") + " [" + _gripperInterface.strGrippingVelocityeUnit + "]";
            this.stepState.Text =_lang.GetLanguageText( "localisetiontext_step_state");
            this.btnGrasp.Text = _lang.GetLanguageText("localisetiontext_button_Grasp");
            this.btnRelease.Text = _lang.GetLanguageText("localisetiontext_button_Release");

            // Language changes are pushed two levels deep: direct children first, then the
            // controls inside the table; deeper nesting is not visited.
            foreach (Control c in this.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }

            foreach (Control c in tl_GraspingSpeed.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        private void btnGrasp_Click(object sender, EventArgs e)
        {
            // Grasp and release differ only in the first argument; the second is false in both.
            _gripperInterface.Drive(true, false);
        }

        private void btnRelease_Click(object sender, EventArgs e)
        {
            _gripperInterface.Drive(false, false);
        }

        private void trackBarSpeed_ValueChanged()
        {
            // Convert.ToByte rounds the double to the nearest integer with ties to even and throws
            // OverflowException outside 0–255.
            _gripperInterface.byteDriveVelocity = Convert.ToByte(trackBarSpeed.Value);
            bChangingActive = false;
            UpdateView();
        }

        private void trackBarSpeed_KeyUp(object sender, KeyEventArgs e)
        {
            // Math.Round also ties to even, so 2.5 is sent as 2; the same send-then-Acquire(1)
            // sequence runs on mouse release.
            _gripperInterface.SetDriveVelocityChanged((int)Math.Round(trackBarSpeed.Value), 0);
            _gripperInterface.Acquire(1);
            bChangingActive = false;
        }

        private void trackBarSpeed_MouseUp(object sender, MouseEventArgs e)
        {
            _gripperInterface.SetDriveVelocityChanged((int)Math.Round(trackBarSpeed.Value), 0);
            _gripperInterface.Acquire(1);
            bChangingActive = false;
        }

        private void trackBarSpeed_Scroll()
        {
            // The flag is raised before the label is written, so an UpdateView triggered by a
            // device event mid-drag keeps the preview.
            bChangingActive = true;
            // Shows the unrounded slider position as a whole number, e.g. 7.6 appears as "8".
            lblSpeedValue.Text = string.Format("{0:0}", trackBarSpeed.Value);
        }


        private void Wizard_Gripper_GraspingSpeed_Resize(object sender, EventArgs e)
        {
            // A zero client size would give a zero ratio and zero font sizes, so the resize is
            // skipped.
            if (this.ClientSize == new Size(0, 0))
                return;

            // Worked example: a height of 661 gives 661 / 519 ≈ 1.274, so the 16-point fonts
            // become about 20.4, the 12-point about 15.3 and the 20-point about 25.5.
            float ratio = (float)this.ClientSize.Height / (float)519;
            float fontSize16 = 16f * ratio;
            Font fBtns = Utility.ControlsUtilityFunktions.CreateNewFont(fontSize16, 1f, FontStyle.Regular);

            float fontSize16Label = 16f * ratio;
            Font fLabel = Utility.ControlsUtilityFunktions.CreateNewFont(fontSize16Label, 1f, FontStyle.Regular);

            float fontSize12 = 12f * ratio;
            Font fHeather = Utility.ControlsUtilityFunktions.CreateNewFont(fontSize12, 1f, FontStyle.Regular);

            float fontSize20 = 20f * ratio;
            Font fToggleSwitch = Utility.ControlsUtilityFunktions.CreateNewFont(fontSize20, 1f, FontStyle.Regular);

            float fontSize20Bold = 20f * ratio;
            Font fTrackBarBold = Utility.ControlsUtilityFunktions.CreateNewFont(fontSize20Bold, 1f, FontStyle.Bold);

            // Only direct children of the table are rescaled, and each control gets the font of
            // the first type test it matches.
            foreach (Control c1 in tl_GraspingSpeed.Controls)
            {
                if (c1 is Layouts.ButtonWithLable)
                {
                    (c1 as Layouts.ButtonWithLable).Font = fBtns;
                }
                else if (c1 is Label)
                {
                    (c1 as Label).Font = fLabel;
                }
                else if (c1 is Layouts.StatusButton)
                {
                    (c1 as Layouts.StatusButton).Font = fHeather;
                }
                else if (c1 is Layouts.ToggleSwitch)
                {
                    (c1 as Layouts.ToggleSwitch).Font = fToggleSwitch;
                }
                else if (c1 is Layouts.TrackBarWithLable)
                {
                    (c1 as Layouts.TrackBarWithLable).Font = fTrackBarBold;
                }
            }
        }
    }
}
