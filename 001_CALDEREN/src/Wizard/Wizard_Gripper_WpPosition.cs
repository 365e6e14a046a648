/*
 * Lets the user jog the gripper onto the workpiece and takes the position it stops at as the teach
 * position, for both the advanced and the basic gripping profile. Each jog button's mouse-down
 * starts motion and its mouse-up sets bWaitJogMotionCompliete together with the current
 * process-data timestamp. Later device-state events refresh the view and, once newer process data
 * arrives, check whether motion has finished before calling SetTeachPosition. Until a teach
 * position is set, UpdateView blocks the wizard's next step and marks the step state and the jog
 * button for the gripping direction in the wrong colour.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Utility;

namespace CALDEREN.Wizard {
    public partial class Wizard_Gripper_WpPosition : UserControl, ILanguageChangable {

        /// <summary>
        /// Both interfaces come from GetInstance, so any state changed here is seen by code
        /// elsewhere that gets the same instances.
        /// </summary>
        WizardInterface _wInterface = WizardInterface.GetInstance();
        Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        ControlsUtilityFunktions controlUtilitys = new ControlsUtilityFunktions();

        Languages.languages _lang = Languages.languages.GetInstance();

        /// <summary>
        /// save actual position
        /// </summary>
        Int64 lastActPosition =0;
        /// <summary>
        /// Position change between the two most recent device-state events; the basic profile
        /// compares it with the position tolerance.
        /// </summary>
        Int64 deltaPosition=0;

        /// <summary>
        /// Set on jog-button release and cleared once a teach position is taken, or when the
        /// control is loaded or shown again.
        /// </summary>
        bool bWaitJogMotionCompliete = false;
        /// <summary>
        /// Process-data timestamp at jog release; only events with a newer timestamp may end the
        /// wait, so a stale sample from before the release cannot teach.
        /// </summary>
        DateTime savePdiTimeStamp=DateTime.Now;

        #region event handler
        public Wizard_Gripper_WpPosition() {
            InitializeComponent();
            _gripperInterface.onDeviceStateChangedEvent += onDeviceStateChanged;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
        }

        /// <summary>
        /// Runs for every device-state event while the control is visible; hidden or disposing
        /// instances ignore the event.
        /// </summary>
        private void onDeviceStateChanged(int param1, int param2) {
            if (this.Visible && !this.Disposing) {
                UpdateView();
                // Computed before lastActPosition is overwritten below, so it holds the change
                // since the previous event.
                deltaPosition = Math.Abs(lastActPosition - _gripperInterface.i64ActPosition);
                if (bWaitJogMotionCompliete && savePdiTimeStamp < _gripperInterface.pdiTimestamp) {
                    WaitJogMotionCompliete();
                }
                lastActPosition = _gripperInterface.i64ActPosition;
            }
        }

        /// <summary>
        /// Decides whether a jog has finished and, if so, teaches the current position and stops
        /// waiting.
        /// </summary>
        private void WaitJogMotionCompliete() {
            Enums.E_DEVICE_PROFILES DeviceProfile = _gripperInterface.GetDeviceProfile();
            if (DeviceProfile == Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING) {
                // Bit 5 and bit 4 of the status word; with 0x20, bit 5 is set and waiting
                // continues, and only when both are clear is the position taught.
                bool OpenPositionDetected = System.Convert.ToBoolean(_gripperInterface.uiStatusWord >> 5 & 0x01);
                bool ClosedPositionDetected = System.Convert.ToBoolean(_gripperInterface.uiStatusWord >> 4 & 0x01);
                if (!OpenPositionDetected && !ClosedPositionDetected) {
                    SetTeachPosition();
                    bWaitJogMotionCompliete = false;
                }
            }
            else if (DeviceProfile == Enums.E_DEVICE_PROFILES.BASIC_GRIPPING) {
                // Integer division: with a tolerance of 10 the limit is 5, so a change of 4
                // between two events counts as standing still and teaches the position.
                if (deltaPosition< _gripperInterface.bytePositionTolerance/2) {
                    SetTeachPosition();
                    bWaitJogMotionCompliete = false;
                }
            }
        }

        /// <summary>
        /// Position is held in hundredths: 12345 is shown as "123.45".
        /// </summary>
        private void UpdateView() {
            lblActualPositionValue.Text = string.Format("{0:0.00}", _gripperInterface.i64ActPosition / 100.0f);
            // The wizard cannot move on until a teach position exists.
            _wInterface.bForcedNoNext = ! _gripperInterface.bTeachPositionSeted;
            stepState.StatusColor = _gripperInterface.bTeachPositionSeted ? Constants.LayoutConstants.clrOn : Constants.LayoutConstants.clrWrong;
            // Only the button moving in the gripping direction carries the wrong-colour border;
            // the other keeps the standard one.
            if (_gripperInterface.bGripOutside) {
                btnJogPlus.BorderColor = _gripperInterface.bTeachPositionSeted ? Constants.LayoutConstants.clrStandart : Constants.LayoutConstants.clrWrong;
                btnJogMinus.BorderColor = Constants.LayoutConstants.clrStandart;
            }
            else {
                btnJogMinus.BorderColor = _gripperInterface.bTeachPositionSeted ? Constants.LayoutConstants.clrStandart : Constants.LayoutConstants.clrWrong;
                btnJogPlus.BorderColor = Constants.LayoutConstants.clrStandart;
            }
        }

        /// <summary>
        /// Takes the current actual position as teach position, recalculates the position limits,
        /// calls Acquire(1) and marks the position as taught before refreshing the view.
        /// </summary>
        private void SetTeachPosition () {
            //ActPos als TeachPosition übernehmen
            _gripperInterface.i64TeachPosition = (ushort)_gripperInterface.i64ActPosition;
            _gripperInterface.SetTechPositionChanged((int)_gripperInterface.i64TeachPosition, 0);
            _gripperInterface.CalcPositionLimit(true);

            _gripperInterface.Acquire(1);
            _gripperInterface.bTeachPositionSeted = true;
            UpdateView();
        }

        /// <summary>
        /// Outside gripping and inside gripping use different pictures; Invalidate makes the new
        /// image show at once.
        /// </summary>
        private void SetPbImage() {
            if (_gripperInterface.bGripOutside)
                pbBild.Image = global::CALDEREN.Properties.Resources.WorkpicePosition;
            else
                pbBild.Image = global::CALDEREN.Properties.Resources.WorkpicePosition_innen;
            pbBild.Invalidate();
        }

        /// <summary>
        /// Scales to a reference height of 519: at 519 pixels the bold font is 24 and the normal
        /// 16, at 1038 they double. The button in the gripping direction gets the bold font and
        /// border width 5, the other 1.
        /// </summary>
        private void SetDirectionButtonsStyle() {
            var k = this.ClientSize.Height / 519.0f;
            float normalFontSize = 16 * k;
            float normalBorderSize = 20 * k;
            float normalArrowFontSize = 16 * k;
            Font normFont = ControlsUtilityFunktions.CreateNewFont(normalArrowFontSize, 1f, FontStyle.Regular);

            float boldFontSize = 24 * k;
            Font boldFont = ControlsUtilityFunktions.CreateNewFont(boldFontSize, 1f, FontStyle.Bold);

            if (_gripperInterface.bGripOutside) {
                btnJogPlus.BorderWidth = 5;
                btnJogPlus.Font = boldFont;

                btnJogMinus.BorderWidth = 1;
                btnJogMinus.Font = normFont;
            }
            else {
                btnJogPlus.BorderWidth = 1;
                btnJogPlus.Font = normFont;

                btnJogMinus.BorderWidth = 5;
                btnJogMinus.Font = boldFont;
            }
            btnJogPlus.Refresh();
            btnJogMinus.Refresh();
        }

        /// <summary>
        /// Sets up picture, button styles, view and texts on first load and clears any pending jog
        /// wait.
        /// </summary>
        private void Wizard_Gripper_WorkpiecePosition_Load(object sender, EventArgs e) {
            SetPbImage();
            SetDirectionButtonsStyle();
            bWaitJogMotionCompliete = false;
            UpdateView();
            ChangeFormLanguage();
        }

        /// <summary>
        /// Runs every time the control is shown again, so a changed grip direction is picked up in
        /// the picture and button styles.
        /// </summary>
        private void Wizard_Gripper_WorkpiecePosition_VisibleChanged(object sender, EventArgs e) {
            if (this.Visible && !this.Disposing) {
                bWaitJogMotionCompliete = false;
                // Only the basic profile calls Acquire(0) on showing; SetTeachPosition later calls
                // Acquire(1).
                if (_gripperInterface.GetDeviceProfile() == Enums.E_DEVICE_PROFILES.BASIC_GRIPPING)
                    _gripperInterface.Acquire(0);

                SetPbImage();
                SetDirectionButtonsStyle();
                UpdateView();
            }
            // The constructor subscribes to this event, which is unsubscribed here and again when
            // the control is disposed.
            if (this.Disposing) {
                _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
            }
        }

        /// <summary>
        /// The caption gets the unit from the gripper interface appended in brackets, for example "
        /// [mm]".
        /// </summary>
        public void ChangeFormLanguage() {
            string structPosUnit = " [" + _gripperInterface.GetstrActPositionUnit() + "]";

            stepState.Text = _lang.GetLanguageText("localisetiontext_step_state");
            lblValueCaption.Text = _lang.GetLanguageText("localisetiontext_workpiece_position_in") + structPosUnit;
            btnGrasp.Text = _lang.GetLanguageText("localisetiontext_button_Grasp");
            btnRelease.Text = _lang.GetLanguageText("localisetiontext_button_Release");

            foreach (Control control in this.Controls) {
                if (control is ILanguageChangable) {
                    (control as ILanguageChangable).ChangeFormLanguage();
                    control.Invalidate();
                }
            }
            // The texted controls sit inside the table layout, not directly on this control, so
            // its children are walked as well.
            foreach (Control control in this.tl_WorkpiecePosition.Controls) {
                if (control is ILanguageChangable) {
                    (control as ILanguageChangable).ChangeFormLanguage();
                    control.Invalidate();
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Advanced profile: JogChanged(1) on press. Basic profile: Drive towards the gripping
        /// side, then the UI thread sleeps 500 ms.
        /// </summary>
        private void btnJogPlus_MouseDown(object sender, MouseEventArgs e) {
            base.OnMouseDown(e);
            Enums.E_DEVICE_PROFILES DeviceProfile = _gripperInterface.GetDeviceProfile();
            if (DeviceProfile == Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING)
                _gripperInterface.JogChanged(1);
            else if (DeviceProfile == Enums.E_DEVICE_PROFILES.BASIC_GRIPPING) {
                _gripperInterface.Drive(_gripperInterface.bGripOutside, false);
                Thread.Sleep(500);
            }
        }
        /// <summary>
        /// Advanced profile sends JogChanged(-1) on release; basic needs no call. Both arm the wait
        /// so the next newer process data can teach the position.
        /// </summary>
        private void btnJogPlus_MouseUp(object sender, MouseEventArgs e) {
            base.OnMouseUp(e);
            Enums.E_DEVICE_PROFILES DeviceProfile = _gripperInterface.GetDeviceProfile();
            if (DeviceProfile == Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING) {
                _gripperInterface.JogChanged(-1);
            }
            else if (DeviceProfile == Enums.E_DEVICE_PROFILES.BASIC_GRIPPING) {
            }
            deltaPosition = 1;
            savePdiTimeStamp = _gripperInterface.pdiTimestamp;
            bWaitJogMotionCompliete = true;
        }
        /// <summary>
        /// Mirror of the plus button: JogChanged(0), or Drive away from the gripping side in the
        /// basic profile.
        /// </summary>
        private void btnJogMinus_MouseDown(object sender, MouseEventArgs e) {
            base.OnMouseDown(e);
            Enums.E_DEVICE_PROFILES DeviceProfile = _gripperInterface.GetDeviceProfile();
            if (DeviceProfile == Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING)
                _gripperInterface.JogChanged(0);
            else if (DeviceProfile == Enums.E_DEVICE_PROFILES.BASIC_GRIPPING) {
                _gripperInterface.Drive(!_gripperInterface.bGripOutside, false);
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Same release handling as the plus button.
        /// </summary>
        private void btnJogMinus_MouseUp(object sender, MouseEventArgs e) {
            base.OnMouseUp(e);
            Enums.E_DEVICE_PROFILES DeviceProfile = _gripperInterface.GetDeviceProfile();
            if (DeviceProfile == Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING) {
                _gripperInterface.JogChanged(-1);
            }
            else if (DeviceProfile == Enums.E_DEVICE_PROFILES.BASIC_GRIPPING) {
            }
            deltaPosition = 1;
            savePdiTimeStamp = _gripperInterface.pdiTimestamp;
            bWaitJogMotionCompliete = true;
        }

        /// <summary>
        /// Drive(true, false) and Drive(false, false) do not set a teach position or arm the jog
        /// wait.
        /// </summary>
        private void btnGrasp_Click(object sender, EventArgs e) {
            _gripperInterface.Drive(true,false);
        }

        private void btnRelease_Click(object sender, EventArgs e) {
            _gripperInterface.Drive(false,false);
        }

        /// <summary>
        /// Skipped at zero client size, where the scale factor would give zero font sizes.
        /// </summary>
        private void Wizard_Gripper_WpPosition_Resize(object sender, EventArgs e) {
            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;
			var k = this.ClientSize.Height / 519.0f;

            float normalFontSize = 16 * k;
            Font normFont = ControlsUtilityFunktions.CreateNewFont(normalFontSize, 1f, FontStyle.Regular);

            float nFontSize = 16 * k;
            Font nFont = ControlsUtilityFunktions.CreateNewFont(nFontSize, 1f, FontStyle.Regular);

            float smallFontSize = 12 * k;
            Font sFont = ControlsUtilityFunktions.CreateNewFont(smallFontSize, 1f, FontStyle.Regular);

            float tinyFontSize = 20 * k;
            Font tinyFont = ControlsUtilityFunktions.CreateNewFont(tinyFontSize, 1f, FontStyle.Regular);

            // ButtonWithLable is tested first, so a control matching several types gets the button
            // font.
            foreach (Control c in tl_WorkpiecePosition.Controls) {
                if (c is ButtonWithLable) {
                    (c as ButtonWithLable).Font = normFont;
                }
                else if (c is Label) {
                    (c as Label).Font = nFont;
                }
                else if (c is StatusButton) {
                    (c as StatusButton).Font = sFont;
                }
                else if (c is ToggleSwitch) {
                    (c as ToggleSwitch).Font = tinyFont;
                }
            }

            // Called last so the jog buttons' bold or normal font replaces the common button font
            // set in the loop above.
            SetDirectionButtonsStyle();
        }
        #endregion
    }
}
