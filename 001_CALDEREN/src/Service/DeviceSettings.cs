/*
 * Shows a caption row above a one-column table and fills the rows below it at runtime with
 * device-setting panels. On load, and whenever PortSelectionChanged is called, the control removes
 * the non-caption content, resets ctrlRow to 1 and calls CreateView. CreateView adds a
 * serial-number panel, plus a special panel when the gripper interface reports 1. ctrlRow is
 * shared state: each added panel takes the current row and advances it, so it must be reset before
 * every rebuild. Texts come from the languages singleton and are passed down to child controls
 * that implement ILanguageChangable, while the caption font scales with the control's height.
 */
namespace CALDEREN.Service
{
    using CALDEREN.Interfaces;
    using CALDEREN.Languages;
    using CALDEREN.Utility;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    ///  A control that provides functions to edit the device data
    /// </summary>
    public class DeviceSettings : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Single column with five percentage rows; row 0 holds the caption, and rows from 1 upward
        /// receive the panels created at runtime.
        /// </summary>
        private TableLayoutPanel tl_DeviceSettings;

        private Label lblCaption;

        /// <summary>
        ///  _lang is the instance of the object used for the localization of the application.
        /// </summary>
        private readonly languages _lang = languages.GetInstance();

        /// <summary>
        ///  ctrlRow  The current working row.
        /// </summary>
        private int ctrlRow = 1;

        private IContainer components = null;

        public DeviceSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        ///  Updates the controls in the form with the currently selected language.
        /// </summary>
        public void ChangeFormLanguage()
        {
            lblCaption.Text = _lang.GetText("localisetiontext_device_settings");

            foreach (Control itm in this.Controls)
            {
                if (itm is ILanguageChangable)
                {
                    (itm as ILanguageChangable).ChangeFormLanguage();
                    itm.Invalidate();
                }
            }

            // The setting panels sit inside the table rather than directly in this control, so the
            // first loop alone would not reach them.
            foreach (Control itm in tl_DeviceSettings.Controls)
            {
                if (itm is ILanguageChangable)
                {
                    (itm as ILanguageChangable).ChangeFormLanguage();
                    itm.Invalidate();
                }
            }
        }

        private void DeviceSettings_Load(object sender, EventArgs e)
        {
            ctrlRow = 1;
            CreateView();
            // Runs after CreateView so that freshly created panels also receive the current
            // language.
            ChangeFormLanguage();
        }

        /// <summary>
        ///  CreateView creates the GUI elements at runtime depending on the connected devices.
        /// </summary>
        public void CreateView()
        {
            ControlsUtilityFunktions utilityFunktions = new ControlsUtilityFunktions();

            // Starts at 1 so the caption in row 0 is kept; with RowCount 5 this visits rows 1 to
            // 4.
            for (int i = 1; i < tl_DeviceSettings.RowCount; i++)
                utilityFunktions.RemoveAndDestroyControlFromTablelayoutPanel(tl_DeviceSettings, 0, i);

            lblCaption.Text = _lang.GetText("localisetiontext_device_settings");
            AddDeviceSettingPanel();
            AddDeviceSettingSpecial();
        }

        /// <summary>
        ///  Adds the standard device setting panel for writing the serial number.
        /// </summary>  
        private void AddDeviceSettingPanel()
        {
            // The name lookup stops a second serial panel from being added if one is still
            // present; in that case ctrlRow is not advanced.
            if (tl_DeviceSettings.Controls["crtl_device_serial"] == null)
            {
                DeviceSettings_WriteSerial settingsPanel = new DeviceSettings_WriteSerial();
                settingsPanel.Name = "crtl_device_serial";
                settingsPanel.Dock = DockStyle.Fill;
                tl_DeviceSettings.Controls.Add(settingsPanel, 0, ctrlRow);
                // Advancing the row puts the next panel below this one, e.g. serial in row 1 and
                // special in row 2.
                ctrlRow++;
            }
        }

        /// <summary>
        ///  Adds the special device setting panel if the connected device requires it.
        /// </summary>
        private void AddDeviceSettingSpecial()
        {
            Gripper_Interface gripperInterface = Gripper_Interface.GetInstance();
            // Only the value 1 adds the special panel; any other value leaves its row empty.
            if (gripperInterface.GetSpecialDeviceSettig() == 1)
            {
                if (tl_DeviceSettings.Controls["crtl_device_special"] == null)
                {
                    DeviceSettings_Special settingsPanel = new DeviceSettings_Special();
                    settingsPanel.Name = "crtl_device_special";
                    settingsPanel.Dock = DockStyle.Fill;
                    tl_DeviceSettings.Controls.Add(settingsPanel, 0, ctrlRow);
                    ctrlRow++;
                }
            }
        }

        /// <summary>
        ///  Each function that changes the selected port can be called.
        /// </summary>
        public void PortSelectionChanged()
        {
            // ToList takes a snapshot so removing items does not alter the collection being
            // enumerated; every Label, including the caption, is kept.
            foreach (Control c in tl_DeviceSettings.Controls.Cast<Control>().ToList())
                if (c.GetType() != typeof(System.Windows.Forms.Label))
                {
                    tl_DeviceSettings.Controls.Remove(c);
                    c.Dispose();
                }

            // Must be reset before CreateView, or the new panels would be placed below rows that
            // are now empty.
            ctrlRow = 1;
            CreateView();
        }

        /// <summary>
        /// Removes and disposes the content of the panel as soon as the control is disposing.
        /// </summary>
        private void DeviceSettings_VisibleChanged(object sender, EventArgs e)
        {
            // Acts only when VisibleChanged fires during disposal, and then removes and disposes
            // every child of the table, including the caption.
            if (this.Disposing)
            {
                foreach (Control c in tl_DeviceSettings.Controls.Cast<Control>().ToList())
                {
                    tl_DeviceSettings.Controls.Remove(c);
                    c.Dispose();
                }

                tl_DeviceSettings.Controls.Clear();
            }
        }

        private void DeviceSettings_Resize(object sender, EventArgs e)
        {
            // A zero client size would give a font size of 0, so scaling is skipped.
            if (this.ClientSize == new Size(0, 0))
                return;

            // The height is measured against a reference of 773 pixels: a height of 628 gives
            // 0.812, so the font becomes about 13.0.
            float dpiHeight = (float)this.ClientSize.Height / 773;

            float fontSize = 16 * dpiHeight;

            Font labelfont = ControlsUtilityFunktions.CreateNewFont(fontSize, 1, FontStyle.Bold);

            lblCaption.Font = labelfont;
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
            this.tl_DeviceSettings = new TableLayoutPanel();
            this.lblCaption = new Label();
            this.tl_DeviceSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_DeviceSettings
            // 
            this.tl_DeviceSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tl_DeviceSettings.ColumnCount = 1;
            this.tl_DeviceSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tl_DeviceSettings.Controls.Add(this.lblCaption, 0, 0);
            this.tl_DeviceSettings.Dock = DockStyle.Fill;
            this.tl_DeviceSettings.Location = new Point(0, 0);
            this.tl_DeviceSettings.Name = "tl_DeviceSettings";
            this.tl_DeviceSettings.RowCount = 5;
            this.tl_DeviceSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            this.tl_DeviceSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 45F));
            this.tl_DeviceSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.tl_DeviceSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_DeviceSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tl_DeviceSettings.Size = new Size(357, 628);
            this.tl_DeviceSettings.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = Color.FromArgb(92, 92, 92);
            this.lblCaption.Dock = DockStyle.Fill;
            this.lblCaption.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = Color.FromArgb(246, 246, 246);
            this.lblCaption.Location = new Point(0, 3);
            this.lblCaption.Margin = new Padding(0, 3, 0, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(357, 25);
            this.lblCaption.TabIndex = 8;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // DeviceSettings
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_DeviceSettings);
            this.Name = "DeviceSettings";
            this.Size = new Size(357, 628);
            this.Load += new EventHandler(this.DeviceSettings_Load);
            this.VisibleChanged += new EventHandler(this.DeviceSettings_VisibleChanged);
            this.Resize += new EventHandler(this.DeviceSettings_Resize);
            this.tl_DeviceSettings.ResumeLayout(false);
            this.tl_DeviceSettings.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
