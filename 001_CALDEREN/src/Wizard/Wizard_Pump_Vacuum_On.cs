/*
 * A wizard page that lets the user switch a pump's vacuum on and shows whether the measured vacuum
 * indicates a part is present. On load it initialises the pump for the guide, fills the view and
 * texts, and subscribes to the pump's device-state event. Each state change then refreshes the
 * reading, the wizard's no-next flag and the part status. Becoming visible resubscribes and
 * refreshes, while hiding unsubscribes. Disposal unsubscribes, sends the vacuum-off command and
 * disposes the table's child controls. Resizing rescales every font from the control height.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Layouts;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Themes;
using CALDEREN.Constants;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    public partial class Wizard_Pump_Vacuum_On : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Pump, wizard and language state come from shared singleton instances, so values set here
        /// are seen by other wizard pages.
        /// </summary>
        Pump_Interface _pumpInterface = Pump_Interface.GetInstance();
        WizardInterface _wInterface = WizardInterface.GetInstance();
        languages _lang = languages.GetInstance();

        public Wizard_Pump_Vacuum_On()
        {
            InitializeComponent();


            btnVacuumOn.BackColor = Theme.galdelia_button_background;
            btnVacuumOn.ForeColor = Theme.galdelia_button_text;
            btnVacuumOn.BorderColor = Theme.galdelia_button_boarder;

            tlVacuumOn.DoubleBuffered(true);
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _pumpInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
        }

        private void Wizard_Pump_Vacuum_On_Load(object sender, EventArgs e)
        {

            // The table stays hidden while the pump is queried and the texts are filled in, and it
            // is shown again only at the end of Load.
            tlVacuumOn.Visible = false;
            _pumpInterface.GetMoreDeviceInformation();
            _pumpInterface.InitPumpForGuide();

            UpdateView();
            ChangeFormLanguage();
            // Removing the handler before adding it keeps a single subscription even if
            // VisibleChanged has already subscribed.
            _pumpInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
            _pumpInterface.onDeviceStateChangedEvent += OnDeviceStateChanged;

            tlVacuumOn.Visible = true;
        }
        private void OnDeviceStateChanged()
        {
            // State events can arrive while the page is hidden or being disposed, and the view is
            // left untouched then.
            if (Visible && !Disposing)
            {
                UpdateView();
            }
        }


        private void UpdateView()
        {
               lblMeasurmentValue.Text = _pumpInterface.uiEPC_Value_2.ToString() + " mbar";

            // The flag is set when the reading is at or below the limit. With a limit of 100, a
            // reading of 80 sets the no-next flag, stores 100 as the measured value and shows
            // clrWrong. A reading of 150 clears the flag, stores 150 and shows clrOn.
            _wInterface.bForcedNoNext = _pumpInterface.uiEPC_Value_2 > _pumpInterface.vacuumDetectedLowLimit ? false:true;
            _pumpInterface.MeasuredVacuumValue = (_pumpInterface.uiEPC_Value_2 > _pumpInterface.vacuumDetectedLowLimit)
                ? _pumpInterface.uiEPC_Value_2 
                : _pumpInterface.vacuumDetectedLowLimit;


            stepStatePartPresent.StatusColor = _wInterface.bForcedNoNext
                ? LayoutConstants.clrWrong
                : LayoutConstants.clrOn;

            

        }

        public void ChangeFormLanguage()
        {
            btnVacuumOn.Text = _lang.GetLanguageText("localisetiontext_btnVacuumOn").ToUpper();
            lblMeasurmentText.Text = _lang.GetLanguageText("localisetiontext_Measured_vacuum")+": ";

            lblStep1_1Coment.Text = _lang.GetLanguageText("localisetiontext_Step1_1");
            lblStep1_2Coment.Text = _lang.GetLanguageText("localisetiontext_Step1_2");
            stepStatePartPresent.Text = _lang.GetLanguageText("localisetiontext_step_state");

            // Only direct children and the table's children are reached, so WizardPumpCommon gets
            // its texts from the second loop.
            foreach (Control cnt in this.Controls)
            {
                if (cnt is ILanguageChangable)
                {
                    (cnt as ILanguageChangable).ChangeFormLanguage();
                    cnt.Invalidate();
                }
            }

            foreach (Control cnt in tlVacuumOn.Controls)
            {
                if (cnt is ILanguageChangable)
                {
                    (cnt as ILanguageChangable).ChangeFormLanguage();
                    cnt.Invalidate();
                }
            }

        }


        private void Wizard_Pump_Vacuum_On_VisibleChanged(object sender, EventArgs e)
        {

            // While disposing, the vacuum command is switched off. The table's children are copied
            // to a list first, because removing them changes the collection being enumerated.
            if (this.Disposing)
            {
                _pumpInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
                _pumpInterface.SetVacuumCmd(false);

                foreach (Control cnt in tlVacuumOn.Controls.Cast<Control>().ToList())
                {
                    tlVacuumOn.Controls.Remove(cnt);
                    cnt.Dispose();
                }
            }
            else
            {
                if (this.Visible)
                {
                    // Each time the page is shown, EPC selection 0 is set before subscribing and
                    // refreshing the view.
                    _pumpInterface.SetEpcSelection(0);

                    _pumpInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
                    _pumpInterface.onDeviceStateChangedEvent += OnDeviceStateChanged;
                    UpdateView();
                }
                else
                {
                    _pumpInterface.onDeviceStateChangedEvent -= OnDeviceStateChanged;
                }
            }
        }

        private void Wizard_Pump_Vacuum_On_Resize(object sender, EventArgs e)
        {

            // A zero client size, for example when minimised, would give a scale of 0 and
            // zero-sized fonts.
            if (this.ClientSize == new Size(0, 0))
                return;


            // A height of 519 is the reference scale of 1. A height of 1038 gives a scale of 2, so
            // the button font becomes 40.
            float scaleRate = (float)this.ClientSize.Height / 519;


            float fontSizTitle1 = 20 * scaleRate;
            Font fontTitle1 = ControlsUtilityFunktions.CreateNewFont(fontSizTitle1, 1, FontStyle.Bold);

            float fontSizeMainElements = 16 * scaleRate;
            Font fontMainElements = ControlsUtilityFunktions.CreateNewFont(fontSizeMainElements, 1, FontStyle.Bold);

            float fontSizeContent = 12 * scaleRate;
            Font fontContentText = ControlsUtilityFunktions.CreateNewFont(fontSizeContent, 1, FontStyle.Regular);

            float fontSizeButton = 20 * scaleRate;
            Font fontButton = ControlsUtilityFunktions.CreateNewFont(fontSizeButton, 1, FontStyle.Regular);

            float fontSizeMeasureValue = 16 * scaleRate;
            Font fontMeasureValue = ControlsUtilityFunktions.CreateNewFont(fontSizeMeasureValue, 1, FontStyle.Regular);

            lblMeasurmentText.Font = fontMeasureValue;
            lblStep1_1Coment.Font= fontMainElements;
            lblStep1_2Coment.Font = fontMeasureValue;         

            lblMeasurmentValue.Font = fontMeasureValue;
            stepStatePartPresent.Font = fontContentText;

            // This loop reaches only btnVacuumOn and pointCircle1, the table's single
            // ButtonWithLable and PointCircle.
            foreach (Control cnt in tlVacuumOn.Controls) {
                if (cnt is ButtonWithLable) {
                    (cnt as ButtonWithLable).Font = fontButton;

                }else if (cnt is Layouts.PointCircle) {
                    (cnt as Layouts.PointCircle).Font= fontTitle1;
                }
            }
        }

        private void btnVacuumOn_Click(object sender, EventArgs e)
        {
            // The drop is cleared and the demands are set before SetVacuumCmd(true). The H2 demand
            // is half of defaultH1Value, so a value of 200 gives 100.
            _pumpInterface.SetDrop(0);

            _pumpInterface.SetVacuumDemand(_pumpInterface.defaultH1Value, 1); 
            _pumpInterface.SetH2Demand(_pumpInterface.defaultH1Value/2, 0);
            _pumpInterface.SetVacuumDemand(_pumpInterface.defaultH1Value, 1); //repat, make sure

            _pumpInterface.SetVacuumCmd(true);

        }
    }
}
