namespace CALDEREN.Wizard
{
    partial class Wizard_Summary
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
            this.tl_Summary = new System.Windows.Forms.TableLayoutPanel();
            this.tl_SummaryButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnIxbeza = new CALDEREN.Layouts.ButtonWithLable();
            this.btnBeckhoffTC2 = new CALDEREN.Layouts.ButtonWithLable();
            this.btnURRobot = new CALDEREN.Layouts.ButtonWithLable();
            this.btnSiemensTIA = new CALDEREN.Layouts.ButtonWithLable();
            this.btnComModul = new CALDEREN.Layouts.ButtonWithLable();
            this.btnTable = new CALDEREN.Layouts.ButtonWithLable();
            this.lblSummaryTitle = new System.Windows.Forms.Label();
            this.tl_Summary.SuspendLayout();
            this.tl_SummaryButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_Summary
            // 
            this.tl_Summary.ColumnCount = 1;
            this.tl_Summary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_Summary.Controls.Add(this.lblSummaryTitle, 0, 0);
            this.tl_Summary.Controls.Add(this.tl_SummaryButtons, 0, 1);
            this.tl_Summary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_Summary.Location = new System.Drawing.Point(0, 0);
            this.tl_Summary.Name = "tl_Summary";
            this.tl_Summary.RowCount = 3;
            this.tl_Summary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tl_Summary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_Summary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tl_Summary.Size = new System.Drawing.Size(1146, 555);
            this.tl_Summary.TabIndex = 1;
            // 
            // tl_SummaryButtons
            // 
            this.tl_SummaryButtons.ColumnCount = 6;
            this.tl_SummaryButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tl_SummaryButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tl_SummaryButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tl_SummaryButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tl_SummaryButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tl_SummaryButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tl_SummaryButtons.Controls.Add(this.btnIxbeza, 5, 0);
            this.tl_SummaryButtons.Controls.Add(this.btnBeckhoffTC2, 2, 0);
            this.tl_SummaryButtons.Controls.Add(this.btnURRobot, 4, 0);
            this.tl_SummaryButtons.Controls.Add(this.btnSiemensTIA, 3, 0);
            this.tl_SummaryButtons.Controls.Add(this.btnComModul, 0, 0);
            this.tl_SummaryButtons.Controls.Add(this.btnTable, 1, 0);
            this.tl_SummaryButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_SummaryButtons.Location = new System.Drawing.Point(3, 53);
            this.tl_SummaryButtons.Name = "tl_SummaryButtons";
            this.tl_SummaryButtons.RowCount = 1;
            this.tl_SummaryButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_SummaryButtons.Size = new System.Drawing.Size(1140, 44);
            this.tl_SummaryButtons.TabIndex = 1;
            // 
            // btnIxbeza
            // 
            this.btnIxbeza.AnimationCurtainEnabled = false;
            this.btnIxbeza.AnimationRippleEnabled = true;
            this.btnIxbeza.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnIxbeza.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnIxbeza.BorderWidth = 3;
            this.btnIxbeza.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIxbeza.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIxbeza.ForeColor = System.Drawing.Color.White;
            this.btnIxbeza.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnIxbeza.Location = new System.Drawing.Point(948, 3);
            this.btnIxbeza.Name = "btnIxbeza";
            this.btnIxbeza.Size = new System.Drawing.Size(189, 38);
            this.btnIxbeza.TabIndex = 42;
            this.btnIxbeza.Text = "Ixbeza";
            this.btnIxbeza.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnIxbeza.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnIxbeza.Click += new System.EventHandler(this.btnIxbeza_Click);
            // 
            // btnBeckhoffTC2
            // 
            this.btnBeckhoffTC2.AnimationCurtainEnabled = false;
            this.btnBeckhoffTC2.AnimationRippleEnabled = true;
            this.btnBeckhoffTC2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnBeckhoffTC2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnBeckhoffTC2.BorderWidth = 3;
            this.btnBeckhoffTC2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBeckhoffTC2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBeckhoffTC2.ForeColor = System.Drawing.Color.White;
            this.btnBeckhoffTC2.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnBeckhoffTC2.Location = new System.Drawing.Point(381, 3);
            this.btnBeckhoffTC2.Name = "btnBeckhoffTC2";
            this.btnBeckhoffTC2.Size = new System.Drawing.Size(183, 38);
            this.btnBeckhoffTC2.TabIndex = 41;
            this.btnBeckhoffTC2.Text = " TwinCat2";
            this.btnBeckhoffTC2.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnBeckhoffTC2.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnBeckhoffTC2.Click += new System.EventHandler(this.btnBeckhoffTC2_Click);
            // 
            // btnURRobot
            // 
            this.btnURRobot.AnimationCurtainEnabled = false;
            this.btnURRobot.AnimationRippleEnabled = true;
            this.btnURRobot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnURRobot.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnURRobot.BorderWidth = 3;
            this.btnURRobot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnURRobot.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnURRobot.ForeColor = System.Drawing.Color.White;
            this.btnURRobot.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnURRobot.Location = new System.Drawing.Point(759, 3);
            this.btnURRobot.Name = "btnURRobot";
            this.btnURRobot.Size = new System.Drawing.Size(183, 38);
            this.btnURRobot.TabIndex = 40;
            this.btnURRobot.Text = "UR";
            this.btnURRobot.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnURRobot.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnURRobot.Click += new System.EventHandler(this.btnURRobot_Click);
            // 
            // btnSiemensTIA
            // 
            this.btnSiemensTIA.AnimationCurtainEnabled = false;
            this.btnSiemensTIA.AnimationRippleEnabled = true;
            this.btnSiemensTIA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSiemensTIA.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnSiemensTIA.BorderWidth = 3;
            this.btnSiemensTIA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSiemensTIA.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSiemensTIA.ForeColor = System.Drawing.Color.White;
            this.btnSiemensTIA.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSiemensTIA.Location = new System.Drawing.Point(570, 3);
            this.btnSiemensTIA.Name = "btnSiemensTIA";
            this.btnSiemensTIA.Size = new System.Drawing.Size(183, 38);
            this.btnSiemensTIA.TabIndex = 39;
            this.btnSiemensTIA.Text = "TIA";
            this.btnSiemensTIA.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnSiemensTIA.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSiemensTIA.Click += new System.EventHandler(this.btnSiemensTIA_Click);
            // 
            // btnComModul
            // 
            this.btnComModul.AnimationCurtainEnabled = false;
            this.btnComModul.AnimationRippleEnabled = true;
            this.btnComModul.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnComModul.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnComModul.BorderWidth = 3;
            this.btnComModul.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnComModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnComModul.ForeColor = System.Drawing.Color.White;
            this.btnComModul.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnComModul.Location = new System.Drawing.Point(3, 3);
            this.btnComModul.Name = "btnComModul";
            this.btnComModul.Size = new System.Drawing.Size(183, 38);
            this.btnComModul.TabIndex = 38;
            this.btnComModul.Text = "SCM";
            this.btnComModul.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnComModul.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnComModul.Click += new System.EventHandler(this.btnSmartComModul_Click);
            // 
            // btnTable
            // 
            this.btnTable.AnimationCurtainEnabled = false;
            this.btnTable.AnimationRippleEnabled = true;
            this.btnTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnTable.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnTable.BorderWidth = 3;
            this.btnTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTable.ForeColor = System.Drawing.Color.White;
            this.btnTable.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnTable.Location = new System.Drawing.Point(192, 3);
            this.btnTable.Name = "btnTable";
            this.btnTable.Size = new System.Drawing.Size(183, 38);
            this.btnTable.TabIndex = 37;
            this.btnTable.Text = "Table";
            this.btnTable.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnTable.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnTable.Click += new System.EventHandler(this.btnTable_Click);
            // 
            // lblSummaryTitle
            // 
            this.lblSummaryTitle.AutoSize = true;
            this.lblSummaryTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSummaryTitle.ForeColor = System.Drawing.Color.White;
            this.lblSummaryTitle.Location = new System.Drawing.Point(3, 3);
            this.lblSummaryTitle.Margin = new System.Windows.Forms.Padding(3);
            this.lblSummaryTitle.Name = "lblSummaryTitle";
            this.lblSummaryTitle.Size = new System.Drawing.Size(1140, 44);
            this.lblSummaryTitle.TabIndex = 34;
            this.lblSummaryTitle.Text = "Summary title";
            this.lblSummaryTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Wizard_Summary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_Summary);
            this.Name = "Wizard_Summary";
            this.Size = new System.Drawing.Size(1146, 555);
            this.Load += new System.EventHandler(this.Wizard_Summary_Load);
            this.VisibleChanged += new System.EventHandler(this.Wizard_Summary_VisibleChanged);
            this.Resize += new System.EventHandler(this.Wizard_Summary_Resize);
            this.tl_Summary.ResumeLayout(false);
            this.tl_Summary.PerformLayout();
            this.tl_SummaryButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_Summary;
        private System.Windows.Forms.TableLayoutPanel tl_SummaryButtons;
        private CALDEREN.Layouts.ButtonWithLable btnTable;
        private CALDEREN.Layouts.ButtonWithLable btnBeckhoffTC2;
        private CALDEREN.Layouts.ButtonWithLable btnURRobot;
        private CALDEREN.Layouts.ButtonWithLable btnSiemensTIA;
        private CALDEREN.Layouts.ButtonWithLable btnComModul;
        private CALDEREN.Layouts.ButtonWithLable btnIxbeza;
        private System.Windows.Forms.Label lblSummaryTitle;
    }
}
