namespace CALDEREN.ModBus
{
    partial class Modbus_RegsItemControl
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
            this.lblPermWrite = new CALDEREN.Layouts.LabelWithFrame();
            this.lblType = new CALDEREN.Layouts.LabelWithFrame();
            this.lblPermRead = new CALDEREN.Layouts.LabelWithFrame();
            this.lblName = new CALDEREN.Layouts.LabelWithFrame();
            this.lblUnit = new CALDEREN.Layouts.LabelWithFrame();
            this.lblAddress = new CALDEREN.Layouts.LabelWithFrame();
            this.SuspendLayout();
            // 
            // lblPermWrite
            // 
            this.lblPermWrite.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblPermWrite.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblPermWrite.BorderWidth = 0;
            this.lblPermWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPermWrite.ForeColor = System.Drawing.Color.White;
            this.lblPermWrite.Location = new System.Drawing.Point(792, 8);
            this.lblPermWrite.Margin = new System.Windows.Forms.Padding(0);
            this.lblPermWrite.Name = "lblPermWrite";
            this.lblPermWrite.Size = new System.Drawing.Size(145, 35);
            this.lblPermWrite.TabIndex = 47;
            this.lblPermWrite.Text = "perm_write";
            this.lblPermWrite.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.lblPermWrite.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // lblType
            // 
            this.lblType.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblType.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblType.BorderWidth = 0;
            this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblType.ForeColor = System.Drawing.Color.White;
            this.lblType.Location = new System.Drawing.Point(440, 8);
            this.lblType.Margin = new System.Windows.Forms.Padding(0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(88, 35);
            this.lblType.TabIndex = 46;
            this.lblType.Text = "type";
            this.lblType.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.lblType.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // lblPermRead
            // 
            this.lblPermRead.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblPermRead.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblPermRead.BorderWidth = 0;
            this.lblPermRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPermRead.ForeColor = System.Drawing.Color.White;
            this.lblPermRead.Location = new System.Drawing.Point(604, 8);
            this.lblPermRead.Margin = new System.Windows.Forms.Padding(0);
            this.lblPermRead.Name = "lblPermRead";
            this.lblPermRead.Size = new System.Drawing.Size(176, 35);
            this.lblPermRead.TabIndex = 45;
            this.lblPermRead.Text = "perm_read";
            this.lblPermRead.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.lblPermRead.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblName.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblName.BorderWidth = 0;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(106, 8);
            this.lblName.Margin = new System.Windows.Forms.Padding(0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(220, 35);
            this.lblName.TabIndex = 44;
            this.lblName.Text = "name";
            this.lblName.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.lblName.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // lblUnit
            // 
            this.lblUnit.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblUnit.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblUnit.BorderWidth = 0;
            this.lblUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblUnit.ForeColor = System.Drawing.Color.White;
            this.lblUnit.Location = new System.Drawing.Point(528, 8);
            this.lblUnit.Margin = new System.Windows.Forms.Padding(0);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(61, 35);
            this.lblUnit.TabIndex = 43;
            this.lblUnit.Text = "unit";
            this.lblUnit.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.lblUnit.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // lblAddress
            // 
            this.lblAddress.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblAddress.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblAddress.BorderWidth = 0;
            this.lblAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAddress.ForeColor = System.Drawing.Color.White;
            this.lblAddress.Location = new System.Drawing.Point(0, 8);
            this.lblAddress.Margin = new System.Windows.Forms.Padding(0);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(88, 35);
            this.lblAddress.TabIndex = 42;
            this.lblAddress.Text = "addres";
            this.lblAddress.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.lblAddress.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // Modbus_RegsItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.lblPermWrite);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblPermRead);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblAddress);
            this.Name = "Modbus_RegsItemControl";
            this.Size = new System.Drawing.Size(951, 52);
            this.Load += new System.EventHandler(this.Modbus_RegsItemControl_Load);
            this.VisibleChanged += new System.EventHandler(this.Modbus_RegsItemControl_VisibleChanged);
            this.Resize += new System.EventHandler(this.Modbus_RegsItemControl_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private CALDEREN.Layouts.LabelWithFrame lblPermWrite;
        private CALDEREN.Layouts.LabelWithFrame lblType;
        private CALDEREN.Layouts.LabelWithFrame lblPermRead;
        private CALDEREN.Layouts.LabelWithFrame lblName;
        private CALDEREN.Layouts.LabelWithFrame lblUnit;
        private CALDEREN.Layouts.LabelWithFrame lblAddress;
    }
}
