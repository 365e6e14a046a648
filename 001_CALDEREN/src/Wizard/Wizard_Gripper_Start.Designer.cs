namespace CALDEREN.Wizard
{
    partial class Wizard_Gripper_Start
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblReferenceRun = new System.Windows.Forms.Label();
            this.pictBox = new System.Windows.Forms.PictureBox();
            this.lblMotor = new System.Windows.Forms.Label();
            this.tl_welcom = new System.Windows.Forms.TableLayoutPanel();
            this.btnRefRunOutward = new CALDEREN.Layouts.ButtonWithLable();
            this.tglSwitchMotor = new CALDEREN.Layouts.ToggleSwitch();
            this.statBtnPowerSupply = new CALDEREN.Layouts.StatusButton();
            this.stepState = new CALDEREN.Layouts.StatusButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox)).BeginInit();
            this.tl_welcom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblReferenceRun
            // 
            this.lblReferenceRun.AutoSize = true;
            this.lblReferenceRun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblReferenceRun.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblReferenceRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReferenceRun.ForeColor = System.Drawing.Color.White;
            this.lblReferenceRun.Location = new System.Drawing.Point(352, 105);
            this.lblReferenceRun.Margin = new System.Windows.Forms.Padding(0);
            this.lblReferenceRun.Name = "lblReferenceRun";
            this.lblReferenceRun.Size = new System.Drawing.Size(142, 24);
            this.lblReferenceRun.TabIndex = 2;
            this.lblReferenceRun.Text = "reference run";
            // 
            // pictBox
            // 
            this.pictBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.pictBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictBox.Location = new System.Drawing.Point(10, 10);
            this.pictBox.Margin = new System.Windows.Forms.Padding(10);
            this.pictBox.Name = "pictBox";
            this.pictBox.Padding = new System.Windows.Forms.Padding(5);
            this.tl_welcom.SetRowSpan(this.pictBox, 5);
            this.pictBox.Size = new System.Drawing.Size(332, 564);
            this.pictBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictBox.TabIndex = 4;
            this.pictBox.TabStop = false;
            // 
            // lblMotor
            // 
            this.lblMotor.AutoSize = true;
            this.lblMotor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblMotor.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMotor.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMotor.ForeColor = System.Drawing.Color.White;
            this.lblMotor.Location = new System.Drawing.Point(352, 210);
            this.lblMotor.Margin = new System.Windows.Forms.Padding(0);
            this.lblMotor.Name = "lblMotor";
            this.lblMotor.Size = new System.Drawing.Size(142, 24);
            this.lblMotor.TabIndex = 7;
            this.lblMotor.Text = "motor";
            // 
            // tl_welcom
            // 
            this.tl_welcom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_welcom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tl_welcom.ColumnCount = 7;
            this.tl_welcom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37F));
            this.tl_welcom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tl_welcom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tl_welcom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tl_welcom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tl_welcom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_welcom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_welcom.Controls.Add(this.lblMotor, 1, 2);
            this.tl_welcom.Controls.Add(this.btnRefRunOutward, 2, 1);
            this.tl_welcom.Controls.Add(this.pictBox, 0, 0);
            this.tl_welcom.Controls.Add(this.lblReferenceRun, 1, 1);
            this.tl_welcom.Controls.Add(this.tglSwitchMotor, 2, 2);
            this.tl_welcom.Controls.Add(this.statBtnPowerSupply, 6, 0);
            this.tl_welcom.Controls.Add(this.stepState, 6, 4);
            this.tl_welcom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_welcom.Location = new System.Drawing.Point(0, 0);
            this.tl_welcom.Name = "tl_welcom";
            this.tl_welcom.RowCount = 5;
            this.tl_welcom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_welcom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_welcom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_welcom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tl_welcom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_welcom.Size = new System.Drawing.Size(952, 584);
            this.tl_welcom.TabIndex = 6;
            // 
            // btnRefRunOutward
            // 
            this.btnRefRunOutward.AnimationCurtainEnabled = false;
            this.btnRefRunOutward.AnimationRippleEnabled = true;
            this.btnRefRunOutward.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnRefRunOutward.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnRefRunOutward.BorderWidth = 3;
            this.btnRefRunOutward.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRefRunOutward.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefRunOutward.ForeColor = System.Drawing.Color.White;
            this.btnRefRunOutward.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnRefRunOutward.Location = new System.Drawing.Point(494, 115);
            this.btnRefRunOutward.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.btnRefRunOutward.Name = "btnRefRunOutward";
            this.btnRefRunOutward.Size = new System.Drawing.Size(142, 85);
            this.btnRefRunOutward.TabIndex = 6;
            this.btnRefRunOutward.Text = "<      >";
            this.btnRefRunOutward.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnRefRunOutward.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnRefRunOutward.Click += new System.EventHandler(this.btnRefRunOutward_Click);
            // 
            // tglSwitchMotor
            // 
            this.tglSwitchMotor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tglSwitchMotor.BackColorON = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tglSwitchMotor.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.tglSwitchMotor.BorderWidth = 3;
            this.tglSwitchMotor.Checked = false;
            this.tglSwitchMotor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tglSwitchMotor.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tglSwitchMotor.ForeColor = System.Drawing.Color.White;
            this.tglSwitchMotor.Location = new System.Drawing.Point(494, 220);
            this.tglSwitchMotor.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.tglSwitchMotor.Name = "tglSwitchMotor";
            this.tglSwitchMotor.Size = new System.Drawing.Size(142, 85);
            this.tglSwitchMotor.TabIndex = 8;
            this.tglSwitchMotor.TextOff = "off";
            this.tglSwitchMotor.TextOn = "on";
            this.tglSwitchMotor.TogglerColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tglSwitchMotor.Click += new System.EventHandler(this.tglSwitchMotor_Click);
            // 
            // statBtnPowerSupply
            // 
            this.statBtnPowerSupply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.statBtnPowerSupply.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.statBtnPowerSupply.BorderWidth = 3;
            this.statBtnPowerSupply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statBtnPowerSupply.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statBtnPowerSupply.ForeColor = System.Drawing.Color.White;
            this.statBtnPowerSupply.Location = new System.Drawing.Point(873, 0);
            this.statBtnPowerSupply.Margin = new System.Windows.Forms.Padding(0);
            this.statBtnPowerSupply.Name = "statBtnPowerSupply";
            this.statBtnPowerSupply.Size = new System.Drawing.Size(79, 105);
            this.statBtnPowerSupply.StatusColor = System.Drawing.Color.Lime;
            this.statBtnPowerSupply.StatusText = "on";
            this.statBtnPowerSupply.TabIndex = 9;
            this.statBtnPowerSupply.Text = null;
            this.statBtnPowerSupply.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.statBtnPowerSupply.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // stepState
            // 
            this.stepState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.stepState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.stepState.BorderWidth = 3;
            this.stepState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepState.ForeColor = System.Drawing.Color.White;
            this.stepState.Location = new System.Drawing.Point(873, 478);
            this.stepState.Margin = new System.Windows.Forms.Padding(0);
            this.stepState.Name = "stepState";
            this.stepState.Size = new System.Drawing.Size(79, 106);
            this.stepState.StatusColor = System.Drawing.Color.White;
            this.stepState.StatusText = null;
            this.stepState.TabIndex = 10;
            this.stepState.Text = null;
            this.stepState.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.stepState.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // Wizard_Gripper_Start
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_welcom);
            this.Name = "Wizard_Gripper_Start";
            this.Size = new System.Drawing.Size(952, 584);
            this.Load += new System.EventHandler(this.userControl_WizardWelcom_Load);
            this.VisibleChanged += new System.EventHandler(this.Wizard_Welcom_VisibleChanged);
            this.Resize += new System.EventHandler(this.Wizard_Gripper_Start_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictBox)).EndInit();
            this.tl_welcom.ResumeLayout(false);
            this.tl_welcom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblReferenceRun;
        private System.Windows.Forms.PictureBox pictBox;
        private System.Windows.Forms.TableLayoutPanel tl_welcom;
        private System.Windows.Forms.Label lblMotor;
        private Layouts.ButtonWithLable btnRefRunOutward;
        private Layouts.ToggleSwitch tglSwitchMotor;
        private Layouts.StatusButton statBtnPowerSupply;
        private Layouts.StatusButton stepState;
    }
}
