namespace CALDEREN
{
    partial class ZG_IO_LINK_HMI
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZG_IO_LINK_HMI));
            this.tmr_Cycle = new System.Windows.Forms.Timer(this.components);
            this.tmr_Auto = new System.Windows.Forms.Timer(this.components);
            this.label19 = new System.Windows.Forms.Label();
            this.tmr_StartUp = new System.Windows.Forms.Timer(this.components);
            this.tmr_ScanIoLinkPorts = new System.Windows.Forms.Timer(this.components);
            this.tmrPlugPolling = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmr_Cycle
            // 
            this.tmr_Cycle.Tick += new System.EventHandler(this.tmr_Cycle_Tick);
            // 
            // tmr_Auto
            // 
            this.tmr_Auto.Interval = 4000;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(13, 207);
            this.label19.Margin = new System.Windows.Forms.Padding(3);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(134, 28);
            this.label19.TabIndex = 263;
            this.label19.Text = "Collet signal ";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tmr_StartUp
            // 
            this.tmr_StartUp.Interval = 500;
            this.tmr_StartUp.Tick += new System.EventHandler(this.tmr_StartUp_Tick);
            // 
            // tmr_ScanIoLinkPorts
            // 
            this.tmr_ScanIoLinkPorts.Interval = 300;
            this.tmr_ScanIoLinkPorts.Tick += new System.EventHandler(this.tmr_ScanIoLinkPorts_Tick);
            // 
            // tmrPlugPolling
            // 
            this.tmrPlugPolling.Interval = 3000;
            this.tmrPlugPolling.Tick += new System.EventHandler(this.tmrPlugPolling_Tick);
            // 
            // ZG_IO_LINK_HMI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.ClientSize = new System.Drawing.Size(1272, 773);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1920, 1080);
            this.MinimumSize = new System.Drawing.Size(798, 554);
            this.Name = "ZG_IO_LINK_HMI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MELDENEX IO-LINK HMI";
            this.Activated += new System.EventHandler(this.ZG_IO_LINK_HMI_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ZG_IO_LINK_HMI_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ZG_IO_LINK_HMI_FormClosed);
            this.Load += new System.EventHandler(this.ZG_IO_LINK_HMI_Load);
            this.Resize += new System.EventHandler(this.ZG_IO_LINK_HMI_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
