/*
 * Builds the rows of an admin view for a gripper work piece, one row per entry in ListOfPduItems
 * and in the same order. Each row pairs a value taken from the work piece with the matching value
 * currently held by this interface. The work piece is first replaced by one of the type that fits
 * the device profile, keeping only its busy state and comment. The application-specific tag is
 * read fresh from the device each time a row for it is built.
 */
using System;
using CALDEREN.Enums;

namespace CALDEREN.Interfaces
{
    public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
    {
        public WorkPieceAdminViewItem[] GetWorkPieceAdminViewItems(dynamic WP = null)
        {
            WorkPieceAdminViewItem[] tWorkPieceAdminViewItem = null;
            // The array is sized to the list, so an item type with no case below leaves a null
            // slot at its index. For example, [gripForce, comments] gives two rows: index 0 for
            // grip force and index 1 for the comment.
            Int32 iCounter = ListOfPduItems.Count;

            tWorkPieceAdminViewItem = new WorkPieceAdminViewItem[iCounter];
            Int32 i = 0;

            // With no work piece given, an empty one for the device profile is used; a profile
            // that is neither gripping kind leaves WP null.
            if ((WP == null) && (dev != null))
            {
                if ((dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING))
                {
                    WP = new Description.GrippingAdvaced.WorkPiece();
                }
                else if ((dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING))
                {
                    WP = new Description.GrippingBasic.WorkPiece();
                }
            }

            // Without both a work piece and a device there is nothing to compare, so the caller
            // gets null rather than an array.
            if (WP == null || dev == null)
            {
                return null;
            }

            String strF2;
            CALDEREN.Enums.E_WP_STATE e_state;

            // Both values are taken before WP may be swapped below; they are the only fields the
            // new instance carries over.
            strF2 = (WP.strComment);
            e_state = (WP.u8_Busy);

            // Because WP is dynamic, a work piece of the other gripping type would only fail at
            // runtime when a field it lacks is read. It is therefore swapped for a fresh instance
            // of the right type, and its other values are lost.
            if (((dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING) && (WP.GetType() != typeof(Description.GrippingAdvaced.WorkPiece))))
            {
                WP = new Description.GrippingAdvaced.WorkPiece();
            }
            else if (((dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING) && (WP.GetType() != typeof(Description.GrippingBasic.WorkPiece))))
            {
                WP = new Description.GrippingBasic.WorkPiece();
            }

            WP.u8_Busy = e_state;
            WP.strComment = strF2;

            foreach (var enumitem in ListOfPduItems)
            {
                switch (enumitem)
                {
                    case E_WP_ITEM_TYPES.deviceMode:
                        // The "{0:0}" format shows the numeric values with no decimals.
                        tWorkPieceAdminViewItem[i] = new WorkPieceAdminViewItem("localisetiontext_device_mode", "device_mode", "{0:0}", (WP).u8_DeviceMode, byteDeviceMode, enumitem);
                        break;
                    case E_WP_ITEM_TYPES.positionTolerance:
                        tWorkPieceAdminViewItem[i] = new WorkPieceAdminViewItem("localisetiontext_position_tolerance", "position_tolerance", "{0:0}", (WP).u8_PositionTolerance, bytePositionTolerance, enumitem);
                        break;
                    case E_WP_ITEM_TYPES.gripForce:
                        tWorkPieceAdminViewItem[i] = new WorkPieceAdminViewItem("localisetiontext_grasping_power", "grasping_power", "{0:0}", (WP).u8_GripForce, byteGrippingForce, enumitem);
                        break;
                    case E_WP_ITEM_TYPES.driveVelocity:
                        tWorkPieceAdminViewItem[i] = new WorkPieceAdminViewItem("localisetiontext_grasping_speed", "grasping_speed", "{0:0}", (WP).u8_DriveVelocity, byteDriveVelocity, enumitem);
                        break;
                    case E_WP_ITEM_TYPES.basePosition:
                        tWorkPieceAdminViewItem[i] = new WorkPieceAdminViewItem("localisetiontext_base_position", "base_position", "{0:0}", (WP).u16_BasePosition, i64BasePosition, enumitem);
                        break;
                    case E_WP_ITEM_TYPES.shiftPosition:
                        tWorkPieceAdminViewItem[i] = new WorkPieceAdminViewItem("localisetiontext_shift_position", "shift_position", "{0:0}", (WP).u16_ShiftPosition, i64ShiftPosition, enumitem);
                        break;
                    case E_WP_ITEM_TYPES.teachPosition:
                        tWorkPieceAdminViewItem[i] = new WorkPieceAdminViewItem("localisetiontext_teach_position", "teach_position", "{0:0}", (WP).u16_TeachPosition, i64TeachPosition, enumitem);
                        break;
                    case E_WP_ITEM_TYPES.workPosition:
                        tWorkPieceAdminViewItem[i] = new WorkPieceAdminViewItem("localisetiontext_work_position", "work_position", "{0:0}", (WP).u16_WorkPosition, i64WorkPosition, enumitem);
                        break;
                    case E_WP_ITEM_TYPES.comments:
                        tWorkPieceAdminViewItem[i] = new WorkPieceAdminViewItem("localisetiontext_Comment", "comment", "{0}", (WP).strComment, strComment, enumitem);
                        break;
                    case E_WP_ITEM_TYPES.appSpecTag:

                        if ((dev != null))
                        {
                            // Trailing null characters are trimmed from the string read from the
                            // device. Both dev.info and the strAppSpecTag field are updated, so
                            // the interface keeps the last value read.
                            dev.info.gs_AppSpecTag = io_util.IOLINK_ReadIsdu(dev.MasterPort, (24), (0), E_DATA_TYPE.STRING).TrimEnd(char.MinValue);
                            strAppSpecTag = dev.info.gs_AppSpecTag;
                        }

                        tWorkPieceAdminViewItem[i] = new WorkPieceAdminViewItem("localisetiontext_App_specific_tag", "appSpecTag", "{0}", (WP).strAppSpecTag, strAppSpecTag, enumitem);
                        break;
                }

                i++;
            }

            return tWorkPieceAdminViewItem;
        }
    }
}
