/*
 * Maps named ejector settings onto numbered device parameters and passes each read or write to the
 * typed Set/Get parameter helpers of this partial class. Most accessors take an ejector index.
 * Index 0 selects the first parameter block (101 to 119), and any other value selects the second
 * block (303 to 319), so indices 1, 2 or -1 all reach the second ejector. Setters return the
 * helper's int result unchanged, and getters return its typed value. SetNFCRights and GetRecbType
 * depend on the shared dev field and catch exceptions, logging them to the console instead of
 * passing them on.
 */
using System;
using CALDEREN.Description;
using CALDEREN.Utility;
using CALDEREN.Enums;



namespace CALDEREN.Interfaces
{
    internal partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {
        // Singleton instance
        private static readonly Recb_Interface instance = new Recb_Interface();

        #region Parameter Access
        /// <summary>
        /// Reset point RP1 of the first pulse.
        /// Resolution 1 ms
        /// </summary>
        public int SetResetPointRP1(int EjectorIndex, ushort value)
        {
            // Example: index 0 writes parameter 101, subindex 0, and index 1 writes 303, subindex
            // 0. Most accessors below use this same 0-or-other split with subindex 0.
            if(EjectorIndex == 0)
            {
                return SetUInt16Parameter(101, 0, value);
            }
            else
            {
                return SetUInt16Parameter(303, 0, value);
            }
        }
        /// <summary>
        /// Reads the same parameter number that SetResetPointRP1 writes for the given index, so
        /// values written and read for one ejector stay paired.
        /// </summary>
        public UInt16 GetResetPointRP1(int EjectorIndex)
        {
            if (EjectorIndex == 0)
            {
                return GetUInt16Parameter(101, 0);
            }
            else
            {
                return GetUInt16Parameter(303, 0);
            }
        }

        /// <summary>
        /// Switch point 2 indicates the opening time of the valve per event.
        /// </summary>
        public int SetSwitchPointSP2(int EjectorIndex, ushort value)
        {
            if (EjectorIndex == 0)
            {
                return SetUInt16Parameter(102, 0, value);
            }
            else
            {
                return SetUInt16Parameter(304, 0, value);
            }
        }
        public UInt16 GetSwitchPointSP2(int EjectorIndex)
        {
            if (EjectorIndex == 0)
            {
                return GetUInt16Parameter(102, 0);
            }
            else
            {
                return GetUInt16Parameter(304, 0);
            }
        }

        /// <summary>
        /// Reset point RP2, all pulses except the first.
        /// Resolution 1 ms.
        /// </summary>
        public int SetResetPointRP2(int EjectorIndex, ushort value)
        {
            if (EjectorIndex == 0)
            {
                return SetUInt16Parameter(103, 0, value);
            }
            else
            {
                return SetUInt16Parameter(305, 0, value);
            }
        }
        public UInt16 GetResetPointRP2(int EjectorIndex)
        {
            if (EjectorIndex == 0)
            {
                return GetUInt16Parameter(103, 0);
            }
            else
            {
                return GetUInt16Parameter(305, 0);
            }
        }

        /// <summary>
        ///  The period in which the ejector is being run automatically should be entered here.
        /// </summary>
        public int SetDurationAutomaticBlow(int EjectorIndex, ushort value)
        {
            if (EjectorIndex == 0)
            {
                return SetUInt16Parameter(106, 0, value);
            }
            else
            {
                return SetUInt16Parameter(306, 0, value);
            }
        }
        public ushort GetDurationAutomaticBlow(int EjectorIndex)
        {
            if (EjectorIndex == 0)
            {
                return GetUInt16Parameter(106, 0);
            }
            else
            {
                return GetUInt16Parameter(306, 0);
            }
        } 
        /// <summary>
        /// The allowed range is looked up by parameter name rather than number, and the second
        /// ejector uses the name with the _E2 suffix. The result is dynamic, so member access on it
        /// is checked only at run time.
        /// </summary>
        public dynamic GetDurationAutomaticBlowRanges(int EjectorIndex)
        {
            if (EjectorIndex == 0)
            {
                return GetParameterValueRange("V_Duration_automatic_blow_P0");
            }
            else
            {
                return GetParameterValueRange("V_Duration_automatic_blow_P0_E2");
            }
        }

        /// <summary>
        /// Permissible evacuation time Tmax
        /// Resolution 1 ms
        /// </summary>
        public int SetPermissibleEvacTime(int EjectorIndex, ushort value)
        {
            // Tmax is held as a ushort, so values range from 0 to 65535, that is up to 65535 ms at
            // the 1 ms resolution.
            if (EjectorIndex == 0)
            {
                return SetUInt16Parameter(107, 0, value);
            }
            else
            {
                return SetUInt16Parameter(307, 0, value);
            }
        }
        public UInt16 GetPermissibleEvacTime(int EjectorIndex)
        {
            if (EjectorIndex == 0)
            {
                return GetUInt16Parameter(107, 0);
            }
            else
            {
                return GetUInt16Parameter(307, 0);
            }
        }

        /// <summary>
        /// Permissible leakage rate of the system.
        /// </summary>
        public int SetPermissibleLeakageRate(int EjectorIndex, ushort value)
        {
            if (EjectorIndex == 0)
            {
                return SetUInt16Parameter(108, 0, value);
            }
            else
            {
                return SetUInt16Parameter(308, 0, value);
            }
        }

        public UInt16 GetPermissibleLeakageRate(int EjectorIndex)
        {
            if (EjectorIndex == 0)
            {
                return GetUInt16Parameter(108, 0);
            }
            else
            {
                return GetUInt16Parameter(308, 0);
            }
        }

        /// <summary>
        /// The profile name is a string parameter, 119 for index 0 and 319 otherwise, and the value
        /// is passed unchanged to SetStringParameter.
        /// </summary>
        public int SetProfilName(int EjectorIndex, string value)
        {
            if (EjectorIndex == 0)
            {
                return SetStringParameter(119, 0, value);
            }
            else
            {
                return SetStringParameter(319, 0, value);
            }
        }
        public string GetProfilName(int EjectorIndex)
        {
            if (EjectorIndex == 0)
            {
                return GetStringParameter(119, 0);
            }
            else
            {
                return GetStringParameter(319, 0);
            }
        }

        /// <summary>
        /// OFF = 0
        /// ON module = 1
        /// ON all = 2
        /// </summary>
        public int SetBlowOffMode(int EjectorIndex, byte value)
        {
            // Both branches write parameter 69, so the blow-off mode is the same whatever ejector
            // index is passed.
            if (EjectorIndex == 0)
            {
                return SetByteParameter(69, 0, value);
            }
            else
            {
                return SetByteParameter(69, 0, value);
            }
        }
        public byte GetBlowOffMode(int EjectorIndex)
        {
            if (EjectorIndex == 0)
            {
                return GetByteParameter(69, 0);
            }
            else
            {
                return GetByteParameter(69, 0);
            }
        }
        /// <summary>
        /// Writes 1 to byte parameter 90 when nfc_disable is true and 0 when it is false, and the
        /// result of SetByteParameter is discarded.
        /// </summary>
        public void SetNFCRights(bool nfc_disable)
        {
            try {
                // When dev is null nothing is written and the caller gets no sign of it.
                if (dev != null)
                    SetByteParameter(90, 0, (nfc_disable) ? (byte)1 : (byte)0);
            }
            catch (Exception _e)
            {
                // Failures are only logged, so the caller cannot tell whether the write happened.
                Console.WriteLine("SetNFCRights exception: " + _e.Message);
            }
        }
        #endregion

        #region device API functions

        public Description.GalneRel.E_RecbType GetRecbType()
        {
            // NC is the fallback returned when the read throws, so a failed read and a real NC
            // reading look the same to the caller.
            Description.GalneRel.E_RecbType retval = Description.GalneRel.E_RecbType.NC;
            try
            {
                // Reads ISDU index 18000, subindex 0, as UINT8 from the device's master port.
                // Convert.ToByte throws if the value is outside 0 to 255, and any exception,
                // including one from a null dev, leaves retval at NC.
                retval = (Description.GalneRel.E_RecbType)Convert.ToByte(io_util.IOLINK_ReadIsdu(dev.MasterPort, 18000, 0, E_DATA_TYPE.UINT8));
                // Any value other than NC is logged as NO.
                if (retval == Description.GalneRel.E_RecbType.NC)
                    Console.WriteLine("GetRecbType Type: E_RecbType.NC");
                else
                    Console.WriteLine("GetRecbType Type: E_RecbType.NO");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Preps Old Version RESB. GetRecbType exception: " + ex.Message);
            }
            return retval;
        }
        #endregion
    }
}
