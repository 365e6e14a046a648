namespace CALDEREN
{
    partial class GlobalProgrammSettings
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.cbExpertStartMode = new System.Windows.Forms.CheckBox();
            this.cbExpertExtendedView = new System.Windows.Forms.CheckBox();
            this.cbExpertFineTuning = new System.Windows.Forms.CheckBox();
            this.btnTranslate = new CALDEREN.Layouts.ButtonWithLable();
            this.btnClose = new CALDEREN.Layouts.ButtonWithLable();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(500, 40);
            this.lblCaption.Text = "Programm settings";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLanguage
            // 
            this.lblLanguage.ForeColor = System.Drawing.Color.White;
            this.lblLanguage.Location = new System.Drawing.Point(12, 60);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(200, 30);
            this.lblLanguage.Text = "Language";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.ItemHeight = 24;
            this.cmbLanguage.Location = new System.Drawing.Point(220, 60);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(268, 30);
            this.cmbLanguage.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbLanguage_DrawItem);
            // 
            // cbExpertStartMode
            // 
            this.cbExpertStartMode.ForeColor = System.Drawing.Color.White;
            this.cbExpertStartMode.Location = new System.Drawing.Point(12, 110);
            this.cbExpertStartMode.Name = "cbExpertStartMode";
            this.cbExpertStartMode.Size = new System.Drawing.Size(476, 30);
            this.cbExpertStartMode.Text = "Expert view at start";
            // 
            // cbExpertExtendedView
            // 
            this.cbExpertExtendedView.ForeColor = System.Drawing.Color.White;
            this.cbExpertExtendedView.Location = new System.Drawing.Point(12, 146);
            this.cbExpertExtendedView.Name = "cbExpertExtendedView";
            this.cbExpertExtendedView.Size = new System.Drawing.Size(476, 30);
            this.cbExpertExtendedView.Text = "Extended expert view";
            // 
            // cbExpertFineTuning
            // 
            this.cbExpertFineTuning.ForeColor = System.Drawing.Color.White;
            this.cbExpertFineTuning.Location = new System.Drawing.Point(12, 182);
            this.cbExpertFineTuning.Name = "cbExpertFineTuning";
            this.cbExpertFineTuning.Size = new System.Drawing.Size(476, 30);
            this.cbExpertFineTuning.Text = "Expert fine tuning";
            // 
            // btnTranslate
            // 
            this.btnTranslate.AnimationCurtainEnabled = false;
            this.btnTranslate.AnimationRippleEnabled = true;
            this.btnTranslate.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnTranslate.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnTranslate.BorderWidth = 1;
            this.btnTranslate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTranslate.ForeColor = System.Drawing.Color.White;
            this.btnTranslate.ImagePadding = new System.Windows.Forms.Padding(3);
            this.btnTranslate.Location = new System.Drawing.Point(12, 240);
            this.btnTranslate.Name = "btnTranslate";
            this.btnTranslate.Size = new System.Drawing.Size(150, 40);
            this.btnTranslate.Text = "Translate";
            this.btnTranslate.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnTranslate.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnTranslate.Click += new System.EventHandler(this.btnTranslate_Click);
            // 
            // btnClose
            // 
            this.btnClose.AnimationCurtainEnabled = false;
            this.btnClose.AnimationRippleEnabled = true;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnClose.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnClose.BorderWidth = 1;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.ImagePadding = new System.Windows.Forms.Padding(3);
            this.btnClose.Location = new System.Drawing.Point(338, 240);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(150, 40);
            this.btnClose.Text = "Close";
            this.btnClose.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnClose.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // GlobalProgrammSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.ClientSize = new System.Drawing.Size(500, 292);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnTranslate);
            this.Controls.Add(this.cbExpertFineTuning);
            this.Controls.Add(this.cbExpertExtendedView);
            this.Controls.Add(this.cbExpertStartMode);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.lblCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GlobalProgrammSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Programm settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GlobalProgrammSettings_FormClosing);
            this.Load += new System.EventHandler(this.GlobalProgrammSettings_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.CheckBox cbExpertStartMode;
        private System.Windows.Forms.CheckBox cbExpertExtendedView;
        private System.Windows.Forms.CheckBox cbExpertFineTuning;
        private CALDEREN.Layouts.ButtonWithLable btnTranslate;
        private CALDEREN.Layouts.ButtonWithLable btnClose;
    }
}
