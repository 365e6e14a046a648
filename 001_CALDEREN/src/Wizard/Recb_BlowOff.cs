/*
 * A wizard step that lets the user pick a blow-off mode with a toggle and set an automatic blow
 * duration on a trackbar. It also has two hold-to-run buttons that drive vacuum and drop commands
 * through the shared Recb_Interface instance. The constructor reads the active guide circle, the
 * duration range and the stored duration, and it routes trackbar changes back to the device. Load
 * and VisibleChanged subscribe to device state events, and each event calls UpdateView, which sets
 * trackbar visibility and the step status color. When disposing, the control unsubscribes, clears
 * the vacuum command and disposes its child controls. Resize scales every font from the control
 * height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CALDEREN.Themes;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Utility;
using CALDEREN.Constants;
using CALDEREN.Interfaces;
using CALDEREN.Description;
using static CALDEREN.Description.GalneRel;
using static CALDEREN.Layouts.TrackBarWithHeaderDisplayAndUnit;

namespace CALDEREN.Wizard
{
    public partial class Recb_BlowOff : UserControl, ILanguageChangable
    {
        Recb_Interface _recbInterface = Recb_Interface.GetInstance();
        WizardInterface _wInterface = WizardInterface.GetInstance();
        languages _lang = languages.GetInstance();

        /// <summary>
        /// The circle read at Load; mode, vacuum and drop calls use it.
        /// </summary>
        int activeCircle = 0;
        PdInEjector ejector = null;

        /// <summary>
        /// The circle read in the constructor; only the blow duration getter, setter and range
        /// lookup use it.
        /// </summary>
        int activCircle = 0;

        /// <summary>
        /// These are the trackbar limits used when GetDurationAutomaticBlowRanges returns null.
        /// </summary>
        ushort lowLimit = 10;
        ushort highLimit = 9999;

        public Recb_BlowOff()
        {
            InitializeComponent();

            btnVacuumOff.BackColor = Theme.galdelia_button_background;
            btnVacuumOff.ForeColor = Theme.galdelia_button_text;
            btnVacuumOff.BorderColor = Theme.galdelia_button_boarder;

            btnVacuumOn.BackColor = Theme.galdelia_button_background;
            btnVacuumOn.ForeColor = Theme.galdelia_button_text;
            btnVacuumOn.BorderColor = Theme.galdelia_button_boarder;

            activCircle = _recbInterface.GetActiveGuideCircle();
            ejector = _recbInterface.GetPdInActiveEjector();

            UIntegerValueRangeT ranges = _recbInterface.GetDurationAutomaticBlowRanges(activCircle);
            if (ranges != null)
            {
                lowLimit = (ushort)ranges.lowerValue;
                highLimit = (ushort)ranges.upperValue;
            }

            tbBlowOffTimeValue.ValueForeColor = Color.White;
            tbBlowOffTimeValue.ValueBackColor = Color.FromArgb(56, 56, 56);
            tbBlowOffTimeValue.TrackerColor = Theme.primary;
            tbBlowOffTimeValue.FontSizeRecalc = false;
            tbBlowOffTimeValue.ValueTextAlignment = HorizontalAlignment.Right;
            // Shows whole numbers, replacing the two-decimal format set in the designer.
            tbBlowOffTimeValue.ValueFormat = "{0:0}";
            tbBlowOffTimeValue.ValueLowLimit = lowLimit;
            tbBlowOffTimeValue.ValueHighLimit = highLimit;
            tbBlowOffTimeValue.Value = _recbInterface.GetDurationAutomaticBlow(activCircle);
            tbBlowOffTimeValue.Style = Theme.E_Tacker_Style.e_round;

            // Each value the user sets on the trackbar reaches CallBackBlowTime, which writes it
            // to the device.
            tbBlowOffTimeValue.CallbackFunktion = new SetValueCallback(CallBackBlowTime);

            toggleSwitchMode.BackColor = Theme.galdelia_button_background;
            toggleSwitchMode.BackColorON = Theme.galdelia_button_background;
            toggleSwitchMode.BorderColor = Theme.galdelia_button_boarder;
            toggleSwitchMode.TogglerColor = Theme.primary;

            tlVacuumOff.DoubleBuffered(true);
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _recbInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
        }

        /// <summary>
        /// Narrows the trackbar value to ushort and stores it as the duration for activCircle, then
        /// refreshes the view.
        /// </summary>
        void CallBackBlowTime(long value, int param2 = 0)
        {
            _recbInterface.SetDurationAutomaticBlow(activCircle, (ushort)value);
            UpdateView();
        }

        private void Recb_BlowOff_Load(object sender, EventArgs e)
        {
            // The table stays hidden while mode, texts and subscriptions are set up, and is shown
            // again at the end of Load.
            tlVacuumOff.Visible = false;
            activeCircle = _recbInterface.GetActiveGuideCircle();
            // Circle 0 shows step number "6"; any other circle shows "11".
            pointCircle3.Text = activeCircle == 0 ? "6" : "11";

            // Only a stored mode of 1 checks the toggle; any other value leaves it unchecked.
            toggleSwitchMode.Checked = _recbInterface.GetBlowOffMode(activeCircle) == 1;

            UpdateView();
            ChangeFormLanguage();

            // Removing before adding keeps a single subscription, even if VisibleChanged has
            // already subscribed; removing a handler that is not attached does nothing.
            Recb_Interface.GetInstance().onDeviceStateChangedEvent -= OnDeviceStateChanged;
            Recb_Interface.GetInstance().onDeviceStateChangedEvent += OnDeviceStateChanged;

            tlVacuumOff.Visible = true;
        }

        void OnDeviceStateChanged()
        {
            // Device events that arrive while the control is hidden or being disposed are ignored.
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
        }

        private void UpdateView()
        {
            PdInEjector ejector = _recbInterface.GetPdInActiveEjector();

            // The duration trackbar appears only while the toggle is checked, that is, while the
            // mode is 1.
            tbBlowOffTimeValue.Visible = toggleSwitchMode.Checked;

            // clrWrong is shown while bForcedNoNext is set, otherwise clrOn.
            stepStatePartPresent.StatusColor = _wInterface.bForcedNoNext ? LayoutConstants.clrWrong : LayoutConstants.clrOn;
        }

        public void ChangeFormLanguage()
        {
            btnVacuumOff.Text = _lang.GetLanguageText("localisetiontext_btnVacuumOff").ToUpper();
            btnVacuumOn.Text = _lang.GetLanguageText("localisetiontext_btnVacuumOn").ToUpper();

            lblStep6_1Coment.Text = _lang.GetLanguageText("localisetiontext_Step_Recb_Select_Blowoff_mode_1");

            lblStep6_2Coment.Text = _lang.GetLanguageText("localisetiontext_Step_Recb_Select_Blowoff_mode_2");
            lblModeCaption.Text = _lang.GetLanguageText("localisetiontext_Select_Blowoff_Mode") + ":";
            lblExtern.Text = _lang.GetLanguageText("localisetiontext_Blowoff_Mode_Extern");
            lblIntern.Text = _lang.GetLanguageText("localisetiontext_Blowoff_Mode_Intern");

            tbBlowOffTimeValue.Caption = _lang.GetLanguageText("localisetiontext_Blowoff_duration") + " (" + _lang.GetLanguageText("localisetiontext_LiveValue") + ")";
            tbBlowOffTimeValue.Unit = _lang.GetLanguageText("localisetiontext_unit_ms");

            stepStatePartPresent.Text = _lang.GetLanguageText("localisetiontext_step_state");



            // This loop reaches only the direct children of the control; the second loop reaches
            // controls inside the table, such as WizardPumpCommon.
            foreach (Control c in Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }

            }

            foreach (Control c in tlVacuumOff.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }

            }
        }

        private void Recb_BlowOff_Resize(object sender, EventArgs e)
        {
            // A zero client size is skipped so that no fonts are built at size zero.
            if ((this.ClientSize) == new Size(0, 0)) return;

            // 519 px is the reference height. For example, at a height of 624 the factor is about
            // 1.202, so the title font is about 24.0 and the message font about 19.2.
            float heightChange = (this.ClientSize.Height / 519f);

            float fontSizeTitle = 20f * heightChange;
            System.Drawing.Font fontTitle = ControlsUtilityFunktions.CreateNewFont(fontSizeTitle, 1.0f, FontStyle.Bold);

            float fontSizeMessage = 16f * heightChange;
            System.Drawing.Font fontAlertMesageFont = ControlsUtilityFunktions.CreateNewFont(fontSizeMessage, 1.0f, FontStyle.Bold);

            float fontSizeButtons = 12f * heightChange;
            System.Drawing.Font freezeModeFont = ControlsUtilityFunktions.CreateNewFont(fontSizeButtons, 1.0f, FontStyle.Regular);

            float fontSizeStep6Text = 14f * heightChange;
            System.Drawing.Font fontStep6Text = ControlsUtilityFunktions.CreateNewFont(fontSizeStep6Text, 1.0f, FontStyle.Regular);

            float fontSizeBlowOffTimeValue = 20f * heightChange;
            System.Drawing.Font fontBlowOffTimeValue = ControlsUtilityFunktions.CreateNewFont(fontSizeBlowOffTimeValue, 1.0f, FontStyle.Regular);

            float fontSizeUnit = 16f * heightChange;
            System.Drawing.Font fontUnit = ControlsUtilityFunktions.CreateNewFont(fontSizeUnit, 1.0f, FontStyle.Regular);


            lblStep6_1Coment.Font = fontAlertMesageFont;
            lblStep6_2Coment.Font = fontUnit;

            stepStatePartPresent.Font = freezeModeFont;
            lblModeCaption.Font = fontAlertMesageFont;
            lblExtern.Font = fontAlertMesageFont;
            lblIntern.Font = fontAlertMesageFont;
            tbBlowOffTimeValue.Font = fontStep6Text;
            tbBlowOffTimeValue.UnitFont = fontUnit;

            // Both vacuum buttons get the 20-based font and the step circle gets the bold 20-based
            // title font.
            foreach (Control c in tlVacuumOff.Controls)
            {
                if (c is ButtonWithLable)
                    (c as ButtonWithLable).Font = fontBlowOffTimeValue;
                else if (c is PointCircle)
                    (c as PointCircle).Font = fontTitle;
            }
        }

        private void Recb_BlowOff_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the control is shown it re-subscribes without duplicating the handler and
            // refreshes, so state that changed while hidden is displayed.
            if (Visible && !Disposing)
            {
                _recbInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
                _recbInterface.onDeviceStateChangedEvent += OnDeviceStateChanged;
                UpdateView();
            }

            // On disposal the vacuum command for activeCircle is cleared, so the vacuum does not
            // stay on after this step closes.
            if (Disposing)
            {
                _recbInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
                _recbInterface.SetVacuumCmd(false, activeCircle);

                // ToList takes a snapshot, because removing controls from the live collection
                // while enumerating it would change it mid-loop.
                foreach (Control c in tlVacuumOff.Controls.Cast<Control>().ToList())
                {
                    tlVacuumOff.Controls.Remove(c);
                    c.Dispose();
                }
            }
        }

        private void toggleSwitchMode_Click(object sender, EventArgs e)
        {
            // Flips the stored mode: 1 becomes 0 and any other value becomes 1.
            byte newMode = (_recbInterface.GetBlowOffMode(activeCircle) == 1) ? (byte)0 : (byte)1;
            _recbInterface.SetBlowOffMode(activeCircle, newMode);

            // The mode is read back from the interface, so the toggle shows the stored value
            // rather than the one just requested.
            toggleSwitchMode.Checked = _recbInterface.GetBlowOffMode(activeCircle) == 1;
            UpdateView();
        }

        private void btnVacuumOn_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing clears drop before the vacuum is commanded on. The circle is fetched on
            // each call rather than taken from activeCircle.
            _recbInterface.SetDrop(false, _recbInterface.GetActiveGuideCircle());
            _recbInterface.SetVacuumCmd(true, _recbInterface.GetActiveGuideCircle());

            UpdateView();
        }

        private void btnVacuumOn_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button ends the vacuum, so the vacuum stays on only while the button
            // is held.
            _recbInterface.SetVacuumCmd(false, _recbInterface.GetActiveGuideCircle());
            UpdateView();
        }

        private void btnVacuumOff_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing sets drop and clears the vacuum for activeCircle; unlike the other
            // handlers, it does not refresh the view.
            _recbInterface.SetDrop(true, activeCircle);
            _recbInterface.SetVacuumCmd(false, activeCircle);
        }

        private void btnVacuumOff_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing clears drop again, so drop is active only while the button is held.
            _recbInterface.SetDrop(false, activeCircle);
            UpdateView();
        }
    }
}
