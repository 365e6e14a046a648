namespace CALDEREN.Wizard
{
    partial class Wizard_DMS_Summary
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tl_dms_summary = new System.Windows.Forms.TableLayoutPanel();
            this.swbPDI = new StatusWordBits();
            this.pbDeviceImage = new System.Windows.Forms.PictureBox();
            this.dmS_Diagramm1 = new CALDEREN.Cockpit.DMS_Diagramm();
            this.tl_dms_summary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeviceImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tl_dms_summary
            // 
            this.tl_dms_summary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_dms_summary.ColumnCount = 5;
            this.tl_dms_summary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_dms_summary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_dms_summary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_dms_summary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_dms_summary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tl_dms_summary.Controls.Add(this.swbPDI, 2, 1);
            this.tl_dms_summary.Controls.Add(this.pbDeviceImage, 0, 1);
            this.tl_dms_summary.Controls.Add(this.dmS_Diagramm1, 0, 2);
            this.tl_dms_summary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_dms_summary.Location = new System.Drawing.Point(0, 0);
            this.tl_dms_summary.Name = "tl_dms_summary";
            this.tl_dms_summary.RowCount = 4;
            this.tl_dms_summary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_dms_summary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tl_dms_summary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tl_dms_summary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_dms_summary.Size = new System.Drawing.Size(1054, 561);
            this.tl_dms_summary.TabIndex = 0;
            // 
            // swbPDI
            // 
            this.swbPDI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.swbPDI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.swbPDI.BitsCounter = 0;
            this.tl_dms_summary.SetColumnSpan(this.swbPDI, 2);
            this.swbPDI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.swbPDI.Location = new System.Drawing.Point(371, 31);
            this.swbPDI.Name = "swbPDI";
            this.swbPDI.Size = new System.Drawing.Size(362, 190);
            this.swbPDI.TabIndex = 45;
            // 
            // pbDeviceImage
            // 
            this.pbDeviceImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.pbDeviceImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbDeviceImage.Location = new System.Drawing.Point(3, 31);
            this.pbDeviceImage.Name = "pbDeviceImage";
            this.pbDeviceImage.Size = new System.Drawing.Size(257, 190);
            this.pbDeviceImage.TabIndex = 44;
            this.pbDeviceImage.TabStop = false;
            // 
            // dmS_Diagramm1
            // 
            this.dmS_Diagramm1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dmS_Diagramm1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tl_dms_summary.SetColumnSpan(this.dmS_Diagramm1, 5);
            this.dmS_Diagramm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dmS_Diagramm1.Location = new System.Drawing.Point(3, 227);
            this.dmS_Diagramm1.Name = "dmS_Diagramm1";
            this.dmS_Diagramm1.Size = new System.Drawing.Size(1048, 302);
            this.dmS_Diagramm1.TabIndex = 43;
            // 
            // Wizard_DMS_Summary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_dms_summary);
            this.Name = "Wizard_DMS_Summary";
            this.Size = new System.Drawing.Size(1054, 561);
            this.Load += new System.EventHandler(this.Wizard_DMS_Summary_Load);
            this.VisibleChanged += new System.EventHandler(this.Wizard_DMS_Summary_VisibleChanged);
            this.Resize += new System.EventHandler(this.Wizard_DMS_Summary_Resize);
            this.tl_dms_summary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDeviceImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_dms_summary;
        private CALDEREN.Cockpit.DMS_Diagramm dmS_Diagramm1;
        private System.Windows.Forms.PictureBox pbDeviceImage;
        private StatusWordBits swbPDI;
    }
}
