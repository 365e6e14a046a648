/*
 * Shows a DMS signal chain: the designer lays out five stage images in a 12-column table, with the
 * gain, offset, filter size, LUT and limit values as labels around them and the live measurement
 * on the right. On Load the captions are localized, the parameter labels are filled from the
 * shared DMS_Interface singleton, and the control subscribes to its PDI change event. Each time
 * the control becomes visible the parameters are re-read and the measurement is refreshed. PDI
 * events refresh only the measurement, and resizing rescales every font in the table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Properties;
using CALDEREN.Utility;

namespace CALDEREN.Cockpit
{
    public partial class DMS_Diagramm : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Languages
        /// </summary>
        private languages _lang = languages.GetInstance();

        /// <summary>
        /// DMS Interface
        /// </summary>
        private DMS_Interface _dms_interface = DMS_Interface.GetInstance();

        public DMS_Diagramm()
        {
            InitializeComponent();
            // Removes the subscription made in Load once the control is disposed.
            Disposed += (s, e) => _dms_interface.onDmsPdiChangeEvent -= onDmsPdiChange;

        }

        /// <summary>
        /// Load measurement constant values
        /// </summary>
        private void LoadStaticValues()
        {
            // The limits come from the measurement descriptor calls, while gain, offset and filter
            // size use separate getters; the code uses only their value fields and the gain's
            // single_values.
            _PARAMETERS.ST_ISDU_OBJ analog_gain = _dms_interface.GetSSCMdcDescriptor();
            _PARAMETERS.ST_ISDU_OBJ lower_limit = _dms_interface.GetSSCMdcDescriptor_LowerLimit();
            _PARAMETERS.ST_ISDU_OBJ upper_limit = _dms_interface.GetSSCMdcDescriptor_UpperLimit();

            _PARAMETERS.ST_ISDU_OBJ FillCPIgain = _dms_interface.GetSSCAnalogGain();
            _PARAMETERS.ST_ISDU_OBJ FillCPIoffset = _dms_interface.GetSSCAnalogOffset();
            _PARAMETERS.ST_ISDU_OBJ FillCPIfilter = _dms_interface.GetFilterSize();

            // Gain is shown as text: the raw value is looked up in the descriptor's single-value
            // list, and that entry's text id is resolved by the device collection.
            if (FillCPIgain.single_values is List<UIntegerValueT> gainValues)
            {
                // If the current gain value is not among the single values, the label keeps its previous text.
                UIntegerValueT match = gainValues.FirstOrDefault(p => p.value == (ulong)FillCPIgain.value);
                if (match != null)
                {
                    string name = match.Name.textId;
                    lblGainValue.Text = _dms_interface.GetDeviceCollectionText(name);
                }
            }
                
            // A null value shows as "0"; any other value uses its ToString.
            lblOffsetValue.Text = (FillCPIoffset.value is null) ? "0" : FillCPIoffset.value.ToString();
            lblFilterSizeValue.Text = (FillCPIfilter.value is null) ? "0" : FillCPIfilter.value.ToString(); ;
            lblUpperLimitValue.Text = (upper_limit.value is null) ? "0" : upper_limit.value.ToString();
            lblLowerLimitValue.Text = (lower_limit.value is null) ? "0" : lower_limit.value.ToString();



            // Needs at least two selector entries. Each selector is a key into the section-type
            // dictionary, and an unknown key leaves that LUT label unchanged.
            Dictionary<int, string> lutSecions = _dms_interface.GetLutSectionTypes();
            uint[] lutCurveSel = _dms_interface.GetLutSections();
            if (lutSecions.ContainsKey((int)lutCurveSel[0]))
            {
                lblLut1Value.Text = lutSecions[(int)lutCurveSel[0]];
            }

            if (lutSecions.ContainsKey((int)lutCurveSel[1]))
            {
                lblLut2Value.Text = lutSecions[(int)lutCurveSel[1]];
            }

            // Blanks the measurement field, including the localized caption ChangeFormLanguage put
            // there on Load, until UpdateView writes a value.
            lblMeasValue.Text = " ";
        }


        #region Events and Delegates

        //-- control event's handlers -----------------
        private void DMS_Diagramm_Load(object sender, EventArgs e)
        {
            // Localize first so that LoadStaticValues overwrites the caption on lblMeasValue;
            // subscribe last, after the labels hold data.
            ChangeFormLanguage();
            LoadStaticValues();
            _dms_interface.onDmsPdiChangeEvent += onDmsPdiChange;
        }

        private void DMS_Diagramm_Resize(object sender, EventArgs e)
        {

            // A zero client size would give zero font sizes, so resizing is skipped.
            if (ClientSize == new Size(0, 0))
            {
                return;
            }
            // Fonts scale with height relative to 292 pixels: a height of 292 gives 16 and 20, and
            // a height of 584 gives 32 and 40.
            const float ratio = 292;
            float verticalRatio = ClientSize.Height / ratio;
            float smallFont = 16.0f * verticalRatio;    // 16 pixel -> 12 points
            float mediumFont = 16.0f * verticalRatio;   // 16 pixel -> 12 points
            float bigFont = 20.0f * verticalRatio;      // 20 pixel -> 15 points


            Font newSmallFont = ControlsUtilityFunktions.CreateNewFont(smallFont, 1, FontStyle.Regular);
            Font newMediumFont = ControlsUtilityFunktions.CreateNewFont(mediumFont, 1, FontStyle.Regular);
            Font newBigFont = ControlsUtilityFunktions.CreateNewFont(bigFont, 1, FontStyle.Regular);


            foreach (Control c in tl_Dms_diagramm.Controls)
            {
                if (c is Layouts.ButtonWithLable)
                {
                    (c as Layouts.ButtonWithLable).Font = newMediumFont;
                }
                if (c is Label)
                {
                    (c as Label).Font = newSmallFont;
                }
                // The LabelWithFrame check runs last, so its big font wins if the control also
                // matched an earlier check.
                if (c is Layouts.LabelWithFrame)
                {
                    (c as Layouts.LabelWithFrame).Font = newBigFont;
                }

            }
        }

        //----------------------------------------------
        // panel visible change
        private void DMS_Diagramm_VisibleChanged(object sender, EventArgs e)
        {
            // Parameters are re-read on every show, because events received while hidden were
            // ignored.
            if (Visible&&!Disposing)
            {
                LoadStaticValues();
                UpdateView();
            }
        }

        //---------------------------------------------- 
        //Pdi value change
        private void onDmsPdiChange()
        {
            
            // While hidden or disposing, events are dropped; VisibleChanged catches up on the next
            // show.
            if (Visible && !Disposing)
            {                
                UpdateView();

            }
        }

        #endregion

        //------------------------------------------------------------------------------------------  

        public void UpdateView()
        {
            // The raw measurement is turned into a string key. For example, if the value 5 has an
            // entry "5" in PdiMeasSingleValues, that entry's text is shown; otherwise "5" is
            // shown.
            string meassubsval = _dms_interface.last_dms.i32_meas_subs_value.ToString();

            if (_dms_interface.PdiMeasSingleValues.ContainsKey(meassubsval))
            {
                meassubsval = _dms_interface.PdiMeasSingleValues[meassubsval];
            }

            lblMeasValue.Text = meassubsval;
        }

        public void ChangeFormLanguage()
        {
            lblFilteSize.Text = _lang.GetLanguageText("localisetiontext_filter_size");
            lblGain.Text = _lang.GetLanguageText("localisetiontext_gain");
            lblLowerLimit.Text = _lang.GetLanguageText("localisetiontext_lower_limit");
            lblMeasValue.Text = _lang.GetLanguageText("localisetiontext_measurement_value");
            lblOffset.Text = _lang.GetLanguageText("localisetiontext_analog_offset");
            lblUpperLimit.Text = _lang.GetLanguageText("localisetiontext_upper_limit");

            // Children that implement ILanguageChangable update their own texts and are repainted;
            // both the direct children and the table's cells are visited.
            foreach (Control c in this.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }

            foreach (Control c in tl_Dms_diagramm.Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }
    }
}
