namespace CALDEREN
{
    partial class About_DialogForm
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
            this.groupBoxAbout = new System.Windows.Forms.GroupBox();
            this.pbBild = new System.Windows.Forms.PictureBox();
            this.lblVersion = new CALDEREN.Layouts.LabelWithFrame();
            this.lblMessage = new CALDEREN.Layouts.LabelWithFrame();
            this.btnUpdate = new CALDEREN.Layouts.ButtonWithLable();
            this.btnOk = new CALDEREN.Layouts.ButtonWithLable();
            this.groupBoxAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxAbout
            // 
            this.groupBoxAbout.Controls.Add(this.pbBild);
            this.groupBoxAbout.Controls.Add(this.lblVersion);
            this.groupBoxAbout.Controls.Add(this.lblMessage);
            this.groupBoxAbout.Controls.Add(this.btnUpdate);
            this.groupBoxAbout.Controls.Add(this.btnOk);
            this.groupBoxAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxAbout.Location = new System.Drawing.Point(0, 0);
            this.groupBoxAbout.Name = "groupBoxAbout";
            this.groupBoxAbout.Size = new System.Drawing.Size(443, 273);
            this.groupBoxAbout.TabIndex = 0;
            this.groupBoxAbout.TabStop = false;
            // 
            // pbBild
            // 
            this.pbBild.Image = global::CALDEREN.Properties.Resources.Pelvetix_Group;
            this.pbBild.Location = new System.Drawing.Point(6, 12);
            this.pbBild.Name = "pbBild";
            this.pbBild.Size = new System.Drawing.Size(432, 59);
            this.pbBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBild.TabIndex = 31;
            this.pbBild.TabStop = false;
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblVersion.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblVersion.BorderWidth = 0;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(6, 90);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(432, 40);
            this.lblVersion.TabIndex = 34;
            this.lblVersion.Text = "Version";
            this.lblVersion.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.lblVersion.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblMessage.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblMessage.BorderWidth = 0;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.White;
            this.lblMessage.Location = new System.Drawing.Point(6, 140);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(432, 80);
            this.lblMessage.TabIndex = 35;
            this.lblMessage.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.lblMessage.TextAligmentVertical = System.Drawing.StringAlignment.Near;
            // 
            // btnUpdate
            // 
            this.btnUpdate.AnimationCurtainEnabled = false;
            this.btnUpdate.AnimationRippleEnabled = true;
            this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnUpdate.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnUpdate.BorderWidth = 1;
            this.btnUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.ImagePadding = new System.Windows.Forms.Padding(3);
            this.btnUpdate.Location = new System.Drawing.Point(6, 233);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(200, 34);
            this.btnUpdate.TabIndex = 32;
            this.btnUpdate.Text = "Check for update";
            this.btnUpdate.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnUpdate.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnOk
            // 
            this.btnOk.AnimationCurtainEnabled = false;
            this.btnOk.AnimationRippleEnabled = true;
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnOk.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnOk.BorderWidth = 1;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.ImagePadding = new System.Windows.Forms.Padding(3);
            this.btnOk.Location = new System.Drawing.Point(298, 233);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(140, 34);
            this.btnOk.TabIndex = 33;
            this.btnOk.Text = "OK";
            this.btnOk.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnOk.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // About_DialogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.ClientSize = new System.Drawing.Size(443, 273);
            this.Controls.Add(this.groupBoxAbout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About_DialogForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.About_DialogForm_Load);
            this.groupBoxAbout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxAbout;
        private System.Windows.Forms.PictureBox pbBild;
        private CALDEREN.Layouts.LabelWithFrame lblVersion;
        private CALDEREN.Layouts.LabelWithFrame lblMessage;
        private CALDEREN.Layouts.ButtonWithLable btnUpdate;
        private CALDEREN.Layouts.ButtonWithLable btnOk;
    }
}
