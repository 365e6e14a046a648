namespace CALDEREN.Wizard
{
    partial class Wizard_Gripper_GraspingSpeed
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
            this.tl_GraspingSpeed = new System.Windows.Forms.TableLayoutPanel();
            this.pbBild = new System.Windows.Forms.PictureBox();
            this.stepState = new CALDEREN.Layouts.StatusButton();
            this.btnRelease = new CALDEREN.Layouts.ButtonWithLable();
            this.btnGrasp = new CALDEREN.Layouts.ButtonWithLable();
            this.lblGrippingSpeedCaption = new System.Windows.Forms.Label();
            this.lblSpeedValue = new CALDEREN.Layouts.LabelWithFrame();
            this.trackBarSpeed = new CALDEREN.Layouts.TrackBarWithLable();
            this.tl_GraspingSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).BeginInit();
            this.SuspendLayout();
            // 
            // tl_GraspingSpeed
            // 
            this.tl_GraspingSpeed.ColumnCount = 8;
            this.tl_GraspingSpeed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tl_GraspingSpeed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tl_GraspingSpeed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_GraspingSpeed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_GraspingSpeed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_GraspingSpeed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_GraspingSpeed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3F));
            this.tl_GraspingSpeed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_GraspingSpeed.Controls.Add(this.pbBild, 1, 1);
            this.tl_GraspingSpeed.Controls.Add(this.stepState, 7, 8);
            this.tl_GraspingSpeed.Controls.Add(this.btnRelease, 5, 8);
            this.tl_GraspingSpeed.Controls.Add(this.btnGrasp, 2, 8);
            this.tl_GraspingSpeed.Controls.Add(this.lblGrippingSpeedCaption, 2, 5);
            this.tl_GraspingSpeed.Controls.Add(this.lblSpeedValue, 2, 6);
            this.tl_GraspingSpeed.Controls.Add(this.trackBarSpeed, 2, 3);
            this.tl_GraspingSpeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_GraspingSpeed.Location = new System.Drawing.Point(0, 0);
            this.tl_GraspingSpeed.Name = "tl_GraspingSpeed";
            this.tl_GraspingSpeed.RowCount = 9;
            this.tl_GraspingSpeed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_GraspingSpeed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_GraspingSpeed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_GraspingSpeed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_GraspingSpeed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_GraspingSpeed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_GraspingSpeed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_GraspingSpeed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_GraspingSpeed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_GraspingSpeed.Size = new System.Drawing.Size(1063, 661);
            this.tl_GraspingSpeed.TabIndex = 30;
            // 
            // pbBild
            // 
            this.pbBild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBild.Image = global::CALDEREN.Properties.Resources.GraspingSpeed;
            this.pbBild.Location = new System.Drawing.Point(24, 55);
            this.pbBild.Name = "pbBild";
            this.tl_GraspingSpeed.SetRowSpan(this.pbBild, 7);
            this.pbBild.Size = new System.Drawing.Size(525, 477);
            this.pbBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBild.TabIndex = 30;
            this.pbBild.TabStop = false;
            // 
            // stepState
            // 
            this.stepState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.stepState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.stepState.BorderWidth = 3;
            this.stepState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepState.ForeColor = System.Drawing.Color.White;
            this.stepState.Location = new System.Drawing.Point(963, 535);
            this.stepState.Margin = new System.Windows.Forms.Padding(0);
            this.stepState.Name = "stepState";
            this.stepState.Size = new System.Drawing.Size(100, 126);
            this.stepState.StatusColor = System.Drawing.Color.White;
            this.stepState.StatusText = null;
            this.stepState.TabIndex = 29;
            this.stepState.Text = null;
            this.stepState.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.stepState.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // btnRelease
            // 
            this.btnRelease.AnimationCurtainEnabled = false;
            this.btnRelease.AnimationRippleEnabled = true;
            this.btnRelease.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnRelease.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnRelease.BorderWidth = 3;
            this.btnRelease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRelease.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRelease.ForeColor = System.Drawing.Color.White;
            this.btnRelease.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnRelease.Location = new System.Drawing.Point(840, 538);
            this.btnRelease.Name = "btnRelease";
            this.btnRelease.Size = new System.Drawing.Size(89, 120);
            this.btnRelease.TabIndex = 27;
            this.btnRelease.Text = "release";
            this.btnRelease.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnRelease.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnRelease.Click += new System.EventHandler(this.btnRelease_Click);
            // 
            // btnGrasp
            // 
            this.btnGrasp.AnimationCurtainEnabled = false;
            this.btnGrasp.AnimationRippleEnabled = true;
            this.btnGrasp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnGrasp.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnGrasp.BorderWidth = 3;
            this.btnGrasp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGrasp.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGrasp.ForeColor = System.Drawing.Color.White;
            this.btnGrasp.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnGrasp.Location = new System.Drawing.Point(555, 538);
            this.btnGrasp.Name = "btnGrasp";
            this.btnGrasp.Size = new System.Drawing.Size(89, 120);
            this.btnGrasp.TabIndex = 26;
            this.btnGrasp.Text = "grasp";
            this.btnGrasp.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnGrasp.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnGrasp.Click += new System.EventHandler(this.btnGrasp_Click);
            // 
            // lblGrippingSpeedCaption
            // 
            this.tl_GraspingSpeed.SetColumnSpan(this.lblGrippingSpeedCaption, 4);
            this.lblGrippingSpeedCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGrippingSpeedCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrippingSpeedCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblGrippingSpeedCaption.Location = new System.Drawing.Point(555, 326);
            this.lblGrippingSpeedCaption.Name = "lblGrippingSpeedCaption";
            this.lblGrippingSpeedCaption.Size = new System.Drawing.Size(374, 52);
            this.lblGrippingSpeedCaption.TabIndex = 15;
            this.lblGrippingSpeedCaption.Text = "grasping speed in [%]";
            this.lblGrippingSpeedCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSpeedValue
            // 
            this.lblSpeedValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblSpeedValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblSpeedValue.BorderWidth = 3;
            this.tl_GraspingSpeed.SetColumnSpan(this.lblSpeedValue, 4);
            this.lblSpeedValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSpeedValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpeedValue.ForeColor = System.Drawing.Color.White;
            this.lblSpeedValue.Location = new System.Drawing.Point(555, 381);
            this.lblSpeedValue.Name = "lblSpeedValue";
            this.lblSpeedValue.Size = new System.Drawing.Size(374, 112);
            this.lblSpeedValue.TabIndex = 16;
            this.lblSpeedValue.Text = "Text";
            this.lblSpeedValue.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.lblSpeedValue.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // trackBarSpeed
            // 
            this.trackBarSpeed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.trackBarSpeed.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.trackBarSpeed.BorderWidth = 3;
            this.tl_GraspingSpeed.SetColumnSpan(this.trackBarSpeed, 4);
            this.trackBarSpeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBarSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trackBarSpeed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(205)))));
            this.trackBarSpeed.ImageLeft = global::CALDEREN.Properties.Resources.schildkroete;
            this.trackBarSpeed.ImageRight = global::CALDEREN.Properties.Resources.hase;
            this.trackBarSpeed.Location = new System.Drawing.Point(555, 225);
            this.trackBarSpeed.MaxValue = 10D;
            this.trackBarSpeed.MinValue = -10D;
            this.trackBarSpeed.Name = "trackBarSpeed";
            this.tl_GraspingSpeed.SetRowSpan(this.trackBarSpeed, 2);
            this.trackBarSpeed.Size = new System.Drawing.Size(374, 98);
            this.trackBarSpeed.TabIndex = 28;
            this.trackBarSpeed.Text = "trackBarWithLable1";
            this.trackBarSpeed.TextLeft = "";
            this.trackBarSpeed.TextRight = "";
            this.trackBarSpeed.Tick = 1F;
            this.trackBarSpeed.TrackerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.trackBarSpeed.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.trackBarSpeed.Value = 0D;
            this.trackBarSpeed.ValueChanged += new CALDEREN.Layouts.TrackBarWithLable.EventValueChanged(this.trackBarSpeed_ValueChanged);
            this.trackBarSpeed.Scroll += new CALDEREN.Layouts.TrackBarWithLable.EventValueChanged(this.trackBarSpeed_Scroll);
            this.trackBarSpeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarSpeed_KeyUp);
            this.trackBarSpeed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarSpeed_MouseUp);
            // 
            // Wizard_Gripper_GraspingSpeed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_GraspingSpeed);
            this.Name = "Wizard_Gripper_GraspingSpeed";
            this.Size = new System.Drawing.Size(1063, 661);
            this.Load += new System.EventHandler(this.Wizard_Gripper_GraspingSpeed_Load);
            this.VisibleChanged += new System.EventHandler(this.Wizard_Gripper_GraspingSpeed_VisibleChanged);
            this.Resize += new System.EventHandler(this.Wizard_Gripper_GraspingSpeed_Resize);
            this.tl_GraspingSpeed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tl_GraspingSpeed;
        private System.Windows.Forms.PictureBox pbBild;
        private CALDEREN.Layouts.StatusButton stepState;
        private CALDEREN.Layouts.ButtonWithLable btnRelease;
        private CALDEREN.Layouts.ButtonWithLable btnGrasp;
        private System.Windows.Forms.Label lblGrippingSpeedCaption;
        private CALDEREN.Layouts.LabelWithFrame lblSpeedValue;
        private CALDEREN.Layouts.TrackBarWithLable trackBarSpeed;
    }
}
