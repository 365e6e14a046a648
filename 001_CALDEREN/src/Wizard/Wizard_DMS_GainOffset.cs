/*
 * Reads three signal conditioning settings from the device and writes each one back as soon as the
 * user changes it. On Load the captions are translated and FillControls copies the device values
 * into the combo box and the two numeric fields with bFilling set, so the change handlers that
 * fire during filling send nothing. After that each handler passes the new control value to the
 * matching DMS_Interface setter. Resize scales the font of the table's controls with the page
 * height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    /// <summary>
    /// DMS wizard page of the signal conditioning: analog gain (the IODD's single values), analog
    /// offset and ADC filter size, each written to the device when changed.
    /// </summary>
    public class Wizard_DMS_GainOffset : UserControl, ILanguageChangable
    {
        private TableLayoutPanel tl_GainOffset;
        private Label lblGainCaption;
        private Label lblOffsetCaption;
        private Label lblFilterSizeCaption;
        private ComboBox cmbGain;
        private NumericUpDown nudOffset;
        private NumericUpDown nudFilterSize;

        private DMS_Interface _dms_interface = DMS_Interface.GetInstance();
        private languages _lang = languages.GetInstance();
        private IContainer components = null;

        /// <summary>
        /// Set while the controls show the device values, so that filling them writes nothing.
        /// </summary>
        private bool bFilling = false;

        public Wizard_DMS_GainOffset()
        {
            InitializeComponent();
        }

        public void ChangeFormLanguage()
        {
            lblGainCaption.Text = _lang.GetLanguageText("localisetiontext_gain");
            lblOffsetCaption.Text = _lang.GetLanguageText("localisetiontext_analog_offset");
            lblFilterSizeCaption.Text = _lang.GetLanguageText("localisetiontext_filter_size");
        }

        /// <summary>
        /// Rebuilds the gain list from the parameter's single values, each item carrying the device
        /// text and the numeric value, and selects the item whose value equals the current gain;
        /// with no match, or with no single values, nothing is selected because Items.Clear resets
        /// the selection.
        /// </summary>
        private void FillControls()
        {
            bFilling = true;

            _PARAMETERS.ST_ISDU_OBJ gain = _dms_interface.GetSSCAnalogGain();
            cmbGain.Items.Clear();
            if (gain != null && gain.single_values is List<UIntegerValueT> gains)
            {
                foreach (UIntegerValueT item in gains)
                {
                    cmbGain.Items.Add(new ControlsUtilityFunktions.ComboItem(_dms_interface.GetDeviceCollectionText(item.Name.textId), (int)item.value, null));
                    if (gain.value != null && item.value == (ulong)gain.value)
                        cmbGain.SelectedIndex = cmbGain.Items.Count - 1;
                }
            }

            _PARAMETERS.ST_ISDU_OBJ offset = _dms_interface.GetSSCAnalogOffset();
            // NumericUpDown throws if the device value lies outside 0 to 65535, the range set in
            // InitializeComponent.
            if (offset != null && offset.value != null)
                nudOffset.Value = Convert.ToDecimal(offset.value);

            _PARAMETERS.ST_ISDU_OBJ filter = _dms_interface.GetFilterSize();
            if (filter != null && filter.value != null)
                nudFilterSize.Value = Convert.ToDecimal(filter.value);

            bFilling = false;
        }

        private void cmbGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bFilling && cmbGain.SelectedItem is ControlsUtilityFunktions.ComboItem item)
                _dms_interface.SetSSCAnalogGain((byte)item.value);
        }

        private void nudOffset_ValueChanged(object sender, EventArgs e)
        {
            if (!bFilling)
                _dms_interface.SetSSCAnalogOffset((ushort)nudOffset.Value);
        }

        private void nudFilterSize_ValueChanged(object sender, EventArgs e)
        {
            if (!bFilling)
                _dms_interface.SetFilterSize((ushort)nudFilterSize.Value);
        }

        /// <summary>
        /// Load runs when the page is first shown, so the controls show the device values read at
        /// that time.
        /// </summary>
        private void Wizard_DMS_GainOffset_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            FillControls();
        }

        private void Wizard_DMS_GainOffset_Resize(object sender, EventArgs e)
        {
            // A zero client size would give zero font sizes.
            if (ClientSize == new Size(0, 0)) return;

            // 16 pt at the page height of 519 px.
            Font font = ControlsUtilityFunktions.CreateNewFont(16f * ClientSize.Height / 519f, 1f, FontStyle.Regular);
            // Only the table's direct children, the three captions and three editors, get the new
            // font.
            foreach (Control c in tl_GainOffset.Controls)
                c.Font = font;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions sit in column 1 and editors in column 2 of rows 1 to 3; column 0, column 3, row
        /// 0 and row 4 stay empty as margins.
        /// </summary>
        private void InitializeComponent()
        {
            tl_GainOffset = new TableLayoutPanel();
            lblGainCaption = new Label();
            lblOffsetCaption = new Label();
            lblFilterSizeCaption = new Label();
            cmbGain = new ComboBox();
            nudOffset = new NumericUpDown();
            nudFilterSize = new NumericUpDown();
            tl_GainOffset.SuspendLayout();
            SuspendLayout();
            // 
            // tl_GainOffset
            // 
            tl_GainOffset.ColumnCount = 4;
            tl_GainOffset.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            tl_GainOffset.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tl_GainOffset.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tl_GainOffset.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22F));
            tl_GainOffset.Controls.Add(lblGainCaption, 1, 1);
            tl_GainOffset.Controls.Add(cmbGain, 2, 1);
            tl_GainOffset.Controls.Add(lblOffsetCaption, 1, 2);
            tl_GainOffset.Controls.Add(nudOffset, 2, 2);
            tl_GainOffset.Controls.Add(lblFilterSizeCaption, 1, 3);
            tl_GainOffset.Controls.Add(nudFilterSize, 2, 3);
            tl_GainOffset.Dock = DockStyle.Fill;
            tl_GainOffset.Name = "tl_GainOffset";
            tl_GainOffset.RowCount = 5;
            tl_GainOffset.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            tl_GainOffset.RowStyles.Add(new RowStyle(SizeType.Percent, 12F));
            tl_GainOffset.RowStyles.Add(new RowStyle(SizeType.Percent, 12F));
            tl_GainOffset.RowStyles.Add(new RowStyle(SizeType.Percent, 12F));
            tl_GainOffset.RowStyles.Add(new RowStyle(SizeType.Percent, 54F));
            tl_GainOffset.Size = new Size(1054, 561);
            // 
            // captions
            // 
            foreach (Label lbl in new Label[] { lblGainCaption, lblOffsetCaption, lblFilterSizeCaption })
            {
                lbl.Dock = DockStyle.Fill;
                lbl.ForeColor = Color.FromArgb(254, 254, 254);
                lbl.TextAlign = ContentAlignment.MiddleLeft;
            }
            lblGainCaption.Name = "lblGainCaption";
            lblOffsetCaption.Name = "lblOffsetCaption";
            lblFilterSizeCaption.Name = "lblFilterSizeCaption";
            // 
            // cmbGain
            // 
            cmbGain.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbGain.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGain.Name = "cmbGain";
            cmbGain.SelectedIndexChanged += new EventHandler(cmbGain_SelectedIndexChanged);
            // 
            // nudOffset
            // 
            nudOffset.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            nudOffset.Maximum = ushort.MaxValue;
            nudOffset.Name = "nudOffset";
            nudOffset.ValueChanged += new EventHandler(nudOffset_ValueChanged);
            // 
            // nudFilterSize
            // 
            nudFilterSize.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            nudFilterSize.Maximum = ushort.MaxValue;
            nudFilterSize.Name = "nudFilterSize";
            nudFilterSize.ValueChanged += new EventHandler(nudFilterSize_ValueChanged);
            // 
            // Wizard_DMS_GainOffset
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(56, 56, 56);
            Controls.Add(tl_GainOffset);
            Name = "Wizard_DMS_GainOffset";
            Size = new Size(1054, 561);
            Load += new EventHandler(Wizard_DMS_GainOffset_Load);
            Resize += new EventHandler(Wizard_DMS_GainOffset_Resize);
            tl_GainOffset.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
