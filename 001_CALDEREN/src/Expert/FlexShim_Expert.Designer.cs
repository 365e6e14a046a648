namespace CALDEREN.Expert
{
    partial class FlexShim_Expert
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnPlug = new CALDEREN.Layouts.ButtonWithLable();
            this.btnIsdu = new CALDEREN.Layouts.ButtonWithLable();
            this.btnParameters = new CALDEREN.Layouts.ButtonWithLable();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnPlug
            // 
            this.btnPlug.AnimationCurtainEnabled = false;
            this.btnPlug.AnimationRippleEnabled = true;
            this.btnPlug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnPlug.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnPlug.BorderWidth = 3;
            this.btnPlug.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlug.ForeColor = System.Drawing.Color.White;
            this.btnPlug.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnPlug.Location = new System.Drawing.Point(584, 579);
            this.btnPlug.Name = "btnPlug";
            this.btnPlug.Size = new System.Drawing.Size(87, 90);
            this.btnPlug.TabIndex = 50;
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
            this.btnIsdu.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIsdu.ForeColor = System.Drawing.Color.White;
            this.btnIsdu.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnIsdu.Location = new System.Drawing.Point(863, 579);
            this.btnIsdu.Name = "btnIsdu";
            this.btnIsdu.Size = new System.Drawing.Size(87, 90);
            this.btnIsdu.TabIndex = 49;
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
            this.btnParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnParameters.ForeColor = System.Drawing.Color.White;
            this.btnParameters.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnParameters.Location = new System.Drawing.Point(770, 579);
            this.btnParameters.Name = "btnParameters";
            this.btnParameters.Size = new System.Drawing.Size(87, 90);
            this.btnParameters.TabIndex = 48;
            this.btnParameters.Text = "PDU";
            this.btnParameters.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnParameters.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnParameters.UseVisualStyleBackColor = false;
            this.btnParameters.Click += new System.EventHandler(this.btnParameters_Click);
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = false;
            this.lblDeviceName.Dock = System.Windows.Forms.DockStyle.None;
            this.lblDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceName.ForeColor = System.Drawing.Color.White;
            this.lblDeviceName.Location = new System.Drawing.Point(0, 0);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(66, 24);
            this.lblDeviceName.TabIndex = 47;
            this.lblDeviceName.Text = "device";
            this.lblDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FlexShim_Expert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.btnPlug);
            this.Controls.Add(this.btnIsdu);
            this.Controls.Add(this.btnParameters);
            this.Controls.Add(this.lblDeviceName);
            this.Name = "FlexShim_Expert";
            this.Size = new System.Drawing.Size(1166, 671);
            this.Load += new System.EventHandler(this.FlexShim_Expert_Load);
            this.VisibleChanged += new System.EventHandler(this.FlexShim_Expert_VisibleChanged);
            this.Resize += new System.EventHandler(this.FlexShim_Expert_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CALDEREN.Layouts.ButtonWithLable btnPlug;
        private CALDEREN.Layouts.ButtonWithLable btnIsdu;
        private CALDEREN.Layouts.ButtonWithLable btnParameters;
        private System.Windows.Forms.Label lblDeviceName;
    }
}
