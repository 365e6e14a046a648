using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CALDEREN.Layouts;

namespace CALDEREN.Service
{
    partial class ScmTestLoadProfil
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
            this.tl_TestLoadProfil = new System.Windows.Forms.TableLayoutPanel();
            this.btnTestPort = new ButtonWithLable();
            this.btnLoadProfile2 = new ButtonWithLable();
            this.btnLoadProfile1 = new ButtonWithLable();
            this.lblCaption = new System.Windows.Forms.Label();
            this.tl_TestLoadProfil.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_TestLoadProfil
            // 
            this.tl_TestLoadProfil.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_TestLoadProfil.ColumnCount = 5;
            this.tl_TestLoadProfil.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_TestLoadProfil.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_TestLoadProfil.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_TestLoadProfil.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_TestLoadProfil.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_TestLoadProfil.Controls.Add(this.btnTestPort, 4, 1);
            this.tl_TestLoadProfil.Controls.Add(this.btnLoadProfile2, 2, 1);
            this.tl_TestLoadProfil.Controls.Add(this.btnLoadProfile1, 0, 1);
            this.tl_TestLoadProfil.Controls.Add(this.lblCaption, 0, 0);
            this.tl_TestLoadProfil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_TestLoadProfil.Location = new System.Drawing.Point(0, 0);
            this.tl_TestLoadProfil.Name = "tl_TestLoadProfil";
            this.tl_TestLoadProfil.RowCount = 2;
            this.tl_TestLoadProfil.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tl_TestLoadProfil.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tl_TestLoadProfil.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_TestLoadProfil.Size = new System.Drawing.Size(313, 97);
            this.tl_TestLoadProfil.TabIndex = 0;
            // 
            // btnTestPort
            // 
            this.btnTestPort.AnimationCurtainEnabled = false;
            this.btnTestPort.AnimationRippleEnabled = true;
            this.btnTestPort.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnTestPort.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnTestPort.BorderWidth = 3;
            this.btnTestPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTestPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTestPort.ForeColor = System.Drawing.Color.White;
            this.btnTestPort.Image = global::CALDEREN.Properties.Resources.Einstellungen;
            this.btnTestPort.ImagePadding = new System.Windows.Forms.Padding(0);
            this.btnTestPort.Location = new System.Drawing.Point(251, 41);
            this.btnTestPort.Name = "btnTestPort";
            this.btnTestPort.Size = new System.Drawing.Size(59, 53);
            this.btnTestPort.TabIndex = 46;
            this.btnTestPort.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnTestPort.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnTestPort.Click += new System.EventHandler(btnTestPort_Click);
            // 
            // btnLoadProfile2
            // 
            this.btnLoadProfile2.AnimationCurtainEnabled = false;
            this.btnLoadProfile2.AnimationRippleEnabled = true;
            this.btnLoadProfile2.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnLoadProfile2.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnLoadProfile2.BorderWidth = 3;
            this.tl_TestLoadProfil.SetColumnSpan(this.btnLoadProfile2, 2);
            this.btnLoadProfile2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoadProfile2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadProfile2.ForeColor = System.Drawing.Color.White;
            this.btnLoadProfile2.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnLoadProfile2.Location = new System.Drawing.Point(127, 41);
            this.btnLoadProfile2.Name = "btnLoadProfile2";
            this.btnLoadProfile2.Size = new System.Drawing.Size(118, 53);
            this.btnLoadProfile2.TabIndex = 43;
            this.btnLoadProfile2.Text = "Profile 2";
            this.btnLoadProfile2.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnLoadProfile2.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnLoadProfile2.Click += new System.EventHandler(btnLoadProfile2_Click);
            // 
            // btnLoadProfile1
            // 
            this.btnLoadProfile1.AnimationCurtainEnabled = false;
            this.btnLoadProfile1.AnimationRippleEnabled = true;
            this.btnLoadProfile1.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnLoadProfile1.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnLoadProfile1.BorderWidth = 3;
            this.tl_TestLoadProfil.SetColumnSpan(this.btnLoadProfile1, 2);
            this.btnLoadProfile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoadProfile1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadProfile1.ForeColor = System.Drawing.Color.White;
            this.btnLoadProfile1.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnLoadProfile1.Location = new System.Drawing.Point(3, 41);
            this.btnLoadProfile1.Name = "btnLoadProfile1";
            this.btnLoadProfile1.Size = new System.Drawing.Size(118, 53);
            this.btnLoadProfile1.TabIndex = 42;
            this.btnLoadProfile1.Text = "Profile 1";
            this.btnLoadProfile1.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnLoadProfile1.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnLoadProfile1.VisibleChanged += new System.EventHandler(btnLoadProfile1_VisibleChanged);
            this.btnLoadProfile1.Click += new System.EventHandler(btnLoadProfile1_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.tl_TestLoadProfil.SetColumnSpan(this.lblCaption, 5);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblCaption.Location = new System.Drawing.Point(3, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(307, 32);
            this.lblCaption.TabIndex = 32;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ScmTestLoadProfil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_TestLoadProfil);
            this.Name = "ScmTestLoadProfil";
            this.Size = new System.Drawing.Size(313, 97);
            this.Load += new System.EventHandler(this.ScmTestLoadProfil_Load);
            this.Resize += new System.EventHandler(this.ScmTestLoadProfil_Resize);
            this.tl_TestLoadProfil.ResumeLayout(false);
            this.tl_TestLoadProfil.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tl_TestLoadProfil;
        private System.Windows.Forms.Label lblCaption;
        private ButtonWithLable btnLoadProfile2;
        private ButtonWithLable btnLoadProfile1;
        private ButtonWithLable btnTestPort;
    }
}
