namespace CALDEREN.Service
{
    partial class DeviceSettings_WriteSerial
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
            this.tl_write_serial = new System.Windows.Forms.TableLayoutPanel();
            this.btnFactoryReset = new CALDEREN.Layouts.ButtonWithLable();
            this.lblDeviceIdValue = new CALDEREN.Layouts.LabelWithFrame();
            this.lblDeviceId = new System.Windows.Forms.Label();
            this.lblCyclusCounterValue = new CALDEREN.Layouts.LabelWithFrame();
            this.lblSoftwareVersionValue = new CALDEREN.Layouts.LabelWithFrame();
            this.btnResetCycleCounter = new CALDEREN.Layouts.ButtonWithLable();
            this.lblCyclisCounter = new System.Windows.Forms.Label();
            this.lblSoftwareVersion = new System.Windows.Forms.Label();
            this.btnWriteSerial = new CALDEREN.Layouts.ButtonWithLable();
            this.btnReadSerial = new CALDEREN.Layouts.ButtonWithLable();
            this.tb_SerialNumber = new CALDEREN.Layouts.TexBoxEx();
            this.lblCaption = new System.Windows.Forms.Label();
            this.tl_write_serial.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_write_serial
            // 
            this.tl_write_serial.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_write_serial.ColumnCount = 7;
            this.tl_write_serial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.004F));
            this.tl_write_serial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.661333F));
            this.tl_write_serial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.004F));
            this.tl_write_serial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.661333F));
            this.tl_write_serial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.004F));
            this.tl_write_serial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.661333F));
            this.tl_write_serial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.004F));
            this.tl_write_serial.Controls.Add(this.btnFactoryReset, 0, 8);
            this.tl_write_serial.Controls.Add(this.lblDeviceIdValue, 3, 6);
            this.tl_write_serial.Controls.Add(this.lblDeviceId, 0, 6);
            this.tl_write_serial.Controls.Add(this.lblCyclusCounterValue, 3, 7);
            this.tl_write_serial.Controls.Add(this.lblSoftwareVersionValue, 0, 4);
            this.tl_write_serial.Controls.Add(this.btnResetCycleCounter, 5, 8);
            this.tl_write_serial.Controls.Add(this.lblCyclisCounter, 0, 7);
            this.tl_write_serial.Controls.Add(this.lblSoftwareVersion, 0, 3);
            this.tl_write_serial.Controls.Add(this.btnWriteSerial, 5, 2);
            this.tl_write_serial.Controls.Add(this.btnReadSerial, 3, 2);
            this.tl_write_serial.Controls.Add(this.tb_SerialNumber, 0, 1);
            this.tl_write_serial.Controls.Add(this.lblCaption, 0, 0);
            this.tl_write_serial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_write_serial.Location = new System.Drawing.Point(0, 0);
            this.tl_write_serial.Name = "tl_write_serial";
            this.tl_write_serial.RowCount = 9;
            this.tl_write_serial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tl_write_serial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_write_serial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tl_write_serial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_write_serial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_write_serial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_write_serial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_write_serial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_write_serial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tl_write_serial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_write_serial.Size = new System.Drawing.Size(358, 405);
            this.tl_write_serial.TabIndex = 0;
            // 
            // btnFactoryReset
            // 
            this.btnFactoryReset.AnimationCurtainEnabled = false;
            this.btnFactoryReset.AnimationRippleEnabled = true;
            this.btnFactoryReset.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnFactoryReset.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnFactoryReset.BorderWidth = 3;
            this.tl_write_serial.SetColumnSpan(this.btnFactoryReset, 2);
            this.btnFactoryReset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFactoryReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFactoryReset.ForeColor = System.Drawing.Color.White;
            this.btnFactoryReset.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnFactoryReset.Location = new System.Drawing.Point(3, 347);
            this.btnFactoryReset.Name = "btnFactoryReset";
            this.btnFactoryReset.Size = new System.Drawing.Size(88, 55);
            this.btnFactoryReset.TabIndex = 53;
            this.btnFactoryReset.Text = "Factory";
            this.btnFactoryReset.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnFactoryReset.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnFactoryReset.Click += new System.EventHandler(this.btnFactoryReset_Click);
            // 
            // lblDeviceIdValue
            // 
            this.lblDeviceIdValue.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblDeviceIdValue.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblDeviceIdValue.BorderWidth = 3;
            this.tl_write_serial.SetColumnSpan(this.lblDeviceIdValue, 4);
            this.lblDeviceIdValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeviceIdValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceIdValue.ForeColor = System.Drawing.Color.White;
            this.lblDeviceIdValue.Location = new System.Drawing.Point(168, 267);
            this.lblDeviceIdValue.Name = "lblDeviceIdValue";
            this.lblDeviceIdValue.Size = new System.Drawing.Size(187, 34);
            this.lblDeviceIdValue.TabIndex = 52;
            this.lblDeviceIdValue.Text = "Text";
            this.lblDeviceIdValue.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.lblDeviceIdValue.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // lblDeviceId
            // 
            this.lblDeviceId.AutoSize = true;
            this.lblDeviceId.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.tl_write_serial.SetColumnSpan(this.lblDeviceId, 3);
            this.lblDeviceId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeviceId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceId.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblDeviceId.Location = new System.Drawing.Point(3, 267);
            this.lblDeviceId.Margin = new System.Windows.Forms.Padding(3);
            this.lblDeviceId.Name = "lblDeviceId";
            this.lblDeviceId.Size = new System.Drawing.Size(159, 34);
            this.lblDeviceId.TabIndex = 51;
            this.lblDeviceId.Text = "Device ID";
            this.lblDeviceId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCyclusCounterValue
            // 
            this.lblCyclusCounterValue.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblCyclusCounterValue.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblCyclusCounterValue.BorderWidth = 3;
            this.tl_write_serial.SetColumnSpan(this.lblCyclusCounterValue, 4);
            this.lblCyclusCounterValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCyclusCounterValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCyclusCounterValue.ForeColor = System.Drawing.Color.White;
            this.lblCyclusCounterValue.Location = new System.Drawing.Point(168, 307);
            this.lblCyclusCounterValue.Name = "lblCyclusCounterValue";
            this.lblCyclusCounterValue.Size = new System.Drawing.Size(187, 34);
            this.lblCyclusCounterValue.TabIndex = 50;
            this.lblCyclusCounterValue.Text = "Text";
            this.lblCyclusCounterValue.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.lblCyclusCounterValue.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // lblSoftwareVersionValue
            // 
            this.lblSoftwareVersionValue.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblSoftwareVersionValue.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblSoftwareVersionValue.BorderWidth = 3;
            this.tl_write_serial.SetColumnSpan(this.lblSoftwareVersionValue, 7);
            this.lblSoftwareVersionValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSoftwareVersionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoftwareVersionValue.ForeColor = System.Drawing.Color.White;
            this.lblSoftwareVersionValue.Location = new System.Drawing.Point(3, 187);
            this.lblSoftwareVersionValue.Name = "lblSoftwareVersionValue";
            this.tl_write_serial.SetRowSpan(this.lblSoftwareVersionValue, 2);
            this.lblSoftwareVersionValue.Size = new System.Drawing.Size(352, 74);
            this.lblSoftwareVersionValue.TabIndex = 49;
            this.lblSoftwareVersionValue.Text = "Text";
            this.lblSoftwareVersionValue.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.lblSoftwareVersionValue.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.lblSoftwareVersionValue.MouseLeave += new System.EventHandler(this.lblSoftwareVersionValue_MouseLeave);
            this.lblSoftwareVersionValue.MouseHover += new System.EventHandler(this.lblSoftwareVersionValue_MouseHover);
            // 
            // btnResetCycleCounter
            // 
            this.btnResetCycleCounter.AnimationCurtainEnabled = false;
            this.btnResetCycleCounter.AnimationRippleEnabled = true;
            this.btnResetCycleCounter.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnResetCycleCounter.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnResetCycleCounter.BorderWidth = 3;
            this.tl_write_serial.SetColumnSpan(this.btnResetCycleCounter, 2);
            this.btnResetCycleCounter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnResetCycleCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetCycleCounter.ForeColor = System.Drawing.Color.White;
            this.btnResetCycleCounter.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnResetCycleCounter.Location = new System.Drawing.Point(262, 347);
            this.btnResetCycleCounter.Name = "btnResetCycleCounter";
            this.btnResetCycleCounter.Size = new System.Drawing.Size(93, 55);
            this.btnResetCycleCounter.TabIndex = 48;
            this.btnResetCycleCounter.Text = "Rset Cycl.";
            this.btnResetCycleCounter.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnResetCycleCounter.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnResetCycleCounter.Click += new System.EventHandler(this.btnResetCycleCounter_Click);
            // 
            // lblCyclisCounter
            // 
            this.lblCyclisCounter.AutoSize = true;
            this.lblCyclisCounter.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.tl_write_serial.SetColumnSpan(this.lblCyclisCounter, 3);
            this.lblCyclisCounter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCyclisCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCyclisCounter.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblCyclisCounter.Location = new System.Drawing.Point(3, 307);
            this.lblCyclisCounter.Margin = new System.Windows.Forms.Padding(3);
            this.lblCyclisCounter.Name = "lblCyclisCounter";
            this.lblCyclisCounter.Size = new System.Drawing.Size(159, 34);
            this.lblCyclisCounter.TabIndex = 46;
            this.lblCyclisCounter.Text = "C.Counter";
            this.lblCyclisCounter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSoftwareVersion
            // 
            this.lblSoftwareVersion.AutoSize = true;
            this.lblSoftwareVersion.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.tl_write_serial.SetColumnSpan(this.lblSoftwareVersion, 7);
            this.lblSoftwareVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSoftwareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoftwareVersion.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblSoftwareVersion.Location = new System.Drawing.Point(3, 147);
            this.lblSoftwareVersion.Margin = new System.Windows.Forms.Padding(3);
            this.lblSoftwareVersion.Name = "lblSoftwareVersion";
            this.lblSoftwareVersion.Size = new System.Drawing.Size(352, 34);
            this.lblSoftwareVersion.TabIndex = 44;
            this.lblSoftwareVersion.Text = "SW";
            this.lblSoftwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnWriteSerial
            // 
            this.btnWriteSerial.AnimationCurtainEnabled = false;
            this.btnWriteSerial.AnimationRippleEnabled = true;
            this.btnWriteSerial.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnWriteSerial.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnWriteSerial.BorderWidth = 3;
            this.tl_write_serial.SetColumnSpan(this.btnWriteSerial, 2);
            this.btnWriteSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWriteSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWriteSerial.ForeColor = System.Drawing.Color.White;
            this.btnWriteSerial.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnWriteSerial.Location = new System.Drawing.Point(262, 91);
            this.btnWriteSerial.Name = "btnWriteSerial";
            this.btnWriteSerial.Size = new System.Drawing.Size(93, 50);
            this.btnWriteSerial.TabIndex = 43;
            this.btnWriteSerial.Text = "Write";
            this.btnWriteSerial.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnWriteSerial.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnWriteSerial.Click += new System.EventHandler(this.btnWriteSerial_Click);
            // 
            // btnReadSerial
            // 
            this.btnReadSerial.AnimationCurtainEnabled = false;
            this.btnReadSerial.AnimationRippleEnabled = true;
            this.btnReadSerial.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnReadSerial.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnReadSerial.BorderWidth = 3;
            this.tl_write_serial.SetColumnSpan(this.btnReadSerial, 2);
            this.btnReadSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReadSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadSerial.ForeColor = System.Drawing.Color.White;
            this.btnReadSerial.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnReadSerial.Location = new System.Drawing.Point(168, 91);
            this.btnReadSerial.Name = "btnReadSerial";
            this.btnReadSerial.Size = new System.Drawing.Size(88, 50);
            this.btnReadSerial.TabIndex = 42;
            this.btnReadSerial.Text = "Read";
            this.btnReadSerial.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnReadSerial.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnReadSerial.Click += new System.EventHandler(this.btnReadSerial_Click);
            // 
            // tb_SerialNumber
            // 
            this.tb_SerialNumber.BorderColor = System.Drawing.Color.Gray;
            this.tb_SerialNumber.BorderWidth = 1;
            this.tl_write_serial.SetColumnSpan(this.tb_SerialNumber, 7);
            this.tb_SerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_SerialNumber.HorizontalAligment = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_SerialNumber.Location = new System.Drawing.Point(3, 51);
            this.tb_SerialNumber.MaxLength = 32767;
            this.tb_SerialNumber.MultilineOverride = false;
            this.tb_SerialNumber.Name = "tb_SerialNumber";
            this.tb_SerialNumber.Padding = new System.Windows.Forms.Padding(3);
            this.tb_SerialNumber.ReadOnly = false;
            this.tb_SerialNumber.Size = new System.Drawing.Size(352, 34);
            this.tb_SerialNumber.TabIndex = 41;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.tl_write_serial.SetColumnSpan(this.lblCaption, 7);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblCaption.Location = new System.Drawing.Point(3, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(352, 42);
            this.lblCaption.TabIndex = 32;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DeviceSettings_WriteSerial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_write_serial);
            this.Name = "DeviceSettings_WriteSerial";
            this.Size = new System.Drawing.Size(358, 405);
            this.Load += new System.EventHandler(this.DeviceSettings_WriteSerial_Load);
            this.Resize += new System.EventHandler(this.DeviceSettings_WriteSerial_Resize);
            this.tl_write_serial.ResumeLayout(false);
            this.tl_write_serial.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_write_serial;
        private System.Windows.Forms.Label lblCaption;
        private CALDEREN.Layouts.TexBoxEx tb_SerialNumber;
        private CALDEREN.Layouts.ButtonWithLable btnWriteSerial;
        private CALDEREN.Layouts.ButtonWithLable btnReadSerial;
        private CALDEREN.Layouts.ButtonWithLable btnResetCycleCounter;
        private System.Windows.Forms.Label lblCyclisCounter;
        private System.Windows.Forms.Label lblSoftwareVersion;
        private CALDEREN.Layouts.LabelWithFrame lblSoftwareVersionValue;
        private CALDEREN.Layouts.LabelWithFrame lblCyclusCounterValue;
        private CALDEREN.Layouts.LabelWithFrame lblDeviceIdValue;
        private System.Windows.Forms.Label lblDeviceId;
        private CALDEREN.Layouts.ButtonWithLable btnFactoryReset;
    }
}
