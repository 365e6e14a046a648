namespace CALDEREN.Wizard
{
    partial class Recb_DropOff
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
            this.tlVacuumOff = new System.Windows.Forms.TableLayoutPanel();
            this.stepStatePartPresent = new CALDEREN.Layouts.StatusButton();
            this.lblStep3_1Coment = new System.Windows.Forms.Label();
            this.btnVacuumOff = new CALDEREN.Layouts.ButtonWithLable();
            this.pointCircle3 = new CALDEREN.Layouts.PointCircle();
            this.WizardPumpCommon = new CALDEREN.Wizard.Wizard_Pump_Common();
            this.timerCheckCMAutosetAck = new System.Windows.Forms.Timer(this.components);
            this.tlVacuumOff.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlVacuumOff
            // 
            this.tlVacuumOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlVacuumOff.ColumnCount = 8;
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlVacuumOff.Controls.Add(this.stepStatePartPresent, 7, 4);
            this.tlVacuumOff.Controls.Add(this.lblStep3_1Coment, 2, 1);
            this.tlVacuumOff.Controls.Add(this.btnVacuumOff, 2, 4);
            this.tlVacuumOff.Controls.Add(this.pointCircle3, 1, 1);
            this.tlVacuumOff.Controls.Add(this.WizardPumpCommon, 1, 0);
            this.tlVacuumOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlVacuumOff.Location = new System.Drawing.Point(0, 0);
            this.tlVacuumOff.Name = "tlVacuumOff";
            this.tlVacuumOff.RowCount = 7;
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOff.Size = new System.Drawing.Size(1009, 624);
            this.tlVacuumOff.TabIndex = 1;
            // 
            // stepStatePartPresent
            // 
            this.stepStatePartPresent.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.stepStatePartPresent.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.stepStatePartPresent.BorderWidth = 3;
            this.stepStatePartPresent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepStatePartPresent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepStatePartPresent.ForeColor = System.Drawing.Color.White;
            this.stepStatePartPresent.Location = new System.Drawing.Point(924, 459);
            this.stepStatePartPresent.Margin = new System.Windows.Forms.Padding(0);
            this.stepStatePartPresent.Name = "stepStatePartPresent";
            this.stepStatePartPresent.Size = new System.Drawing.Size(85, 99);
            this.stepStatePartPresent.StatusColor = System.Drawing.Color.White;
            this.stepStatePartPresent.StatusText = null;
            this.stepStatePartPresent.TabIndex = 35;
            this.stepStatePartPresent.Text = "Part";
            this.stepStatePartPresent.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.stepStatePartPresent.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // lblStep3_1Coment
            // 
            this.lblStep3_1Coment.AutoSize = true;
            this.tlVacuumOff.SetColumnSpan(this.lblStep3_1Coment, 4);
            this.lblStep3_1Coment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep3_1Coment.ForeColor = System.Drawing.Color.White;
            this.lblStep3_1Coment.Location = new System.Drawing.Point(103, 283);
            this.lblStep3_1Coment.Margin = new System.Windows.Forms.Padding(3);
            this.lblStep3_1Coment.Name = "lblStep3_1Coment";
            this.lblStep3_1Coment.Size = new System.Drawing.Size(697, 56);
            this.lblStep3_1Coment.TabIndex = 33;
            this.lblStep3_1Coment.Text = "coment";
            this.lblStep3_1Coment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnVacuumOff
            // 
            this.btnVacuumOff.AnimationCurtainEnabled = false;
            this.btnVacuumOff.AnimationRippleEnabled = true;
            this.btnVacuumOff.BackColor = System.Drawing.Color.FromArgb(150, 196, 230);
            this.btnVacuumOff.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnVacuumOff.BorderWidth = 3;
            this.tlVacuumOff.SetColumnSpan(this.btnVacuumOff, 2);
            this.btnVacuumOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVacuumOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVacuumOff.ForeColor = System.Drawing.Color.White;
            this.btnVacuumOff.Image = global::CALDEREN.Properties.Resources.ablegen;
            this.btnVacuumOff.ImageDockStyle = System.Windows.Forms.DockStyle.Left;
            this.btnVacuumOff.ImagePadding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnVacuumOff.Location = new System.Drawing.Point(103, 462);
            this.btnVacuumOff.Name = "btnVacuumOff";
            this.btnVacuumOff.Padding = new System.Windows.Forms.Padding(5);
            this.btnVacuumOff.Size = new System.Drawing.Size(295, 93);
            this.btnVacuumOff.TabIndex = 27;
            this.btnVacuumOff.Text = "vacuum off";
            this.btnVacuumOff.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnVacuumOff.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnVacuumOff.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnVacuumOff_MouseDown);
            this.btnVacuumOff.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnVacuumOff_MouseUp);
            // 
            // pointCircle3
            // 
            this.pointCircle3.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.pointCircle3.BorderColor = System.Drawing.Color.White;
            this.pointCircle3.BorderWidth = 3;
            this.pointCircle3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointCircle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pointCircle3.ForeColor = System.Drawing.Color.White;
            this.pointCircle3.Location = new System.Drawing.Point(53, 283);
            this.pointCircle3.Name = "pointCircle3";
            this.pointCircle3.Size = new System.Drawing.Size(44, 56);
            this.pointCircle3.TabIndex = 31;
            this.pointCircle3.Text = "3";
            // 
            // WizardPumpCommon
            // 
            this.WizardPumpCommon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.WizardPumpCommon.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tlVacuumOff.SetColumnSpan(this.WizardPumpCommon, 7);
            this.WizardPumpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WizardPumpCommon.Location = new System.Drawing.Point(53, 3);
            this.WizardPumpCommon.Name = "WizardPumpCommon";
            this.WizardPumpCommon.Size = new System.Drawing.Size(953, 274);
            this.WizardPumpCommon.TabIndex = 32;
            // 
            // timerCheckCMAutosetAck
            // 
            this.timerCheckCMAutosetAck.Interval = 1000;
            this.timerCheckCMAutosetAck.Tick += new System.EventHandler(this.timerCheckCMAutosetAck_Tick);
            // 
            // Recb_DropOff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tlVacuumOff);
            this.Name = "Recb_DropOff";
            this.Size = new System.Drawing.Size(1009, 624);
            this.Load += new System.EventHandler(this.Recb_DropOff_Load);
            this.VisibleChanged += new System.EventHandler(this.Recb_DropOff_VisibleChanged);
            this.Resize += new System.EventHandler(this.Recb_DropOff_Resize);
            this.tlVacuumOff.ResumeLayout(false);
            this.tlVacuumOff.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlVacuumOff;
        private CALDEREN.Layouts.StatusButton stepStatePartPresent;
        private System.Windows.Forms.Label lblStep3_1Coment;
        private CALDEREN.Layouts.ButtonWithLable btnVacuumOff;
        private CALDEREN.Layouts.PointCircle pointCircle3;
        private Wizard_Pump_Common WizardPumpCommon;
        private System.Windows.Forms.Timer timerCheckCMAutosetAck;
    }
}
