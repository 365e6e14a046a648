/*
 * Teaches the DMS switching channels through the shared DMS_Interface instance, always for the
 * channel picked in cmbChannel. On load, the channel box shows the device's V_TeachSelect with
 * bFilling set, so that value is not written back. Choosing a channel, dragging a set point or
 * pressing a teach button sends the change to the device. The channel change and both teach
 * buttons then rerun UpdateValues, which reads the set points and teach result again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Utility;

namespace CALDEREN.Expert
{
    /// <summary>
    /// Teaching of the DMS switching channels: the channel to teach (V_TeachSelect), its set points
    /// SP1/SP2 (V_SSC1xParameter), the teach commands for SP1/SP2 and the teach result
    /// (V_TeachResult).
    /// </summary>
    public class Expert_DMS_Teaching : UserControl, ILanguageChangable
    {
        private readonly DMS_Interface dms_interface = DMS_Interface.GetInstance();
        private readonly languages _lang = languages.GetInstance();

        private TableLayoutPanel tl_Teach;
        private ComboBox cmbChannel;
        private TrackBarWithHeaderAndDisplay tbSp1;
        private TrackBarWithHeaderAndDisplay tbSp2;
        private ButtonWithLable btnTeachSp1;
        private ButtonWithLable btnTeachSp2;
        private Label lblTeachResult;

        /// <summary>
        /// Set while the device values are shown, so the channel box writes nothing back.
        /// </summary>
        private bool bFilling = false;

        public Expert_DMS_Teaching()
        {
            InitializeComponent();
        }

        public void ChangeFormLanguage()
        {
            tbSp1.Caption = _lang.GetLanguageText("localisetiontext_ssc_setpoint") + " 1";
            tbSp2.Caption = _lang.GetLanguageText("localisetiontext_ssc_setpoint") + " 2";
            btnTeachSp1.Text = _lang.GetLanguageText("localisetiontext_button_teach") + " SP1";
            btnTeachSp2.Text = _lang.GetLanguageText("localisetiontext_button_teach") + " SP2";
        }

        private void Expert_DMS_Teaching_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            bFilling = true;
            // V_TeachSelect names the channel; 1 is SSC1.1, every other value SSC1.2.
            cmbChannel.SelectedIndex = dms_interface.GetSSCTeachSelect() == 1 ? 0 : 1;
            bFilling = false;
            // Called directly because the channel handler returned early while bFilling was set.
            UpdateValues();
        }

        private int Channel
        {
            // Gives 0 while no entry is selected yet (SelectedIndex -1); the set point callbacks
            // also read it at the moment they fire.
            get { return cmbChannel.SelectedIndex + 1; }
        }

        /// <summary>
        /// Shows the set points of the selected channel and the last teach result.
        /// </summary>
        private void UpdateValues()
        {
            _PARAMETERS.ST_ISDU_OBJ sp1, sp2;
            dms_interface.GetSSCChanelParameterTeach(Channel, out sp1, out sp2);
            if (sp1 != null && sp1.value != null) tbSp1.SetValueAndLimits(-2147482879d, (double)sp1.value, 2147482879d);
            if (sp2 != null && sp2.value != null) tbSp2.SetValueAndLimits(-2147482879d, (double)sp2.value, 2147482879d);
            // Shown as the result text followed by its numeric value in brackets.
            lblTeachResult.Text = dms_interface.GetSSCTeachResult() + " (" + dms_interface.GetSSCTeachResultValue().ToString() + ")";
        }

        private void cmbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bFilling) return;
            // Selects the channel on the device first, so the values read next belong to it.
            dms_interface.SetSSCTeachSelect(Channel);
            UpdateValues();
        }

        private void btnTeachSp1_Click(object sender, EventArgs e)
        {
            dms_interface.SetSSCTeachCommand(1);
            // Rereads the set points and result so the taught SP1 appears right away.
            UpdateValues();
        }

        private void btnTeachSp2_Click(object sender, EventArgs e)
        {
            dms_interface.SetSSCTeachCommand(2);
            UpdateValues();
        }

        private void Expert_DMS_Teaching_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new Size(0, 0)) return;

            // Same scaling as the config page: font size is 14 × height / 519.
            Font font = ControlsUtilityFunktions.CreateNewFont(this.ClientSize.Height / 519f * 14f, 1f, FontStyle.Regular);
            foreach (Control c in tl_Teach.Controls)
            {
                if (c is TrackBarWithHeaderAndDisplay)
                    (c as TrackBarWithHeaderAndDisplay).CaptionFont = font;
                else
                    c.Font = font;
            }
        }

        private void InitializeComponent()
        {
            this.tl_Teach = new TableLayoutPanel();
            this.cmbChannel = new ComboBox();
            this.tbSp1 = new TrackBarWithHeaderAndDisplay((v, p) => dms_interface.SetSSCParameterTeachValue(Channel, (int)v, 1));
            this.tbSp2 = new TrackBarWithHeaderAndDisplay((v, p) => dms_interface.SetSSCParameterTeachValue(Channel, (int)v, 2));
            this.btnTeachSp1 = new ButtonWithLable();
            this.btnTeachSp2 = new ButtonWithLable();
            this.lblTeachResult = new Label();
            this.tl_Teach.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_Teach
            // 
            this.tl_Teach.ColumnCount = 2;
            this.tl_Teach.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tl_Teach.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tl_Teach.RowCount = 5;
            this.tl_Teach.RowStyles.Add(new RowStyle(SizeType.Percent, 12F));
            this.tl_Teach.RowStyles.Add(new RowStyle(SizeType.Percent, 24F));
            this.tl_Teach.RowStyles.Add(new RowStyle(SizeType.Percent, 24F));
            this.tl_Teach.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tl_Teach.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tl_Teach.Dock = DockStyle.Fill;
            this.tl_Teach.Name = "tl_Teach";
            this.tl_Teach.Controls.Add(this.cmbChannel, 0, 0);
            this.tl_Teach.SetColumnSpan(this.cmbChannel, 2);
            this.tl_Teach.Controls.Add(this.tbSp1, 0, 1);
            this.tl_Teach.SetColumnSpan(this.tbSp1, 2);
            this.tl_Teach.Controls.Add(this.tbSp2, 0, 2);
            this.tl_Teach.SetColumnSpan(this.tbSp2, 2);
            this.tl_Teach.Controls.Add(this.btnTeachSp1, 0, 3);
            this.tl_Teach.Controls.Add(this.btnTeachSp2, 1, 3);
            this.tl_Teach.Controls.Add(this.lblTeachResult, 0, 4);
            this.tl_Teach.SetColumnSpan(this.lblTeachResult, 2);
            // 
            // cmbChannel
            // 
            this.cmbChannel.Dock = DockStyle.Fill;
            this.cmbChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbChannel.Items.AddRange(new object[] { "SSC1.1", "SSC1.2" });
            this.cmbChannel.Name = "cmbChannel";
            this.cmbChannel.SelectedIndexChanged += new EventHandler(this.cmbChannel_SelectedIndexChanged);
            // 
            // tbSp1, tbSp2
            // 
            this.tbSp1.Dock = this.tbSp2.Dock = DockStyle.Fill;
            this.tbSp1.FontSizeRecalc = this.tbSp2.FontSizeRecalc = false;
            this.tbSp1.ValueFormat = this.tbSp2.ValueFormat = "{0:0}";
            this.tbSp1.Name = "tbSp1";
            this.tbSp2.Name = "tbSp2";
            // 
            // btnTeachSp1, btnTeachSp2
            // 
            this.btnTeachSp1.Dock = this.btnTeachSp2.Dock = DockStyle.Fill;
            this.btnTeachSp1.ForeColor = this.btnTeachSp2.ForeColor = Color.White;
            this.btnTeachSp1.Name = "btnTeachSp1";
            this.btnTeachSp2.Name = "btnTeachSp2";
            this.btnTeachSp1.Click += new EventHandler(this.btnTeachSp1_Click);
            this.btnTeachSp2.Click += new EventHandler(this.btnTeachSp2_Click);
            // 
            // lblTeachResult
            // 
            this.lblTeachResult.Dock = DockStyle.Fill;
            this.lblTeachResult.ForeColor = Color.White;
            this.lblTeachResult.Name = "lblTeachResult";
            this.lblTeachResult.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Expert_DMS_Teaching
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_Teach);
            this.Name = "Expert_DMS_Teaching";
            this.Size = new Size(500, 519);
            this.Load += new EventHandler(this.Expert_DMS_Teaching_Load);
            this.Resize += new EventHandler(this.Expert_DMS_Teaching_Resize);
            this.tl_Teach.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
