/*
 * Builds the gripper's output process data from the fields of dev.pd and writes it to the device's
 * master port through io_util.WritePortOutputs. The byte layout depends on the device profile: 16
 * bytes for advanced gripping and 8 for basic gripping. Each 16-bit field is sent high byte first.
 */
using System;
using System.Windows.Forms;
using MIRARIX;
using CALDEREN.Enums;

namespace CALDEREN.Interfaces
{
    public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
    {
        public void Write_PDU()
        {
            // If there is no device, or its profile is neither gripping profile, nothing is
            // written.
            if (dev != null)
            {
                if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
                {

                    // The advanced layout places every field at a fixed offset, so the device
                    // reads each value by its byte position.
                    Byte[] mctrl = new Byte[16];
                    // High byte first: a control word of 0x1234 becomes 0x12 here and 0x34 in the
                    // next byte, because the cast keeps only the low 8 bits.
                    mctrl[0] = (Byte)(dev.pd.u16_ControlWord >> 8);
                    mctrl[1] = (Byte)dev.pd.u16_ControlWord;
                    mctrl[2] = (Byte)dev.pd.u8_DeviceMode;
                    mctrl[3] = (Byte)dev.pd.u8_WorkpieceNo;
                    mctrl[4] = (Byte)dev.pd.u8_Reserve;
                    mctrl[5] = (Byte)dev.pd.u8_PositionTolerance;
                    mctrl[6] = (Byte)dev.pd.u8_GripForce;
                    mctrl[7] = (Byte)dev.pd.u8_DriveVelocity;
                    mctrl[8] = (Byte)(dev.pd.u16_BasePosition >> 8);
                    mctrl[9] = (Byte)dev.pd.u16_BasePosition;
                    mctrl[10] = (Byte)(dev.pd.u16_ShiftPosition >> 8);
                    mctrl[11] = (Byte)dev.pd.u16_ShiftPosition;
                    mctrl[12] = (Byte)(dev.pd.u16_TeachPosition >> 8);
                    mctrl[13] = (Byte)dev.pd.u16_TeachPosition;
                    mctrl[14] = (Byte)(dev.pd.u16_WorkPosition >> 8);
                    mctrl[15] = (Byte)dev.pd.u16_WorkPosition;
                    io_util.WritePortOutputs(dev.MasterPort, ref mctrl);
                }
                else if (dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
                {
                    // The basic layout is not a shorter copy of the advanced one: teach position
                    // sits at bytes 4–5, grip force at 6 and tolerance at 7.
                    Byte[] mctrl = new Byte[8];
                    mctrl[0] = (Byte)(dev.pd.u16_ControlWord >> 8);
                    mctrl[1] = (Byte)dev.pd.u16_ControlWord;
                    mctrl[2] = (Byte)dev.pd.u8_DeviceMode;
                    mctrl[3] = (Byte)dev.pd.u8_WorkpieceNo;
                    mctrl[4] = (Byte)(dev.pd.u16_TeachPosition >> 8);
                    mctrl[5] = (Byte)dev.pd.u16_TeachPosition;
                    mctrl[6] = (Byte)dev.pd.u8_GripForce;
                    mctrl[7] = (Byte)dev.pd.u8_PositionTolerance;
                    io_util.WritePortOutputs(dev.MasterPort, ref mctrl);
                }

            }
        }
    }
}
