namespace CALDEREN
{
    partial class StatusWordBits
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
            // StatusWordBits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Name = "StatusWordBits";
            this.Size = new System.Drawing.Size(133, 33);
            this.Load += new System.EventHandler(this.StatusWordBits_Load);
            this.Resize += new System.EventHandler(this.StatusWordBits_Resize);
            this.ResumeLayout(false);
        }
    }
}
