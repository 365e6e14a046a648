namespace CALDEREN.Wizard
{
    partial class Wizard_Pump_Common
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
            this.tlPumpCommon = new System.Windows.Forms.TableLayoutPanel();
            this.lblConnected = new System.Windows.Forms.Label();
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.pictBox = new System.Windows.Forms.PictureBox();
            this.lblCommonTitle = new System.Windows.Forms.Label();
            this.picConnectionSymbol = new System.Windows.Forms.PictureBox();
            this.tlPumpCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnectionSymbol)).BeginInit();
            this.SuspendLayout();
            // 
            // tlPumpCommon
            // 
            this.tlPumpCommon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlPumpCommon.ColumnCount = 3;
            this.tlPumpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3F));
            this.tlPumpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67F));
            this.tlPumpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlPumpCommon.Controls.Add(this.lblConnected, 1, 5);
            this.tlPumpCommon.Controls.Add(this.lblManufacturer, 0, 4);
            this.tlPumpCommon.Controls.Add(this.lblNumber, 0, 3);
            this.tlPumpCommon.Controls.Add(this.lblDeviceName, 0, 1);
            this.tlPumpCommon.Controls.Add(this.pictBox, 2, 0);
            this.tlPumpCommon.Controls.Add(this.lblCommonTitle, 0, 0);
            this.tlPumpCommon.Controls.Add(this.picConnectionSymbol, 0, 5);
            this.tlPumpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlPumpCommon.Location = new System.Drawing.Point(0, 0);
            this.tlPumpCommon.Name = "tlPumpCommon";
            this.tlPumpCommon.RowCount = 7;
            this.tlPumpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlPumpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlPumpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlPumpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlPumpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlPumpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlPumpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlPumpCommon.Size = new System.Drawing.Size(1009, 312);
            this.tlPumpCommon.TabIndex = 0;
            // 
            // lblConnected
            // 
            this.lblConnected.AutoSize = true;
            this.lblConnected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblConnected.ForeColor = System.Drawing.Color.White;
            this.lblConnected.Location = new System.Drawing.Point(33, 188);
            this.lblConnected.Margin = new System.Windows.Forms.Padding(3);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(670, 25);
            this.lblConnected.TabIndex = 34;
            this.lblConnected.Text = "Connected";
            this.lblConnected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.AutoSize = true;
            this.tlPumpCommon.SetColumnSpan(this.lblManufacturer, 2);
            this.lblManufacturer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblManufacturer.ForeColor = System.Drawing.Color.White;
            this.lblManufacturer.Location = new System.Drawing.Point(3, 157);
            this.lblManufacturer.Margin = new System.Windows.Forms.Padding(3);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(700, 25);
            this.lblManufacturer.TabIndex = 33;
            this.lblManufacturer.Text = "Manufacturer";
            this.lblManufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.tlPumpCommon.SetColumnSpan(this.lblNumber, 2);
            this.lblNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNumber.ForeColor = System.Drawing.Color.White;
            this.lblNumber.Location = new System.Drawing.Point(3, 126);
            this.lblNumber.Margin = new System.Windows.Forms.Padding(3);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(700, 25);
            this.lblNumber.TabIndex = 32;
            this.lblNumber.Text = "Number";
            this.lblNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.tlPumpCommon.SetColumnSpan(this.lblDeviceName, 2);
            this.lblDeviceName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeviceName.ForeColor = System.Drawing.Color.White;
            this.lblDeviceName.Location = new System.Drawing.Point(3, 49);
            this.lblDeviceName.Margin = new System.Windows.Forms.Padding(3);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(700, 25);
            this.lblDeviceName.TabIndex = 31;
            this.lblDeviceName.Text = "Device Name";
            this.lblDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictBox
            // 
            this.pictBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.pictBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictBox.Location = new System.Drawing.Point(709, 3);
            this.pictBox.Name = "pictBox";
            this.pictBox.Padding = new System.Windows.Forms.Padding(5);
            this.tlPumpCommon.SetRowSpan(this.pictBox, 7);
            this.pictBox.Size = new System.Drawing.Size(297, 306);
            this.pictBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictBox.TabIndex = 29;
            this.pictBox.TabStop = false;
            // 
            // lblCommonTitle
            // 
            this.lblCommonTitle.AutoSize = true;
            this.tlPumpCommon.SetColumnSpan(this.lblCommonTitle, 2);
            this.lblCommonTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCommonTitle.ForeColor = System.Drawing.Color.White;
            this.lblCommonTitle.Location = new System.Drawing.Point(3, 3);
            this.lblCommonTitle.Margin = new System.Windows.Forms.Padding(3);
            this.lblCommonTitle.Name = "lblCommonTitle";
            this.lblCommonTitle.Size = new System.Drawing.Size(700, 40);
            this.lblCommonTitle.TabIndex = 30;
            this.lblCommonTitle.Text = "Title";
            this.lblCommonTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picConnectionSymbol
            // 
            this.picConnectionSymbol.Image = global::CALDEREN.Properties.Resources.Ok_Symbol;
            this.picConnectionSymbol.Location = new System.Drawing.Point(3, 188);
            this.picConnectionSymbol.Name = "picConnectionSymbol";
            this.picConnectionSymbol.Size = new System.Drawing.Size(24, 25);
            this.picConnectionSymbol.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picConnectionSymbol.TabIndex = 35;
            this.picConnectionSymbol.TabStop = false;
            // 
            // Wizard_Pump_Common
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tlPumpCommon);
            this.Name = "Wizard_Pump_Common";
            this.Size = new System.Drawing.Size(1009, 312);
            this.Load += new System.EventHandler(this.Wizard_Pump_Common_Load);
            this.VisibleChanged += new System.EventHandler(this.Wizard_Pump_Common_VisibleChanged);
            this.Resize += new System.EventHandler(this.Wizard_Pump_Common_Resize);
            this.tlPumpCommon.ResumeLayout(false);
            this.tlPumpCommon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnectionSymbol)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tlPumpCommon;
        private System.Windows.Forms.PictureBox pictBox;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.Label lblManufacturer;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.Label lblCommonTitle;
        private CALDEREN.Interfaces.Pump_Interface _pumpInterface = Interfaces.Pump_Interface.GetInstance();
        private CALDEREN.Interfaces.Recb_Interface _recbInterface = Interfaces.Recb_Interface.GetInstance();
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        private CALDEREN.Languages.languages _lang = Languages.languages.GetInstance();
        private string sDeviceProductText = string.Empty;
        private string sArtikelNummer = string.Empty;
        private string sVendorText = string.Empty;
        private System.Windows.Forms.PictureBox picConnectionSymbol;
    }
}
