/*
 * Lets the user set the switch and reset points of the active guide circle with three sliders.
 * Each change is written to the shared Recb_Interface instance, and the neighbouring sliders'
 * limits are narrowed so that the points stay ordered as RP2 below SP2 below RP1. On Load it reads
 * the active circle and ejector, may apply defaults derived from the ejector's vacuum, fills in
 * the texts and subscribes to device state changes. Each time the control becomes visible it turns
 * on the vacuum command, rebuilds slider ranges and values, and refreshes the part-present state,
 * which also blocks the wizard's Next step. While disposing, it removes the subscription and turns
 * the vacuum command off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Constants;
using static CALDEREN.Description.GalneRel;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Themes;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    public partial class Recb_Vacuum_setup : UserControl, ILanguageChangable
    {
        Recb_Interface _recbInterface = Recb_Interface.GetInstance();
        languages _lang =languages.GetInstance();
        WizardInterface _wInterface = WizardInterface.GetInstance();
		/// <summary>
		/// Stays null when the interface reports no active ejector; every ejector-dependent step
		/// below is then skipped.
		/// </summary>
		PdInEjector ejector = null;
		int activCircle = 0;

        public Recb_Vacuum_setup()
        {
            InitializeComponent();
            tlVacuumSetup.DoubleBuffered(true);
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _recbInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
        }

        private void SleiderControlsSetings()
        {
			UIntegerValueRangeT range;
            // If the range is missing or of another type, lowLimit and highLimit keep their last
            // values, starting at 10 and 998.
            if ((range = _recbInterface.GetSwitchPointSP1Ranges(activCircle) as UIntegerValueRangeT) != null) {
                lowLimit = (UInt16)range.lowerValue;
                highLimit = (UInt16)range.upperValue;
            }

            tbRp1Value.ValueForeColor = Color.White;
            tbRp1Value.ValueBackColor = Color.FromArgb(56, 56, 56);
            tbRp1Value.TrackerColor = Theme.primary;
            tbRp1Value.FontSizeRecalc = false;
            tbRp1Value.ValueTextAlignment = HorizontalAlignment.Right;
            tbRp1Value.ValueFormat = "{0:0}";
            tbRp1Value.ValueLowLimit = lowLimit;
            tbRp1Value.ValueHighLimit = highLimit;
            tbRp1Value.Value = _recbInterface.GetResetPointRP1(activCircle);
            tbRp1Value.Style = Theme.E_Tacker_Style.e_round;
            tbRp1Value.CallbackFunktion = CallBackRp1;

			if (ejector != null) {
				UInt16 sw1 = _recbInterface.GetSwitchPointSP1(activCircle);
				// At 750 or above the RP1 slider is shown and held between SP2+1 and SP1-1. For
				// example, SP1 = 900 and SP2 = 700 give a range of 701..899. Below 750 the slider
				// is hidden.
				if (sw1 >= 750) {
					tbRp1Value.Visible = true;
					
					tbRp1Value.ValueHighLimit = sw1 - 1;
					tbRp1Value.ValueLowLimit = _recbInterface.GetSwitchPointSP2(activCircle) + 1;
				} else {
					tbRp1Value.Visible = false;
				}
			}

			tbSp2Value.ValueForeColor = Color.White;
            tbSp2Value.ValueBackColor = Color.FromArgb(56, 56, 56);
            tbSp2Value.TrackerColor = Theme.primary;
            tbSp2Value.FontSizeRecalc = false;
            tbSp2Value.ValueTextAlignment = HorizontalAlignment.Right;
            tbSp2Value.ValueFormat = "{0:0}";
            // SP2 sits strictly between RP2 and RP1. For example, RP2 = 500 and RP1 = 850 give
            // 501..849.
            tbSp2Value.ValueLowLimit = _recbInterface.GetResetPointRP2(activCircle) + 1;
            tbSp2Value.ValueHighLimit = _recbInterface.GetResetPointRP1(activCircle) - 1;
            tbSp2Value.Value = _recbInterface.GetSwitchPointSP2(activCircle);
            tbSp2Value.Style = Theme.E_Tacker_Style.e_round;
            tbSp2Value.CallbackFunktion = CallBackSp2;

            tbRp2Value.ValueForeColor = Color.White;
            tbRp2Value.ValueBackColor = Color.FromArgb(56, 56, 56);
            tbRp2Value.TrackerColor = Theme.primary;
            tbRp2Value.FontSizeRecalc = false;
            tbRp2Value.ValueTextAlignment = HorizontalAlignment.Right;
            tbRp2Value.ValueFormat = "{0:0}";
            tbRp2Value.ValueLowLimit = lowLimit;
            tbRp2Value.ValueHighLimit = _recbInterface.GetSwitchPointSP2(activCircle) - 1;
            tbRp2Value.Value = _recbInterface.GetResetPointRP2(activCircle);
            tbRp2Value.Style = Theme.E_Tacker_Style.e_round;
            tbRp2Value.CallbackFunktion = CallBackRp2;
        }

        void CallBackRp1(long value,int param2 = 0)
        {
            // The new limit is read back from the interface rather than taken from value, so it
            // follows whatever the interface stored.
            _recbInterface.SetResetPointRP1(activCircle, (UInt16)value);
            tbSp2Value.ValueHighLimit = _recbInterface.GetResetPointRP1(activCircle) - 1;
            UpdateView();
        }

        void CallBackRp2(long value, int param2 = 0)
        {
            // Raising RP2 also raises SP2's lower bound, so SP2 cannot be dragged down to RP2 or
            // below it.
            _recbInterface.SetResetPointRP2(activCircle, (UInt16)value);
            tbSp2Value.ValueLowLimit = _recbInterface.GetResetPointRP2(activCircle) + 1;
            UpdateView();
        }

        void CallBackSp2(long value, int param2 = 0)
        {
            // SP2 bounds both of its neighbours: RP2 must stay below it and RP1 above it.
            _recbInterface.SetSwitchPointSP2(activCircle, (UInt16)value);
            tbRp2Value.ValueHighLimit = _recbInterface.GetSwitchPointSP2(activCircle) - 1;
            tbRp1Value.ValueLowLimit = _recbInterface.GetSwitchPointSP2(activCircle) + 1;
            UpdateView();
        }

        public void ChangeFormLanguage()
        {
            tbRp1Value.Caption = _lang.GetLanguageText("localisetiontext_Resetpoint_RP1");
            tbRp1Value.Unit = " mbar";

            tbRp2Value.Caption = _lang.GetLanguageText("localisetiontext_Resetpoint_RP2");
            tbRp2Value.Unit = " mbar";

            tbSp2Value.Caption = _lang.GetLanguageText("localisetiontext_Switchpoint_SP2");
            tbSp2Value.Unit = " mbar";

            stepStatePartPresent.Text = _lang.GetLanguageText("localisetiontext_State_Part_Present");

            lblStep2_1Coment.Text = _lang.GetLanguageText("localisetiontext_Step_Recb_Setup_2_1");

			// The localized text takes the SP1 switch point as its format argument, or 750 when
			// there is no ejector.
			string laguaeText = _lang.GetLanguageText("localisetiontext_Step_Recb_Setup_2_2");
			UInt16 swVal = 750;
			if (ejector != null)
				swVal = _recbInterface.GetSwitchPointSP1(activCircle);
			lblStep2_2Coment.Text = string.Format(laguaeText, swVal);
			btnDefaultSettings.Text = _lang.GetLanguageText("localisetiontext_Restore_recommended_values");

            // Passes the language change on to direct children and to the table's children, such
            // as the shared pump panel, when they implement ILanguageChangable.
            foreach (Control cl in this.Controls)
            {
                if (cl is ILanguageChangable)
                {
                    (cl as ILanguageChangable).ChangeFormLanguage();
                    cl.Invalidate();
                }
            }

            foreach (Control cl in tlVacuumSetup.Controls)
            {
                if (cl is ILanguageChangable)
                {
                    (cl as ILanguageChangable).ChangeFormLanguage();
                    cl.Invalidate();
                }
            }
        }

        void OnDeviceStateChanged()
        {
            // Device events can arrive while the step is hidden or being torn down, and then the
            // controls are left untouched.
            if (!this.Visible || this.Disposing) return;
            UpdateView();
        }

        void UpdateView()
        {
			if (ejector != null) {
				// Anything other than true counts as no part present. That turns the indicator to
				// the wrong colour and forces the wizard to refuse Next.
				stepStatePartPresent.StatusColor = ejector.SP2PartPresent == true ? LayoutConstants.clrOn : LayoutConstants.clrWrong;
				_wInterface.bForcedNoNext = (ejector.SP2PartPresent == true)?false:true;
			}
        }

        private void Rcbe_Vacuum_setup_Resize(object sender, EventArgs e)
        {
            // A minimized or not yet laid out control has zero size and would give zero font
            // sizes.
            if (this.ClientSize == new Size(0, 0))
                return;

            //Funktion berechnet die Schriftart der
            System.Drawing.Font fontDined;
            System.Drawing.Font fontHeadline;
            System.Drawing.Font fontNormal;
			System.Drawing.Font fontNumber;
			System.Drawing.Font fontButtons;

			// Fonts are sized relative to a 519-pixel-high client area. For example, a height of
			// 624 gives a factor of about 1.202, so the 22-point number font becomes about 26.4.
			float fScaleFaktor = (float)this.ClientSize.Height / 519f;

			float headlineFontSize = 20.0f * fScaleFaktor;
			fontHeadline = ControlsUtilityFunktions.CreateNewFont(headlineFontSize, 1, FontStyle.Bold);

			float dinedFontSize = 16.0f * fScaleFaktor;
			fontDined = ControlsUtilityFunktions.CreateNewFont(dinedFontSize, 1, FontStyle.Bold);

            float normalFontSize = 12.0f * fScaleFaktor;
			fontNormal = ControlsUtilityFunktions.CreateNewFont(normalFontSize, 1, FontStyle.Regular);

			float numberFontSize = 22.0f * fScaleFaktor;
			fontNumber = ControlsUtilityFunktions.CreateNewFont(numberFontSize, 1, FontStyle.Regular);

            float buttonFontSize = 20.0f * fScaleFaktor;
            fontButtons = ControlsUtilityFunktions.CreateNewFont(buttonFontSize, 1, FontStyle.Regular);

        	//Schriftarten auswählen
			float curSizeTb = 16.0f * fScaleFaktor;
			// Same size as fontDined but not bold; it is shared by the second comment label and
			// all slider captions and units.
			System.Drawing.Font curFontTb = ControlsUtilityFunktions.CreateNewFont(curSizeTb, 1, FontStyle.Regular);

            lblStep2_1Coment.Font = fontDined;
            lblStep2_2Coment.Font = curFontTb;

            stepStatePartPresent.Font = fontNormal;

            tbRp1Value.Font = fontNumber;
            tbRp1Value.ValueFont = fontNumber;
            tbRp1Value.UnitFont = curFontTb;
            tbRp1Value.CaptionFont = curFontTb;

            tbRp2Value.Font = fontNumber;
            tbRp2Value.ValueFont = fontNumber;
            tbRp2Value.UnitFont = curFontTb;
            tbRp2Value.CaptionFont = curFontTb;

            tbSp2Value.Font = fontNumber;
            tbSp2Value.ValueFont = fontNumber;
            tbSp2Value.UnitFont = curFontTb;
            tbSp2Value.CaptionFont = curFontTb;

			// Buttons and step circles in the table are matched by type, so any added ones pick up
			// these fonts too.
			foreach (Control cl in tlVacuumSetup.Controls) {
				if (cl is ButtonWithLable) {
					(cl as ButtonWithLable).Font = fontButtons;
				} else if (cl is PointCircle) {
					(cl as PointCircle).Font = fontHeadline;
				}
			}
        }

        /// <summary>
        /// Sets only the values; the limits come from SleiderControlsSetings.
        /// </summary>
        private void SetActualValuesOfParameters()
        {
            tbRp1Value.Value = _recbInterface.GetResetPointRP1(activCircle);
            tbSp2Value.Value = _recbInterface.GetSwitchPointSP2(activCircle);
            tbRp2Value.Value = _recbInterface.GetResetPointRP2(activCircle);
        }

        public bool vacuumMorethen750
        {
            // Uses a strict comparison: a stored vacuum of exactly 750 reads false here.
            get { return savedVacuumValue > 750; }
            set { }
        }

        private void Rcbe_Vacuum_setup_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                // The vacuum command goes on first, then ranges are rebuilt, values reloaded and
                // the part state refreshed.
                _recbInterface.SetVacuumCmd(true, activCircle);
                InitView();
                SetActualValuesOfParameters();
                UpdateView();
            }
        
            if (this.Disposing)
            {
                _recbInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
                _recbInterface.SetVacuumCmd(false, activCircle);
                // The list is copied first because removing controls while iterating the live
                // collection would change it during the loop.
                foreach (Control cl in this.tlVacuumSetup.Controls.Cast<Control>().ToList())
                {
                    tlVacuumSetup.Controls.Remove(cl);
                    cl.Dispose();
                }
            }
        }

        private void InitView()
		{
			// Refreshes the measured vacuum each time the step is shown, before the sliders and
			// the air-saving decision use it.
			if (ejector != null)
				savedVacuumValue = ejector.Vacuum;
            SleiderControlsSetings();
            UpdateView();

			// Only a vacuum above 750 switches the air-saving function on, with the value 1.
			// Nothing here switches it off.
			if (savedVacuumValue > 750)
				_recbInterface.SetAirSavingFunktion(activCircle, 1);
			this.Invalidate();
        }

		UInt16 lowLimit = 10;
		UInt16 highLimit = 998;

		PointCircle pointCircle1;
		Wizard_Pump_Common WizardPumpCommon;
		UInt16 savedVacuumValue = 0;

        private void Rcbe_Vacuum_setup_Load(object sender, EventArgs e)
        {
            // The table stays hidden while the circle, ejector, defaults and texts are filled in.
            tlVacuumSetup.Visible = false;
            
            // activCircle and ejector must be set before SetDefaultValuesFromVaccum and
            // ChangeFormLanguage, which both read them.
            activCircle = _recbInterface.GetActiveGuideCircle();
            ejector = _recbInterface.GetPdInActiveEjector();

			if (ejector != null) {
				savedVacuumValue = ejector.Vacuum;
				SetDefaultValuesFromVaccum();
			}

            ChangeFormLanguage();

            // Subscribes only after setup, so OnDeviceStateChanged never sees an unset ejector
            // from this load.
            _recbInterface.onDeviceStateChangedEvent += OnDeviceStateChanged;
            tlVacuumSetup.Visible = true;
        }

        private void btnDefaultSettings_Click(object sender, EventArgs e)
        {
			// The sliders are rebuilt afterwards so that their ranges follow the restored points.
			SetDefaultValuesFromVaccum();
            SleiderControlsSetings();
        }

		private void SetDefaultValuesFromVaccum()
		{
			int err = 0;

			// At 750 or above the interface's default ejector settings are used. Below that, the
			// points are derived from the vacuum. For example, 600 gives RP2 = 432, SP2 = 480, RP1
			// = 560 and SP1 = 570, which keeps RP2 < SP2 < RP1 < SP1.
			if (savedVacuumValue >= 750) {
				_recbInterface.SetDefaultEjectorSettings(activCircle, true);
			} else {
				//berechne Werte aus VacuumMax
				UInt16 val = (UInt16)(savedVacuumValue  *  0.80 * 0.9);
				err = _recbInterface.SetResetPointRP2(activCircle,val);

				val = (UInt16)(savedVacuumValue  *  0.80);
				   err += _recbInterface.SetSwitchPointSP2(activCircle, val);

				val = (UInt16)((savedVacuumValue  *  0.95) - 10);
				  err += _recbInterface.SetResetPointRP1(activCircle, val);

				err += _recbInterface.SetSwitchPointSP1(activCircle, (UInt16)(savedVacuumValue * 0.95));
			}			
		}
	}
}
