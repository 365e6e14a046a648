/*
 * Hosts a single device-specific expert view that fills the control and is rebuilt for the device
 * currently selected through the WizardInterface instance. FillExpertContainer reads the device
 * type from actDevInterface, disposes and removes the previous child, then calls a per-type method
 * that adds a new view named "devExpertControl". That method shows the view only for a device id
 * above zero and, for some types, asks it to fill itself. ControlResize then stretches the first
 * child over the client area, and runs again on every Resize. Language changes are passed on to
 * children that implement ILanguageChangable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Constants;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Wizard;

namespace CALDEREN.Expert
{
    /// <summary>
    /// Implements ILanguageChangable so that a parent can pass language changes down through it to
    /// the hosted view.
    /// </summary>
    public class ExpertContainer : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Supplies actDevInterface to every fill method; those methods are reached only after
        /// FillExpertContainer has checked actDevInterface for null.
        /// </summary>
        private WizardInterface _wInterface = WizardInterface.GetInstance();

        private IContainer components = null;

        public ExpertContainer()
        {
            InitializeComponent();
            this.DoubleBuffered = true;

            // aktiviere zum zeichnen double buffering und optimize for double buffer   
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw 
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Applies the style bits set above to the existing window, so the flicker-free
            // painting takes effect at once.
            this.UpdateStyles();
        }

        /// <summary>  
        /// change language of all UI Controls in this Monitor  
        /// </summary>  
        public void ChangeFormLanguage()
        {
            // change language of all UI Controls in this Monitor  
            foreach (Control c in this.Controls)
            {
                // Only children that implement the interface are switched; Invalidate makes them
                // repaint with the new texts, while other children are left untouched.
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        private void ExpertContainer_Load(object sender, EventArgs e)
        {
        }

        public void FillExpertContainer()
        {
            // With no current device nothing is changed, so the view from the last device stays in
            // place.
            if (_wInterface.actDevInterface != null)
            {
                E_DEVICE_TYPES t = _wInterface.actDevInterface.GetDeviceType();

                // Clearing first makes the "devExpertControl" lookup in each fill method fail, so
                // a fresh view of the matching type is always created. A view left from a previous
                // device type would otherwise be reused, and the "as" cast to the new type would
                // yield null. The views cleared are disposed, so that their hot keys end with them.
                foreach (Control old in this.Controls.Cast<Control>().ToArray()) old.Dispose();
                this.Controls.Clear();
                // A device type not listed below leaves the container empty; ControlResize then
                // finds no child and does nothing.
                if (t == E_DEVICE_TYPES.GRIPPER)
                    FillExpertGripperContainer();
                else if (t == E_DEVICE_TYPES.HSC)
                    FillExpertHSCContainer();
                else if (t == E_DEVICE_TYPES.PUMP)
                    FillExpertPumpContainer();
                else if (t == E_DEVICE_TYPES.DMS)
                    FillExpertDmsContainer();
                else if (t == E_DEVICE_TYPES.AXIS)
                    FillExpertAxleContainer();
                else if (t == E_DEVICE_TYPES.RECB)
                    FillExpertRecbContainer();
                else if (t == E_DEVICE_TYPES.DECAPPER)
                    FillExpertDecapperContainer();
                else if (t == E_DEVICE_TYPES.MFS)
                    FillExpertMfsContainer();
                else if (t == E_DEVICE_TYPES.SWIVEL_UNIT)
                    FillExpertSwivelUnitContainer();
                else if (t == E_DEVICE_TYPES.FLEX_SHIM)
                    FillExpertFlexShimContainer();

                // resize the content
                ControlResize();
            }
        }

        private void FillExpertGripperContainer()
        {
            // After the clearing in FillExpertContainer this lookup is null, so a new view is
            // built on every fill.
            if (this.Controls["devExpertControl"] == null)
            {
                Gripper_Expert devComponent = new Gripper_Expert();
                devComponent.Name = "devExpertControl";
                this.Controls.Add(devComponent);
            }

            // A device id of zero or less keeps the view hidden, yet it is still filled below, so
            // it already holds current data when it is later shown.
            this.Controls["devExpertControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;

            (this.Controls["devExpertControl"] as Gripper_Expert).FillGripperExpert();
        }

        /// <summary>
        /// Unlike the gripper, pump, DMS and Recb views, this view is only created and shown; no
        /// fill call is made on it.
        /// </summary>
        private void FillExpertHSCContainer()
        {
            if (this.Controls["devExpertControl"] == null)
            {
                HSC_Expert devComponent = new HSC_Expert();
                devComponent.Name = "devExpertControl";
                this.Controls.Add(devComponent);
            }

            this.Controls["devExpertControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;
        }

        /// <summary>
        /// Same pattern as the gripper view; the Pump_Expert is filled through its
        /// FillGripperExpert method.
        /// </summary>
        private void FillExpertPumpContainer()
        {
            if (this.Controls["devExpertControl"] == null)
            {
                Pump_Expert devComponent = new Pump_Expert();
                devComponent.Name = "devExpertControl";
                this.Controls.Add(devComponent);
            }

            this.Controls["devExpertControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;

            (this.Controls["devExpertControl"] as Pump_Expert).FillGripperExpert();
        }

        private void FillExpertDmsContainer()
        {
            if (this.Controls["devExpertControl"] == null)
            {
                DMS_Expert devComponent = new DMS_Expert();
                devComponent.Name = "devExpertControl";
                this.Controls.Add(devComponent);
            }

            this.Controls["devExpertControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;

            (this.Controls["devExpertControl"] as DMS_Expert).FillDmsExpert();
        }

        /// <summary>
        /// Chosen for E_DEVICE_TYPES.AXIS; like the HSC view it is created and shown but not filled
        /// here.
        /// </summary>
        private void FillExpertAxleContainer()
        {
            if (this.Controls["devExpertControl"] == null)
            {
                Axle_Expert devComponent = new Axle_Expert();
                devComponent.Name = "devExpertControl";
                this.Controls.Add(devComponent);
            }

            this.Controls["devExpertControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;
        }

        private void FillExpertDecapperContainer()
        {
            if (this.Controls["devExpertControl"] == null)
            {
                Decapper_Expert devComponent = new Decapper_Expert();
                devComponent.Name = "devExpertControl";
                this.Controls.Add(devComponent);
            }

            this.Controls["devExpertControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;
        }
        
        private void FillExpertSwivelUnitContainer()
        {
            if (this.Controls["devExpertControl"] == null)
            {
                SwivelUnit_Expert devComponent = new SwivelUnit_Expert();
                devComponent.Name = "devExpertControl";
                this.Controls.Add(devComponent);
            }

            this.Controls["devExpertControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;
        }

        private void FillExpertFlexShimContainer()
        {
            if (this.Controls["devExpertControl"] == null)
            {
                FlexShim_Expert devComponent = new FlexShim_Expert();
                devComponent.Name = "devExpertControl";
                this.Controls.Add(devComponent);
            }

            this.Controls["devExpertControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;
        }


        private void FillExpertMfsContainer()
        {
            if (this.Controls["devExpertControl"] == null)
            {
                MFS_Expert devComponent = new MFS_Expert();
                devComponent.Name = "devExpertControl";
                this.Controls.Add(devComponent);
            }

            this.Controls["devExpertControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;
        }

        /// <summary>
        /// Added in the same way as the gripper view and then filled through FillRecbExpert.
        /// </summary>
        private void FillExpertRecbContainer()
        {
            if (this.Controls["devExpertControl"] == null)
            {
                Recb_Expert devComponent = new Recb_Expert();
                devComponent.Name = "devExpertControl";
                this.Controls.Add(devComponent);
            }

            this.Controls["devExpertControl"].Visible = _wInterface.actDevInterface.GetDeviceId() > 0;

            (this.Controls["devExpertControl"] as Recb_Expert).FillRecbExpert();
        }



        private void ExpertContainer_VisibleChanged(object sender, EventArgs e)
        {
            // Removes the children only while the control is being disposed; any other visibility
            // change does nothing here.
            if (this.Disposing)
            {
                this.Controls.Clear();
            }
        }

        private void ExpertContainer_Resize(object sender, EventArgs e)
        {
            // Keeps the hosted view covering the container whenever the container's size changes.
            ControlResize();
        }

        /// <summary>  
        /// Sets the size of the child control to fill the client area of the parent control.  
        /// </summary>  
        private void ControlResize()
        {
            // Prüfe auf ungültige Größe  
            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;

            // Item Devicecontrol resizen
            if (this.Controls.Count > 0)
            {
                // Only the first child is placed, which is the single device view added by a fill
                // method; e.g. a client area of 1017 by 631 gives the view that same size at the
                // origin.
                this.Controls[0].Location = new Point(0, 0);
                this.Controls[0].Size = new Size(this.ClientSize.Width, this.ClientSize.Height);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent creates no components, so only the
            // base disposal runs here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the dark background, DPI scaling and the default size of 1017 by 631, and wires the
        /// Load, VisibleChanged and Resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ExpertContainer
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(56, 56, 56);
            this.DoubleBuffered = true;
            this.Name = "ExpertContainer";
            this.Size = new Size(1017, 631);
            this.Load += new EventHandler(this.ExpertContainer_Load);
            this.VisibleChanged += new EventHandler(this.ExpertContainer_VisibleChanged);
            this.Resize += new EventHandler(this.ExpertContainer_Resize);
            this.ResumeLayout(false);
        }
    }
}
