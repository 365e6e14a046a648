namespace CALDEREN.Expert
{
    partial class Gripper_Expert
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
            this.btnPlug = new CALDEREN.Layouts.ButtonWithLable();
            this.btnWPiece = new CALDEREN.Layouts.ButtonWithLable();
            this.btnIsdu = new CALDEREN.Layouts.ButtonWithLable();
            this.btnMotor = new CALDEREN.Layouts.ButtonWithLable();
            this.btnPDU = new CALDEREN.Layouts.ButtonWithLable();
            this.btnAuto = new CALDEREN.Layouts.ButtonWithLable();
            this.btnAcquire = new CALDEREN.Layouts.ButtonWithLable();
            this.btnToBase = new CALDEREN.Layouts.ButtonWithLable();
            this.btnToWork = new CALDEREN.Layouts.ButtonWithLable();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.tmrAutomatic = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // btnPlug
            // 
            this.btnPlug.AnimationCurtainEnabled = false;
            this.btnPlug.AnimationRippleEnabled = true;
            this.btnPlug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnPlug.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnPlug.BorderWidth = 3;
            this.btnPlug.Dock = System.Windows.Forms.DockStyle.None;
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
            // btnWPiece
            // 
            this.btnWPiece.AnimationCurtainEnabled = false;
            this.btnWPiece.AnimationRippleEnabled = true;
            this.btnWPiece.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnWPiece.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnWPiece.BorderWidth = 3;
            this.btnWPiece.Dock = System.Windows.Forms.DockStyle.None;
            this.btnWPiece.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWPiece.ForeColor = System.Drawing.Color.White;
            this.btnWPiece.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnWPiece.Location = new System.Drawing.Point(607, 578);
            this.btnWPiece.Name = "btnWPiece";
            this.btnWPiece.Size = new System.Drawing.Size(87, 90);
            this.btnWPiece.TabIndex = 35;
            this.btnWPiece.Text = "w.piece";
            this.btnWPiece.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnWPiece.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnWPiece.Click += new System.EventHandler(this.btnWPiece_Click);
            // 
            // btnIsdu
            // 
            this.btnIsdu.AnimationCurtainEnabled = false;
            this.btnIsdu.AnimationRippleEnabled = true;
            this.btnIsdu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnIsdu.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnIsdu.BorderWidth = 3;
            this.btnIsdu.Dock = System.Windows.Forms.DockStyle.None;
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
            // btnMotor
            // 
            this.btnMotor.AnimationCurtainEnabled = false;
            this.btnMotor.AnimationRippleEnabled = true;
            this.btnMotor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnMotor.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnMotor.BorderWidth = 3;
            this.btnMotor.Dock = System.Windows.Forms.DockStyle.None;
            this.btnMotor.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMotor.ForeColor = System.Drawing.Color.White;
            this.btnMotor.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnMotor.Location = new System.Drawing.Point(328, 578);
            this.btnMotor.Name = "btnMotor";
            this.btnMotor.Size = new System.Drawing.Size(87, 90);
            this.btnMotor.TabIndex = 33;
            this.btnMotor.Text = "motor";
            this.btnMotor.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnMotor.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnMotor.Click += new System.EventHandler(this.btnMotor_Click);
            // 
            // btnPDU
            // 
            this.btnPDU.AnimationCurtainEnabled = false;
            this.btnPDU.AnimationRippleEnabled = true;
            this.btnPDU.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnPDU.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnPDU.BorderWidth = 3;
            this.btnPDU.Dock = System.Windows.Forms.DockStyle.None;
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
            // btnAuto
            // 
            this.btnAuto.AnimationCurtainEnabled = false;
            this.btnAuto.AnimationRippleEnabled = true;
            this.btnAuto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnAuto.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnAuto.BorderWidth = 3;
            this.btnAuto.Dock = System.Windows.Forms.DockStyle.None;
            this.btnAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAuto.ForeColor = System.Drawing.Color.White;
            this.btnAuto.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnAuto.Location = new System.Drawing.Point(421, 578);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(87, 90);
            this.btnAuto.TabIndex = 30;
            this.btnAuto.Text = "auto";
            this.btnAuto.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnAuto.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // btnAcquire
            // 
            this.btnAcquire.AnimationCurtainEnabled = false;
            this.btnAcquire.AnimationRippleEnabled = true;
            this.btnAcquire.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnAcquire.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnAcquire.BorderWidth = 3;
            this.btnAcquire.Dock = System.Windows.Forms.DockStyle.None;
            this.btnAcquire.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAcquire.ForeColor = System.Drawing.Color.White;
            this.btnAcquire.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnAcquire.Location = new System.Drawing.Point(979, 578);
            this.btnAcquire.Name = "btnAcquire";
            this.btnAcquire.Size = new System.Drawing.Size(87, 90);
            this.btnAcquire.TabIndex = 7;
            this.btnAcquire.Text = "acquire";
            this.btnAcquire.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnAcquire.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnAcquire.Click += new System.EventHandler(this.btnAcquire_Click);
            // 
            // btnToBase
            // 
            this.btnToBase.AnimationCurtainEnabled = false;
            this.btnToBase.AnimationRippleEnabled = true;
            this.btnToBase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnToBase.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnToBase.BorderWidth = 3;
            this.btnToBase.Dock = System.Windows.Forms.DockStyle.None;
            this.btnToBase.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToBase.ForeColor = System.Drawing.Color.White;
            this.btnToBase.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnToBase.Location = new System.Drawing.Point(886, 578);
            this.btnToBase.Name = "btnToBase";
            this.btnToBase.Size = new System.Drawing.Size(87, 90);
            this.btnToBase.TabIndex = 8;
            this.btnToBase.Text = "to base";
            this.btnToBase.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnToBase.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnToBase.Click += new System.EventHandler(this.btnRelease_Click);
            // 
            // btnToWork
            // 
            this.btnToWork.AnimationCurtainEnabled = false;
            this.btnToWork.AnimationRippleEnabled = true;
            this.btnToWork.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnToWork.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnToWork.BorderWidth = 3;
            this.btnToWork.Dock = System.Windows.Forms.DockStyle.None;
            this.btnToWork.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToWork.ForeColor = System.Drawing.Color.White;
            this.btnToWork.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnToWork.Location = new System.Drawing.Point(1072, 578);
            this.btnToWork.Name = "btnToWork";
            this.btnToWork.Size = new System.Drawing.Size(91, 90);
            this.btnToWork.TabIndex = 6;
            this.btnToWork.Text = "to work";
            this.btnToWork.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnToWork.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnToWork.Click += new System.EventHandler(this.btnGrasp_Click);
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.lblDeviceName.Dock = System.Windows.Forms.DockStyle.None;
            this.lblDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceName.ForeColor = System.Drawing.Color.White;
            this.lblDeviceName.Location = new System.Drawing.Point(3, 0);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(505, 40);
            this.lblDeviceName.TabIndex = 37;
            this.lblDeviceName.Text = "device";
            this.lblDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDeviceName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblDeviceName_MouseDown);
            // 
            // tmrAutomatic
            // 
            this.tmrAutomatic.Interval = 2000;
            this.tmrAutomatic.Tick += new System.EventHandler(this.tmrAutomatic_Tick);
            // 
            // Gripper_Expert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.btnPlug);
            this.Controls.Add(this.btnWPiece);
            this.Controls.Add(this.btnIsdu);
            this.Controls.Add(this.btnMotor);
            this.Controls.Add(this.btnPDU);
            this.Controls.Add(this.btnAuto);
            this.Controls.Add(this.btnAcquire);
            this.Controls.Add(this.btnToBase);
            this.Controls.Add(this.btnToWork);
            this.Controls.Add(this.lblDeviceName);
            this.DoubleBuffered = true;
            this.Name = "Gripper_Expert";
            this.Size = new System.Drawing.Size(1166, 671);
            this.Load += new System.EventHandler(this.Gripper_Expert_Load);
            this.VisibleChanged += new System.EventHandler(this.Gripper_Expert_VisibleChanged);
            this.Resize += new System.EventHandler(this.Gripper_Expert_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CALDEREN.Layouts.ButtonWithLable btnToWork;
        private CALDEREN.Layouts.ButtonWithLable btnAuto;
        private CALDEREN.Layouts.ButtonWithLable btnAcquire;
        private CALDEREN.Layouts.ButtonWithLable btnToBase;
        private CALDEREN.Layouts.ButtonWithLable btnPDU;
        private CALDEREN.Layouts.ButtonWithLable btnWPiece;
        private CALDEREN.Layouts.ButtonWithLable btnIsdu;
        private CALDEREN.Layouts.ButtonWithLable btnMotor;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.Timer tmrAutomatic;
        private CALDEREN.Layouts.ButtonWithLable btnPlug;
    }
}
