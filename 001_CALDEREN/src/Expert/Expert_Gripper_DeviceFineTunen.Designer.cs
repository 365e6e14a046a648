using CALDEREN.Expert;

namespace CALDEREN.Expert
{
    partial class Expert_Gripper_DeviceFineTunen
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
            this.tl_ExpertDevice = new System.Windows.Forms.TableLayoutPanel();
            this.GripperMonitorFineTunenCtrl = new Expert_Gripper_MonitorFineTunen();
            this.tl_ExpertDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_ExpertDevice
            // 
            this.tl_ExpertDevice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_ExpertDevice.ColumnCount = 5;
            this.tl_ExpertDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tl_ExpertDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1F));
            this.tl_ExpertDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tl_ExpertDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1F));
            this.tl_ExpertDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.tl_ExpertDevice.Controls.Add(this.GripperMonitorFineTunenCtrl, 0, 0);
            this.tl_ExpertDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_ExpertDevice.Location = new System.Drawing.Point(0, 0);
            this.tl_ExpertDevice.Name = "tl_ExpertDevice";
            this.tl_ExpertDevice.RowCount = 7;
            this.tl_ExpertDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_ExpertDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_ExpertDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_ExpertDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_ExpertDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.tl_ExpertDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.tl_ExpertDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tl_ExpertDevice.Size = new System.Drawing.Size(680, 517);
            this.tl_ExpertDevice.TabIndex = 0;
            // 
            // GripperMonitorFineTunenCtrl
            // 
            this.GripperMonitorFineTunenCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tl_ExpertDevice.SetColumnSpan(this.GripperMonitorFineTunenCtrl, 5);
            this.GripperMonitorFineTunenCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GripperMonitorFineTunenCtrl.Location = new System.Drawing.Point(3, 3);
            this.GripperMonitorFineTunenCtrl.Name = "GripperMonitorFineTunenCtrl";
            this.tl_ExpertDevice.SetRowSpan(this.GripperMonitorFineTunenCtrl, 6);
            this.GripperMonitorFineTunenCtrl.Size = new System.Drawing.Size(674, 498);
            this.GripperMonitorFineTunenCtrl.TabIndex = 0;
            // 
            // Expert_Gripper_DeviceFineTunen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_ExpertDevice);
            this.Name = "Expert_Gripper_DeviceFineTunen";
            this.Size = new System.Drawing.Size(680, 517);
            this.Load += new System.EventHandler(this.Expert_Gripper_DeviceFineTunen_Load);
            this.VisibleChanged += new System.EventHandler(this.Expert_Gripper_DeviceFineTunen_VisibleChanged);
            this.tl_ExpertDevice.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_ExpertDevice;
        private Expert_Gripper_MonitorFineTunen GripperMonitorFineTunenCtrl;
    }
}
