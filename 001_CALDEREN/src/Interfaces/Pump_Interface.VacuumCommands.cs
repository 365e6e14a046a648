using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CALDEREN.Interfaces
{
    public partial class Pump_Interface : IDeviceInterface, IWorkPieceInterface
    {

        /// <summary>
        /// Raises the automatic-time event with the caller's value when it has subscribers; like
        /// the other relays down to SetRawOututs, it writes nothing to the device.
        /// </summary>
        public void SetAutomaticTime(int i)
        {
            if (onAutomaticTimeChangeEvent != null)
            {
                onAutomaticTimeChangeEvent(i);
            }
        }

        public void DeviceModeChanged(int i)
        {
            if (onDeviceModeChangedEvent != null)
            {
                onDeviceModeChangedEvent(i);
            }
        }

        public void SetDeviceStateChanged()
        {
            if (onDeviceStateChangedEvent != null)
            {
                onDeviceStateChangedEvent();
            }
        }

        public void SetRawInputs(byte[] IO)
        {
            if (onNewInputsEvent != null)
            {
                onNewInputsEvent(IO);
            }
        }

        public void SetRawOututs(byte[] IO)
        {
            if (onNewOutputsEvent != null)
            {
                onNewOutputsEvent(IO);
            }
        }

        /// <summary>
        /// Does nothing without a device, not even raising an event. With one, it sets the vacuum
        /// bit in the output process data, sends it with Write_PDU, and only then raises the on or
        /// off event.
        /// </summary>
        public void SetVacuumCmd(bool bOn)
        {
            if (dev != null)
            {
                        if (bOn)
                        {
                            dev.pd.PdOut.Vacuum = true;
                            Write_PDU();
                            if (onVacuumOnEvent != null)
                            {
                                onVacuumOnEvent();
                            }
                        }
                        else
                        {
                            dev.pd.PdOut.Vacuum = false;
                            Write_PDU();
                            if (onVacuumOffEvent != null)
                            {
                                onVacuumOffEvent();
                            }
                        }
            }

        }

        public void SetEpcSelection(int epc_selection)
        {
            if (dev != null)
            {
                // Only 0 to 3 are stored. Any other value leaves EPC_Select as it was, but
                // Write_PDU still resends the current output data.
                switch (epc_selection)
                {
                    case 0:
                        dev.pd.PdOut.EPC_Select = 0;
                        break;
                    case 1:
                        dev.pd.PdOut.EPC_Select = 1;
                        break;
                    case 2:
                        dev.pd.PdOut.EPC_Select = 2;
                        break;
                    case 3:
                        dev.pd.PdOut.EPC_Select = 3;
                        break;
                    default:
                        break;
                }
                Write_PDU();
            }


            // EPC_Value_Selection is updated only when the event has subscribers. The event fires
            // even without a device.
            if (onEpcSelectEvent != null)
            {
                EPC_Value_Selection = (byte)epc_selection;
                onEpcSelectEvent(epc_selection);
            }
        }


        public void SetProfil(int profil)
        {
            if (dev != null)
            {
                // Only the low byte is kept, so 300 (0x12C) is sent as 44 (0x2C).
                dev.pd.PdOut.Profile_Set = (byte)(profil & 0xff);
                Write_PDU();
            }

            if (onSetProfilEvent != null)
            {
                onSetProfilEvent(profil);
            }
        }

        public void SetDrop(int on_off)
        {
            if (dev != null)
            {
                // Any nonzero value turns the flag on, so 2 or -1 count as on.
                dev.pd.PdOut.Drop_Off = (on_off == 0) ? false : true;
                Write_PDU();
            }

            if (onSetDropEvent != null)
            {
                onSetDropEvent(on_off);
            }
        }

        public void SetCtrlMode(int on_off)
        {
            if (dev != null)
            {
                dev.pd.PdOut.Ctrl_Mode = (on_off == 0) ? false : true;
                Write_PDU();

                // Besides the process-data bit, the raw value goes out as a one-byte ISDU write to
                // index 0x4e, subindex 0. The byte cast keeps only the low 8 bits of on_off.
                byte[] Val = new byte[] { (byte)on_off };
                io_util.IOLINK_WritePortIsdu(dev.MasterPort, 0x4e, 0x0, ref Val);
            }

            if (onSetCtrlModeEvent != null)
            {
                onSetCtrlModeEvent(on_off);
            }

        }

        public void SetCMAutoset(int on_off)
        {
            if (dev != null)
            {

                dev.pd.PdOut.CM_Autoset = (on_off == 0) ? false : true;
                Write_PDU();
            }

            if (onSetCMAutosetEvent != null)
            {
                onSetCMAutosetEvent(on_off);
            }
        }

        public void SetVacuumDemand(long iVacuumDemand, int param2)
        {
            if (dev != null)
            {
                // Process data carries the demand divided by ten and truncated, then masked to one
                // byte. For example, 855 gives 85.5, which is sent as 85, and 3000 gives 300,
                // which is sent as 44.
                dev.pd.PdOut.Vacuum_Demand = (byte)(((int)(iVacuumDemand / 10.0f)) & 0xff);
                Write_PDU();

                // A positive param2 also writes the full value as a 16-bit ISDU. It is
                // byte-swapped on little-endian hosts so the high byte goes first: 855 (0x0357) is
                // sent as {0x03, 0x57}.
                if (param2 > 0)
                {
                    byte[] Val = BitConverter.GetBytes((UInt16)iVacuumDemand);
                    if (BitConverter.IsLittleEndian)
                    {
                        Array.Reverse(Val);
                    }

                    io_util.IOLINK_WritePortIsdu(dev.MasterPort, 0x64, 0x0, ref Val);
                }
            }

            if (onSetVacuumDemandEvent != null)
            {
                // The event always gets 0 as its second argument, whatever param2 was.
                onSetVacuumDemandEvent((int)iVacuumDemand, 0);
            }
        }
    }
}
