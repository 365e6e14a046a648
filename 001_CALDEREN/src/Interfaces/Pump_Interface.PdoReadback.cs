/*
 * Reads a pump's output process data back through an ISDU read on the device's master port. It
 * unpacks the returned bytes into the fields of dev.pd.PdOut_last and returns that record cast to
 * the mini or standard pump type, depending on the device profile. The result is null when no
 * device is set, the read gives an empty or "Read Error" string, fewer than two bytes arrive, or
 * an exception is caught.
 */
using System;
using static CALDEREN.Description.GaldeliaPump;
using static CALDEREN.Description.GaldeliaPumpMini;
using CALDEREN.Enums;
using CALDEREN.Utility;

namespace CALDEREN.Interfaces
{
    public partial class Pump_Interface : IDeviceInterface, IWorkPieceInterface
    {
    public object GetDevicePDOValue()
    {
        byte[] processData = null;
        object res = null;

        if (dev != null)
        {
            string tmpVal = io_util.IOLINK_ReadIsdu(dev.MasterPort, 41, 0, E_DATA_TYPE.UNKNOWN);

            try
            {
                // The read reports failure as text, so both the empty string and the "Read Error"
                // sentinel are rejected before parsing.
                if (!string.IsNullOrEmpty(tmpVal) && !tmpVal.Equals("Read Error"))
                {
                    processData = CALDEREN.Utility.FunctionUtilitys.StringToByteArray(tmpVal);

                    if (processData != null)
                    {
                        if (processData.Length > 1)
                        {
                            dev.pd.PdOut_last.Vacuum = ((processData[0] & 0x01) > 0) ? true : false;
                            dev.pd.PdOut_last.Drop_Off = ((processData[0] & 0x02) > 0) ? true : false;
                            dev.pd.PdOut_last.Ctrl_Mode = ((processData[0] & 0x04) > 0) ? true : false;
                            dev.pd.PdOut_last.CM_Autoset = ((processData[0] & 0x08) > 0) ? true : false;
                            // Byte 0 packs four flags in bits 0 to 3 and two 2-bit fields above
                            // them; for 0xB5, Vacuum and Ctrl_Mode are true, EPC_Select is 3 and
                            // Profile_Set is 2.
                            dev.pd.PdOut_last.EPC_Select = (byte)((processData[0] & 0x30) >> 4);
                            dev.pd.PdOut_last.Profile_Set = (byte)((processData[0] & 0xC0) >> 6);

                            dev.pd.PdOut_last.Vacuum_Demand = processData[1];

                            // A PMI reply shorter than four bytes falls through to the standard
                            // pump type.
                            if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.PUMP_PMI && processData.Length > 3)
                            {
                                dev.pd.PdOut_last.H2_Demand = processData[2];

                                dev.pd.PdOut_last.Freedrive_enable = ((processData[3] & 0x01) > 0) ? true : false;

                                dev.pd.PdOut_last.Set_Error_Robot = ((processData[3] & 0x02) > 0) ? true : false;

                                dev.pd.PdOut_last.Set_Warning_Robot = ((processData[3] & 0x04) > 0) ? true : false;

                                res = (GaldeliaPumpMini_PdOut)dev.pd.PdOut_last;
                            }
                            else
                            {
                                res = (GaldeliaPump_PdOut)dev.pd.PdOut_last;
                            }
                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Fields already written before the exception keep their new values, while null is
                // returned.
                Console.WriteLine("Exception in GetDevicePDOValue: " + ex.Message);
            }
        }

        return res;
    }
    }
}
