namespace CALDEREN.Expert
{
    partial class DMS_Expert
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_DmsExpert = new System.Windows.Forms.TableLayoutPanel();
            this.btnMDC = new CALDEREN.Layouts.ButtonWithLable();
            this.btnLut = new CALDEREN.Layouts.ButtonWithLable();
            this.btnPlug = new CALDEREN.Layouts.ButtonWithLable();
            this.btnIsdu = new CALDEREN.Layouts.ButtonWithLable();
            this.btnConfig = new CALDEREN.Layouts.ButtonWithLable();
            this.btnDevice = new CALDEREN.Layouts.ButtonWithLable();
            this.btnTeach = new CALDEREN.Layouts.ButtonWithLable();
            this.btnCSCactive = new CALDEREN.Layouts.ButtonWithLable();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.tl_DmsExpert.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_DmsExpert
            // 
            this.tl_DmsExpert.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_DmsExpert.ColumnCount = 12;
            this.tl_DmsExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tl_DmsExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_DmsExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_DmsExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_DmsExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_DmsExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_DmsExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_DmsExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_DmsExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_DmsExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_DmsExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_DmsExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_DmsExpert.Controls.Add(this.btnMDC, 7, 6);
            this.tl_DmsExpert.Controls.Add(this.btnLut, 10, 6);
            this.tl_DmsExpert.Controls.Add(this.btnPlug, 2, 6);
            this.tl_DmsExpert.Controls.Add(this.btnIsdu, 8, 6);
            this.tl_DmsExpert.Controls.Add(this.btnConfig, 6, 6);
            this.tl_DmsExpert.Controls.Add(this.btnDevice, 5, 6);
            this.tl_DmsExpert.Controls.Add(this.btnTeach, 9, 6);
            this.tl_DmsExpert.Controls.Add(this.btnCSCactive, 11, 6);
            this.tl_DmsExpert.Controls.Add(this.lblDeviceName, 0, 0);
            this.tl_DmsExpert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_DmsExpert.Location = new System.Drawing.Point(0, 0);
            this.tl_DmsExpert.Name = "tl_DmsExpert";
            this.tl_DmsExpert.RowCount = 7;
            this.tl_DmsExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_DmsExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_DmsExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_DmsExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_DmsExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_DmsExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_DmsExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tl_DmsExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_DmsExpert.Size = new System.Drawing.Size(1166, 671);
            this.tl_DmsExpert.TabIndex = 3;
            // 
            // btnMDC
            // 
            this.btnMDC.AnimationCurtainEnabled = false;
            this.btnMDC.AnimationRippleEnabled = true;
            this.btnMDC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnMDC.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnMDC.BorderWidth = 3;
            this.btnMDC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMDC.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMDC.ForeColor = System.Drawing.Color.White;
            this.btnMDC.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnMDC.Location = new System.Drawing.Point(700, 578);
            this.btnMDC.Name = "btnMDC";
            this.btnMDC.Size = new System.Drawing.Size(87, 90);
            this.btnMDC.TabIndex = 40;
            this.btnMDC.Text = "MDC";
            this.btnMDC.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnMDC.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnMDC.Click += new System.EventHandler(this.btnMDC_Click);
            // 
            // btnLut
            // 
            this.btnLut.AnimationCurtainEnabled = false;
            this.btnLut.AnimationRippleEnabled = true;
            this.btnLut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnLut.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnLut.BorderWidth = 3;
            this.btnLut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLut.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLut.ForeColor = System.Drawing.Color.White;
            this.btnLut.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnLut.Location = new System.Drawing.Point(979, 578);
            this.btnLut.Name = "btnLut";
            this.btnLut.Size = new System.Drawing.Size(87, 90);
            this.btnLut.TabIndex = 39;
            this.btnLut.Text = "LUT";
            this.btnLut.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnLut.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnLut.Click += new System.EventHandler(this.btnLut_Click);
            // 
            // btnPlug
            // 
            this.btnPlug.AnimationCurtainEnabled = false;
            this.btnPlug.AnimationRippleEnabled = true;
            this.btnPlug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnPlug.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnPlug.BorderWidth = 3;
            this.btnPlug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPlug.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlug.ForeColor = System.Drawing.Color.White;
            this.btnPlug.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnPlug.Location = new System.Drawing.Point(235, 578);
            this.btnPlug.Name = "btnPlug";
            this.btnPlug.Size = new System.Drawing.Size(87, 90);
            this.btnPlug.TabIndex = 38;
            this.btnPlug.Text = "plug";
            this.btnPlug.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnPlug.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnPlug.Click += new System.EventHandler(this.btnPlug_Click);
            // 
            // btnIsdu
            // 
            this.btnIsdu.AnimationCurtainEnabled = false;
            this.btnIsdu.AnimationRippleEnabled = true;
            this.btnIsdu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnIsdu.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnIsdu.BorderWidth = 3;
            this.btnIsdu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIsdu.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIsdu.ForeColor = System.Drawing.Color.White;
            this.btnIsdu.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnIsdu.Location = new System.Drawing.Point(793, 578);
            this.btnIsdu.Name = "btnIsdu";
            this.btnIsdu.Size = new System.Drawing.Size(87, 90);
            this.btnIsdu.TabIndex = 34;
            this.btnIsdu.Text = "ISDU";
            this.btnIsdu.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnIsdu.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnIsdu.Click += new System.EventHandler(this.btnIsdu_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.AnimationCurtainEnabled = false;
            this.btnConfig.AnimationRippleEnabled = true;
            this.btnConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnConfig.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnConfig.BorderWidth = 3;
            this.btnConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfig.ForeColor = System.Drawing.Color.White;
            this.btnConfig.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnConfig.Location = new System.Drawing.Point(607, 578);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(87, 90);
            this.btnConfig.TabIndex = 32;
            this.btnConfig.Text = "Config";
            this.btnConfig.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnConfig.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnDevice
            // 
            this.btnDevice.AnimationCurtainEnabled = false;
            this.btnDevice.AnimationRippleEnabled = true;
            this.btnDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnDevice.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnDevice.BorderWidth = 3;
            this.btnDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDevice.ForeColor = System.Drawing.Color.White;
            this.btnDevice.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnDevice.Location = new System.Drawing.Point(514, 578);
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Size = new System.Drawing.Size(87, 90);
            this.btnDevice.TabIndex = 31;
            this.btnDevice.Text = "device";
            this.btnDevice.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnDevice.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnDevice.Click += new System.EventHandler(this.btnDevice_Click);
            // 
            // btnTeach
            // 
            this.btnTeach.AnimationCurtainEnabled = false;
            this.btnTeach.AnimationRippleEnabled = true;
            this.btnTeach.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnTeach.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnTeach.BorderWidth = 3;
            this.btnTeach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTeach.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTeach.ForeColor = System.Drawing.Color.White;
            this.btnTeach.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnTeach.Location = new System.Drawing.Point(886, 578);
            this.btnTeach.Name = "btnTeach";
            this.btnTeach.Size = new System.Drawing.Size(87, 90);
            this.btnTeach.TabIndex = 8;
            this.btnTeach.Text = "Teach";
            this.btnTeach.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnTeach.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnTeach.Click += new System.EventHandler(this.btnTeach_Click);
            // 
            // btnCSCactive
            // 
            this.btnCSCactive.AnimationCurtainEnabled = false;
            this.btnCSCactive.AnimationRippleEnabled = true;
            this.btnCSCactive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnCSCactive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnCSCactive.BorderWidth = 3;
            this.btnCSCactive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCSCactive.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCSCactive.ForeColor = System.Drawing.Color.White;
            this.btnCSCactive.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnCSCactive.Location = new System.Drawing.Point(1072, 578);
            this.btnCSCactive.Name = "btnCSCactive";
            this.btnCSCactive.Size = new System.Drawing.Size(91, 90);
            this.btnCSCactive.TabIndex = 6;
            this.btnCSCactive.Text = "CSC";
            this.btnCSCactive.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnCSCactive.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnCSCactive.Click += new System.EventHandler(this.btnCSCactive_Click);
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.tl_DmsExpert.SetColumnSpan(this.lblDeviceName, 5);
            this.lblDeviceName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceName.ForeColor = System.Drawing.Color.White;
            this.lblDeviceName.Location = new System.Drawing.Point(3, 0);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(505, 40);
            this.lblDeviceName.TabIndex = 37;
            this.lblDeviceName.Text = "device";
            this.lblDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDeviceName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblDeviceName_MouseDown);
            // 
            // DMS_Expert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_DmsExpert);
            this.Name = "DMS_Expert";
            this.Size = new System.Drawing.Size(1166, 671);
            this.Load += new System.EventHandler(this.DMS_Expert_Load);
            this.VisibleChanged += new System.EventHandler(this.DMS_Expert_VisibleChanged);
            this.Resize += new System.EventHandler(this.DMS_Expert_Resize);
            this.tl_DmsExpert.ResumeLayout(false);
            this.tl_DmsExpert.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_DmsExpert;
        private CALDEREN.Layouts.ButtonWithLable btnPlug;
        private CALDEREN.Layouts.ButtonWithLable btnIsdu;
        private CALDEREN.Layouts.ButtonWithLable btnConfig;
        private CALDEREN.Layouts.ButtonWithLable btnDevice;
        private CALDEREN.Layouts.ButtonWithLable btnTeach;
        private CALDEREN.Layouts.ButtonWithLable btnCSCactive;
        private System.Windows.Forms.Label lblDeviceName;
        private CALDEREN.Layouts.ButtonWithLable btnLut;
        private CALDEREN.Layouts.ButtonWithLable btnMDC;
    }
}
