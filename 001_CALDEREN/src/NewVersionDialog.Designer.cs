namespace CALDEREN
{
    partial class NewVersionDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxNewVersion = new System.Windows.Forms.GroupBox();
            this.btnReadme = new CALDEREN.Layouts.ButtonWithLable();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblText = new CALDEREN.Layouts.LabelWithFrame();
            this.btnInstall = new CALDEREN.Layouts.ButtonWithLable();
            this.btnSkip = new CALDEREN.Layouts.ButtonWithLable();
            this.pbBild = new System.Windows.Forms.PictureBox();
            this.groupBoxNewVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxNewVersion
            // 
            this.groupBoxNewVersion.Controls.Add(this.btnReadme);
            this.groupBoxNewVersion.Controls.Add(this.pictureBox1);
            this.groupBoxNewVersion.Controls.Add(this.lblText);
            this.groupBoxNewVersion.Controls.Add(this.btnInstall);
            this.groupBoxNewVersion.Controls.Add(this.btnSkip);
            this.groupBoxNewVersion.Controls.Add(this.pbBild);
            this.groupBoxNewVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxNewVersion.Location = new System.Drawing.Point(0, 0);
            this.groupBoxNewVersion.Name = "groupBoxNewVersion";
            this.groupBoxNewVersion.Size = new System.Drawing.Size(443, 273);
            this.groupBoxNewVersion.TabIndex = 0;
            this.groupBoxNewVersion.TabStop = false;
            // 
            // btnReadme
            // 
            this.btnReadme.AnimationCurtainEnabled = false;
            this.btnReadme.AnimationRippleEnabled = true;
            this.btnReadme.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnReadme.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnReadme.BorderWidth = 1;
            this.btnReadme.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadme.ForeColor = System.Drawing.Color.White;
            this.btnReadme.ImagePadding = new System.Windows.Forms.Padding(3);
            this.btnReadme.Location = new System.Drawing.Point(6, 233);
            this.btnReadme.Name = "btnReadme";
            this.btnReadme.Size = new System.Drawing.Size(140, 34);
            this.btnReadme.TabIndex = 36;
            this.btnReadme.Text = "Readme";
            this.btnReadme.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnReadme.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnReadme.Click += new System.EventHandler(this.btnReadme_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CALDEREN.Properties.Resources.Update;
            this.pictureBox1.Location = new System.Drawing.Point(6, 77);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(98, 87);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 35;
            this.pictureBox1.TabStop = false;
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblText.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblText.BorderWidth = 0;
            this.lblText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblText.ForeColor = System.Drawing.Color.White;
            this.lblText.Location = new System.Drawing.Point(110, 77);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(328, 150);
            this.lblText.TabIndex = 34;
            this.lblText.Text = "Text";
            this.lblText.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.lblText.TextAligmentVertical = System.Drawing.StringAlignment.Near;
            // 
            // btnInstall
            // 
            this.btnInstall.AnimationCurtainEnabled = false;
            this.btnInstall.AnimationRippleEnabled = true;
            this.btnInstall.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnInstall.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnInstall.BorderWidth = 1;
            this.btnInstall.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInstall.ForeColor = System.Drawing.Color.White;
            this.btnInstall.ImagePadding = new System.Windows.Forms.Padding(3);
            this.btnInstall.Location = new System.Drawing.Point(298, 233);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(140, 34);
            this.btnInstall.TabIndex = 33;
            this.btnInstall.Text = "Install";
            this.btnInstall.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnInstall.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // btnSkip
            // 
            this.btnSkip.AnimationCurtainEnabled = false;
            this.btnSkip.AnimationRippleEnabled = true;
            this.btnSkip.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnSkip.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnSkip.BorderWidth = 1;
            this.btnSkip.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSkip.ForeColor = System.Drawing.Color.White;
            this.btnSkip.ImagePadding = new System.Windows.Forms.Padding(3);
            this.btnSkip.Location = new System.Drawing.Point(152, 233);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(140, 34);
            this.btnSkip.TabIndex = 32;
            this.btnSkip.Text = "Skip";
            this.btnSkip.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnSkip.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // pbBild
            // 
            this.pbBild.Image = global::CALDEREN.Properties.Resources.Pelvetix_Group;
            this.pbBild.InitialImage = null;
            this.pbBild.Location = new System.Drawing.Point(6, 12);
            this.pbBild.Name = "pbBild";
            this.pbBild.Size = new System.Drawing.Size(432, 59);
            this.pbBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBild.TabIndex = 31;
            this.pbBild.TabStop = false;
            // 
            // NewVersionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.ClientSize = new System.Drawing.Size(443, 273);
            this.Controls.Add(this.groupBoxNewVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewVersionDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NewVersionDialog";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.NewVersionDialog_Load);
            this.groupBoxNewVersion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxNewVersion;
        private System.Windows.Forms.PictureBox pbBild;
        private CALDEREN.Layouts.ButtonWithLable btnSkip;
        private CALDEREN.Layouts.ButtonWithLable btnInstall;
        private CALDEREN.Layouts.LabelWithFrame lblText;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CALDEREN.Layouts.ButtonWithLable btnReadme;
    }
}
