/*
 * Describes a gripper's operating mode as a raw mode byte plus a gripping direction and a
 * workpiece type, and copies a workpiece object's settings into the device's process data.
 * UpdatePduFromWP first supplies an empty workpiece matching the device profile when none is
 * given, then walks ListOfPduItems. For each recognised item type it passes the matching workpiece
 * field to that item's setter. Only items in ListOfPduItems are written, in the list's order.
 */
using System.Linq;


namespace CALDEREN.Interfaces
{
    public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
    {

        #region Mode Interface
        /// <summary>
        /// Pairs the raw mode byte with its direction and workpiece type; the constructor stores
        /// all three exactly as passed, without checking that they agree.
        /// </summary>
        public class DevMode
        {
            public enum EGrippingDir
            {
                UNDEFINDED = 0,
                OUTWARD = 1,
                INWARD = 2

            }
            public enum EWorkpieceType
            {
                UNDEFINDED = 0,
                HARD = 1,
                ELASTIC = 2,
                PREPOSITION = 3,
                PREPOSITION_HOLDING = 4,
                POSITION = 5,
            }
            /// <summary>
            /// Named byte codes for idle-mode commands, such as motor on or off and homing in
            /// either direction.
            /// </summary>
            public enum EModeIdleByte
            {
                MOTOR_ON = 3,
                MOTOR_OFF = 5,
                START_HOMING_OUTWARD = 10,
                START_HOMING_INWARD = 14
            }
            public enum EPressedStatusByte
            {
                PRESSED = 1
            }
            public byte byteMode = 0;

            public EGrippingDir iGripping = EGrippingDir.UNDEFINDED;
            public EWorkpieceType iWorkpieceType = EWorkpieceType.UNDEFINDED;
            public DevMode(byte byteM, EGrippingDir iGr, EWorkpieceType iWT)
            {
                byteMode = byteM;
                iGripping = iGr;
                iWorkpieceType = iWT;
            }
        }
        #endregion

        #region IWorkPieceInterface members
        /// <summary>
        /// WP is dynamic, so each field such as u8_GripForce is looked up only at run time, and a
        /// workpiece type lacking a field that a listed item reads fails at that point.
        /// </summary>
        public void UpdatePduFromWP(dynamic WP)
        {
            // check, if we have a current workpiece object and create one, if not
            if (WP == null && dev != null)
            {
                // Only the advanced and basic gripping profiles get a default workpiece; for any
                // other profile WP stays null.
                if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING)
                    WP = new Description.GrippingAdvaced.WorkPiece();
                else if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.BASIC_GRIPPING)
                    WP = new Description.GrippingBasic.WorkPiece();
            }
            
            // foreach pdu item
            foreach (var Item in ListOfPduItems)
            {
                // is relevant item?
                switch (Item)
                {
                    // Item types with no case here fall through the switch and are skipped without
                    // writing anything.
                    case CALDEREN.Enums.E_WP_ITEM_TYPES.deviceMode:
                        // update Device Mode from WP
                        DeviceModeChanged(WP.u8_DeviceMode, 0);
                        break;
                    case CALDEREN.Enums.E_WP_ITEM_TYPES.positionTolerance:
                        // update Position Tolerance from WP
                        SetPositionToleranceChanged(WP.u8_PositionTolerance);
                        break;
                    case CALDEREN.Enums.E_WP_ITEM_TYPES.gripForce:
                        // update Grip Force from WP
                        SetGrippingForceChanged(WP.u8_GripForce);
                        break;
                    case CALDEREN.Enums.E_WP_ITEM_TYPES.driveVelocity:
                        // update Device Velocity from WP
                        SetDriveVelocityChanged(WP.u8_DriveVelocity);
                        break;
                    case CALDEREN.Enums.E_WP_ITEM_TYPES.basePosition:
                        // update Base Position from WP
                        SetBasePositionChanged(WP.u16_BasePosition, 0);
                        break;
                    case CALDEREN.Enums.E_WP_ITEM_TYPES.shiftPosition:
                        // update Shift Position from WP
                        SetShiftPositionsChanged(WP.u16_ShiftPosition, 0);
                        break;
                    case CALDEREN.Enums.E_WP_ITEM_TYPES.teachPosition:
                        // update Teach Position from WP
                        SetTechPositionChanged(WP.u16_TeachPosition, 0);
                        break;
                    case CALDEREN.Enums.E_WP_ITEM_TYPES.workPosition:
                        // update Work Position from WP
                        SetWorkPositionChanged(WP.u16_WorkPosition, 0);
                        break;
                    
                }
            }
        }
        #endregion

    }
}
