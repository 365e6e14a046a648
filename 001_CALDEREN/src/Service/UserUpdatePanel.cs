/*
 * Shows a firmware update panel with an SCM row and a device row under a caption, each row holding
 * a picture, a label and a button. On load it sets the fixed texts, subscribes to the wizard
 * interface singleton's active-interface event and refreshes the view. Every later event refreshes
 * again, and the subscription is removed on disposal. UpdateView shows the active device's image
 * and name and hides the SCM row unless the master is UDP. Each button hands the singleton an
 * integer code chosen from the master type and, for devices, the master port.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CALDEREN.Wizard;
using CALDEREN.Languages;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Utility;
using CALDEREN.Enums;
using CALDEREN.Properties;

namespace CALDEREN.Service
{

    public class UserUpdatePanel : UserControl, ILanguageChangable
    {
        private TableLayoutPanel tl_UserUpdatePanel;

        private Label lblUpdateDevice;
        private Label lblUpdateScm;
        private Label lblCaption;
        private ButtonWithLable btnUpdateDevice;
        private ButtonWithLable btnUpdateScm;
        private PictureBox pbDevice;
        private PictureBox pbScm;
        
        private ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance(); //singlton
        private IoLinkMasterUtility io_util = new IoLinkMasterUtility();

        private languages _lang = languages.GetInstance(); //singlton
        private WizardInterface _wInterface = WizardInterface.GetInstance(); //singlton

        /// <summary>
        /// Reference height that matches the designer size of 150; the resize handler scales fonts
        /// by ClientSize height divided by this value.
        /// </summary>
        protected int normalControlHeight = 150;

        private System.ComponentModel.IContainer components = null;

        public UserUpdatePanel()
        {
            InitializeComponent();
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _wInterface.onActiveIntarfaceChangedEvent -= OnActiveIntarfaceChanged;
        }

        private void UserUpdatePanel_Load(object sender, EventArgs e)
        {            
            ChangeFormLanguage();

                // The singleton outlives this panel, so this handler is removed again when the
                // panel is disposed.
                _wInterface.onActiveIntarfaceChangedEvent += OnActiveIntarfaceChanged;
                
                UpdateView();
        }

        private void OnActiveIntarfaceChanged(){UpdateView();}

        private void UserUpdatePanel_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Disposing)
            {
                _wInterface.onActiveIntarfaceChangedEvent -= OnActiveIntarfaceChanged;
            }
        }

        private void UserUpdatePanel_Resize(object sender, EventArgs e)
        {
            // Returns only when width and height are both zero.
            if (this.ClientSize == new Size(0, 0)) return; // minimize

            // At a height of 75 the factor is 0.5 and every font becomes 6 pt; at 150 each font is
            // 12 pt.
            float scalefactor = (float)this.ClientSize.Height / (float)normalControlHeight;
            float captionFontsize = 12 * scalefactor;
            Font captiofont = ControlsUtilityFunktions.CreateNewFont(captionFontsize, 1, FontStyle.Regular);

            float controlFontsize = 12 * scalefactor;
            Font controlfont = ControlsUtilityFunktions.CreateNewFont(controlFontsize, 1, FontStyle.Regular);

            float btnFontsize = 12 * scalefactor;
            Font btnfont = ControlsUtilityFunktions.CreateNewFont(btnFontsize, 1, FontStyle.Regular);

            // The loop also gives lblCaption the control font, since it is a Label in the table;
            // the assignment after the loop then replaces it with the caption font.
            foreach (Control ctrl in this.tl_UserUpdatePanel.Controls)
            {
                if (ctrl is Label) { (ctrl as Label).Font = controlfont; }
                else if (ctrl is ButtonWithLable) { (ctrl as ButtonWithLable).Font = btnfont; }
            }

            lblCaption.Font = captiofont;
        }

        public void ChangeFormLanguage()
        {
            foreach (Control ctrl in this.Controls) { if (ctrl is ILanguageChangable) { (ctrl as ILanguageChangable).ChangeFormLanguage(); ctrl.Invalidate(); } }
            foreach (Control ctrl in this.tl_UserUpdatePanel.Controls) { if (ctrl is ILanguageChangable) { (ctrl as ILanguageChangable).ChangeFormLanguage(); ctrl.Invalidate(); } }

            // lblUpdateDevice is not set here because UpdateView fills it with the active device's
            // name.
            lblCaption.Text = "Update firmware of";
            lblUpdateScm.Text = "SCM";
            btnUpdateDevice.Text = "Update";
            btnUpdateScm.Text = "Update";
        }
        
        private void UpdateView()
        {            
            // With no active device interface the image is cleared, the label is set to a single
            // space and the update button is hidden.
            if (_wInterface.actDevInterface != null) { pbDevice.Image = _wInterface.actDevInterface.GetDeviceImage(); lblUpdateDevice.Text = _wInterface.actDevInterface.GetDeviceName(); btnUpdateDevice.Visible = true; }
            else { pbDevice.Image = null; lblUpdateDevice.Text = " "; btnUpdateDevice.Visible = false; }

            bool scmButtonVisible = false;

            // Visibility is read from the singleton's MasterType, whereas the click handlers ask
            // io_util.GetMasterType().
            if (_wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp) { scmButtonVisible = true; }

            pbScm.Visible  =scmButtonVisible;
            lblUpdateScm.Visible = scmButtonVisible;
            btnUpdateScm.Visible = scmButtonVisible;

            Console.WriteLine(" ServiceForm -> UserUpdatePanel -> UpdateView");
        }

        private void btnUpdateScm_Click(object sender, EventArgs e)
        {
            // For a USB master the SCM button does nothing; any other master type passes code 3.
            if (io_util.GetMasterType() == IoLinkMasterCommonClass.E_MasterTypes.master_usb)
            {
            }
            else
            {
                _wInterface.SetUsingIolToolKitUsing(3);
            }
        }

    
        private void btnUpdateDevice_Click(object sender, EventArgs e)
        {
            // A USB master passes 0; otherwise port 0 passes 1 and any other port passes 2.
            if (io_util.GetMasterType() == IoLinkMasterCommonClass.E_MasterTypes.master_usb)
            {
                _wInterface.SetUsingIolToolKitUsing(0);
            }
            else
            {
                if(_wInterface.GetMasterPort() == 0)
                _wInterface.SetUsingIolToolKitUsing(1);
                else
                _wInterface.SetUsingIolToolKitUsing(2);
            }
         }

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
            this.tl_UserUpdatePanel = new System.Windows.Forms.TableLayoutPanel();
            this.pbDevice = new System.Windows.Forms.PictureBox();
            this.pbScm = new System.Windows.Forms.PictureBox();
            this.btnUpdateDevice = new CALDEREN.Layouts.ButtonWithLable();
            this.btnUpdateScm = new CALDEREN.Layouts.ButtonWithLable();
            this.lblUpdateDevice = new System.Windows.Forms.Label();
            this.lblUpdateScm = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.tl_UserUpdatePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbScm)).BeginInit();
            this.SuspendLayout();
            // 
            // tl_UserUpdatePanel
            // 
            this.tl_UserUpdatePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_UserUpdatePanel.ColumnCount = 3;
            this.tl_UserUpdatePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_UserUpdatePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tl_UserUpdatePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tl_UserUpdatePanel.Controls.Add(this.pbDevice, 0, 2);
            this.tl_UserUpdatePanel.Controls.Add(this.pbScm, 0, 1);
            this.tl_UserUpdatePanel.Controls.Add(this.btnUpdateDevice, 2, 2);
            this.tl_UserUpdatePanel.Controls.Add(this.btnUpdateScm, 2, 1);
            this.tl_UserUpdatePanel.Controls.Add(this.lblUpdateDevice, 1, 2);
            this.tl_UserUpdatePanel.Controls.Add(this.lblUpdateScm, 1, 1);
            this.tl_UserUpdatePanel.Controls.Add(this.lblCaption, 0, 0);
            this.tl_UserUpdatePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_UserUpdatePanel.Location = new System.Drawing.Point(0, 0);
            this.tl_UserUpdatePanel.Name = "tl_UserUpdatePanel";
            this.tl_UserUpdatePanel.RowCount = 4;
            this.tl_UserUpdatePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tl_UserUpdatePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 39F));
            this.tl_UserUpdatePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 39F));
            this.tl_UserUpdatePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tl_UserUpdatePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_UserUpdatePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tl_UserUpdatePanel.Size = new System.Drawing.Size(311, 150);
            this.tl_UserUpdatePanel.TabIndex = 1;
            // 
            // pbDevice
            // 
            this.pbDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbDevice.Location = new System.Drawing.Point(3, 91);
            this.pbDevice.Name = "pbDevice";
            this.pbDevice.Size = new System.Drawing.Size(56, 52);
            this.pbDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbDevice.TabIndex = 42;
            this.pbDevice.TabStop = false;
            // 
            // pbScm
            // 
            this.pbScm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbScm.Image = global::CALDEREN.Properties.Resources.smart_communication_module;
            this.pbScm.Location = new System.Drawing.Point(3, 33);
            this.pbScm.Name = "pbScm";
            this.pbScm.Size = new System.Drawing.Size(56, 52);
            this.pbScm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbScm.TabIndex = 41;
            this.pbScm.TabStop = false;
            // 
            // btnUpdateDevice
            // 
            this.btnUpdateDevice.AnimationCurtainEnabled = false;
            this.btnUpdateDevice.AnimationRippleEnabled = true;
            this.btnUpdateDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnUpdateDevice.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnUpdateDevice.BorderWidth = 3;
            this.btnUpdateDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpdateDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateDevice.ForeColor = System.Drawing.Color.White;
            this.btnUpdateDevice.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnUpdateDevice.Location = new System.Drawing.Point(220, 91);
            this.btnUpdateDevice.Name = "btnUpdateDevice";
            this.btnUpdateDevice.Size = new System.Drawing.Size(88, 52);
            this.btnUpdateDevice.TabIndex = 40;
            this.btnUpdateDevice.Text = "update";
            this.btnUpdateDevice.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnUpdateDevice.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnUpdateDevice.Click += new System.EventHandler(this.btnUpdateDevice_Click);
            // 
            // btnUpdateScm
            // 
            this.btnUpdateScm.AnimationCurtainEnabled = false;
            this.btnUpdateScm.AnimationRippleEnabled = true;
            this.btnUpdateScm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnUpdateScm.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnUpdateScm.BorderWidth = 3;
            this.btnUpdateScm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpdateScm.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateScm.ForeColor = System.Drawing.Color.White;
            this.btnUpdateScm.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnUpdateScm.Location = new System.Drawing.Point(220, 33);
            this.btnUpdateScm.Name = "btnUpdateScm";
            this.btnUpdateScm.Size = new System.Drawing.Size(88, 52);
            this.btnUpdateScm.TabIndex = 39;
            this.btnUpdateScm.Text = "update";
            this.btnUpdateScm.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnUpdateScm.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnUpdateScm.Click += new System.EventHandler(this.btnUpdateScm_Click);
            // 
            // lblUpdateDevice
            // 
            this.lblUpdateDevice.AutoSize = true;
            this.lblUpdateDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblUpdateDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUpdateDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateDevice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblUpdateDevice.Location = new System.Drawing.Point(65, 91);
            this.lblUpdateDevice.Margin = new System.Windows.Forms.Padding(3);
            this.lblUpdateDevice.Name = "lblUpdateDevice";
            this.lblUpdateDevice.Size = new System.Drawing.Size(149, 52);
            this.lblUpdateDevice.TabIndex = 38;
            this.lblUpdateDevice.Text = "Update Device";
            this.lblUpdateDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUpdateScm
            // 
            this.lblUpdateScm.AutoSize = true;
            this.lblUpdateScm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.lblUpdateScm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUpdateScm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateScm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblUpdateScm.Location = new System.Drawing.Point(65, 33);
            this.lblUpdateScm.Margin = new System.Windows.Forms.Padding(3);
            this.lblUpdateScm.Name = "lblUpdateScm";
            this.lblUpdateScm.Size = new System.Drawing.Size(149, 52);
            this.lblUpdateScm.TabIndex = 35;
            this.lblUpdateScm.Text = "Update Scm";
            this.lblUpdateScm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.tl_UserUpdatePanel.SetColumnSpan(this.lblCaption, 3);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblCaption.Location = new System.Drawing.Point(0, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(311, 24);
            this.lblCaption.TabIndex = 11;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserUpdatePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_UserUpdatePanel);
            this.Name = "UserUpdatePanel";
            this.Size = new System.Drawing.Size(311, 150);
            this.Load += new System.EventHandler(this.UserUpdatePanel_Load);
            this.VisibleChanged += new System.EventHandler(this.UserUpdatePanel_VisibleChanged);
            this.Resize += new System.EventHandler(this.UserUpdatePanel_Resize);
            this.tl_UserUpdatePanel.ResumeLayout(false);
            this.tl_UserUpdatePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbScm)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
