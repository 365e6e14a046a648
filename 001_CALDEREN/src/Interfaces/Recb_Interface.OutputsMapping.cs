/*
 * Turns a device output value into a word of single bits, one per mapped position. A 16 bit value
 * is first taken from the upper half of the input. In slave mode, chosen bits of it are copied
 * through according to the device's master port. In master mode, the bits come from the device's
 * ejector process input states instead. Positions that no branch sets stay 0.
 */
using System;
using System.Collections;
using System.Linq;
using CALDEREN.Description;
using CALDEREN.Enums;

namespace CALDEREN.Interfaces
{
    internal partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// Builds the 32 bit output word.
        /// Slave: selected bits of the device outputs are passed through, depending on the master port.
        /// Master: the bits are built from the ejector process input states
        /// (part detached, part present, device status green, overall status not green).
        /// </summary>
        /// <param name="Outputs">raw output value of the device</param>
        /// <param name="HMI_Master">true if the HMI works as master</param>
        public uint OutputsMaping(uint Outputs, bool HMI_Master)
        {
            uint tmpout = 0;
            int[] MapOutputs = new int[32];
            byte[] devOutBuffer = BitConverter.GetBytes(Outputs);

            // Reversing on little-endian machines gives the same byte order as on big-endian ones,
            // so index 0 holds bits 24–31 and index 1 holds bits 16–23; for example 0x12345678
            // yields OutVal 0x3412, and the lower 16 bits of Outputs are not used.
            if (BitConverter.IsLittleEndian) Array.Reverse(devOutBuffer);
            ushort OutVal = (ushort)(((devOutBuffer[1] & 0xff) << 8) | (devOutBuffer[0] & 0xff));
            // The int constructor puts bit i of OutVal at index i, so indices 16–31 are always
            // false.
            BitArray devOutUsedBits = new BitArray(new[] { OutVal & 0xFFFF });

            if (dev != null)
            {
                if (!HMI_Master) //SLAVE maping
                {
                    // Port 0 maps bits 0–4 and 8–11, port 1 maps only 7–11, and any other port
                    // value leaves every entry 0.
                    if (dev.MasterPort == 0)
                    {
                        MapOutputs[8] = devOutUsedBits[8] ? 1 : 0;
                        MapOutputs[9] = devOutUsedBits[9] ? 1 : 0;

                        MapOutputs[10] = devOutUsedBits[10] ? 1 : 0;
                        MapOutputs[11] = devOutUsedBits[11] ? 1 : 0;


                        MapOutputs[0] = devOutUsedBits[0] ? 1 : 0;
                        MapOutputs[1] = devOutUsedBits[1] ? 1 : 0;
                        // Bit 2 is cleared on port 0 whatever the input holds.
                        MapOutputs[2] = Convert.ToInt32(false);
                        MapOutputs[3] = devOutUsedBits[3] ? 1 : 0;
                        MapOutputs[4] = devOutUsedBits[4] ? 1 : 0;
                    }
                    else if (dev.MasterPort == 1)
                    {
                        MapOutputs[7] = devOutUsedBits[7] ? 1 : 0;
                        MapOutputs[8] = devOutUsedBits[8] ? 1 : 0;
                        // Bit 9 is cleared on port 1 whatever the input holds.
                        MapOutputs[9] = (Convert.ToInt32(false));

                        MapOutputs[10] = devOutUsedBits[10] ? 1 : 0;
                        MapOutputs[11] = devOutUsedBits[11] ? 1 : 0;
                    }
                }
                else//Master maping
                {
                    // ejector 1
                    MapOutputs[0] = (dev.pd.PdIn.PdInEjector1.SP3PartDetached == true) ? 1 : 0;
                    MapOutputs[1] = (dev.pd.PdIn.PdInEjector1.SP2PartPresent == true) ? 1 : 0;
                    MapOutputs[2] = 0;
                    MapOutputs[3] = (dev.pd.PdIn.PdInEjector1.DeviceStatus == GalneRel.E_RecbDeviceState.st_green) ? 1 : 0;
                    // Unlike bit 3, this reads the overall device status and is set when it is not
                    // green.
                    MapOutputs[4] = (dev.pd.PdIn.DeviceStatusOverall != GalneRel.E_RecbDeviceState.st_green) ? 1 : 0;

                    // Only the RECB_2C profile fills bits 7–11; bit 11 repeats the overall status
                    // of bit 4.
                    if (dev.Profile == E_DEVICE_PROFILES.RECB_2C)
                    {
                        // ejector 2
                        MapOutputs[7] = (dev.pd.PdIn.PdInEjector2.SP3PartDetached == true) ? 1 : 0;
                        MapOutputs[8] = (dev.pd.PdIn.PdInEjector2.SP2PartPresent == true) ? 1 : 0;
                        MapOutputs[9] = 0;
                        MapOutputs[10] = (dev.pd.PdIn.PdInEjector2.DeviceStatus == GalneRel.E_RecbDeviceState.st_green) ? 1 : 0;
                        MapOutputs[11] = (dev.pd.PdIn.DeviceStatusOverall != GalneRel.E_RecbDeviceState.st_green) ? 1 : 0;
                    }
                }

                // Each entry is 0 or 1, so shifting it by i sets exactly bit i, and the loop order
                // does not change the result.
                for (int i = 31; i >= 0; i--)
                {
                    uint devInByte = Convert.ToUInt32(MapOutputs[i]);
                    tmpout |= Convert.ToUInt32(devInByte << i);
                }
            }

            // Stays 0 when dev is null.
            return tmpout;
        }
    }
}
