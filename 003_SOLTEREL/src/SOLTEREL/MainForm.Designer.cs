namespace SOLTEREL
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lblCaption = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.LB1 = new System.Windows.Forms.Label();
            this.LB2 = new System.Windows.Forms.Label();
            this.pb = new System.Windows.Forms.ProgressBar();
            this.btnGripper2 = new System.Windows.Forms.Button();
            this.btnGripper1 = new System.Windows.Forms.Button();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.lblCaption.Location = new System.Drawing.Point(10, 23);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(198, 27);
            this.lblCaption.Text = "Select a gripper";
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnClose.Location = new System.Drawing.Point(0, 415);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 40);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(234, 348);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 25);
            this.label1.Text = "Existing setup found";
            // 
            // LB1
            // 
            this.LB1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.LB1.Location = new System.Drawing.Point(86, 64);
            this.LB1.Name = "LB1";
            this.LB1.Size = new System.Drawing.Size(149, 21);
            this.LB1.Text = "GGGxxxxGG";
            this.LB1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LB2
            // 
            this.LB2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.LB2.Location = new System.Drawing.Point(395, 64);
            this.LB2.Name = "LB2";
            this.LB2.Size = new System.Drawing.Size(149, 21);
            this.LB2.Text = "GGGxxxxGG";
            this.LB2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(90, 415);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(548, 40);
            // 
            // btnGripper2
            // 
            this.btnGripper2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGripper2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular);
            this.btnGripper2.Location = new System.Drawing.Point(357, 97);
            this.btnGripper2.Name = "btnGripper2";
            this.btnGripper2.Size = new System.Drawing.Size(230, 230);
            this.btnGripper2.TabIndex = 16;
            this.btnGripper2.Text = "Gripper 2";
            this.btnGripper2.Click += new System.EventHandler(this.btnGripper2_Click);
            // 
            // btnGripper1
            // 
            this.btnGripper1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGripper1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular);
            this.btnGripper1.Location = new System.Drawing.Point(48, 97);
            this.btnGripper1.Name = "btnGripper1";
            this.btnGripper1.Size = new System.Drawing.Size(230, 230);
            this.btnGripper1.TabIndex = 18;
            this.btnGripper1.Text = "Gripper 1";
            this.btnGripper1.Click += new System.EventHandler(this.btnGripper1_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new System.Drawing.Point(483, 2);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(150, 44);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.btnGripper1);
            this.Controls.Add(this.btnGripper2);
            this.Controls.Add(this.pb);
            this.Controls.Add(this.LB2);
            this.Controls.Add(this.LB1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblCaption);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "  Match Comfort App";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LB1;
        private System.Windows.Forms.Label LB2;
        private System.Windows.Forms.ProgressBar pb;
        private System.Windows.Forms.Button btnGripper2;
        private System.Windows.Forms.Button btnGripper1;
        private System.Windows.Forms.PictureBox pbLogo;
    }
}
