namespace CALDEREN.Cockpit
{
    partial class Pump_Cockpit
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
            this.tl_PumpCockpit = new System.Windows.Forms.TableLayoutPanel();
            this.stateWpNumber = new CALDEREN.Layouts.StatusButton();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.tl_PumpCockpit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_PumpCockpit
            // 
            this.tl_PumpCockpit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_PumpCockpit.ColumnCount = 10;
            this.tl_PumpCockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.5F));
            this.tl_PumpCockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.5F));
            this.tl_PumpCockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.5F));
            this.tl_PumpCockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.5F));
            this.tl_PumpCockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.5F));
            this.tl_PumpCockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.5F));
            this.tl_PumpCockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.5F));
            this.tl_PumpCockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.5F));
            this.tl_PumpCockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.5F));
            this.tl_PumpCockpit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.5F));
            this.tl_PumpCockpit.Controls.Add(this.stateWpNumber, 9, 5);
            this.tl_PumpCockpit.Controls.Add(this.lblDeviceName, 0, 0);
            this.tl_PumpCockpit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_PumpCockpit.Location = new System.Drawing.Point(0, 0);
            this.tl_PumpCockpit.Name = "tl_PumpCockpit";
            this.tl_PumpCockpit.RowCount = 8;
            this.tl_PumpCockpit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.435644F));
            this.tl_PumpCockpit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.36634F));
            this.tl_PumpCockpit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.36634F));
            this.tl_PumpCockpit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.36634F));
            this.tl_PumpCockpit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.36634F));
            this.tl_PumpCockpit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.36634F));
            this.tl_PumpCockpit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.36634F));
            this.tl_PumpCockpit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.36634F));
            this.tl_PumpCockpit.Size = new System.Drawing.Size(1047, 677);
            this.tl_PumpCockpit.TabIndex = 1;
            // 
            // stateWpNumber
            // 
            this.stateWpNumber.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.stateWpNumber.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.stateWpNumber.BorderWidth = 3;
            this.stateWpNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stateWpNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.stateWpNumber.ForeColor = System.Drawing.Color.White;
            this.stateWpNumber.Location = new System.Drawing.Point(950, 403);
            this.stateWpNumber.Margin = new System.Windows.Forms.Padding(0);
            this.stateWpNumber.Name = "stateWpNumber";
            this.stateWpNumber.Size = new System.Drawing.Size(97, 90);
            this.stateWpNumber.StatusColor = System.Drawing.Color.White;
            this.stateWpNumber.StatusText = null;
            this.stateWpNumber.TabIndex = 44;
            this.stateWpNumber.Text = null;
            this.stateWpNumber.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.stateWpNumber.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.tl_PumpCockpit.SetColumnSpan(this.lblDeviceName, 3);
            this.lblDeviceName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDeviceName.ForeColor = System.Drawing.Color.White;
            this.lblDeviceName.Location = new System.Drawing.Point(3, 0);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(416, 43);
            this.lblDeviceName.TabIndex = 38;
            this.lblDeviceName.Text = "device";
            this.lblDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Pump_Cockpit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_PumpCockpit);
            this.Name = "Pump_Cockpit";
            this.Size = new System.Drawing.Size(1047, 677);
            this.Load += new System.EventHandler(this.Pump_Cockpit_Load);
            this.VisibleChanged += new System.EventHandler(this.Pump_Cockpit_VisibleChanged);
            this.Resize += new System.EventHandler(this.Pump_Cockpit_Resize);
            this.tl_PumpCockpit.ResumeLayout(false);
            this.tl_PumpCockpit.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
