/*
 * Shows the gripper start step of the wizard, with a device picture, a button that starts a homing
 * run from the minimum position, and a motor on/off switch. On load it sets the picture, refreshes
 * the view and texts, then selects workpiece 0 and calls Acquire(1) on the shared
 * Gripper_Interface singleton. Device state changes raised by that interface, and the control
 * becoming visible, both call UpdateView. UpdateView colours borders and status buttons from the
 * status word and diagnose value, and sets WizardInterface.bForcedNoNext. After a switch click,
 * updateLock stops UpdateView from resetting the switch for two seconds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Constants;
using CALDEREN.Utility;
using System.Threading;

namespace CALDEREN.Wizard
{
    public partial class Wizard_Gripper_Start : UserControl, ILanguageChangable
    {
        public const bool hasHelp = false;

        #region Konstruktor

        /// <summary>
        /// Field initialisers run before the constructor body, so both singletons are already set
        /// when the event subscription is made.
        /// </summary>
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        public Wizard_Gripper_Start()
        {
            // The handler is removed again when the control is disposed.
            _gripperInterface.onDeviceStateChangedEvent += onDeviceStateChanged;

            InitializeComponent();
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
        }

        #region Variablen

        private languages _lang = languages.GetInstance();

        /// <summary>
        /// While true, UpdateView leaves tglSwitchMotor.Checked as the user just set it instead of
        /// copying it from the status word.
        /// </summary>
        private bool updateLock = false;
        #endregion Variablen
        #endregion Konstruktor


        #region EventHandler

        private void userControl_WizardWelcom_Load(object sender, EventArgs e)
        {
            // The table stays hidden while the image, state colours and texts are applied, so it
            // appears only once complete.
            tl_welcom.Visible = false;

            pictBox.Image = _gripperInterface.imageDevice;
            pictBox.BringToFront(); 
            pictBox.Invalidate();

            UpdateView();

            ChangeFormLanguage();
            tl_welcom.Visible = true;

            // Clears any lock left over from an earlier showing, so the switch follows the device
            // again.
            updateLock = false;
            // These gripper calls are made only after the view is filled, in this order: workpiece
            // 0 first, then Acquire(1).
            _gripperInterface.SetToWorkPieceNumber(0);
            _gripperInterface.Acquire(1);
        }

        private void UpdateView()
        {
            // Bit 0 of the status word gives bPserState and bit 1 gives bMotorState. For example,
            // a word of 2 (binary 10) gives 0 and 1.
            int bPserState = System.Convert.ToBoolean(_gripperInterface.uiStatusWord & 0x1) ? 1 : 0;
            int bMotorState =  System.Convert.ToBoolean((_gripperInterface.uiStatusWord >> 1) & 0x1) ? 1 : 0;
            // Because && binds tighter than ||, the word > 0 test applies only to the bit check,
            // so a word of 0 alone is not an error. With a word of 2, bit 0 is clear and the word
            // is above 0, so the error branch runs and only the reference-run button gets the
            // wrong border.
            if(    _gripperInterface.uiDiagnose == 1
                || _gripperInterface.uiDiagnose == 0x100
                || _gripperInterface.uiDiagnose == 0x2
                || (bPserState == 0 || bMotorState == 0) && (_gripperInterface.uiStatusWord > 0) )
            {
                btnRefRunOutward.BorderColor = bPserState == 0 ? LayoutConstants.clrWrong : LayoutConstants.clrStandart;
                tglSwitchMotor.BorderColor = bMotorState == 0 ? LayoutConstants.clrWrong : LayoutConstants.clrStandart;

                // Only diagnose 0x100 turns the power supply status wrong; the other error causes
                // leave it at clrOn.
                statBtnPowerSupply.StatusColor = _gripperInterface.uiDiagnose == 0x100 ? LayoutConstants.clrWrong : LayoutConstants.clrOn;
                _wInterface.bForcedNoNext = true;
                stepState.StatusColor = LayoutConstants.clrWrong;
            }
            else
            {
                btnRefRunOutward.BorderColor = LayoutConstants.clrStandart;
                tglSwitchMotor.BorderColor = LayoutConstants.clrStandart;
                statBtnPowerSupply.StatusColor = LayoutConstants.clrOn;
                _wInterface.bForcedNoNext = false;
                stepState.StatusColor = LayoutConstants.clrOn;
            }

            // Unless locked, the switch mirrors bit 1 of the status word.
            if (!updateLock)
                tglSwitchMotor.Checked = bMotorState == 1;
        }

        private void Wizard_Welcom_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !this.Disposing)
            {
                UpdateView();
                updateLock = false;
            }
            // On disposal the handler is detached here as well, and the children are disposed.
            // ToList copies the collection first, so removing controls does not change the
            // collection being looped over.
            if (this.Disposing)
            {
                _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                foreach (Control control in tl_welcom.Controls.Cast<Control>().ToList())
                {
                    tl_welcom.Controls.Remove(control);
                    control.Dispose();
                }
            }
        }

        private void onDeviceStateChanged(int param1, int param2)
        {
            if (Visible && !this.Disposing)
            {
                UpdateView();
            }
        }

        /// <summary>
        /// Fixed texts are set first. Then every ILanguageChangable child is refreshed, both the
        /// direct children and those inside tl_welcom, where the Layouts controls sit.
        /// </summary>
        public void ChangeFormLanguage()
        {
            lblMotor.Text = _lang.GetLanguageText("localisetiontext_motor");
            lblReferenceRun.Text = _lang.GetLanguageText("localisetiontext_reference_run");
            statBtnPowerSupply.StatusText = _lang.GetLanguageText("localisetiontext_on");
            statBtnPowerSupply.Text = _lang.GetLanguageText("localisetiontext_power_supply");
            stepState.Text = _lang.GetLanguageText("localisetiontext_step_state");

            foreach (Control control in Controls)
            {
                if (control is ILanguageChangable)
                {
                    ((ILanguageChangable)control).ChangeFormLanguage();
                    control.Invalidate();
                }
            }

            foreach (Control control in tl_welcom.Controls)
            {
                if (control is ILanguageChangable)
                {
                    ((ILanguageChangable)control).ChangeFormLanguage();
                    control.Invalidate();
                }
            }
        }

        /// <summary>
        /// Sends the switch's Checked state as the motor command, then locks view updates of the
        /// switch.
        /// </summary>
        private void tglSwitchMotor_Click(object sender, EventArgs e)
        {
            if (tglSwitchMotor.Checked)
            {
                _gripperInterface.SetMotorOn(true);
            }
            else
            {
                _gripperInterface.SetMotorOn(false);
            }

            updateLock = true;
            // One-shot timer: it fires once after 2000 ms, and a period of -1 disables repeating.
            // Its callback runs on a thread-pool thread and only clears the lock.
            System.Threading.Timer timeout = new System.Threading.Timer((o) =>
            {
                updateLock = false;
            }, null, TimeSpan.FromMilliseconds(2000), TimeSpan.FromMilliseconds(-1));
        }

        /// <summary>
        /// Sets the base position to the device's minimum position with 0 as second argument, then
        /// starts homing with false.
        /// </summary>
        private void btnRefRunOutward_Click(object sender, EventArgs e)
        {
            long i64Tmp;
            i64Tmp = _gripperInterface.i64PositionMin;
            _gripperInterface.SetBasePositionChanged(i64Tmp, 0);
            _gripperInterface.StartHoming(false);
        }

        private void Wizard_Gripper_Start_Resize(object sender, EventArgs e)
        {
            // A zero client size, such as when the control is minimised, would give zero-size
            // fonts, so nothing is resized.
            if (ClientSize == new Size(0, 0)) return;

            // Fonts scale with height against 519 px. For example, height 584 gives a ratio of
            // 1.125, so buttons and labels get 18, switches 22.5 and status buttons 13.5.
            float fRatioVertical = ((float)ClientSize.Height) / 519F;

            float fTextsize = 12F * fRatioVertical;
            Font fntText12 = ControlsUtilityFunktions.CreateNewFont(fTextsize, 1F, FontStyle.Regular);

            float fTextsizeBig = 20F * fRatioVertical;
            Font fntText20 = ControlsUtilityFunktions.CreateNewFont(fTextsizeBig, 1F, FontStyle.Regular);

            float fSmallTextSize = 12F * fRatioVertical;
            Font fntsmallTextSize = ControlsUtilityFunktions.CreateNewFont(fSmallTextSize, 1F, FontStyle.Regular);

            float fButtonTextSize = 16F * fRatioVertical;
            Font fntButtonTextSize = ControlsUtilityFunktions.CreateNewFont(fButtonTextSize, 1F, FontStyle.Regular);

            float fCheckboxTextsize = 16F * fRatioVertical;
            Font fntCheckBoxTextsize = ControlsUtilityFunktions.CreateNewFont(fCheckboxTextsize, 1F, FontStyle.Regular);


            // Each control type gets its own font: labels use the 16-based size, status buttons
            // the 12-based one and toggle switches the 20-based one.
            foreach (Control control in tl_welcom.Controls)
            {
                if (control is Layouts.ButtonWithLable)
                {
                    ((Layouts.ButtonWithLable)control).Font = fntButtonTextSize;
                }
                else if (control is Label)
                {
                    ((Label)control).Font = fntCheckBoxTextsize;
                }
                else if( control is Layouts.StatusButton)
                {
                    ((Layouts.StatusButton)control).Font = fntText12;
                }
                else if (control is Layouts.ToggleSwitch)
                {
                    ((Layouts.ToggleSwitch)control).Font = fntText20;
                }
            }
        }
        #endregion EventHandler
    }
}
