namespace CALDEREN
{
    partial class ISDU_Item_Control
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
            this.btnCollaps = new CALDEREN.Layouts.ButtonWithLable();
            this.lblIoLinkType = new CALDEREN.Layouts.LabelWithFrame();
            this.lblType = new CALDEREN.Layouts.LabelWithFrame();
            this.lblRights = new CALDEREN.Layouts.LabelWithFrame();
            this.lblName = new CALDEREN.Layouts.LabelWithFrame();
            this.lblSIndex = new CALDEREN.Layouts.LabelWithFrame();
            this.lblIndex = new CALDEREN.Layouts.LabelWithFrame();
            this.SuspendLayout();
            // 
            // btnCollaps
            // 
            this.btnCollaps.AnimationCurtainEnabled = false;
            this.btnCollaps.AnimationRippleEnabled = true;
            this.btnCollaps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.btnCollaps.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnCollaps.BorderWidth = 1;
            this.btnCollaps.Dock = System.Windows.Forms.DockStyle.None;
            this.btnCollaps.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCollaps.ForeColor = System.Drawing.Color.White;
            this.btnCollaps.ImagePadding = new System.Windows.Forms.Padding(0);
            this.btnCollaps.Location = new System.Drawing.Point(0, 0);
            this.btnCollaps.Margin = new System.Windows.Forms.Padding(0);
            this.btnCollaps.Name = "btnCollaps";
            this.btnCollaps.Size = new System.Drawing.Size(44, 35);
            this.btnCollaps.TabIndex = 42;
            this.btnCollaps.Text = "+";
            this.btnCollaps.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnCollaps.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnCollaps.UseVisualStyleBackColor = false;
            this.btnCollaps.Click += new System.EventHandler(this.btnCollaps_Click);
            // 
            // lblIoLinkType
            // 
            this.lblIoLinkType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblIoLinkType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblIoLinkType.BorderWidth = 0;
            this.lblIoLinkType.Dock = System.Windows.Forms.DockStyle.None;
            this.lblIoLinkType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblIoLinkType.ForeColor = System.Drawing.Color.White;
            this.lblIoLinkType.Location = new System.Drawing.Point(791, 0);
            this.lblIoLinkType.Margin = new System.Windows.Forms.Padding(0);
            this.lblIoLinkType.Name = "lblIoLinkType";
            this.lblIoLinkType.Size = new System.Drawing.Size(89, 35);
            this.lblIoLinkType.TabIndex = 41;
            this.lblIoLinkType.Text = "iol_type";
            this.lblIoLinkType.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.lblIoLinkType.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.lblIoLinkType.Click += new System.EventHandler(this.OnValueClick);
            // 
            // lblType
            // 
            this.lblType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblType.BorderWidth = 0;
            this.lblType.Dock = System.Windows.Forms.DockStyle.None;
            this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblType.ForeColor = System.Drawing.Color.White;
            this.lblType.Location = new System.Drawing.Point(703, 0);
            this.lblType.Margin = new System.Windows.Forms.Padding(0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(88, 35);
            this.lblType.TabIndex = 40;
            this.lblType.Text = "type";
            this.lblType.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.lblType.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.lblType.Click += new System.EventHandler(this.OnValueClick);
            // 
            // lblRights
            // 
            this.lblRights.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblRights.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblRights.BorderWidth = 0;
            this.lblRights.Dock = System.Windows.Forms.DockStyle.None;
            this.lblRights.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblRights.ForeColor = System.Drawing.Color.White;
            this.lblRights.Location = new System.Drawing.Point(633, 0);
            this.lblRights.Margin = new System.Windows.Forms.Padding(0);
            this.lblRights.Name = "lblRights";
            this.lblRights.Size = new System.Drawing.Size(70, 35);
            this.lblRights.TabIndex = 39;
            this.lblRights.Text = "rights";
            this.lblRights.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.lblRights.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.lblRights.Click += new System.EventHandler(this.OnValueClick);
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblName.BorderWidth = 0;
            this.lblName.Dock = System.Windows.Forms.DockStyle.None;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(193, 0);
            this.lblName.Margin = new System.Windows.Forms.Padding(0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(220, 35);
            this.lblName.TabIndex = 38;
            this.lblName.Text = "name";
            this.lblName.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.lblName.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.lblName.Click += new System.EventHandler(this.OnValueClick);
            // 
            // lblSIndex
            // 
            this.lblSIndex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblSIndex.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblSIndex.BorderWidth = 0;
            this.lblSIndex.Dock = System.Windows.Forms.DockStyle.None;
            this.lblSIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSIndex.ForeColor = System.Drawing.Color.White;
            this.lblSIndex.Location = new System.Drawing.Point(132, 0);
            this.lblSIndex.Margin = new System.Windows.Forms.Padding(0);
            this.lblSIndex.Name = "lblSIndex";
            this.lblSIndex.Size = new System.Drawing.Size(61, 35);
            this.lblSIndex.TabIndex = 2;
            this.lblSIndex.Text = "sindx";
            this.lblSIndex.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.lblSIndex.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.lblSIndex.Click += new System.EventHandler(this.OnValueClick);
            // 
            // lblIndex
            // 
            this.lblIndex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblIndex.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblIndex.BorderWidth = 0;
            this.lblIndex.Dock = System.Windows.Forms.DockStyle.None;
            this.lblIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblIndex.ForeColor = System.Drawing.Color.White;
            this.lblIndex.Location = new System.Drawing.Point(44, 0);
            this.lblIndex.Margin = new System.Windows.Forms.Padding(0);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(88, 35);
            this.lblIndex.TabIndex = 1;
            this.lblIndex.Text = "index";
            this.lblIndex.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.lblIndex.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.lblIndex.Click += new System.EventHandler(this.OnValueClick);
            // 
            // ISDU_Item_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.btnCollaps);
            this.Controls.Add(this.lblIoLinkType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblRights);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblSIndex);
            this.Controls.Add(this.lblIndex);
            this.Name = "ISDU_Item_Control";
            this.Size = new System.Drawing.Size(880, 35);
            this.Load += new System.EventHandler(this.ISDU_Item_Control_Load);
            this.VisibleChanged += new System.EventHandler(this.ISDU_Item_Control_VisibleChanged);
            this.Resize += new System.EventHandler(this.ISDU_Item_Control_Resize);
            this.ResumeLayout(false);

        }

        private CALDEREN.Layouts.LabelWithFrame lblIndex;
        private CALDEREN.Layouts.LabelWithFrame lblSIndex;
        private CALDEREN.Layouts.LabelWithFrame lblName;
        private CALDEREN.Layouts.LabelWithFrame lblRights;
        private CALDEREN.Layouts.LabelWithFrame lblType;
        private CALDEREN.Layouts.LabelWithFrame lblIoLinkType;
        private CALDEREN.Layouts.ButtonWithLable btnCollaps;
    }
}
