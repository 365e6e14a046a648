namespace SOLTEREL
{
    partial class GrippperQuontity
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnOneGripper = new System.Windows.Forms.Button();
            this.btnTwoGrippers = new System.Windows.Forms.Button();
            this.pb = new System.Windows.Forms.ProgressBar();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // btnOneGripper
            // 
            this.btnOneGripper.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOneGripper.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular);
            this.btnOneGripper.Location = new System.Drawing.Point(60, 104);
            this.btnOneGripper.Name = "btnOneGripper";
            this.btnOneGripper.Size = new System.Drawing.Size(230, 230);
            this.btnOneGripper.TabIndex = 26;
            this.btnOneGripper.Text = "1 Gripper";
            this.btnOneGripper.Click += new System.EventHandler(this.btnOneGripper_Click);
            // 
            // btnTwoGrippers
            // 
            this.btnTwoGrippers.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTwoGrippers.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular);
            this.btnTwoGrippers.Location = new System.Drawing.Point(347, 104);
            this.btnTwoGrippers.Name = "btnTwoGrippers";
            this.btnTwoGrippers.Size = new System.Drawing.Size(230, 230);
            this.btnTwoGrippers.TabIndex = 27;
            this.btnTwoGrippers.Text = "2 Grippers";
            this.btnTwoGrippers.Click += new System.EventHandler(this.btnTwoGrippers_Click);
            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(90, 415);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(368, 40);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnBack.Location = new System.Drawing.Point(0, 415);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(90, 40);
            this.btnBack.TabIndex = 23;
            this.btnBack.Text = "back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnClose.Location = new System.Drawing.Point(458, 415);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 40);
            this.btnClose.TabIndex = 25;
            this.btnClose.Text = "close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnNext.Location = new System.Drawing.Point(548, 415);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 40);
            this.btnNext.TabIndex = 24;
            this.btnNext.Text = "next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.lblCaption.Location = new System.Drawing.Point(10, 23);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(368, 34);
            this.lblCaption.Text = "Select the number of grippers";
            // 
            // pbLogo
            // 
            this.pbLogo.Image = global::SOLTEREL.Properties.Resources.logo_whitesmoke;
            this.pbLogo.Location = new System.Drawing.Point(483, 2);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(150, 44);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // GrippperQuontity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.btnOneGripper);
            this.Controls.Add(this.btnTwoGrippers);
            this.Controls.Add(this.pb);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblCaption);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GrippperQuontity";
            this.Text = "  Match Comfort App";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.GrippperQuontity_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOneGripper;
        private System.Windows.Forms.Button btnTwoGrippers;
        private System.Windows.Forms.ProgressBar pb;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.PictureBox pbLogo;
    }
}
