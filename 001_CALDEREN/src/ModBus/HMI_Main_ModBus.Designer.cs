namespace CALDEREN.ModBus
{
    partial class HMI_Main_ModBus
    {
        /// <summary>
        /// Required designer variable.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HMI_Main_ModBus));
            this.btnSearch = new CALDEREN.Layouts.ButtonWithLable();
            this.btnConfiguration = new CALDEREN.Layouts.ButtonWithLable();
            this.btnConnect = new CALDEREN.Layouts.ButtonWithLable();
            this.btnClose = new CALDEREN.Layouts.ButtonWithLable();
            this.btnService = new CALDEREN.Layouts.ButtonWithLable();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.AnimationCurtainEnabled = false;
            this.btnSearch.AnimationRippleEnabled = true;
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.btnSearch.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.btnSearch.BorderWidth = 3;
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Image = global::CALDEREN.Properties.Resources.search;
            this.btnSearch.ImagePadding = new System.Windows.Forms.Padding(0);
            this.btnSearch.Location = new System.Drawing.Point(12, 227);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(105, 96);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Tag = "2";
            this.btnSearch.Text = "search";
            this.btnSearch.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.btnSearch.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnConfiguration
            // 
            this.btnConfiguration.AnimationCurtainEnabled = false;
            this.btnConfiguration.AnimationRippleEnabled = true;
            this.btnConfiguration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.btnConfiguration.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.btnConfiguration.BorderWidth = 3;
            this.btnConfiguration.ForeColor = System.Drawing.Color.White;
            this.btnConfiguration.Image = global::CALDEREN.Properties.Resources.Configuration;
            this.btnConfiguration.ImagePadding = new System.Windows.Forms.Padding(0, -5, 0, 5);
            this.btnConfiguration.Location = new System.Drawing.Point(12, 120);
            this.btnConfiguration.Margin = new System.Windows.Forms.Padding(0);
            this.btnConfiguration.Name = "btnConfiguration";
            this.btnConfiguration.Size = new System.Drawing.Size(105, 96);
            this.btnConfiguration.TabIndex = 8;
            this.btnConfiguration.Tag = "1";
            this.btnConfiguration.Text = "configuration";
            this.btnConfiguration.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.btnConfiguration.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            this.btnConfiguration.UseVisualStyleBackColor = false;
            this.btnConfiguration.Click += new System.EventHandler(this.btnConfiguration_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.AnimationCurtainEnabled = false;
            this.btnConnect.AnimationRippleEnabled = true;
            this.btnConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.btnConnect.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.btnConnect.BorderWidth = 3;
            this.btnConnect.ForeColor = System.Drawing.Color.White;
            this.btnConnect.Image = global::CALDEREN.Properties.Resources.connect;
            this.btnConnect.ImagePadding = new System.Windows.Forms.Padding(0);
            this.btnConnect.Location = new System.Drawing.Point(12, 12);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(105, 96);
            this.btnConnect.TabIndex = 7;
            this.btnConnect.Tag = "0";
            this.btnConnect.Text = "connect";
            this.btnConnect.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.btnConnect.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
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
            this.btnClose.Location = new System.Drawing.Point(12, 665);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(105, 96);
            this.btnClose.TabIndex = 6;
            this.btnClose.TabStop = false;
            this.btnClose.Tag = "11";
            this.btnClose.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnClose.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnService
            // 
            this.btnService.AnimationCurtainEnabled = false;
            this.btnService.AnimationRippleEnabled = true;
            this.btnService.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.btnService.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.btnService.BorderWidth = 3;
            this.btnService.ForeColor = System.Drawing.Color.White;
            this.btnService.Image = global::CALDEREN.Properties.Resources.Einstellungen;
            this.btnService.ImagePadding = new System.Windows.Forms.Padding(0);
            this.btnService.Location = new System.Drawing.Point(12, 333);
            this.btnService.Margin = new System.Windows.Forms.Padding(0);
            this.btnService.Name = "btnService";
            this.btnService.Size = new System.Drawing.Size(105, 96);
            this.btnService.TabIndex = 10;
            this.btnService.Tag = "3";
            this.btnService.Text = "service";
            this.btnService.TextAligmentHorisontal = System.Drawing.StringAlignment.Near;
            this.btnService.TextAligmentVertical = System.Drawing.StringAlignment.Far;
            this.btnService.UseVisualStyleBackColor = false;
            this.btnService.Click += new System.EventHandler(this.btnService_Click);
            // 
            // HMI_Main_ModBus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.ClientSize = new System.Drawing.Size(1272, 773);
            this.Controls.Add(this.btnService);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnConfiguration);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(798, 554);
            this.Name = "HMI_Main_ModBus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MELDENEX Modbus HMI";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HMI_Main_ModBus_FormClosing);
            this.Load += new System.EventHandler(this.HMI_Main_ModBus_Load);
            this.VisibleChanged += new System.EventHandler(this.HMI_Main_ModBus_VisibleChanged);
            this.Resize += new System.EventHandler(this.HMI_Main_ModBus_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private CALDEREN.Layouts.ButtonWithLable btnClose;
        private CALDEREN.Layouts.ButtonWithLable btnConnect;
        private CALDEREN.Layouts.ButtonWithLable btnConfiguration;
        private CALDEREN.Layouts.ButtonWithLable btnSearch;
        private CALDEREN.Layouts.ButtonWithLable btnService;
    }
}
