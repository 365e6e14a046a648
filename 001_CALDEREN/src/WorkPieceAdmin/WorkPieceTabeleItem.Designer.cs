namespace CALDEREN.WorkPieceAdmin
{
    partial class WorkPieceTabeleItem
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
            this.tl_wpTableItem = new System.Windows.Forms.TableLayoutPanel();
            this.lblInWpValue = new CALDEREN.Layouts.LabelWithFrame();
            this.lblCaption = new CALDEREN.Layouts.LabelWithFrame();
            this.tl_wpTableItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_wpTableItem
            // 
            this.tl_wpTableItem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_wpTableItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tl_wpTableItem.ColumnCount = 3;
            this.tl_wpTableItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tl_wpTableItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tl_wpTableItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tl_wpTableItem.Controls.Add(this.lblInWpValue, 1, 0);
            this.tl_wpTableItem.Controls.Add(this.lblCaption, 0, 0);
            this.tl_wpTableItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_wpTableItem.Location = new System.Drawing.Point(0, 0);
            this.tl_wpTableItem.Name = "tl_wpTableItem";
            this.tl_wpTableItem.RowCount = 1;
            this.tl_wpTableItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_wpTableItem.Size = new System.Drawing.Size(775, 60);
            this.tl_wpTableItem.TabIndex = 0;
            // 
            // lblInWpValue
            // 
            this.lblInWpValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblInWpValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblInWpValue.BorderWidth = 1;
            this.lblInWpValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInWpValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblInWpValue.ForeColor = System.Drawing.Color.White;
            this.lblInWpValue.Location = new System.Drawing.Point(313, 3);
            this.lblInWpValue.Name = "lblInWpValue";
            this.lblInWpValue.Size = new System.Drawing.Size(226, 54);
            this.lblInWpValue.TabIndex = 1;
            this.lblInWpValue.Text = "Text";
            this.lblInWpValue.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.lblInWpValue.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblCaption.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblCaption.BorderWidth = 0;
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(3, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(304, 54);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Caption";
            this.lblCaption.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.lblCaption.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            // 
            // WorkPieceTabeleItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_wpTableItem);
            this.Name = "WorkPieceTabeleItem";
            this.Size = new System.Drawing.Size(775, 60);
            this.Load += new System.EventHandler(this.WorkPieceTabeleItem_Load);
            this.VisibleChanged += new System.EventHandler(this.WorkPieceTabeleItem_VisibleChanged);
            this.Resize += new System.EventHandler(this.WorkPieceTabeleItem_Resize);
            this.tl_wpTableItem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_wpTableItem;
        private CALDEREN.Layouts.LabelWithFrame lblCaption;
        private CALDEREN.Layouts.LabelWithFrame lblInWpValue;
    }
}
