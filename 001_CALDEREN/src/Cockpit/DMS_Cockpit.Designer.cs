namespace CALDEREN.Cockpit
{
    partial class DMS_Cockpit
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
            this.tl_DMS_cockpit = new System.Windows.Forms.TableLayoutPanel();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.pbDeviceImage = new System.Windows.Forms.PictureBox();
            this.swbPDI = new StatusWordBits();
            this.dmS_Diagramm1 = new DMS_Diagramm();
            this.tl_DMS_cockpit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeviceImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tl_DMS_cockpit
            // 
            this.tl_DMS_cockpit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_DMS_cockpit.ColumnCount = 5;
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_DMS_cockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_DMS_cockpit.Controls.Add(this.swbPDI, 0, 1);
            this.tl_DMS_cockpit.Controls.Add(this.pbDeviceImage, 0, 4);
            this.tl_DMS_cockpit.Controls.Add(this.lblDeviceName, 0, 0);
            this.tl_DMS_cockpit.Controls.Add(this.dmS_Diagramm1, 4, 1);
            this.tl_DMS_cockpit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_DMS_cockpit.Location = new System.Drawing.Point(0, 0);
            this.tl_DMS_cockpit.Name = "tl_DMS_cockpit";
            this.tl_DMS_cockpit.RowCount = 7;
            this.tl_DMS_cockpit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.424779F));
            this.tl_DMS_cockpit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.92921F));
            this.tl_DMS_cockpit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.92921F));
            this.tl_DMS_cockpit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.92921F));
            this.tl_DMS_cockpit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.92921F));
            this.tl_DMS_cockpit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.92921F));
            this.tl_DMS_cockpit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.92921F));
            this.tl_DMS_cockpit.Size = new System.Drawing.Size(1047, 677);
            this.tl_DMS_cockpit.TabIndex = 0;
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.tl_DMS_cockpit.SetColumnSpan(this.lblDeviceName, 4);
            this.lblDeviceName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceName.ForeColor = System.Drawing.Color.White;
            this.lblDeviceName.Location = new System.Drawing.Point(3, 0);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(254, 29);
            this.lblDeviceName.TabIndex = 39;
            this.lblDeviceName.Text = "device";
            this.lblDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbDeviceImage
            // 
            this.pbDeviceImage.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tl_DMS_cockpit.SetColumnSpan(this.pbDeviceImage, 4);
            this.pbDeviceImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbDeviceImage.Location = new System.Drawing.Point(3, 353);
            this.pbDeviceImage.Name = "pbDeviceImage";
            this.tl_DMS_cockpit.SetRowSpan(this.pbDeviceImage, 2);
            this.pbDeviceImage.Size = new System.Drawing.Size(254, 208);
            this.pbDeviceImage.TabIndex = 40;
            this.pbDeviceImage.TabStop = false;
            // 
            // swbPDI
            // 
            this.swbPDI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.swbPDI.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.swbPDI.BitsCounter = 0;
            this.tl_DMS_cockpit.SetColumnSpan(this.swbPDI, 4);
            this.swbPDI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.swbPDI.Location = new System.Drawing.Point(3, 32);
            this.swbPDI.Name = "swbPDI";
            this.tl_DMS_cockpit.SetRowSpan(this.swbPDI, 2);
            this.swbPDI.Size = new System.Drawing.Size(254, 208);
            this.swbPDI.TabIndex = 41;
            // 
            // dmS_Diagramm1
            // 
            this.dmS_Diagramm1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dmS_Diagramm1.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.dmS_Diagramm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dmS_Diagramm1.Location = new System.Drawing.Point(263, 32);
            this.dmS_Diagramm1.Name = "dmS_Diagramm1";
            this.tl_DMS_cockpit.SetRowSpan(this.dmS_Diagramm1, 3);
            this.dmS_Diagramm1.Size = new System.Drawing.Size(781, 315);
            this.dmS_Diagramm1.TabIndex = 42;
            // 
            // DMS_Cockpit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_DMS_cockpit);
            this.Name = "DMS_Cockpit";
            this.Size = new System.Drawing.Size(1047, 677);
            this.Load += new System.EventHandler(this.DMS_Cockpit_Load);
            this.VisibleChanged += new System.EventHandler(this.DMS_Cockpit_VisibleChanged);
            this.Resize += new System.EventHandler(this.DMS_Cockpit_Resize);
            this.tl_DMS_cockpit.ResumeLayout(false);
            this.tl_DMS_cockpit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeviceImage)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tl_DMS_cockpit;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.PictureBox pbDeviceImage;
        private StatusWordBits swbPDI;
        private DMS_Diagramm dmS_Diagramm1;
    }
}
