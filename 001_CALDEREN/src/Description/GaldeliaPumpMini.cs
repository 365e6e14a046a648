/*
 * Models a smaller pump variant that has EPC-select and device-state enums numbered like
 * GaldeliaPump's, plus freedrive flags. Read-side values sit in plain fields. Outgoing values sit
 * in GaldeliaPumpMini_PdOut, held twice as PdOut and PdOut_last in separate instances. Profile
 * carries setpoints, timing limits and name strings.
 */
using CALDEREN.Enums;
using System;
using System.Collections.Generic;

namespace CALDEREN.Description
{
    public class GaldeliaPumpMini
    {
        /// <summary>
        /// Same numbering as GaldeliaPump.E_PumpEpcSelect, but a distinct type, so converting
        /// between the two needs a cast through int.
        /// </summary>
        public enum E_PumpEpcSelect : int
        {
            epc00 = 0,
            epc01 = 1,
            epc10 = 2,
            epc11 = 3
        }

        public enum E_PumpDeviceState : int
        {
            st_green = 0,
            st_yellow = 1,
            st_orange = 2,
            st_red = 3
        }

        /// <summary>
        /// Unlike GaldeliaPump.Profile, there is no ctr or SpeedSPE field.
        /// </summary>
        public class Profile
        {
            public E_WP_STATE u8_Busy { get; set; }
            public UInt16 SetPointH1 = 0;
            public UInt16 SetPointH2 = 0;
            public UInt16 HystereseH2 = 0;
            public UInt16 DurationDropOff = 0;
            public UInt16 PermissibleEvacTime = 0;
            public UInt16 PermissibleLeakageRate = 0;
            public string ProfilName = string.Empty;
            public string strComment = string.Empty;
            public string strAppSpecTag = string.Empty;
        }
        /// <summary>
        /// Freedrive_desired and Freedrive_activated are independent booleans; nothing in this
        /// class keeps them equal.
        /// </summary>
        public bool Freedrive_activated = false;
        public bool Freedrive_desired = false;
        /// <summary>
        /// EPC_Value_2 is 16 bits wide and EPC_Value_1 only 8, matching the widths in GaldeliaPump.
        /// </summary>
        public UInt16 EPC_Value_2 = 0;
        public byte EPC_Value_1 = 0;
        public byte Device_Status = 0;
        public bool Signal_H3 = false;
        public bool EPC_Select_Ack = false;
        public bool CM_Autoset_Ack = false;
        public bool Control_Mode = false;
        public bool Signal_H1 = false;
        public bool Signal_H2 = false;
        public GaldeliaPumpMini_PdOut PdOut = new GaldeliaPumpMini_PdOut();
        public GaldeliaPumpMini_PdOut PdOut_last = new GaldeliaPumpMini_PdOut();
        public readonly Dictionary<string, int> wp_index_dict = new Dictionary<string, int>();

        /// <summary>
        /// Outgoing data. Compared with GaldeliaPump_PdOut, it adds robot warning and error flags,
        /// a freedrive enable and an H2 demand byte.
        /// </summary>
        public class GaldeliaPumpMini_PdOut
        {
            public bool Set_Warning_Robot = false;
            public bool Set_Error_Robot = false;
            public bool Freedrive_enable = false;
            public byte H2_Demand = 0;

            /// <summary>
            /// ushort here, whereas GaldeliaPump_PdOut.Vacuum_Demand is a byte. Values above 255
            /// only fit in this one.
            /// </summary>
            public ushort Vacuum_Demand = 0;
            public byte Profile_Set = 0;
            public byte EPC_Select = 0;
            public bool CM_Autoset = false;
            public bool Ctrl_Mode = false;
            public bool Drop_Off = false;
            public bool Vacuum = false;
        }

    }
}
