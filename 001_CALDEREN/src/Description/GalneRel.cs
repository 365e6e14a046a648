/*
 * Models a device with two ejectors, each with its own outgoing data, incoming data and profile.
 * PdOutClass and PdInClass each hold one object per ejector, and PdInClass also carries an overall
 * device status. Copies come in two depths. The Clone methods use MemberwiseClone, so they share
 * nested ejector objects. PdInCopy builds new ejector objects through GetCopyFromEjector. Equals
 * compares incoming data field by field.
 */
using System;
using System.Collections.Generic;
using CALDEREN.Enums;

namespace CALDEREN.Description
{
    public class GalneRel
    {
        public enum E_RecbType : int
        {
            NC = 1,
            NO = 0
        }

        public enum E_RecbDeviceState : int
        {
            st_green = 0,
            st_yellow = 1,
            st_orange = 2,
            st_red = 3
        }

        /// <summary>
        /// Each second-ejector counterpart ends in _E2 and has a number different from its
        /// first-ejector entry; for example, V_Setpoint_H1_P0 is 0x0064 and V_Setpoint_H1_P0_E2 is
        /// 0x012E.
        /// </summary>
        public enum E_ISDU_Index : int
        {
            V_Blow_off_mode = 0x0045,
            V_ExtDeviceAccessLocks = 0x005A,
            V_Air_saving_function_P0 = 0x0044,
            V_Setpoint_H1_P0 = 0x0064,
            V_Hysteresis_h1_P0 = 0x0065,
            V_Setpoint_H2_P0 = 0x0066,
            V_Hysteresis_h2_P0 = 0x0067,
            V_Disable_continuous_suction_P0 = 0x004E,
            V_Duration_automatic_blow_P0 = 0x006A,
            V_Permissible_evacuation_time_t_1_P0 = 0x006B,
            V_Permissible_leakage_value_L_P0 = 0x006C,
            V_Profile_Name_P0 = 0x0077,
            V_Air_saving_function_P0_E2 = 0x012C,
            V_Setpoint_H1_P0_E2 = 0x012E,
            V_Hysteresis_h1_P0_E2 = 0x012F,
            V_Setpoint_H2_P0_E2 = 0x0130,
            V_Hysteresis_h2_P0_E2 = 0x0131,
            V_Disable_continuous_suction_P0_E2 = 0x012D,
            V_Duration_automatic_blow_P0_E2 = 0x0132,
            V_Permissible_evacuation_time_t_1_P0_E2 = 0x0133,
            V_Permissible_leakage_value_L_P0_E2 = 0x0134,
            V_Profile_Name_P0_E2 = 0x013F,
            V_NC_NO_DeviceType = 0x4650
        }

        /// <summary>
        /// Per-ejector outgoing data made only of value-type fields, so MemberwiseClone yields a
        /// fully separate copy.
        /// </summary>
        public class PdOutEjector : ICloneable
        {
            public bool VacuumOnOff = false;
            public bool BlowOff = false;
            public bool SettingMode = false;
            public bool CMAutoset = false;

            public byte InputPressureEjector = 0;
            public byte ProfileSet = 0;

            public object Clone()
            {
                return this.MemberwiseClone();
            }

        }

        /// <summary>
        /// MemberwiseClone copies only the two references, so a clone shares PdOutEjector1 and
        /// PdOutEjector2 with its source. A change to an ejector field through either object shows
        /// in both.
        /// </summary>
        public class PdOutClass : ICloneable
        {
            public PdOutEjector PdOutEjector1 = new PdOutEjector();
            public PdOutEjector PdOutEjector2 = new PdOutEjector();

            public object Clone()
            {
                return this.MemberwiseClone();
            }

        }

        public class PdInEjector : ICloneable
        {
            public E_RecbDeviceState DeviceStatus = E_RecbDeviceState.st_green;
            public bool SP2PartPresent = false;
            public bool SP1AirSavingFunction = false;
            public bool SP3PartDetached = false;
            public bool CMAutoset = false;
            public ushort Errors = 0;
            public ushort Warnings = 0;
            public ushort Vacuum = 0;

            /// <summary>
            /// Compares all eight fields and stops at the first difference. This overload takes
            /// PdInEjector, not object, so it does not replace object.Equals or GetHashCode. A null
            /// argument throws NullReferenceException at the first comparison.
            /// </summary>
            public bool Equals(PdInEjector obj)
            {
                if (DeviceStatus != obj.DeviceStatus) return false;
                if (SP2PartPresent != obj.SP2PartPresent) return false;
                if (SP1AirSavingFunction != obj.SP1AirSavingFunction) return false;
                if (SP3PartDetached != obj.SP3PartDetached) return false;
                if (CMAutoset != obj.CMAutoset) return false;
                if (Errors != obj.Errors) return false;
                if (Warnings != obj.Warnings) return false;
                if (Vacuum != obj.Vacuum) return false;
                return true;
            }
            public object Clone()
            {
                return this.MemberwiseClone();
            }
        }

        /// <summary>
        /// Incoming data for the whole device: an overall status plus one block per ejector.
        /// </summary>
        public class PdInClass : ICloneable
        {
            public E_RecbDeviceState DeviceStatusOverall = E_RecbDeviceState.st_green;
            public PdInEjector PdInEjector1 = new PdInEjector();
            public PdInEjector PdInEjector2 = new PdInEjector();

            /// <summary>
            /// Returns true only when the overall status and both ejector blocks match field for
            /// field, checked through PdInEjector.Equals.
            /// </summary>
            public bool Equals(PdInClass obj)
            {
                if (DeviceStatusOverall != obj.DeviceStatusOverall) return false;
                if (!PdInEjector1.Equals(obj.PdInEjector1)) return false;
                if (!PdInEjector2.Equals(obj.PdInEjector2)) return false;
                return true;
            }
            /// <summary>
            /// Shallow copy: the clone shares both PdInEjector objects with the source. PdInCopy
            /// gives separate ejector blocks.
            /// </summary>
            public object Clone()
            {
                return this.MemberwiseClone();
            }
            /// <summary>
            /// num 0 selects PdInEjector1; every other value, such as 1, 2 or -1, selects
            /// PdInEjector2. Each field is copied into a new object, so the result shares nothing
            /// with this instance.
            /// </summary>
            public PdInEjector GetCopyFromEjector(int num)
            {
                PdInEjector targetState = new PdInEjector();
                targetState.DeviceStatus = (num == 0) ? PdInEjector1.DeviceStatus : PdInEjector2.DeviceStatus;
                targetState.SP2PartPresent = (num == 0) ? PdInEjector1.SP2PartPresent : PdInEjector2.SP2PartPresent;
                targetState.SP1AirSavingFunction = (num == 0) ? PdInEjector1.SP1AirSavingFunction : PdInEjector2.SP1AirSavingFunction;
                targetState.SP3PartDetached = (num == 0) ? PdInEjector1.SP3PartDetached : PdInEjector2.SP3PartDetached;
                targetState.CMAutoset = (num == 0) ? PdInEjector1.CMAutoset : PdInEjector2.CMAutoset;
                targetState.Errors = (num == 0) ? PdInEjector1.Errors : PdInEjector2.Errors;
                targetState.Warnings = (num == 0) ? PdInEjector1.Warnings : PdInEjector2.Warnings;
                targetState.Vacuum = (num == 0) ? PdInEjector1.Vacuum : PdInEjector2.Vacuum;
                return targetState;
            }
        }
        /// <summary>
        /// use this method to copy from src (here: _obj) to a new dst (here: return value)
        /// </summary>
        /// <param name="_obj">src object</param>
        /// <returns>new destination object</returns>
        public static PdInClass PdInCopy(PdInClass _obj)
        {
            // Starts from a fresh PdInClass, whose default ejector objects are then replaced by
            // the copies below.
            PdInClass targetState = new PdInClass();
            targetState.DeviceStatusOverall = _obj.DeviceStatusOverall;
            // Indexes 0 and 1 pick ejector one and ejector two; _obj must not be null.
            targetState.PdInEjector1 = _obj.GetCopyFromEjector(0);
            targetState.PdInEjector2 = _obj.GetCopyFromEjector(1);
            return targetState;
        }

        public class ProfilEjector
        {
            /// <summary>
            /// Each ejector's profile keeps its own switch and reset points, blow duration, limits
            /// and name.
            /// </summary>
            public byte airSavingFunktion = 0;
            public byte disableContinousSucking = 0;
            public UInt16 switchPointSP1 = 0;
            public UInt16 resetPointRP1 = 0;
            public UInt16 switchPointSP2 = 0;
            public UInt16 resetPointRP2 = 0;
            public UInt16 durationAutomaticBlow = 0;
            public UInt16 PermissibleEvacTime = 0;
            public UInt16 PermissibleLeakageRate = 0;
            public string ProfilName = string.Empty;
        }
        public class Profile
        {
            public E_WP_STATE u8_Busy { get; set; }
            /// <summary>
            /// Fixed at two entries, both created here, so profEjectors[0] and profEjectors[1] are
            /// set on every new Profile.
            /// </summary>
            public ProfilEjector[] profEjectors = new ProfilEjector[2] { new ProfilEjector(), new ProfilEjector() };
            public string strComment = string.Empty;
            public string strAppSpecTag = string.Empty;
        }

        /// <summary>
        /// PdOut and PdOut_last are distinct objects from the start. Assigning one to the other
        /// would make them share the same ejector blocks.
        /// </summary>
        public PdOutClass PdOut = new PdOutClass();
        public PdOutClass PdOut_last = new PdOutClass();
        public PdInClass PdIn = new PdInClass();

        /// <summary>
        /// Auto-property that stays zero until set. Nothing in this class ties it to the two
        /// ejector blocks that every instance holds.
        /// </summary>
        public uint EjectorsCount { get; set; }

        public readonly Dictionary<string, int> wp_index_dict = new Dictionary<string, int>();
    }
}
