namespace CALDEREN
{
    partial class ISDU_TableGridControl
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
            this.tl_IsduLayout = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_para = new System.Windows.Forms.DataGridView();
            this.progressISDU = new System.Windows.Forms.ProgressBar();
            this.tl_IsduLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_para)).BeginInit();
            this.SuspendLayout();
            // 
            // tl_IsduLayout
            // 
            this.tl_IsduLayout.ColumnCount = 1;
            this.tl_IsduLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_IsduLayout.Controls.Add(this.dgv_para, 0, 0);
            this.tl_IsduLayout.Controls.Add(this.progressISDU, 0, 1);
            this.tl_IsduLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_IsduLayout.Location = new System.Drawing.Point(0, 0);
            this.tl_IsduLayout.Name = "tl_IsduLayout";
            this.tl_IsduLayout.RowCount = 2;
            this.tl_IsduLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_IsduLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tl_IsduLayout.Size = new System.Drawing.Size(435, 648);
            this.tl_IsduLayout.TabIndex = 0;
            // 
            // dgv_para
            // 
            this.dgv_para.AllowUserToAddRows = false;
            this.dgv_para.AllowUserToDeleteRows = false;
            this.dgv_para.AllowUserToResizeColumns = false;
            this.dgv_para.AllowUserToResizeRows = false;
            this.dgv_para.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_para.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dgv_para.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_para.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_para.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_para.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(143)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(143)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_para.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_para.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_para.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv_para.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dgv_para.Location = new System.Drawing.Point(3, 3);
            this.dgv_para.MultiSelect = false;
            this.dgv_para.Name = "dgv_para";
            this.dgv_para.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(143)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(143)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_para.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_para.RowHeadersVisible = false;
            this.dgv_para.RowTemplate.Height = 30;
            this.dgv_para.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_para.Size = new System.Drawing.Size(429, 641);
            this.dgv_para.TabIndex = 99;
            this.dgv_para.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_para_CellBeginEdit);
            this.dgv_para.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_para_CellClick);
            this.dgv_para.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_para_CellEndEdit);
            this.dgv_para.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgv_para_CellValidating);
            this.dgv_para.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_para_CellValueChanged);
            this.dgv_para.CurrentCellChanged += new System.EventHandler(this.dgv_para_CurrentCellChanged);
            this.dgv_para.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_para_DataError);
            // 
            // progressISDU
            // 
            this.progressISDU.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.progressISDU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressISDU.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(205)))));
            this.progressISDU.Location = new System.Drawing.Point(3, 650);
            this.progressISDU.Name = "progressISDU";
            this.progressISDU.Size = new System.Drawing.Size(429, 1);
            this.progressISDU.TabIndex = 100;
            // 
            // ISDU_TableGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_IsduLayout);
            this.Name = "ISDU_TableGridControl";
            this.Size = new System.Drawing.Size(435, 648);
            this.Load += new System.EventHandler(this.ISDU_TableGridControl_Load);
            this.VisibleChanged += new System.EventHandler(this.ISDU_TableGridControl_VisibleChanged);
            this.Resize += new System.EventHandler(this.ISDU_TableGridControl_Resize);
            this.tl_IsduLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_para)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tl_IsduLayout;
        private System.Windows.Forms.DataGridView dgv_para;
        private System.Windows.Forms.ProgressBar progressISDU;
    }
}
