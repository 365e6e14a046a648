namespace CALDEREN.Wizard
{
    partial class Wizard_DMS_LUTs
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
            this.components = new System.ComponentModel.Container();
            this.tl_Luts = new System.Windows.Forms.TableLayoutPanel();
            this.btnEdit2 = new CALDEREN.Layouts.ButtonWithLable();
            this.btnEdit1 = new CALDEREN.Layouts.ButtonWithLable();
            this.cmbSection2 = new System.Windows.Forms.ComboBox();
            this.lblLutSection2 = new System.Windows.Forms.Label();
            this.lblFiltredValueCaption = new System.Windows.Forms.Label();
            this.lblFiltredValue = new CALDEREN.Layouts.LabelWithFrame();
            this.cmbSection1 = new System.Windows.Forms.ComboBox();
            this.lblLutSection1 = new System.Windows.Forms.Label();
            this.lblMeasurmentValueCaption = new System.Windows.Forms.Label();
            this.lblMeasurmentValue = new CALDEREN.Layouts.LabelWithFrame();
            this.pbLut2 = new System.Windows.Forms.PictureBox();
            this.stepState = new CALDEREN.Layouts.StatusButton();
            this.pbLUT1 = new System.Windows.Forms.PictureBox();
            this.timerValueUpdate = new System.Windows.Forms.Timer(this.components);
            this.tl_Luts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLut2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLUT1)).BeginInit();
            this.SuspendLayout();
            // 
            // tl_Luts
            // 
            this.tl_Luts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_Luts.ColumnCount = 7;
            this.tl_Luts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.00715F));
            this.tl_Luts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.964142F));
            this.tl_Luts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.00536F));
            this.tl_Luts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.005479F));
            this.tl_Luts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.00786F));
            this.tl_Luts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.00643F));
            this.tl_Luts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.00357F));
            this.tl_Luts.Controls.Add(this.btnEdit2, 4, 10);
            this.tl_Luts.Controls.Add(this.btnEdit1, 2, 10);
            this.tl_Luts.Controls.Add(this.cmbSection2, 4, 3);
            this.tl_Luts.Controls.Add(this.lblLutSection2, 4, 2);
            this.tl_Luts.Controls.Add(this.lblFiltredValueCaption, 0, 5);
            this.tl_Luts.Controls.Add(this.lblFiltredValue, 0, 6);
            this.tl_Luts.Controls.Add(this.cmbSection1, 2, 3);
            this.tl_Luts.Controls.Add(this.lblLutSection1, 2, 2);
            this.tl_Luts.Controls.Add(this.lblMeasurmentValueCaption, 5, 5);
            this.tl_Luts.Controls.Add(this.lblMeasurmentValue, 5, 6);
            this.tl_Luts.Controls.Add(this.pbLut2, 4, 4);
            this.tl_Luts.Controls.Add(this.stepState, 6, 13);
            this.tl_Luts.Controls.Add(this.pbLUT1, 2, 4);
            this.tl_Luts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_Luts.Location = new System.Drawing.Point(0, 0);
            this.tl_Luts.Name = "tl_Luts";
            this.tl_Luts.RowCount = 14;
            this.tl_Luts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_Luts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_Luts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_Luts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_Luts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_Luts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_Luts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_Luts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_Luts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_Luts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_Luts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_Luts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_Luts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_Luts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_Luts.Size = new System.Drawing.Size(1054, 561);
            this.tl_Luts.TabIndex = 1;
            // 
            // btnEdit2
            // 
            this.btnEdit2.AnimationCurtainEnabled = false;
            this.btnEdit2.AnimationRippleEnabled = true;
            this.btnEdit2.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnEdit2.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnEdit2.BorderWidth = 3;
            this.btnEdit2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit2.ForeColor = System.Drawing.Color.White;
            this.btnEdit2.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnEdit2.Location = new System.Drawing.Point(527, 339);
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.Size = new System.Drawing.Size(225, 22);
            this.btnEdit2.TabIndex = 357;
            this.btnEdit2.Text = "Edit";
            this.btnEdit2.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnEdit2.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnEdit2.Click += new System.EventHandler(this.btnEdit2_Click);
            // 
            // btnEdit1
            // 
            this.btnEdit1.AnimationCurtainEnabled = false;
            this.btnEdit1.AnimationRippleEnabled = true;
            this.btnEdit1.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnEdit1.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnEdit1.BorderWidth = 3;
            this.tl_Luts.SetColumnSpan(this.btnEdit1, 2);
            this.btnEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit1.ForeColor = System.Drawing.Color.White;
            this.btnEdit1.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnEdit1.Location = new System.Drawing.Point(296, 339);
            this.btnEdit1.Name = "btnEdit1";
            this.btnEdit1.Size = new System.Drawing.Size(225, 22);
            this.btnEdit1.TabIndex = 356;
            this.btnEdit1.Text = "Edit";
            this.btnEdit1.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnEdit1.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnEdit1.Click += new System.EventHandler(this.btnEdit1_Click);
            // 
            // cmbSection2
            // 
            this.cmbSection2.BackColor = System.Drawing.Color.FromArgb(141, 141, 143);
            this.cmbSection2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSection2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSection2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSection2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.cmbSection2.ForeColor = System.Drawing.Color.White;
            this.cmbSection2.FormattingEnabled = true;
            this.cmbSection2.Location = new System.Drawing.Point(527, 87);
            this.cmbSection2.Name = "cmbSection2";
            this.cmbSection2.Size = new System.Drawing.Size(225, 32);
            this.cmbSection2.TabIndex = 355;
            this.cmbSection2.Visible = false;
            this.cmbSection2.SelectedIndexChanged += new System.EventHandler(this.cmbSection2_SelectedIndexChanged);
            // 
            // lblLutSection2
            // 
            this.lblLutSection2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLutSection2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLutSection2.ForeColor = System.Drawing.Color.FromArgb(254, 254, 254);
            this.lblLutSection2.Location = new System.Drawing.Point(527, 56);
            this.lblLutSection2.Name = "lblLutSection2";
            this.lblLutSection2.Size = new System.Drawing.Size(225, 28);
            this.lblLutSection2.TabIndex = 354;
            this.lblLutSection2.Text = "Section 2";
            this.lblLutSection2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFiltredValueCaption
            // 
            this.tl_Luts.SetColumnSpan(this.lblFiltredValueCaption, 2);
            this.lblFiltredValueCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFiltredValueCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFiltredValueCaption.ForeColor = System.Drawing.Color.FromArgb(254, 254, 254);
            this.lblFiltredValueCaption.Location = new System.Drawing.Point(3, 140);
            this.lblFiltredValueCaption.Name = "lblFiltredValueCaption";
            this.lblFiltredValueCaption.Size = new System.Drawing.Size(287, 28);
            this.lblFiltredValueCaption.TabIndex = 352;
            this.lblFiltredValueCaption.Text = "Filtered measurment value";
            this.lblFiltredValueCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFiltredValue
            // 
            this.lblFiltredValue.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblFiltredValue.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblFiltredValue.BorderWidth = 3;
            this.tl_Luts.SetColumnSpan(this.lblFiltredValue, 2);
            this.lblFiltredValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFiltredValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFiltredValue.ForeColor = System.Drawing.Color.White;
            this.lblFiltredValue.Location = new System.Drawing.Point(3, 171);
            this.lblFiltredValue.Name = "lblFiltredValue";
            this.tl_Luts.SetRowSpan(this.lblFiltredValue, 3);
            this.lblFiltredValue.Size = new System.Drawing.Size(287, 106);
            this.lblFiltredValue.TabIndex = 353;
            this.lblFiltredValue.Text = "Text";
            this.lblFiltredValue.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.lblFiltredValue.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // cmbSection1
            // 
            this.cmbSection1.BackColor = System.Drawing.Color.FromArgb(141, 141, 143);
            this.tl_Luts.SetColumnSpan(this.cmbSection1, 2);
            this.cmbSection1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSection1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSection1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSection1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.cmbSection1.ForeColor = System.Drawing.Color.White;
            this.cmbSection1.FormattingEnabled = true;
            this.cmbSection1.Location = new System.Drawing.Point(296, 87);
            this.cmbSection1.Name = "cmbSection1";
            this.cmbSection1.Size = new System.Drawing.Size(225, 32);
            this.cmbSection1.TabIndex = 349;
            this.cmbSection1.Visible = false;
            this.cmbSection1.SelectedIndexChanged += new System.EventHandler(this.cmbSection1_SelectedIndexChanged);
            // 
            // lblLutSection1
            // 
            this.tl_Luts.SetColumnSpan(this.lblLutSection1, 2);
            this.lblLutSection1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLutSection1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLutSection1.ForeColor = System.Drawing.Color.FromArgb(254, 254, 254);
            this.lblLutSection1.Location = new System.Drawing.Point(296, 56);
            this.lblLutSection1.Name = "lblLutSection1";
            this.lblLutSection1.Size = new System.Drawing.Size(225, 28);
            this.lblLutSection1.TabIndex = 28;
            this.lblLutSection1.Text = "Section 1";
            this.lblLutSection1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMeasurmentValueCaption
            // 
            this.tl_Luts.SetColumnSpan(this.lblMeasurmentValueCaption, 2);
            this.lblMeasurmentValueCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMeasurmentValueCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeasurmentValueCaption.ForeColor = System.Drawing.Color.FromArgb(254, 254, 254);
            this.lblMeasurmentValueCaption.Location = new System.Drawing.Point(758, 140);
            this.lblMeasurmentValueCaption.Name = "lblMeasurmentValueCaption";
            this.lblMeasurmentValueCaption.Size = new System.Drawing.Size(293, 28);
            this.lblMeasurmentValueCaption.TabIndex = 26;
            this.lblMeasurmentValueCaption.Text = "Measurment value";
            this.lblMeasurmentValueCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMeasurmentValue
            // 
            this.lblMeasurmentValue.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.lblMeasurmentValue.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.lblMeasurmentValue.BorderWidth = 3;
            this.tl_Luts.SetColumnSpan(this.lblMeasurmentValue, 2);
            this.lblMeasurmentValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMeasurmentValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeasurmentValue.ForeColor = System.Drawing.Color.White;
            this.lblMeasurmentValue.Location = new System.Drawing.Point(758, 171);
            this.lblMeasurmentValue.Name = "lblMeasurmentValue";
            this.tl_Luts.SetRowSpan(this.lblMeasurmentValue, 3);
            this.lblMeasurmentValue.Size = new System.Drawing.Size(293, 106);
            this.lblMeasurmentValue.TabIndex = 27;
            this.lblMeasurmentValue.Text = "Text";
            this.lblMeasurmentValue.TextAligmentHorisontal = System.Drawing.StringAlignment.Far;
            this.lblMeasurmentValue.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // pbLut2
            // 
            this.pbLut2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLut2.Image = global::CALDEREN.Properties.Resources.DMS_LUT1;
            this.pbLut2.Location = new System.Drawing.Point(524, 115);
            this.pbLut2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pbLut2.Name = "pbLut2";
            this.tl_Luts.SetRowSpan(this.pbLut2, 6);
            this.pbLut2.Size = new System.Drawing.Size(231, 218);
            this.pbLut2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLut2.TabIndex = 7;
            this.pbLut2.TabStop = false;
            // 
            // stepState
            // 
            this.stepState.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.stepState.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.stepState.BorderWidth = 3;
            this.stepState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepState.ForeColor = System.Drawing.Color.White;
            this.stepState.Location = new System.Drawing.Point(944, 448);
            this.stepState.Margin = new System.Windows.Forms.Padding(0);
            this.stepState.Name = "stepState";
            this.stepState.Size = new System.Drawing.Size(110, 113);
            this.stepState.StatusColor = System.Drawing.Color.White;
            this.stepState.StatusText = null;
            this.stepState.TabIndex = 3;
            this.stepState.Text = null;
            this.stepState.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.stepState.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            // 
            // pbLUT1
            // 
            this.tl_Luts.SetColumnSpan(this.pbLUT1, 2);
            this.pbLUT1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLUT1.Image = global::CALDEREN.Properties.Resources.DMS_LUT1;
            this.pbLUT1.Location = new System.Drawing.Point(296, 115);
            this.pbLUT1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.pbLUT1.Name = "pbLUT1";
            this.tl_Luts.SetRowSpan(this.pbLUT1, 6);
            this.pbLUT1.Size = new System.Drawing.Size(228, 218);
            this.pbLUT1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLUT1.TabIndex = 6;
            this.pbLUT1.TabStop = false;
            // 
            // timerValueUpdate
            // 
            this.timerValueUpdate.Interval = 250;
            this.timerValueUpdate.Tick += new System.EventHandler(this.timerValueUpdate_Tick);
            // 
            // Wizard_DMS_LUTs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_Luts);
            this.Name = "Wizard_DMS_LUTs";
            this.Size = new System.Drawing.Size(1054, 561);
            this.Load += new System.EventHandler(this.Wizard_DMS_LUTs_Load);
            this.VisibleChanged += new System.EventHandler(this.Wizard_DMS_LUTs_VisibleChanged);
            this.Resize += new System.EventHandler(this.Wizard_DMS_LUTs_Resize);
            this.tl_Luts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLut2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLUT1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tl_Luts;
        private System.Windows.Forms.ComboBox cmbSection1;
        private System.Windows.Forms.Label lblLutSection1;
        private System.Windows.Forms.Label lblMeasurmentValueCaption;
        private CALDEREN.Layouts.LabelWithFrame lblMeasurmentValue;
        private System.Windows.Forms.PictureBox pbLut2;
        private CALDEREN.Layouts.StatusButton stepState;
        private System.Windows.Forms.PictureBox pbLUT1;
        private System.Windows.Forms.Label lblFiltredValueCaption;
        private CALDEREN.Layouts.LabelWithFrame lblFiltredValue;
        private System.Windows.Forms.ComboBox cmbSection2;
        private System.Windows.Forms.Label lblLutSection2;
        private CALDEREN.Layouts.ButtonWithLable btnEdit2;
        private CALDEREN.Layouts.ButtonWithLable btnEdit1;
        private System.Windows.Forms.Timer timerValueUpdate;
    }
}
