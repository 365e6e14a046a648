namespace CALDEREN.Wizard
{
    partial class Pump_Wizard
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
            this.tabWizardPages = new CALDEREN.Layouts.TabPageWithoutIndex();
            this.SuspendLayout();
            // 
            // tabWizardPages
            // 
            this.tabWizardPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWizardPages.Location = new System.Drawing.Point(0, 0);
            this.tabWizardPages.Margin = new System.Windows.Forms.Padding(0);
            this.tabWizardPages.Name = "tabWizardPages";
            this.tabWizardPages.Padding = new System.Drawing.Point(0, 0);
            this.tabWizardPages.SelectedIndex = 0;
            this.tabWizardPages.Size = new System.Drawing.Size(777, 536);
            this.tabWizardPages.TabIndex = 1;
            this.tabWizardPages.Visible = false;
            this.tabWizardPages.SelectedIndexChanged += new System.EventHandler(this.tabWizardPages_SelectedIndexChanged);
            // 
            // Pump_Wizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tabWizardPages);
            this.Name = "Pump_Wizard";
            this.Size = new System.Drawing.Size(777, 536);
            this.Load += new System.EventHandler(this.Pump_Wizard_Load);
            this.VisibleChanged += new System.EventHandler(this.Pump_Wizard_VisibleChanged);
            this.Resize += new System.EventHandler(this.Pump_Wizard_Resize);
            this.ResumeLayout(false);
        }

        private CALDEREN.Layouts.TabPageWithoutIndex tabWizardPages;
    }
}
