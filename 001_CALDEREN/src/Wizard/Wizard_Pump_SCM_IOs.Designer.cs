namespace CALDEREN.Wizard
{
    partial class Wizard_Pump_SCM_IOs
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
            this.tl_scmIOs = new System.Windows.Forms.TableLayoutPanel();
            this.swOutputBits = new CALDEREN.StatusWordBits();
            this.cwInputBits = new CALDEREN.ControlWordBits();
            this.lblOutputs = new System.Windows.Forms.Label();
            this.lblInputs = new System.Windows.Forms.Label();
            this.tl_scmIOs.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_scmIOs
            // 
            this.tl_scmIOs.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_scmIOs.ColumnCount = 4;
            this.tl_scmIOs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tl_scmIOs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_scmIOs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tl_scmIOs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_scmIOs.Controls.Add(this.swOutputBits, 2, 1);
            this.tl_scmIOs.Controls.Add(this.cwInputBits, 0, 1);
            this.tl_scmIOs.Controls.Add(this.lblOutputs, 2, 0);
            this.tl_scmIOs.Controls.Add(this.lblInputs, 0, 0);
            this.tl_scmIOs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_scmIOs.Location = new System.Drawing.Point(0, 0);
            this.tl_scmIOs.Name = "tl_scmIOs";
            this.tl_scmIOs.RowCount = 13;
            this.tl_scmIOs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tl_scmIOs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.75F));
            this.tl_scmIOs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.75F));
            this.tl_scmIOs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.75F));
            this.tl_scmIOs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.75F));
            this.tl_scmIOs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.75F));
            this.tl_scmIOs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.75F));
            this.tl_scmIOs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.75F));
            this.tl_scmIOs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.75F));
            this.tl_scmIOs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.75F));
            this.tl_scmIOs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.75F));
            this.tl_scmIOs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.75F));
            this.tl_scmIOs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.75F));
            this.tl_scmIOs.Size = new System.Drawing.Size(534, 424);
            this.tl_scmIOs.TabIndex = 1;
            // 
            // swOutputBits
            // 
            this.swOutputBits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.swOutputBits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.swOutputBits.BitsCounter = 0;
            this.swOutputBits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.swOutputBits.Location = new System.Drawing.Point(186, 29);
            this.swOutputBits.Margin = new System.Windows.Forms.Padding(0);
            this.swOutputBits.Name = "swOutputBits";
            this.tl_scmIOs.SetRowSpan(this.swOutputBits, 12);
            this.swOutputBits.Size = new System.Drawing.Size(320, 395);
            this.swOutputBits.TabIndex = 44;
            this.swOutputBits.Visible = false;
            // 
            // cwInputBits
            // 
            this.cwInputBits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cwInputBits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.cwInputBits.BitsCounter = 0;
            this.cwInputBits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cwInputBits.Location = new System.Drawing.Point(0, 29);
            this.cwInputBits.Margin = new System.Windows.Forms.Padding(0);
            this.cwInputBits.Name = "cwInputBits";
            this.tl_scmIOs.SetRowSpan(this.cwInputBits, 12);
            this.cwInputBits.Size = new System.Drawing.Size(160, 395);
            this.cwInputBits.TabIndex = 43;
            this.cwInputBits.Visible = false;
            this.cwInputBits.onActivateEvent += new CALDEREN.ControlWordBits.MouseEvent(this.cwInputBits_onMouseDownEvent);
            this.cwInputBits.onDeactivateEvent += new CALDEREN.ControlWordBits.MouseEvent(this.cwInputBits_onMouseUpEvent);
            // 
            // lblOutputs
            // 
            this.lblOutputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOutputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblOutputs.Location = new System.Drawing.Point(189, 0);
            this.lblOutputs.Name = "lblOutputs";
            this.lblOutputs.Size = new System.Drawing.Size(314, 29);
            this.lblOutputs.TabIndex = 42;
            this.lblOutputs.Text = "outputs";
            this.lblOutputs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOutputs.Visible = false;
            // 
            // lblInputs
            // 
            this.lblInputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInputs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblInputs.Location = new System.Drawing.Point(3, 0);
            this.lblInputs.Name = "lblInputs";
            this.lblInputs.Size = new System.Drawing.Size(154, 29);
            this.lblInputs.TabIndex = 41;
            this.lblInputs.Text = "inputs";
            this.lblInputs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInputs.Visible = false;
            // 
            // Wizard_Pump_SCM_IOs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_scmIOs);
            this.Name = "Wizard_Pump_SCM_IOs";
            this.Size = new System.Drawing.Size(534, 424);
            this.Load += new System.EventHandler(this.Wizard_Pump_SCM_IOs_Load);
            this.VisibleChanged += new System.EventHandler(this.Wizard_Pump_SCM_IOs_VisibleChanged);
            this.Resize += new System.EventHandler(this.Wizard_Pump_SCM_IOs_Resize);
            this.tl_scmIOs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_scmIOs;
        private StatusWordBits swOutputBits;
        private ControlWordBits cwInputBits;
        private System.Windows.Forms.Label lblOutputs;
        private System.Windows.Forms.Label lblInputs;
    }
}
