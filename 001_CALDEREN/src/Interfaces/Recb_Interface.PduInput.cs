/*
 * Decodes a raw process-data input frame of at least 16 bytes into the device's input model, then
 * calls SetPDI once the fields are filled. The frame is read from the top down: byte 15 holds
 * status bits, byte 14 holds flags, and bytes 13 to 8 hold three 16-bit words for the first
 * ejector. Bytes 7 to 0 repeat that layout for a second ejector, but only on the RECB_2C profile.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CALDEREN.Enums;
using static CALDEREN.Description.GalneRel;

namespace CALDEREN.Interfaces
{
    partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {

        public void SetPDInput(byte[] Inputs)
        {
            if (dev != null)
            {
                // Shorter frames and a null dev are ignored silently, so the previous values stay
                // in place.
                if (Inputs.Length >= 16)
                {
                    BitArray bitArray_PDIn = new BitArray(new byte[] { (byte)Inputs[15] });
                    // The & binds tighter than |, so this yields bit5*2 + bit4, a value from 0 to
                    // 3; for example, bit5 set and bit4 clear gives 2.
                    dev.pd.PdIn.DeviceStatusOverall = (E_RecbDeviceState)(15 & (Convert.ToByte(bitArray_PDIn.Get(5)) << 1) | Convert.ToByte(bitArray_PDIn.Get(4)));
                    dev.pd.PdIn.PdInEjector1.DeviceStatus = (E_RecbDeviceState)(15 & (Convert.ToByte(bitArray_PDIn.Get(7)) << 1) | Convert.ToByte(bitArray_PDIn.Get(6)));
                    bitArray_PDIn = new BitArray(new byte[] { (byte)Inputs[14] });
                    dev.pd.PdIn.PdInEjector1.SP2PartPresent = bitArray_PDIn.Get(0);
                    dev.pd.PdIn.PdInEjector1.SP1AirSavingFunction = bitArray_PDIn.Get(1);
                    dev.pd.PdIn.PdInEjector1.SP3PartDetached = bitArray_PDIn.Get(2);
                    dev.pd.PdIn.PdInEjector1.CMAutoset = bitArray_PDIn.Get(3);
                    // The higher index is the high byte, so Inputs[13]=0x01 and Inputs[12]=0x02
                    // give 0x0102.
                    dev.pd.PdIn.PdInEjector1.Errors = (ushort)((Inputs[13] << 8) | Inputs[12]);
                    dev.pd.PdIn.PdInEjector1.Warnings = (ushort)((Inputs[11] << 8) | Inputs[10]);
                    dev.pd.PdIn.PdInEjector1.Vacuum = (ushort)((Inputs[9] << 8) | Inputs[8]);

                    if(dev.Profile == E_DEVICE_PROFILES.RECB_2C)
                    {
                        bitArray_PDIn = new BitArray(new byte[] { (byte)Inputs[7] });
                        dev.pd.PdIn.PdInEjector2.DeviceStatus = (E_RecbDeviceState)(15 & (Convert.ToByte(bitArray_PDIn.Get(7)) << 1) | Convert.ToByte(bitArray_PDIn.Get(6)));
                        bitArray_PDIn = new BitArray(new byte[] { (byte)Inputs[6] });
                        dev.pd.PdIn.PdInEjector2.SP2PartPresent = bitArray_PDIn.Get(0);
                        dev.pd.PdIn.PdInEjector2.SP1AirSavingFunction = bitArray_PDIn.Get(1);
                        dev.pd.PdIn.PdInEjector2.SP3PartDetached = bitArray_PDIn.Get(2);
                        dev.pd.PdIn.PdInEjector2.CMAutoset = bitArray_PDIn.Get(3);
                        dev.pd.PdIn.PdInEjector2.Errors = (ushort)((Inputs[5] << 8) | Inputs[4]);
                        dev.pd.PdIn.PdInEjector2.Warnings = (ushort)((Inputs[3] << 8) | Inputs[2]);
                        dev.pd.PdIn.PdInEjector2.Vacuum = (ushort)((Inputs[1] << 8) | Inputs[0]);
                    }

                    // This runs only after both ejectors have been updated.
                    SetPDI();
                }
            }        
        }
    }
}
