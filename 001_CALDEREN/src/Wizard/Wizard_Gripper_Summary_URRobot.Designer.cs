namespace CALDEREN.Wizard
{
    partial class Wizard_Gripper_Summary_URRobot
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
            // Wizard_Gripper_Summary_URRobot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Name = "Wizard_Gripper_Summary_URRobot";
            this.Size = new System.Drawing.Size(781, 485);
            this.ResumeLayout(false);
        }
    }
}
