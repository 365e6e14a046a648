namespace CALDEREN.Wizard
{
    partial class Recb_BlowOff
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
            this.tlVacuumOff = new System.Windows.Forms.TableLayoutPanel();
            this.lblStep6_2Coment = new System.Windows.Forms.Label();
            this.lblIntern = new System.Windows.Forms.Label();
            this.lblExtern = new System.Windows.Forms.Label();
            this.lblModeCaption = new System.Windows.Forms.Label();
            this.tbBlowOffTimeValue = new CALDEREN.Layouts.TrackBarWithHeaderDisplayAndUnit();
            this.btnVacuumOn = new CALDEREN.Layouts.ButtonWithLable();
            this.stepStatePartPresent = new CALDEREN.Layouts.StatusButton();
            this.lblStep6_1Coment = new System.Windows.Forms.Label();
            this.btnVacuumOff = new CALDEREN.Layouts.ButtonWithLable();
            this.pointCircle3 = new CALDEREN.Layouts.PointCircle();
            this.WizardPumpCommon = new CALDEREN.Wizard.Wizard_Pump_Common();
            this.toggleSwitchMode = new CALDEREN.Layouts.ToggleSwitch();
            this.tlVacuumOff.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlVacuumOff
            // 
            this.tlVacuumOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlVacuumOff.ColumnCount = 8;
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tlVacuumOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlVacuumOff.Controls.Add(this.lblStep6_2Coment, 2, 2);
            this.tlVacuumOff.Controls.Add(this.lblIntern, 4, 4);
            this.tlVacuumOff.Controls.Add(this.lblExtern, 2, 4);
            this.tlVacuumOff.Controls.Add(this.lblModeCaption, 2, 3);
            this.tlVacuumOff.Controls.Add(this.tbBlowOffTimeValue, 2, 6);
            this.tlVacuumOff.Controls.Add(this.btnVacuumOn, 5, 3);
            this.tlVacuumOff.Controls.Add(this.stepStatePartPresent, 7, 4);
            this.tlVacuumOff.Controls.Add(this.lblStep6_1Coment, 2, 1);
            this.tlVacuumOff.Controls.Add(this.btnVacuumOff, 5, 6);
            this.tlVacuumOff.Controls.Add(this.pointCircle3, 1, 1);
            this.tlVacuumOff.Controls.Add(this.WizardPumpCommon, 1, 0);
            this.tlVacuumOff.Controls.Add(this.toggleSwitchMode, 3, 4);
            this.tlVacuumOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlVacuumOff.Location = new System.Drawing.Point(0, 0);
            this.tlVacuumOff.Name = "tlVacuumOff";
            this.tlVacuumOff.RowCount = 10;
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3F));
            this.tlVacuumOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tlVacuumOff.Size = new System.Drawing.Size(1009, 624);
            this.tlVacuumOff.TabIndex = 1;
            // 
            // lblStep6_2Coment
            // 
            this.lblStep6_2Coment.AutoSize = true;
            this.tlVacuumOff.SetColumnSpan(this.lblStep6_2Coment, 5);
            this.lblStep6_2Coment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep6_2Coment.ForeColor = System.Drawing.Color.White;
            this.lblStep6_2Coment.Location = new System.Drawing.Point(103, 345);
            this.lblStep6_2Coment.Margin = new System.Windows.Forms.Padding(3);
            this.lblStep6_2Coment.Name = "lblStep6_2Coment";
            this.lblStep6_2Coment.Size = new System.Drawing.Size(818, 87);
            this.lblStep6_2Coment.TabIndex = 50;
            this.lblStep6_2Coment.Text = "coment";
            this.lblStep6_2Coment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIntern
            // 
            this.lblIntern.AutoSize = true;
            this.lblIntern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIntern.ForeColor = System.Drawing.Color.White;
            this.lblIntern.Location = new System.Drawing.Point(394, 469);
            this.lblIntern.Margin = new System.Windows.Forms.Padding(3);
            this.lblIntern.Name = "lblIntern";
            this.lblIntern.Size = new System.Drawing.Size(205, 43);
            this.lblIntern.TabIndex = 49;
            this.lblIntern.Text = "Intern";
            this.lblIntern.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExtern
            // 
            this.lblExtern.AutoSize = true;
            this.lblExtern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExtern.ForeColor = System.Drawing.Color.White;
            this.lblExtern.Location = new System.Drawing.Point(103, 469);
            this.lblExtern.Margin = new System.Windows.Forms.Padding(3);
            this.lblExtern.Name = "lblExtern";
            this.lblExtern.Size = new System.Drawing.Size(205, 43);
            this.lblExtern.TabIndex = 48;
            this.lblExtern.Text = "Extern";
            this.lblExtern.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblModeCaption
            // 
            this.lblModeCaption.AutoSize = true;
            this.tlVacuumOff.SetColumnSpan(this.lblModeCaption, 3);
            this.lblModeCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblModeCaption.ForeColor = System.Drawing.Color.White;
            this.lblModeCaption.Location = new System.Drawing.Point(103, 438);
            this.lblModeCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblModeCaption.Name = "lblModeCaption";
            this.lblModeCaption.Size = new System.Drawing.Size(496, 25);
            this.lblModeCaption.TabIndex = 47;
            this.lblModeCaption.Text = "Mode";
            this.lblModeCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbBlowOffTimeValue
            // 
            this.tbBlowOffTimeValue._valFaktor = 1F;
            this.tbBlowOffTimeValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbBlowOffTimeValue.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbBlowOffTimeValue.Caption = "caption";
            this.tbBlowOffTimeValue.CaptionBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbBlowOffTimeValue.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 16.6875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlVacuumOff.SetColumnSpan(this.tbBlowOffTimeValue, 3);
            this.tbBlowOffTimeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBlowOffTimeValue.FontSizeRecalc = true;
            this.tbBlowOffTimeValue.Location = new System.Drawing.Point(103, 530);
            this.tbBlowOffTimeValue.Name = "tbBlowOffTimeValue";
            this.tlVacuumOff.SetRowSpan(this.tbBlowOffTimeValue, 2);
            this.tbBlowOffTimeValue.Size = new System.Drawing.Size(496, 56);
            this.tbBlowOffTimeValue.Style = CALDEREN.Themes.Theme.E_Tacker_Style.e_round;
            this.tbBlowOffTimeValue.TabIndex = 45;
            this.tbBlowOffTimeValue.ToolTipText = "";
            this.tbBlowOffTimeValue.TrackbarBoarderWidth = 1;
            this.tbBlowOffTimeValue.TrackBarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBlowOffTimeValue.TrackerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tbBlowOffTimeValue.Unit = "unit";
            this.tbBlowOffTimeValue.UnitFont = new System.Drawing.Font("Microsoft Sans Serif", 16.6875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbBlowOffTimeValue.Value = 1D;
            this.tbBlowOffTimeValue.ValueBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbBlowOffTimeValue.ValueBoarderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tbBlowOffTimeValue.ValueBoarderWidth = 1;
            this.tbBlowOffTimeValue.ValueFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBlowOffTimeValue.ValueForeColor = System.Drawing.Color.White;
            this.tbBlowOffTimeValue.ValueFormat = "{0:0.00}";
            this.tbBlowOffTimeValue.ValueHighLimit = 10F;
            this.tbBlowOffTimeValue.ValueLowLimit = 0F;
            this.tbBlowOffTimeValue.ValueNotAcquiredBoarderColor = System.Drawing.Color.FromArgb(223, 147, 49);
            this.tbBlowOffTimeValue.ValueTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnVacuumOn
            // 
            this.btnVacuumOn.AnimationCurtainEnabled = false;
            this.btnVacuumOn.AnimationRippleEnabled = true;
            this.btnVacuumOn.BackColor = System.Drawing.Color.FromArgb(150, 196, 230);
            this.btnVacuumOn.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnVacuumOn.BorderWidth = 3;
            this.tlVacuumOff.SetColumnSpan(this.btnVacuumOn, 2);
            this.btnVacuumOn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVacuumOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVacuumOn.ForeColor = System.Drawing.Color.White;
            this.btnVacuumOn.Image = global::CALDEREN.Properties.Resources.ansaugen;
            this.btnVacuumOn.ImageDockStyle = System.Windows.Forms.DockStyle.Left;
            this.btnVacuumOn.ImagePadding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnVacuumOn.Location = new System.Drawing.Point(605, 438);
            this.btnVacuumOn.Name = "btnVacuumOn";
            this.btnVacuumOn.Padding = new System.Windows.Forms.Padding(5);
            this.tlVacuumOff.SetRowSpan(this.btnVacuumOn, 2);
            this.btnVacuumOn.Size = new System.Drawing.Size(316, 74);
            this.btnVacuumOn.TabIndex = 36;
            this.btnVacuumOn.Text = "vacuum on";
            this.btnVacuumOn.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnVacuumOn.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnVacuumOn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnVacuumOn_MouseDown);
            this.btnVacuumOn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnVacuumOn_MouseUp);
            // 
            // stepStatePartPresent
            // 
            this.stepStatePartPresent.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.stepStatePartPresent.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.stepStatePartPresent.BorderWidth = 3;
            this.stepStatePartPresent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepStatePartPresent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepStatePartPresent.ForeColor = System.Drawing.Color.White;
            this.stepStatePartPresent.Location = new System.Drawing.Point(924, 466);
            this.stepStatePartPresent.Margin = new System.Windows.Forms.Padding(0);
            this.stepStatePartPresent.Name = "stepStatePartPresent";
            this.tlVacuumOff.SetRowSpan(this.stepStatePartPresent, 3);
            this.stepStatePartPresent.Size = new System.Drawing.Size(85, 92);
            this.stepStatePartPresent.StatusColor = System.Drawing.Color.White;
            this.stepStatePartPresent.StatusText = null;
            this.stepStatePartPresent.TabIndex = 35;
            this.stepStatePartPresent.Text = "Part";
            this.stepStatePartPresent.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.stepStatePartPresent.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // lblStep6_1Coment
            // 
            this.lblStep6_1Coment.AutoSize = true;
            this.tlVacuumOff.SetColumnSpan(this.lblStep6_1Coment, 5);
            this.lblStep6_1Coment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep6_1Coment.ForeColor = System.Drawing.Color.White;
            this.lblStep6_1Coment.Location = new System.Drawing.Point(103, 283);
            this.lblStep6_1Coment.Margin = new System.Windows.Forms.Padding(3);
            this.lblStep6_1Coment.Name = "lblStep6_1Coment";
            this.lblStep6_1Coment.Size = new System.Drawing.Size(818, 56);
            this.lblStep6_1Coment.TabIndex = 33;
            this.lblStep6_1Coment.Text = "coment";
            this.lblStep6_1Coment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btnVacuumOff.Location = new System.Drawing.Point(605, 530);
            this.btnVacuumOff.Name = "btnVacuumOff";
            this.btnVacuumOff.Padding = new System.Windows.Forms.Padding(5);
            this.tlVacuumOff.SetRowSpan(this.btnVacuumOff, 3);
            this.btnVacuumOff.Size = new System.Drawing.Size(316, 74);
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
            this.pointCircle3.Text = "6";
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
            // toggleSwitchMode
            // 
            this.toggleSwitchMode.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.toggleSwitchMode.BackColorON = System.Drawing.Color.Green;
            this.toggleSwitchMode.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.toggleSwitchMode.BorderWidth = 1;
            this.toggleSwitchMode.Checked = false;
            this.toggleSwitchMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toggleSwitchMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.toggleSwitchMode.ForeColor = System.Drawing.Color.White;
            this.toggleSwitchMode.Location = new System.Drawing.Point(314, 469);
            this.toggleSwitchMode.Name = "toggleSwitchMode";
            this.toggleSwitchMode.Size = new System.Drawing.Size(74, 43);
            this.toggleSwitchMode.TabIndex = 46;
            this.toggleSwitchMode.TextOff = null;
            this.toggleSwitchMode.TextOn = null;
            this.toggleSwitchMode.TogglerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.toggleSwitchMode.TogglerStyle = CALDEREN.Layouts.ToggleSwitch.E_Toggler_Style.e_round;
            this.toggleSwitchMode.Click += new System.EventHandler(this.toggleSwitchMode_Click);
            // 
            // Recb_BlowOff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tlVacuumOff);
            this.Name = "Recb_BlowOff";
            this.Size = new System.Drawing.Size(1009, 624);
            this.Load += new System.EventHandler(this.Recb_BlowOff_Load);
            this.VisibleChanged += new System.EventHandler(this.Recb_BlowOff_VisibleChanged);
            this.Resize += new System.EventHandler(this.Recb_BlowOff_Resize);
            this.tlVacuumOff.ResumeLayout(false);
            this.tlVacuumOff.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlVacuumOff;
        private CALDEREN.Layouts.StatusButton stepStatePartPresent;
        private System.Windows.Forms.Label lblStep6_1Coment;
        private CALDEREN.Layouts.ButtonWithLable btnVacuumOff;
        private CALDEREN.Layouts.PointCircle pointCircle3;
        private Wizard_Pump_Common WizardPumpCommon;
        private CALDEREN.Layouts.ButtonWithLable btnVacuumOn;
        private CALDEREN.Layouts.TrackBarWithHeaderDisplayAndUnit tbBlowOffTimeValue;
        private CALDEREN.Layouts.ToggleSwitch toggleSwitchMode;
        private System.Windows.Forms.Label lblIntern;
        private System.Windows.Forms.Label lblExtern;
        private System.Windows.Forms.Label lblModeCaption;
        private System.Windows.Forms.Label lblStep6_2Coment;
    }
}
