/*
 * Stores or clears one of sixteen work-piece recipe slots on a gripper by sending each configured
 * parameter as an IO-Link ISDU write to a virtual function-block port. The slot number, device
 * profile and master port pick the target index. The values come from the device's current
 * parameters in dev.pd, or are zeros when deleting. Every write's result is ORed into one return
 * code, so a nonzero code shows that some write failed but not which one.
 */
using System;
using CALDEREN.Enums;
using CALDEREN.Utility;

namespace CALDEREN.Interfaces
{
    public partial class Gripper_Interface :  IDeviceInterface, IWorkPieceInterface
    {

        /// <summary>
        /// Writes one recipe slot's fields to the function block. Only fields whose key is in
        /// wp_index_dict are written. Returns 1 for a slot outside 1..16, otherwise the OR of the
        /// write results.
        /// </summary>
        private int SaveWorkPieceIntoSCMFB01(int wpNumber, bool isDelete)
        {
            int exceptionCode = 0;
            // Slots are numbered from 1, so 0 or 17 is rejected before any write happens.
            if(wpNumber < 1 || wpNumber > 16)
                return 1;

            // Stays -1 for any profile other than the two handled below, so no write is made and 0
            // is returned.
            int fb_index = -1;


            //ADVANCED_GRIPPING
            if ((int)dev.Profile == (int)E_DEVICE_PROFILES.ADVANCED_GRIPPING)
            {
                // Slot 3 on master port 0 maps to 0x81 + 2 = 0x83; on any other port it maps to
                // 0xA3.
                if (dev.MasterPort == 0)
                    fb_index = 0x81 + wpNumber-1; 
                else
                    fb_index = 0xA1 + wpNumber-1;
            }
            //BASIC_GRIPPING
            else if ((int)dev.Profile == (int)E_DEVICE_PROFILES.BASIC_GRIPPING)
            {
                // Slot 3 maps to 0x93 on port 0 and to 0xB3 otherwise, keeping the four 16-slot
                // ranges apart.
                if (dev.MasterPort == 0)
                    fb_index = 0x91 + wpNumber-1; 
                else
                    fb_index = 0xB1 + wpNumber-1;
            }

            // Declared dynamic, so ContainsKey and indexing are resolved at runtime. The value
            // mapped to each key is passed as the third argument of the write.
            dynamic wpIndexDict = dev.pd.wp_index_dict;
            int virtualPort = io_util.GetVirtualFunktionsBlockPort();
            int writeResult = 0;

            // wp_index_dict のキー存在チェック
            if (fb_index > 0)
            {
                // u16_BasePosition キーの存在チェック
                if (wpIndexDict.ContainsKey("u16_BasePosition"))
                {
                    // The condition is true when isDelete is set, so deleting writes 0.
                    // Convert.ToUInt16 throws for numeric values outside 0..65535.
                    byte[] buffer = BitConverter.GetBytes((UInt16)Convert.ToUInt16((!isDelete == false ? 0 : dev.pd.u16_BasePosition)));
                    // The bytes are reversed so the most significant byte goes first: 0x1234 is
                    // sent as 0x12, 0x34.
                    if (BitConverter.IsLittleEndian) Array.Reverse(buffer);
                    writeResult |= io_util.IOLINK_WritePortIsdu(virtualPort, fb_index, wpIndexDict["u16_BasePosition"], ref buffer);
                }

                if (wpIndexDict.ContainsKey("u16_ShiftPosition"))
                {
                    byte[] buffer = BitConverter.GetBytes((UInt16)Convert.ToUInt16((!isDelete == false ? 0 : dev.pd.u16_ShiftPosition)));
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(buffer);

                    writeResult |= io_util.IOLINK_WritePortIsdu(virtualPort, fb_index, wpIndexDict["u16_ShiftPosition"], ref buffer);
                }

                if (wpIndexDict.ContainsKey("u16_TeachPosition"))
                {
                    byte[] buffer = BitConverter.GetBytes((UInt16)(Convert.ToUInt16((!isDelete == false ? 0 : dev.pd.u16_TeachPosition))));
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(buffer);

                    writeResult |= io_util.IOLINK_WritePortIsdu(virtualPort, fb_index, wpIndexDict["u16_TeachPosition"], ref buffer);
                }

                if (wpIndexDict.ContainsKey("u16_WorkPosition"))
                {
                    byte[] buffer = BitConverter.GetBytes((UInt16)(Convert.ToUInt16((!isDelete == false ? 0 : dev.pd.u16_WorkPosition))));
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(buffer);

                    writeResult |= io_util.IOLINK_WritePortIsdu(virtualPort, fb_index, wpIndexDict["u16_WorkPosition"], ref buffer);
                }

                // One buffer is shared by the single-byte fields, and each field sets its byte
                // just before its own write.
                byte[] onebuffer = new byte[1];
                if (wpIndexDict.ContainsKey("u8_DeviceMode"))
                {
                    // An unchecked byte cast keeps only the low 8 bits, so 300 would be sent as
                    // 44.
                    onebuffer[0] = (!isDelete) ? (byte)dev.pd.u8_DeviceMode : (byte)0;
                    writeResult |= io_util.IOLINK_WritePortIsdu(virtualPort, fb_index, wpIndexDict["u8_DeviceMode"], ref onebuffer);
                }
                if (wpIndexDict.ContainsKey("u8_GripForce"))
                {
                    onebuffer[0] = (!isDelete) ? (byte)dev.pd.u8_GripForce : (byte)0;
                    writeResult |= io_util.IOLINK_WritePortIsdu(virtualPort, fb_index, wpIndexDict["u8_GripForce"], ref onebuffer);
                }

                if (wpIndexDict.ContainsKey("u8_DriveVelocity"))
                {
                    onebuffer[0] = (!isDelete) ? (byte)dev.pd.u8_DriveVelocity : (byte)0;
                    writeResult |= io_util.IOLINK_WritePortIsdu(virtualPort, fb_index, wpIndexDict["u8_DriveVelocity"], ref onebuffer);
                }

                if (wpIndexDict.ContainsKey("u8_PositionTolerance"))
                {
                    onebuffer[0] = (!isDelete) ? (byte)dev.pd.u8_PositionTolerance : (byte)0;
                    writeResult |= io_util.IOLINK_WritePortIsdu(virtualPort, fb_index, wpIndexDict["u8_PositionTolerance"], ref onebuffer);
                }

                if (wpIndexDict.ContainsKey("u8_Direction"))
                {
                    onebuffer[0] = (!isDelete) ? (byte)dev.pd.u8_Direction : (byte)0;
                    writeResult |= io_util.IOLINK_WritePortIsdu(virtualPort, fb_index, wpIndexDict["u8_Direction"], ref onebuffer);
                }
            }
            // A failed write doesn't stop the later writes; their codes are merged bitwise here.
            exceptionCode |= writeResult;
            return exceptionCode;
            
        }

    }
}
