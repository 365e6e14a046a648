/*
 * Packs the pump's output process data into a byte buffer and writes it to the device's master
 * port. Byte 0 holds four flags and two 2-bit selectors, byte 1 holds vacuum demand, and PUMP_PMI
 * devices add H2 demand in byte 2 and robot flags in byte 3.
 */
#pragma warning disable CS0162
using CALDEREN.Enums;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace CALDEREN.Interfaces
{
    public partial class Pump_Interface : IDeviceInterface, IWorkPieceInterface
    {
        public void Write_PDU()
        {
            if (dev != null)
            {
                byte[] pdu_output = { 0, 0 };
                if (dev.Profile == E_DEVICE_PROFILES.PUMP_PMI)
                    pdu_output = new byte[4];
                
                BitArray pd = new BitArray(pdu_output);
                pd.Set(0, (bool)dev.pd.PdOut.Vacuum);
                pd.Set(1, (bool)dev.pd.PdOut.Drop_Off);
                pd.Set(2, (bool)dev.pd.PdOut.Ctrl_Mode);
                pd.Set(3, (bool)dev.pd.PdOut.CM_Autoset);

                // EPC_Select uses bits 4 (low) and 5 (high): 3 sets both, 2 sets only bit 5, and
                // values outside 1 to 3 leave both clear.
                if (dev.pd.PdOut.EPC_Select == 1 || dev.pd.PdOut.EPC_Select == 3)
                    pd.Set(4, true);
                if (dev.pd.PdOut.EPC_Select == 2 || dev.pd.PdOut.EPC_Select == 3)
                    pd.Set(5, true);

                if (dev.pd.PdOut.Profile_Set == 1 || dev.pd.PdOut.Profile_Set == 3)
                    pd.Set(6, true);
                if (dev.pd.PdOut.Profile_Set == 2 || dev.pd.PdOut.Profile_Set == 3)
                    pd.Set(7, true);

                // Writes the bits back over the whole buffer, so bytes after byte 0 are zero
                // before they are filled below.
                pd.CopyTo(pdu_output, 0);
                pdu_output[1] = (byte)dev.pd.PdOut.Vacuum_Demand;

                // Demands above 1000 return here, so nothing is written to the port.
                if (dev.pd.PdOut.Vacuum_Demand > 1000)
                {
                    // Can't go beyond 1000
                    return;
                }

                if (dev.Profile == E_DEVICE_PROFILES.PUMP_PMI)
                {
                    pdu_output[2] = (byte)dev.pd.PdOut.H2_Demand;

                    pd = new BitArray(8);
                    pd.Set(0, (bool)dev.pd.PdOut.Freedrive_enable);
                    pd.Set(1, (bool)dev.pd.PdOut.Set_Error_Robot);
                    pd.Set(2, (bool)dev.pd.PdOut.Set_Warning_Robot);

                    // The eight flag bits fill byte 3, with Freedrive_enable in bit 0.
                    pd.CopyTo(pdu_output, 3);
                }

                io_util.WritePortOutputs(dev.MasterPort, ref pdu_output);
            }
        }
    }
}
