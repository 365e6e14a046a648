namespace CALDEREN
{
    partial class LoadQRCode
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
            this.lblInfo = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.btnLoad = new CALDEREN.Layouts.ButtonWithLable();
            this.btnCancel = new CALDEREN.Layouts.ButtonWithLable();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblInfo.Location = new System.Drawing.Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(400, 40);
            this.lblInfo.Text = "Scan or type the code of the label (SN=...;MAC=...) and press Enter.";
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(12, 55);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(400, 20);
            this.tbCode.TabIndex = 0;
            this.tbCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCode_KeyPress);
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnLoad.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnLoad.BorderWidth = 3;
            this.btnLoad.ForeColor = System.Drawing.Color.White;
            this.btnLoad.Location = new System.Drawing.Point(192, 90);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(105, 40);
            this.btnLoad.TabIndex = 1;
            this.btnLoad.Text = "Load";
            this.btnLoad.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnLoad.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnCancel.BorderWidth = 3;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(307, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 40);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // LoadQRCode
            // 
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.ClientSize = new System.Drawing.Size(424, 142);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadQRCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Load QR code";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.TextBox tbCode;
        private CALDEREN.Layouts.ButtonWithLable btnLoad;
        private CALDEREN.Layouts.ButtonWithLable btnCancel;
    }
}
