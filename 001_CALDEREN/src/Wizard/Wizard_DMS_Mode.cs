/*
 * Edits the switching mode, logic and hysteresis of the channel given by iSscActiveNum and writes
 * each change straight to the device. The constructor fills the mode list from E_SSC_Mods and the
 * logic list with two placeholders that ChangeFormLanguage then labels. There is no Load handler,
 * so the owner must set iSscActiveNum and then call FillControls. FillControls loads the channel's
 * configuration once and sets the controls with bFilling raised, so their change handlers send
 * nothing. Each handler reloads the configuration of its channel before calling the setter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Utility;

namespace CALDEREN.Wizard
{
    /// <summary>
    /// DMS wizard page of one switching channel (iSscActiveNum 1 = SSC1.1, 2 = SSC1.2): switching
    /// mode, logic and hysteresis of its SSC configuration, each written to the device when changed.
    /// </summary>
    public class Wizard_DMS_Mode : UserControl, ILanguageChangable
    {
        private TableLayoutPanel tl_Mode;
        private Label lblModeCaption;
        private Label lblLogicCaption;
        private Label lblHystereseCaption;
        private ComboBox cmbMode;
        private ComboBox cmbLogic;
        private NumericUpDown nudHysterese;

        private DMS_Interface _dms_interface = DMS_Interface.GetInstance();
        private languages _lang = languages.GetInstance();
        private IContainer components = null;

        /// <summary>
        /// The switching channel this page edits.
        /// </summary>
        public int iSscActiveNum { get; set; }

        /// <summary>
        /// Set while the controls show the device values, so that filling them writes nothing.
        /// </summary>
        private bool bFilling = false;

        public Wizard_DMS_Mode()
        {
            InitializeComponent();
            foreach (DMS_Interface.E_SSC_Mods mode in Enum.GetValues(typeof(DMS_Interface.E_SSC_Mods)))
                cmbMode.Items.Add(new ControlsUtilityFunktions.ComboItem(mode.ToString().Replace('_', ' '), (int)mode, null));
            // Two empty entries so that ChangeFormLanguage can replace them by index: index 0
            // becomes high active and index 1 low active.
            cmbLogic.Items.AddRange(new object[] { "", "" });
            ChangeFormLanguage();
        }

        public void ChangeFormLanguage()
        {
            lblModeCaption.Text = _lang.GetLanguageText("localisetiontext_ssc_mode");
            lblLogicCaption.Text = _lang.GetLanguageText("localisetiontext_ssc_logic");
            lblHystereseCaption.Text = _lang.GetLanguageText("localisetiontext_hysteresis");
            bFilling = true;
            // The selection is saved and restored around the text replacement; because bFilling is
            // set, restoring it writes nothing to the device.
            int logic = cmbLogic.SelectedIndex;
            cmbLogic.Items[0] = _lang.GetLanguageText("localisetiontext_ssc_logic_high_active");
            cmbLogic.Items[1] = _lang.GetLanguageText("localisetiontext_ssc_logic_low_active");
            cmbLogic.SelectedIndex = logic;
            bFilling = false;
        }

        /// <summary>
        /// Shows the channel's configuration as the device holds it.
        /// </summary>
        public void FillControls()
        {
            bFilling = true;
            // Loads the channel's configuration, which the getters below read.
            _dms_interface.GetSSCConfiguration(iSscActiveNum);

            // A null mode counts as 0; if no item carries the value, the selection stays cleared.
            int mode = Convert.ToInt32(_dms_interface.GetSSCConfiguration_Mode(iSscActiveNum).value ?? 0);
            cmbMode.SelectedIndex = -1;
            for (int i = 0; i < cmbMode.Items.Count; i++)
            {
                if ((cmbMode.Items[i] as ControlsUtilityFunktions.ComboItem).value == mode)
                    cmbMode.SelectedIndex = i;
            }

            int logic = Convert.ToInt32(_dms_interface.GetSSCConfiguration_Logic(iSscActiveNum).value ?? 0);
            // The logic value is used as the index into cmbLogic, so 0 selects high active and 1
            // low active; a value of 2 or more clears the selection.
            cmbLogic.SelectedIndex = logic < cmbLogic.Items.Count ? logic : -1;

            // A null hysteresis shows as 0; a value above 65535 makes NumericUpDown throw.
            nudHysterese.Value = Convert.ToDecimal(_dms_interface.GetSSCConfiguration_Hysterese(iSscActiveNum).value ?? 0);
            bFilling = false;
        }

        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bFilling && cmbMode.SelectedItem is ControlsUtilityFunktions.ComboItem item)
            {
                // The setters write to the channel whose configuration was loaded last.
                _dms_interface.GetSSCConfiguration(iSscActiveNum);
                _dms_interface.SetSSCConfiguration_Mode(iSscActiveNum, item.value);
            }
        }

        private void cmbLogic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection, index -1, is not written.
            if (!bFilling && cmbLogic.SelectedIndex >= 0)
            {
                _dms_interface.GetSSCConfiguration(iSscActiveNum);
                // The selected index is the logic value itself, the same mapping FillControls
                // reads.
                _dms_interface.SetSSCConfiguration_Logic(iSscActiveNum, cmbLogic.SelectedIndex);
            }
        }

        private void nudHysterese_ValueChanged(object sender, EventArgs e)
        {
            if (!bFilling)
            {
                _dms_interface.GetSSCConfiguration(iSscActiveNum);
                _dms_interface.SetSSCConfiguration_Hysterese(iSscActiveNum, (int)nudHysterese.Value);
            }
        }

        private void Wizard_DMS_Mode_Resize(object sender, EventArgs e)
        {
            // A zero client size would give zero font sizes.
            if (ClientSize == new Size(0, 0)) return;

            // 16 pt at the page height of 519 px.
            Font font = ControlsUtilityFunktions.CreateNewFont(16f * ClientSize.Height / 519f, 1f, FontStyle.Regular);
            foreach (Control c in tl_Mode.Controls)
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

        private void InitializeComponent()
        {
            tl_Mode = new TableLayoutPanel();
            lblModeCaption = new Label();
            lblLogicCaption = new Label();
            lblHystereseCaption = new Label();
            cmbMode = new ComboBox();
            cmbLogic = new ComboBox();
            nudHysterese = new NumericUpDown();
            tl_Mode.SuspendLayout();
            SuspendLayout();
            // 
            // tl_Mode
            // 
            tl_Mode.ColumnCount = 4;
            tl_Mode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            tl_Mode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tl_Mode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tl_Mode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22F));
            tl_Mode.Controls.Add(lblModeCaption, 1, 1);
            tl_Mode.Controls.Add(cmbMode, 2, 1);
            tl_Mode.Controls.Add(lblLogicCaption, 1, 2);
            tl_Mode.Controls.Add(cmbLogic, 2, 2);
            tl_Mode.Controls.Add(lblHystereseCaption, 1, 3);
            tl_Mode.Controls.Add(nudHysterese, 2, 3);
            tl_Mode.Dock = DockStyle.Fill;
            tl_Mode.Name = "tl_Mode";
            tl_Mode.RowCount = 5;
            tl_Mode.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            tl_Mode.RowStyles.Add(new RowStyle(SizeType.Percent, 12F));
            tl_Mode.RowStyles.Add(new RowStyle(SizeType.Percent, 12F));
            tl_Mode.RowStyles.Add(new RowStyle(SizeType.Percent, 12F));
            tl_Mode.RowStyles.Add(new RowStyle(SizeType.Percent, 54F));
            tl_Mode.Size = new Size(1054, 561);
            // 
            // captions
            // 
            foreach (Label lbl in new Label[] { lblModeCaption, lblLogicCaption, lblHystereseCaption })
            {
                lbl.Dock = DockStyle.Fill;
                lbl.ForeColor = Color.FromArgb(254, 254, 254);
                lbl.TextAlign = ContentAlignment.MiddleLeft;
            }
            lblModeCaption.Name = "lblModeCaption";
            lblLogicCaption.Name = "lblLogicCaption";
            lblHystereseCaption.Name = "lblHystereseCaption";
            // 
            // cmbMode
            // 
            cmbMode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMode.Name = "cmbMode";
            cmbMode.SelectedIndexChanged += new EventHandler(cmbMode_SelectedIndexChanged);
            // 
            // cmbLogic
            // 
            cmbLogic.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbLogic.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLogic.Name = "cmbLogic";
            cmbLogic.SelectedIndexChanged += new EventHandler(cmbLogic_SelectedIndexChanged);
            // 
            // nudHysterese
            // 
            nudHysterese.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            nudHysterese.Maximum = ushort.MaxValue;
            nudHysterese.Name = "nudHysterese";
            nudHysterese.ValueChanged += new EventHandler(nudHysterese_ValueChanged);
            // 
            // Wizard_DMS_Mode
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(56, 56, 56);
            Controls.Add(tl_Mode);
            Name = "Wizard_DMS_Mode";
            Size = new Size(1054, 561);
            Resize += new EventHandler(Wizard_DMS_Mode_Resize);
            tl_Mode.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
