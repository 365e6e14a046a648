namespace CALDEREN.Trace
{
    partial class TraceForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tbTrace = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbTrace
            // 
            this.tbTrace.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tbTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTrace.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTrace.ForeColor = System.Drawing.Color.White;
            this.tbTrace.Location = new System.Drawing.Point(0, 0);
            this.tbTrace.MaxLength = 0;
            this.tbTrace.Multiline = true;
            this.tbTrace.Name = "tbTrace";
            this.tbTrace.ReadOnly = true;
            this.tbTrace.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbTrace.Size = new System.Drawing.Size(800, 450);
            this.tbTrace.TabIndex = 0;
            this.tbTrace.WordWrap = false;
            // 
            // TraceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tbTrace);
            this.Name = "TraceForm";
            this.Text = "Trace";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TraceForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tbTrace;
    }
}
