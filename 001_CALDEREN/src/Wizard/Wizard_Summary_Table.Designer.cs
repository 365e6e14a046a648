namespace CALDEREN.Wizard
{
    partial class Wizard_Summary_Table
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
            this.tl_sumtabele = new System.Windows.Forms.TableLayoutPanel();
            this.pictBox = new System.Windows.Forms.PictureBox();
            this.tl_ResultsTable = new System.Windows.Forms.TableLayoutPanel();
            this.tl_sumtabele.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tl_sumtabele
            // 
            this.tl_sumtabele.ColumnCount = 2;
            this.tl_sumtabele.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tl_sumtabele.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tl_sumtabele.Controls.Add(this.pictBox, 0, 0);
            this.tl_sumtabele.Controls.Add(this.tl_ResultsTable, 1, 0);
            this.tl_sumtabele.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_sumtabele.Location = new System.Drawing.Point(0, 0);
            this.tl_sumtabele.Name = "tl_sumtabele";
            this.tl_sumtabele.RowCount = 4;
            this.tl_sumtabele.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_sumtabele.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_sumtabele.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_sumtabele.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_sumtabele.Size = new System.Drawing.Size(719, 448);
            this.tl_sumtabele.TabIndex = 0;
            // 
            // pictBox
            // 
            this.pictBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictBox.Location = new System.Drawing.Point(20, 20);
            this.pictBox.Margin = new System.Windows.Forms.Padding(20);
            this.pictBox.Name = "pictBox";
            this.pictBox.Padding = new System.Windows.Forms.Padding(5);
            this.tl_sumtabele.SetRowSpan(this.pictBox, 4);
            this.pictBox.Size = new System.Drawing.Size(247, 408);
            this.pictBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictBox.TabIndex = 0;
            this.pictBox.TabStop = false;
            // 
            // tl_ResultsTable
            // 
            this.tl_ResultsTable.ColumnCount = 2;
            this.tl_ResultsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tl_ResultsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tl_ResultsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_ResultsTable.Location = new System.Drawing.Point(297, 10);
            this.tl_ResultsTable.Margin = new System.Windows.Forms.Padding(10);
            this.tl_ResultsTable.Name = "tl_ResultsTable";
            this.tl_ResultsTable.RowCount = 1;
            this.tl_ResultsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_ResultsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tl_ResultsTable.Size = new System.Drawing.Size(412, 92);
            this.tl_ResultsTable.TabIndex = 1;
            // 
            // Wizard_Summary_Table
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_sumtabele);
            this.Name = "Wizard_Gripper_Summary_Table";
            this.Size = new System.Drawing.Size(719, 448);
            this.Load += new System.EventHandler(this.Wizard_Gripper_Summury_Table_Load);
            this.Resize += new System.EventHandler(this.Wizard_Gripper_Summury_Table_Resize);
            this.tl_sumtabele.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tl_sumtabele;
        private System.Windows.Forms.PictureBox pictBox;
        private System.Windows.Forms.TableLayoutPanel tl_ResultsTable;
    }
}
