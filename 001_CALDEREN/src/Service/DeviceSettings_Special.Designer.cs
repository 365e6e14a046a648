namespace CALDEREN.Service
{
    partial class DeviceSettings_Special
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
            this.tl_DevSettings_Special = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveFrequency = new CALDEREN.Layouts.ButtonWithLable();
            this.btnSetFrequency = new CALDEREN.Layouts.ButtonWithLable();
            this.btnTara = new CALDEREN.Layouts.ButtonWithLable();
            this.lblCaption = new System.Windows.Forms.Label();
            this.tbFrequency = new TrackBarWithHeaderAndDisplay();
            this.tbTara = new TrackBarWithHeaderAndDisplay();
            this.tl_DevSettings_Special.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_DevSettings_Special
            // 
            this.tl_DevSettings_Special.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_DevSettings_Special.ColumnCount = 4;
            this.tl_DevSettings_Special.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_DevSettings_Special.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_DevSettings_Special.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_DevSettings_Special.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_DevSettings_Special.Controls.Add(this.tbTara, 0, 3);
            this.tl_DevSettings_Special.Controls.Add(this.tbFrequency, 0, 1);
            this.tl_DevSettings_Special.Controls.Add(this.btnSaveFrequency, 2, 5);
            this.tl_DevSettings_Special.Controls.Add(this.btnSetFrequency, 1, 5);
            this.tl_DevSettings_Special.Controls.Add(this.btnTara, 3, 5);
            this.tl_DevSettings_Special.Controls.Add(this.lblCaption, 0, 0);
            this.tl_DevSettings_Special.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_DevSettings_Special.Location = new System.Drawing.Point(0, 0);
            this.tl_DevSettings_Special.Name = "tl_DevSettings_Special";
            this.tl_DevSettings_Special.RowCount = 6;
            this.tl_DevSettings_Special.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tl_DevSettings_Special.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tl_DevSettings_Special.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_DevSettings_Special.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tl_DevSettings_Special.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_DevSettings_Special.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_DevSettings_Special.Size = new System.Drawing.Size(369, 212);
            this.tl_DevSettings_Special.TabIndex = 0;
            // 
            // btnSaveFrequency
            // 
            this.btnSaveFrequency.AnimationCurtainEnabled = false;
            this.btnSaveFrequency.AnimationRippleEnabled = true;
            this.btnSaveFrequency.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnSaveFrequency.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnSaveFrequency.BorderWidth = 3;
            this.btnSaveFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveFrequency.ForeColor = System.Drawing.Color.White;
            this.btnSaveFrequency.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSaveFrequency.Location = new System.Drawing.Point(187, 170);
            this.btnSaveFrequency.Name = "btnSaveFrequency";
            this.btnSaveFrequency.Size = new System.Drawing.Size(86, 39);
            this.btnSaveFrequency.TabIndex = 50;
            this.btnSaveFrequency.Text = "Save freq.";
            this.btnSaveFrequency.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnSaveFrequency.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSaveFrequency.Click += new System.EventHandler(this.btnSaveFrequency_Click);
            // 
            // btnSetFrequency
            // 
            this.btnSetFrequency.AnimationCurtainEnabled = false;
            this.btnSetFrequency.AnimationRippleEnabled = true;
            this.btnSetFrequency.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnSetFrequency.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnSetFrequency.BorderWidth = 3;
            this.btnSetFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSetFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetFrequency.ForeColor = System.Drawing.Color.White;
            this.btnSetFrequency.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSetFrequency.Location = new System.Drawing.Point(95, 170);
            this.btnSetFrequency.Name = "btnSetFrequency";
            this.btnSetFrequency.Size = new System.Drawing.Size(86, 39);
            this.btnSetFrequency.TabIndex = 44;
            this.btnSetFrequency.Text = "Set freq.";
            this.btnSetFrequency.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnSetFrequency.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSetFrequency.Click += new System.EventHandler(this.btnSetFrequency_Click);
            // 
            // btnTara
            // 
            this.btnTara.AnimationCurtainEnabled = false;
            this.btnTara.AnimationRippleEnabled = true;
            this.btnTara.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnTara.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnTara.BorderWidth = 3;
            this.btnTara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTara.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTara.ForeColor = System.Drawing.Color.White;
            this.btnTara.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnTara.Location = new System.Drawing.Point(279, 170);
            this.btnTara.Name = "btnTara";
            this.btnTara.Size = new System.Drawing.Size(87, 39);
            this.btnTara.TabIndex = 43;
            this.btnTara.Text = "Tara";
            this.btnTara.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnTara.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnTara.Click += new System.EventHandler(this.btnTara_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.tl_DevSettings_Special.SetColumnSpan(this.lblCaption, 4);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblCaption.Location = new System.Drawing.Point(3, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(363, 25);
            this.lblCaption.TabIndex = 33;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbFrequency
            // 
            this.tbFrequency._valFaktor = 1F;
            this.tbFrequency.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbFrequency.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbFrequency.Caption = "Frequency";
            this.tbFrequency.CaptionBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbFrequency.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 16.0625F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tl_DevSettings_Special.SetColumnSpan(this.tbFrequency, 4);
            this.tbFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
            this.tbFrequency.FontSizeRecalc = true;
            this.tbFrequency.Location = new System.Drawing.Point(1, 32);
            this.tbFrequency.Margin = new System.Windows.Forms.Padding(1);
            this.tbFrequency.Name = "tbFrequency";
            this.tl_DevSettings_Special.SetRowSpan(this.tbFrequency, 2);
            this.tbFrequency.Size = new System.Drawing.Size(367, 66);
            this.tbFrequency.TabIndex = 359;
            this.tbFrequency.ToolTipText = "";
            this.tbFrequency.TrackbarBoarderWidth = 1;
            this.tbFrequency.TrackBarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFrequency.Unit = "";
            this.tbFrequency.Value = 1D;
            this.tbFrequency.ValueBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbFrequency.ValueBoarderColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.tbFrequency.ValueBoarderWidth = 1;
            this.tbFrequency.ValueFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFrequency.ValueForeColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.tbFrequency.ValueFormat = "{0:0}";
            this.tbFrequency.ValueHighLimit = 10D;
            this.tbFrequency.ValueLowLimit = 0D;
            this.tbFrequency.ValueNotAcquiredBoarderColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.tbFrequency.ValueTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbTara
            // 
            this.tbTara._valFaktor = 1F;
            this.tbTara.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbTara.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbTara.Caption = "Tara";
            this.tbTara.CaptionBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbTara.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 16.0625F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tl_DevSettings_Special.SetColumnSpan(this.tbTara, 4);
            this.tbTara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTara.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
            this.tbTara.FontSizeRecalc = true;
            this.tbTara.Location = new System.Drawing.Point(1, 100);
            this.tbTara.Margin = new System.Windows.Forms.Padding(1);
            this.tbTara.Name = "tbTara";
            this.tl_DevSettings_Special.SetRowSpan(this.tbTara, 2);
            this.tbTara.Size = new System.Drawing.Size(367, 66);
            this.tbTara.TabIndex = 360;
            this.tbTara.ToolTipText = "";
            this.tbTara.TrackbarBoarderWidth = 1;
            this.tbTara.TrackBarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTara.Unit = "";
            this.tbTara.Value = 1D;
            this.tbTara.ValueBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbTara.ValueBoarderColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.tbTara.ValueBoarderWidth = 1;
            this.tbTara.ValueFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTara.ValueForeColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.tbTara.ValueFormat = "{0:0}";
            this.tbTara.ValueHighLimit = 10D;
            this.tbTara.ValueLowLimit = 0D;
            this.tbTara.ValueNotAcquiredBoarderColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.tbTara.ValueTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DeviceSettings_Special
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_DevSettings_Special);
            this.Name = "DeviceSettings_Special";
            this.Size = new System.Drawing.Size(369, 212);
            this.Load += new System.EventHandler(this.DeviceSettings_Special_Load);
            this.Resize += new System.EventHandler(this.DeviceSettings_Special_Resize);
            this.tl_DevSettings_Special.ResumeLayout(false);
            this.tl_DevSettings_Special.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_DevSettings_Special;
        private System.Windows.Forms.Label lblCaption;
        private CALDEREN.Layouts.ButtonWithLable btnSetFrequency;
        private CALDEREN.Layouts.ButtonWithLable btnTara;
        private CALDEREN.Layouts.ButtonWithLable btnSaveFrequency;
        private TrackBarWithHeaderAndDisplay tbTara;
        private TrackBarWithHeaderAndDisplay tbFrequency;
    }
}
