/*
 * Reads and writes ejector parameters over IO-Link ISDU through io_util on dev.MasterPort. Default
 * values come from the ISDU variable descriptions (default_value) and are kept in the shared field
 * defaultEjectorSettings; SetDefaultEjectorSettings refreshes that field and then pushes each
 * value through the per-parameter setters. Each setter or getter picks a fixed ISDU index from
 * EjectorIndex and hands off to a typed helper that encodes the value for writing or decodes it on
 * reading. Reads return 0 or an empty string on any exception, and writes return io_util's result,
 * or -1 when the index is -1.
 */
using System;
using System.Linq;
using System.Text;
using CALDEREN.Description;
using static CALDEREN.Description.GalneRel;
using CALDEREN.Utility;
using static CALDEREN._PARAMETERS;

namespace CALDEREN.Interfaces
{
    internal partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// Fills the shared defaultEjectorSettings field from each variable's default_value, using
        /// 0 (or an empty name) when the variable is not found. With onlyGuidez true, only the
        /// first six fields are refreshed and the rest keep their earlier contents. A conversion
        /// failure, such as a default above 255 for a byte field, is printed and the partly updated
        /// field is returned, so fields after the failing one keep their previous values.
        /// </summary>
        public ProfilEjector GetDefaultEjectorSettings(bool onlyGuidez)
        {
            try
            {
                ST_ISDU_OBJ sT_ISDU_OBJ = io_util.GetISDUVariable("V_Air_saving_function_P0", dev);
                defaultEjectorSettings.airSavingFunktion = Convert.ToByte(Convert.ToByte(sT_ISDU_OBJ == null ? 0 : sT_ISDU_OBJ.default_value));
                sT_ISDU_OBJ = io_util.GetISDUVariable("V_Setpoint_H1_P0", dev);
                defaultEjectorSettings.switchPointSP1 = Convert.ToUInt16(Convert.ToUInt16(sT_ISDU_OBJ == null ? 0 : sT_ISDU_OBJ.default_value));
                sT_ISDU_OBJ = io_util.GetISDUVariable("V_Hysteresis_h1_P0", dev);
                defaultEjectorSettings.resetPointRP1 = Convert.ToUInt16(Convert.ToUInt16(sT_ISDU_OBJ == null ? 0 : sT_ISDU_OBJ.default_value));
                sT_ISDU_OBJ = io_util.GetISDUVariable("V_Setpoint_H2_P0", dev);
                defaultEjectorSettings.switchPointSP2 = Convert.ToUInt16(Convert.ToUInt16(sT_ISDU_OBJ == null ? 0 : sT_ISDU_OBJ.default_value));
                sT_ISDU_OBJ = io_util.GetISDUVariable("V_Hysteresis_h2_P0", dev);
                defaultEjectorSettings.resetPointRP2 = Convert.ToUInt16(Convert.ToUInt16(sT_ISDU_OBJ == null ? 0 : sT_ISDU_OBJ.default_value));
                sT_ISDU_OBJ = io_util.GetISDUVariable("V_Duration_automatic_blow_P0", dev);
                defaultEjectorSettings.durationAutomaticBlow = Convert.ToUInt16(Convert.ToUInt16(sT_ISDU_OBJ == null ? 0 : sT_ISDU_OBJ.default_value));
                if (!onlyGuidez)
                {
                    sT_ISDU_OBJ = io_util.GetISDUVariable("V_Disable_continuous_suction_P0", dev);
                    defaultEjectorSettings.disableContinousSucking = Convert.ToByte(Convert.ToByte(sT_ISDU_OBJ == null ? 0 : sT_ISDU_OBJ.default_value));
                    sT_ISDU_OBJ = io_util.GetISDUVariable("V_Permissible_evacuation_time_t-1_P0", dev);
                    defaultEjectorSettings.PermissibleEvacTime = Convert.ToUInt16(Convert.ToUInt16(sT_ISDU_OBJ == null ? 0 : sT_ISDU_OBJ.default_value));
                    sT_ISDU_OBJ = io_util.GetISDUVariable("V_Permissible_leakage_value_L_P0", dev);
                    defaultEjectorSettings.PermissibleLeakageRate = Convert.ToUInt16(Convert.ToUInt16(sT_ISDU_OBJ == null ? 0 : sT_ISDU_OBJ.default_value));
                    sT_ISDU_OBJ = io_util.GetISDUVariable("V_Profile_Name_P0", dev);
                    // The cast requires default_value to already be a string; any other type
                    // throws and ends up in the catch below.
                    defaultEjectorSettings.ProfilName = (string)((sT_ISDU_OBJ == null) ? string.Empty : sT_ISDU_OBJ.default_value);
                }
                return defaultEjectorSettings;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Convert exception in GetDefaultEjectorSettings: " + ex.Message);
            }
            return defaultEjectorSettings;
        }

        /// <summary>
        /// Every write below goes to the ejector EjectorIndex. Their return codes are not checked, so
        /// one failed write does not stop the later ones.
        /// </summary>
        public void SetDefaultEjectorSettings(int EjectorIndex, bool onlyGuidez)
        {
            // Called only to refresh defaultEjectorSettings, and its return value is ignored. The
            // defaults always come from the _P0 variable names, whatever EjectorIndex is.
            GetDefaultEjectorSettings(onlyGuidez);
            SetAirSavingFunktion(EjectorIndex, defaultEjectorSettings.airSavingFunktion);
            SetResetPointRP2(EjectorIndex, defaultEjectorSettings.resetPointRP2);
            SetSwitchPointSP2(EjectorIndex, defaultEjectorSettings.switchPointSP2);
            SetResetPointRP1(EjectorIndex, defaultEjectorSettings.resetPointRP1);
            SetSwitchPointSP1(EjectorIndex, defaultEjectorSettings.switchPointSP1);
            SetDurationAutomaticBlow(EjectorIndex, defaultEjectorSettings.durationAutomaticBlow);
            // Written whatever onlyGuidez is; when onlyGuidez is true, this field was not
            // refreshed by the call above and holds what it held before.
            SetDisableContinousSucking(EjectorIndex, defaultEjectorSettings.disableContinousSucking);
            if (!onlyGuidez)
            {
                SetPermissibleEvacTime(EjectorIndex, defaultEjectorSettings.PermissibleEvacTime);
                SetPermissibleLeakageRate(EjectorIndex, defaultEjectorSettings.PermissibleLeakageRate);
                SetProfilName(EjectorIndex, defaultEjectorSettings.ProfilName);
            }
        }
        
        /// <summary>
        /// Sends a one-byte buffer to the given index and subindex. An index of -1 skips the write
        /// and returns -1.
        /// </summary>
        public int SetByteParameter(int index, int subindex, byte value)
        {
            byte[] isdu_buffer = { 0 };
            int ret = -1;
            isdu_buffer[0] = value;
            if (index != -1)
                ret = io_util.IOLINK_WritePortIsdu(dev.MasterPort, index, subindex, ref isdu_buffer);
            return ret;
        }
        /// <summary>
        /// Any read or conversion failure yields 0, which callers cannot tell apart from a real 0.
        /// </summary>
        private byte GetByteParameter(int index, int subindex = 0)
        {
            byte ret = 0;
            try
            {
                ret = Convert.ToByte(io_util.IOLINK_ReadIsdu(dev.MasterPort, index, subindex, E_DATA_TYPE.UINT8));
            }
            catch { }
            return ret;
        }

        public int SetUInt16Parameter(int index, int subindex, UInt16 value)
        {
            int ret = -1;
            // BitConverter gives bytes in host order; reversing them on little-endian hosts makes
            // the buffer big-endian, e.g. 300 (0x012C) becomes {0x01, 0x2C}.
            byte[] buffer = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(buffer);
            }
            if (index != -1)
                ret = io_util.IOLINK_WritePortIsdu(dev.MasterPort, index, subindex, ref buffer);
            return ret;
        }
        /// <summary>
        /// Returns 0 on any failure, like the byte reader.
        /// </summary>
        private UInt16 GetUInt16Parameter(int index, int subindex = 0)
        {
            UInt16 ret = 0;
            try
            {
                ret = Convert.ToUInt16(io_util.IOLINK_ReadIsdu(dev.MasterPort, index, subindex, E_DATA_TYPE.UINT16));
            }
            catch { }
            return ret;
        }

        public int SetStringParameter(int index, int subindex, string value)
        {
            // A null or empty value still sends one zero byte rather than an empty buffer.
            byte[] byte_value = { 0 };
            UTF8Encoding encoding = new UTF8Encoding();
            if (!string.IsNullOrEmpty(value))
                byte_value = encoding.GetBytes(value);
            int ret = -1;
            if (index != -1)
                ret = io_util.IOLINK_WritePortIsdu(dev.MasterPort, index, 0, ref byte_value);
            return ret;
        }
        private string GetStringParameter(int index, int subindex = 0)
        {
            string ret = string.Empty;
            try
            {
                // On failure the result stays string.Empty.
                ret = io_util.IOLINK_ReadIsdu(dev.MasterPort, index, subindex, E_DATA_TYPE.STRING);
            }
            catch { }
            return ret;
        }

        /// <summary>
        /// Looks the variable up by name and returns only the first entry of values_ranges, or null
        /// when the variable or its ranges are missing.
        /// </summary>
        public object GetParameterValueRange(string name)
        {
            ST_ISDU_OBJ object_obj = io_util.GetISDUVariable(name, dev, false);
            if (object_obj != null)
            {
                if (object_obj.values_ranges != null)
                {
                    return object_obj.values_ranges[0];
                }
            }
            return null;
        }

        /// <summary>
        /// EjectorIndex 0 selects ISDU index 68; any other value, including negatives, selects 300.
        /// The value is logged to the console before writing.
        /// </summary>
        public int SetAirSavingFunktion(int EjectorIndex, byte value)
        {
            Console.WriteLine("SetAirSavingFunktion: " + value.ToString());
            if (EjectorIndex == 0)
                return SetByteParameter(68, 0, value);
            else
                return SetByteParameter(300, 0, value);
        }
        /// <summary>
        /// Uses the same index choice as the setter: 68 for ejector 0, 300 otherwise.
        /// </summary>
        public byte GetAirSavingFunktion(int EjectorIndex)
        {
            if (EjectorIndex == 0)
                return GetByteParameter(68);
            else
                return GetByteParameter(300);
        }

        /// <summary>
        /// Index 78 for ejector 0, 301 for any other ejector.
        /// </summary>
        public int SetDisableContinousSucking(int EjectorIndex, byte value)
        {
            if (EjectorIndex == 0)
                return SetByteParameter(78, 0, value);
            else
                return SetByteParameter(301, 0, value);
        }
        public byte GetDisableContinousSucking(int EjectorIndex)
        {
            if (EjectorIndex == 0)
                return GetByteParameter(78);
            else
                return GetByteParameter(301);
        }

        /// <summary>
        /// Written as a two-byte big-endian value to index 100 for ejector 0, or 302 otherwise.
        /// </summary>
        public int SetSwitchPointSP1(int EjectorIndex, ushort value)
        {
            if (EjectorIndex == 0)
                return SetUInt16Parameter(100, 0, value);
            else
                return SetUInt16Parameter(302, 0, value);
        }
        /// <summary>
        /// Reads from index 100 for ejector 0, or 302 otherwise, and returns 0 if the read fails.
        /// </summary>
        public ushort GetSwitchPointSP1(int EjectorIndex)
        {
            if (EjectorIndex == 0)
                return GetUInt16Parameter(100);
            else
                return GetUInt16Parameter(302);
        }
        /// <summary>
        /// Ranges are looked up by variable name rather than by index; any ejector other than 0
        /// uses the name with the _E2 suffix.
        /// </summary>
        public object GetSwitchPointSP1Ranges(int EjectorIndex)
        {
            if (EjectorIndex == 0)
                return GetParameterValueRange("V_Setpoint_H1_P0");
            else
                return GetParameterValueRange("V_Setpoint_H1_P0_E2");
        }
    }
}
