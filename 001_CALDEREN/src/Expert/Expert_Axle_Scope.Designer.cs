namespace CALDEREN.Expert
{
    public partial class Expert_Axle_Scope
    {
        /// <summary> 
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify 
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Name = "Expert_Axle_Scope";
            this.Size = new System.Drawing.Size(725, 268);
            this.Load += new System.EventHandler(this.Expert_Axle_Scope_Load);
            this.VisibleChanged += new System.EventHandler(this.Expert_Axle_Scope_VisibleChanged);
            this.Resize += new System.EventHandler(this.Expert_Axle_Scope_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
