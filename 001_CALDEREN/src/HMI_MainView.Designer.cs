namespace CALDEREN
{
    partial class HMI_MainView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HMI_MainView));
            this.btnClose = new CALDEREN.Layouts.ButtonWithLable();
            this.pbProgress = new System.Windows.Forms.PictureBox();
            this.multiSwitchMode = new CALDEREN.Layouts.MultipositionsSwitch();
            this.imageListCountrysXs = new System.Windows.Forms.ImageList(this.components);
            this.imageListCountrysSmall = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.AnimationCurtainEnabled = false;
            this.btnClose.AnimationRippleEnabled = true;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.btnClose.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.btnClose.BorderWidth = 3;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Image = global::CALDEREN.Properties.Resources.BackArrow;
            this.btnClose.ImagePadding = new System.Windows.Forms.Padding(0);
            this.btnClose.Location = new System.Drawing.Point(3, 657);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 101);
            this.btnClose.TabIndex = 5;
            this.btnClose.TabStop = false;
            this.btnClose.Tag = "11";
            this.btnClose.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnClose.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pbProgress
            // 
            this.pbProgress.Image = global::CALDEREN.Properties.Resources.Z_Logo_Progress;
            this.pbProgress.Location = new System.Drawing.Point(533, 3);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(158, 96);
            this.pbProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbProgress.TabIndex = 10;
            this.pbProgress.TabStop = false;
            // 
            // multiSwitchMode
            // 
            this.multiSwitchMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.multiSwitchMode.BackColorON = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.multiSwitchMode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.multiSwitchMode.BorderWidth = 3;
            this.multiSwitchMode.Checked = false;
            this.multiSwitchMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.multiSwitchMode.ForeColor = System.Drawing.Color.White;
            this.multiSwitchMode.ItemsCount = 0;
            this.multiSwitchMode.Location = new System.Drawing.Point(3, 3);
            this.multiSwitchMode.Name = "multiSwitchMode";
            this.multiSwitchMode.SelectedIndex = -1;
            this.multiSwitchMode.SelectedItem = "";
            this.multiSwitchMode.Size = new System.Drawing.Size(360, 96);
            this.multiSwitchMode.TabIndex = 11;
            this.multiSwitchMode.TogglerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(201)))));
            this.multiSwitchMode.Click += new System.EventHandler(this.multiSwitchMode_Click);
            // 
            // imageListCountrysXs
            // 
            this.imageListCountrysXs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCountrysXs.ImageStream")));
            this.imageListCountrysXs.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListCountrysXs.Images.SetKeyName(0, "united-kingdom-flag-xs.png");
            this.imageListCountrysXs.Images.SetKeyName(1, "germany-flag-xs.png");
            this.imageListCountrysXs.Images.SetKeyName(2, "france-flag-xs.png");
            this.imageListCountrysXs.Images.SetKeyName(3, "italy-flag-xs.png");
            this.imageListCountrysXs.Images.SetKeyName(4, "spain-flag-xs.png");
            this.imageListCountrysXs.Images.SetKeyName(5, "russia-flag-xs.png");
            // 
            // imageListCountrysSmall
            // 
            this.imageListCountrysSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCountrysSmall.ImageStream")));
            this.imageListCountrysSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListCountrysSmall.Images.SetKeyName(0, "united-kingdom-flag-small.png");
            this.imageListCountrysSmall.Images.SetKeyName(1, "germany-flag-small.png");
            this.imageListCountrysSmall.Images.SetKeyName(2, "france-flag-small.png");
            this.imageListCountrysSmall.Images.SetKeyName(3, "italy-flag-small.png");
            this.imageListCountrysSmall.Images.SetKeyName(4, "spain-flag-small.png");
            this.imageListCountrysSmall.Images.SetKeyName(5, "russia-flag-small.png");
            // 
            // HMI_MainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.multiSwitchMode);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.btnClose);
            this.DoubleBuffered = true;
            this.Name = "HMI_MainView";
            this.Size = new System.Drawing.Size(1272, 761);
            this.Load += new System.EventHandler(this.HMI_MainView_Load);
            this.VisibleChanged += new System.EventHandler(this.HMI_MainView_VisibleChanged);
            this.Resize += new System.EventHandler(this.HMI_MainView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Layouts.ButtonWithLable btnClose;
        private System.Windows.Forms.ImageList imageListCountrysXs;
        private System.Windows.Forms.ImageList imageListCountrysSmall;
        private System.Windows.Forms.PictureBox pbProgress;
        private Layouts.MultipositionsSwitch multiSwitchMode;
    }
}
