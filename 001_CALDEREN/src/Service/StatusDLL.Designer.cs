using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALDEREN.Service
{
    partial class StatusDLL
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_StatusDll = new System.Windows.Forms.TableLayoutPanel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.richtbInfo = new System.Windows.Forms.RichTextBox();
            this.tl_StatusDll.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_StatusDll
            // 
            this.tl_StatusDll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_StatusDll.ColumnCount = 1;
            this.tl_StatusDll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_StatusDll.Controls.Add(this.lblCaption, 0, 0);
            this.tl_StatusDll.Controls.Add(this.richtbInfo, 0, 1);
            this.tl_StatusDll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_StatusDll.Location = new System.Drawing.Point(0, 0);
            this.tl_StatusDll.Margin = new System.Windows.Forms.Padding(0);
            this.tl_StatusDll.Name = "tl_StatusDll";
            this.tl_StatusDll.RowCount = 2;
            this.tl_StatusDll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tl_StatusDll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85F));
            this.tl_StatusDll.Size = new System.Drawing.Size(293, 208);
            this.tl_StatusDll.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblCaption.Location = new System.Drawing.Point(0, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(293, 25);
            this.lblCaption.TabIndex = 5;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // richtbInfo
            // 
            this.richtbInfo.BackColor = System.Drawing.Color.FromArgb(84, 84, 84);
            this.richtbInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richtbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richtbInfo.ForeColor = System.Drawing.Color.White;
            this.richtbInfo.Location = new System.Drawing.Point(0, 34);
            this.richtbInfo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.richtbInfo.Name = "richtbInfo";
            this.richtbInfo.ReadOnly = true;
            this.richtbInfo.Size = new System.Drawing.Size(293, 171);
            this.richtbInfo.TabIndex = 6;
            this.richtbInfo.Text = "";
            // 
            // StatusDLL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_StatusDll);
            this.Name = "StatusDLL";
            this.Size = new System.Drawing.Size(293, 208);
            this.Resize += new System.EventHandler(this.StatusDLL_Resize);
            this.tl_StatusDll.ResumeLayout(false);
            this.tl_StatusDll.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_StatusDll;
        private System.Windows.Forms.Label lblCaption;
        private RichTextBox richtbInfo;
    }
}
