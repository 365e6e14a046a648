/*
 * Static wrapper around one shared MotoConnect instance that queries the connected controller's
 * mode, cycle and play status and reads or writes I/O addresses. CheckControlMode combines the
 * mode and play-status queries into one E_CONTROL_MODES value.
 */
using System.Windows.Forms;
using SOLTEREL.Enums;

namespace SOLTEREL.Utilitys
{
    public static class GarnerexCommunication
    {
        /// <summary>
        /// Created once when the class is first used and shared by every method.
        /// </summary>
        public static MotoConnectCSU.MotoConnect motoConnect = new MotoConnectCSU.MotoConnect();

        public static bool GarnerexInLocalTeachMode()
        {
            short mode, remote;
            motoConnect.YppGetMode(out mode, out remote);
            // True only for mode 1 with remote 0, the same pair that CheckControlMode maps to
            // Full.
            if ((mode == (short)1) && (remote == (short)0))
                return true;
            else
                return false;
        }

        public static void GarnerexGetLocalMode(out short mode, out short remote)
        {
            motoConnect.YppGetMode(out mode, out remote);
        }

        public static void GarnerexGetCycle(out short Cycle)
        {
            motoConnect.YppGetCycle(out Cycle);
        }

        public static void GarnerexGetPlayStatus(out short Start, out short Hold)
        {
            motoConnect.YppGetPlayStatus(out Start, out Hold);
        }

        /// <summary>
        /// Checks in order: mode 1 with remote 0 gives Full. Otherwise Start 1 with Hold 1, or
        /// Start 0, gives Move. Any other combination, such as Start 1 with Hold 0, gives ReadOnly.
        /// </summary>
        public static E_CONTROL_MODES CheckControlMode()
        {
            short mode, remote;
            motoConnect.YppGetMode(out mode, out remote);
            if ((mode == (short)1) && (remote == (short)0))
            {
                return E_CONTROL_MODES.Full;
            }

            short Start, Hold;
            Start = 0;
            Hold = 0;

            motoConnect.YppGetPlayStatus(out Start, out Hold);
            if ((Start == 1) && (Hold == 1))
                return E_CONTROL_MODES.Move;

            if (Start == 0)
                return E_CONTROL_MODES.Move;

            return E_CONTROL_MODES.ReadOnly;
        }

        public static int YppWriteIO(uint Address, uint Value)
        {
            // Passes the library's result code back unchanged.
            int result = motoConnect.YppWriteIO(Address, Value);
            return result;
        }

        public static int YppReadIO(uint Address, out ushort Value)
        {
            // Returns the library's result code, with the read value in Value.
            int result = motoConnect.YppReadIO(Address, out Value);
            return result;
        }
    }
}
