namespace CALDEREN.Layouts
{
    partial class TexBoxEx
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TexBoxEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Name = "TexBoxEx";
            this.Size = new System.Drawing.Size(150, 67);
            this.VisibleChanged += new System.EventHandler(this.TexBoxEx_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
