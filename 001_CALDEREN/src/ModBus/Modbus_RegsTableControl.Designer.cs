namespace CALDEREN.ModBus
{
    partial class Modbus_RegsTableControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.progressRegs = new System.Windows.Forms.ProgressBar();
            this.tl_RegsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_regs = new System.Windows.Forms.DataGridView();
            this.tl_RegsLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_regs)).BeginInit();
            this.SuspendLayout();
            // 
            // progressRegs
            // 
            this.progressRegs.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.progressRegs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressRegs.ForeColor = System.Drawing.Color.FromArgb(0, 134, 205);
            this.progressRegs.Location = new System.Drawing.Point(3, 622);
            this.progressRegs.Name = "progressRegs";
            this.progressRegs.Size = new System.Drawing.Size(461, 1);
            this.progressRegs.TabIndex = 100;
            // 
            // tl_RegsLayout
            // 
            this.tl_RegsLayout.ColumnCount = 1;
            this.tl_RegsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_RegsLayout.Controls.Add(this.dgv_regs, 0, 0);
            this.tl_RegsLayout.Controls.Add(this.progressRegs, 0, 1);
            this.tl_RegsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_RegsLayout.Location = new System.Drawing.Point(0, 0);
            this.tl_RegsLayout.Name = "tl_RegsLayout";
            this.tl_RegsLayout.RowCount = 2;
            this.tl_RegsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_RegsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tl_RegsLayout.Size = new System.Drawing.Size(467, 620);
            this.tl_RegsLayout.TabIndex = 1;
            // 
            // dgv_regs
            // 
            this.dgv_regs.AllowUserToAddRows = false;
            this.dgv_regs.AllowUserToDeleteRows = false;
            this.dgv_regs.AllowUserToResizeColumns = false;
            this.dgv_regs.AllowUserToResizeRows = false;
            this.dgv_regs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_regs.BackgroundColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.dgv_regs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_regs.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(141, 141, 141);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(141, 141, 141);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_regs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_regs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(141, 141, 143);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(141, 141, 143);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_regs.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_regs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_regs.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv_regs.GridColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.dgv_regs.Location = new System.Drawing.Point(3, 3);
            this.dgv_regs.MultiSelect = false;
            this.dgv_regs.Name = "dgv_regs";
            this.dgv_regs.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(141, 141, 143);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(141, 141, 143);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_regs.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_regs.RowHeadersVisible = false;
            this.dgv_regs.RowTemplate.Height = 30;
            this.dgv_regs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_regs.Size = new System.Drawing.Size(461, 613);
            this.dgv_regs.TabIndex = 99;
            // 
            // Modbus_RegsTableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_RegsLayout);
            this.Name = "Modbus_RegsTableControl";
            this.Size = new System.Drawing.Size(467, 620);
            this.Load += new System.EventHandler(this.Modbus_RegsTableControl_Load);
            this.VisibleChanged += new System.EventHandler(this.Modbus_RegsTableControl_VisibleChanged);
            this.Resize += new System.EventHandler(this.Modbus_RegsTableControl_Resize);
            this.tl_RegsLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_regs)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ProgressBar progressRegs;
        private System.Windows.Forms.TableLayoutPanel tl_RegsLayout;
        private System.Windows.Forms.DataGridView dgv_regs;
    }
}
