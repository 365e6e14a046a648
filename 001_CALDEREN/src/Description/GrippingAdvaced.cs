using System;
using System.Collections.Generic;
using CALDEREN.Enums;

namespace CALDEREN.Description
{
    /// <summary>
    /// Advanced gripping profile. wp_index_dict keys come from nameof, so renaming a field keeps
    /// its key in step; indices 9 to 11 are not used.
    /// </summary>
    public class GrippingAdvaced
    {
        /// <summary>
        /// Device workpieces start at index 2048. On the SCM, port 0 starts at 129 and port 1 at
        /// 161, 32 apart, the same as the default Device.WorkpieceCount.
        /// </summary>
        public const UInt16 u16_StartWpIndex_Dev = 2048;        // Wp - IODevice (beginm with 1) 
        public const UInt16 u16_StartWpIndex_Scm_Port0 = 129;   // Wp - SCM on Port 0 (beginm with 129) 
        public const UInt16 u16_StartWpIndex_Scm_Port1 = 161;   // Wp - SCM on Port 1 (beginm with 161) 

        public Int64 i64_ActPosition = 0;       // PDI -> ActPostion
        public UInt16 u16_Diagnose = 0;         // PDI -> E_DIAGNOSE
        public UInt16 u16_StatusWord = 0;       // PDI -> E_STATUS_WORD_BIT 
        public UInt16 u16_ControlWord = 0;      // PDo -> E_CONTOL_WORD_BIT
        public byte u8_DeviceMode = 0;          // PDO -> Device mode = device mode
        public byte u8_WorkpieceNo = 0;         // PDO -> Store Workpiece
        public byte u8_Reserve = 0;             // Reserve
        public byte u8_PositionTolerance = 0;   // PDO -> Position Tolerance
        public byte u8_GripForce = 0;           // PDO -> Grip Force
        public byte u8_DriveVelocity = 0;       // PDO -> Velocity Force
        public UInt16 u16_BasePosition = 0;     // PDO -> Base Position
        public UInt16 u16_ShiftPosition = 0;    // PDO -> Shift Position
        public UInt16 u16_TeachPosition = 0;    // PDO -> Teach Position
        public UInt16 u16_WorkPosition = 0;     // PDO -> Work Position
        public byte u8_Direction = 0;           // PDO -> Direction

        //WPs
        public readonly Dictionary<string, int> wp_index_dict = new()
        {
            { nameof(u16_BasePosition),1},
            { nameof(u16_ShiftPosition),2},
            { nameof(u16_TeachPosition),3},
            { nameof(u16_WorkPosition),4},

            { nameof(u8_DeviceMode),5},
            { nameof(u8_GripForce),6},
            { nameof(u8_DriveVelocity),7},
            { nameof(u8_PositionTolerance),8},
            { nameof(u8_Direction),12}
        };

        /// <summary>
        /// One stored recipe with the nine values listed in wp_index_dict, plus a comment and a
        /// tag.
        /// </summary>
        public class WorkPiece
        {
            public UInt16 u16_BasePosition;      // WP - Base Position
            public UInt16 u16_ShiftPosition;     // WP - Shift Position
            public UInt16 u16_TeachPosition;     // WP - Teach Position
            public UInt16 u16_WorkPosition;      // WP - Work Position

            public byte u8_DeviceMode;           // WP - Device mode
            public byte u8_GripForce;            // WP - Grip Force
            public byte u8_DriveVelocity;        // WP - Velocity Force
            public byte u8_PositionTolerance;    // WP - Position Tolerance
            public byte u8_Direction;            // WP - Direction

            /// <summary>
            /// The constructor does not set this, so it starts at the default E_WP_STATE value, 0.
            /// </summary>
            public E_WP_STATE u8_Busy            // WP - Busy
            {
                get; set;
            }
            public string strComment = string.Empty;    // WP - Comment Work Piece
            public string strAppSpecTag = string.Empty; // WP - Application specific tag

            public WorkPiece()
            {
                u16_BasePosition = 0;
                u16_ShiftPosition = 0;
                u16_TeachPosition = 0;
                u16_WorkPosition = 0;
                u8_DeviceMode = 0;
                u8_GripForce = 0;
                u8_DriveVelocity = 0;
                u8_PositionTolerance = 0;
                u8_Direction = 0;
                strComment = string.Empty;
                strAppSpecTag = string.Empty;
            }
        }
    }
}
