namespace CALDEREN.Expert
{
    partial class Expert_Gripper_Device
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.controlWordDeviceBits = new ControlWordBits();
            this.GripperMonitorCtrl = new Expert_Gripper_Monitor();
            this.SuspendLayout();
            // 
            // controlWordDeviceBits
            // 
            this.controlWordDeviceBits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlWordDeviceBits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.controlWordDeviceBits.BitsCounter = 0;
            this.controlWordDeviceBits.Location = new System.Drawing.Point(471, 4);
            this.controlWordDeviceBits.Margin = new System.Windows.Forms.Padding(4);
            this.controlWordDeviceBits.Name = "controlWordDeviceBits";
            this.controlWordDeviceBits.Size = new System.Drawing.Size(212, 300);
            this.controlWordDeviceBits.TabIndex = 3;
            this.controlWordDeviceBits.onActivateEvent += new ControlWordBits.MouseEvent(this.controlWordDeviceBits_onMouseDownEvent);
            this.controlWordDeviceBits.onDeactivateEvent += new ControlWordBits.MouseEvent(this.controlWordDeviceBits_onMouseUpEvent);
            // 
            // GripperMonitorCtrl
            // 
            this.GripperMonitorCtrl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GripperMonitorCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.GripperMonitorCtrl.Location = new System.Drawing.Point(4, 4);
            this.GripperMonitorCtrl.Margin = new System.Windows.Forms.Padding(4);
            this.GripperMonitorCtrl.Name = "GripperMonitorCtrl";
            this.GripperMonitorCtrl.Size = new System.Drawing.Size(446, 496);
            this.GripperMonitorCtrl.TabIndex = 4;
            // 
            // Expert_Gripper_Device
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.GripperMonitorCtrl);
            this.Controls.Add(this.controlWordDeviceBits);
            this.DoubleBuffered = true;
            this.Name = "Expert_Gripper_Device";
            this.Size = new System.Drawing.Size(698, 514);
            this.Load += new System.EventHandler(this.Expert_Gripper_Device_Load);
            this.VisibleChanged += new System.EventHandler(this.Expert_Gripper_Device_VisibleChanged);
            this.Resize += new System.EventHandler(this.Expert_Gripper_Device_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private ControlWordBits controlWordDeviceBits;
        private Expert_Gripper_Monitor GripperMonitorCtrl;
    }
}
