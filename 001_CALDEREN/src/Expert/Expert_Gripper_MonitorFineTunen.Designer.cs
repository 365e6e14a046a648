namespace CALDEREN.Expert
{
    partial class Expert_Gripper_MonitorFineTunen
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_GripperMonitor = new System.Windows.Forms.TableLayoutPanel();
            this.statusWordDeviceBits = new CALDEREN.StatusWordBits();
            this.diagnosisControlDisplay = new CALDEREN.DiagnosisControl();
            this.pbDeviceImage = new System.Windows.Forms.PictureBox();
            this.displayBoxDevice = new CALDEREN.DisplayBox();
            this.tl_GripperMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeviceImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tl_GripperMonitor
            // 
            this.tl_GripperMonitor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_GripperMonitor.ColumnCount = 3;
            this.tl_GripperMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44445F));
            this.tl_GripperMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.222222F));
            this.tl_GripperMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.33333F));
            this.tl_GripperMonitor.Controls.Add(this.statusWordDeviceBits, 2, 0);
            this.tl_GripperMonitor.Controls.Add(this.diagnosisControlDisplay, 0, 7);
            this.tl_GripperMonitor.Controls.Add(this.pbDeviceImage, 0, 2);
            this.tl_GripperMonitor.Controls.Add(this.displayBoxDevice, 0, 0);
            this.tl_GripperMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_GripperMonitor.Location = new System.Drawing.Point(0, 0);
            this.tl_GripperMonitor.Name = "tl_GripperMonitor";
            this.tl_GripperMonitor.RowCount = 8;
            this.tl_GripperMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_GripperMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_GripperMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_GripperMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_GripperMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_GripperMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_GripperMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_GripperMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_GripperMonitor.Size = new System.Drawing.Size(531, 482);
            this.tl_GripperMonitor.TabIndex = 0;
            // 
            // statusWordDeviceBits
            // 
            this.statusWordDeviceBits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.statusWordDeviceBits.BitsCounter = 0;
            this.statusWordDeviceBits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusWordDeviceBits.Location = new System.Drawing.Point(250, 3);
            this.statusWordDeviceBits.Name = "statusWordDeviceBits";
            this.tl_GripperMonitor.SetRowSpan(this.statusWordDeviceBits, 8);
            this.statusWordDeviceBits.Size = new System.Drawing.Size(278, 476);
            this.statusWordDeviceBits.TabIndex = 6;
            // 
            // diagnosisControlDisplay
            // 
            this.diagnosisControlDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.diagnosisControlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagnosisControlDisplay.Location = new System.Drawing.Point(3, 387);
            this.diagnosisControlDisplay.Name = "diagnosisControlDisplay";
            this.diagnosisControlDisplay.Size = new System.Drawing.Size(230, 92);
            this.diagnosisControlDisplay.TabIndex = 5;
            // 
            // pbDeviceImage
            // 
            this.pbDeviceImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbDeviceImage.Location = new System.Drawing.Point(3, 147);
            this.pbDeviceImage.Name = "pbDeviceImage";
            this.tl_GripperMonitor.SetRowSpan(this.pbDeviceImage, 4);
            this.pbDeviceImage.Size = new System.Drawing.Size(230, 186);
            this.pbDeviceImage.TabIndex = 4;
            this.pbDeviceImage.TabStop = false;
            // 
            // displayBoxDevice
            // 
            this.displayBoxDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayBoxDevice.Location = new System.Drawing.Point(3, 3);
            this.displayBoxDevice.Name = "displayBoxDevice";
            this.displayBoxDevice.Size = new System.Drawing.Size(230, 90);
            this.displayBoxDevice.TabIndex = 1;
            // 
            // Expert_Gripper_MonitorFineTunen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_GripperMonitor);
            this.Name = "Expert_Gripper_MonitorFineTunen";
            this.Size = new System.Drawing.Size(531, 482);
            this.Load += new System.EventHandler(this.Expert_Gripper_MonitorFineTunen_Load);
            this.VisibleChanged += new System.EventHandler(this.Expert_Gripper_MonitorFineTunen_VisibleChanged);
            this.tl_GripperMonitor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDeviceImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_GripperMonitor;
        private DisplayBox displayBoxDevice;
        private System.Windows.Forms.PictureBox pbDeviceImage;
        private DiagnosisControl diagnosisControlDisplay;
        private StatusWordBits statusWordDeviceBits;
    }
}
