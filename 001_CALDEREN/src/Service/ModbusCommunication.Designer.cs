namespace CALDEREN.Service {
    partial class ModbusCommunication {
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
            this.lblCaption = new System.Windows.Forms.Label();
            this.tlCommunication = new System.Windows.Forms.TableLayoutPanel();
            this.lblRead = new System.Windows.Forms.Label();
            this.lblSlaveIDRead = new System.Windows.Forms.Label();
            this.lblAdressRead = new System.Windows.Forms.Label();
            this.lblNumberRead = new System.Windows.Forms.Label();
            this.rtbSlaveIdRead = new System.Windows.Forms.RichTextBox();
            this.rtbAdressRead = new System.Windows.Forms.RichTextBox();
            this.rtbNumberRegsRead = new System.Windows.Forms.RichTextBox();
            this.rtbData = new System.Windows.Forms.RichTextBox();
            this.btnWrite = new CALDEREN.Layouts.ButtonWithLable();
            this.btnRead = new CALDEREN.Layouts.ButtonWithLable();
            this.lblAsciiString = new System.Windows.Forms.Label();
            this.rtbAsciiString = new System.Windows.Forms.RichTextBox();
            this.btnSend = new CALDEREN.Layouts.ButtonWithLable();
            this.tlCommunication.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblCaption.Location = new System.Drawing.Point(0, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(321, 26);
            this.lblCaption.TabIndex = 8;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlCommunication
            // 
            this.tlCommunication.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlCommunication.ColumnCount = 6;
            this.tlCommunication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlCommunication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlCommunication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlCommunication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlCommunication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlCommunication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlCommunication.Controls.Add(this.btnSend, 4, 6);
            this.tlCommunication.Controls.Add(this.rtbAsciiString, 0, 6);
            this.tlCommunication.Controls.Add(this.lblAsciiString, 0, 5);
            this.tlCommunication.Controls.Add(this.lblRead, 0, 0);
            this.tlCommunication.Controls.Add(this.lblSlaveIDRead, 0, 1);
            this.tlCommunication.Controls.Add(this.lblAdressRead, 2, 1);
            this.tlCommunication.Controls.Add(this.lblNumberRead, 4, 1);
            this.tlCommunication.Controls.Add(this.rtbSlaveIdRead, 0, 2);
            this.tlCommunication.Controls.Add(this.rtbAdressRead, 2, 2);
            this.tlCommunication.Controls.Add(this.rtbNumberRegsRead, 4, 2);
            this.tlCommunication.Controls.Add(this.rtbData, 0, 3);
            this.tlCommunication.Controls.Add(this.btnWrite, 0, 4);
            this.tlCommunication.Controls.Add(this.btnRead, 4, 4);
            this.tlCommunication.Location = new System.Drawing.Point(3, 35);
            this.tlCommunication.Name = "tlCommunication";
            this.tlCommunication.RowCount = 7;
            this.tlCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tlCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlCommunication.Size = new System.Drawing.Size(314, 303);
            this.tlCommunication.TabIndex = 55;
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tlCommunication.SetColumnSpan(this.lblRead, 3);
            this.lblRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblRead.Location = new System.Drawing.Point(0, 3);
            this.lblRead.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(156, 24);
            this.lblRead.TabIndex = 52;
            this.lblRead.Text = "label1";
            this.lblRead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSlaveIDRead
            // 
            this.lblSlaveIDRead.AutoSize = true;
            this.lblSlaveIDRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tlCommunication.SetColumnSpan(this.lblSlaveIDRead, 2);
            this.lblSlaveIDRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSlaveIDRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlaveIDRead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblSlaveIDRead.Location = new System.Drawing.Point(0, 33);
            this.lblSlaveIDRead.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblSlaveIDRead.Name = "lblSlaveIDRead";
            this.lblSlaveIDRead.Size = new System.Drawing.Size(104, 18);
            this.lblSlaveIDRead.TabIndex = 53;
            this.lblSlaveIDRead.Text = "label1";
            this.lblSlaveIDRead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdressRead
            // 
            this.lblAdressRead.AutoSize = true;
            this.lblAdressRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tlCommunication.SetColumnSpan(this.lblAdressRead, 2);
            this.lblAdressRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdressRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdressRead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblAdressRead.Location = new System.Drawing.Point(104, 33);
            this.lblAdressRead.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblAdressRead.Name = "lblAdressRead";
            this.lblAdressRead.Size = new System.Drawing.Size(104, 18);
            this.lblAdressRead.TabIndex = 55;
            this.lblAdressRead.Text = "label1";
            this.lblAdressRead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNumberRead
            // 
            this.lblNumberRead.AutoSize = true;
            this.lblNumberRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tlCommunication.SetColumnSpan(this.lblNumberRead, 2);
            this.lblNumberRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNumberRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberRead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblNumberRead.Location = new System.Drawing.Point(208, 33);
            this.lblNumberRead.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblNumberRead.Name = "lblNumberRead";
            this.lblNumberRead.Size = new System.Drawing.Size(106, 18);
            this.lblNumberRead.TabIndex = 56;
            this.lblNumberRead.Text = "label1";
            this.lblNumberRead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rtbSlaveIdRead
            // 
            this.rtbSlaveIdRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.rtbSlaveIdRead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlCommunication.SetColumnSpan(this.rtbSlaveIdRead, 2);
            this.rtbSlaveIdRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbSlaveIdRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbSlaveIdRead.ForeColor = System.Drawing.Color.White;
            this.rtbSlaveIdRead.Location = new System.Drawing.Point(3, 57);
            this.rtbSlaveIdRead.Multiline = false;
            this.rtbSlaveIdRead.Name = "rtbSlaveIdRead";
            this.rtbSlaveIdRead.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbSlaveIdRead.Size = new System.Drawing.Size(98, 39);
            this.rtbSlaveIdRead.TabIndex = 58;
            this.rtbSlaveIdRead.Text = "";
            this.rtbSlaveIdRead.TextChanged += new System.EventHandler(this.rtbSlaveIdRead_TextChanged);
            this.rtbSlaveIdRead.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbSlaveIdRead_KeyPress);
            // 
            // rtbAdressRead
            // 
            this.rtbAdressRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.rtbAdressRead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlCommunication.SetColumnSpan(this.rtbAdressRead, 2);
            this.rtbAdressRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbAdressRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbAdressRead.ForeColor = System.Drawing.Color.White;
            this.rtbAdressRead.Location = new System.Drawing.Point(107, 57);
            this.rtbAdressRead.Multiline = false;
            this.rtbAdressRead.Name = "rtbAdressRead";
            this.rtbAdressRead.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbAdressRead.Size = new System.Drawing.Size(98, 39);
            this.rtbAdressRead.TabIndex = 60;
            this.rtbAdressRead.Text = "";
            this.rtbAdressRead.TextChanged += new System.EventHandler(this.rtbAdressRead_TextChanged);
            this.rtbAdressRead.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbAdressRead_KeyPress);
            // 
            // rtbNumberRegsRead
            // 
            this.rtbNumberRegsRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.tlCommunication.SetColumnSpan(this.rtbNumberRegsRead, 2);
            this.rtbNumberRegsRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbNumberRegsRead.ForeColor = System.Drawing.Color.White;
            this.rtbNumberRegsRead.Location = new System.Drawing.Point(211, 57);
            this.rtbNumberRegsRead.Multiline = false;
            this.rtbNumberRegsRead.Name = "rtbNumberRegsRead";
            this.rtbNumberRegsRead.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbNumberRegsRead.Size = new System.Drawing.Size(100, 39);
            this.rtbNumberRegsRead.TabIndex = 61;
            this.rtbNumberRegsRead.Text = "";
            this.rtbNumberRegsRead.TextChanged += new System.EventHandler(this.rtbNumberRegsRead_TextChanged);
            this.rtbNumberRegsRead.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbNumberRegsRead_KeyPress);
            // 
            // rtbData
            // 
            this.rtbData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.rtbData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlCommunication.SetColumnSpan(this.rtbData, 6);
            this.rtbData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbData.ForeColor = System.Drawing.Color.White;
            this.rtbData.Location = new System.Drawing.Point(3, 102);
            this.rtbData.Name = "rtbData";
            this.rtbData.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtbData.Size = new System.Drawing.Size(308, 115);
            this.rtbData.TabIndex = 63;
            this.rtbData.Text = "";
            // 
            // btnWrite
            // 
            this.btnWrite.AnimationCurtainEnabled = false;
            this.btnWrite.AnimationRippleEnabled = true;
            this.btnWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnWrite.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnWrite.BorderWidth = 2;
            this.tlCommunication.SetColumnSpan(this.btnWrite, 2);
            this.btnWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWrite.ForeColor = System.Drawing.Color.White;
            this.btnWrite.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnWrite.Location = new System.Drawing.Point(3, 223);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(98, 18);
            this.btnWrite.TabIndex = 64;
            this.btnWrite.Text = "write";
            this.btnWrite.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnWrite.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnWrite.UseVisualStyleBackColor = false;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnRead
            // 
            this.btnRead.AnimationCurtainEnabled = false;
            this.btnRead.AnimationRippleEnabled = true;
            this.btnRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnRead.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnRead.BorderWidth = 1;
            this.tlCommunication.SetColumnSpan(this.btnRead, 2);
            this.btnRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRead.ForeColor = System.Drawing.Color.White;
            this.btnRead.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnRead.Location = new System.Drawing.Point(211, 223);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(100, 18);
            this.btnRead.TabIndex = 65;
            this.btnRead.Text = "read";
            this.btnRead.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnRead.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnRead.UseVisualStyleBackColor = false;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // lblAsciiString
            // 
            this.lblAsciiString.AutoSize = true;
            this.lblAsciiString.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tlCommunication.SetColumnSpan(this.lblAsciiString, 3);
            this.lblAsciiString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAsciiString.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAsciiString.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblAsciiString.Location = new System.Drawing.Point(0, 247);
            this.lblAsciiString.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblAsciiString.Name = "lblAsciiString";
            this.lblAsciiString.Size = new System.Drawing.Size(156, 24);
            this.lblAsciiString.TabIndex = 66;
            this.lblAsciiString.Text = "label1";
            this.lblAsciiString.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rtbAsciiString
            // 
            this.rtbAsciiString.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.rtbAsciiString.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlCommunication.SetColumnSpan(this.rtbAsciiString, 4);
            this.rtbAsciiString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbAsciiString.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbAsciiString.ForeColor = System.Drawing.Color.White;
            this.rtbAsciiString.Location = new System.Drawing.Point(3, 277);
            this.rtbAsciiString.Multiline = false;
            this.rtbAsciiString.Name = "rtbAsciiString";
            this.rtbAsciiString.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbAsciiString.Size = new System.Drawing.Size(202, 23);
            this.rtbAsciiString.TabIndex = 67;
            this.rtbAsciiString.Text = "";
            // 
            // btnSend
            // 
            this.btnSend.AnimationCurtainEnabled = false;
            this.btnSend.AnimationRippleEnabled = true;
            this.btnSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnSend.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnSend.BorderWidth = 2;
            this.tlCommunication.SetColumnSpan(this.btnSend, 2);
            this.btnSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.ForeColor = System.Drawing.Color.White;
            this.btnSend.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSend.Location = new System.Drawing.Point(211, 277);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(100, 23);
            this.btnSend.TabIndex = 68;
            this.btnSend.Text = "send";
            this.btnSend.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnSend.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // ModbusCommunication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tlCommunication);
            this.Controls.Add(this.lblCaption);
            this.Name = "ModbusCommunication";
            this.Size = new System.Drawing.Size(321, 668);
            this.Load += new System.EventHandler(this.ModbusCommunication_Load);
            this.Resize += new System.EventHandler(this.ModbusCommunication_Resize);
            this.tlCommunication.ResumeLayout(false);
            this.tlCommunication.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.TableLayoutPanel tlCommunication;
        private System.Windows.Forms.Label lblRead;
        private System.Windows.Forms.Label lblSlaveIDRead;
        private System.Windows.Forms.Label lblAdressRead;
        private System.Windows.Forms.Label lblNumberRead;
        private System.Windows.Forms.RichTextBox rtbSlaveIdRead;
        private System.Windows.Forms.RichTextBox rtbAdressRead;
        private System.Windows.Forms.RichTextBox rtbNumberRegsRead;
        private System.Windows.Forms.RichTextBox rtbData;
        private Layouts.ButtonWithLable btnWrite;
        private Layouts.ButtonWithLable btnRead;
        private System.Windows.Forms.Label lblAsciiString;
        private System.Windows.Forms.RichTextBox rtbAsciiString;
        private Layouts.ButtonWithLable btnSend;
    }
}
