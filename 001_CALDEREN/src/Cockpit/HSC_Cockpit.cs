/*
 * Shows an HSC device's name, an Expert_HSC_Monitor and an ISDU_Container in a table, with a save
 * button below them. Load sets the name label, subscribes to the device-state event and asks the
 * container to fetch its table from the HSC interface. The reload handler repeats that fetch, and
 * the save button has the container write its table to a file. Fonts follow the client height on
 * resize, and the constructor's Disposed handler drops the event subscription.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Expert;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Utility;

namespace CALDEREN.Cockpit
{
    public class HSC_Cockpit : UserControl, ILanguageChangable
    {
        private TableLayoutPanel tl_HSC_Cocpit;
        private Label lblDeviceName;
        private Expert_HSC_Monitor expert_HSC_Monitor1;
        private ButtonWithLable btnSave;
        private ISDU_Container isdu_tgc;

        //Interfaces
        HSC_Interface _hscInterface = HSC_Interface.GetInstance();
        SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();

        //Dependencies
        languages _lang = languages.GetInstance();

        private IContainer components = null;

        public HSC_Cockpit()
        {
            InitializeComponent();
            // Removes the subscription made in Load once the control is disposed.
            Disposed += (s, e) => _hscInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
        }

        /// <summary>
        /// The label gets the device name with no localised prefix. The language change is then
        /// passed to ILanguageChangable children of this control and of the table, which holds the
        /// monitor and the ISDU container.
        /// </summary>
        public void ChangeFormLanguage()
        {
            lblDeviceName.Text = _hscInterface.sDeviceName;

            foreach (Control c in this.Controls)
            {
                if ((c as ILanguageChangable) != null)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }

            foreach (Control c in this.tl_HSC_Cocpit.Controls)
            {
                if ((c as ILanguageChangable) != null)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }


        private void HSC_Cockpit_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            _hscInterface.onDeviceStateChangedEvent += onDeviceStateChanged;


            // Called after the subscription is made; the reload handler uses the same call with
            // the same interface.
            isdu_tgc.StartGetIsduTable(_hscInterface);
        }

        /// <summary>
        /// Unlike the gripper version, this handler takes no arguments, and it refreshes only while
        /// the control is visible and not being disposed.
        /// </summary>
        private void onDeviceStateChanged()
        {
            if (Visible && !this.Disposing)
            {
                UpdateView();
            }
        }


        private void UpdateView()
        {
            if (Visible && !this.Disposing)
            {
            }
        }

        private void HSC_Cockpit_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new Size(0, 0)) return;

            float fScale;

            // Uses the same 584-pixel reference as the gripper cockpit: at that height buttons and
            // labels get size 16 and status buttons get 12.
            fScale = (float)this.ClientSize.Height / 584.0f;

            float fSizeBig = 16.0f * fScale;
            Font font_big = ControlsUtilityFunktions.CreateNewFont(fSizeBig, 1.0f, FontStyle.Regular);
            float fSizeLabel = 16.0f * fScale;
            Font fontLabel = ControlsUtilityFunktions.CreateNewFont(fSizeLabel, 1.0f, FontStyle.Regular);
            float fSizeCommon = 12.0f * fScale;
            Font fontCommon = ControlsUtilityFunktions.CreateNewFont(fSizeCommon, 1.0f, FontStyle.Regular);

            // Each type test is separate, and only direct table children are restyled.
            foreach (Control c in this.tl_HSC_Cocpit.Controls)
            {
                if ((c as ButtonWithLable) != null)
                {
                    (c as ButtonWithLable).Font = font_big;
                }

                if ((c as StatusButton) != null)
                {
                    (c as StatusButton).Font = fontCommon;
                }
                if ((c as Label) != null)
                {
                    (c as Label).Font = fontLabel;
                }

            }
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            isdu_tgc.StartGetIsduTable(_hscInterface);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            isdu_tgc.SaveTableToFile();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The columns are 20%, 63%, 8.5% and 8.5%, adding up to 100%, and the rows are 5%, 85% and
        /// 10%. The monitor sits in column 0 of row 1, the container spans columns 1 to 3 of that
        /// row, and the save button sits in column 3 of the bottom row.
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_HSC_Cocpit = new TableLayoutPanel();
            this.btnSave = new ButtonWithLable();
            this.expert_HSC_Monitor1 = new Expert_HSC_Monitor();
            this.lblDeviceName = new Label();
            this.isdu_tgc = new ISDU_Container();
            this.tl_HSC_Cocpit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_HSC_Cocpit
            // 
            this.tl_HSC_Cocpit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tl_HSC_Cocpit.ColumnCount = 4;
            this.tl_HSC_Cocpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tl_HSC_Cocpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 63F));
            this.tl_HSC_Cocpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_HSC_Cocpit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.5F));
            this.tl_HSC_Cocpit.Controls.Add(this.btnSave, 3, 2);
            this.tl_HSC_Cocpit.Controls.Add(this.expert_HSC_Monitor1, 0, 1);
            this.tl_HSC_Cocpit.Controls.Add(this.lblDeviceName, 0, 0);
            this.tl_HSC_Cocpit.Controls.Add(this.isdu_tgc, 1, 1);
            this.tl_HSC_Cocpit.Dock = DockStyle.Fill;
            this.tl_HSC_Cocpit.Location = new Point(0, 0);
            this.tl_HSC_Cocpit.Name = "tl_HSC_Cocpit";
            this.tl_HSC_Cocpit.RowCount = 3;
            this.tl_HSC_Cocpit.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            this.tl_HSC_Cocpit.RowStyles.Add(new RowStyle(SizeType.Percent, 85F));
            this.tl_HSC_Cocpit.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_HSC_Cocpit.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tl_HSC_Cocpit.Size = new Size(1049, 606);
            this.tl_HSC_Cocpit.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.AnimationCurtainEnabled = false;
            this.btnSave.AnimationRippleEnabled = true;
            this.btnSave.BackColor = Color.FromArgb(102, 102, 102);
            this.btnSave.BorderColor = Color.FromArgb(140, 140, 140);
            this.btnSave.BorderWidth = 3;
            this.btnSave.Dock = DockStyle.Fill;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = Color.White;
            this.btnSave.ImagePadding = new Padding(5);
            this.btnSave.Location = new Point(961, 548);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 55);
            this.btnSave.TabIndex = 245;
            this.btnSave.Text = "Save";
            this.btnSave.TextAligmentHorisontal = StringAlignment.Center;
            this.btnSave.TextAligmentVertical = StringAlignment.Center;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // expert_HSC_Monitor1
            // 
            this.expert_HSC_Monitor1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.expert_HSC_Monitor1.BackColor = Color.FromArgb(56, 56, 56);
            this.expert_HSC_Monitor1.Dock = DockStyle.Fill;
            this.expert_HSC_Monitor1.Location = new Point(3, 33);
            this.expert_HSC_Monitor1.Name = "expert_HSC_Monitor1";
            this.expert_HSC_Monitor1.Size = new Size(203, 509);
            this.expert_HSC_Monitor1.TabIndex = 243;
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.tl_HSC_Cocpit.SetColumnSpan(this.lblDeviceName, 2);
            this.lblDeviceName.Dock = DockStyle.Fill;
            this.lblDeviceName.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceName.ForeColor = Color.White;
            this.lblDeviceName.Location = new Point(3, 0);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new Size(863, 30);
            this.lblDeviceName.TabIndex = 39;
            this.lblDeviceName.Text = "device";
            this.lblDeviceName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // isdu_tgc
            // 
            this.isdu_tgc.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.isdu_tgc.BackColor = Color.FromArgb(56, 56, 56);
            this.tl_HSC_Cocpit.SetColumnSpan(this.isdu_tgc, 3);
            this.isdu_tgc.Dock = DockStyle.Fill;
            this.isdu_tgc.Location = new Point(212, 33);
            this.isdu_tgc.Name = "isdu_tgc";
            this.isdu_tgc.Size = new Size(834, 509);
            this.isdu_tgc.TabIndex = 247;
            // 
            // HSC_Cockpit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_HSC_Cocpit);
            this.Name = "HSC_Cockpit";
            this.Size = new Size(1049, 606);
            this.Load += new EventHandler(this.HSC_Cockpit_Load);
            this.Resize += new EventHandler(this.HSC_Cockpit_Resize);
            this.tl_HSC_Cocpit.ResumeLayout(false);
            this.tl_HSC_Cocpit.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
