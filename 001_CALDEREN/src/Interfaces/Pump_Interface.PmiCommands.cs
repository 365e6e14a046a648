/*
 * Sets output fields of a pump's IO-Link process data and raises a matching event for each setter.
 * When dev is null, only the event fires. Each setter changes one field of dev.pd.PdOut, then
 * calls Write_PDU to send it. SetH2Demand also writes the demand as an ISDU. The lookup methods
 * read value lists from the device's IODD datatypes by text id through GetDataTypeIfExists. They
 * return an empty list or "no text" when the datatype is missing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Description;
using CALDEREN.Utility;
using CALDEREN.Enums;
using System.ComponentModel.Design.Serialization;

namespace CALDEREN.Interfaces
{
    public partial class Pump_Interface : IDeviceInterface, IWorkPieceInterface
    {
        public void SetH2Demand(Int64 iH2Demand, int param2)
        {
            if (dev != null)
            {
                if (dev.Profile == E_DEVICE_PROFILES.PUMP_PMI)
                {
                    // The process-data byte holds tenths of the demand, masked to 8 bits. For
                    // example, 1234 becomes 123.4f, which is truncated to 123.
                    dev.pd.PdOut.H2_Demand = (byte)(((int)(iH2Demand / 10.0f)) & 0xfF);
                    Write_PDU();
                }

                // The demand goes to a ushort by way of float. The bytes are reversed on
                // little-endian hosts so the ISDU gets them most significant first: 1234 gives
                // {0xD2,0x04}, which is sent as {0x04,0xD2}. This write runs for any profile, not
                // only PUMP_PMI.
                byte[] intBytes = BitConverter.GetBytes((ushort)(float)iH2Demand);
                if (BitConverter.IsLittleEndian)
                    Array.Reverse(intBytes);

                // Writes to ISDU index 0x66, subindex 0, on the device's master port.
                int oderr = io_util.IOLINK_WritePortIsdu(dev.MasterPort, 0x66, 0, ref intBytes);
            }

            // Fires even when dev is null, with the demand cast to int.
            onSetH2DemandEvent?.Invoke((int)iH2Demand, 0);
        }

        public void SetFreedriveEnable(Int32 on_off)
        {
            if (dev != null)
            {
                if (dev.Profile == E_DEVICE_PROFILES.PUMP_PMI)
                {
                    // Any nonzero on_off enables freedrive. Only 0 disables it.
                    dev.pd.PdOut.Freedrive_enable = ((on_off == 0) ? false : true);
                    Write_PDU();
                }
            }

            onSetFreedriveEnableEvent?.Invoke(on_off);
        }

        public void SetErrorRobot(Int32 on_off)
        {
            if (dev != null)
            {
                // Unlike freedrive, this field is written for any device profile.
                dev.pd.PdOut.Set_Error_Robot = ((on_off == 0) ? false : true);
                Write_PDU();
            }

            onSetErrorRobotEvent?.Invoke(on_off);
        }

        public void SetWarningRobot(Int32 on_off)
        {
            if (dev != null)
            {
                dev.pd.PdOut.Set_Warning_Robot = ((on_off == 0) ? false : true);
                Write_PDU();
            }

            onSetWarningRobotEvent?.Invoke(on_off);
        }

        /// <summary>
        /// Returns E_DEVICE.NONE when no device is attached.
        /// </summary>
        public E_DEVICE GetDeviceIdMasked()
        {
            if (dev != null)
                return dev.DeviceIdMasked;
            else
                return E_DEVICE.NONE;
        }

        #region helper_functions

        /// <summary>
        /// Returns null at the first missing link (device, ISDU data, datatype list, or an empty
        /// list). Otherwise returns the first datatype whose s_textid matches exactly.
        /// </summary>
        private Datatypes GetDataTypeIfExists(string typeName)
        {
            if (dev == null)
                return null;
            else if (dev._isdu == null)
                return null;
            else if (dev._isdu.devDataTypes == null)
                return null;
            else if (dev._isdu.devDataTypes.Count == 0)
                return null;

            Datatypes retValue = dev._isdu.devDataTypes.FirstOrDefault(p => p.s_textid == typeName);
            if (retValue != null)
            {
                return retValue;
            }
            else
                return null;

        }

        #endregion

        public List<uint> GetEpcSelect()
        {
            List<uint> profileList = new List<uint>();

            Datatypes dt = GetDataTypeIfExists("DT_EPC_Select");

            if (dt != null)
            {
                if (dt.Datatype_SingleValues.Count > 0)
                {
                    foreach (AbstractValueT av in dt.Datatype_SingleValues)
                    {
                        // Each single value is added as a uint, in the order the datatype stores
                        // them.
                        profileList.Add((uint)(av as UIntegerValueT).value);
                    }
                }
            }

            return profileList;
        }

        public List<uint> GetProfileSet()
        {
            List<uint> profileList = new List<uint>();

            Datatypes dt = GetDataTypeIfExists("DT_Profile_Set");

            if (dt != null)
            {
                if (dt.Datatype_SingleValues.Count > 0)
                {
                    foreach (AbstractValueT av in dt.Datatype_SingleValues)
                    {
                        // An empty list comes back when DT_Profile_Set is absent or has no single
                        // values.
                        profileList.Add((uint)(av as UIntegerValueT).value);
                    }
                }
            }

            return profileList;
        }

        public string GetDiagnosisText()
        {
            String retValue = "no text";

            Datatypes dt = GetDataTypeIfExists("DT_Device_Status");

            if (dt != null)
            {
                if (dt.Datatype_SingleValues.Count > 0)
                {
                    // Picks the single value equal to the current _Device_Status and looks up its
                    // text id in the IODD text dictionary.
                    AbstractValueT singleValueT = dt.Datatype_SingleValues.FirstOrDefault(p => (p as UIntegerValueT).value == _Device_Status);

                    if (singleValueT != null)
                    {
                        retValue = dev._iodd.GetTextFromDictionary((singleValueT as UIntegerValueT).Name.textId);
                    }
                }
            }

            return retValue;
        }

        public void InitPumpForGuide()
        {
            if (dev != null)
            {
                // All guide defaults are set before a single Write_PDU, so they go out together.
                dev.pd.PdOut.EPC_Select = 0;
                dev.pd.PdOut.Vacuum = false;
                dev.pd.PdOut.Profile_Set = (byte)0;
                dev.pd.PdOut.Ctrl_Mode = false;
                dev.pd.PdOut.CM_Autoset = false;
                dev.pd.PdOut.Drop_Off = false;
                Write_PDU();
            }

            // Cleared even when no device is attached, so the local selection always returns to 0
            // before the event fires.
            EPC_Value_Selection = 0;

            if (onInitDeviceForGuideEvent != null)
            {
                onInitDeviceForGuideEvent.Invoke();
            }
        }
    }
}
