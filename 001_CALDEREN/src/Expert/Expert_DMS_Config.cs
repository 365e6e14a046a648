/*
 * Shows both switching channels side by side and writes each user change straight to the device
 * through the shared DMS_Interface instance. FillControls pulls both channel configurations into
 * the controls while bFilling is set, so the combo box handlers return without writing. Each combo
 * box handler and the hysteresis callback reads the channel configuration with GetSSCConfiguration
 * before calling its setter. Window half width and movement delta are written without that read.
 * The Resize handler scales every font with the control height.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Utility;
using static CALDEREN.Interfaces.DMS_Interface;

namespace CALDEREN.Expert
{
    /// <summary>
    /// Configuration of the two switching channels (SSC1.1, SSC1.2) of the DMS: mode, logic and
    /// hysteresis of V_SSC1xConfiguration, window half width and movement delta of
    /// V_SSC1xAdvancedConfiguration. One column per channel.
    /// </summary>
    public class Expert_DMS_Config : UserControl, ILanguageChangable
    {
        private readonly DMS_Interface dms_interface = DMS_Interface.GetInstance();
        private readonly languages _lang = languages.GetInstance();

        private TableLayoutPanel tl_Config;
        private Label[] lblChannel = new Label[2];
        private ComboBox[] cmbMode = new ComboBox[2];
        private ComboBox[] cmbLogic = new ComboBox[2];
        private TrackBarWithHeaderAndDisplay[] tbHysterese = new TrackBarWithHeaderAndDisplay[2];
        private TrackBarWithHeaderAndDisplay[] tbWindowHalfWidth = new TrackBarWithHeaderAndDisplay[2];
        private TrackBarWithHeaderAndDisplay[] tbMovementDelta = new TrackBarWithHeaderAndDisplay[2];

        /// <summary>
        /// Set while FillControls shows the device values, so the combo boxes write nothing back.
        /// </summary>
        private bool bFilling = false;

        public Expert_DMS_Config()
        {
            InitializeComponent();
        }

        public void ChangeFormLanguage()
        {
            for (int i = 0; i < 2; i++)
            {
                lblChannel[i].Text = "SSC1." + (i + 1).ToString();
                tbHysterese[i].Caption = _lang.GetLanguageText("localisetiontext_ssc_hysteresis");
                tbWindowHalfWidth[i].Caption = _lang.GetLanguageText("localisetiontext_ssc_window_half_width");
                tbMovementDelta[i].Caption = _lang.GetLanguageText("localisetiontext_ssc_movement_delta");
            }
        }

        /// <summary>
        /// Reads the configuration of both channels from the device and shows it.
        /// </summary>
        public void FillControls()
        {
            bFilling = true;
            for (int i = 0; i < 2; i++)
            {
                int channel = i + 1;
                // The configuration is read first, then picked apart by the Mode, Logic and
                // Hysterese getters for the same channel.
                dms_interface.GetSSCConfiguration(channel);
                ShowComboValue(cmbMode[i], (object)dms_interface.GetSSCConfiguration_Mode(channel).value);
                ShowComboValue(cmbLogic[i], (object)dms_interface.GetSSCConfiguration_Logic(channel).value);
                ShowTrackBarValue(tbHysterese[i], (object)dms_interface.GetSSCConfiguration_Hysterese(channel).value, 0, 65535);

                _PARAMETERS.ST_ISDU_OBJ advanced = dms_interface.GetSSCAdvancedConfiguration(channel);
                if (advanced.RecodrItems != null)
                {
                    // Subindex 1 holds the window half width and subindex 2 the movement delta; a
                    // missing subindex yields null, and ShowTrackBarValue then leaves that track
                    // bar as it is.
                    ShowTrackBarValue(tbWindowHalfWidth[i], (object)advanced.RecodrItems.FirstOrDefault(p => p.i_subindex == 1)?.value, 0, 99999);
                    ShowTrackBarValue(tbMovementDelta[i], (object)advanced.RecodrItems.FirstOrDefault(p => p.i_subindex == 2)?.value, 0, 99999);
                }
            }
            bFilling = false;
        }

        private void ShowComboValue(ComboBox cmb, object value)
        {
            if (value == null) return;
            // Matches on the ComboItem value, not the text; if no item carries the device value,
            // the box ends up with no selection.
            cmb.SelectedItem = cmb.Items.Cast<ControlsUtilityFunktions.ComboItem>().FirstOrDefault(item => item.value == Convert.ToInt32(value));
        }

        private void ShowTrackBarValue(TrackBarWithHeaderAndDisplay tb, object value, double low, double high)
        {
            if (value == null) return;
            tb.SetValueAndLimits(low, Convert.ToDouble(value), high);
        }

        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler is shared by both boxes; the array position gives the column, so index 0
            // means channel 1.
            int i = Array.IndexOf(cmbMode, sender);
            if (bFilling || cmbMode[i].SelectedItem == null) return;
            dms_interface.GetSSCConfiguration(i + 1);
            dms_interface.SetSSCConfiguration_Mode(i + 1, (cmbMode[i].SelectedItem as ControlsUtilityFunktions.ComboItem).value);
        }

        private void cmbLogic_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = Array.IndexOf(cmbLogic, sender);
            if (bFilling || cmbLogic[i].SelectedItem == null) return;
            dms_interface.GetSSCConfiguration(i + 1);
            dms_interface.SetSSCConfiguration_Logic(i + 1, (cmbLogic[i].SelectedItem as ControlsUtilityFunktions.ComboItem).value);
        }

        private void Expert_DMS_Config_Resize(object sender, EventArgs e)
        {
            // Skips zero client sizes, which would otherwise give a font size of 0.
            if (this.ClientSize == new Size(0, 0)) return;

            // The font size follows the height relative to the designed 519 pixels: 519 gives 14
            // and 259.5 gives 7.
            Font font = ControlsUtilityFunktions.CreateNewFont(this.ClientSize.Height / 519f * 14f, 1f, FontStyle.Regular);
            foreach (Control c in tl_Config.Controls)
            {
                if (c is TrackBarWithHeaderAndDisplay)
                    (c as TrackBarWithHeaderAndDisplay).CaptionFont = font;
                else
                    c.Font = font;
            }
        }

        /// <summary>
        /// The copy channel = i + 1 is made inside the loop because each track bar callback must
        /// keep its own channel number; the shared loop variable would be 2 in every callback once
        /// the loop has ended.
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_Config = new TableLayoutPanel();
            this.tl_Config.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_Config
            // 
            this.tl_Config.ColumnCount = 2;
            this.tl_Config.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tl_Config.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tl_Config.RowCount = 6;
            this.tl_Config.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_Config.RowStyles.Add(new RowStyle(SizeType.Percent, 12F));
            this.tl_Config.RowStyles.Add(new RowStyle(SizeType.Percent, 12F));
            this.tl_Config.RowStyles.Add(new RowStyle(SizeType.Percent, 22F));
            this.tl_Config.RowStyles.Add(new RowStyle(SizeType.Percent, 22F));
            this.tl_Config.RowStyles.Add(new RowStyle(SizeType.Percent, 22F));
            this.tl_Config.Dock = DockStyle.Fill;
            this.tl_Config.Name = "tl_Config";
            for (int i = 0; i < 2; i++)
            {
                this.lblChannel[i] = new Label() { Name = "lblChannel" + (i + 1), Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter };
                this.cmbMode[i] = new ComboBox() { Name = "cmbMode" + (i + 1), Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
                foreach (E_SSC_Mods mode in Enum.GetValues(typeof(E_SSC_Mods)))
                    this.cmbMode[i].Items.Add(new ControlsUtilityFunktions.ComboItem(mode.ToString(), (int)mode, null));
                this.cmbMode[i].SelectedIndexChanged += new EventHandler(this.cmbMode_SelectedIndexChanged);
                this.cmbLogic[i] = new ComboBox() { Name = "cmbLogic" + (i + 1), Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
                this.cmbLogic[i].Items.Add(new ControlsUtilityFunktions.ComboItem("high active", 0, null));
                this.cmbLogic[i].Items.Add(new ControlsUtilityFunktions.ComboItem("low active", 1, null));
                this.cmbLogic[i].SelectedIndexChanged += new EventHandler(this.cmbLogic_SelectedIndexChanged);
                int channel = i + 1;
                this.tbHysterese[i] = new TrackBarWithHeaderAndDisplay((v, p) => { dms_interface.GetSSCConfiguration(channel); dms_interface.SetSSCConfiguration_Hysterese(channel, (int)v); }) { Name = "tbHysterese" + channel, Dock = DockStyle.Fill, FontSizeRecalc = false, ValueFormat = "{0:0}" };
                this.tbWindowHalfWidth[i] = new TrackBarWithHeaderAndDisplay((v, p) => dms_interface.SetSSCWindowHalfWidth(channel, (int)v)) { Name = "tbWindowHalfWidth" + channel, Dock = DockStyle.Fill, FontSizeRecalc = false, ValueFormat = "{0:0}" };
                this.tbMovementDelta[i] = new TrackBarWithHeaderAndDisplay((v, p) => dms_interface.SetSSCMovementDelta(channel, (int)v)) { Name = "tbMovementDelta" + channel, Dock = DockStyle.Fill, FontSizeRecalc = false, ValueFormat = "{0:0}" };
                this.tl_Config.Controls.Add(this.lblChannel[i], i, 0);
                this.tl_Config.Controls.Add(this.cmbMode[i], i, 1);
                this.tl_Config.Controls.Add(this.cmbLogic[i], i, 2);
                this.tl_Config.Controls.Add(this.tbHysterese[i], i, 3);
                this.tl_Config.Controls.Add(this.tbWindowHalfWidth[i], i, 4);
                this.tl_Config.Controls.Add(this.tbMovementDelta[i], i, 5);
            }
            // 
            // Expert_DMS_Config
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_Config);
            this.Name = "Expert_DMS_Config";
            this.Size = new Size(500, 519);
            this.Resize += new EventHandler(this.Expert_DMS_Config_Resize);
            this.tl_Config.ResumeLayout(false);
            this.ResumeLayout(false);
            ChangeFormLanguage();
        }
    }
}
