namespace CALDEREN.Service {
    partial class IoLinkCommunication {
        
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.tl_IolCommunication = new System.Windows.Forms.TableLayoutPanel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.tl_IolCommunication.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_IolCommunication
            // 
            this.tl_IolCommunication.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_IolCommunication.ColumnCount = 1;
            this.tl_IolCommunication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_IolCommunication.Controls.Add(this.lblCaption, 0, 0);
            this.tl_IolCommunication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_IolCommunication.Location = new System.Drawing.Point(0, 0);
            this.tl_IolCommunication.Name = "tl_IolCommunication";
            this.tl_IolCommunication.RowCount = 6;
            this.tl_IolCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_IolCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_IolCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tl_IolCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tl_IolCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.tl_IolCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_IolCommunication.Size = new System.Drawing.Size(341, 642);
            this.tl_IolCommunication.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblCaption.Location = new System.Drawing.Point(0, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(341, 26);
            this.lblCaption.TabIndex = 7;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IoLinkCommunication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_IolCommunication);
            this.Name = "IoLinkCommunication";
            this.Size = new System.Drawing.Size(341, 642);
            this.Load += new System.EventHandler(this.IoLinkCommunication_Load);
            this.VisibleChanged += new System.EventHandler(this.IoLinkCommunication_VisibleChanged);
            this.Resize += new System.EventHandler(this.IoLinkCommunication_Resize);
            this.tl_IolCommunication.ResumeLayout(false);
            this.tl_IolCommunication.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_IolCommunication;
        private System.Windows.Forms.Label lblCaption;
    }
}
