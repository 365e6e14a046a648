namespace CALDEREN
{
    partial class ServiceForm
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
            this.tl_service = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tl_service
            // 
            this.tl_service.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_service.ColumnCount = 1;
            this.tl_service.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_service.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_service.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_service.Location = new System.Drawing.Point(0, 0);
            this.tl_service.Name = "tl_service";
            this.tl_service.RowCount = 1;
            this.tl_service.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_service.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 501F));
            this.tl_service.TabIndex = 0;
            // 
            // ServiceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.ClientSize = new System.Drawing.Size(810, 501);
            this.Controls.Add(this.tl_service);
            this.Name = "ServiceForm";
            this.Text = "Service";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServiceForm_FormClosing);
            this.Load += new System.EventHandler(this.ServiceForm_Load);
            this.VisibleChanged += new System.EventHandler(this.ServiceForm_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
