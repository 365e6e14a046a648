using CALDEREN.Constants;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Languages;
using CALDEREN.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALDEREN.Wizard
{
    public partial class Wizard_Gripper_WpTolerance : UserControl, ILanguageChangable
    {
        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        private languages lang = languages.GetInstance();

        /// <summary>
        /// Konstruktor. Registriert auch Events auf die Geräteverwaltung.
        /// </summary>
        public Wizard_Gripper_WpTolerance()
        {
            InitializeComponent();
            // This subscription is removed when the control is disposed.
            _gripperInterface.onDeviceStateChangedEvent += onDeviceStateChanged;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
        }


        /// <summary>
        /// Wird von der Geräteverwaltung ausgelöst wenn sich an den Parametern / dem Status des Gerätes etwas ändert.
        /// </summary>
        /// <param name="param1">betrifffender Parameter 1</param>
        /// <param name="param2">betrifffender Parameter 2</param>
        private void onDeviceStateChanged(int param1, int param2)
        {
            // Device events can arrive while the page is hidden or being torn down, and the view
            // is refreshed only when it can be seen.
            if (Visible && !Disposing)
            {
                UpdateView();
            }
        }


        /// <summary>
        /// beim Laden des Formulars wird es initialisiert
        /// </summary>
        /// <param name="sender"> auslösendes Object des Events</param>
        /// <param name="e">Parameter</param>
        private void userControl_PositionTolerance_Load(object sender, EventArgs e)
        {
            UpdateView();
            ChangeFormLanguage();
        }


        /// <summary>
        /// beim einblenden / ausblenden des Formular zu den updatesw auslösen
        /// </summary>
        /// <param name="sender">auslösendes Object des Events</param>
        /// <param name="e">Parameter</param>
        private void userControl_PositionTolerance_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !Disposing)
            {
                // The range 0–255 replaces the designer's -10 to 10 and matches the byte written
                // back in trackBarTolerance_ValueChanged, where Convert.ToByte throws for values
                // outside 0–255.
                trackBarTolerance.MinValue = 0;
                trackBarTolerance.MaxValue = 255;

                // Anzeige des Toleranzwertes zum Bediener hin immer in [mm]
                trackBarTolerance.TextLeft = String.Format("{0:0.00}", Convert.ToSingle(trackBarTolerance.MinValue / 100));
                // The slider works in hundredths of the shown unit, and the limits are doubles, so
                // the division keeps its fraction: 255 / 100 gives "2.55" on the right and 0 gives
                // "0.00" on the left.
                trackBarTolerance.TextRight = String.Format("{0:0.00}", Convert.ToSingle(trackBarTolerance.MaxValue / 100));
                trackBarTolerance.Value = _gripperInterface.bytePositionTolerance;
                stepState.StatusColor = Color.FromArgb(111, 192, 86);

                // Aktualisierung der UI-Elemente
                UpdateView();
            }

            if (Disposing)
            {
                // The gripper interface is a shared instance that keeps a reference to this
                // handler. Without this unsubscribe, the disposed control would still receive
                // device events.
                _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
            }
        }


        /// <summary>
        /// Updated die Ansicht
        /// </summary>
        private void UpdateView()
        {
            lblPositionToleranceValue.Text = string.Format("{0:0.00}", (float)trackBarTolerance.Value / 100);

            // Bit 9 of the status word drives the position light. For example, 0x0200 gives true
            // and 0x01FF gives false.
            bool _bStatus = Convert.ToBoolean((_gripperInterface.uiStatusWord >> 9) & 0x0001);
            statTeachPosition.StatusColor = _bStatus == true ? LayoutConstants.clrOn : LayoutConstants.clrWrong;
        }

        /// <summary>
        /// Beim Ändern der Spracheinstellung werden auch Texte im Formular geändert
        /// </summary>
        public void ChangeFormLanguage()
        {
            string _units = " [" + _gripperInterface.GetstrActPositionUnit() + "]";

            stepState.Text = lang.GetText("localisetiontext_wizard_step_state");
            btnGrasp.Text = lang.GetText("localisetiontext_button_Grasp");
            btnRelease.Text = lang.GetText("localisetiontext_button_Release");
            statTeachPosition.Text = lang.GetText("localisetiontext_position");
            lblToleranceCaption.Text = lang.GetText("localisetiontext_workpiece_tolerance_in") + _units;

            foreach (Control control in Controls)
            {
                if (control is ILanguageChangable)
                {
                    (control as ILanguageChangable).ChangeFormLanguage();
                    control.Invalidate();
                }
            }

            // The language-aware controls sit inside the table layout, not directly in Controls,
            // so they need their own pass.
            foreach (Control control in tl_wp_tolerance.Controls)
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
            _gripperInterface.Drive(true, false);
        }

        private void btnRelease_Click(object sender, EventArgs e)
        {
            _gripperInterface.Drive(false, false);

        }

        private void trackBarTolerance_ValueChanged()
        {
            _gripperInterface.bytePositionTolerance = Convert.ToByte(trackBarTolerance.Value);
            _gripperInterface.CalcPositionLimit(true);
            _gripperInterface.Acquire(1);
            UpdateView();
        }

        private void trackBarTolerance_MouseUp_1(object sender, MouseEventArgs e)
        {
            // Releasing the mouse or key commits the tolerance to the device, while Scroll only
            // updates the shown value.
            _gripperInterface.SetPositionToleranceChanged((int)Math.Round(trackBarTolerance.Value), 0);
            _gripperInterface.Acquire(1);
        }

        private void trackBarTolerance_KeyUp_1(object sender, KeyEventArgs e)
        {
            _gripperInterface.SetPositionToleranceChanged((int)Math.Round(trackBarTolerance.Value), 0);
            _gripperInterface.Acquire(1);
        }

        private void trackBarTolerance_Scroll()
        {
            // This uses the same format as UpdateView, so dragging shows the value the commit will
            // send.
            lblPositionToleranceValue.Text = string.Format("{0:0.00}", (float)trackBarTolerance.Value / 100);
        }

        /// <summary>
        /// Die Proportionen des Controls werden fixiert, es wird automatisch skaliert wenn sich die Größe ändert
        /// </summary>
        /// <param name="sender">auslösendes Object des Events</param>
        /// <param name="e">Parameter</param>
        private void Wizard_Gripper_WpTolerance_Resize(object sender, EventArgs e)
        {
            // At zero size, for example when minimised, the scale would be 0 and every font size
            // would become 0.
            if (ClientSize == new Size(0, 0)) return; // Catch this stupid double trigger

            // The control is designed for a height of 519. At the designer height of 594, the
            // scale is about 1.14, so size 20 becomes about 22.9.
            float scale = (float)ClientSize.Height / 519.0f; // W 924.0, H 519.0
            float fontsizeBig = 20 * scale;
            Font _fontBIG = ControlsUtilityFunktions.CreateNewFont(fontsizeBig, 1, FontStyle.Regular);

            float fontsizeSmall = 12 * scale;
            Font _fontSmall = ControlsUtilityFunktions.CreateNewFont(fontsizeSmall, 1, FontStyle.Regular);

            float fontsizeBIGER = 20 * scale;
            Font _fontBigButton = ControlsUtilityFunktions.CreateNewFont(fontsizeBIGER, 1, FontStyle.Regular);

            float fontsizeSmallText = 12 * scale;
            Font _fontSmallText = ControlsUtilityFunktions.CreateNewFont(fontsizeSmallText, 1, FontStyle.Regular);

            float fontsizeNormal = 16 * scale;
            Font _fontNormal = ControlsUtilityFunktions.CreateNewFont(fontsizeNormal, 1, FontStyle.Regular);

            float fontsizeLabel = 16 * scale;
            Font _fontLabelern = ControlsUtilityFunktions.CreateNewFont(fontsizeLabel, 1, FontStyle.Regular);


            foreach (Control item in tl_wp_tolerance.Controls)
            {
                if (item is ButtonWithLable)
                {
                    (item as ButtonWithLable).Font = _fontNormal;
                }
                else if (item is Label)
                {
                    (item as Label).Font = _fontLabelern;
                }
                else if (item is StatusButton)
                {
                    (item as StatusButton).Font = _fontSmall;
                }
                else if (item is Layouts.ToggleSwitch)
                {
                    (item as Layouts.ToggleSwitch).Font = _fontBigButton;
                }
                else if (item is TrackBarWithLable)
                {
                    (item as TrackBarWithLable).Font = _fontBIG;
                }
            }
        }
    }
}
