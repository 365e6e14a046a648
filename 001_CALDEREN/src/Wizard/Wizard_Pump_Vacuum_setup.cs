/*
 * A wizard step where the user sets the H2 vacuum setpoint for part-present detection, watches the
 * measured vacuum and the H2 signal lamp, and can only go on once that signal is on. The
 * constructor and Load both bound the trackbar from the pump's hysteresis and default H1 value.
 * Load also subscribes to device state changes, and each change redraws the view. Moving the
 * tracker sends a new H2 demand to the pump. Becoming visible switches the vacuum command on and
 * seeds the setpoint from the measured vacuum. A VisibleChanged raised while disposing switches
 * the command off and disposes the table's children, and the Disposed handler unsubscribes as
 * well.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using CALDEREN.Constants;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Utility;
using ButtonWithLable = CALDEREN.Layouts.ButtonWithLable;
using PointCircle = CALDEREN.Layouts.PointCircle;
using TrackBarWithHeaderDisplayAndUnit = CALDEREN.Layouts.TrackBarWithHeaderDisplayAndUnit;
using Theme = CALDEREN.Themes.Theme;

namespace CALDEREN.Wizard
{
    public partial class Wizard_Pump_Vacuum_setup : UserControl, ILanguageChangable
    {
        private Pump_Interface _pumpInterface = Pump_Interface.GetInstance();
        private languages _lang = languages.GetInstance();

        /// <summary>
        /// UpdateView sets this object's bForcedNoNext to gate the wizard's Next step.
        /// </summary>
        WizardInterface _wInterface = WizardInterface.GetInstance();

        

        public Wizard_Pump_Vacuum_setup()
        {
            InitializeComponent();
            // Sets the vacuum demand to the pump's default H1 value before any limits are read.
            _pumpInterface.SetVacuumDemand(_pumpInterface.defaultH1Value, 0);
            UInt16 hystreses = _pumpInterface.GetHysteresisValue();

            //tbH2Value
            tbH2Value.ValueForeColor = Color.White;
            tbH2Value.ValueBackColor = Color.FromArgb(56, 56, 56);
            tbH2Value.TrackerColor = Theme.primary;
            tbH2Value.FontSizeRecalc = false;
            tbH2Value.ValueTextAlignment = HorizontalAlignment.Right;
            // Shows whole numbers instead of the designer's two decimals.
            tbH2Value.ValueFormat = "{0:0}";
            // The range runs from hysteresis + 2 to 90% of default H1, cast to int. For example,
            // hysteresis 10 and default H1 500 give 12 to 450.
            tbH2Value.ValueLowLimit = hystreses+2;
            tbH2Value.ValueHighLimit = (int)(_pumpInterface.defaultH1Value * 0.9f);
            // The start value is 80% of uiEPC_Value_2. VisibleChanged later replaces it with a
            // value based on the measured vacuum.
            tbH2Value.Value = _pumpInterface.uiEPC_Value_2 * 0.8f;
            tbH2Value.Style = Theme.E_Tacker_Style.e_round;

            tbH2Value.CallbackFunktion = TrackerCallBackFunction;

            ControlExtensions.DoubleBuffered(this.tlVacuumSetup, true);
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _pumpInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
        }

        /// <summary>
        /// The tracker value goes straight to SetH2Demand, param2 is ignored, and the lamp and Next
        /// gate are then refreshed.
        /// </summary>
        private void TrackerCallBackFunction(long value, int param2 = 0)
        {
            _pumpInterface.SetH2Demand(value, 0);
            
            UpdateView();
        }

        #region Control Events

        private void Wizard_Pump_Vacuum_setup_Load(object sender, EventArgs e)
        {
            // The table stays hidden while its limits, texts and lamp are updated, and is shown
            // again at the end.
            tlVacuumSetup.Visible = false;

            
            // Runs before the hysteresis is read again, so the limits below replace the ones set
            // in the constructor.
            _pumpInterface.GetMoreDeviceInformation();

            UInt16 hystresis = _pumpInterface.GetHysteresisValue();
            tbH2Value.ValueHighLimit = (int)(_pumpInterface.defaultH1Value * 0.9f);
            tbH2Value.ValueLowLimit = hystresis + 2;
            tbH2Value.Invalidate();
            UpdateView();
            ChangeFormLanguage();
            // This handler is removed when the control is disposed.
            _pumpInterface.onDeviceStateChangedEvent += OnDeviceStateChanged;
            tlVacuumSetup.Visible = true;
        }
        #endregion

        #region LanguageChange
        public void ChangeFormLanguage()
        {
            

            lblMeasurmentText.Text = _lang.GetLanguageText("localisetiontext_Measured_vacuum") + ": ";
            // Builds the step text as the Step2_1 text followed by the setpoint caption in quotes.
            // The append on a later line depends on this assignment coming first.
            lblStep2_1Coment.Text = _lang.GetLanguageText("localisetiontext_Step2_1") + " \"";
            tbH2Value.Caption = _lang.GetLanguageText("localisetiontext_Setpoint_for_Partpresent_H2");
            tbH2Value.Unit = " mbar";
            this.stepStatePartPresent.Text = _lang.GetLanguageText("localisetiontext_State_Part_Present");
            this.lblStep2_1Coment.Text += _lang.GetLanguageText("localisetiontext_Setpoint_for_Partpresent_H2") + "\"";
            lblStep2_2Coment.Text = _lang.GetLanguageText("localisetiontext_Step2_2");
            
            // Passes the language change to direct children and, in the next loop, to the controls
            // inside the table that implement ILanguageChangable.
            foreach (Control control in this.Controls)
            {
                if (control is ILanguageChangable)
                {
                    (control as ILanguageChangable).ChangeFormLanguage();
                    control.Invalidate();
                }
            }
            foreach (Control c in this.tlVacuumSetup.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }
        #endregion

        #region Party
        void OnDeviceStateChanged()
        {
            // Events can arrive while the page is hidden or being torn down, so only a visible,
            // live page is redrawn.
            if (this.Visible && !this.Disposing)
                UpdateView();
        }

        void UpdateView()
        {            
           // The measured vacuum is rounded to whole mbar.
           lblMeasurmentValue.Text = string.Format("{0:0}", _pumpInterface.MeasuredVacuumValue) + " mbar";            
            stepStatePartPresent.StatusColor = (_pumpInterface.bSignal_H2) ? LayoutConstants.clrOn : LayoutConstants.clrWrong;

            //user can only continue, if the limit h2 is reached
            _wInterface.bForcedNoNext = !_pumpInterface.bSignal_H2;
        }
        #endregion

        #region Size_Change
        private void Wizard_Pump_Vacuum_setup_Resize(object sender, EventArgs e)
        {
            // A zero client size, as when minimised, would give zero font sizes, so it is skipped.
            if (this.ClientSize == new Size(0, 0))
                return;

            // Fonts scale against a 519 px reference height. For example, a height of 624 gives a
            // factor of about 1.202, so the 20 px text becomes about 24 px.
            float heightChange = this.ClientSize.Height / 519f;
            float sizeInPixelText1 = (20f * heightChange);

            System.Drawing.Font ffText1 = ControlsUtilityFunktions.CreateNewFont(sizeInPixelText1, 1, System.Drawing.FontStyle.Bold);
            
            float sizeInPixelText2 = (16f * heightChange);
            System.Drawing.Font ffText2 = ControlsUtilityFunktions.CreateNewFont(sizeInPixelText2, 1, System.Drawing.FontStyle.Bold);

            float sizeInPixelText4 = (12f * heightChange);
            System.Drawing.Font ffText4 = ControlsUtilityFunktions.CreateNewFont(sizeInPixelText4, 1, System.Drawing.FontStyle.Regular);

            float sizeInPixelTbH2 = (14f * heightChange);
            System.Drawing.Font ffTbH2 = ControlsUtilityFunktions.CreateNewFont(sizeInPixelTbH2, 1, System.Drawing.FontStyle.Regular);

            float sizeInPixelLongText = (20f * heightChange);
            System.Drawing.Font ffLongText = ControlsUtilityFunktions.CreateNewFont(sizeInPixelLongText, 1, System.Drawing.FontStyle.Regular);

            float sizeInPixelSteuerelement = (16f * heightChange);
            System.Drawing.Font ffSteuerelement = ControlsUtilityFunktions.CreateNewFont(sizeInPixelSteuerelement, 1, System.Drawing.FontStyle.Regular);
            
            lblMeasurmentText.Font = ffSteuerelement;

            lblStep2_1Coment.Font = ffText2;
            lblStep2_2Coment.Font = ffSteuerelement;
                        
            lblMeasurmentValue.Font = ffSteuerelement;
            
            //Special labels used for state
            stepStatePartPresent.Font = ffText4;            
            tbH2Value.Font = ffTbH2;
            tbH2Value.UnitFont = ffSteuerelement;

            // Sets fonts by control type, for any ButtonWithLable or PointCircle in the table.
            foreach (Control cl in this.tlVacuumSetup.Controls)
            {
                if (cl is ButtonWithLable)
                {
                    (cl as ButtonWithLable).Font = ffLongText;
                }
                else if (cl is PointCircle)
                {
                    (cl as PointCircle).Font = ffText1;
                }                                
            }
        }

        private void Wizard_Pump_Vacuum_setup_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                // Each time the page is shown, the vacuum command is switched on and the setpoint
                // is reset. For example, a measured vacuum of 300 gives 240, which is also written
                // to H2Demand, truncated to int.
                _pumpInterface.SetVacuumCmd(true);
                //initial values
                tbH2Value.Value = _pumpInterface.MeasuredVacuumValue * 0.8;
                _pumpInterface.H2Demand = (int)tbH2Value.Value;
                UpdateView();
            }
            if (this.Disposing)
            {
                _pumpInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
                _pumpInterface.SetVacuumCmd(false);

                // The children are copied to a list first, because removing them changes the
                // collection being looped over.
                foreach (Control ctrl in tlVacuumSetup.Controls.Cast<Control>().ToList())
                {
                    tlVacuumSetup.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }

                
            }

        }
        #endregion
    }

}
