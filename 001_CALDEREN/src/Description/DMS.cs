/*
 * Holds a device's measured and status values as plain public fields. Nothing here computes them,
 * and all start at zero or false on construction.
 */
using System;
using System.Collections.Generic;

namespace CALDEREN.Description
{
    public class DMS
    {
        public readonly Dictionary<string, int> wp_index_dict = new Dictionary<string, int>();
        public UInt32 ErrorRegister;
        public Int32 i32_meas_subs_value;
        public sbyte scale;
        public bool SSC11;
        public bool SSC12;
        public bool SSC11_window_underrun;
        public bool SSC11_window_overrun;
        public bool SSC12_window_underrun;
        public bool SSC12_window_overrun;
        public bool error;
        public bool CSC;
        public DMS()
        {

        }
    }
}
