/*
 * Splits a long into signed 16-bit words and holds shared drawing colors for the layout controls.
 */
using System;
using System.Text;

namespace CALDEREN.Constants
{
    public static partial class LayoutConstants
    {
        /// <summary>
        /// On a little-endian machine this reads bits 0–15 as a signed short, so 0xFFFF gives -1,
        /// not 65535.
        /// </summary>
        public static int GetLOWORD(long x)
        {
            return Convert.ToInt32(BitConverter.ToInt16(BitConverter.GetBytes(x), 0));
        }
        /// <summary>
        /// Same idea for bits 16–31, after the shift.
        /// </summary>
        public static int GetHIWORD(long x)
        {
            return Convert.ToInt32(BitConverter.ToInt16(BitConverter.GetBytes(x>>16), 0)); 
        }

        public static System.Drawing.Color clrDenied = System.Drawing.Color.FromArgb(245, 116, 95);
        public static System.Drawing.Color clrInit = System.Drawing.Color.FromArgb(248, 184, 110);
        //exotic colors

        public static System.Drawing.Color clrGreyblue = System.Drawing.Color.FromArgb(140, 149, 173);
        public static System.Drawing.Color clrDarkGray = System.Drawing.Color.FromArgb(34, 34, 34);
    }
}
