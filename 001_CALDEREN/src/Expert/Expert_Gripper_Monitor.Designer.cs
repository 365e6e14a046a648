namespace CALDEREN.Expert
{
    partial class Expert_Gripper_Monitor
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

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.pbDeviceImage = new System.Windows.Forms.PictureBox();
            this.diagnosisControlDisplay = new DiagnosisControl();
            this.displayBoxDevice = new DisplayBox();
            this.statusWordDeviceBits = new StatusWordBits();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeviceImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbDeviceImage
            // 
            this.pbDeviceImage.Location = new System.Drawing.Point(3, 185);
            this.pbDeviceImage.Name = "pbDeviceImage";
            this.pbDeviceImage.Size = new System.Drawing.Size(230, 186);
            this.pbDeviceImage.TabIndex = 4;
            this.pbDeviceImage.TabStop = false;
            // 
            // diagnosisControlDisplay
            // 
            this.diagnosisControlDisplay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.diagnosisControlDisplay.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.diagnosisControlDisplay.Location = new System.Drawing.Point(3, 377);
            this.diagnosisControlDisplay.Name = "diagnosisControlDisplay";
            this.diagnosisControlDisplay.Size = new System.Drawing.Size(230, 92);
            this.diagnosisControlDisplay.TabIndex = 5;
            // 
            // displayBoxDevice
            // 
            this.displayBoxDevice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.displayBoxDevice.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.displayBoxDevice.Location = new System.Drawing.Point(3, 3);
            this.displayBoxDevice.Name = "displayBoxDevice";
            this.displayBoxDevice.Size = new System.Drawing.Size(230, 186);
            this.displayBoxDevice.TabIndex = 1;
            // 
            // statusWordDeviceBits
            // 
            this.statusWordDeviceBits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.statusWordDeviceBits.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.statusWordDeviceBits.BitsCounter = 0;
            this.statusWordDeviceBits.Location = new System.Drawing.Point(239, 3);
            this.statusWordDeviceBits.Name = "statusWordDeviceBits";
            this.statusWordDeviceBits.Size = new System.Drawing.Size(279, 476);
            this.statusWordDeviceBits.TabIndex = 6;
            // 
            // Expert_Gripper_Monitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.diagnosisControlDisplay);
            this.Controls.Add(this.pbDeviceImage);
            this.Controls.Add(this.displayBoxDevice);
            this.Controls.Add(this.statusWordDeviceBits);
            this.Name = "Expert_Gripper_Monitor";
            this.Size = new System.Drawing.Size(531, 482);
            this.Load += new System.EventHandler(this.Expert_Gripper_Monitor_Load);
            this.VisibleChanged += new System.EventHandler(this.Expert_Gripper_Monitor_VisibleChanged);
            this.Resize += new System.EventHandler(this.Expert_Gripper_Monitor_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pbDeviceImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DisplayBox displayBoxDevice;
        private System.Windows.Forms.PictureBox pbDeviceImage;
        private DiagnosisControl diagnosisControlDisplay;
        private StatusWordBits statusWordDeviceBits;
    }
}
