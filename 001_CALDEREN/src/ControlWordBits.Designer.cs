namespace CALDEREN
{
    partial class ControlWordBits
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
            this.SuspendLayout();
            // 
            // ControlWordBits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Name = "ControlWordBits";
            this.Size = new System.Drawing.Size(167, 40);
            this.Load += new System.EventHandler(this.userControl_ControlWordBits_Load);
            this.Resize += new System.EventHandler(this.userControl_ControlWordBits_Resize);
            this.ResumeLayout(false);
        }
    }
}
