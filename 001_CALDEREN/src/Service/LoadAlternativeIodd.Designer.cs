namespace CALDEREN.Service
{
    partial class LoadAlternativeIodd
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
            this.tl_LoadAlternativeIodd = new System.Windows.Forms.TableLayoutPanel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.btnLoadIodd = new CALDEREN.Layouts.ButtonWithLable();
            this.tl_LoadAlternativeIodd.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_LoadAlternativeIodd
            // 
            this.tl_LoadAlternativeIodd.ColumnCount = 2;
            this.tl_LoadAlternativeIodd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tl_LoadAlternativeIodd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tl_LoadAlternativeIodd.Controls.Add(this.btnLoadIodd, 1, 1);
            this.tl_LoadAlternativeIodd.Controls.Add(this.lblCaption, 0, 0);
            this.tl_LoadAlternativeIodd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_LoadAlternativeIodd.Location = new System.Drawing.Point(0, 0);
            this.tl_LoadAlternativeIodd.Name = "tl_LoadAlternativeIodd";
            this.tl_LoadAlternativeIodd.RowCount = 2;
            this.tl_LoadAlternativeIodd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tl_LoadAlternativeIodd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tl_LoadAlternativeIodd.Size = new System.Drawing.Size(272, 73);
            this.tl_LoadAlternativeIodd.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.tl_LoadAlternativeIodd.SetColumnSpan(this.lblCaption, 2);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblCaption.Location = new System.Drawing.Point(0, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(272, 23);
            this.lblCaption.TabIndex = 9;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLoadIodd
            // 
            this.btnLoadIodd.AnimationCurtainEnabled = false;
            this.btnLoadIodd.AnimationRippleEnabled = true;
            this.btnLoadIodd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnLoadIodd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnLoadIodd.BorderWidth = 3;
            this.btnLoadIodd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoadIodd.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadIodd.ForeColor = System.Drawing.Color.White;
            this.btnLoadIodd.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnLoadIodd.Location = new System.Drawing.Point(139, 32);
            this.btnLoadIodd.Name = "btnLoadIodd";
            this.btnLoadIodd.Size = new System.Drawing.Size(130, 38);
            this.btnLoadIodd.TabIndex = 37;
            this.btnLoadIodd.Text = "Load";
            this.btnLoadIodd.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnLoadIodd.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnLoadIodd.Click += new System.EventHandler(this.btnLoadIodd_Click);
            // 
            // LoadAlternativeIodd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_LoadAlternativeIodd);
            this.Name = "LoadAlternativeIodd";
            this.Size = new System.Drawing.Size(272, 73);
            this.Load += new System.EventHandler(this.LoadAlternativeIodd_Load);
            this.VisibleChanged += new System.EventHandler(this.LoadAlternativeIodd_VisibleChanged);
            this.Resize += new System.EventHandler(this.LoadAlternativeIodd_Resize);
            this.tl_LoadAlternativeIodd.ResumeLayout(false);
            this.tl_LoadAlternativeIodd.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tl_LoadAlternativeIodd;
        private System.Windows.Forms.Label lblCaption;
        private CALDEREN.Layouts.ButtonWithLable btnLoadIodd;
    }
}
