namespace CALDEREN.Expert
{
    partial class Expert_Pump_Device
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            tl_PumpMonitor = new System.Windows.Forms.TableLayoutPanel();
            statBitsExt = new StatusWordBits();
            multiSwitchEPC = new CALDEREN.Layouts.MultipositionsSwitch();
            controlWordDeviceBits = new ControlWordBits();
            statusWordDeviceBits = new StatusWordBits();
            diagnosisControlDisplay = new DiagnosisControl();
            pbDeviceImage = new System.Windows.Forms.PictureBox();
            displayBoxDevice = new DisplayBox();
            tl_PumpMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbDeviceImage).BeginInit();
            SuspendLayout();
            // 
            // tl_PumpMonitor
            // 
            tl_PumpMonitor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tl_PumpMonitor.ColumnCount = 5;
            tl_PumpMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            tl_PumpMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0.5F));
            tl_PumpMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37F));
            tl_PumpMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0.5F));
            tl_PumpMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            tl_PumpMonitor.Controls.Add(statBitsExt, 2, 4);
            tl_PumpMonitor.Controls.Add(multiSwitchEPC, 0, 3);
            tl_PumpMonitor.Controls.Add(controlWordDeviceBits, 4, 0);
            tl_PumpMonitor.Controls.Add(statusWordDeviceBits, 2, 0);
            tl_PumpMonitor.Controls.Add(diagnosisControlDisplay, 0, 8);
            tl_PumpMonitor.Controls.Add(pbDeviceImage, 0, 4);
            tl_PumpMonitor.Controls.Add(displayBoxDevice, 0, 0);
            tl_PumpMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            tl_PumpMonitor.Location = new System.Drawing.Point(0, 0);
            tl_PumpMonitor.Name = "tl_PumpMonitor";
            tl_PumpMonitor.RowCount = 11;
            tl_PumpMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tl_PumpMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tl_PumpMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tl_PumpMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tl_PumpMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tl_PumpMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tl_PumpMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tl_PumpMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tl_PumpMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tl_PumpMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tl_PumpMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tl_PumpMonitor.Size = new System.Drawing.Size(693, 536);
            tl_PumpMonitor.TabIndex = 1;
            // 
            // statBitsExt
            // 
            statBitsExt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            statBitsExt.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            statBitsExt.BitsCounter = 0;
            statBitsExt.Dock = System.Windows.Forms.DockStyle.Fill;
            statBitsExt.Location = new System.Drawing.Point(248, 242);
            statBitsExt.Name = "statBitsExt";
            tl_PumpMonitor.SetRowSpan(statBitsExt, 5);
            statBitsExt.Size = new System.Drawing.Size(250, 232);
            statBitsExt.TabIndex = 13;
            // 
            // multiSwitchEPC
            // 
            multiSwitchEPC.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            multiSwitchEPC.BackColorON = System.Drawing.Color.FromArgb(56, 56, 56);
            multiSwitchEPC.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            multiSwitchEPC.BorderWidth = 3;
            multiSwitchEPC.Checked = false;
            multiSwitchEPC.Dock = System.Windows.Forms.DockStyle.Fill;
            multiSwitchEPC.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            multiSwitchEPC.ForeColor = System.Drawing.Color.White;
            multiSwitchEPC.ItemsCount = 0;
            multiSwitchEPC.Location = new System.Drawing.Point(0, 213);
            multiSwitchEPC.Margin = new System.Windows.Forms.Padding(0);
            multiSwitchEPC.Name = "multiSwitchEPC";
            multiSwitchEPC.SelectedIndex = -1;
            multiSwitchEPC.SelectedItem = "";
            multiSwitchEPC.Size = new System.Drawing.Size(242, 26);
            multiSwitchEPC.TabIndex = 12;
            multiSwitchEPC.TogglerColor = System.Drawing.Color.FromArgb(0, 120, 201);
            multiSwitchEPC.Click += multiSwitchEPC_Click;
            // 
            // controlWordDeviceBits
            // 
            controlWordDeviceBits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            controlWordDeviceBits.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            controlWordDeviceBits.BitsCounter = 0;
            controlWordDeviceBits.Dock = System.Windows.Forms.DockStyle.Fill;
            controlWordDeviceBits.Location = new System.Drawing.Point(507, 3);
            controlWordDeviceBits.Name = "controlWordDeviceBits";
            tl_PumpMonitor.SetRowSpan(controlWordDeviceBits, 5);
            controlWordDeviceBits.Size = new System.Drawing.Size(183, 286);
            controlWordDeviceBits.TabIndex = 7;
            controlWordDeviceBits.onActivateEvent += controlWordDeviceBits_onActivateEvent;
            controlWordDeviceBits.onDeactivateEvent += controlWordDeviceBits_onDeactivateEvent;
            // 
            // statusWordDeviceBits
            // 
            statusWordDeviceBits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            statusWordDeviceBits.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            statusWordDeviceBits.BitsCounter = 0;
            statusWordDeviceBits.Dock = System.Windows.Forms.DockStyle.Fill;
            statusWordDeviceBits.Location = new System.Drawing.Point(248, 3);
            statusWordDeviceBits.Name = "statusWordDeviceBits";
            tl_PumpMonitor.SetRowSpan(statusWordDeviceBits, 3);
            statusWordDeviceBits.Size = new System.Drawing.Size(250, 207);
            statusWordDeviceBits.TabIndex = 6;
            // 
            // diagnosisControlDisplay
            // 
            diagnosisControlDisplay.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            diagnosisControlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            diagnosisControlDisplay.Location = new System.Drawing.Point(0, 451);
            diagnosisControlDisplay.Margin = new System.Windows.Forms.Padding(0);
            diagnosisControlDisplay.Name = "diagnosisControlDisplay";
            tl_PumpMonitor.SetRowSpan(diagnosisControlDisplay, 3);
            diagnosisControlDisplay.Size = new System.Drawing.Size(242, 85);
            diagnosisControlDisplay.TabIndex = 5;
            // 
            // pbDeviceImage
            // 
            pbDeviceImage.Dock = System.Windows.Forms.DockStyle.Fill;
            pbDeviceImage.Location = new System.Drawing.Point(3, 242);
            pbDeviceImage.Name = "pbDeviceImage";
            tl_PumpMonitor.SetRowSpan(pbDeviceImage, 4);
            pbDeviceImage.Size = new System.Drawing.Size(236, 206);
            pbDeviceImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pbDeviceImage.TabIndex = 4;
            pbDeviceImage.TabStop = false;
            // 
            // displayBoxDevice
            // 
            displayBoxDevice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            displayBoxDevice.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            displayBoxDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            displayBoxDevice.Location = new System.Drawing.Point(3, 3);
            displayBoxDevice.Name = "displayBoxDevice";
            tl_PumpMonitor.SetRowSpan(displayBoxDevice, 3);
            displayBoxDevice.Size = new System.Drawing.Size(236, 207);
            displayBoxDevice.TabIndex = 1;
            // 
            // Expert_Pump_Device
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            Controls.Add(tl_PumpMonitor);
            Name = "Expert_Pump_Device";
            Size = new System.Drawing.Size(693, 536);
            Load += Expert_Pump_Device_Load;
            VisibleChanged += Expert_Pump_Device_VisibleChanged;
            Resize += Expert_Pump_Device_Resize;
            tl_PumpMonitor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbDeviceImage).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_PumpMonitor;
        private StatusWordBits statusWordDeviceBits;
        private DiagnosisControl diagnosisControlDisplay;
        private System.Windows.Forms.PictureBox pbDeviceImage;
        private DisplayBox displayBoxDevice;
        private ControlWordBits controlWordDeviceBits;
        private CALDEREN.Layouts.MultipositionsSwitch multiSwitchEPC;
        private StatusWordBits statBitsExt;
    }
}
