namespace SOLTEREL
{
    partial class GripperType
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
            this.btnJaws = new System.Windows.Forms.Button();
            this.btnVacuum = new System.Windows.Forms.Button();
            this.pb = new System.Windows.Forms.ProgressBar();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // btnJaws
            // 
            this.btnJaws.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnJaws.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular);
            this.btnJaws.Location = new System.Drawing.Point(60, 104);
            this.btnJaws.Name = "btnJaws";
            this.btnJaws.Size = new System.Drawing.Size(230, 230);
            this.btnJaws.TabIndex = 26;
            this.btnJaws.Text = "Jaws";
            this.btnJaws.Click += new System.EventHandler(this.btnJaws_Click);
            // 
            // btnVacuum
            // 
            this.btnVacuum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnVacuum.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular);
            this.btnVacuum.Location = new System.Drawing.Point(347, 104);
            this.btnVacuum.Name = "btnVacuum";
            this.btnVacuum.Size = new System.Drawing.Size(230, 230);
            this.btnVacuum.TabIndex = 27;
            this.btnVacuum.Text = "Vacuum";
            this.btnVacuum.Click += new System.EventHandler(this.btnVacuum_Click);
            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(90, 415);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(458, 40);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnBack.Location = new System.Drawing.Point(0, 415);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(90, 40);
            this.btnBack.TabIndex = 25;
            this.btnBack.Text = "back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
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
            this.lblCaption.Text = "Gripper1. Select gripper type";
            // 
            // pbLogo
            // 
            this.pbLogo.Image = global::SOLTEREL.Properties.Resources.logo_whitesmoke;
            this.pbLogo.Location = new System.Drawing.Point(483, 2);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(150, 44);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // GripperType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.btnJaws);
            this.Controls.Add(this.btnVacuum);
            this.Controls.Add(this.pb);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblCaption);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GripperType";
            this.Text = "  Match Comfort App";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.GripperType_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnJaws;
        private System.Windows.Forms.Button btnVacuum;
        private System.Windows.Forms.ProgressBar pb;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.PictureBox pbLogo;
    }
}
