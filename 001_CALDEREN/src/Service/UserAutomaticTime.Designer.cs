namespace CALDEREN.Service
{
    partial class UserAutomaticTime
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
            this.tbAutomaticTime = new CALDEREN.TrackBarWithHeaderAndDisplay();
            this.SuspendLayout();
            // 
            // tbAutomaticTime
            // 
            this.tbAutomaticTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAutomaticTime.Name = "tbAutomaticTime";
            this.tbAutomaticTime.ValueBoarderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.tbAutomaticTime.ValueNotAcquiredBoarderColor = System.Drawing.Color.FromArgb(223, 147, 49);
            // 
            // UserAutomaticTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tbAutomaticTime);
            this.Name = "UserAutomaticTime";
            this.Size = new System.Drawing.Size(311, 100);
            this.Load += new System.EventHandler(this.UserAutomaticTime_Load);
            this.Resize += new System.EventHandler(this.UserAutomaticTime_Resize);
            this.ResumeLayout(false);
        }

        private CALDEREN.TrackBarWithHeaderAndDisplay tbAutomaticTime;
    }
}
