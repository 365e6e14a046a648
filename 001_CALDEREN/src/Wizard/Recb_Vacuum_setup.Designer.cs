namespace CALDEREN.Wizard
{
    partial class Recb_Vacuum_setup
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tlVacuumSetup = new System.Windows.Forms.TableLayoutPanel();
            this.btnDefaultSettings = new CALDEREN.Layouts.ButtonWithLable();
            this.tbRp2Value = new CALDEREN.Layouts.TrackBarWithHeaderDisplayAndUnit();
            this.tbSp2Value = new CALDEREN.Layouts.TrackBarWithHeaderDisplayAndUnit();
            this.stepStatePartPresent = new CALDEREN.Layouts.StatusButton();
            this.lblStep2_2Coment = new System.Windows.Forms.Label();
            this.lblStep2_1Coment = new System.Windows.Forms.Label();
            this.pointCircle1 = new CALDEREN.Layouts.PointCircle();
            this.WizardPumpCommon = new CALDEREN.Wizard.Wizard_Pump_Common();
            this.tbRp1Value = new CALDEREN.Layouts.TrackBarWithHeaderDisplayAndUnit();
            this.tlVacuumSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlVacuumSetup
            // 
            this.tlVacuumSetup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlVacuumSetup.ColumnCount = 8;
            this.tlVacuumSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlVacuumSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlVacuumSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlVacuumSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlVacuumSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tlVacuumSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlVacuumSetup.Controls.Add(this.btnDefaultSettings, 3, 6);
            this.tlVacuumSetup.Controls.Add(this.tbRp2Value, 2, 8);
            this.tlVacuumSetup.Controls.Add(this.tbSp2Value, 2, 6);
            this.tlVacuumSetup.Controls.Add(this.stepStatePartPresent, 7, 4);
            this.tlVacuumSetup.Controls.Add(this.lblStep2_2Coment, 2, 2);
            this.tlVacuumSetup.Controls.Add(this.lblStep2_1Coment, 2, 1);
            this.tlVacuumSetup.Controls.Add(this.pointCircle1, 1, 1);
            this.tlVacuumSetup.Controls.Add(this.WizardPumpCommon, 1, 0);
            this.tlVacuumSetup.Controls.Add(this.tbRp1Value, 2, 4);
            this.tlVacuumSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlVacuumSetup.Location = new System.Drawing.Point(0, 0);
            this.tlVacuumSetup.Name = "tlVacuumSetup";
            this.tlVacuumSetup.RowCount = 11;
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.9F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.1F));
            this.tlVacuumSetup.Size = new System.Drawing.Size(1009, 624);
            this.tlVacuumSetup.TabIndex = 1;
            // 
            // btnDefaultSettings
            // 
            this.btnDefaultSettings.AnimationCurtainEnabled = false;
            this.btnDefaultSettings.AnimationRippleEnabled = true;
            this.btnDefaultSettings.BackColor = System.Drawing.Color.FromArgb(150, 196, 230);
            this.btnDefaultSettings.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnDefaultSettings.BorderWidth = 3;
            this.btnDefaultSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDefaultSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefaultSettings.ForeColor = System.Drawing.Color.White;
            this.btnDefaultSettings.ImageDockStyle = System.Windows.Forms.DockStyle.Left;
            this.btnDefaultSettings.ImagePadding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnDefaultSettings.Location = new System.Drawing.Point(605, 500);
            this.btnDefaultSettings.Name = "btnDefaultSettings";
            this.btnDefaultSettings.Padding = new System.Windows.Forms.Padding(5);
            this.tlVacuumSetup.SetRowSpan(this.btnDefaultSettings, 3);
            this.btnDefaultSettings.Size = new System.Drawing.Size(195, 87);
            this.btnDefaultSettings.TabIndex = 47;
            this.btnDefaultSettings.Text = "restore default settings";
            this.btnDefaultSettings.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnDefaultSettings.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnDefaultSettings.Click += new System.EventHandler(this.btnDefaultSettings_Click);
            // 
            // tbRp2Value
            // 
            this.tbRp2Value._valFaktor = 1F;
            this.tbRp2Value.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbRp2Value.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbRp2Value.Caption = "caption";
            this.tbRp2Value.CaptionBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbRp2Value.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 16.0625F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlVacuumSetup.SetColumnSpan(this.tbRp2Value, 3);
            this.tbRp2Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRp2Value.FontSizeRecalc = true;
            this.tbRp2Value.Location = new System.Drawing.Point(103, 562);
            this.tbRp2Value.Name = "tbRp2Value";
            this.tlVacuumSetup.SetRowSpan(this.tbRp2Value, 2);
            this.tbRp2Value.Size = new System.Drawing.Size(496, 55);
            this.tbRp2Value.Style = CALDEREN.Themes.Theme.E_Tacker_Style.e_round;
            this.tbRp2Value.TabIndex = 46;
            this.tbRp2Value.ToolTipText = "";
            this.tbRp2Value.TrackbarBoarderWidth = 1;
            this.tbRp2Value.TrackBarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRp2Value.TrackerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tbRp2Value.Unit = "unit";
            this.tbRp2Value.UnitFont = new System.Drawing.Font("Microsoft Sans Serif", 16.0625F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbRp2Value.Value = 1D;
            this.tbRp2Value.ValueBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbRp2Value.ValueBoarderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tbRp2Value.ValueBoarderWidth = 1;
            this.tbRp2Value.ValueFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRp2Value.ValueForeColor = System.Drawing.Color.White;
            this.tbRp2Value.ValueFormat = "{0:0.00}";
            this.tbRp2Value.ValueHighLimit = 10F;
            this.tbRp2Value.ValueLowLimit = 0F;
            this.tbRp2Value.ValueNotAcquiredBoarderColor = System.Drawing.Color.FromArgb(223, 147, 49);
            this.tbRp2Value.ValueTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbSp2Value
            // 
            this.tbSp2Value._valFaktor = 1F;
            this.tbSp2Value.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbSp2Value.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbSp2Value.Caption = "caption";
            this.tbSp2Value.CaptionBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbSp2Value.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 16.6875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlVacuumSetup.SetColumnSpan(this.tbSp2Value, 3);
            this.tbSp2Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSp2Value.FontSizeRecalc = true;
            this.tbSp2Value.Location = new System.Drawing.Point(103, 500);
            this.tbSp2Value.Name = "tbSp2Value";
            this.tlVacuumSetup.SetRowSpan(this.tbSp2Value, 2);
            this.tbSp2Value.Size = new System.Drawing.Size(496, 56);
            this.tbSp2Value.Style = CALDEREN.Themes.Theme.E_Tacker_Style.e_round;
            this.tbSp2Value.TabIndex = 45;
            this.tbSp2Value.ToolTipText = "";
            this.tbSp2Value.TrackbarBoarderWidth = 1;
            this.tbSp2Value.TrackBarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSp2Value.TrackerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tbSp2Value.Unit = "unit";
            this.tbSp2Value.UnitFont = new System.Drawing.Font("Microsoft Sans Serif", 16.6875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbSp2Value.Value = 1D;
            this.tbSp2Value.ValueBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbSp2Value.ValueBoarderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tbSp2Value.ValueBoarderWidth = 1;
            this.tbSp2Value.ValueFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSp2Value.ValueForeColor = System.Drawing.Color.White;
            this.tbSp2Value.ValueFormat = "{0:0.00}";
            this.tbSp2Value.ValueHighLimit = 10F;
            this.tbSp2Value.ValueLowLimit = 0F;
            this.tbSp2Value.ValueNotAcquiredBoarderColor = System.Drawing.Color.FromArgb(223, 147, 49);
            this.tbSp2Value.ValueTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // stepStatePartPresent
            // 
            this.stepStatePartPresent.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.stepStatePartPresent.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.stepStatePartPresent.BorderWidth = 3;
            this.stepStatePartPresent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepStatePartPresent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepStatePartPresent.ForeColor = System.Drawing.Color.White;
            this.stepStatePartPresent.Location = new System.Drawing.Point(924, 435);
            this.stepStatePartPresent.Margin = new System.Windows.Forms.Padding(0);
            this.stepStatePartPresent.Name = "stepStatePartPresent";
            this.tlVacuumSetup.SetRowSpan(this.stepStatePartPresent, 3);
            this.stepStatePartPresent.Size = new System.Drawing.Size(85, 93);
            this.stepStatePartPresent.StatusColor = System.Drawing.Color.White;
            this.stepStatePartPresent.StatusText = null;
            this.stepStatePartPresent.TabIndex = 42;
            this.stepStatePartPresent.Text = "Part";
            this.stepStatePartPresent.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.stepStatePartPresent.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // lblStep2_2Coment
            // 
            this.lblStep2_2Coment.AutoSize = true;
            this.tlVacuumSetup.SetColumnSpan(this.lblStep2_2Coment, 5);
            this.lblStep2_2Coment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep2_2Coment.ForeColor = System.Drawing.Color.White;
            this.lblStep2_2Coment.Location = new System.Drawing.Point(103, 345);
            this.lblStep2_2Coment.Margin = new System.Windows.Forms.Padding(3);
            this.lblStep2_2Coment.Name = "lblStep2_2Coment";
            this.tlVacuumSetup.SetRowSpan(this.lblStep2_2Coment, 2);
            this.lblStep2_2Coment.Size = new System.Drawing.Size(818, 87);
            this.lblStep2_2Coment.TabIndex = 34;
            this.lblStep2_2Coment.Text = "coment";
            this.lblStep2_2Coment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStep2_1Coment
            // 
            this.lblStep2_1Coment.AutoSize = true;
            this.tlVacuumSetup.SetColumnSpan(this.lblStep2_1Coment, 5);
            this.lblStep2_1Coment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep2_1Coment.ForeColor = System.Drawing.Color.White;
            this.lblStep2_1Coment.Location = new System.Drawing.Point(103, 283);
            this.lblStep2_1Coment.Margin = new System.Windows.Forms.Padding(3);
            this.lblStep2_1Coment.Name = "lblStep2_1Coment";
            this.lblStep2_1Coment.Size = new System.Drawing.Size(818, 56);
            this.lblStep2_1Coment.TabIndex = 33;
            this.lblStep2_1Coment.Text = "coment";
            this.lblStep2_1Coment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pointCircle1
            // 
            this.pointCircle1.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.pointCircle1.BorderColor = System.Drawing.Color.White;
            this.pointCircle1.BorderWidth = 3;
            this.pointCircle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointCircle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pointCircle1.ForeColor = System.Drawing.Color.White;
            this.pointCircle1.Location = new System.Drawing.Point(53, 283);
            this.pointCircle1.Name = "pointCircle1";
            this.pointCircle1.Size = new System.Drawing.Size(44, 56);
            this.pointCircle1.TabIndex = 31;
            this.pointCircle1.Text = "2";
            // 
            // WizardPumpCommon
            // 
            this.WizardPumpCommon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.WizardPumpCommon.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tlVacuumSetup.SetColumnSpan(this.WizardPumpCommon, 7);
            this.WizardPumpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WizardPumpCommon.Location = new System.Drawing.Point(53, 3);
            this.WizardPumpCommon.Name = "WizardPumpCommon";
            this.WizardPumpCommon.Size = new System.Drawing.Size(953, 274);
            this.WizardPumpCommon.TabIndex = 32;
            // 
            // tbRp1Value
            // 
            this.tbRp1Value._valFaktor = 1F;
            this.tbRp1Value.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbRp1Value.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbRp1Value.Caption = "caption";
            this.tbRp1Value.CaptionBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbRp1Value.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 16.6875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlVacuumSetup.SetColumnSpan(this.tbRp1Value, 3);
            this.tbRp1Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRp1Value.FontSizeRecalc = true;
            this.tbRp1Value.Location = new System.Drawing.Point(103, 438);
            this.tbRp1Value.Name = "tbRp1Value";
            this.tlVacuumSetup.SetRowSpan(this.tbRp1Value, 2);
            this.tbRp1Value.Size = new System.Drawing.Size(496, 56);
            this.tbRp1Value.Style = CALDEREN.Themes.Theme.E_Tacker_Style.e_round;
            this.tbRp1Value.TabIndex = 44;
            this.tbRp1Value.ToolTipText = "";
            this.tbRp1Value.TrackbarBoarderWidth = 1;
            this.tbRp1Value.TrackBarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRp1Value.TrackerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tbRp1Value.Unit = "unit";
            this.tbRp1Value.UnitFont = new System.Drawing.Font("Microsoft Sans Serif", 16.6875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbRp1Value.Value = 1D;
            this.tbRp1Value.ValueBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbRp1Value.ValueBoarderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tbRp1Value.ValueBoarderWidth = 1;
            this.tbRp1Value.ValueFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRp1Value.ValueForeColor = System.Drawing.Color.White;
            this.tbRp1Value.ValueFormat = "{0:0.00}";
            this.tbRp1Value.ValueHighLimit = 10F;
            this.tbRp1Value.ValueLowLimit = 0F;
            this.tbRp1Value.ValueNotAcquiredBoarderColor = System.Drawing.Color.FromArgb(223, 147, 49);
            this.tbRp1Value.ValueTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Recb_Vacuum_setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tlVacuumSetup);
            this.Name = "Recb_Vacuum_setup";
            this.Size = new System.Drawing.Size(1009, 624);
            this.Load += new System.EventHandler(this.Rcbe_Vacuum_setup_Load);
            this.VisibleChanged += new System.EventHandler(this.Rcbe_Vacuum_setup_VisibleChanged);
            this.Resize += new System.EventHandler(this.Rcbe_Vacuum_setup_Resize);
            this.tlVacuumSetup.ResumeLayout(false);
            this.tlVacuumSetup.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlVacuumSetup;
        private System.Windows.Forms.Label lblStep2_2Coment;
        private System.Windows.Forms.Label lblStep2_1Coment;
        private CALDEREN.Layouts.StatusButton stepStatePartPresent;
        private CALDEREN.Layouts.TrackBarWithHeaderDisplayAndUnit tbRp1Value;
        private CALDEREN.Layouts.TrackBarWithHeaderDisplayAndUnit tbRp2Value;
        private CALDEREN.Layouts.TrackBarWithHeaderDisplayAndUnit tbSp2Value;
        private CALDEREN.Layouts.ButtonWithLable btnDefaultSettings;
    }
}
