/*
 * Models a pump device as read-side signal fields, an outgoing data block and a profile of
 * setpoints. PdOut and PdOut_last are separate instances, so writing one leaves the other
 * unchanged until something assigns it. Profile groups setpoints, timing limits and name strings.
 */
using CALDEREN.Enums;
using System;
using System.Collections.Generic;

namespace CALDEREN.Description
{
    public class GaldeliaPump
    {
        /// <summary>
        /// The digits in each name are the value written in two binary digits; for example, epc10 =
        /// 2.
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

        public class Profile
        {
            public E_WP_STATE u8_Busy { get; set; }
            public byte ctr = 0;
            public UInt16 SetPointH1 = 0;
            public byte SpeedSPE = 0;
            public UInt16 SetPointH2 = 0;
            public UInt16 HystereseH2 = 0;
            public UInt16 DurationDropOff = 0;
            public UInt16 PermissibleEvacTime = 0;
            public UInt16 PermissibleLeakageRate = 0;
            public string ProfilName = string.Empty;
            public string strComment = string.Empty;
            public string strAppSpecTag = string.Empty;
        }
        public bool Signal_H2 = false;
        public bool Signal_H1 = false;
        public bool Control_Mode = false;
        public bool CM_Autoset_Ack = false;
        public bool EPC_Select_Ack = false;
        public bool Signal_H3 = false;
        public byte Device_Status = 0;
        /// <summary>
        /// EPC_Value_1 is one byte wide and EPC_Value_2 two bytes, so only the second can hold
        /// values above 255.
        /// </summary>
        public byte EPC_Value_1 = 0; 
        public ushort EPC_Value_2 = 0;
        public GaldeliaPump_PdOut PdOut = new GaldeliaPump_PdOut();
        public GaldeliaPump_PdOut PdOut_last = new GaldeliaPump_PdOut();
        public readonly Dictionary<string, int> wp_index_dict = new Dictionary<string, int>();

        public class GaldeliaPump_PdOut
        {
            public bool Vacuum = false;
            public bool Drop_Off = false;
            public bool Ctrl_Mode = false;
            public bool CM_Autoset = false;
            /// <summary>
            /// Byte-wide selector; the E_PumpEpcSelect values 0 to 3 fit after a cast to byte.
            /// </summary>
            public byte EPC_Select = 0;
            public byte Profile_Set = 0;
            public byte Vacuum_Demand = 0;
        }
    }
}
