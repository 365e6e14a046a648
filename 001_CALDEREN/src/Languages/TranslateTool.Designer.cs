using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Layouts;

namespace CALDEREN.Languages
{
    partial class TranslateTool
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
            this.groupBox1 = new GroupBox();
            this.tl_Translate = new TableLayoutPanel();
            this.lblCaption = new Label();
            this.dgView = new DataGridView();
            this.btnSend = new ButtonWithLable();
            this.btnCountryFlageFrom = new ButtonWithLable();
            this.btnSave = new ButtonWithLable();
            this.btnSync = new ButtonWithLable();
            this.btnFrom = new ButtonWithLable();
            this.btnTo = new ButtonWithLable();
            this.btnCountryFlageTo = new ButtonWithLable();
            this.btnNewLanguage = new ButtonWithLable();
            this.btnClose = new ButtonWithLable();
            this.groupBox1.SuspendLayout();
            this.tl_Translate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tl_Translate);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(936, 606);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // tl_Translate
            // 
            this.tl_Translate.ColumnCount = 11;
            this.tl_Translate.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tl_Translate.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tl_Translate.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tl_Translate.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tl_Translate.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tl_Translate.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tl_Translate.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tl_Translate.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tl_Translate.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tl_Translate.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tl_Translate.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tl_Translate.Controls.Add(this.btnSend, 9, 1);
            this.tl_Translate.Controls.Add(this.btnCountryFlageFrom, 2, 1);
            this.tl_Translate.Controls.Add(this.btnSave, 8, 1);
            this.tl_Translate.Controls.Add(this.btnSync, 6, 1);
            this.tl_Translate.Controls.Add(this.btnFrom, 1, 1);
            this.tl_Translate.Controls.Add(this.btnTo, 3, 1);
            this.tl_Translate.Controls.Add(this.btnCountryFlageTo, 4, 1);
            this.tl_Translate.Controls.Add(this.lblCaption, 0, 0);
            this.tl_Translate.Controls.Add(this.btnNewLanguage, 0, 1);
            this.tl_Translate.Controls.Add(this.btnClose, 10, 1);
            this.tl_Translate.Controls.Add(this.dgView, 0, 2);
            this.tl_Translate.Dock = DockStyle.Fill;
            this.tl_Translate.Location = new Point(3, 16);
            this.tl_Translate.Name = "tl_Translate";
            this.tl_Translate.RowCount = 4;
            this.tl_Translate.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_Translate.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tl_Translate.RowStyles.Add(new RowStyle(SizeType.Percent, 90F));
            this.tl_Translate.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tl_Translate.Size = new Size(930, 587);
            this.tl_Translate.TabIndex = 1;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = Color.FromArgb(92, 92, 92);
            this.tl_Translate.SetColumnSpan(this.lblCaption, 11);
            this.lblCaption.Dock = DockStyle.Fill;
            this.lblCaption.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = Color.FromArgb(246, 246, 246);
            this.lblCaption.Location = new Point(3, 3);
            this.lblCaption.Margin = new Padding(3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(924, 42);
            this.lblCaption.TabIndex = 46;
            this.lblCaption.Text = "Translate tool";
            this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dgView
            // 
            this.dgView.BackgroundColor = Color.FromArgb(56, 56, 56);
            this.dgView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tl_Translate.SetColumnSpan(this.dgView, 11);
            this.dgView.Dock = DockStyle.Fill;
            this.dgView.Location = new Point(3, 101);
            this.dgView.Name = "dgView";
            this.dgView.Size = new Size(924, 432);
            this.dgView.TabIndex = 51;
            this.dgView.CellContentClick += new DataGridViewCellEventHandler(this.dgView_CellContentClick);
            this.dgView.CellValueChanged += new DataGridViewCellEventHandler(this.dgView_CellValueChanged);
            // 
            // btnSend
            // 
            this.btnSend.AnimationCurtainEnabled = false;
            this.btnSend.AnimationRippleEnabled = true;
            this.btnSend.BackColor = Color.FromArgb(104, 104, 104);
            this.btnSend.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnSend.BorderWidth = 3;
            this.btnSend.Dock = DockStyle.Fill;
            this.btnSend.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.ForeColor = Color.White;
            this.btnSend.ImagePadding = new Padding(5);
            this.btnSend.Location = new Point(793, 51);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(64, 44);
            this.btnSend.TabIndex = 54;
            this.btnSend.Text = "Send";
            this.btnSend.TextAligmentHorisontal = StringAlignment.Center;
            this.btnSend.TextAligmentVertical = StringAlignment.Center;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCountryFlageFrom
            // 
            this.btnCountryFlageFrom.AnimationCurtainEnabled = false;
            this.btnCountryFlageFrom.AnimationRippleEnabled = true;
            this.btnCountryFlageFrom.BackColor = Color.FromArgb(32, 32, 32);
            this.btnCountryFlageFrom.BorderColor = Color.FromArgb(32, 32, 32);
            this.btnCountryFlageFrom.BorderWidth = 3;
            this.btnCountryFlageFrom.Dock = DockStyle.Fill;
            this.btnCountryFlageFrom.ForeColor = Color.White;
            this.btnCountryFlageFrom.Image = global::CALDEREN.Properties.Resources.united_kingdom_flag_xs;
            this.btnCountryFlageFrom.ImagePadding = new Padding(5);
            this.btnCountryFlageFrom.Location = new Point(143, 51);
            this.btnCountryFlageFrom.Name = "btnCountryFlageFrom";
            this.btnCountryFlageFrom.Size = new Size(64, 44);
            this.btnCountryFlageFrom.TabIndex = 53;
            this.btnCountryFlageFrom.TabStop = false;
            this.btnCountryFlageFrom.TextAligmentHorisontal = StringAlignment.Center;
            this.btnCountryFlageFrom.TextAligmentVertical = StringAlignment.Center;
            this.btnCountryFlageFrom.Click += new System.EventHandler(this.btnFrom_Click);
            // 
            // btnSave
            // 
            this.btnSave.AnimationCurtainEnabled = false;
            this.btnSave.AnimationRippleEnabled = true;
            this.btnSave.BackColor = Color.FromArgb(104, 104, 104);
            this.btnSave.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnSave.BorderWidth = 3;
            this.btnSave.Dock = DockStyle.Fill;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = Color.White;
            this.btnSave.ImagePadding = new Padding(5);
            this.btnSave.Location = new Point(723, 51);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(64, 44);
            this.btnSave.TabIndex = 52;
            this.btnSave.Text = "Save";
            this.btnSave.TextAligmentHorisontal = StringAlignment.Center;
            this.btnSave.TextAligmentVertical = StringAlignment.Center;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSync
            // 
            this.btnSync.AnimationCurtainEnabled = false;
            this.btnSync.AnimationRippleEnabled = true;
            this.btnSync.BackColor = Color.FromArgb(104, 104, 104);
            this.btnSync.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnSync.BorderWidth = 3;
            this.btnSync.Dock = DockStyle.Fill;
            this.btnSync.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSync.ForeColor = Color.White;
            this.btnSync.ImagePadding = new Padding(5);
            this.btnSync.Location = new Point(423, 51);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new Size(64, 44);
            this.btnSync.TabIndex = 50;
            this.btnSync.Text = "Sync";
            this.btnSync.TextAligmentHorisontal = StringAlignment.Center;
            this.btnSync.TextAligmentVertical = StringAlignment.Center;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnFrom
            // 
            this.btnFrom.AnimationCurtainEnabled = false;
            this.btnFrom.AnimationRippleEnabled = true;
            this.btnFrom.BackColor = Color.FromArgb(104, 104, 104);
            this.btnFrom.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnFrom.BorderWidth = 3;
            this.btnFrom.Dock = DockStyle.Fill;
            this.btnFrom.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnFrom.ForeColor = Color.White;
            this.btnFrom.ImagePadding = new Padding(5);
            this.btnFrom.Location = new Point(73, 51);
            this.btnFrom.Name = "btnFrom";
            this.btnFrom.Size = new Size(64, 44);
            this.btnFrom.TabIndex = 49;
            this.btnFrom.Text = "from";
            this.btnFrom.TextAligmentHorisontal = StringAlignment.Center;
            this.btnFrom.TextAligmentVertical = StringAlignment.Center;
            this.btnFrom.Click += new System.EventHandler(this.btnFrom_Click);
            // 
            // btnTo
            // 
            this.btnTo.AnimationCurtainEnabled = false;
            this.btnTo.AnimationRippleEnabled = true;
            this.btnTo.BackColor = Color.FromArgb(104, 104, 104);
            this.btnTo.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnTo.BorderWidth = 3;
            this.btnTo.Dock = DockStyle.Fill;
            this.btnTo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTo.ForeColor = Color.White;
            this.btnTo.ImagePadding = new Padding(5);
            this.btnTo.Location = new Point(213, 51);
            this.btnTo.Name = "btnTo";
            this.btnTo.Size = new Size(64, 44);
            this.btnTo.TabIndex = 48;
            this.btnTo.Text = "to";
            this.btnTo.TextAligmentHorisontal = StringAlignment.Center;
            this.btnTo.TextAligmentVertical = StringAlignment.Center;
            this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
            // 
            // btnCountryFlageTo
            // 
            this.btnCountryFlageTo.AnimationCurtainEnabled = false;
            this.btnCountryFlageTo.AnimationRippleEnabled = true;
            this.btnCountryFlageTo.BackColor = Color.FromArgb(32, 32, 32);
            this.btnCountryFlageTo.BorderColor = Color.FromArgb(32, 32, 32);
            this.btnCountryFlageTo.BorderWidth = 3;
            this.btnCountryFlageTo.Dock = DockStyle.Fill;
            this.btnCountryFlageTo.ForeColor = Color.White;
            this.btnCountryFlageTo.Image = global::CALDEREN.Properties.Resources.germany_flag_xs;
            this.btnCountryFlageTo.ImagePadding = new Padding(5);
            this.btnCountryFlageTo.Location = new Point(283, 51);
            this.btnCountryFlageTo.Name = "btnCountryFlageTo";
            this.btnCountryFlageTo.Size = new Size(64, 44);
            this.btnCountryFlageTo.TabIndex = 47;
            this.btnCountryFlageTo.TabStop = false;
            this.btnCountryFlageTo.TextAligmentHorisontal = StringAlignment.Center;
            this.btnCountryFlageTo.TextAligmentVertical = StringAlignment.Center;
            this.btnCountryFlageTo.Click += new System.EventHandler(this.btnTo_Click);
            // 
            // btnNewLanguage
            // 
            this.btnNewLanguage.AnimationCurtainEnabled = false;
            this.btnNewLanguage.AnimationRippleEnabled = true;
            this.btnNewLanguage.BackColor = Color.FromArgb(104, 104, 104);
            this.btnNewLanguage.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnNewLanguage.BorderWidth = 3;
            this.btnNewLanguage.Dock = DockStyle.Fill;
            this.btnNewLanguage.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNewLanguage.ForeColor = Color.White;
            this.btnNewLanguage.ImagePadding = new Padding(5);
            this.btnNewLanguage.Location = new Point(3, 51);
            this.btnNewLanguage.Name = "btnNewLanguage";
            this.btnNewLanguage.Size = new Size(64, 44);
            this.btnNewLanguage.TabIndex = 45;
            this.btnNewLanguage.Text = "New";
            this.btnNewLanguage.TextAligmentHorisontal = StringAlignment.Center;
            this.btnNewLanguage.TextAligmentVertical = StringAlignment.Center;
            this.btnNewLanguage.Click += new System.EventHandler(this.btnNewLanguage_Click);
            // 
            // btnClose
            // 
            this.btnClose.AnimationCurtainEnabled = false;
            this.btnClose.AnimationRippleEnabled = true;
            this.btnClose.BackColor = Color.FromArgb(104, 104, 104);
            this.btnClose.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnClose.BorderWidth = 3;
            this.btnClose.Dock = DockStyle.Fill;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.ImagePadding = new Padding(5);
            this.btnClose.Location = new Point(863, 51);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(64, 44);
            this.btnClose.TabIndex = 44;
            this.btnClose.Text = "Close";
            this.btnClose.TextAligmentHorisontal = StringAlignment.Center;
            this.btnClose.TextAligmentVertical = StringAlignment.Center;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // TranslateTool
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.ClientSize = new Size(936, 606);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "TranslateTool";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "TranslateTool";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.TranslateTool_FormClosing);
            this.Load += new System.EventHandler(this.TranslateTool_Load);
            this.groupBox1.ResumeLayout(false);
            this.tl_Translate.ResumeLayout(false);
            this.tl_Translate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).EndInit();
            this.ResumeLayout(false);
        }

        private GroupBox groupBox1;
        private TableLayoutPanel tl_Translate;
        private ButtonWithLable btnNewLanguage;
        private ButtonWithLable btnClose;
        private Label lblCaption;
        private ButtonWithLable btnSync;
        private ButtonWithLable btnFrom;
        private ButtonWithLable btnTo;
        private ButtonWithLable btnCountryFlageTo;
        private DataGridView dgView;
        private ButtonWithLable btnSave;
        private ButtonWithLable btnCountryFlageFrom;
        private ButtonWithLable btnSend;
    }
}
