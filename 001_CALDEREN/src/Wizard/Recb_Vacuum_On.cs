/*
 * A wizard step for switching on the vacuum of the active guide circle and confirming a part is
 * held. Load resets the device (vacuum and drop off, profile 0) and subscribes to device-state
 * changes. The button click, each state change and the one-shot timer all funnel into UpdateView,
 * which decides from the measured vacuum, the click flag and the timer whether the wizard's Next
 * stays blocked through _wInterface.bForcedNoNext. In autoset mode the measurement is hidden and
 * Next waits only for the timer.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using CALDEREN.Interfaces;
using CALDEREN.Constants;
using CALDEREN.Themes;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    public partial class Recb_Vacuum_On : UserControl, ILanguageChangable
    {
        private readonly Recb_Interface _recbInterface = Recb_Interface.GetInstance();
        private readonly WizardInterface _wInterface = WizardInterface.GetInstance();
        private readonly Languages.languages _lang = Languages.languages.GetInstance();
        /// <summary>
        /// Read in Load and ChangeFormLanguage, so it must be set before the control loads for the
        /// labels, step number and blocking rule to match.
        /// </summary>
        public bool CM_Autoset_FormMode = false;
        /// <summary>
        /// Only consulted on a click in autoset mode, where it picks air-saving value 1 over 0.
        /// </summary>
        public bool vacuumMoreThen750 = true;
        /// <summary>
        /// Fixed once in the constructor and passed to every device call, so later changes to the
        /// active circle are not seen by this control.
        /// </summary>
        int activCircle = 0;

        /// <summary>
        /// Set by the click and cleared each time the control becomes visible, so Next needs a
        /// fresh click on every showing.
        /// </summary>
        protected bool bButtonClicked = false;

        public Recb_Vacuum_On()
        {
            InitializeComponent();
            activCircle = _recbInterface.GetActiveGuideCircle();
            btnVacuumOn.BackColor = Theme.galdelia_button_background;
            btnVacuumOn.ForeColor = Theme.galdelia_button_text;
            btnVacuumOn.BorderColor = Theme.galdelia_button_boarder;

            tlVacuumOn.DoubleBuffered(true);
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _recbInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
        }

        private void Recb_Vacuum_On_Load(object sender, EventArgs e)
        {
            _recbInterface.InitRecbForGuide();
            UpdateView();
            ChangeFormLanguage();

            lblMeasurmentValue.Visible = !CM_Autoset_FormMode;
            lblMeasurmentText.Visible = !CM_Autoset_FormMode;

            if (CM_Autoset_FormMode)
            {
                // Circle 0 shows step "4", any other circle "9"; the normal path below uses "1"
                // and "6".
                pointCircle1.Text = activCircle == 0 ? "4" : "9";
            }
            else
            {
                pointCircle1.Text = activCircle == 0 ? "1" : "6";
                _recbInterface.SetDefaultEjectorSettings(activCircle, true);
            }

            // Vacuum is forced off on load, so it only comes on through the button.
            _recbInterface.SetVacuumCmd(false, activCircle);
            _recbInterface.SetDrop(false, activCircle);
            _recbInterface.SetProfile(0, activCircle);

            // Removing before adding keeps exactly one subscription even when Load and
            // VisibleChanged both run.
            _recbInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
            _recbInterface.onDeviceStateChangedEvent += OnDeviceStateChanged;
        }

        private void OnDeviceStateChanged()
        {
            // Skips events arriving while hidden or during disposal, when the labels may already
            // be gone.
            if (Visible && !Disposing)
            {
                UpdateView();
            }
        }

        void UpdateView()
        {
            // With no reading, bForcedNoNext keeps its previous value and only the status colour
            // below is refreshed from it.
            var ai = _recbInterface.GetPdInActiveEjector();
            if (ai != null)
            {
                lblMeasurmentValue.Text = ai.Vacuum + " mbar";
                // Normal mode unblocks Next only when vacuum exceeds 100 mbar, the timer has
                // expired and the button was clicked; e.g. 250 mbar five seconds after a click
                // gives false and the status turns clrOn, while 80 mbar keeps it clrWrong.
                if (CM_Autoset_FormMode)
                {
                    _wInterface.bForcedNoNext = tmrMesurment.Enabled;
                }
                else
                   _wInterface.bForcedNoNext = (ai.Vacuum > 100 && !tmrMesurment.Enabled && bButtonClicked) ? false : true;
            }
            stepStatePartPresent.StatusColor = _wInterface.bForcedNoNext ? LayoutConstants.clrWrong : LayoutConstants.clrOn;
        }

        public void ChangeFormLanguage()
        {
            btnVacuumOn.Text = _lang.GetLanguageText("localisetiontext_btnVacuumOn").ToUpper();
            lblMeasurmentText.Text = _lang.GetLanguageText("localisetiontext_Measured_vacuum") + ": ";
            if (CM_Autoset_FormMode)
            {
                lblStep1_1Coment.Text = _lang.GetLanguageText("localisetiontext_Step_Recb_CM_Autoset_Vacuum_1");
                lblStep1_2Coment.Text = _lang.GetLanguageText("localisetiontext_Step_Recb_CM_Autoset_Vacuum_2");
            }
            else
            {
                lblStep1_1Coment.Text = _lang.GetLanguageText("localisetiontext_Step1_1");
                lblStep1_2Coment.Text = _lang.GetLanguageText("localisetiontext_Step1_2");
            }
            stepStatePartPresent.Text = _lang.GetLanguageText("localisetiontext_step_state");

            // Both collections are walked because the child controls sit inside the table layout,
            // not directly on this control.
            foreach (Control c in Controls)
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            foreach (Control c in tlVacuumOn.Controls)
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
        }

        private void Recb_Vacuum_On_Resize(object sender, EventArgs e)
        {
            // A zero client size would produce zero-size fonts, so resizing is skipped then.
            if (this.ClientSize == new System.Drawing.Size(0, 0))
                return;

            var formhight = this.ClientSize.Height;
            // Fonts scale with height against a 519-pixel reference: at 543 pixels the factor is
            // about 1.046, giving a 20.9-point heading.
            float widthCoefficient = (float)formhight / 519;
            float fontSizeH1 = 20 * widthCoefficient;
            var fontH1 = Utility.ControlsUtilityFunktions.CreateNewFont(fontSizeH1, 1, System.Drawing.FontStyle.Bold);
            float fontSizeH2 = 16 * widthCoefficient;
            var fontH2 = Utility.ControlsUtilityFunktions.CreateNewFont(fontSizeH2, 1, System.Drawing.FontStyle.Bold);
            float fontSizeStatus = 12 * widthCoefficient;
            var fontStatus = Utility.ControlsUtilityFunktions.CreateNewFont(fontSizeStatus, 1, System.Drawing.FontStyle.Regular);
            float fontSizeButton = 20 * widthCoefficient;
            var fontButton = Utility.ControlsUtilityFunktions.CreateNewFont(fontSizeButton, 1, System.Drawing.FontStyle.Regular);
            float fontSize = 16 * widthCoefficient;
            var font = Utility.ControlsUtilityFunktions.CreateNewFont(fontSize, 1, System.Drawing.FontStyle.Regular);

            lblMeasurmentText.Font = font;
            lblStep1_1Coment.Font = fontH2;
            lblStep1_2Coment.Font = font;
            lblMeasurmentValue.Font = font;
            stepStatePartPresent.Font = fontStatus;

            // Buttons and circles are matched by type, so any such control added to the table gets
            // these fonts too.
            foreach (Control c in tlVacuumOn.Controls)
            {
                if (c is Layouts.ButtonWithLable)
                {
                    (c as Layouts.ButtonWithLable).Font = fontButton;
                }
                else if (c is Layouts.PointCircle)
                {
                    (c as Layouts.PointCircle).Font = fontH1;
                }
            }
        }

        private void Recb_Vacuum_On_VisibleChanged(object sender, EventArgs e)
        {
            // Teardown: the timer stops and the vacuum is switched off before the children go; the
            // list copy lets children be removed while iterating.
            if (Disposing)
            {
                tmrMesurment.Enabled = false;
                _recbInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
                _recbInterface.SetVacuumCmd(false, activCircle);
                foreach (Control c in tlVacuumOn.Controls.OfType<Control>().ToList())
                {
                    tlVacuumOn.Controls.Remove(c);
                    c.Dispose();
                }
            }
            else
            {
                if (Visible)
                {
                    // Each showing re-subscribes and recomputes, since the step may be revisited
                    // with the vacuum still on.
                    bButtonClicked = false;
                    _recbInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
                    _recbInterface.onDeviceStateChangedEvent += OnDeviceStateChanged;
                    UpdateView();
                }
            }
        }

        private void btnVacuumOn_Click(object sender, EventArgs e)
        {
            if (CM_Autoset_FormMode)
            {
                if (vacuumMoreThen750)
                {
                    _recbInterface.SetAirSavingFunktion(activCircle, 1);
                }
                else
                {
                    _recbInterface.SetAirSavingFunktion(activCircle, 0);
                }
            }
            else
            {
                _recbInterface.SetAirSavingFunktion(activCircle, 0);
            }

            // Drop is cleared before the vacuum command so the two are never requested together.
            _recbInterface.SetDrop(false, activCircle);
            _recbInterface.SetVacuumCmd(true, activCircle);
            // Enabling the timer first makes the following UpdateView keep Next blocked until the
            // tick five seconds later.
            tmrMesurment.Enabled = true;
            bButtonClicked = true;
            UpdateView();
        }

        private void tmrMesurment_Tick(object sender, EventArgs e)
        {
            // The timer fires once; the tick just re-evaluates Next now that the waiting period is
            // over.
            tmrMesurment.Enabled = false;
            UpdateView();
        }
    }
}
