using CALDEREN.Layouts;

namespace CALDEREN
{
    partial class IoLToolKit
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tl_IolToolKit = new System.Windows.Forms.TableLayoutPanel();
            this.outputListBox = new System.Windows.Forms.ListBox();
            this.btnWriteParameter = new CALDEREN.Layouts.ButtonWithLable();
            this.btnUpdateFirmware = new CALDEREN.Layouts.ButtonWithLable();
            this.btnClose = new CALDEREN.Layouts.ButtonWithLable();
            this.pbBild = new System.Windows.Forms.PictureBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.tl_IolToolKit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.tl_IolToolKit);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(985, 567);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // tl_IolToolKit
            // 
            this.tl_IolToolKit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_IolToolKit.ColumnCount = 4;
            this.tl_IolToolKit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_IolToolKit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_IolToolKit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_IolToolKit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_IolToolKit.Controls.Add(this.outputListBox, 0, 1);
            this.tl_IolToolKit.Controls.Add(this.btnWriteParameter, 3, 3);
            this.tl_IolToolKit.Controls.Add(this.btnUpdateFirmware, 3, 4);
            this.tl_IolToolKit.Controls.Add(this.btnClose, 3, 5);
            this.tl_IolToolKit.Controls.Add(this.pbBild, 3, 0);
            this.tl_IolToolKit.Controls.Add(this.lblCaption, 0, 0);
            this.tl_IolToolKit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_IolToolKit.Location = new System.Drawing.Point(3, 16);
            this.tl_IolToolKit.Name = "tl_IolToolKit";
            this.tl_IolToolKit.RowCount = 6;
            this.tl_IolToolKit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_IolToolKit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_IolToolKit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_IolToolKit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_IolToolKit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_IolToolKit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_IolToolKit.Size = new System.Drawing.Size(979, 548);
            this.tl_IolToolKit.TabIndex = 0;
            // 
            // outputListBox
            // 
            this.tl_IolToolKit.SetColumnSpan(this.outputListBox, 3);
            this.outputListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputListBox.FormattingEnabled = true;
            this.outputListBox.Location = new System.Drawing.Point(3, 57);
            this.outputListBox.Name = "outputListBox";
            this.tl_IolToolKit.SetRowSpan(this.outputListBox, 5);
            this.outputListBox.Size = new System.Drawing.Size(726, 488);
            this.outputListBox.TabIndex = 43;
            // 
            // btnWriteParameter
            // 
            this.btnWriteParameter.AnimationCurtainEnabled = false;
            this.btnWriteParameter.AnimationRippleEnabled = true;
            this.btnWriteParameter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnWriteParameter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnWriteParameter.BorderWidth = 1;
            this.btnWriteParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWriteParameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWriteParameter.ForeColor = System.Drawing.Color.White;
            this.btnWriteParameter.ImagePadding = new System.Windows.Forms.Padding(3);
            this.btnWriteParameter.Location = new System.Drawing.Point(735, 220);
            this.btnWriteParameter.Name = "btnWriteParameter";
            this.btnWriteParameter.Size = new System.Drawing.Size(241, 103);
            this.btnWriteParameter.TabIndex = 42;
            this.btnWriteParameter.Text = "Parameters";
            this.btnWriteParameter.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnWriteParameter.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnWriteParameter.Click += new System.EventHandler(this.btnWriteParameter_Click);
            // 
            // btnUpdateFirmware
            // 
            this.btnUpdateFirmware.AnimationCurtainEnabled = false;
            this.btnUpdateFirmware.AnimationRippleEnabled = true;
            this.btnUpdateFirmware.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnUpdateFirmware.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnUpdateFirmware.BorderWidth = 1;
            this.btnUpdateFirmware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpdateFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateFirmware.ForeColor = System.Drawing.Color.White;
            this.btnUpdateFirmware.ImagePadding = new System.Windows.Forms.Padding(3);
            this.btnUpdateFirmware.Location = new System.Drawing.Point(735, 329);
            this.btnUpdateFirmware.Name = "btnUpdateFirmware";
            this.btnUpdateFirmware.Size = new System.Drawing.Size(241, 103);
            this.btnUpdateFirmware.TabIndex = 41;
            this.btnUpdateFirmware.Text = "Update";
            this.btnUpdateFirmware.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnUpdateFirmware.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnUpdateFirmware.Click += new System.EventHandler(this.btnUpdateFirmware_Click);
            // 
            // btnClose
            // 
            this.btnClose.AnimationCurtainEnabled = false;
            this.btnClose.AnimationRippleEnabled = true;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnClose.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnClose.BorderWidth = 1;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.ImagePadding = new System.Windows.Forms.Padding(3);
            this.btnClose.Location = new System.Drawing.Point(735, 438);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(241, 107);
            this.btnClose.TabIndex = 40;
            this.btnClose.Text = "Close";
            this.btnClose.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnClose.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pbBild
            // 
            this.pbBild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBild.Location = new System.Drawing.Point(735, 3);
            this.pbBild.Name = "pbBild";
            this.tl_IolToolKit.SetRowSpan(this.pbBild, 3);
            this.pbBild.Size = new System.Drawing.Size(241, 211);
            this.pbBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBild.TabIndex = 39;
            this.pbBild.TabStop = false;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.tl_IolToolKit.SetColumnSpan(this.lblCaption, 3);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.lblCaption.Location = new System.Drawing.Point(3, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(726, 48);
            this.lblCaption.TabIndex = 38;
            this.lblCaption.Text = "Caption";
            // 
            // IoLToolKit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.ClientSize = new System.Drawing.Size(985, 567);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IoLToolKit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IO Link LTool Kit";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.IoLToolKit_Load);
            this.groupBox1.ResumeLayout(false);
            this.tl_IolToolKit.ResumeLayout(false);
            this.tl_IolToolKit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tl_IolToolKit;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.PictureBox pbBild;
    }
}
