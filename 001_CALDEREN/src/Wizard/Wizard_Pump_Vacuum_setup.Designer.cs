namespace CALDEREN.Wizard
{
    partial class Wizard_Pump_Vacuum_setup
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tlVacuumSetup = new System.Windows.Forms.TableLayoutPanel();
            this.stepStatePartPresent = new CALDEREN.Layouts.StatusButton();
            this.lblMeasurmentText = new System.Windows.Forms.Label();
            this.lblStep2_2Coment = new System.Windows.Forms.Label();
            this.lblStep2_1Coment = new System.Windows.Forms.Label();
            this.lblMeasurmentValue = new System.Windows.Forms.Label();
            this.pointCircle1 = new CALDEREN.Layouts.PointCircle();
            this.WizardPumpCommon = new Wizard_Pump_Common();
            this.tbH2Value = new CALDEREN.Layouts.TrackBarWithHeaderDisplayAndUnit();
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
            this.tlVacuumSetup.Controls.Add(this.stepStatePartPresent, 7, 4);
            this.tlVacuumSetup.Controls.Add(this.lblMeasurmentText, 2, 6);
            this.tlVacuumSetup.Controls.Add(this.lblStep2_2Coment, 2, 2);
            this.tlVacuumSetup.Controls.Add(this.lblStep2_1Coment, 2, 1);
            this.tlVacuumSetup.Controls.Add(this.lblMeasurmentValue, 4, 6);
            this.tlVacuumSetup.Controls.Add(this.pointCircle1, 1, 1);
            this.tlVacuumSetup.Controls.Add(this.WizardPumpCommon, 1, 0);
            this.tlVacuumSetup.Controls.Add(this.tbH2Value, 2, 7);
            this.tlVacuumSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlVacuumSetup.Location = new System.Drawing.Point(0, 0);
            this.tlVacuumSetup.Name = "tlVacuumSetup";
            this.tlVacuumSetup.RowCount = 9;
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tlVacuumSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tlVacuumSetup.Size = new System.Drawing.Size(1009, 624);
            this.tlVacuumSetup.TabIndex = 1;
            // 
            // stepStatePartPresent
            // 
            this.stepStatePartPresent.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.stepStatePartPresent.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.stepStatePartPresent.BorderWidth = 3;
            this.stepStatePartPresent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepStatePartPresent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepStatePartPresent.ForeColor = System.Drawing.Color.White;
            this.stepStatePartPresent.Location = new System.Drawing.Point(924, 436);
            this.stepStatePartPresent.Margin = new System.Windows.Forms.Padding(0);
            this.stepStatePartPresent.Name = "stepStatePartPresent";
            this.tlVacuumSetup.SetRowSpan(this.stepStatePartPresent, 3);
            this.stepStatePartPresent.Size = new System.Drawing.Size(85, 99);
            this.stepStatePartPresent.StatusColor = System.Drawing.Color.White;
            this.stepStatePartPresent.StatusText = null;
            this.stepStatePartPresent.TabIndex = 42;
            this.stepStatePartPresent.Text = "Part";
            this.stepStatePartPresent.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.stepStatePartPresent.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // lblMeasurmentText
            // 
            this.lblMeasurmentText.AutoSize = true;
            this.tlVacuumSetup.SetColumnSpan(this.lblMeasurmentText, 2);
            this.lblMeasurmentText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMeasurmentText.ForeColor = System.Drawing.Color.White;
            this.lblMeasurmentText.Location = new System.Drawing.Point(103, 501);
            this.lblMeasurmentText.Margin = new System.Windows.Forms.Padding(3);
            this.lblMeasurmentText.Name = "lblMeasurmentText";
            this.lblMeasurmentText.Size = new System.Drawing.Size(295, 31);
            this.lblMeasurmentText.TabIndex = 37;
            this.lblMeasurmentText.Text = "Measurment";
            this.lblMeasurmentText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStep2_2Coment
            // 
            this.lblStep2_2Coment.AutoSize = true;
            this.tlVacuumSetup.SetColumnSpan(this.lblStep2_2Coment, 5);
            this.lblStep2_2Coment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep2_2Coment.ForeColor = System.Drawing.Color.White;
            this.lblStep2_2Coment.Location = new System.Drawing.Point(103, 377);
            this.lblStep2_2Coment.Margin = new System.Windows.Forms.Padding(3);
            this.lblStep2_2Coment.Name = "lblStep2_2Coment";
            this.tlVacuumSetup.SetRowSpan(this.lblStep2_2Coment, 3);
            this.lblStep2_2Coment.Size = new System.Drawing.Size(818, 87);
            this.lblStep2_2Coment.TabIndex = 34;
            this.lblStep2_2Coment.Text = "coment";
            this.lblStep2_2Coment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStep2_1Coment
            // 
            this.lblStep2_1Coment.AutoSize = true;
            this.tlVacuumSetup.SetColumnSpan(this.lblStep2_1Coment, 4);
            this.lblStep2_1Coment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep2_1Coment.ForeColor = System.Drawing.Color.White;
            this.lblStep2_1Coment.Location = new System.Drawing.Point(103, 315);
            this.lblStep2_1Coment.Margin = new System.Windows.Forms.Padding(3);
            this.lblStep2_1Coment.Name = "lblStep2_1Coment";
            this.lblStep2_1Coment.Size = new System.Drawing.Size(697, 56);
            this.lblStep2_1Coment.TabIndex = 33;
            this.lblStep2_1Coment.Text = "coment";
            this.lblStep2_1Coment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMeasurmentValue
            // 
            this.lblMeasurmentValue.AutoSize = true;
            this.lblMeasurmentValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMeasurmentValue.ForeColor = System.Drawing.Color.White;
            this.lblMeasurmentValue.Location = new System.Drawing.Point(404, 501);
            this.lblMeasurmentValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblMeasurmentValue.Name = "lblMeasurmentValue";
            this.lblMeasurmentValue.Size = new System.Drawing.Size(195, 31);
            this.lblMeasurmentValue.TabIndex = 30;
            this.lblMeasurmentValue.Text = "mbar";
            this.lblMeasurmentValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pointCircle1
            // 
            this.pointCircle1.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.pointCircle1.BorderColor = System.Drawing.Color.White;
            this.pointCircle1.BorderWidth = 3;
            this.pointCircle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointCircle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pointCircle1.ForeColor = System.Drawing.Color.White;
            this.pointCircle1.Location = new System.Drawing.Point(53, 315);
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
            this.WizardPumpCommon.Size = new System.Drawing.Size(953, 306);
            this.WizardPumpCommon.TabIndex = 32;
            // 
            // tbH2Value
            // 
            this.tbH2Value._valFaktor = 1F;
            this.tbH2Value.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbH2Value.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbH2Value.Caption = "caption";
            this.tbH2Value.CaptionBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbH2Value.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlVacuumSetup.SetColumnSpan(this.tbH2Value, 3);
            this.tbH2Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbH2Value.FontSizeRecalc = true;
            this.tbH2Value.Location = new System.Drawing.Point(103, 538);
            this.tbH2Value.Name = "tbH2Value";
            this.tbH2Value.Size = new System.Drawing.Size(496, 68);
            this.tbH2Value.Style = CALDEREN.Themes.Theme.E_Tacker_Style.e_round;
            this.tbH2Value.TabIndex = 44;
            this.tbH2Value.ToolTipText = "";
            this.tbH2Value.TrackbarBoarderWidth = 1;
            this.tbH2Value.TrackBarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbH2Value.TrackerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tbH2Value.Unit = "unit";
            this.tbH2Value.Value = 1D;
            this.tbH2Value.ValueBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbH2Value.ValueBoarderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tbH2Value.ValueBoarderWidth = 1;
            this.tbH2Value.ValueFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbH2Value.ValueForeColor = System.Drawing.Color.White;
            this.tbH2Value.ValueFormat = "{0:0.00}";
            this.tbH2Value.ValueHighLimit = 10F;
            this.tbH2Value.ValueLowLimit = 0F;
            this.tbH2Value.ValueNotAcquiredBoarderColor = System.Drawing.Color.FromArgb(223, 147, 49);
            this.tbH2Value.ValueTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Wizard_Pump_Vacuum_setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tlVacuumSetup);
            this.Name = "Wizard_Pump_Vacuum_setup";
            this.Size = new System.Drawing.Size(1009, 624);
            this.Load += new System.EventHandler(this.Wizard_Pump_Vacuum_setup_Load);
            this.VisibleChanged += new System.EventHandler(this.Wizard_Pump_Vacuum_setup_VisibleChanged);
            this.Resize += new System.EventHandler(this.Wizard_Pump_Vacuum_setup_Resize);
            this.tlVacuumSetup.ResumeLayout(false);
            this.tlVacuumSetup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlVacuumSetup;
        private System.Windows.Forms.Label lblStep2_2Coment;
        private System.Windows.Forms.Label lblStep2_1Coment;
        private System.Windows.Forms.Label lblMeasurmentValue;
        private CALDEREN.Layouts.PointCircle pointCircle1;
        private Wizard_Pump_Common WizardPumpCommon;
        private System.Windows.Forms.Label lblMeasurmentText;
        private CALDEREN.Layouts.StatusButton stepStatePartPresent;
        private CALDEREN.Layouts.TrackBarWithHeaderDisplayAndUnit tbH2Value;
    }
}
