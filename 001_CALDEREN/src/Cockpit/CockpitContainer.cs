/*
 * Hosts one device-specific cockpit or expert panel in a single-cell table, choosing the panel
 * type from the active device that WizardInterface reports. FillCockpitContainer dispatches on the
 * device type to a helper, which creates the panel on its first call, names it "devCockpitControl"
 * and adds it at cell (0,0); later calls find it again by that name. Each helper then sets the
 * panel's visibility and, for some device types, has the panel refill its content. Language
 * changes are forwarded to the direct children and to the table's children. When the control is
 * being disposed, the panel in cell (0,0) is removed and destroyed.
 */
using CALDEREN.Interfaces;
using CALDEREN.Utility;
using CALDEREN.Wizard;
using CALDEREN.Enums;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Expert;

namespace CALDEREN.Cockpit
{
    public class CockpitContainer : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Single-cell table; any device panel sits in cell (0,0) under the name
        /// "devCockpitControl", the key every fill helper uses to look it up.
        /// </summary>
        TableLayoutPanel tl_CockpitConteiner;
        /// <summary>
        /// Shared instances from GetInstance: the wizard interface supplies the active device for
        /// every fill helper, while the pump interface is only read for its device name.
        /// </summary>
        WizardInterface _wInterface = WizardInterface.GetInstance();
        Pump_Interface _pumpInterface = Pump_Interface.GetInstance();
        private IContainer components = null;

        public CockpitContainer()
        {
            InitializeComponent();
            tl_CockpitConteiner.DoubleBuffered(true);

        }
        /// <summary>
        /// Two loops are needed because the device panel is a child of the table, not of this
        /// control, whose own Controls hold only the table; each control is invalidated so it
        /// repaints with the new texts.
        /// </summary>
        public void ChangeFormLanguage()
        {
            foreach (Control ctrls in this.Controls)
            {
                if (ctrls is ILanguageChangable) (ctrls as ILanguageChangable).ChangeFormLanguage();
                ctrls.Invalidate();
            }
            foreach (Control ctrls in tl_CockpitConteiner.Controls)
            {
                if (ctrls is ILanguageChangable) (ctrls as ILanguageChangable).ChangeFormLanguage();
                ctrls.Invalidate();
            }
        }

        // Container für COCKPIT anfüllen 
        public void FillCockpitContainer()
        {
            // With no active device interface, or with a device type not listed below, nothing
            // happens and any existing panel keeps its state.
            if (_wInterface.actDevInterface != null)
            {
                E_DEVICE_TYPES deviceType = _wInterface.actDevInterface.GetDeviceType();

                if (deviceType == E_DEVICE_TYPES.GRIPPER) FillCocpitGripperContainer();
                else if (deviceType == E_DEVICE_TYPES.HSC) FillCocpitHSCContainer();
                else if (deviceType == E_DEVICE_TYPES.DMS) FillCocpitDMSContainer();
                else if (deviceType == E_DEVICE_TYPES.PUMP) FillCocpitPumpContainer();
                else if (deviceType == E_DEVICE_TYPES.RECB) FillCocpitRecbContainer();
                else if (deviceType == E_DEVICE_TYPES.DECAPPER) FillCocpitDecapperContainer();
                else if (deviceType == E_DEVICE_TYPES.SWIVEL_UNIT) FillCocpitSwivilUnitContainer();
                else if (deviceType == E_DEVICE_TYPES.FLEX_SHIM) FillCocpitFlexShimContainer();
            }
        }
        /// <summary>
        /// The panel is created only once; a device id of 0 or less hides it, yet
        /// FillGripperCockpit still runs, so the content is current when the panel is shown again.
        /// </summary>
        private void FillCocpitGripperContainer()
        {
            if (tl_CockpitConteiner.Controls["devCockpitControl"] == null)
            {
                Gripper_Cockpit gc = new Gripper_Cockpit();
                gc.Name = "devCockpitControl";
                gc.Dock = DockStyle.Fill;
                tl_CockpitConteiner.Controls.Add(gc, 0, 0);
            }
            tl_CockpitConteiner.Controls["devCockpitControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;
            (tl_CockpitConteiner.Controls["devCockpitControl"] as Gripper_Cockpit).FillGripperCockpit();
        }
        /// <summary>
        /// The HSC, decapper, swivel unit and flex shim helpers only create the panel and set its
        /// visibility; they ask it for no content refresh.
        /// </summary>
        private void FillCocpitHSCContainer()
        {
            if (tl_CockpitConteiner.Controls["devCockpitControl"] == null)
            {
                HSC_Cockpit gc = new HSC_Cockpit();
                gc.Name = "devCockpitControl";
                gc.Dock = DockStyle.Fill;
                tl_CockpitConteiner.Controls.Add(gc, 0, 0);
            }
            tl_CockpitConteiner.Controls["devCockpitControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;
        }
        private void FillCocpitDMSContainer()
        {
            if (tl_CockpitConteiner.Controls["devCockpitControl"] == null)
            {
                DMS_Cockpit dc = new DMS_Cockpit();
                dc.Name = "devCockpitControl";
                dc.Dock = DockStyle.Fill;
                tl_CockpitConteiner.Controls.Add(dc, 0, 0);
            }
            tl_CockpitConteiner.Controls["devCockpitControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;
            (tl_CockpitConteiner.Controls["devCockpitControl"] as DMS_Cockpit).FillControls();
        }
        /// <summary>
        /// Unlike the other helpers, visibility comes from the pump interface: an empty device name
        /// hides the panel, and FillPumpCockpit runs either way.
        /// </summary>
        private void FillCocpitPumpContainer()
        {
            if (tl_CockpitConteiner.Controls["devCockpitControl"] == null)
            {
                Pump_Cockpit pc = new Pump_Cockpit();
                pc.Name = "devCockpitControl";
                pc.Dock = DockStyle.Fill;
                tl_CockpitConteiner.Controls.Add(pc, 0, 0);
            }
            tl_CockpitConteiner.Controls["devCockpitControl"].Visible = _pumpInterface.sDeviceName != "";
            (tl_CockpitConteiner.Controls["devCockpitControl"] as Pump_Cockpit).FillPumpCockpit();
        }
        private void FillCocpitRecbContainer()
        {
            if (tl_CockpitConteiner.Controls["devCockpitControl"] == null)
            {
                Recb_Cockpit rc = new Recb_Cockpit();
                rc.Name = "devCockpitControl";
                rc.Dock = DockStyle.Fill;
                tl_CockpitConteiner.Controls.Add(rc, 0, 0);
            }
            tl_CockpitConteiner.Controls["devCockpitControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;
            (tl_CockpitConteiner.Controls["devCockpitControl"] as Recb_Cockpit).FillRecbCockpit();
        }
        private void FillCocpitDecapperContainer()
        {
            if (tl_CockpitConteiner.Controls["devCockpitControl"] == null)
            {
                CALDEREN.Expert.Decapper_Expert dc = new CALDEREN.Expert.Decapper_Expert();
                dc.Name = "devCockpitControl";
                dc.Dock = DockStyle.Fill;
                tl_CockpitConteiner.Controls.Add(dc, 0, 0);
            }
            tl_CockpitConteiner.Controls["devCockpitControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;
        }
        private void FillCocpitSwivilUnitContainer()
        {
            if (tl_CockpitConteiner.Controls["devCockpitControl"] == null)
            {
                SwivelUnit_Expert si = new SwivelUnit_Expert();
                si.Name = "devCockpitControl";
                si.Dock = DockStyle.Fill;
                tl_CockpitConteiner.Controls.Add(si, 0, 0);
            }
            tl_CockpitConteiner.Controls["devCockpitControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;
        }
        private void FillCocpitFlexShimContainer()
        {
            if (tl_CockpitConteiner.Controls["devCockpitControl"] == null)
            {
                FlexShim_Expert si = new FlexShim_Expert();
                si.Name = "devCockpitControl";
                si.Dock = DockStyle.Fill;
                tl_CockpitConteiner.Controls.Add(si, 0, 0);
            }
            tl_CockpitConteiner.Controls["devCockpitControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;
        }
        /// <summary>
        /// The first branch is empty; only while Disposing is true does this handler remove and
        /// destroy the panel in cell (0,0).
        /// </summary>
        private void CockpitContainer_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !Disposing)
            {


            }
            if (Disposing)
            {
                ControlsUtilityFunktions cuf = new ControlsUtilityFunktions();
                cuf.RemoveAndDestroyControlFromTablelayoutPanel(tl_CockpitConteiner, 0, 0);
            }
        }

        /// <summary>
        /// components is never assigned in this class, so it stays null and only the base disposal
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// One column and one row, each at 100 percent, so the docked panel fills the whole
        /// control; the VisibleChanged handler is also attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tl_CockpitConteiner = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tl_CockpitConteiner
            // 
            this.tl_CockpitConteiner.ColumnCount = 1;
            this.tl_CockpitConteiner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_CockpitConteiner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_CockpitConteiner.Location = new System.Drawing.Point(0, 0);
            this.tl_CockpitConteiner.Name = "tl_CockpitConteiner";
            this.tl_CockpitConteiner.RowCount = 1;
            this.tl_CockpitConteiner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_CockpitConteiner.Size = new System.Drawing.Size(955, 627);
            this.tl_CockpitConteiner.TabIndex = 0;
            // 
            // CockpitContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_CockpitConteiner);
            this.Name = "CockpitContainer";
            this.Size = new System.Drawing.Size(955, 627);
            this.VisibleChanged += new System.EventHandler(this.CockpitContainer_VisibleChanged);
            this.ResumeLayout(false);

        }
    }
}
