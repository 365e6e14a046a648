namespace CALDEREN.Expert
{
    partial class Pump_Expert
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
            this.components = new System.ComponentModel.Container();
            this.tl_PumpExpert = new System.Windows.Forms.TableLayoutPanel();
            this.btnWPiece = new CALDEREN.Layouts.ButtonWithLable();
            this.btnPlug = new CALDEREN.Layouts.ButtonWithLable();
            this.btnIsdu = new CALDEREN.Layouts.ButtonWithLable();
            this.btnPDU = new CALDEREN.Layouts.ButtonWithLable();
            this.btnDropOff = new CALDEREN.Layouts.ButtonWithLable();
            this.btnVacuum = new CALDEREN.Layouts.ButtonWithLable();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.tmrAutomatic = new System.Windows.Forms.Timer(this.components);
            this.tl_PumpExpert.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_PumpExpert
            // 
            this.tl_PumpExpert.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_PumpExpert.ColumnCount = 12;
            this.tl_PumpExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tl_PumpExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_PumpExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_PumpExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_PumpExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_PumpExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_PumpExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_PumpExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_PumpExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_PumpExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_PumpExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_PumpExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_PumpExpert.Controls.Add(this.btnWPiece, 6, 6);
            this.tl_PumpExpert.Controls.Add(this.btnPlug, 2, 6);
            this.tl_PumpExpert.Controls.Add(this.btnIsdu, 8, 6);
            this.tl_PumpExpert.Controls.Add(this.btnPDU, 7, 6);
            this.tl_PumpExpert.Controls.Add(this.btnDropOff, 11, 6);
            this.tl_PumpExpert.Controls.Add(this.btnVacuum, 10, 6);
            this.tl_PumpExpert.Controls.Add(this.lblDeviceName, 0, 0);
            this.tl_PumpExpert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_PumpExpert.Location = new System.Drawing.Point(0, 0);
            this.tl_PumpExpert.Name = "tl_PumpExpert";
            this.tl_PumpExpert.RowCount = 7;
            this.tl_PumpExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_PumpExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_PumpExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_PumpExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_PumpExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_PumpExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_PumpExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tl_PumpExpert.Size = new System.Drawing.Size(1166, 671);
            this.tl_PumpExpert.TabIndex = 2;
            // 
            // btnWPiece
            // 
            this.btnWPiece.AnimationCurtainEnabled = false;
            this.btnWPiece.AnimationRippleEnabled = true;
            this.btnWPiece.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnWPiece.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnWPiece.BorderWidth = 3;
            this.btnWPiece.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWPiece.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWPiece.ForeColor = System.Drawing.Color.White;
            this.btnWPiece.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnWPiece.Location = new System.Drawing.Point(607, 578);
            this.btnWPiece.Name = "btnWPiece";
            this.btnWPiece.Size = new System.Drawing.Size(87, 90);
            this.btnWPiece.TabIndex = 39;
            this.btnWPiece.Text = "w.piece";
            this.btnWPiece.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnWPiece.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnWPiece.Click += new System.EventHandler(this.btnWPiece_Click);
            // 
            // btnPlug
            // 
            this.btnPlug.AnimationCurtainEnabled = false;
            this.btnPlug.AnimationRippleEnabled = true;
            this.btnPlug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnPlug.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnPlug.BorderWidth = 3;
            this.btnPlug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPlug.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlug.ForeColor = System.Drawing.Color.White;
            this.btnPlug.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnPlug.Location = new System.Drawing.Point(235, 578);
            this.btnPlug.Name = "btnPlug";
            this.btnPlug.Size = new System.Drawing.Size(87, 90);
            this.btnPlug.TabIndex = 38;
            this.btnPlug.Text = "plug";
            this.btnPlug.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnPlug.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnPlug.Click += new System.EventHandler(this.btnPlug_Click);
            // 
            // btnIsdu
            // 
            this.btnIsdu.AnimationCurtainEnabled = false;
            this.btnIsdu.AnimationRippleEnabled = true;
            this.btnIsdu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnIsdu.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnIsdu.BorderWidth = 3;
            this.btnIsdu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIsdu.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIsdu.ForeColor = System.Drawing.Color.White;
            this.btnIsdu.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnIsdu.Location = new System.Drawing.Point(793, 578);
            this.btnIsdu.Name = "btnIsdu";
            this.btnIsdu.Size = new System.Drawing.Size(87, 90);
            this.btnIsdu.TabIndex = 34;
            this.btnIsdu.Text = "ISDU";
            this.btnIsdu.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnIsdu.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnIsdu.Click += new System.EventHandler(this.btnIsdu_Click);
            // 
            // btnPDU
            // 
            this.btnPDU.AnimationCurtainEnabled = false;
            this.btnPDU.AnimationRippleEnabled = true;
            this.btnPDU.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnPDU.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnPDU.BorderWidth = 3;
            this.btnPDU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPDU.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPDU.ForeColor = System.Drawing.Color.White;
            this.btnPDU.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnPDU.Location = new System.Drawing.Point(700, 578);
            this.btnPDU.Name = "btnPDU";
            this.btnPDU.Size = new System.Drawing.Size(87, 90);
            this.btnPDU.TabIndex = 32;
            this.btnPDU.Text = "PDU";
            this.btnPDU.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnPDU.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnPDU.Click += new System.EventHandler(this.btnPDU_Click);
            // 
            // btnDropOff
            // 
            this.btnDropOff.AnimationCurtainEnabled = false;
            this.btnDropOff.AnimationRippleEnabled = true;
            this.btnDropOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnDropOff.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnDropOff.BorderWidth = 3;
            this.btnDropOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDropOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDropOff.ForeColor = System.Drawing.Color.White;
            this.btnDropOff.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnDropOff.Location = new System.Drawing.Point(1072, 578);
            this.btnDropOff.Name = "btnDropOff";
            this.btnDropOff.Size = new System.Drawing.Size(91, 90);
            this.btnDropOff.TabIndex = 7;
            this.btnDropOff.Text = "Drop Off";
            this.btnDropOff.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnDropOff.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnDropOff.Click += new System.EventHandler(this.btnDropOff_Click);
            // 
            // btnVacuum
            // 
            this.btnVacuum.AnimationCurtainEnabled = false;
            this.btnVacuum.AnimationRippleEnabled = true;
            this.btnVacuum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnVacuum.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnVacuum.BorderWidth = 3;
            this.btnVacuum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVacuum.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVacuum.ForeColor = System.Drawing.Color.White;
            this.btnVacuum.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnVacuum.Location = new System.Drawing.Point(979, 578);
            this.btnVacuum.Name = "btnVacuum";
            this.btnVacuum.Size = new System.Drawing.Size(87, 90);
            this.btnVacuum.TabIndex = 8;
            this.btnVacuum.Text = "vacuum";
            this.btnVacuum.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnVacuum.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnVacuum.Click += new System.EventHandler(this.btnVacuumOff_Click);
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.tl_PumpExpert.SetColumnSpan(this.lblDeviceName, 5);
            this.lblDeviceName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceName.ForeColor = System.Drawing.Color.White;
            this.lblDeviceName.Location = new System.Drawing.Point(3, 0);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(505, 40);
            this.lblDeviceName.TabIndex = 37;
            this.lblDeviceName.Text = "device";
            this.lblDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tmrAutomatic
            // 
            this.tmrAutomatic.Interval = 2000;
            this.tmrAutomatic.Tick += new System.EventHandler(this.tmrAutomatic_Tick);
            // 
            // Pump_Expert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_PumpExpert);
            this.Name = "Pump_Expert";
            this.Size = new System.Drawing.Size(1166, 671);
            this.Load += new System.EventHandler(this.Pump_Expert_Load);
            this.VisibleChanged += new System.EventHandler(this.Pump_Expert_VisibleChanged);
            this.Resize += new System.EventHandler(this.Pump_Expert_Resize);
            this.tl_PumpExpert.ResumeLayout(false);
            this.tl_PumpExpert.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tl_PumpExpert;
        private CALDEREN.Layouts.ButtonWithLable btnPlug;
        private CALDEREN.Layouts.ButtonWithLable btnIsdu;
        private CALDEREN.Layouts.ButtonWithLable btnPDU;
        private CALDEREN.Layouts.ButtonWithLable btnDropOff;
        private CALDEREN.Layouts.ButtonWithLable btnVacuum;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.Timer tmrAutomatic;
        private CALDEREN.Layouts.ButtonWithLable btnWPiece;
    }
}
