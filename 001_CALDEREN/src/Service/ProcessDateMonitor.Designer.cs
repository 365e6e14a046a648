using System.Windows.Forms;

namespace CALDEREN.Service
{
    partial class ProcessDateMonitor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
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

            this.tl_PduMonitor = new System.Windows.Forms.TableLayoutPanel();
            this.btnCopyOutput = new CALDEREN.Layouts.ButtonWithLable();
            this.lblOutputValue = new System.Windows.Forms.Label();
            this.lblInputValue = new System.Windows.Forms.Label();
            this.lblOutput = new System.Windows.Forms.Label();
            this.lblInput = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.richTextBoxOutputs = new System.Windows.Forms.RichTextBox();
            this.tl_PduMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_PduMonitor
            // 
            this.tl_PduMonitor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_PduMonitor.ColumnCount = 3;
            this.tl_PduMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_PduMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tl_PduMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_PduMonitor.Controls.Add(this.btnCopyOutput, 2, 3);
            this.tl_PduMonitor.Controls.Add(this.lblOutputValue, 1, 2);
            this.tl_PduMonitor.Controls.Add(this.lblInputValue, 1, 1);
            this.tl_PduMonitor.Controls.Add(this.lblOutput, 0, 2);
            this.tl_PduMonitor.Controls.Add(this.lblInput, 0, 1);
            this.tl_PduMonitor.Controls.Add(this.lblCaption, 0, 0);
            this.tl_PduMonitor.Controls.Add(this.richTextBoxOutputs, 1, 4);
            this.tl_PduMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_PduMonitor.Location = new System.Drawing.Point(0, 0);
            this.tl_PduMonitor.Name = "tl_PduMonitor";
            this.tl_PduMonitor.RowCount = 5;
            this.tl_PduMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.14894F));
            this.tl_PduMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.20671F));
            this.tl_PduMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.24824F));
            this.tl_PduMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tl_PduMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30.3052F));
            this.tl_PduMonitor.Size = new System.Drawing.Size(422, 292);
            this.tl_PduMonitor.TabIndex = 0;
            // 
            // btnCopyOutput
            // 
            this.btnCopyOutput.AnimationCurtainEnabled = false;
            this.btnCopyOutput.AnimationRippleEnabled = true;
            this.btnCopyOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnCopyOutput.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnCopyOutput.BorderWidth = 1;
            this.btnCopyOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCopyOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopyOutput.ForeColor = System.Drawing.Color.White;
            this.btnCopyOutput.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnCopyOutput.Location = new System.Drawing.Point(380, 177);
            this.btnCopyOutput.Margin = new System.Windows.Forms.Padding(1);
            this.btnCopyOutput.Name = "btnCopyOutput";
            this.btnCopyOutput.Size = new System.Drawing.Size(41, 24);
            this.btnCopyOutput.TabIndex = 44;
            this.btnCopyOutput.Text = "v";
            this.btnCopyOutput.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnCopyOutput.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnCopyOutput.UseVisualStyleBackColor = false;
            this.btnCopyOutput.Click += new System.EventHandler(this.btnCopyOutput_Click);
            // 
            // lblOutputValue
            // 
            this.lblOutputValue.AutoSize = true;
            this.lblOutputValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tl_PduMonitor.SetColumnSpan(this.lblOutputValue, 2);
            this.lblOutputValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOutputValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblOutputValue.Location = new System.Drawing.Point(87, 106);
            this.lblOutputValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblOutputValue.Name = "lblOutputValue";
            this.lblOutputValue.Size = new System.Drawing.Size(332, 67);
            this.lblOutputValue.TabIndex = 14;
            this.lblOutputValue.Text = "00";
            this.lblOutputValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInputValue
            // 
            this.lblInputValue.AutoSize = true;
            this.lblInputValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblInputValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInputValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInputValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblInputValue.Location = new System.Drawing.Point(87, 47);
            this.lblInputValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblInputValue.Name = "lblInputValue";
            this.lblInputValue.Size = new System.Drawing.Size(289, 53);
            this.lblInputValue.TabIndex = 11;
            this.lblInputValue.Text = "00";
            this.lblInputValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutput
            // 
            this.lblOutput.AutoSize = true;
            this.lblOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblOutput.Location = new System.Drawing.Point(3, 106);
            this.lblOutput.Margin = new System.Windows.Forms.Padding(3);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(78, 67);
            this.lblOutput.TabIndex = 10;
            this.lblOutput.Text = "output";
            this.lblOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInput
            // 
            this.lblInput.AutoSize = true;
            this.lblInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblInput.Location = new System.Drawing.Point(3, 47);
            this.lblInput.Margin = new System.Windows.Forms.Padding(3);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(78, 53);
            this.lblInput.TabIndex = 9;
            this.lblInput.Text = "input";
            this.lblInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.tl_PduMonitor.SetColumnSpan(this.lblCaption, 3);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblCaption.Location = new System.Drawing.Point(0, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(422, 38);
            this.lblCaption.TabIndex = 8;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // richTextBoxOutputs
            // 
            this.richTextBoxOutputs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.richTextBoxOutputs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tl_PduMonitor.SetColumnSpan(this.richTextBoxOutputs, 2);
            this.richTextBoxOutputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxOutputs.ForeColor = System.Drawing.Color.White;
            this.richTextBoxOutputs.Location = new System.Drawing.Point(84, 202);
            this.richTextBoxOutputs.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBoxOutputs.Name = "richTextBoxOutputs";
            this.richTextBoxOutputs.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBoxOutputs.Size = new System.Drawing.Size(338, 90);
            this.richTextBoxOutputs.TabIndex = 13;
            this.richTextBoxOutputs.Text = "";
            this.richTextBoxOutputs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBoxOutputs_KeyDown);
            this.richTextBoxOutputs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBoxOutputs_KeyPress);
            // 
            // ProcessDateMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_PduMonitor);
            this.Name = "ProcessDateMonitor";
            this.Size = new System.Drawing.Size(422, 292);
            this.Load += new System.EventHandler(this.ProcessDatesMonitor_Load);
            this.VisibleChanged += new System.EventHandler(this.ProcessDateMonitor_VisibleChanged);
            this.Resize += new System.EventHandler(this.ProcessDateMonitor_Resize);
            this.tl_PduMonitor.ResumeLayout(false);
            this.tl_PduMonitor.PerformLayout();
            this.ResumeLayout(false);

        }

        private TableLayoutPanel tl_PduMonitor;
        private Label lblInputValue;
        private Label lblOutput;
        private Label lblInput;
        private Label lblCaption;
        private RichTextBox richTextBoxOutputs;
        private Label lblOutputValue;
        private Layouts.ButtonWithLable btnCopyOutput;
    }
}
