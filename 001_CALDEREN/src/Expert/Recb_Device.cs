/*
 * Builds an ejector-device view as a three-column table: an overall panel in the first column, one
 * ejector item in the second and, for the RECB_2C device profile only, a second ejector item in
 * the third. Load creates each child once, guarded by its Name, so the name strings double as
 * lookup keys for the other methods. Language changes and external HMI state notices are forwarded
 * to the children, and the table cells are removed and destroyed when visibility changes while the
 * control is disposing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALDEREN.Enums;

namespace CALDEREN.Expert
{
    public class Recb_Device : UserControl, Interfaces.ILanguageChangable
    {
        private TableLayoutPanel tl_RecbDevice;
        /// <summary>
        /// Obtained once per control; its deviceProfile is read only during Load, so it decides how
        /// many ejector items are created.
        /// </summary>
        private Interfaces.Recb_Interface _recbInterface = Interfaces.Recb_Interface.GetInstance();
        /// <summary>
        /// Copied into each ejector item when that item is created, so it must be set before Load;
        /// changing it later does not reach items that already exist.
        /// </summary>
        public bool bControlWordVisible = true;

        #region ***  Constructors ***
        public Recb_Device()
        {
            InitializeComponent();
        }
        #endregion Constructors ***
        // NECESSARY ! == required by HMI default interface 
        public void ChangeFormLanguage()
        {
            //change  standard Lable and Button first !
            //in case form contains user defined additional controls which carry out action ILanguageChangable then call it first or afterwards 

            foreach (Control ctrl in (Controls))
            {
                // Only direct children and the table's direct children are visited, one level
                // each; the overall panel and ejector items live in the table, so the second loop
                // is the one that reaches them.
                if (ctrl is Interfaces.ILanguageChangable)
                {
                    (ctrl as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }

            //This usercontrol as the same Interface
            //ctrl itterator of tableLayoutPanel
            foreach (Control ctrl in (tl_RecbDevice.Controls))
            {
                if (ctrl is Interfaces.ILanguageChangable)
                {
                    (ctrl as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
        }

        public void onHMIStateExtern()
        {
            // ejector2 is missing under a single-ejector profile, so each lookup is null-checked
            // before forwarding.
            if (tl_RecbDevice.Controls["ejector1"] != null)
            {
                (tl_RecbDevice.Controls["ejector1"] as Recb_Device_Item).onHMIStateExtern();
            }
            if (tl_RecbDevice.Controls["ejector2"] != null)
            {
                (tl_RecbDevice.Controls["ejector2"] as Recb_Device_Item).onHMIStateExtern();
            }
        }

        private void Recb_Device_Load(object sender, EventArgs e)
        {
            // add UserControl Recb_Overal to first column of the tablelayoutpanel, if not exist
            if (tl_RecbDevice.Controls["overal"] == null)
            {
                Recb_Overal recbOveral = new Recb_Overal();
                recbOveral.Name = "overal";
                recbOveral.Dock = DockStyle.Fill;
                // The "overal" name is what the guard above tests, so a repeated Load does not add
                // a second panel.
                tl_RecbDevice.Controls.Add(recbOveral, 0, 0);
            }

            // add Userconotrol Recb_Device_Item for ejector 1 to second column of the tablelayoutpanel, if not exist
            if (tl_RecbDevice.Controls["ejector1"] == null)
            {
                // Ejector index 0 is stored under "ejector1" (and index 1 under "ejector2"), so
                // the names are one higher than the indices.
                Recb_Device_Item recbDeviceItem = new Recb_Device_Item(0);
                recbDeviceItem.Name = "ejector1";
                recbDeviceItem.bControlWordVisible = this.bControlWordVisible;
                recbDeviceItem.Dock = DockStyle.Fill;
                // The item is added first and then fetched again by name to request its initial
                // view update.
                tl_RecbDevice.Controls.Add(recbDeviceItem, 1, 0);
                (tl_RecbDevice.Controls["ejector1"] as Recb_Device_Item).ExternUpdateViewCmd();
            }

            // add Userconotrol Recb_Device_Item for ejector 2 to third column of the tablelayoutpanel, if not exist
            if (_recbInterface.deviceProfile == E_DEVICE_PROFILES.RECB_2C)
            {
                if (tl_RecbDevice.Controls["ejector2"] == null)
                {
                    Recb_Device_Item recbDeviceItem = new Recb_Device_Item(1);
                    recbDeviceItem.Name = "ejector2";
                    recbDeviceItem.bControlWordVisible = this.bControlWordVisible;
                    recbDeviceItem.Dock = DockStyle.Fill;
                    tl_RecbDevice.Controls.Add(recbDeviceItem, 2, 0);
                    (tl_RecbDevice.Controls["ejector2"] as Recb_Device_Item).ExternUpdateViewCmd();
                }
            }
        }

        private void Recb_Device_Resize(object sender, EventArgs e)
        {
        }

        private void Recb_Device_VisibleChanged(object sender, EventArgs e)
        {
            // Cells (0,0), (1,0) and (2,0) are cleared together; the third is empty when only one
            // ejector was created.
            if (this.Disposing == true)
            {
                Utility.ControlsUtilityFunktions controlsUtilityFunktions = new Utility.ControlsUtilityFunktions();
                controlsUtilityFunktions.RemoveAndDestroyControlFromTablelayoutPanel(tl_RecbDevice, 0, 0);
                controlsUtilityFunktions.RemoveAndDestroyControlFromTablelayoutPanel(tl_RecbDevice, 1, 0);
                controlsUtilityFunktions.RemoveAndDestroyControlFromTablelayoutPanel(tl_RecbDevice, 2, 0);
            }
        }

        #region Windows Form Designer generated code

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_RecbDevice = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            tl_RecbDevice.ColumnCount = 3;
            tl_RecbDevice.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 24F));
            tl_RecbDevice.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38F));
            tl_RecbDevice.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38F));
            tl_RecbDevice.Dock = DockStyle.Fill;
            tl_RecbDevice.Location = new Point(0, 0);
            tl_RecbDevice.Margin = new System.Windows.Forms.Padding(4);
            tl_RecbDevice.Name = "tl_RecbDevice";
            tl_RecbDevice.RowCount = 1;
            tl_RecbDevice.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tl_RecbDevice.Size = new System.Drawing.Size(1278, 844);
            tl_RecbDevice.TabIndex = 0;
            AutoScaleDimensions = new SizeF(120F, 120F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.FromArgb(56, 56, 56);
            Controls.Add(tl_RecbDevice);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "Recb_Device";
            Size = new System.Drawing.Size(1278, 844);
            Load += new System.EventHandler(Recb_Device_Load);
            VisibleChanged += new System.EventHandler(Recb_Device_VisibleChanged);
            Resize += new System.EventHandler(Recb_Device_Resize);
            ResumeLayout(false);
        }
        #endregion
    }
}
