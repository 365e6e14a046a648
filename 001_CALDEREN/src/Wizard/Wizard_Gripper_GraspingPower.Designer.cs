namespace CALDEREN.Wizard
{
    partial class Wizard_Gripper_GraspingPower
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
            this.tl_GraspingPower = new System.Windows.Forms.TableLayoutPanel();
            this.pbBild = new System.Windows.Forms.PictureBox();
            this.stepState = new CALDEREN.Layouts.StatusButton();
            this.btnRelease = new CALDEREN.Layouts.ButtonWithLable();
            this.btnGrasp = new CALDEREN.Layouts.ButtonWithLable();
            this.lblGrippingForceCaption = new System.Windows.Forms.Label();
            this.lblForceValue = new CALDEREN.Layouts.LabelWithFrame();
            this.trackBarForce = new CALDEREN.Layouts.TrackBarWithLable();
            this.tl_GraspingPower.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).BeginInit();
            this.SuspendLayout();
            // 
            // tl_GraspingPower
            // 
            this.tl_GraspingPower.ColumnCount = 8;
            this.tl_GraspingPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tl_GraspingPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tl_GraspingPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_GraspingPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_GraspingPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_GraspingPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_GraspingPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3F));
            this.tl_GraspingPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tl_GraspingPower.Controls.Add(this.pbBild, 1, 1);
            this.tl_GraspingPower.Controls.Add(this.stepState, 7, 8);
            this.tl_GraspingPower.Controls.Add(this.btnRelease, 5, 8);
            this.tl_GraspingPower.Controls.Add(this.btnGrasp, 2, 8);
            this.tl_GraspingPower.Controls.Add(this.lblGrippingForceCaption, 2, 5);
            this.tl_GraspingPower.Controls.Add(this.lblForceValue, 2, 6);
            this.tl_GraspingPower.Controls.Add(this.trackBarForce, 2, 3);
            this.tl_GraspingPower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_GraspingPower.Location = new System.Drawing.Point(0, 0);
            this.tl_GraspingPower.Name = "tl_GraspingPower";
            this.tl_GraspingPower.RowCount = 9;
            this.tl_GraspingPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_GraspingPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_GraspingPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_GraspingPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_GraspingPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_GraspingPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_GraspingPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_GraspingPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_GraspingPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tl_GraspingPower.Size = new System.Drawing.Size(1116, 648);
            this.tl_GraspingPower.TabIndex = 29;
            // 
            // pbBild
            // 
            this.pbBild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBild.Image = global::CALDEREN.Properties.Resources.GraspingPower;
            this.pbBild.Location = new System.Drawing.Point(25, 54);
            this.pbBild.Name = "pbBild";
            this.tl_GraspingPower.SetRowSpan(this.pbBild, 7);
            this.pbBild.Size = new System.Drawing.Size(552, 468);
            this.pbBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBild.TabIndex = 30;
            this.pbBild.TabStop = false;
            // 
            // stepState
            // 
            this.stepState.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.stepState.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.stepState.BorderWidth = 3;
            this.stepState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepState.ForeColor = System.Drawing.Color.White;
            this.stepState.Location = new System.Drawing.Point(1013, 525);
            this.stepState.Margin = new System.Windows.Forms.Padding(0);
            this.stepState.Name = "stepState";
            this.stepState.Size = new System.Drawing.Size(103, 123);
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
            this.btnRelease.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnRelease.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnRelease.BorderWidth = 3;
            this.btnRelease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRelease.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRelease.ForeColor = System.Drawing.Color.White;
            this.btnRelease.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnRelease.Location = new System.Drawing.Point(883, 528);
            this.btnRelease.Name = "btnRelease";
            this.btnRelease.Size = new System.Drawing.Size(94, 117);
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
            this.btnGrasp.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnGrasp.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnGrasp.BorderWidth = 3;
            this.btnGrasp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGrasp.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGrasp.ForeColor = System.Drawing.Color.White;
            this.btnGrasp.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnGrasp.Location = new System.Drawing.Point(583, 528);
            this.btnGrasp.Name = "btnGrasp";
            this.btnGrasp.Size = new System.Drawing.Size(94, 117);
            this.btnGrasp.TabIndex = 26;
            this.btnGrasp.Text = "grasp";
            this.btnGrasp.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnGrasp.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnGrasp.Click += new System.EventHandler(this.btnGrasp_Click);
            // 
            // lblGrippingForceCaption
            // 
            this.tl_GraspingPower.SetColumnSpan(this.lblGrippingForceCaption, 4);
            this.lblGrippingForceCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGrippingForceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrippingForceCaption.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblGrippingForceCaption.Location = new System.Drawing.Point(583, 320);
            this.lblGrippingForceCaption.Name = "lblGrippingForceCaption";
            this.lblGrippingForceCaption.Size = new System.Drawing.Size(394, 51);
            this.lblGrippingForceCaption.TabIndex = 15;
            this.lblGrippingForceCaption.Text = "Grasping force in [%]";
            this.lblGrippingForceCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblForceValue
            // 
            this.lblForceValue.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblForceValue.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblForceValue.BorderWidth = 3;
            this.tl_GraspingPower.SetColumnSpan(this.lblForceValue, 4);
            this.lblForceValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblForceValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForceValue.ForeColor = System.Drawing.Color.White;
            this.lblForceValue.Location = new System.Drawing.Point(583, 374);
            this.lblForceValue.Name = "lblForceValue";
            this.lblForceValue.Size = new System.Drawing.Size(394, 110);
            this.lblForceValue.TabIndex = 16;
            this.lblForceValue.Text = "Text";
            this.lblForceValue.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.lblForceValue.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // trackBarForce
            // 
            this.trackBarForce.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.trackBarForce.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.trackBarForce.BorderWidth = 3;
            this.tl_GraspingPower.SetColumnSpan(this.trackBarForce, 4);
            this.trackBarForce.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBarForce.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trackBarForce.ForeColor = System.Drawing.Color.FromArgb(0, 134, 205);
            this.trackBarForce.Location = new System.Drawing.Point(583, 221);
            this.trackBarForce.MaxValue = 10D;
            this.trackBarForce.MinValue = -10D;
            this.trackBarForce.Name = "trackBarForce";
            this.tl_GraspingPower.SetRowSpan(this.trackBarForce, 2);
            this.trackBarForce.Size = new System.Drawing.Size(394, 96);
            this.trackBarForce.TabIndex = 28;
            this.trackBarForce.Text = "trackBarWithLable1";
            this.trackBarForce.TextLeft = "";
            this.trackBarForce.TextRight = "";
            this.trackBarForce.Tick = 1F;
            this.trackBarForce.TrackerBorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.trackBarForce.TrackerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.trackBarForce.Value = 0D;
            this.trackBarForce.ValueChanged += new CALDEREN.Layouts.TrackBarWithLable.EventValueChanged(this.trackBarForce_ValueChanged);
            this.trackBarForce.Scroll += new CALDEREN.Layouts.TrackBarWithLable.EventValueChanged(this.trackBarForce_Scroll);
            this.trackBarForce.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarForce_KeyUp_1);
            this.trackBarForce.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarForce_MouseUp_1);
            // 
            // Wizard_Gripper_GraspingPower
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_GraspingPower);
            this.Name = "Wizard_Gripper_GraspingPower";
            this.Size = new System.Drawing.Size(1116, 648);
            this.Load += new System.EventHandler(this.Wizard_Gripper_GraspingPower_Load);
            this.VisibleChanged += new System.EventHandler(this.Wizard_Gripper_GraspingPower_VisibleChanged);
            this.Resize += new System.EventHandler(this.Wizard_Gripper_GraspingPower_Resize);
            this.tl_GraspingPower.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tl_GraspingPower;
        private System.Windows.Forms.Label lblGrippingForceCaption;
        private CALDEREN.Layouts.LabelWithFrame lblForceValue;
        private CALDEREN.Layouts.ButtonWithLable btnGrasp;
        private CALDEREN.Layouts.ButtonWithLable btnRelease;
        private CALDEREN.Layouts.TrackBarWithLable trackBarForce;
        private CALDEREN.Layouts.StatusButton stepState;
        private System.Windows.Forms.PictureBox pbBild;
    }
}
