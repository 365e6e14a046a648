using CALDEREN.Layouts;

namespace CALDEREN.WorkPieceAdmin
{
    partial class WorkPieceAdministration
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
            components = new System.ComponentModel.Container();
            this.tlWpAdministration = new System.Windows.Forms.TableLayoutPanel();
            this.lblWpNumber = new System.Windows.Forms.Label();
            this.tlControlButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnLoadFromWp = new CALDEREN.Layouts.ButtonWithLable();
            this.btnSaveToWorkPiece = new CALDEREN.Layouts.ButtonWithLable();
            this.tlWpNumbers = new System.Windows.Forms.TableLayoutPanel();
            this.tlImportExportButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnDeleteWpAdmin = new CALDEREN.Layouts.ButtonWithLable();
            this.btnImportFromFile = new CALDEREN.Layouts.ButtonWithLable();
            this.btnExportToFile = new CALDEREN.Layouts.ButtonWithLable();
            this.tmrAfterLoadDelay = new System.Windows.Forms.Timer(this.components);
            this.wpGrid = new CALDEREN.WorkPieceAdmin.WPTabeleGrid();
            this.tlWpAdministration.SuspendLayout();
            this.tlControlButtons.SuspendLayout();
            this.tlImportExportButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlWpAdministration
            // 
            this.tlWpAdministration.ColumnCount = 4;
            this.tlWpAdministration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlWpAdministration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.tlWpAdministration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.tlWpAdministration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlWpAdministration.Controls.Add(this.lblWpNumber, 3, 0);
            this.tlWpAdministration.Controls.Add(this.tlControlButtons, 2, 2);
            this.tlWpAdministration.Controls.Add(this.tlWpNumbers, 3, 1);
            this.tlWpAdministration.Controls.Add(this.tlImportExportButtons, 0, 2);
            this.tlWpAdministration.Controls.Add(this.wpGrid, 0, 0);
            this.tlWpAdministration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlWpAdministration.Location = new System.Drawing.Point(0, 0);
            this.tlWpAdministration.Margin = new System.Windows.Forms.Padding(0);
            this.tlWpAdministration.Name = "tlWpAdministration";
            this.tlWpAdministration.RowCount = 3;
            this.tlWpAdministration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlWpAdministration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 74F));
            this.tlWpAdministration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tlWpAdministration.Size = new System.Drawing.Size(936, 630);
            this.tlWpAdministration.TabIndex = 0;
            // 
            // lblWpNumber
            // 
            this.lblWpNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWpNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWpNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblWpNumber.Location = new System.Drawing.Point(703, 3);
            this.lblWpNumber.Margin = new System.Windows.Forms.Padding(3);
            this.lblWpNumber.Name = "lblWpNumber";
            this.lblWpNumber.Size = new System.Drawing.Size(230, 44);
            this.lblWpNumber.TabIndex = 23;
            this.lblWpNumber.Text = "work piece number";
            this.lblWpNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlControlButtons
            // 
            this.tlControlButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlControlButtons.ColumnCount = 5;
            this.tlWpAdministration.SetColumnSpan(this.tlControlButtons, 2);
            this.tlControlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tlControlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlControlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlControlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tlControlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tlControlButtons.Controls.Add(this.btnLoadFromWp, 0, 0);
            this.tlControlButtons.Controls.Add(this.btnSaveToWorkPiece, 4, 0);
            this.tlControlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlControlButtons.Location = new System.Drawing.Point(490, 516);
            this.tlControlButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tlControlButtons.Name = "tlControlButtons";
            this.tlControlButtons.RowCount = 1;
            this.tlControlButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlControlButtons.Size = new System.Drawing.Size(446, 114);
            this.tlControlButtons.TabIndex = 0;
            // 
            // btnLoadFromWp
            // 
            this.btnLoadFromWp.AnimationCurtainEnabled = false;
            this.btnLoadFromWp.AnimationRippleEnabled = true;
            this.btnLoadFromWp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnLoadFromWp.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnLoadFromWp.BorderWidth = 3;
            this.btnLoadFromWp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoadFromWp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadFromWp.ForeColor = System.Drawing.Color.White;
            this.btnLoadFromWp.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnLoadFromWp.Location = new System.Drawing.Point(3, 3);
            this.btnLoadFromWp.Name = "btnLoadFromWp";
            this.btnLoadFromWp.Size = new System.Drawing.Size(74, 108);
            this.btnLoadFromWp.TabIndex = 39;
            this.btnLoadFromWp.Text = "Load from WP";
            this.btnLoadFromWp.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnLoadFromWp.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnLoadFromWp.Click += new System.EventHandler(this.btnLoadFromWp_Click);
            // 
            // btnSaveToWorkPiece
            // 
            this.btnSaveToWorkPiece.AnimationCurtainEnabled = false;
            this.btnSaveToWorkPiece.AnimationRippleEnabled = true;
            this.btnSaveToWorkPiece.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSaveToWorkPiece.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnSaveToWorkPiece.BorderWidth = 3;
            this.btnSaveToWorkPiece.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveToWorkPiece.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveToWorkPiece.ForeColor = System.Drawing.Color.White;
            this.btnSaveToWorkPiece.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSaveToWorkPiece.Location = new System.Drawing.Point(368, 3);
            this.btnSaveToWorkPiece.Name = "btnSaveToWorkPiece";
            this.btnSaveToWorkPiece.Size = new System.Drawing.Size(75, 108);
            this.btnSaveToWorkPiece.TabIndex = 35;
            this.btnSaveToWorkPiece.Text = "Save to WP";
            this.btnSaveToWorkPiece.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnSaveToWorkPiece.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSaveToWorkPiece.Click += new System.EventHandler(this.btnSaveToWorkPiece_Click);
            // 
            // tlWpNumbers
            // 
            this.tlWpNumbers.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlWpNumbers.ColumnCount = 4;
            this.tlWpNumbers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlWpNumbers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlWpNumbers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlWpNumbers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlWpNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlWpNumbers.Location = new System.Drawing.Point(703, 53);
            this.tlWpNumbers.Name = "tlWpNumbers";
            this.tlWpNumbers.RowCount = 8;
            this.tlWpNumbers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlWpNumbers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlWpNumbers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlWpNumbers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlWpNumbers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlWpNumbers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlWpNumbers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlWpNumbers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlWpNumbers.Size = new System.Drawing.Size(230, 460);
            this.tlWpNumbers.TabIndex = 1;
            // 
            // tlImportExportButtons
            // 
            this.tlImportExportButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlImportExportButtons.ColumnCount = 5;
            this.tlWpAdministration.SetColumnSpan(this.tlImportExportButtons, 2);
            this.tlImportExportButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tlImportExportButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tlImportExportButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tlImportExportButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tlImportExportButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tlImportExportButtons.Controls.Add(this.btnDeleteWpAdmin, 3, 0);
            this.tlImportExportButtons.Controls.Add(this.btnImportFromFile, 0, 0);
            this.tlImportExportButtons.Controls.Add(this.btnExportToFile, 0, 0);
            this.tlImportExportButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlImportExportButtons.Location = new System.Drawing.Point(0, 516);
            this.tlImportExportButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tlImportExportButtons.Name = "tlImportExportButtons";
            this.tlImportExportButtons.RowCount = 1;
            this.tlImportExportButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlImportExportButtons.Size = new System.Drawing.Size(490, 114);
            this.tlImportExportButtons.TabIndex = 26;
            // 
            // btnDeleteWpAdmin
            // 
            this.btnDeleteWpAdmin.AnimationCurtainEnabled = false;
            this.btnDeleteWpAdmin.AnimationRippleEnabled = true;
            this.btnDeleteWpAdmin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnDeleteWpAdmin.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnDeleteWpAdmin.BorderWidth = 3;
            this.btnDeleteWpAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteWpAdmin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteWpAdmin.ForeColor = System.Drawing.Color.White;
            this.btnDeleteWpAdmin.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnDeleteWpAdmin.Location = new System.Drawing.Point(291, 3);
            this.btnDeleteWpAdmin.Name = "btnDeleteWpAdmin";
            this.btnDeleteWpAdmin.Size = new System.Drawing.Size(82, 108);
            this.btnDeleteWpAdmin.TabIndex = 38;
            this.btnDeleteWpAdmin.Text = "Delete WP";
            this.btnDeleteWpAdmin.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnDeleteWpAdmin.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnDeleteWpAdmin.Click += new System.EventHandler(this.btnDeleteWpAdmin_Click);
            // 
            // btnImportFromFile
            // 
            this.btnImportFromFile.AnimationCurtainEnabled = false;
            this.btnImportFromFile.AnimationRippleEnabled = true;
            this.btnImportFromFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnImportFromFile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnImportFromFile.BorderWidth = 3;
            this.btnImportFromFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImportFromFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportFromFile.ForeColor = System.Drawing.Color.White;
            this.btnImportFromFile.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnImportFromFile.Location = new System.Drawing.Point(91, 3);
            this.btnImportFromFile.Name = "btnImportFromFile";
            this.btnImportFromFile.Size = new System.Drawing.Size(82, 108);
            this.btnImportFromFile.TabIndex = 37;
            this.btnImportFromFile.Text = "Import WPs";
            this.btnImportFromFile.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnImportFromFile.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnImportFromFile.Click += new System.EventHandler(this.btnImportFromFile_Click);
            // 
            // btnExportToFile
            // 
            this.btnExportToFile.AnimationCurtainEnabled = false;
            this.btnExportToFile.AnimationRippleEnabled = true;
            this.btnExportToFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnExportToFile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnExportToFile.BorderWidth = 3;
            this.btnExportToFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExportToFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportToFile.ForeColor = System.Drawing.Color.White;
            this.btnExportToFile.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnExportToFile.Location = new System.Drawing.Point(3, 3);
            this.btnExportToFile.Name = "btnExportToFile";
            this.btnExportToFile.Size = new System.Drawing.Size(82, 108);
            this.btnExportToFile.TabIndex = 36;
            this.btnExportToFile.Text = "Export WPs";
            this.btnExportToFile.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnExportToFile.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnExportToFile.Click += new System.EventHandler(this.btnExportToFile_Click);
            // 
            // tmrAfterLoadDelay
            // 
            this.tmrAfterLoadDelay.Interval = 50;
            this.tmrAfterLoadDelay.Tick += new System.EventHandler(this.tmrAfterLoadDelay_Tick);
            // 
            // wpGrid
            // 
            this.wpGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.wpGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tlWpAdministration.SetColumnSpan(this.wpGrid, 3);
            this.wpGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wpGrid.Location = new System.Drawing.Point(3, 3);
            this.wpGrid.Name = "wpGrid";
            this.tlWpAdministration.SetRowSpan(this.wpGrid, 2);
            this.wpGrid.Size = new System.Drawing.Size(694, 510);
            this.wpGrid.TabIndex = 27;
            this.wpGrid.Visible = false;
            // 
            // WorkPieceAdministration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tlWpAdministration);
            this.Name = "WorkPieceAdministration";
            this.Size = new System.Drawing.Size(936, 630);
            this.Load += new System.EventHandler(this.WorkPieceAdministration_Load);
            this.VisibleChanged += new System.EventHandler(this.WorkPieceAdministration_VisibleChanged);
            this.Resize += new System.EventHandler(this.WorkPieceAdministration_Resize);
            this.tlWpAdministration.ResumeLayout(false);
            this.tlControlButtons.ResumeLayout(false);
            this.tlImportExportButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlWpAdministration;
        private System.Windows.Forms.TableLayoutPanel tlWpNumbers;
        private System.Windows.Forms.Label lblWpNumber;
        private System.Windows.Forms.TableLayoutPanel tlImportExportButtons;
        private ButtonWithLable btnImportFromFile;
        private ButtonWithLable btnExportToFile;
        private System.Windows.Forms.TableLayoutPanel tlControlButtons;
        private ButtonWithLable btnLoadFromWp;
        private ButtonWithLable btnSaveToWorkPiece;
        private ButtonWithLable btnDeleteWpAdmin;
        private WPTabeleGrid wpGrid;
        private System.Windows.Forms.Timer tmrAfterLoadDelay;
    }
}
