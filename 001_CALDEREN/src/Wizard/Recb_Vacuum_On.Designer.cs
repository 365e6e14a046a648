namespace CALDEREN.Wizard
{
    partial class Recb_Vacuum_On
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
            this.components = new System.ComponentModel.Container();
            this.tlVacuumOn = new System.Windows.Forms.TableLayoutPanel();
            this.stepStatePartPresent = new CALDEREN.Layouts.StatusButton();
            this.lblStep1_2Coment = new System.Windows.Forms.Label();
            this.lblStep1_1Coment = new System.Windows.Forms.Label();
            this.btnVacuumOn = new CALDEREN.Layouts.ButtonWithLable();
            this.lblMeasurmentText = new System.Windows.Forms.Label();
            this.lblMeasurmentValue = new System.Windows.Forms.Label();
            this.pointCircle1 = new CALDEREN.Layouts.PointCircle();
            this.WizardRecbCommon = new CALDEREN.Wizard.Wizard_Pump_Common();
            this.tmrMesurment = new System.Windows.Forms.Timer(this.components);
            this.tlVacuumOn.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlVacuumOn
            // 
            this.tlVacuumOn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlVacuumOn.ColumnCount = 8;
            this.tlVacuumOn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlVacuumOn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlVacuumOn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlVacuumOn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlVacuumOn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tlVacuumOn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlVacuumOn.Controls.Add(this.stepStatePartPresent, 7, 4);
            this.tlVacuumOn.Controls.Add(this.lblStep1_2Coment, 2, 2);
            this.tlVacuumOn.Controls.Add(this.lblStep1_1Coment, 2, 1);
            this.tlVacuumOn.Controls.Add(this.btnVacuumOn, 2, 4);
            this.tlVacuumOn.Controls.Add(this.lblMeasurmentText, 4, 4);
            this.tlVacuumOn.Controls.Add(this.lblMeasurmentValue, 6, 4);
            this.tlVacuumOn.Controls.Add(this.pointCircle1, 1, 1);
            this.tlVacuumOn.Controls.Add(this.WizardRecbCommon, 1, 0);
            this.tlVacuumOn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlVacuumOn.Location = new System.Drawing.Point(0, 0);
            this.tlVacuumOn.Name = "tlVacuumOn";
            this.tlVacuumOn.RowCount = 7;
            this.tlVacuumOn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tlVacuumOn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlVacuumOn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlVacuumOn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tlVacuumOn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tlVacuumOn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOn.Size = new System.Drawing.Size(797, 543);
            this.tlVacuumOn.TabIndex = 1;
            // 
            // stepStatePartPresent
            // 
            this.stepStatePartPresent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.stepStatePartPresent.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.stepStatePartPresent.BorderWidth = 3;
            this.stepStatePartPresent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepStatePartPresent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepStatePartPresent.ForeColor = System.Drawing.Color.White;
            this.stepStatePartPresent.Location = new System.Drawing.Point(729, 400);
            this.stepStatePartPresent.Margin = new System.Windows.Forms.Padding(0);
            this.stepStatePartPresent.Name = "stepStatePartPresent";
            this.stepStatePartPresent.Size = new System.Drawing.Size(68, 86);
            this.stepStatePartPresent.StatusColor = System.Drawing.Color.White;
            this.stepStatePartPresent.StatusText = null;
            this.stepStatePartPresent.TabIndex = 35;
            this.stepStatePartPresent.Text = "Part";
            this.stepStatePartPresent.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.stepStatePartPresent.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // lblStep1_2Coment
            // 
            this.lblStep1_2Coment.AutoSize = true;
            this.tlVacuumOn.SetColumnSpan(this.lblStep1_2Coment, 4);
            this.lblStep1_2Coment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep1_2Coment.ForeColor = System.Drawing.Color.White;
            this.lblStep1_2Coment.Location = new System.Drawing.Point(81, 301);
            this.lblStep1_2Coment.Margin = new System.Windows.Forms.Padding(3);
            this.lblStep1_2Coment.Name = "lblStep1_2Coment";
            this.lblStep1_2Coment.Size = new System.Drawing.Size(550, 75);
            this.lblStep1_2Coment.TabIndex = 34;
            this.lblStep1_2Coment.Text = "coment";
            this.lblStep1_2Coment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStep1_1Coment
            // 
            this.lblStep1_1Coment.AutoSize = true;
            this.tlVacuumOn.SetColumnSpan(this.lblStep1_1Coment, 4);
            this.lblStep1_1Coment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep1_1Coment.ForeColor = System.Drawing.Color.White;
            this.lblStep1_1Coment.Location = new System.Drawing.Point(81, 247);
            this.lblStep1_1Coment.Margin = new System.Windows.Forms.Padding(3);
            this.lblStep1_1Coment.Name = "lblStep1_1Coment";
            this.lblStep1_1Coment.Size = new System.Drawing.Size(550, 48);
            this.lblStep1_1Coment.TabIndex = 33;
            this.lblStep1_1Coment.Text = "coment";
            this.lblStep1_1Coment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnVacuumOn
            // 
            this.btnVacuumOn.AnimationCurtainEnabled = false;
            this.btnVacuumOn.AnimationRippleEnabled = true;
            this.btnVacuumOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(196)))), ((int)(((byte)(230)))));
            this.btnVacuumOn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnVacuumOn.BorderWidth = 3;
            this.tlVacuumOn.SetColumnSpan(this.btnVacuumOn, 2);
            this.btnVacuumOn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVacuumOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVacuumOn.ForeColor = System.Drawing.Color.White;
            this.btnVacuumOn.Image = global::CALDEREN.Properties.Resources.ansaugen;
            this.btnVacuumOn.ImageDockStyle = System.Windows.Forms.DockStyle.Left;
            this.btnVacuumOn.ImagePadding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnVacuumOn.Location = new System.Drawing.Point(81, 403);
            this.btnVacuumOn.Name = "btnVacuumOn";
            this.btnVacuumOn.Padding = new System.Windows.Forms.Padding(5);
            this.btnVacuumOn.Size = new System.Drawing.Size(232, 80);
            this.btnVacuumOn.TabIndex = 27;
            this.btnVacuumOn.Text = "vacuum on";
            this.btnVacuumOn.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnVacuumOn.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnVacuumOn.Click += new System.EventHandler(this.btnVacuumOn_Click);
            // 
            // lblMeasurmentText
            // 
            this.lblMeasurmentText.AutoSize = true;
            this.tlVacuumOn.SetColumnSpan(this.lblMeasurmentText, 2);
            this.lblMeasurmentText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMeasurmentText.ForeColor = System.Drawing.Color.White;
            this.lblMeasurmentText.Location = new System.Drawing.Point(319, 403);
            this.lblMeasurmentText.Margin = new System.Windows.Forms.Padding(3);
            this.lblMeasurmentText.Name = "lblMeasurmentText";
            this.lblMeasurmentText.Size = new System.Drawing.Size(312, 80);
            this.lblMeasurmentText.TabIndex = 29;
            this.lblMeasurmentText.Text = "Gemessener";
            this.lblMeasurmentText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMeasurmentValue
            // 
            this.lblMeasurmentValue.AutoSize = true;
            this.lblMeasurmentValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMeasurmentValue.ForeColor = System.Drawing.Color.White;
            this.lblMeasurmentValue.Location = new System.Drawing.Point(637, 403);
            this.lblMeasurmentValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblMeasurmentValue.Name = "lblMeasurmentValue";
            this.lblMeasurmentValue.Size = new System.Drawing.Size(89, 80);
            this.lblMeasurmentValue.TabIndex = 30;
            this.lblMeasurmentValue.Text = "mbar";
            this.lblMeasurmentValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pointCircle1
            // 
            this.pointCircle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.pointCircle1.BorderColor = System.Drawing.Color.White;
            this.pointCircle1.BorderWidth = 3;
            this.pointCircle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointCircle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pointCircle1.ForeColor = System.Drawing.Color.White;
            this.pointCircle1.Location = new System.Drawing.Point(42, 247);
            this.pointCircle1.Name = "pointCircle1";
            this.pointCircle1.Size = new System.Drawing.Size(33, 48);
            this.pointCircle1.TabIndex = 31;
            this.pointCircle1.Text = "1";
            // 
            // WizardRecbCommon
            // 
            this.WizardRecbCommon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.WizardRecbCommon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tlVacuumOn.SetColumnSpan(this.WizardRecbCommon, 7);
            this.WizardRecbCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WizardRecbCommon.Location = new System.Drawing.Point(42, 3);
            this.WizardRecbCommon.Name = "WizardRecbCommon";
            this.WizardRecbCommon.Size = new System.Drawing.Size(752, 238);
            this.WizardRecbCommon.TabIndex = 32;
            // 
            // tmrMesurment
            // 
            this.tmrMesurment.Interval = 5000;
            this.tmrMesurment.Tick += new System.EventHandler(this.tmrMesurment_Tick);
            // 
            // Recb_Vacuum_On
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tlVacuumOn);
            this.Name = "Recb_Vacuum_On";
            this.Size = new System.Drawing.Size(797, 543);
            this.Load += new System.EventHandler(this.Recb_Vacuum_On_Load);
            this.VisibleChanged += new System.EventHandler(this.Recb_Vacuum_On_VisibleChanged);
            this.Resize += new System.EventHandler(this.Recb_Vacuum_On_Resize);
            this.tlVacuumOn.ResumeLayout(false);
            this.tlVacuumOn.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tlVacuumOn;
        private CALDEREN.Layouts.StatusButton stepStatePartPresent;
        private System.Windows.Forms.Label lblStep1_2Coment;
        private System.Windows.Forms.Label lblStep1_1Coment;
        private CALDEREN.Layouts.ButtonWithLable btnVacuumOn;
        private System.Windows.Forms.Label lblMeasurmentText;
        private System.Windows.Forms.Label lblMeasurmentValue;
        private CALDEREN.Layouts.PointCircle pointCircle1;
        private Wizard_Pump_Common WizardRecbCommon;
        private System.Windows.Forms.Timer tmrMesurment;
    }
}
