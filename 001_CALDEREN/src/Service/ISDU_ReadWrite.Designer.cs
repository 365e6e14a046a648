using CALDEREN.Layouts;

namespace CALDEREN.Service
{
	partial class ISDU_ReadWrite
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
            this.rtbIndexRead = new System.Windows.Forms.RichTextBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblRead = new System.Windows.Forms.Label();
            this.lblIndexRead = new System.Windows.Forms.Label();
            this.lblSubIndexRead = new System.Windows.Forms.Label();
            this.lblValueRead = new System.Windows.Forms.Label();
            this.lblIndexWrite = new System.Windows.Forms.Label();
            this.lblSubIndexWrite = new System.Windows.Forms.Label();
            this.lblValueWrite = new System.Windows.Forms.Label();
            this.lblWrite = new System.Windows.Forms.Label();
            this.rtbSubindexRead = new System.Windows.Forms.RichTextBox();
            this.tl_IsduReadWrite = new System.Windows.Forms.TableLayoutPanel();
            this.lblIoLPort = new System.Windows.Forms.Label();
            this.multiSwitchPortSelect = new MultipositionsSwitch();
            this.rtbValueWrtie = new System.Windows.Forms.RichTextBox();
            this.rtbSubindexWrtie = new System.Windows.Forms.RichTextBox();
            this.rtbIndexWrite = new System.Windows.Forms.RichTextBox();
            this.btnWriteInAAscii = new ButtonWithLable();
            this.btnReadInAscii = new ButtonWithLable();
            this.rtbReadedValue = new System.Windows.Forms.RichTextBox();
            this.tl_IsduReadWrite.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtbIndexRead
            // 
            this.rtbIndexRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.rtbIndexRead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbIndexRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbIndexRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbIndexRead.ForeColor = System.Drawing.Color.White;
            this.rtbIndexRead.Location = new System.Drawing.Point(3, 149);
            this.rtbIndexRead.Multiline = false;
            this.rtbIndexRead.Name = "rtbIndexRead";
            this.rtbIndexRead.Size = new System.Drawing.Size(70, 56);
            this.rtbIndexRead.TabIndex = 18;
            this.rtbIndexRead.Text = "";
            this.rtbIndexRead.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbIndexRead_KeyDown);
            this.rtbIndexRead.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbIndexRead_KeyPress);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.tl_IsduReadWrite.SetColumnSpan(this.lblCaption, 3);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblCaption.Location = new System.Drawing.Point(0, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(382, 45);
            this.lblCaption.TabIndex = 9;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.tl_IsduReadWrite.SetColumnSpan(this.lblRead, 2);
            this.lblRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblRead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblRead.Location = new System.Drawing.Point(77, 79);
            this.lblRead.Margin = new System.Windows.Forms.Padding(1);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(304, 32);
            this.lblRead.TabIndex = 10;
            this.lblRead.Text = "label1";
            this.lblRead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIndexRead
            // 
            this.lblIndexRead.AutoSize = true;
            this.lblIndexRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblIndexRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIndexRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblIndexRead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblIndexRead.Location = new System.Drawing.Point(0, 115);
            this.lblIndexRead.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblIndexRead.Name = "lblIndexRead";
            this.lblIndexRead.Size = new System.Drawing.Size(76, 28);
            this.lblIndexRead.TabIndex = 11;
            this.lblIndexRead.Text = "label1";
            this.lblIndexRead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSubIndexRead
            // 
            this.lblSubIndexRead.AutoSize = true;
            this.lblSubIndexRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblSubIndexRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSubIndexRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSubIndexRead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblSubIndexRead.Location = new System.Drawing.Point(76, 115);
            this.lblSubIndexRead.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblSubIndexRead.Name = "lblSubIndexRead";
            this.lblSubIndexRead.Size = new System.Drawing.Size(76, 28);
            this.lblSubIndexRead.TabIndex = 12;
            this.lblSubIndexRead.Text = "label1";
            this.lblSubIndexRead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblValueRead
            // 
            this.lblValueRead.AutoSize = true;
            this.lblValueRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblValueRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValueRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblValueRead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblValueRead.Location = new System.Drawing.Point(152, 115);
            this.lblValueRead.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblValueRead.Name = "lblValueRead";
            this.lblValueRead.Size = new System.Drawing.Size(230, 28);
            this.lblValueRead.TabIndex = 13;
            this.lblValueRead.Text = "label1";
            this.lblValueRead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIndexWrite
            // 
            this.lblIndexWrite.AutoSize = true;
            this.lblIndexWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblIndexWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIndexWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblIndexWrite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblIndexWrite.Location = new System.Drawing.Point(0, 245);
            this.lblIndexWrite.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblIndexWrite.Name = "lblIndexWrite";
            this.lblIndexWrite.Size = new System.Drawing.Size(76, 28);
            this.lblIndexWrite.TabIndex = 14;
            this.lblIndexWrite.Text = "label1";
            this.lblIndexWrite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSubIndexWrite
            // 
            this.lblSubIndexWrite.AutoSize = true;
            this.lblSubIndexWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblSubIndexWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSubIndexWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSubIndexWrite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblSubIndexWrite.Location = new System.Drawing.Point(76, 245);
            this.lblSubIndexWrite.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblSubIndexWrite.Name = "lblSubIndexWrite";
            this.lblSubIndexWrite.Size = new System.Drawing.Size(76, 28);
            this.lblSubIndexWrite.TabIndex = 15;
            this.lblSubIndexWrite.Text = "label1";
            this.lblSubIndexWrite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblValueWrite
            // 
            this.lblValueWrite.AutoSize = true;
            this.lblValueWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblValueWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValueWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblValueWrite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblValueWrite.Location = new System.Drawing.Point(152, 245);
            this.lblValueWrite.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblValueWrite.Name = "lblValueWrite";
            this.lblValueWrite.Size = new System.Drawing.Size(230, 28);
            this.lblValueWrite.TabIndex = 16;
            this.lblValueWrite.Text = "label1";
            this.lblValueWrite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWrite
            // 
            this.lblWrite.AutoSize = true;
            this.lblWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.tl_IsduReadWrite.SetColumnSpan(this.lblWrite, 2);
            this.lblWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblWrite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblWrite.Location = new System.Drawing.Point(77, 209);
            this.lblWrite.Margin = new System.Windows.Forms.Padding(1);
            this.lblWrite.Name = "lblWrite";
            this.lblWrite.Size = new System.Drawing.Size(304, 32);
            this.lblWrite.TabIndex = 17;
            this.lblWrite.Text = "label1";
            this.lblWrite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rtbSubindexRead
            // 
            this.rtbSubindexRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.rtbSubindexRead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbSubindexRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbSubindexRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbSubindexRead.ForeColor = System.Drawing.Color.White;
            this.rtbSubindexRead.Location = new System.Drawing.Point(79, 149);
            this.rtbSubindexRead.Multiline = false;
            this.rtbSubindexRead.Name = "rtbSubindexRead";
            this.rtbSubindexRead.Size = new System.Drawing.Size(70, 56);
            this.rtbSubindexRead.TabIndex = 19;
            this.rtbSubindexRead.Text = "";
            this.rtbSubindexRead.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbSubindexRead_KeyDown);
            this.rtbSubindexRead.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbSubindexRead_KeyPress);
            // 
            // tl_IsduReadWrite
            // 
            this.tl_IsduReadWrite.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_IsduReadWrite.ColumnCount = 3;
            this.tl_IsduReadWrite.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_IsduReadWrite.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_IsduReadWrite.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tl_IsduReadWrite.Controls.Add(this.lblIoLPort, 0, 1);
            this.tl_IsduReadWrite.Controls.Add(this.multiSwitchPortSelect, 2, 1);
            this.tl_IsduReadWrite.Controls.Add(this.rtbValueWrtie, 2, 7);
            this.tl_IsduReadWrite.Controls.Add(this.rtbSubindexWrtie, 1, 7);
            this.tl_IsduReadWrite.Controls.Add(this.rtbIndexWrite, 0, 7);
            this.tl_IsduReadWrite.Controls.Add(this.btnWriteInAAscii, 0, 5);
            this.tl_IsduReadWrite.Controls.Add(this.btnReadInAscii, 0, 2);
            this.tl_IsduReadWrite.Controls.Add(this.rtbSubindexRead, 1, 4);
            this.tl_IsduReadWrite.Controls.Add(this.lblWrite, 1, 5);
            this.tl_IsduReadWrite.Controls.Add(this.lblValueWrite, 2, 6);
            this.tl_IsduReadWrite.Controls.Add(this.lblSubIndexWrite, 1, 6);
            this.tl_IsduReadWrite.Controls.Add(this.lblIndexWrite, 0, 6);
            this.tl_IsduReadWrite.Controls.Add(this.lblValueRead, 2, 3);
            this.tl_IsduReadWrite.Controls.Add(this.lblSubIndexRead, 1, 3);
            this.tl_IsduReadWrite.Controls.Add(this.lblIndexRead, 0, 3);
            this.tl_IsduReadWrite.Controls.Add(this.lblRead, 1, 2);
            this.tl_IsduReadWrite.Controls.Add(this.lblCaption, 0, 0);
            this.tl_IsduReadWrite.Controls.Add(this.rtbIndexRead, 0, 4);
            this.tl_IsduReadWrite.Controls.Add(this.rtbReadedValue, 2, 4);
            this.tl_IsduReadWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_IsduReadWrite.Location = new System.Drawing.Point(0, 0);
            this.tl_IsduReadWrite.Name = "tl_IsduReadWrite";
            this.tl_IsduReadWrite.RowCount = 8;
            this.tl_IsduReadWrite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tl_IsduReadWrite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_IsduReadWrite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_IsduReadWrite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_IsduReadWrite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.5F));
            this.tl_IsduReadWrite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_IsduReadWrite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_IsduReadWrite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.5F));
            this.tl_IsduReadWrite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_IsduReadWrite.Size = new System.Drawing.Size(382, 340);
            this.tl_IsduReadWrite.TabIndex = 0;
            // 
            // lblIoLPort
            // 
            this.lblIoLPort.AutoSize = true;
            this.lblIoLPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tl_IsduReadWrite.SetColumnSpan(this.lblIoLPort, 2);
            this.lblIoLPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIoLPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblIoLPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblIoLPort.Location = new System.Drawing.Point(0, 54);
            this.lblIoLPort.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblIoLPort.Name = "lblIoLPort";
            this.lblIoLPort.Size = new System.Drawing.Size(152, 21);
            this.lblIoLPort.TabIndex = 42;
            this.lblIoLPort.Text = "label1";
            this.lblIoLPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // multiSwitchPortSelect
            // 
            this.multiSwitchPortSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.multiSwitchPortSelect.BackColorON = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.multiSwitchPortSelect.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.multiSwitchPortSelect.BorderWidth = 1;
            this.multiSwitchPortSelect.CausesValidation = false;
            this.multiSwitchPortSelect.Checked = false;
            this.multiSwitchPortSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiSwitchPortSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.multiSwitchPortSelect.ForeColor = System.Drawing.Color.White;
            this.multiSwitchPortSelect.ItemsCount = 0;
            this.multiSwitchPortSelect.Location = new System.Drawing.Point(152, 51);
            this.multiSwitchPortSelect.Margin = new System.Windows.Forms.Padding(0);
            this.multiSwitchPortSelect.Name = "multiSwitchPortSelect";
            this.multiSwitchPortSelect.SelectedIndex = -1;
            this.multiSwitchPortSelect.SelectedItem = "";
            this.multiSwitchPortSelect.Size = new System.Drawing.Size(230, 27);
            this.multiSwitchPortSelect.TabIndex = 41;
            this.multiSwitchPortSelect.TogglerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(201)))));
            this.multiSwitchPortSelect.Click += new System.EventHandler(this.multiSwitchPortSelect_Click);
            // 
            // rtbValueWrtie
            // 
            this.rtbValueWrtie.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.rtbValueWrtie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbValueWrtie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbValueWrtie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbValueWrtie.ForeColor = System.Drawing.Color.White;
            this.rtbValueWrtie.Location = new System.Drawing.Point(155, 279);
            this.rtbValueWrtie.Multiline = false;
            this.rtbValueWrtie.Name = "rtbValueWrtie";
            this.rtbValueWrtie.Size = new System.Drawing.Size(224, 58);
            this.rtbValueWrtie.TabIndex = 39;
            this.rtbValueWrtie.Text = "";
            this.rtbValueWrtie.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbValueWrtie_KeyDown);
            this.rtbValueWrtie.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbValueWrtie_KeyPress);
            // 
            // rtbSubindexWrtie
            // 
            this.rtbSubindexWrtie.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.rtbSubindexWrtie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbSubindexWrtie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbSubindexWrtie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbSubindexWrtie.ForeColor = System.Drawing.Color.White;
            this.rtbSubindexWrtie.Location = new System.Drawing.Point(79, 279);
            this.rtbSubindexWrtie.Multiline = false;
            this.rtbSubindexWrtie.Name = "rtbSubindexWrtie";
            this.rtbSubindexWrtie.Size = new System.Drawing.Size(70, 58);
            this.rtbSubindexWrtie.TabIndex = 38;
            this.rtbSubindexWrtie.Text = "";
            this.rtbSubindexWrtie.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbSubindexWrtie_KeyDown);
            this.rtbSubindexWrtie.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbSubindexWrtie_KeyPress);
            // 
            // rtbIndexWrite
            // 
            this.rtbIndexWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.rtbIndexWrite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbIndexWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbIndexWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbIndexWrite.ForeColor = System.Drawing.Color.White;
            this.rtbIndexWrite.Location = new System.Drawing.Point(3, 279);
            this.rtbIndexWrite.Multiline = false;
            this.rtbIndexWrite.Name = "rtbIndexWrite";
            this.rtbIndexWrite.Size = new System.Drawing.Size(70, 58);
            this.rtbIndexWrite.TabIndex = 37;
            this.rtbIndexWrite.Text = "";
            this.rtbIndexWrite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbIndexWrite_KeyDown);
            this.rtbIndexWrite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbIndexWrite_KeyPress);
            // 
            // btnWriteInAAscii
            // 
            this.btnWriteInAAscii.AnimationCurtainEnabled = false;
            this.btnWriteInAAscii.AnimationRippleEnabled = true;
            this.btnWriteInAAscii.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnWriteInAAscii.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnWriteInAAscii.BorderWidth = 3;
            this.btnWriteInAAscii.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWriteInAAscii.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWriteInAAscii.ForeColor = System.Drawing.Color.White;
            this.btnWriteInAAscii.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnWriteInAAscii.Location = new System.Drawing.Point(1, 209);
            this.btnWriteInAAscii.Margin = new System.Windows.Forms.Padding(1);
            this.btnWriteInAAscii.Name = "btnWriteInAAscii";
            this.btnWriteInAAscii.Size = new System.Drawing.Size(74, 32);
            this.btnWriteInAAscii.TabIndex = 36;
            this.btnWriteInAAscii.Text = "ASCII";
            this.btnWriteInAAscii.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnWriteInAAscii.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnWriteInAAscii.UseVisualStyleBackColor = false;
            this.btnWriteInAAscii.Click += new System.EventHandler(this.btnWriteInAAscii_Click);
            // 
            // btnReadInAscii
            // 
            this.btnReadInAscii.AnimationCurtainEnabled = false;
            this.btnReadInAscii.AnimationRippleEnabled = true;
            this.btnReadInAscii.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnReadInAscii.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnReadInAscii.BorderWidth = 3;
            this.btnReadInAscii.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReadInAscii.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadInAscii.ForeColor = System.Drawing.Color.White;
            this.btnReadInAscii.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnReadInAscii.Location = new System.Drawing.Point(1, 79);
            this.btnReadInAscii.Margin = new System.Windows.Forms.Padding(1);
            this.btnReadInAscii.Name = "btnReadInAscii";
            this.btnReadInAscii.Size = new System.Drawing.Size(74, 32);
            this.btnReadInAscii.TabIndex = 35;
            this.btnReadInAscii.Text = "ASCII";
            this.btnReadInAscii.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnReadInAscii.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnReadInAscii.UseVisualStyleBackColor = false;
            this.btnReadInAscii.Click += new System.EventHandler(this.btnReadInAscii_Click);
            // 
            // rtbReadedValue
            // 
            this.rtbReadedValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.rtbReadedValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbReadedValue.ForeColor = System.Drawing.Color.White;
            this.rtbReadedValue.Location = new System.Drawing.Point(155, 149);
            this.rtbReadedValue.Name = "rtbReadedValue";
            this.rtbReadedValue.ReadOnly = true;
            this.rtbReadedValue.Size = new System.Drawing.Size(224, 56);
            this.rtbReadedValue.TabIndex = 40;
            this.rtbReadedValue.Text = "";
            // 
            // ISDU_ReadWrite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_IsduReadWrite);
            this.Name = "ISDU_ReadWrite";
            this.Size = new System.Drawing.Size(382, 340);
            this.Load += new System.EventHandler(this.ISDU_ReadWrite_Load);
            this.VisibleChanged += new System.EventHandler(this.ISDU_ReadWrite_VisibleChanged);
            this.Resize += new System.EventHandler(this.ISDU_ReadWrite_Resize);
            this.tl_IsduReadWrite.ResumeLayout(false);
            this.tl_IsduReadWrite.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
