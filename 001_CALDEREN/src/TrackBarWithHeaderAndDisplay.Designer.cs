namespace CALDEREN
{
    partial class TrackBarWithHeaderAndDisplay
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();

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
            this.lblCaption = new System.Windows.Forms.Label();
            this.trackBar = new CALDEREN.Layouts.TrackBarWithLable();
            this.txbValue = new CALDEREN.Layouts.TexBoxEx();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(3, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(64, 20);
            this.lblCaption.TabIndex = 6;
            this.lblCaption.Text = "Caption";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trackBar
            // 
            this.trackBar.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.trackBar.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.trackBar.BorderWidth = 3;
            this.trackBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.trackBar.ForeColor = System.Drawing.Color.FromArgb(0, 134, 205);
            this.trackBar.Location = new System.Drawing.Point(3, 29);
            this.trackBar.MaxValue = 10D;
            this.trackBar.MinValue = -10D;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(276, 56);
            this.trackBar.TabIndex = 5;
            this.trackBar.Text = "trackBarWithLable1";
            this.trackBar.TextLeft = "";
            this.trackBar.TextRight = "";
            this.trackBar.Tick = 1F;
            this.trackBar.TrackBarStyle = CALDEREN.Themes.Theme.E_Tacker_Style.e_square;
            this.trackBar.TrackerBorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.trackBar.TrackerColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.trackBar.Value = 0D;
            this.trackBar.ValueChanged += new CALDEREN.Layouts.TrackBarWithLable.EventValueChanged(this.trackBar_ValueChanged);
            this.trackBar.Scroll += new CALDEREN.Layouts.TrackBarWithLable.EventValueChanged(this.trackBar_Scroll);
            this.trackBar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBar_KeyUp);
            this.trackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseUp);
            // 
            // txbValue
            // 
            this.txbValue.BorderColor = System.Drawing.Color.Gray;
            this.txbValue.BorderWidth = 3;
            this.txbValue.HorizontalAligment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txbValue.Location = new System.Drawing.Point(285, 29);
            this.txbValue.MaxLength = 32767;
            this.txbValue.MultilineOverride = false;
            this.txbValue.Name = "txbValue";
            this.txbValue.Padding = new System.Windows.Forms.Padding(3);
            this.txbValue.ReadOnly = false;
            this.txbValue.Size = new System.Drawing.Size(142, 56);
            this.txbValue.TabIndex = 4;
            // 
            // TrackBarWithHeaderAndDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.trackBar);
            this.Controls.Add(this.txbValue);
            this.Name = "TrackBarWithHeaderAndDisplay";
            this.Size = new System.Drawing.Size(436, 88);
            this.Load += new System.EventHandler(this.TrackBarWithHeaderAndDisplay_Load);
            this.VisibleChanged += new System.EventHandler(this.TrackBarWithHeaderAndDisplay_VisibleChanged);
            this.Leave += new System.EventHandler(this.TrackBarWithHeaderAndDisplay_Leave);
            this.Resize += new System.EventHandler(this.TrackBarWithHeaderAndDisplay_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private CALDEREN.Layouts.TexBoxEx txbValue;
        private CALDEREN.Layouts.TrackBarWithLable trackBar;
        private System.Windows.Forms.Label lblCaption;
    }
}
