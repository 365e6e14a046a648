/*
 * A user control that shows the device image and, in the double-device profile only, an LED
 * indicator of the device's overall state. On load it fills the indicator with localized states,
 * takes the image from the shared interface instance and subscribes to its state-changed event.
 * After that, each state change or becoming visible refreshes the indicator, but only while the
 * control is visible and not being disposed. A language change rebuilds the states and passes the
 * change on to child controls. The subscription is removed on Disposed, or on a VisibleChanged
 * that arrives during disposing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Constants;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Utility;

namespace CALDEREN.Expert
{
    public class Recb_Overal : UserControl, ILanguageChangable
    {
        private TableLayoutPanel tl_recbOveral;
        private PictureBox pbDeviceImage;
        private StatusLedWithLabel devStatusOveral;
        private Recb_Interface _recbInterface = Recb_Interface.GetInstance();
        private languages _lang = languages.GetInstance();
        private IContainer components = null;

        public Recb_Overal()
        {
            InitializeComponent();
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _recbInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
        }

        #region oveeride

        /// <summary>
        /// Lists the states in order of severity; the last argument of each state is the value that
        /// UpdateView later sets through Value.
        /// </summary>
        private List<StatusLedWithLabel.StateItem> GetListOfStates()
        {
            List<StatusLedWithLabel.StateItem> states = new List<StatusLedWithLabel.StateItem>();
            states.Add(new StatusLedWithLabel.StateItem(LayoutConstants.clrGreen, _lang.GetLanguageText("localisetiontext_Recb_Device_is_working_optimally"), 0));
            states.Add(new StatusLedWithLabel.StateItem(LayoutConstants.clrYellow, _lang.GetLanguageText("localisetiontext_Recb_Device_is_working_but_warnings"), 1));
            states.Add(new StatusLedWithLabel.StateItem(LayoutConstants.clrOrange, _lang.GetLanguageText("localisetiontext_Recb_Device_is_working_severe_warnings"), 2));
            states.Add(new StatusLedWithLabel.StateItem(LayoutConstants.clrRed, _lang.GetLanguageText("localisetiontext_Recb_Device_is_not_working_properly"), 3));
            return states;
        }

        private void Recb_Overal_Load(object sender, EventArgs e)
        {
            devStatusOveral.SetListOfStates(GetListOfStates());
            devStatusOveral.Visible = (_recbInterface.deviceProfile == E_DEVICE_PROFILES.RECB_2C); // only in relevant in double device.
            pbDeviceImage.BackColor = Themes.Theme.background_independed;
            pbDeviceImage.Image = _recbInterface.imageDevice;
            pbDeviceImage.BringToFront();
            pbDeviceImage.Invalidate();
            // Subscribes once the indicator already has its states; the handler added in the
            // constructor removes this subscription again.
            _recbInterface.onDeviceStateChangedEvent += onDeviceStateChanged;
        }

        #endregion

        #region ILanguageChangable

        public void ChangeFormLanguage()
        {
            devStatusOveral.SetListOfStates(GetListOfStates());
            foreach (Control c in Controls)
            {
                if (c is ILanguageChangable)
                {
                    ((ILanguageChangable)c).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
            // Controls holds only the table, so its children are walked here; only those that
            // implement ILanguageChangable are updated and repainted.
            foreach (Control c in tl_recbOveral.Controls)
            {
                if (c is ILanguageChangable)
                {
                    ((ILanguageChangable)c).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        #endregion

        private void Recb_Overal_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !Disposing) UpdateView();
            if (Disposing) _recbInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
        }

        private void Recb_Overal_Resize(object sender, EventArgs e)
        {
            // A zero height, for example when minimized, would yield a zero font size, so it is
            // skipped.
            if (ClientSize.Height <= 0) return;

            // Scales against a reference height of 584 pixels: a client height of 292 gives 0.5,
            // so the font size is 8; a height of 584 gives 16.
            float height_scale = ClientSize.Height / 584.0f;

            float fontsize = 16 * height_scale;

            Font font = ControlsUtilityFunktions.CreateNewFont(fontsize, 1.0f, FontStyle.Regular);

            devStatusOveral.Font = font;
        }

        private void onDeviceStateChanged()
        {
            if (this.Visible && !Disposing) UpdateView();
        }

        private void UpdateView()
        {
            // The enum is cast to int, which picks the state with the matching value, 0 to 3.
            devStatusOveral.Value = (int)_recbInterface.GetDeviceOveralState();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tl_recbOveral = new TableLayoutPanel();
            devStatusOveral = new StatusLedWithLabel();
            pbDeviceImage = new PictureBox();
            tl_recbOveral.SuspendLayout();
            ((ISupportInitialize)pbDeviceImage).BeginInit();
            this.SuspendLayout();
            // 
            // tl_recbOveral
            // 
            tl_recbOveral.ColumnCount = 1;
            tl_recbOveral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tl_recbOveral.Controls.Add(devStatusOveral, 0, 1);
            tl_recbOveral.Controls.Add(pbDeviceImage, 0, 0);
            tl_recbOveral.Dock = DockStyle.Fill;
            tl_recbOveral.Location = new Point(0, 0);
            tl_recbOveral.Name = "tl_recbOveral";
            tl_recbOveral.RowCount = 3;
            tl_recbOveral.RowStyles.Add(new RowStyle(SizeType.Percent, 45F));
            tl_recbOveral.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            tl_recbOveral.RowStyles.Add(new RowStyle(SizeType.Percent, 45F));
            tl_recbOveral.Size = new Size(393, 746);
            tl_recbOveral.TabIndex = 0;
            // 
            // devStatusOveral
            // 
            devStatusOveral.BackColor = Color.FromArgb(56, 56, 56);
            devStatusOveral.Dock = DockStyle.Fill;
            devStatusOveral.Font = new Font("Microsoft Sans Serif", 9F);
            devStatusOveral.ForeColor = Color.White;
            devStatusOveral.Location = new Point(3, 338);
            devStatusOveral.Name = "devStatusOveral";
            devStatusOveral.Size = new Size(387, 68);
            devStatusOveral.TabIndex = 41;
            devStatusOveral.Text = "statusLedWithLabel1";
            devStatusOveral.Value = 0;
            // 
            // pbDeviceImage
            // 
            pbDeviceImage.Dock = DockStyle.Fill;
            pbDeviceImage.Location = new Point(4, 4);
            pbDeviceImage.Margin = new Padding(4);
            pbDeviceImage.Name = "pbDeviceImage";
            pbDeviceImage.Size = new Size(385, 327);
            pbDeviceImage.SizeMode = PictureBoxSizeMode.Zoom;
            pbDeviceImage.TabIndex = 5;
            pbDeviceImage.TabStop = false;
            // 
            // Recb_Overal
            // 
            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.Add(tl_recbOveral);
            this.Name = "Recb_Overal";
            this.Size = new Size(393, 746);
            this.Load += new EventHandler(Recb_Overal_Load);
            this.VisibleChanged += new EventHandler(Recb_Overal_VisibleChanged);
            this.Resize += new EventHandler(Recb_Overal_Resize);
            tl_recbOveral.ResumeLayout(false);
            ((ISupportInitialize)pbDeviceImage).EndInit();
            this.ResumeLayout(false);
        }
    }
}
