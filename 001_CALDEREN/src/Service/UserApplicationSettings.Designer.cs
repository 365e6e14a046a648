namespace CALDEREN.Service
{
    partial class UserApplicationSettings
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
            this.tl_ApplicationSettings = new System.Windows.Forms.TableLayoutPanel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.cbExtendedView = new System.Windows.Forms.CheckBox();
            this.cbFineTuning = new System.Windows.Forms.CheckBox();
            this.tl_ApplicationSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_ApplicationSettings
            // 
            this.tl_ApplicationSettings.ColumnCount = 1;
            this.tl_ApplicationSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_ApplicationSettings.Controls.Add(this.lblCaption, 0, 0);
            this.tl_ApplicationSettings.Controls.Add(this.cbExtendedView, 0, 1);
            this.tl_ApplicationSettings.Controls.Add(this.cbFineTuning, 0, 2);
            this.tl_ApplicationSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_ApplicationSettings.Name = "tl_ApplicationSettings";
            this.tl_ApplicationSettings.RowCount = 3;
            this.tl_ApplicationSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tl_ApplicationSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tl_ApplicationSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tl_ApplicationSettings.Size = new System.Drawing.Size(311, 100);
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbExtendedView
            // 
            this.cbExtendedView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbExtendedView.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.cbExtendedView.Name = "cbExtendedView";
            // 
            // cbFineTuning
            // 
            this.cbFineTuning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbFineTuning.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.cbFineTuning.Name = "cbFineTuning";
            // 
            // UserApplicationSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_ApplicationSettings);
            this.Name = "UserApplicationSettings";
            this.Size = new System.Drawing.Size(311, 100);
            this.Load += new System.EventHandler(this.UserApplicationSettings_Load);
            this.Resize += new System.EventHandler(this.UserApplicationSettings_Resize);
            this.tl_ApplicationSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tl_ApplicationSettings;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.CheckBox cbExtendedView;
        private System.Windows.Forms.CheckBox cbFineTuning;
    }
}
