namespace SOLTEREL
{
    partial class SelectSeries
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
            this.lblFamily = new System.Windows.Forms.Label();
            this.cbxFamily = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cbxSeries = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cbxType = new System.Windows.Forms.ComboBox();
            this.btnInside = new System.Windows.Forms.Button();
            this.btnOutside = new System.Windows.Forms.Button();
            this.pb = new System.Windows.Forms.ProgressBar();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // lblFamily
            // 
            this.lblFamily.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.lblFamily.Location = new System.Drawing.Point(10, 70);
            this.lblFamily.Name = "lblFamily";
            this.lblFamily.Size = new System.Drawing.Size(100, 30);
            this.lblFamily.Text = "Family";
            // 
            // cbxFamily
            // 
            this.cbxFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFamily.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.cbxFamily.Location = new System.Drawing.Point(120, 66);
            this.cbxFamily.Name = "cbxFamily";
            this.cbxFamily.Size = new System.Drawing.Size(400, 30);
            this.cbxFamily.TabIndex = 20;
            this.cbxFamily.SelectedIndexChanged += new System.EventHandler(this.cbxFamily_SelectedIndexChanged);
            // 
            // lblSeries
            // 
            this.lblSeries.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.lblSeries.Location = new System.Drawing.Point(10, 115);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(100, 30);
            this.lblSeries.Text = "Series";
            // 
            // cbxSeries
            // 
            this.cbxSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSeries.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.cbxSeries.Location = new System.Drawing.Point(120, 111);
            this.cbxSeries.Name = "cbxSeries";
            this.cbxSeries.Size = new System.Drawing.Size(400, 30);
            this.cbxSeries.TabIndex = 21;
            this.cbxSeries.SelectedIndexChanged += new System.EventHandler(this.cbxSeries_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.lblType.Location = new System.Drawing.Point(10, 160);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(100, 30);
            this.lblType.Text = "Type";
            // 
            // cbxType
            // 
            this.cbxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxType.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.cbxType.Location = new System.Drawing.Point(120, 156);
            this.cbxType.Name = "cbxType";
            this.cbxType.Size = new System.Drawing.Size(400, 30);
            this.cbxType.TabIndex = 22;
            // 
            // btnInside
            // 
            this.btnInside.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnInside.Location = new System.Drawing.Point(120, 205);
            this.btnInside.Name = "btnInside";
            this.btnInside.Size = new System.Drawing.Size(190, 190);
            this.btnInside.TabIndex = 23;
            this.btnInside.Click += new System.EventHandler(this.btnInside_Click);
            // 
            // btnOutside
            // 
            this.btnOutside.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOutside.Location = new System.Drawing.Point(330, 205);
            this.btnOutside.Name = "btnOutside";
            this.btnOutside.Size = new System.Drawing.Size(190, 190);
            this.btnOutside.TabIndex = 24;
            this.btnOutside.Click += new System.EventHandler(this.btnOutside_Click);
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
            this.btnBack.TabIndex = 26;
            this.btnBack.Text = "back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btnNext.Location = new System.Drawing.Point(548, 415);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 40);
            this.btnNext.TabIndex = 25;
            this.btnNext.Text = "next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.lblCaption.Location = new System.Drawing.Point(10, 23);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(440, 34);
            this.lblCaption.Text = "Gripper1. Select gripper series";
            // 
            // pbLogo
            // 
            this.pbLogo.Image = global::SOLTEREL.Properties.Resources.logo_whitesmoke;
            this.pbLogo.Location = new System.Drawing.Point(483, 2);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(150, 44);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // SelectSeries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lblFamily);
            this.Controls.Add(this.cbxFamily);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.cbxSeries);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbxType);
            this.Controls.Add(this.btnInside);
            this.Controls.Add(this.btnOutside);
            this.Controls.Add(this.pb);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblCaption);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectSeries";
            this.Text = "  Match Comfort App";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SelectSeries_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblFamily;
        private System.Windows.Forms.ComboBox cbxFamily;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.ComboBox cbxSeries;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbxType;
        private System.Windows.Forms.Button btnInside;
        private System.Windows.Forms.Button btnOutside;
        private System.Windows.Forms.ProgressBar pb;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.PictureBox pbLogo;
    }
}
