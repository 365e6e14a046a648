/*
 * Reads one gripper work-piece record over IO-Link and returns it as a profile-specific object.
 * The method picks the WorkPiece class from the device profile, then fetches each field with an
 * ISDU read whose sub-index comes from dev.pd.wp_index_dict, parsing the returned text into an
 * unsigned integer. Every field is read only if isFildToRead accepts its name together with
 * onlyValue, so callers can limit which fields are fetched.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using CALDEREN.Enums;
using CALDEREN.Description;
using CALDEREN.Utility;

namespace CALDEREN.Interfaces
{
    public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
    {

        private Object ReadWorkPieceType1_Function(int index, int MasterPort, String onlyValue)
        {
            // Typed dynamic so the same member assignments below work on both the advanced and
            // basic WorkPiece types; they bind at run time, so a member missing from either type
            // throws only when reached.
            dynamic workPiece = null;
            // Scratch outputs for TryParse, overwritten by each read.
            UInt16 value16 = 0;
            Byte value8 = 0;

            if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
            {
                workPiece = new Description.GrippingAdvaced.WorkPiece();
            }
            else if (dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
            {
                workPiece = new Description.GrippingBasic.WorkPiece();
            }

            // Any other profile skips all reads, and the method returns null.
            if (workPiece != null)
            {
                // Both the advanced and basic profile have 
                // the following wp definition
                if (isFildToRead("u16_BasePosition", onlyValue))
                {
                    // If the ISDU reply does not parse as UInt16, for example when it is empty or
                    // is 70000, the field is set to 0 instead of failing.
                    workPiece.u16_BasePosition = UInt16.TryParse(io_util.IOLINK_ReadIsdu(MasterPort, index, dev.pd.wp_index_dict["u16_BasePosition"], E_DATA_TYPE.UINT16), out value16) ? value16 : (UInt16) 0;
                }
                if (isFildToRead("u16_ShiftPosition", onlyValue))
                {
                    workPiece.u16_ShiftPosition = UInt16.TryParse(io_util.IOLINK_ReadIsdu(MasterPort, index, dev.pd.wp_index_dict["u16_ShiftPosition"], E_DATA_TYPE.UINT16), out value16) ? value16 : (UInt16) 0;
                }
                if (isFildToRead("u16_TeachPosition", onlyValue))
                {
                    workPiece.u16_TeachPosition = UInt16.TryParse(io_util.IOLINK_ReadIsdu(MasterPort, index, dev.pd.wp_index_dict["u16_TeachPosition"], E_DATA_TYPE.UINT16), out value16) ? value16 : (UInt16) 0;
                }
                if (isFildToRead("u16_WorkPosition", onlyValue))
                {
                    workPiece.u16_WorkPosition = UInt16.TryParse(io_util.IOLINK_ReadIsdu(MasterPort, index, dev.pd.wp_index_dict["u16_WorkPosition"], E_DATA_TYPE.UINT16), out value16) ? value16 : (UInt16) 0;
                }

                if (isFildToRead("u8_DeviceMode", onlyValue))
                {
                    // Byte fields follow the same rule, so a reply of 300 becomes 0.
                    workPiece.u8_DeviceMode = Byte.TryParse(io_util.IOLINK_ReadIsdu(MasterPort, index, dev.pd.wp_index_dict["u8_DeviceMode"], E_DATA_TYPE.UINT8), out value8) ? value8 : (Byte) 0;
                }
                if (isFildToRead("u8_GripForce", onlyValue))
                {
                    workPiece.u8_GripForce = Byte.TryParse(io_util.IOLINK_ReadIsdu(MasterPort, index, dev.pd.wp_index_dict["u8_GripForce"], E_DATA_TYPE.UINT8), out value8) ? value8 : (Byte) 0;
                }
                if (isFildToRead("u8_DriveVelocity", onlyValue))
                {
                    workPiece.u8_DriveVelocity = Byte.TryParse(io_util.IOLINK_ReadIsdu(MasterPort, index, dev.pd.wp_index_dict["u8_DriveVelocity"], E_DATA_TYPE.UINT8), out value8) ? value8 : (Byte) 0;
                }
                if (isFildToRead("u8_PositionTolerance", onlyValue))
                {
                    workPiece.u8_PositionTolerance = Byte.TryParse(io_util.IOLINK_ReadIsdu(MasterPort, index, dev.pd.wp_index_dict["u8_PositionTolerance"], E_DATA_TYPE.UINT8), out value8) ? value8 : (Byte) 0;
                }
                if (isFildToRead("u8_Direction", onlyValue))
                {
                    workPiece.u8_Direction = Byte.TryParse(io_util.IOLINK_ReadIsdu(MasterPort, index, dev.pd.wp_index_dict["u8_Direction"], E_DATA_TYPE.UINT8), out value8) ? value8 : (Byte) 0;
                }

                // Busy is derived, not read: a DeviceMode of 3 gives writen, and 0 gives free. It
                // is set even when onlyValue excluded u8_DeviceMode, using whatever value the new
                // object holds.
                workPiece.u8_Busy = workPiece.u8_DeviceMode > 0 ? E_WP_STATE.writen : E_WP_STATE.free;


            }

            return workPiece;
        }

    }
}
