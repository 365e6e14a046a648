namespace CALDEREN.Service
{
    partial class ScmExportImportWP
    {
        private System.Windows.Forms.TableLayoutPanel tl_ExportImport;
        private CALDEREN.Layouts.ButtonWithLable btnImport;
        private CALDEREN.Layouts.ButtonWithLable btnExport;
        private System.Windows.Forms.Label lblCaption;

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
            this.tl_ExportImport = new System.Windows.Forms.TableLayoutPanel();
            this.btnImport = new CALDEREN.Layouts.ButtonWithLable();
            this.btnExport = new CALDEREN.Layouts.ButtonWithLable();
            this.lblCaption = new System.Windows.Forms.Label();
            this.tl_ExportImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_ExportImport
            // 
            this.tl_ExportImport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_ExportImport.ColumnCount = 4;
            this.tl_ExportImport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_ExportImport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_ExportImport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_ExportImport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_ExportImport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_ExportImport.Controls.Add(this.btnImport, 2, 1);
            this.tl_ExportImport.Controls.Add(this.btnExport, 0, 1);
            this.tl_ExportImport.Controls.Add(this.lblCaption, 0, 0);
            this.tl_ExportImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_ExportImport.Location = new System.Drawing.Point(0, 0);
            this.tl_ExportImport.Name = "tl_ExportImport";
            this.tl_ExportImport.RowCount = 2;
            this.tl_ExportImport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tl_ExportImport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tl_ExportImport.Size = new System.Drawing.Size(358, 109);
            this.tl_ExportImport.TabIndex = 1;
            // 
            // btnImport
            // 
            this.btnImport.AnimationCurtainEnabled = false;
            this.btnImport.AnimationRippleEnabled = true;
            this.btnImport.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnImport.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnImport.BorderWidth = 3;
            this.tl_ExportImport.SetColumnSpan(this.btnImport, 2);
            this.btnImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.ForeColor = System.Drawing.Color.White;
            this.btnImport.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnImport.Location = new System.Drawing.Point(181, 46);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(174, 60);
            this.btnImport.TabIndex = 43;
            this.btnImport.Text = "Import";
            this.btnImport.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnImport.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.AnimationCurtainEnabled = false;
            this.btnExport.AnimationRippleEnabled = true;
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnExport.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnExport.BorderWidth = 3;
            this.tl_ExportImport.SetColumnSpan(this.btnExport, 2);
            this.btnExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnExport.Location = new System.Drawing.Point(3, 46);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(172, 60);
            this.btnExport.TabIndex = 42;
            this.btnExport.Text = "Export";
            this.btnExport.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnExport.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.tl_ExportImport.SetColumnSpan(this.lblCaption, 4);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblCaption.Location = new System.Drawing.Point(3, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(352, 37);
            this.lblCaption.TabIndex = 32;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ScmExportImportWP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_ExportImport);
            this.Name = "ScmExportImportWP";
            this.Size = new System.Drawing.Size(358, 109);
            this.Load += new System.EventHandler(this.ScmExportImportWP_Load);
            this.VisibleChanged += new System.EventHandler(this.ScmExportImportWP_VisibleChanged);
            this.Resize += new System.EventHandler(this.ScmExportImportWP_Resize);
            this.tl_ExportImport.ResumeLayout(false);
            this.tl_ExportImport.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
