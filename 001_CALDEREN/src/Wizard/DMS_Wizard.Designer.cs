namespace CALDEREN.Wizard
{
    partial class DMS_Wizard
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStepName = new System.Windows.Forms.Label();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.tabWizardPages = new CALDEREN.Layouts.TabPageWithoutIndex();
            this.SuspendLayout();
            // 
            // lblStepName
            // 
            this.lblStepName.AutoSize = true;
            this.lblStepName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStepName.ForeColor = System.Drawing.Color.White;
            this.lblStepName.Location = new System.Drawing.Point(359, 0);
            this.lblStepName.Name = "lblStepName";
            this.lblStepName.Size = new System.Drawing.Size(48, 24);
            this.lblStepName.TabIndex = 5;
            this.lblStepName.Text = "Step";
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.lblDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceName.ForeColor = System.Drawing.Color.White;
            this.lblDeviceName.Location = new System.Drawing.Point(30, 0);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(68, 24);
            this.lblDeviceName.TabIndex = 4;
            this.lblDeviceName.Text = "Device";
            // 
            // tabWizardPages
            // 
            this.tabWizardPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWizardPages.Location = new System.Drawing.Point(0, 0);
            this.tabWizardPages.Margin = new System.Windows.Forms.Padding(0);
            this.tabWizardPages.Name = "tabWizardPages";
            this.tabWizardPages.Padding = new System.Drawing.Point(0, 0);
            this.tabWizardPages.SelectedIndex = 0;
            this.tabWizardPages.Size = new System.Drawing.Size(859, 519);
            this.tabWizardPages.TabIndex = 3;
            this.tabWizardPages.Visible = false;
            this.tabWizardPages.SelectedIndexChanged += new System.EventHandler(this.tabWizardPages_SelectedIndexChanged);
            // 
            // DMS_Wizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.lblStepName);
            this.Controls.Add(this.lblDeviceName);
            this.Controls.Add(this.tabWizardPages);
            this.Name = "DMS_Wizard";
            this.Size = new System.Drawing.Size(859, 519);
            this.Load += new System.EventHandler(this.DMS_Wizard_Load);
            this.VisibleChanged += new System.EventHandler(this.DMS_Wizard_VisibleChanged);
            this.Resize += new System.EventHandler(this.DMS_Wizard_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private CALDEREN.Layouts.TabPageWithoutIndex tabWizardPages;
        private System.Windows.Forms.Label lblStepName;
        private System.Windows.Forms.Label lblDeviceName;
    }
}
