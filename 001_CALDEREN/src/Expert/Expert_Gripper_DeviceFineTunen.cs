/*
 * Hosts the gripper monitor control across the whole panel and ties it to the shared
 * Gripper_Interface instance. Load relabels every language-aware child, subscribes
 * onDeviceStateChanged to the device-state event and refreshes once. Later state events refresh
 * only while the control is visible and not disposing. The subscription is removed either from
 * VisibleChanged during disposal, which also disposes the hosted monitor, or from the Disposed
 * handler.
 */
using System;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Utility;
using CALDEREN.Expert;

namespace CALDEREN.Expert
{
    public partial class Expert_Gripper_DeviceFineTunen : UserControl, ILanguageChangable
    {
        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        private languages _lang = languages.GetInstance();

        public void ChangeFormLanguage()
        {
            foreach (Control ctrl in Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
            // The monitor control sits inside the table panel, not directly in Controls, so this
            // second pass is the one that reaches it.
            foreach (Control ctrl in tl_ExpertDevice.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
        }

        public Expert_Gripper_DeviceFineTunen()
        {
            InitializeComponent();
            tl_ExpertDevice.DoubleBuffered(true);
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _gripperInterface.onDeviceStateChangedEvent -= new Gripper_Interface.EventSomethigChanged(onDeviceStateChanged);
        }

        private void Expert_Gripper_DeviceFineTunen_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            _gripperInterface.onDeviceStateChangedEvent += new Gripper_Interface.EventSomethigChanged(onDeviceStateChanged);
            UpdateView();
        }

        private void onDeviceStateChanged(int param1, int param2)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
        }

        private void UpdateView()
        {
        }

        private void Expert_Gripper_DeviceFineTunen_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Disposing)
            {
                // A fresh delegate still matches the one added in Load, because delegates compare
                // by target and method.
                _gripperInterface.onDeviceStateChangedEvent -= new Gripper_Interface.EventSomethigChanged(onDeviceStateChanged);
                GripperMonitorFineTunenCtrl.Dispose();
            }
        }
    }
}
