namespace CALDEREN.Cockpit
{
    partial class DMS_Diagramm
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

        private void InitializeComponent()
        {
            this.tl_Dms_diagramm = new System.Windows.Forms.TableLayoutPanel();
            this.lblLut2Value = new System.Windows.Forms.Label();
            this.lblLut1Value = new System.Windows.Forms.Label();
            this.lblLowerLimitValue = new System.Windows.Forms.Label();
            this.lblLowerLimit = new System.Windows.Forms.Label();
            this.lblUpperLimitValue = new System.Windows.Forms.Label();
            this.lblUpperLimit = new System.Windows.Forms.Label();
            this.lblFilterSizeValue = new System.Windows.Forms.Label();
            this.lblFilteSize = new System.Windows.Forms.Label();
            this.lblOffsetValue = new System.Windows.Forms.Label();
            this.lblOffset = new System.Windows.Forms.Label();
            this.lblGainValue = new System.Windows.Forms.Label();
            this.pbLut2 = new System.Windows.Forms.PictureBox();
            this.pbLut1 = new System.Windows.Forms.PictureBox();
            this.pbFilter = new System.Windows.Forms.PictureBox();
            this.pbADC = new System.Windows.Forms.PictureBox();
            this.pbOPV = new System.Windows.Forms.PictureBox();
            this.lblMeasValue = new CALDEREN.Layouts.LabelWithFrame();
            this.lblGain = new System.Windows.Forms.Label();
            this.tl_Dms_diagramm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLut2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLut1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbADC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOPV)).BeginInit();
            this.SuspendLayout();
            // 
            // tl_Dms_diagramm
            // 
            this.tl_Dms_diagramm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_Dms_diagramm.ColumnCount = 12;
            this.tl_Dms_diagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333634F));
            this.tl_Dms_diagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333635F));
            this.tl_Dms_diagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333635F));
            this.tl_Dms_diagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333635F));
            this.tl_Dms_diagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333635F));
            this.tl_Dms_diagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333635F));
            this.tl_Dms_diagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333635F));
            this.tl_Dms_diagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333635F));
            this.tl_Dms_diagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333635F));
            this.tl_Dms_diagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333635F));
            this.tl_Dms_diagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333634F));
            this.tl_Dms_diagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.330024F));
            this.tl_Dms_diagramm.Controls.Add(this.lblLut2Value, 8, 1);
            this.tl_Dms_diagramm.Controls.Add(this.lblLut1Value, 6, 1);
            this.tl_Dms_diagramm.Controls.Add(this.lblLowerLimitValue, 10, 7);
            this.tl_Dms_diagramm.Controls.Add(this.lblLowerLimit, 10, 6);
            this.tl_Dms_diagramm.Controls.Add(this.lblUpperLimitValue, 10, 1);
            this.tl_Dms_diagramm.Controls.Add(this.lblUpperLimit, 10, 0);
            this.tl_Dms_diagramm.Controls.Add(this.lblFilterSizeValue, 4, 1);
            this.tl_Dms_diagramm.Controls.Add(this.lblFilteSize, 4, 0);
            this.tl_Dms_diagramm.Controls.Add(this.lblOffsetValue, 0, 7);
            this.tl_Dms_diagramm.Controls.Add(this.lblOffset, 0, 6);
            this.tl_Dms_diagramm.Controls.Add(this.lblGainValue, 0, 1);
            this.tl_Dms_diagramm.Controls.Add(this.pbLut2, 8, 2);
            this.tl_Dms_diagramm.Controls.Add(this.pbLut1, 6, 2);
            this.tl_Dms_diagramm.Controls.Add(this.pbFilter, 4, 2);
            this.tl_Dms_diagramm.Controls.Add(this.pbADC, 2, 2);
            this.tl_Dms_diagramm.Controls.Add(this.pbOPV, 0, 2);
            this.tl_Dms_diagramm.Controls.Add(this.lblMeasValue, 10, 3);
            this.tl_Dms_diagramm.Controls.Add(this.lblGain, 0, 0);
            this.tl_Dms_diagramm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_Dms_diagramm.Location = new System.Drawing.Point(0, 0);
            this.tl_Dms_diagramm.Name = "tl_Dms_diagramm";
            this.tl_Dms_diagramm.RowCount = 8;
            this.tl_Dms_diagramm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_Dms_diagramm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_Dms_diagramm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tl_Dms_diagramm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tl_Dms_diagramm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tl_Dms_diagramm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tl_Dms_diagramm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_Dms_diagramm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_Dms_diagramm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_Dms_diagramm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_Dms_diagramm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_Dms_diagramm.Size = new System.Drawing.Size(934, 297);
            this.tl_Dms_diagramm.TabIndex = 0;
            // 
            // lblLut2Value
            // 
            this.lblLut2Value.AutoSize = true;
            this.tl_Dms_diagramm.SetColumnSpan(this.lblLut2Value, 2);
            this.lblLut2Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLut2Value.ForeColor = System.Drawing.Color.White;
            this.lblLut2Value.Location = new System.Drawing.Point(619, 29);
            this.lblLut2Value.Name = "lblLut2Value";
            this.lblLut2Value.Size = new System.Drawing.Size(148, 29);
            this.lblLut2Value.TabIndex = 17;
            this.lblLut2Value.Text = "0";
            this.lblLut2Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLut1Value
            // 
            this.lblLut1Value.AutoSize = true;
            this.tl_Dms_diagramm.SetColumnSpan(this.lblLut1Value, 2);
            this.lblLut1Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLut1Value.ForeColor = System.Drawing.Color.White;
            this.lblLut1Value.Location = new System.Drawing.Point(465, 29);
            this.lblLut1Value.Name = "lblLut1Value";
            this.lblLut1Value.Size = new System.Drawing.Size(148, 29);
            this.lblLut1Value.TabIndex = 16;
            this.lblLut1Value.Text = "0";
            this.lblLut1Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLowerLimitValue
            // 
            this.lblLowerLimitValue.AutoSize = true;
            this.tl_Dms_diagramm.SetColumnSpan(this.lblLowerLimitValue, 2);
            this.lblLowerLimitValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLowerLimitValue.ForeColor = System.Drawing.Color.White;
            this.lblLowerLimitValue.Location = new System.Drawing.Point(773, 263);
            this.lblLowerLimitValue.Name = "lblLowerLimitValue";
            this.lblLowerLimitValue.Size = new System.Drawing.Size(158, 34);
            this.lblLowerLimitValue.TabIndex = 15;
            this.lblLowerLimitValue.Text = "0";
            this.lblLowerLimitValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLowerLimit
            // 
            this.lblLowerLimit.AutoSize = true;
            this.tl_Dms_diagramm.SetColumnSpan(this.lblLowerLimit, 2);
            this.lblLowerLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLowerLimit.ForeColor = System.Drawing.Color.White;
            this.lblLowerLimit.Location = new System.Drawing.Point(773, 234);
            this.lblLowerLimit.Name = "lblLowerLimit";
            this.lblLowerLimit.Size = new System.Drawing.Size(158, 29);
            this.lblLowerLimit.TabIndex = 14;
            this.lblLowerLimit.Text = "Lower limit";
            this.lblLowerLimit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUpperLimitValue
            // 
            this.lblUpperLimitValue.AutoSize = true;
            this.tl_Dms_diagramm.SetColumnSpan(this.lblUpperLimitValue, 2);
            this.lblUpperLimitValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUpperLimitValue.ForeColor = System.Drawing.Color.White;
            this.lblUpperLimitValue.Location = new System.Drawing.Point(773, 29);
            this.lblUpperLimitValue.Name = "lblUpperLimitValue";
            this.lblUpperLimitValue.Size = new System.Drawing.Size(158, 29);
            this.lblUpperLimitValue.TabIndex = 13;
            this.lblUpperLimitValue.Text = "0";
            this.lblUpperLimitValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUpperLimit
            // 
            this.lblUpperLimit.AutoSize = true;
            this.tl_Dms_diagramm.SetColumnSpan(this.lblUpperLimit, 2);
            this.lblUpperLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUpperLimit.ForeColor = System.Drawing.Color.White;
            this.lblUpperLimit.Location = new System.Drawing.Point(773, 0);
            this.lblUpperLimit.Name = "lblUpperLimit";
            this.lblUpperLimit.Size = new System.Drawing.Size(158, 29);
            this.lblUpperLimit.TabIndex = 12;
            this.lblUpperLimit.Text = "Upper limit";
            this.lblUpperLimit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFilterSizeValue
            // 
            this.lblFilterSizeValue.AutoSize = true;
            this.tl_Dms_diagramm.SetColumnSpan(this.lblFilterSizeValue, 2);
            this.lblFilterSizeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFilterSizeValue.ForeColor = System.Drawing.Color.White;
            this.lblFilterSizeValue.Location = new System.Drawing.Point(311, 29);
            this.lblFilterSizeValue.Name = "lblFilterSizeValue";
            this.lblFilterSizeValue.Size = new System.Drawing.Size(148, 29);
            this.lblFilterSizeValue.TabIndex = 11;
            this.lblFilterSizeValue.Text = "0";
            this.lblFilterSizeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFilteSize
            // 
            this.lblFilteSize.AutoSize = true;
            this.tl_Dms_diagramm.SetColumnSpan(this.lblFilteSize, 2);
            this.lblFilteSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFilteSize.ForeColor = System.Drawing.Color.White;
            this.lblFilteSize.Location = new System.Drawing.Point(311, 0);
            this.lblFilteSize.Name = "lblFilteSize";
            this.lblFilteSize.Size = new System.Drawing.Size(148, 29);
            this.lblFilteSize.TabIndex = 10;
            this.lblFilteSize.Text = "Filter size";
            this.lblFilteSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOffsetValue
            // 
            this.lblOffsetValue.AutoSize = true;
            this.tl_Dms_diagramm.SetColumnSpan(this.lblOffsetValue, 2);
            this.lblOffsetValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOffsetValue.ForeColor = System.Drawing.Color.White;
            this.lblOffsetValue.Location = new System.Drawing.Point(3, 263);
            this.lblOffsetValue.Name = "lblOffsetValue";
            this.lblOffsetValue.Size = new System.Drawing.Size(148, 34);
            this.lblOffsetValue.TabIndex = 9;
            this.lblOffsetValue.Text = "0";
            this.lblOffsetValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOffset
            // 
            this.lblOffset.AutoSize = true;
            this.tl_Dms_diagramm.SetColumnSpan(this.lblOffset, 2);
            this.lblOffset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOffset.ForeColor = System.Drawing.Color.White;
            this.lblOffset.Location = new System.Drawing.Point(3, 234);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(148, 29);
            this.lblOffset.TabIndex = 8;
            this.lblOffset.Text = "Offset";
            this.lblOffset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblGainValue
            // 
            this.lblGainValue.AutoSize = true;
            this.tl_Dms_diagramm.SetColumnSpan(this.lblGainValue, 2);
            this.lblGainValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGainValue.ForeColor = System.Drawing.Color.White;
            this.lblGainValue.Location = new System.Drawing.Point(3, 29);
            this.lblGainValue.Name = "lblGainValue";
            this.lblGainValue.Size = new System.Drawing.Size(148, 29);
            this.lblGainValue.TabIndex = 7;
            this.lblGainValue.Text = "0";
            this.lblGainValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbLut2
            // 
            this.tl_Dms_diagramm.SetColumnSpan(this.pbLut2, 2);
            this.pbLut2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLut2.Image = global::CALDEREN.Properties.Resources.DMS_LUT1;
            this.pbLut2.Location = new System.Drawing.Point(619, 61);
            this.pbLut2.Name = "pbLut2";
            this.tl_Dms_diagramm.SetRowSpan(this.pbLut2, 4);
            this.pbLut2.Size = new System.Drawing.Size(148, 170);
            this.pbLut2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLut2.TabIndex = 4;
            this.pbLut2.TabStop = false;
            // 
            // pbLut1
            // 
            this.tl_Dms_diagramm.SetColumnSpan(this.pbLut1, 2);
            this.pbLut1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLut1.Image = global::CALDEREN.Properties.Resources.DMS_LUT1;
            this.pbLut1.Location = new System.Drawing.Point(465, 61);
            this.pbLut1.Name = "pbLut1";
            this.tl_Dms_diagramm.SetRowSpan(this.pbLut1, 4);
            this.pbLut1.Size = new System.Drawing.Size(148, 170);
            this.pbLut1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLut1.TabIndex = 3;
            this.pbLut1.TabStop = false;
            // 
            // pbFilter
            // 
            this.tl_Dms_diagramm.SetColumnSpan(this.pbFilter, 2);
            this.pbFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbFilter.Image = global::CALDEREN.Properties.Resources.DMS_Filter;
            this.pbFilter.Location = new System.Drawing.Point(311, 61);
            this.pbFilter.Name = "pbFilter";
            this.tl_Dms_diagramm.SetRowSpan(this.pbFilter, 4);
            this.pbFilter.Size = new System.Drawing.Size(148, 170);
            this.pbFilter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbFilter.TabIndex = 2;
            this.pbFilter.TabStop = false;
            // 
            // pbADC
            // 
            this.tl_Dms_diagramm.SetColumnSpan(this.pbADC, 2);
            this.pbADC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbADC.Image = global::CALDEREN.Properties.Resources.DMS_ADC;
            this.pbADC.Location = new System.Drawing.Point(157, 61);
            this.pbADC.Name = "pbADC";
            this.tl_Dms_diagramm.SetRowSpan(this.pbADC, 4);
            this.pbADC.Size = new System.Drawing.Size(148, 170);
            this.pbADC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbADC.TabIndex = 1;
            this.pbADC.TabStop = false;
            // 
            // pbOPV
            // 
            this.tl_Dms_diagramm.SetColumnSpan(this.pbOPV, 2);
            this.pbOPV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbOPV.Image = global::CALDEREN.Properties.Resources.DMS_OPVerstaerker;
            this.pbOPV.Location = new System.Drawing.Point(3, 61);
            this.pbOPV.Name = "pbOPV";
            this.tl_Dms_diagramm.SetRowSpan(this.pbOPV, 4);
            this.pbOPV.Size = new System.Drawing.Size(148, 170);
            this.pbOPV.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbOPV.TabIndex = 0;
            this.pbOPV.TabStop = false;
            // 
            // lblMeasValue
            // 
            this.lblMeasValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblMeasValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblMeasValue.BorderWidth = 3;
            this.tl_Dms_diagramm.SetColumnSpan(this.lblMeasValue, 2);
            this.lblMeasValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMeasValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblMeasValue.ForeColor = System.Drawing.Color.White;
            this.lblMeasValue.Location = new System.Drawing.Point(773, 105);
            this.lblMeasValue.Name = "lblMeasValue";
            this.tl_Dms_diagramm.SetRowSpan(this.lblMeasValue, 2);
            this.lblMeasValue.Size = new System.Drawing.Size(158, 82);
            this.lblMeasValue.TabIndex = 5;
            this.lblMeasValue.Text = "0";
            this.lblMeasValue.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.lblMeasValue.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // lblGain
            // 
            this.lblGain.AutoSize = true;
            this.tl_Dms_diagramm.SetColumnSpan(this.lblGain, 2);
            this.lblGain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGain.ForeColor = System.Drawing.Color.White;
            this.lblGain.Location = new System.Drawing.Point(3, 0);
            this.lblGain.Name = "lblGain";
            this.lblGain.Size = new System.Drawing.Size(148, 29);
            this.lblGain.TabIndex = 6;
            this.lblGain.Text = "Gain";
            this.lblGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DMS_Diagramm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_Dms_diagramm);
            this.Name = "DMS_Diagramm";
            this.Size = new System.Drawing.Size(934, 297);
            this.Load += new System.EventHandler(this.DMS_Diagramm_Load);
            this.VisibleChanged += new System.EventHandler(this.DMS_Diagramm_VisibleChanged);
            this.Resize += new System.EventHandler(this.DMS_Diagramm_Resize);
            this.tl_Dms_diagramm.ResumeLayout(false);
            this.tl_Dms_diagramm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLut2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLut1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbADC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOPV)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_Dms_diagramm;
        private System.Windows.Forms.PictureBox pbOPV;
        private System.Windows.Forms.PictureBox pbLut2;
        private System.Windows.Forms.PictureBox pbLut1;
        private System.Windows.Forms.PictureBox pbFilter;
        private System.Windows.Forms.PictureBox pbADC;
        private CALDEREN.Layouts.LabelWithFrame lblMeasValue;
        private System.Windows.Forms.Label lblGainValue;
        private System.Windows.Forms.Label lblGain;
        private System.Windows.Forms.Label lblOffsetValue;
        private System.Windows.Forms.Label lblOffset;
        private System.Windows.Forms.Label lblFilterSizeValue;
        private System.Windows.Forms.Label lblFilteSize;
        private System.Windows.Forms.Label lblLowerLimitValue;
        private System.Windows.Forms.Label lblLowerLimit;
        private System.Windows.Forms.Label lblUpperLimitValue;
        private System.Windows.Forms.Label lblUpperLimit;
        private System.Windows.Forms.Label lblLut2Value;
        private System.Windows.Forms.Label lblLut1Value;
    }
}
