namespace CALDEREN.Expert
{
    partial class Axle_Expert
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
            this.tl_AxleExpert = new System.Windows.Forms.TableLayoutPanel();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.tmrAutomatic = new System.Windows.Forms.Timer(this.components);
            this.tmrHotkeyUpCheck = new System.Windows.Forms.Timer(this.components);
            this.btnBrakeOpen = new CALDEREN.Layouts.ButtonWithLable();
            this.btnResetError = new CALDEREN.Layouts.ButtonWithLable();
            this.btnEnable = new CALDEREN.Layouts.ButtonWithLable();
            this.btnAuto = new CALDEREN.Layouts.ButtonWithLable();
            this.btnStop = new CALDEREN.Layouts.ButtonWithLable();
            this.btnPlug = new CALDEREN.Layouts.ButtonWithLable();
            this.btnIsdu = new CALDEREN.Layouts.ButtonWithLable();
            this.btnParameters = new CALDEREN.Layouts.ButtonWithLable();
            this.btnToBase = new CALDEREN.Layouts.ButtonWithLable();
            this.btnToWork = new CALDEREN.Layouts.ButtonWithLable();
            this.tl_AxleExpert.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_AxleExpert
            // 
            this.tl_AxleExpert.ColumnCount = 12;
            this.tl_AxleExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tl_AxleExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_AxleExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_AxleExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_AxleExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_AxleExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_AxleExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_AxleExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_AxleExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_AxleExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_AxleExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_AxleExpert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tl_AxleExpert.Controls.Add(this.btnBrakeOpen, 6, 6);
            this.tl_AxleExpert.Controls.Add(this.btnResetError, 8, 6);
            this.tl_AxleExpert.Controls.Add(this.btnEnable, 7, 6);
            this.tl_AxleExpert.Controls.Add(this.btnAuto, 3, 6);
            this.tl_AxleExpert.Controls.Add(this.btnStop, 10, 6);
            this.tl_AxleExpert.Controls.Add(this.btnPlug, 2, 6);
            this.tl_AxleExpert.Controls.Add(this.btnIsdu, 5, 6);
            this.tl_AxleExpert.Controls.Add(this.btnParameters, 4, 6);
            this.tl_AxleExpert.Controls.Add(this.btnToBase, 9, 6);
            this.tl_AxleExpert.Controls.Add(this.btnToWork, 11, 6);
            this.tl_AxleExpert.Controls.Add(this.lblDeviceName, 0, 0);
            this.tl_AxleExpert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_AxleExpert.Location = new System.Drawing.Point(0, 0);
            this.tl_AxleExpert.Name = "tl_AxleExpert";
            this.tl_AxleExpert.RowCount = 7;
            this.tl_AxleExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tl_AxleExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_AxleExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_AxleExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_AxleExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_AxleExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tl_AxleExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tl_AxleExpert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_AxleExpert.Size = new System.Drawing.Size(1166, 671);
            this.tl_AxleExpert.TabIndex = 2;
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.tl_AxleExpert.SetColumnSpan(this.lblDeviceName, 5);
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
            // tmrHotkeyUpCheck
            // 
            this.tmrHotkeyUpCheck.Tick += new System.EventHandler(this.tmrHotkeyUpCheck_Tick);
            // 
            // btnBrakeOpen
            // 
            this.btnBrakeOpen.AnimationCurtainEnabled = false;
            this.btnBrakeOpen.AnimationRippleEnabled = true;
            this.btnBrakeOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnBrakeOpen.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnBrakeOpen.BorderWidth = 3;
            this.btnBrakeOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBrakeOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrakeOpen.ForeColor = System.Drawing.Color.White;
            this.btnBrakeOpen.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnBrakeOpen.Location = new System.Drawing.Point(607, 578);
            this.btnBrakeOpen.Name = "btnBrakeOpen";
            this.btnBrakeOpen.Size = new System.Drawing.Size(87, 90);
            this.btnBrakeOpen.TabIndex = 43;
            this.btnBrakeOpen.Text = "break open";
            this.btnBrakeOpen.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnBrakeOpen.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnBrakeOpen.UseVisualStyleBackColor = false;
            this.btnBrakeOpen.Click += new System.EventHandler(this.btnBrakeOpen_Click);
            // 
            // btnResetError
            // 
            this.btnResetError.AnimationCurtainEnabled = false;
            this.btnResetError.AnimationRippleEnabled = true;
            this.btnResetError.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnResetError.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnResetError.BorderWidth = 3;
            this.btnResetError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnResetError.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetError.ForeColor = System.Drawing.Color.White;
            this.btnResetError.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnResetError.Location = new System.Drawing.Point(793, 578);
            this.btnResetError.Name = "btnResetError";
            this.btnResetError.Size = new System.Drawing.Size(87, 90);
            this.btnResetError.TabIndex = 42;
            this.btnResetError.Text = "Reset error";
            this.btnResetError.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnResetError.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnResetError.UseVisualStyleBackColor = false;
            this.btnResetError.Click += new System.EventHandler(this.btnResetError_Click);
            this.btnResetError.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnResetError_MouseDown);
            this.btnResetError.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnResetError_MouseUp);
            // 
            // btnEnable
            // 
            this.btnEnable.AnimationCurtainEnabled = false;
            this.btnEnable.AnimationRippleEnabled = true;
            this.btnEnable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnEnable.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnEnable.BorderWidth = 3;
            this.btnEnable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnable.ForeColor = System.Drawing.Color.White;
            this.btnEnable.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnEnable.Location = new System.Drawing.Point(700, 578);
            this.btnEnable.Name = "btnEnable";
            this.btnEnable.Size = new System.Drawing.Size(87, 90);
            this.btnEnable.TabIndex = 41;
            this.btnEnable.Text = "Enable";
            this.btnEnable.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnEnable.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnEnable.UseVisualStyleBackColor = false;
            this.btnEnable.Click += new System.EventHandler(this.btnEnable_Click);
            // 
            // btnAuto
            // 
            this.btnAuto.AnimationCurtainEnabled = false;
            this.btnAuto.AnimationRippleEnabled = true;
            this.btnAuto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnAuto.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnAuto.BorderWidth = 3;
            this.btnAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAuto.ForeColor = System.Drawing.Color.White;
            this.btnAuto.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnAuto.Location = new System.Drawing.Point(328, 578);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(87, 90);
            this.btnAuto.TabIndex = 40;
            this.btnAuto.Text = "auto";
            this.btnAuto.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnAuto.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnAuto.UseVisualStyleBackColor = false;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // btnStop
            // 
            this.btnStop.AnimationCurtainEnabled = false;
            this.btnStop.AnimationRippleEnabled = true;
            this.btnStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnStop.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnStop.BorderWidth = 3;
            this.btnStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.ForeColor = System.Drawing.Color.White;
            this.btnStop.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnStop.Location = new System.Drawing.Point(979, 578);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(87, 90);
            this.btnStop.TabIndex = 39;
            this.btnStop.Text = "Stop";
            this.btnStop.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnStop.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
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
            this.btnPlug.UseVisualStyleBackColor = false;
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
            this.btnIsdu.Location = new System.Drawing.Point(514, 578);
            this.btnIsdu.Name = "btnIsdu";
            this.btnIsdu.Size = new System.Drawing.Size(87, 90);
            this.btnIsdu.TabIndex = 34;
            this.btnIsdu.Text = "ISDU";
            this.btnIsdu.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnIsdu.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnIsdu.UseVisualStyleBackColor = false;
            this.btnIsdu.Click += new System.EventHandler(this.btnIsdu_Click);
            // 
            // btnParameters
            // 
            this.btnParameters.AnimationCurtainEnabled = false;
            this.btnParameters.AnimationRippleEnabled = true;
            this.btnParameters.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnParameters.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnParameters.BorderWidth = 3;
            this.btnParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnParameters.ForeColor = System.Drawing.Color.White;
            this.btnParameters.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnParameters.Location = new System.Drawing.Point(421, 578);
            this.btnParameters.Name = "btnParameters";
            this.btnParameters.Size = new System.Drawing.Size(87, 90);
            this.btnParameters.TabIndex = 32;
            this.btnParameters.Text = "PDU";
            this.btnParameters.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnParameters.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnParameters.UseVisualStyleBackColor = false;
            this.btnParameters.Click += new System.EventHandler(this.btnParameters_Click);
            // 
            // btnToBase
            // 
            this.btnToBase.AnimationCurtainEnabled = false;
            this.btnToBase.AnimationRippleEnabled = true;
            this.btnToBase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnToBase.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnToBase.BorderWidth = 3;
            this.btnToBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnToBase.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToBase.ForeColor = System.Drawing.Color.White;
            this.btnToBase.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnToBase.Location = new System.Drawing.Point(886, 578);
            this.btnToBase.Name = "btnToBase";
            this.btnToBase.Size = new System.Drawing.Size(87, 90);
            this.btnToBase.TabIndex = 8;
            this.btnToBase.Text = "<<";
            this.btnToBase.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnToBase.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnToBase.UseVisualStyleBackColor = false;
            this.btnToBase.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnToBase_MouseDown);
            this.btnToBase.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnToBase_MouseUp);
            // 
            // btnToWork
            // 
            this.btnToWork.AnimationCurtainEnabled = false;
            this.btnToWork.AnimationRippleEnabled = true;
            this.btnToWork.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnToWork.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnToWork.BorderWidth = 3;
            this.btnToWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnToWork.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToWork.ForeColor = System.Drawing.Color.White;
            this.btnToWork.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnToWork.Location = new System.Drawing.Point(1072, 578);
            this.btnToWork.Name = "btnToWork";
            this.btnToWork.Size = new System.Drawing.Size(91, 90);
            this.btnToWork.TabIndex = 6;
            this.btnToWork.Text = ">>";
            this.btnToWork.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnToWork.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnToWork.UseVisualStyleBackColor = false;
            this.btnToWork.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnToWork_MouseDown);
            this.btnToWork.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnToWork_MouseUp);
            // 
            // Axle_Expert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_AxleExpert);
            this.Name = "Axle_Expert";
            this.Size = new System.Drawing.Size(1166, 671);
            this.Load += new System.EventHandler(this.Axle_Expert_Load);
            this.VisibleChanged += new System.EventHandler(this.Axle_Expert_VisibleChanged);
            this.Resize += new System.EventHandler(this.Axle_Expert_Resize);
            this.tl_AxleExpert.ResumeLayout(false);
            this.tl_AxleExpert.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tl_AxleExpert;
        private CALDEREN.Layouts.ButtonWithLable btnPlug;
        private CALDEREN.Layouts.ButtonWithLable btnIsdu;
        private CALDEREN.Layouts.ButtonWithLable btnParameters;
        private CALDEREN.Layouts.ButtonWithLable btnToBase;
        private CALDEREN.Layouts.ButtonWithLable btnToWork;
        private System.Windows.Forms.Label lblDeviceName;
        private CALDEREN.Layouts.ButtonWithLable btnStop;
        private CALDEREN.Layouts.ButtonWithLable btnAuto;
        private System.Windows.Forms.Timer tmrAutomatic;
        private CALDEREN.Layouts.ButtonWithLable btnEnable;
        private CALDEREN.Layouts.ButtonWithLable btnResetError;
        private System.Windows.Forms.Timer tmrHotkeyUpCheck;
        private CALDEREN.Layouts.ButtonWithLable btnBrakeOpen;
    }
}
