namespace CALDEREN.Layouts
{
    partial class TrackBarWithHeaderDisplayAndUnit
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
            this.tl_TrackBar = new System.Windows.Forms.TableLayoutPanel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.trackBar = new CALDEREN.Layouts.TrackBarWithLable();
            this.txbValue = new CALDEREN.Layouts.TexBoxEx();
            this.tl_TrackBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_TrackBar
            // 
            this.tl_TrackBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_TrackBar.ColumnCount = 3;
            this.tl_TrackBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.tl_TrackBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tl_TrackBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_TrackBar.Controls.Add(this.lblUnit, 2, 1);
            this.tl_TrackBar.Controls.Add(this.lblCaption, 0, 0);
            this.tl_TrackBar.Controls.Add(this.trackBar, 0, 1);
            this.tl_TrackBar.Controls.Add(this.txbValue, 1, 1);
            this.tl_TrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_TrackBar.Location = new System.Drawing.Point(0, 0);
            this.tl_TrackBar.Name = "tl_TrackBar";
            this.tl_TrackBar.RowCount = 2;
            this.tl_TrackBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tl_TrackBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tl_TrackBar.Size = new System.Drawing.Size(414, 94);
            this.tl_TrackBar.TabIndex = 1;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.ForeColor = System.Drawing.Color.White;
            this.lblUnit.Location = new System.Drawing.Point(333, 50);
            this.lblUnit.Margin = new System.Windows.Forms.Padding(3);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(78, 41);
            this.lblUnit.TabIndex = 4;
            this.lblUnit.Text = "Unit";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.tl_TrackBar.SetColumnSpan(this.lblCaption, 3);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(3, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(408, 47);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Caption";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trackBar
            // 
            this.trackBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.trackBar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.trackBar.BorderWidth = 3;
            this.trackBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.trackBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(205)))));
            this.trackBar.Location = new System.Drawing.Point(3, 50);
            this.trackBar.MaxValue = 10D;
            this.trackBar.MinValue = -10D;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(275, 41);
            this.trackBar.TabIndex = 2;
            this.trackBar.Text = "trackBarWithLable1";
            this.trackBar.TextLeft = "";
            this.trackBar.TextRight = "";
            this.trackBar.Tick = 1F;
            this.trackBar.TrackBarStyle = CALDEREN.Themes.Theme.E_Tacker_Style.e_square;
            this.trackBar.TrackerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.trackBar.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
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
            this.txbValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbValue.HorizontalAligment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txbValue.Location = new System.Drawing.Point(284, 50);
            this.txbValue.MaxLength = 32767;
            this.txbValue.MultilineOverride = false;
            this.txbValue.Name = "txbValue";
            this.txbValue.ReadOnly = false;
            this.txbValue.Size = new System.Drawing.Size(43, 41);
            this.txbValue.TabIndex = 3;
            // 
            // TrackBarWithHeaderDisplayAndUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_TrackBar);
            this.Name = "TrackBarWithHeaderDisplayAndUnit";
            this.Size = new System.Drawing.Size(414, 94);
            this.Load += new System.EventHandler(this.TrackBarWithHeaderDisplayAndUnit_Load);
            this.VisibleChanged += new System.EventHandler(this.TrackBarWithHeaderDisplayAndUnit_VisibleChanged);
            this.Leave += new System.EventHandler(this.TrackBarWithHeaderDisplayAndUnit_Leave);
            this.Resize += new System.EventHandler(this.TrackBarWithHeaderDisplayAndUnit_Resize);
            this.tl_TrackBar.ResumeLayout(false);
            this.tl_TrackBar.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_TrackBar;
        private System.Windows.Forms.Label lblCaption;
        private CALDEREN.Layouts.TrackBarWithLable trackBar;
        private CALDEREN.Layouts.TexBoxEx txbValue;
        private System.Windows.Forms.Label lblUnit;
    }
}
