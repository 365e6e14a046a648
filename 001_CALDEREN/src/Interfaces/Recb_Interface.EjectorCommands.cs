/*
 * Routes ejector commands to the device's output process data and to listeners. Each Set method
 * for an ejector writes one field on dev.pd.PdOut for the chosen ejector, calls Write_PDU only
 * when a device is attached, and then raises its matching event if a handler is subscribed.
 * SetProfile has no event. The last three methods only forward notifications to their events.
 */
using CALDEREN.Description;

namespace CALDEREN.Interfaces
{
    partial class Recb_Interface:IDeviceInterface,IWorkPieceInterface
    {
        public void SetDrop(bool on_off, int index)
        {
            if (dev != null)
            {
                // Index 0 selects ejector 1. Any other value, such as 1 or -3, writes ejector 2,
                // so an out-of-range index does not fail.
                if (index == 0)
                {
                    dev.pd.PdOut.PdOutEjector1.BlowOff = on_off;
                }
                else
                {
                    dev.pd.PdOut.PdOutEjector2.BlowOff = on_off;
                }
                // Write_PDU runs inside the null check, once after the single field change, so it
                // is never called without a device.
                Write_PDU();
            }
            // The event is raised outside the dev check, so handlers are notified even when no
            // device is attached.
            if (onSetDropEvent != null)
            {
                this.onSetDropEvent(on_off, index);
            }
        }

        public void SetProfile(byte profile, int index)
        {
            if (dev != null)
            {
                // Only 1 stays 1. Any other byte, such as 2 or 255, becomes 0 before it is stored.
                profile = (profile == 1) ? (byte)1 : (byte)0;
                if (index == 0)
                {
                    dev.pd.PdOut.PdOutEjector1.ProfileSet = profile;
                }
                else
                {
                    dev.pd.PdOut.PdOutEjector2.ProfileSet = profile;
                }
                Write_PDU();
            }
        }

        public void SetCtrlMode(bool on_off, int index)
        {
            if (dev != null)
            {
                if (index == 0)
                {
                    dev.pd.PdOut.PdOutEjector1.SettingMode = on_off;
                }
                else
                {
                    dev.pd.PdOut.PdOutEjector2.SettingMode = on_off;
                }
                Write_PDU();
            }
            if (onSetCtrlModeEvent != null)
            {
                this.onSetCtrlModeEvent(on_off, index);
            }
        }

        public void SetCMAutoset(bool on_off, int index)
        {
            if (dev != null)
            {
                if (index == 0)
                {
                    dev.pd.PdOut.PdOutEjector1.CMAutoset = on_off;
                }
                else
                {
                    dev.pd.PdOut.PdOutEjector2.CMAutoset = on_off;
                }
                Write_PDU();
            }
            if (onSetCMAutosetEvent != null)
            {
                this.onSetCMAutosetEvent(on_off, index);
            }
        }

        public void SetDeviceStateChanged()
        {
            if (onDeviceStateChangedEvent != null)
            {
                this.onDeviceStateChangedEvent();
            }
        }

        public void SetStartNewWorkPieceSettings(int param1)
        {
            // param1 is not passed on, because the handler takes no arguments.
            if (onStartNewWorkPieceSettings != null) this.onStartNewWorkPieceSettings();
        }

        public void DeviceModeChanged(int i)
        {
            if (onDeviceModeChangedEvent != null)
            {
                this.onDeviceModeChangedEvent(i);
            }
        }
    }
}
