/*
 * A swivel-unit device model built on Z_IOL_Device, with rotary-specific process images. It
 * declares its own pdi and pdo fields, which hide the base fields of the same name. Code holding a
 * Z_IOL_Device reference reaches the base images, while code holding a SwivelUnit reference
 * reaches the rotary ones. Both pairs exist, because the base constructor runs before this one.
 * The nested enums and dictionary map rotary command codes and status bits to names and
 * localisation keys.
 */
using System;
using System.Collections.Generic;

namespace CALDEREN.Description
{
    public class SwivelUnit : Z_IOL_Device
    {
        /// <summary>
        /// These hide Z_IOL_Device.pdi and pdo; the base-class objects are still created and stay
        /// separate.
        /// </summary>
        public PDI pdi;
        public PDO pdo;

        /// <summary>
        /// Left empty, so no parameter name maps to a workpiece index for this profile.
        /// </summary>
        public readonly Dictionary<string, int> wp_index_dict = new Dictionary<string, int>();

        public SwivelUnit()
        {
            pdi = new PDI();
            pdo = new PDO();
        }
        /// <summary>
        /// Outgoing rotary image. The field widths add to 12 bytes: control 1, reserve 1, command
        /// 2, target 4, torque 1, velocity 1, reserve 2.
        /// </summary>
        public class PDO_ROTATE_UNIT
        {
            /// <summary>
            /// E_CONTROL_BITS is the byte-sized flags enum inherited from Z_IOL_Device.
            /// </summary>
            public E_CONTROL_BITS control;
            public byte reserve_1;
            public UInt16 command;
            public Int32 targetPosition;
            public byte torque;
            public byte velocity;
            public UInt16 reserve_2;

            public PDO_ROTATE_UNIT()
            {
                initialize();
            }

            /// <summary>
            /// Zeroes the fields in place, so existing references to this object see the cleared
            /// values.
            /// </summary>
            public void initialize()
            {
                control = 0;
                reserve_1 = 0;
                command = 0;
                targetPosition = 0;
                torque = 0;
                velocity = 0;
                reserve_2 = 0;
            }
        }
        public class PDO
        {
            public PDO_ROTATE_UNIT pdoRotate;

            public PDO()
            {
                initialize();
            }

            /// <summary>
            /// Replaces pdoRotate with a new object. References to the old instance held elsewhere
            /// keep their old values.
            /// </summary>
            public void initialize()
            {
                pdoRotate = new PDO_ROTATE_UNIT();
            }
        }
        /// <summary>
        /// Incoming rotary image. The field widths add to 18 bytes, because statusWord is 32-bit
        /// through its enum's UInt32 base, although only the low 16 bits are named.
        /// </summary>
        public class PDI_ROTATE_UNIT
        {
            public UInt16 reserve_1;
            public E_STATUS_WORD_BITS_ROTARY statusWord;
            public UInt16 error;
            public UInt16 warning;
            public Int32 actualPosition;
            public UInt32 reserve_2;

            public PDI_ROTATE_UNIT()
            {
                initialize();
            }

            public void initialize()
            {
                reserve_1 = 0;
                statusWord = 0;
                error = 0;
                warning = 0;
                actualPosition = 0;
                reserve_2 = 0;
            }
        }
        public class PDI
        {
            public PDI_ROTATE_UNIT pdiRotate;

            public PDI()
            {
                initialize();
            }

            public void initialize()
            {
                pdiRotate = new PDI_ROTATE_UNIT();
            }
        }

        /// <summary>
        /// Rotary command codes. Clockwise and counterclockwise variants differ only in bit 0x0080,
        /// for example 0x0304 and 0x0384, or 0x0504 and 0x0584. stop (0x8000) is the only code with
        /// the top bit set.
        /// </summary>
        public enum E_COMMANDS_ROTARY : UInt16
        {
            noOperation = 0x0000,
            easyJogClockwise = 0x0001,
            easyJogCounterclockwise = 0x0002,
            moveAbsolutPosition = 0x0104,
            closeUpToAbsPosition = 0x0108,
            moveToRelPosition = 0x0204,
            closeAtAbsPosition = 0x0208,
            singleTurnClockwise = 0x0304,
            singleTurnCounterclockwise = 0x0384,
            velocityClock = 0x0504,
            velocityConunterClock = 0x0584,
            absPositionShortest = 0x0604,
            closeUpToRelPosition = 0x0708,
            closeAtRelPosition = 0x0808,
            stop = 0x8000,
        }
        /// <summary>
        /// Bits combine, so test them with a bitwise AND or HasFlag. For example, 0xC1 = 1 + 64 +
        /// 128 means controlActive, done and inTarget together.
        /// </summary>
        [Flags]
        public enum E_STATUS_WORD_BITS_ROTARY : UInt32
        {
            controlActive = 0b_0000_0000_0000_0000_0000_0000_0000_0001,        //1
            enabled = 0b_0000_0000_0000_0000_0000_0000_0000_0010,  //2
            error = 0b_0000_0000_0000_0000_0000_0000_0000_0100,    //4
            warning = 0b_0000_0000_0000_0000_0000_0000_0000_1000,  //8
            brakeOpen = 0b_0000_0000_0000_0000_0000_0000_0001_0000, //16
            busy = 0b_0000_0000_0000_0000_0000_0000_0010_0000,     //32
            done = 0b_0000_0000_0000_0000_0000_0000_0100_0000,     //64
            inTarget = 0b_0000_0000_0000_0000_0000_0000_1000_0000, //128
            newOrder = 0b_0000_0000_0000_0000_0000_0001_0000_0000, //256
            orderRejected = 0b_0000_0000_0000_0000_0000_0010_0000_0000,    //512
            inMotion = 0b_0000_0000_0000_0000_0000_0100_0000_0000, //1024
            bReserve1 = 0b_0000_0000_0000_0000_0000_1000_0000_0000,    //2048
            bReserve2 = 0b_0000_0000_0000_0000_0001_0000_0000_0000,    //4096
            bReserve3 = 0b_0000_0000_0000_0000_0010_0000_0000_0000,    //8192
            bReserve4 = 0b_0000_0000_0000_0000_0100_0000_0000_0000,    //16384
            bReserve5 = 0b_0000_0000_0000_0000_1000_0000_0000_0000,    //32768
        }

        /// <summary>
        /// Has one entry for each of the 15 E_COMMANDS_ROTARY members, keyed by the enum value cast
        /// to ushort. stop reuses the axis text key. An unknown code throws KeyNotFoundException
        /// with the indexer, so use TryGetValue for codes read from a device. This map is separate
        /// from the inherited dictCommands.
        /// </summary>
        public Dictionary<UInt16, string> dictCommandsRotary = new Dictionary<UInt16, string>()
        {
            //Rotator
            { (ushort)E_COMMANDS_ROTARY.noOperation                       ,"localisetiontext_command_rotary_noOperation"},
            { (ushort)E_COMMANDS_ROTARY.easyJogClockwise                  ,"localisetiontext_command_rotary_jogPlus"},
            { (ushort)E_COMMANDS_ROTARY.easyJogCounterclockwise           ,"localisetiontext_command_rotary_jogMinus"},
            { (ushort)E_COMMANDS_ROTARY.moveAbsolutPosition               ,"localisetiontext_command_rotary_move_absolut_position"},
            { (ushort)E_COMMANDS_ROTARY.closeUpToAbsPosition              ,"localisetiontext_command_rotary_close_up_to_abs_position_position" },
            { (ushort)E_COMMANDS_ROTARY.moveToRelPosition                 ,"localisetiontext_command_rotary_move_to_rel_position" },
            { (ushort)E_COMMANDS_ROTARY.closeAtAbsPosition                ,"localisetiontext_command_rotary_close_at_abs_position_position" },
            { (ushort)E_COMMANDS_ROTARY.singleTurnClockwise               ,"localisetiontext_command_rotary_single_turn_clock" },
            { (ushort)E_COMMANDS_ROTARY.singleTurnCounterclockwise        ,"localisetiontext_command_rotary_single_turn_counterclock" },
            { (ushort)E_COMMANDS_ROTARY.velocityClock                     ,"localisetiontext_command_rotary_velocity_clock" },
            { (ushort)E_COMMANDS_ROTARY.velocityConunterClock             ,"localisetiontext_command_rotary_velocity_count_clock" },
            { (ushort)E_COMMANDS_ROTARY.absPositionShortest               ,"localisetiontext_command_rotary_abs_position_shortest" },
            { (ushort)E_COMMANDS_ROTARY.closeUpToRelPosition              ,"localisetiontext_command_rotary_close_up_to_rel_position" },
            { (ushort)E_COMMANDS_ROTARY.closeAtRelPosition                ,"localisetiontext_command_rotary_close_at_rel_position" },
            { (ushort)E_COMMANDS_ROTARY.stop                              ,"localisetiontext_command_axis_stop" },
        };
    }
}
