using System;
using System.Collections.Generic;
using CALDEREN.Enums;

namespace CALDEREN.Description
{
    /// <summary>
    /// Basic gripping profile with five workpiece values, indexed 1 to 5 without gaps.
    /// </summary>
    public class GrippingBasic
    {
        /// <summary>
        /// Device base 2048 as in the advanced profile. SCM ports start at 145 and 177, 32 apart
        /// and 16 above the advanced bases of 129 and 161.
        /// </summary>
        public const UInt16 u16_StartWpIndex_Dev = 2048;        // Wp - IODevice (beginm with 1) 
        public const UInt16 u16_StartWpIndex_Scm_Port0 = 145;   // Wp - SCM on Port 0 (beginm with 145) 
        public const UInt16 u16_StartWpIndex_Scm_Port1 = 177;   // Wp - SCM on Port 1 (beginm with 177) 

        public Int64 i64_ActPosition = 0;       // PDI -> ActPostion
        public UInt16 u16_Diagnose = 0;         // PDI -> E_DIAGNOSE
        public UInt16 u16_StatusWord = 0;       // PDI -> E_STATUS_WORD_BIT 
        public UInt16 u16_ControlWord = 0;      // PDo -> E_CONTOL_WORD_BIT
        public byte u8_DeviceMode = 0;          // PDO -> Device mode
        public byte u8_WorkpieceNo = 0;         // PDO -> Store Workpiece
        public UInt16 u16_TeachPosition = 0;    // PDO -> Teach Position
        public byte u8_GripForce = 0;           // PDO -> Grip Force
        public byte u8_PositionTolerance = 0;   // PDO -> Position Tolerance
        public byte u8_Direction = 0;           // PDO -> Direction

        //WPs
        public readonly Dictionary<string, int> wp_index_dict = new()
        {
            { nameof(u8_DeviceMode),1},
            { nameof(u8_GripForce),2},
            { nameof(u16_TeachPosition),3},
            { nameof(u8_PositionTolerance),4},
            { nameof(u8_Direction),5},
        };

        public class WorkPiece
        {
            public byte u8_DeviceMode;           // WP - Device mode
            public byte u8_GripForce;            // WP - Grip Force
            public UInt16 u16_TeachPosition;     // WP - Teach Position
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
                u8_DeviceMode = 0;
                u8_GripForce = 0;
                u16_TeachPosition = 0;
                u8_PositionTolerance = 0;
                u8_Direction = 0;
                strComment = string.Empty;
                strAppSpecTag = string.Empty;
            }
        }
    }
}
