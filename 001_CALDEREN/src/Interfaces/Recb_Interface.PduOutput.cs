/*
 * Packs the output process data of ejector 1, and of ejector 2 when the profile is RECB_2C, into a
 * four-byte buffer, writes it to the device's master port and keeps a clone of what was sent.
 */
using System;
using System.Collections.Generic;
using CALDEREN.Enums;
using System.Collections;

namespace CALDEREN.Interfaces
{
    internal partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {
        public void Write_PDU()
        {
            if (dev != null)
            {
                // Byte 0 holds the control bits, bytes 1 and 2 the input pressures of ejectors 1
                // and 2, and byte 3 both profile sets.
                byte[] PDO = new byte[4];
                // Bits 0–3 belong to ejector 1 and bits 4–7 to ejector 2; on a single-ejector
                // profile bits 4–7 stay false.
                BitArray R_Bit_Array = new BitArray(8);


                R_Bit_Array[0] = (bool)dev.pd.PdOut.PdOutEjector1.VacuumOnOff;

                R_Bit_Array[1] = (bool)dev.pd.PdOut.PdOutEjector1.BlowOff;

                R_Bit_Array[2] = (bool)dev.pd.PdOut.PdOutEjector1.SettingMode;

                R_Bit_Array[3] = (bool)dev.pd.PdOut.PdOutEjector1.CMAutoset;

                PDO[1] = (byte)dev.pd.PdOut.PdOutEjector1.InputPressureEjector;

                PDO[3] = (byte)dev.pd.PdOut.PdOutEjector1.ProfileSet;

                if (dev.Profile == E_DEVICE_PROFILES.RECB_2C)
                {
                    R_Bit_Array[4] = (bool)dev.pd.PdOut.PdOutEjector2.VacuumOnOff;

                    R_Bit_Array[5] = (bool)dev.pd.PdOut.PdOutEjector2.BlowOff;

                    R_Bit_Array[6] = (bool)dev.pd.PdOut.PdOutEjector2.SettingMode;

                    R_Bit_Array[7] = (bool)dev.pd.PdOut.PdOutEjector2.CMAutoset;


                    PDO[2] = (byte)dev.pd.PdOut.PdOutEjector2.InputPressureEjector;

                    // Ejector 2's profile is shifted two bits up and ORed in, so ejector 1 profile
                    // 1 with ejector 2 profile 2 gives 1 | 8 = 9.
                    PDO[3] |= (byte)((byte)dev.pd.PdOut.PdOutEjector2.ProfileSet << 2);
                }


                // CopyTo puts bit 0 in the lowest bit of PDO[0] and writes only byte 0, so the
                // bytes set earlier are kept.
                R_Bit_Array.CopyTo(PDO, 0);
                io_util.WritePortOutputs(dev.MasterPort, ref PDO);
                // The snapshot is taken only after the write call, so it records the last data
                // passed to the port.
                dev.pd.PdOut_last = dev.pd.PdOut.Clone();
            }
        }
    }
}
