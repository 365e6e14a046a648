namespace CALDEREN.Service
{
    partial class UserServiceReport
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
            this.tl_UserReport = new System.Windows.Forms.TableLayoutPanel();
            this.btnCreateServiceReport = new CALDEREN.Layouts.ButtonWithLable();
            this.lblCaption = new System.Windows.Forms.Label();
            this.progBarLoadParam = new System.Windows.Forms.ProgressBar();
            this.tl_UserReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_UserReport
            // 
            this.tl_UserReport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_UserReport.ColumnCount = 4;
            this.tl_UserReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_UserReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_UserReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_UserReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_UserReport.Controls.Add(this.btnCreateServiceReport, 1, 1);
            this.tl_UserReport.Controls.Add(this.lblCaption, 0, 0);
            this.tl_UserReport.Controls.Add(this.progBarLoadParam, 0, 2);
            this.tl_UserReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_UserReport.Location = new System.Drawing.Point(0, 0);
            this.tl_UserReport.Name = "tl_UserReport";
            this.tl_UserReport.RowCount = 3;
            this.tl_UserReport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_UserReport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tl_UserReport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_UserReport.Size = new System.Drawing.Size(292, 145);
            this.tl_UserReport.TabIndex = 0;
            // 
            // btnCreateServiceReport
            // 
            this.btnCreateServiceReport.AnimationCurtainEnabled = false;
            this.btnCreateServiceReport.AnimationRippleEnabled = true;
            this.btnCreateServiceReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnCreateServiceReport.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnCreateServiceReport.BorderWidth = 3;
            this.tl_UserReport.SetColumnSpan(this.btnCreateServiceReport, 2);
            this.btnCreateServiceReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCreateServiceReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateServiceReport.ForeColor = System.Drawing.Color.White;
            this.btnCreateServiceReport.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnCreateServiceReport.Location = new System.Drawing.Point(76, 32);
            this.btnCreateServiceReport.Name = "btnCreateServiceReport";
            this.btnCreateServiceReport.Size = new System.Drawing.Size(140, 95);
            this.btnCreateServiceReport.TabIndex = 36;
            this.btnCreateServiceReport.Text = "Create";
            this.btnCreateServiceReport.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnCreateServiceReport.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnCreateServiceReport.Click += new System.EventHandler(this.btnCreateServiceReport_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.tl_UserReport.SetColumnSpan(this.lblCaption, 4);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblCaption.Location = new System.Drawing.Point(0, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(292, 23);
            this.lblCaption.TabIndex = 10;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progBarLoadParam
            // 
            this.tl_UserReport.SetColumnSpan(this.progBarLoadParam, 4);
            this.progBarLoadParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progBarLoadParam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(201)))));
            this.progBarLoadParam.Location = new System.Drawing.Point(3, 133);
            this.progBarLoadParam.Name = "progBarLoadParam";
            this.progBarLoadParam.Size = new System.Drawing.Size(286, 9);
            this.progBarLoadParam.TabIndex = 37;
            this.progBarLoadParam.Visible = false;
            // 
            // UserServiceReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_UserReport);
            this.Name = "UserServiceReport";
            this.Size = new System.Drawing.Size(292, 145);
            this.Load += new System.EventHandler(this.UserServiceReport_Load);
            this.Resize += new System.EventHandler(this.UserServiceReport_Resize);
            this.tl_UserReport.ResumeLayout(false);
            this.tl_UserReport.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_UserReport;
        private System.Windows.Forms.Label lblCaption;
        private CALDEREN.Layouts.ButtonWithLable btnCreateServiceReport;
        private System.Windows.Forms.ProgressBar progBarLoadParam;
    }
}
