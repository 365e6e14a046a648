namespace CALDEREN.Expert
{
    partial class Expert_Axle_Device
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
            this.tl_AxleMonitor = new System.Windows.Forms.TableLayoutPanel();
            this.lblControlCaption = new System.Windows.Forms.Label();
            this.controlWordDeviceBits = new ControlWordBits();
            this.lblSwValue = new System.Windows.Forms.Label();
            this.displayBoxActPosition = new DisplayBox();
            this.statusWordDeviceBits = new StatusWordBits();
            this.diagnosisControlDisplay = new DiagnosisControl();
            this.pbDeviceImage = new System.Windows.Forms.PictureBox();
            this.displayBoxDevice = new DisplayBox();
            this.z_DevStateMachine1 = new Z_DevStateMachine();
            this.lblSwCaption = new System.Windows.Forms.Label();
            this.tl_AxleMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeviceImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tl_AxleMonitor
            // 
            this.tl_AxleMonitor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_AxleMonitor.ColumnCount = 8;
            this.tl_AxleMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tl_AxleMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1F));
            this.tl_AxleMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_AxleMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_AxleMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1F));
            this.tl_AxleMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_AxleMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_AxleMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1F));
            this.tl_AxleMonitor.Controls.Add(this.lblControlCaption, 5, 0);
            this.tl_AxleMonitor.Controls.Add(this.controlWordDeviceBits, 5, 1);
            this.tl_AxleMonitor.Controls.Add(this.lblSwValue, 3, 0);
            this.tl_AxleMonitor.Controls.Add(this.displayBoxActPosition, 0, 0);
            this.tl_AxleMonitor.Controls.Add(this.statusWordDeviceBits, 2, 1);
            this.tl_AxleMonitor.Controls.Add(this.diagnosisControlDisplay, 0, 8);
            this.tl_AxleMonitor.Controls.Add(this.pbDeviceImage, 0, 5);
            this.tl_AxleMonitor.Controls.Add(this.displayBoxDevice, 0, 2);
            this.tl_AxleMonitor.Controls.Add(this.z_DevStateMachine1, 2, 7);
            this.tl_AxleMonitor.Controls.Add(this.lblSwCaption, 2, 0);
            this.tl_AxleMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_AxleMonitor.Location = new System.Drawing.Point(0, 0);
            this.tl_AxleMonitor.Name = "tl_AxleMonitor";
            this.tl_AxleMonitor.RowCount = 10;
            this.tl_AxleMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_AxleMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tl_AxleMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_AxleMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_AxleMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_AxleMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_AxleMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_AxleMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_AxleMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.5F));
            this.tl_AxleMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.5F));
            this.tl_AxleMonitor.Size = new System.Drawing.Size(680, 536);
            this.tl_AxleMonitor.TabIndex = 2;
            // 
            // lblControlCaption
            // 
            this.lblControlCaption.AutoSize = true;
            this.lblControlCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblControlCaption.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblControlCaption.Location = new System.Drawing.Point(455, 3);
            this.lblControlCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblControlCaption.Name = "lblControlCaption";
            this.lblControlCaption.Size = new System.Drawing.Size(102, 20);
            this.lblControlCaption.TabIndex = 12;
            this.lblControlCaption.Text = "label1";
            this.lblControlCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // controlWordDeviceBits
            // 
            this.controlWordDeviceBits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlWordDeviceBits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.controlWordDeviceBits.BitsCounter = 0;
            this.tl_AxleMonitor.SetColumnSpan(this.controlWordDeviceBits, 2);
            this.controlWordDeviceBits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlWordDeviceBits.Location = new System.Drawing.Point(456, 30);
            this.controlWordDeviceBits.Margin = new System.Windows.Forms.Padding(4);
            this.controlWordDeviceBits.Name = "controlWordDeviceBits";
            this.tl_AxleMonitor.SetRowSpan(this.controlWordDeviceBits, 6);
            this.controlWordDeviceBits.Size = new System.Drawing.Size(208, 337);
            this.controlWordDeviceBits.TabIndex = 11;
            this.controlWordDeviceBits.onActivateEvent += new ControlWordBits.MouseEvent(this.controlWordDeviceBits_onActivateEvent);
            this.controlWordDeviceBits.onDeactivateEvent += new ControlWordBits.MouseEvent(this.controlWordDeviceBits_onDeactivateEvent);
            // 
            // lblSwValue
            // 
            this.lblSwValue.AutoSize = true;
            this.lblSwValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSwValue.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSwValue.Location = new System.Drawing.Point(341, 3);
            this.lblSwValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblSwValue.Name = "lblSwValue";
            this.lblSwValue.Size = new System.Drawing.Size(102, 20);
            this.lblSwValue.TabIndex = 10;
            this.lblSwValue.Text = "value";
            this.lblSwValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // displayBoxActPosition
            // 
            this.displayBoxActPosition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.displayBoxActPosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.displayBoxActPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayBoxActPosition.Location = new System.Drawing.Point(3, 3);
            this.displayBoxActPosition.Name = "displayBoxActPosition";
            this.tl_AxleMonitor.SetRowSpan(this.displayBoxActPosition, 2);
            this.displayBoxActPosition.Size = new System.Drawing.Size(218, 100);
            this.displayBoxActPosition.TabIndex = 8;
            // 
            // statusWordDeviceBits
            // 
            this.statusWordDeviceBits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.statusWordDeviceBits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.statusWordDeviceBits.BitsCounter = 0;
            this.tl_AxleMonitor.SetColumnSpan(this.statusWordDeviceBits, 2);
            this.statusWordDeviceBits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusWordDeviceBits.Location = new System.Drawing.Point(233, 29);
            this.statusWordDeviceBits.Name = "statusWordDeviceBits";
            this.tl_AxleMonitor.SetRowSpan(this.statusWordDeviceBits, 6);
            this.statusWordDeviceBits.Size = new System.Drawing.Size(210, 339);
            this.statusWordDeviceBits.TabIndex = 6;
            // 
            // diagnosisControlDisplay
            // 
            this.diagnosisControlDisplay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.diagnosisControlDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.diagnosisControlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagnosisControlDisplay.Location = new System.Drawing.Point(3, 427);
            this.diagnosisControlDisplay.Name = "diagnosisControlDisplay";
            this.diagnosisControlDisplay.Size = new System.Drawing.Size(218, 98);
            this.diagnosisControlDisplay.TabIndex = 5;
            this.diagnosisControlDisplay.Visible = true;
            // 
            // pbDeviceImage
            // 
            this.pbDeviceImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbDeviceImage.Location = new System.Drawing.Point(3, 268);
            this.pbDeviceImage.Name = "pbDeviceImage";
            this.tl_AxleMonitor.SetRowSpan(this.pbDeviceImage, 3);
            this.pbDeviceImage.Size = new System.Drawing.Size(218, 153);
            this.pbDeviceImage.TabIndex = 4;
            this.pbDeviceImage.TabStop = false;
            // 
            // displayBoxDevice
            // 
            this.displayBoxDevice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.displayBoxDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.displayBoxDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayBoxDevice.Location = new System.Drawing.Point(3, 109);
            this.displayBoxDevice.Name = "displayBoxDevice";
            this.tl_AxleMonitor.SetRowSpan(this.displayBoxDevice, 3);
            this.displayBoxDevice.Size = new System.Drawing.Size(218, 153);
            this.displayBoxDevice.TabIndex = 1;
            // 
            // z_DevStateMachine1
            // 
            this.z_DevStateMachine1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.z_DevStateMachine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tl_AxleMonitor.SetColumnSpan(this.z_DevStateMachine1, 5);
            this.z_DevStateMachine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_DevStateMachine1.Location = new System.Drawing.Point(233, 374);
            this.z_DevStateMachine1.Name = "z_DevStateMachine1";
            this.tl_AxleMonitor.SetRowSpan(this.z_DevStateMachine1, 2);
            this.z_DevStateMachine1.Size = new System.Drawing.Size(432, 151);
            this.z_DevStateMachine1.TabIndex = 7;
            // 
            // lblSwCaption
            // 
            this.lblSwCaption.AutoSize = true;
            this.lblSwCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSwCaption.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSwCaption.Location = new System.Drawing.Point(233, 3);
            this.lblSwCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblSwCaption.Name = "lblSwCaption";
            this.lblSwCaption.Size = new System.Drawing.Size(102, 20);
            this.lblSwCaption.TabIndex = 9;
            this.lblSwCaption.Text = "label1";
            this.lblSwCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Expert_Axle_Device
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_AxleMonitor);
            this.Name = "Expert_Axle_Device";
            this.Size = new System.Drawing.Size(680, 536);
            this.Load += new System.EventHandler(this.Expert_Axle_Device_Load);
            this.VisibleChanged += new System.EventHandler(this.Expert_Axle_Device_VisibleChanged);
            this.Resize += new System.EventHandler(this.Expert_Axle_Device_Resize);
            this.tl_AxleMonitor.ResumeLayout(false);
            this.tl_AxleMonitor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeviceImage)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tl_AxleMonitor;
        private StatusWordBits statusWordDeviceBits;
        private DiagnosisControl diagnosisControlDisplay;
        private System.Windows.Forms.PictureBox pbDeviceImage;
        private DisplayBox displayBoxDevice;
        private Z_DevStateMachine z_DevStateMachine1;
        private DisplayBox displayBoxActPosition;
        private System.Windows.Forms.Label lblSwCaption;
        private System.Windows.Forms.Label lblSwValue;
        private System.Windows.Forms.Label lblControlCaption;
        private ControlWordBits controlWordDeviceBits;
    }
}
