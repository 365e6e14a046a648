namespace CALDEREN.Service
{
    partial class UserTransferTime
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
            this.tl_TransferTime = new System.Windows.Forms.TableLayoutPanel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblTransferTimeValue = new System.Windows.Forms.Label();
            this.tl_TransferTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_TransferTime
            // 
            this.tl_TransferTime.ColumnCount = 1;
            this.tl_TransferTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_TransferTime.Controls.Add(this.lblCaption, 0, 0);
            this.tl_TransferTime.Controls.Add(this.lblTransferTimeValue, 0, 1);
            this.tl_TransferTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_TransferTime.Name = "tl_TransferTime";
            this.tl_TransferTime.RowCount = 2;
            this.tl_TransferTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tl_TransferTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tl_TransferTime.Size = new System.Drawing.Size(311, 80);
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
            // lblTransferTimeValue
            // 
            this.lblTransferTimeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTransferTimeValue.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblTransferTimeValue.Name = "lblTransferTimeValue";
            this.lblTransferTimeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserTransferTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_TransferTime);
            this.Name = "UserTransferTime";
            this.Size = new System.Drawing.Size(311, 80);
            this.Load += new System.EventHandler(this.UserTransferTime_Load);
            this.VisibleChanged += new System.EventHandler(this.UserTransferTime_VisibleChanged);
            this.Resize += new System.EventHandler(this.UserTransferTime_Resize);
            this.tl_TransferTime.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tl_TransferTime;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblTransferTimeValue;
    }
}
