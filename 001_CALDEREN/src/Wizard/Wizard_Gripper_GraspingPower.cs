/*
 * A wizard page for setting the gripper's grasping force with a track bar and trying it with grasp
 * and release buttons. It reads the limits and the current force from the shared Gripper_Interface
 * each time it becomes visible, and refreshes the shown value whenever the device-state event
 * fires. While the user drags the slider, bChangingActive stops those refreshes from overwriting
 * the label. On mouse or key release the rounded value is sent and a readback is requested.
 * Localized texts are applied on load and passed on to child controls that implement
 * ILanguageChangable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Utility;
using CALDEREN.Interfaces;
using CALDEREN.Languages;

namespace CALDEREN.Wizard
{
    public partial class Wizard_Gripper_GraspingPower : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Both are process-wide singletons, so any force, limit or unit values read here are
        /// shared with other pages using the same instances.
        /// </summary>
        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        private languages _lang = languages.GetInstance();
        /// <summary>
        /// Set by the Scroll handler during a drag. While it is true, UpdateView leaves
        /// lblForceValue showing the slider position. It is cleared on ValueChanged, mouse up and
        /// key up.
        /// </summary>
        bool bChangingActive = false;

        public Wizard_Gripper_GraspingPower()
        {
            InitializeComponent();
            // The subscription lives on the singleton and would outlive this control, which is why
            // it is removed again on Disposed.
            _gripperInterface.onDeviceStateChangedEvent += new Gripper_Interface.EventSomethigChanged(onDeviceStateChanged);
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _gripperInterface.onDeviceStateChangedEvent -= new Gripper_Interface.EventSomethigChanged(onDeviceStateChanged);
        }

        /// <summary>
        /// Both event parameters are ignored. Refreshing only while visible and not disposing keeps
        /// hidden or closing pages from touching their controls.
        /// </summary>
        private void onDeviceStateChanged(int param1, int param2)
        {
            if(Visible && !Disposing)
            {
                UpdateView();
            }
        }

        private void SetPbImage()
        {
            // Chooses the picture for outside gripping or inside gripping from bGripOutside.
            if (_gripperInterface.bGripOutside) pbBild.Image = Properties.Resources.GraspingPower;
            else pbBild.Image = Properties.Resources.GraspingPower_innen;
            pbBild.Invalidate();
        }

        private void Wizard_Gripper_GraspingPower_Load(object sender, EventArgs e)
        {
            SetPbImage();
            // The limits are configured once per load, before the first value is shown.
            _gripperInterface.ConfigGrippingForceLimits();
            UpdateView();
            ChangeFormLanguage();
        }

        private void Wizard_Gripper_GraspingPower_VisibleChanged(object sender, EventArgs e)
        {
            if(Visible && !Disposing)
            {
                // The step status turns green every time the page is shown.
                stepState.StatusColor = Color.FromArgb(111, 192, 86);

                // The range is set before Value, so the value is applied against the device's
                // current limits rather than the designer range of -10 to 10.
                trackBarForce.MinValue = (double)_gripperInterface.byteGrippingForceMin;
                trackBarForce.MaxValue = (double)_gripperInterface.byteGrippingForceMax;
                // The slider ends are labelled with whole numbers, for example 100.0 shows as
                // "100".
                trackBarForce.TextLeft = string.Format("{0:0}", (float)trackBarForce.MinValue);
                trackBarForce.TextRight = string.Format("{0:0}", (float)trackBarForce.MaxValue);
                trackBarForce.Value = (float)_gripperInterface.byteGrippingForce;

                SetPbImage();
                UpdateView();
            }

            if(Disposing)
            {
                _gripperInterface.onDeviceStateChangedEvent -= new Gripper_Interface.EventSomethigChanged(onDeviceStateChanged);
            }
        }

        private void UpdateView()
        {
            // "{0:0}" shows the force without decimals, for example 37.6 appears as "38".
            if (!bChangingActive) lblForceValue.Text = string.Format("{0:0}", (float)_gripperInterface.byteGrippingForce);
        }

        private string GetLanguageGrippingForceUnit()
        {
            // Builds the unit suffix. "step" gives the localized steps text in brackets, an empty
            // unit gives "[]" with no leading space, and any other unit keeps " [%]".
            string ResultUnit = " [%]";

            if (_gripperInterface.strGrippingForceUnit.Equals("step"))
            {
                ResultUnit = " [" + _lang.GetLanguageText("localisetiontext_force_unit_steps") + "]";
            }
            else if (_gripperInterface.strGrippingForceUnit.Equals("")) ResultUnit = "[]";

            return ResultUnit;
        }

        public void ChangeFormLanguage()
        {
            lblGrippingForceCaption.Text = _lang.GetLanguageText("localisetiontext_grasping_power_in") + GetLanguageGrippingForceUnit();
            stepState.Text = _lang.GetLanguageText("localisetiontext_step_state");
            btnGrasp.Text = _lang.GetLanguageText("localisetiontext_button_Grasp");
            btnRelease.Text = _lang.GetLanguageText("localisetiontext_button_Release");

            // extends changelanguage to all contols !
            foreach (Control control in Controls)
            {
                if (control is ILanguageChangable)
                {
                    (control as ILanguageChangable).ChangeFormLanguage();
                    control.Invalidate();
                }

            }
            // Controls placed in the table are children of tl_GraspingPower, not of this control,
            // so the first loop alone would miss them. Only one level of nesting is covered.
            foreach (Control control in tl_GraspingPower.Controls)
            {
                if (control is ILanguageChangable)
                {
                    (control as ILanguageChangable).ChangeFormLanguage();
                    control.Invalidate();
                }

            }
        }

        private void btnGrasp_Click(object sender, EventArgs e)
        {
            // Grasp and release both go through Drive and differ only in the first argument.
            _gripperInterface.Drive(true, false);
        }

        private void btnRelease_Click(object sender, EventArgs e)
        {
            _gripperInterface.Drive(false, false);
        }

        private void trackBarForce_ValueChanged()
        {
            // Convert.ToByte rounds half to even (12.5 gives 12, 12.7 gives 13) and throws outside
            // 0..255. The value sent on release is rounded the same way.
            _gripperInterface.byteGrippingForce = Convert.ToByte(trackBarForce.Value);
            // Clearing the flag here lets UpdateView show the stored force again.
            bChangingActive = false;
            UpdateView();
        }

        private void trackBarForce_MouseUp_1(object sender, MouseEventArgs e)
        {
            // A finished mouse drag sends the rounded slider value, for example 42.6 sends 43, and
            // then asks for a readback so the label follows the device.
            _gripperInterface.SetGrippingForceChanged((int)Math.Round(trackBarForce.Value), 0);
            bChangingActive = false;
            _gripperInterface.Acquire(1); //Readback after changing
        }

        private void trackBarForce_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Keyboard changes take the same send-then-readback path as mouse release.
            _gripperInterface.SetGrippingForceChanged((int)Math.Round(trackBarForce.Value), 0);
            bChangingActive = false;
            _gripperInterface.Acquire(1); //Readback after changing
        }

        private void trackBarForce_Scroll()
        {
            // Shows the live slider position and sets the flag so device updates cannot replace it
            // mid-drag.
            bChangingActive = true;
            lblForceValue.Text = string.Format("{0:0}", (float)trackBarForce.Value);
        }

        private void Wizard_Gripper_GraspingPower_Resize(object sender, EventArgs e)
        {
            // A zero client size, for example while minimized, is skipped so that no fonts of size
            // zero are computed.
            if (ClientSize == new System.Drawing.Size(0, 0)) return;

            // Fonts scale with height relative to 519 px. At 648 px the factor is about 1.25, so
            // buttons and labels get 20 pt, the status 15 pt and the track bar 25 pt.
            float factorY = (float)ClientSize.Height / 519f;

            float fontSizeNormalLarge = 16f * factorY;
            System.Drawing.Font fontNormalLarge = ControlsUtilityFunktions.CreateNewFont(fontSizeNormalLarge, 1f);

            float fontSizeSmallLarge = 16f * factorY;
            System.Drawing.Font fontSmallLarge = ControlsUtilityFunktions.CreateNewFont(fontSizeSmallLarge, 1f);

            float fontSizeSmallSmall = 12f * factorY;
            System.Drawing.Font fontSmallSmall = ControlsUtilityFunktions.CreateNewFont(fontSizeSmallSmall, 1f);

            float fontSizeNormalVeryLarge = 20f * factorY;
            System.Drawing.Font fontNormalVeryLarge = ControlsUtilityFunktions.CreateNewFont(fontSizeNormalVeryLarge, 1f);

            float fontSizeSmallVeryLarge = 20f * factorY;
            System.Drawing.Font fontSmallVeryLarge = ControlsUtilityFunktions.CreateNewFont(fontSizeSmallVeryLarge, 1f);

            foreach (Control control in tl_GraspingPower.Controls)
            {
                // Checks run in order and the first matching type wins, so a control matching
                // several types gets the earliest font.
                if (control is Layouts.ButtonWithLable)
                {
                    (control as Layouts.ButtonWithLable).Font = fontNormalLarge;
                }
                else if (control is Label)
                {
                    (control as Label).Font = fontSmallLarge;
                }
                else if (control is Layouts.StatusButton)
                {
                    (control as Layouts.StatusButton).Font = fontSmallSmall;
                }
                else if (control is Layouts.ToggleSwitch)
                {
                    (control as Layouts.ToggleSwitch).Font = fontNormalVeryLarge;
                }
                else if (control is Layouts.TrackBarWithLable)
                {
                    (control as Layouts.TrackBarWithLable).Font = fontSmallVeryLarge;
                }
            }
        }
    }
}
