/*
 * Describes a two-part device, a gripper and a rotary unit, as command codes, status-word bit sets
 * and process-data containers. Outgoing data sits in pdo, split into pdoGrip and pdoRotate.
 * Incoming data sits in pdi, split into pdiGrip and pdiRotate. Each unit class zeroes every field
 * through its initialize method, which its constructor also calls. The two command tables map each
 * grip or rotary code to a localisation text key. The constructor creates pdi and pdo, so neither
 * is null after construction.
 */
using System;
using System.Collections.Generic;

namespace CALDEREN.Description
{
    public class Decapper : Z_IOL_Device
    {
        /// <summary>
        /// Grip and rotary codes live in separate enums and separate tables. The same number, such
        /// as 0x104, can therefore name a move in each without clashing.
        /// </summary>
        public enum E_COMMANDS_GRIP : ushort
        {
            noOperation = 0,
            simplePositionToMax = 0x4,
            simpleGripOutside = 0x8,
            simplePositionToMin = 0x84,
            simpleGripInside = 0x88,
            moveAbsolutPosition = 0x104,
            gripUpToAbsolutPosition = 0x108,
            gripAtAbsolutPosition = 0x208

        }

        /// <summary>
        /// Codes must stay distinct within this enum, because each one becomes a key in
        /// dictCommandsRotary.
        /// </summary>
        public enum E_COMMANDS_ROTARY : ushort
        {
            noOperation = 0,
            easyJogClockwise = 0x1,
            easyJogCounterclockwise = 0x2,
            moveAbsolutPosition = 0x104,
            closeUpToAbsPosition = 0x108,
            moveToRelPosition = 0x204,
            closeAtAbsPosition = 0x208,
            singleTurnClockwise = 0x304,
            singleTurnCounterclockwise = 0x384,
            velocityClock = 0x504,
            velocityConunterClock = 0x584,
            absPositionShortest = 0x604,
            closeUpToRelPosition = 0x708,
            closeAtRelPosition = 0x808,
            reset_position = 0xF10,
            stop = 0x8000,
        }

        /// <summary>
        /// Each member is a single bit, so one status word can hold several at once; for example,
        /// 0x00C0 reads as done | inTarget. Test bits with HasFlag or a bitwise and, not with
        /// equality.
        /// </summary>
        [Flags]
        public enum E_STATUS_WORD_BITS_GRIP : uint
        {
            controlActive = 0x0001,
            enabled = 0x0002,
            error = 0x0004,
            warning = 0x0008,
            brakeOpen = 0x0010,
            busy = 0x0020,
            done = 0x0040,
            inTarget = 0x0080,
            newOrder = 0x0100,
            orderRejected = 0x0200,
            inMotion = 0x0400,
            bReserve1 = 0x0800,
            bReserve2 = 0x1000,
            bReserve3 = 0x2000,
            bReserve4 = 0x4000,
            bReserve5 = 0x8000,
        }

        /// <summary>
        /// Uses the same bit assignments as the grip status word. It is kept as a separate type so
        /// the two units' fields cannot be mixed without a cast.
        /// </summary>
        [Flags]
        public enum E_STATUS_WORD_BITS_ROTARY : uint
        {
            controlActive = 0x0001,
            enabled = 0x0002,
            error = 0x0004,
            warning = 0x0008,
            brakeOpen = 0x0010,
            busy = 0x0020,
            done = 0x0040,
            inTarget = 0x0080,
            newOrder = 0x0100,
            orderRejected = 0x0200,
            inMotion = 0x0400,
            bReserve1 = 0x0800,
            bReserve2 = 0x1000,
            bReserve3 = 0x2000,
            bReserve4 = 0x4000,
            bReserve5 = 0x8000,
        }

        /// <summary>
        /// Outgoing data for the rotary unit. It has the same shape as PDO_GRIP_UNIT, except that
        /// torque takes the place of force.
        /// </summary>
        public class PDO_ROTATE_UNIT
        {
            public E_CONTROL_BITS control;
            public byte reserve_1;
            public ushort command;
            public int targetPosition;
            public byte torque;
            public byte velocity;
            public ushort reserve_2;

            public PDO_ROTATE_UNIT() { initialize(); }

            /// <summary>
            /// Resets every field to zero. Calling it again on a used instance clears any pending
            /// command and target along with the rest.
            /// </summary>
            public void initialize()
            {
                // A constant zero converts implicitly to any enum type, so this line needs no
                // cast; any other literal would.
                control = 0x0000;
                reserve_1 = 0x00;
                command = 0x0000;
                targetPosition = 0x00000000;
                torque = 0x00;
                velocity = 0x00;
                reserve_2 = 0x0000;
            }
        }
        public class PDO_GRIP_UNIT
        {
            public E_CONTROL_BITS control;
            public byte reserve_1;
            public ushort command;
            public int targetPosition;
            public byte force;
            public byte velocity;
            public ushort reserve_2;

            public PDO_GRIP_UNIT() { initialize(); }

            public void initialize()
            {
                control = 0x0000;
                reserve_1 = 0x00;
                command = 0x0000;
                targetPosition = 0x00000000;
                force = 0x00;
                velocity = 0x00;
                reserve_2 = 0x0000;
            }
        }

        /// <summary>
        /// Bundles the outgoing data of both units so they can be reset together.
        /// </summary>
        public class PDO
        {
            public PDO_GRIP_UNIT pdoGrip;
            public PDO_ROTATE_UNIT pdoRotate;

            public PDO()
            {
                initialize();
            }

            /// <summary>
            /// Replaces both units with new zeroed instances instead of clearing them. Any
            /// reference a caller kept to the old pdoGrip or pdoRotate still sees the old values.
            /// </summary>
            public void initialize()
            {
                pdoGrip = new PDO_GRIP_UNIT();
                pdoRotate = new PDO_ROTATE_UNIT();
            }
        }

        /// <summary>
        /// Incoming data for the gripper. statusWord is a flag set, while error and warning are
        /// plain 16-bit numbers.
        /// </summary>
        public class PDI_GRIP_UNIT
        {
            public E_STATUS_WORD_BITS_GRIP statusWord;
            public ushort reserve_1;
            public ushort error;
            public ushort warning;
            public int actualPosition;
            public UInt32 reserve_2;

            public PDI_GRIP_UNIT() { initialize(); }

            public void initialize()
            {
                reserve_1 = 0x0000;
                // Zero means no status bit is set, so HasFlag checks for any defined bit on a
                // fresh instance report false.
                statusWord = 0x00000000;
                error = 0x0000;
                warning = 0x0000;
                actualPosition = 0x00000000;
                reserve_2 = 0x00000000;
            }
        }

        /// <summary>
        /// Mirrors PDI_GRIP_UNIT field for field, but uses the rotary status-word type.
        /// </summary>
        public class PDI_ROTATE_UNIT
        {
            public E_STATUS_WORD_BITS_ROTARY statusWord;
            public ushort reserve_1;
            public ushort error;
            public ushort warning;
            public int actualPosition;
            public UInt32 reserve_2;

            public PDI_ROTATE_UNIT() { initialize(); }

            public void initialize()
            {
                reserve_1 = 0x0000;
                statusWord = 0x00000000;
                error = 0x0000;
                warning = 0x0000;
                actualPosition = 0x00000000;
                reserve_2 = 0x00000000;
            }
        }

        /// <summary>
        /// Holds both incoming units. initialize swaps in new zeroed instances, the same way
        /// PDO.initialize does.
        /// </summary>
        public class PDI
        {
            public PDI_ROTATE_UNIT pdiRotate;
            public PDI_GRIP_UNIT pdiGrip;
            public PDI()
            {
                initialize();
            }

            public void initialize()
            {
                pdiGrip = new PDI_GRIP_UNIT();
                pdiRotate = new PDI_ROTATE_UNIT();
            }
        }



        /// <summary>
        /// Starts empty; nothing in this class adds entries.
        /// </summary>
        public readonly Dictionary<string, int> wp_index_dict = new Dictionary<string, int>();
        /// <summary>
        /// Each key is the grip code cast to ushort. Adding a code whose value matches an existing
        /// key throws ArgumentException when a Decapper is constructed, because the initializer
        /// calls Add.
        /// </summary>
        public Dictionary<UInt16, string> dictCommandsGrip = new Dictionary<ushort, string>() {
            { (ushort)E_COMMANDS_GRIP.noOperation,           "localisetiontext_command_grip_noOperation"},
            { (ushort)E_COMMANDS_GRIP.simplePositionToMax,   "localisetiontext_command_grip_simplePositionToMax"},
            { (ushort)E_COMMANDS_GRIP.simplePositionToMin,   "localisetiontext_command_grip_simplePositionToMin"},
            { (ushort)E_COMMANDS_GRIP.simpleGripOutside,     "localisetiontext_command_grip_simpleGripOutside"},
            { (ushort)E_COMMANDS_GRIP.simpleGripInside,      "localisetiontext_command_grip_simpleGripInside"},
            { (ushort)E_COMMANDS_GRIP.moveAbsolutPosition,   "localisetiontext_command_grip_move_absolut_position"},
            { (ushort)E_COMMANDS_GRIP.gripUpToAbsolutPosition,"localisetiontext_command_grip_grip_up_to_position"},
            { (ushort)E_COMMANDS_GRIP.gripAtAbsolutPosition, "localisetiontext_command_grip_grip_at_position"},
            
        };

        /// <summary>
        /// The rotary stop entry uses the same text key as the axis stop command; every other key
        /// here carries the rotary prefix.
        /// </summary>
        public Dictionary<UInt16, string> dictCommandsRotary = new Dictionary<ushort, string>() {
            { (ushort)E_COMMANDS_ROTARY.noOperation,           "localisetiontext_command_rotary_noOperation"},
            { (ushort)E_COMMANDS_ROTARY.easyJogClockwise,   "localisetiontext_command_rotary_jogPlus"},
            { (ushort)E_COMMANDS_ROTARY.easyJogCounterclockwise,   "localisetiontext_command_rotary_jogMinus"},

            { (ushort)E_COMMANDS_ROTARY.moveAbsolutPosition,     "localisetiontext_command_rotary_move_absolut_position"},
            { (ushort)E_COMMANDS_ROTARY.closeUpToAbsPosition,"localisetiontext_command_rotary_close_up_to_abs_position_position"},

            { (ushort)E_COMMANDS_ROTARY.moveToRelPosition,   "localisetiontext_command_rotary_move_to_rel_position"},
            { (ushort)E_COMMANDS_ROTARY.closeAtAbsPosition, "localisetiontext_command_rotary_close_at_abs_position_position"},

            { (ushort)E_COMMANDS_ROTARY.singleTurnClockwise,          "localisetiontext_command_rotary_single_turn_clock"},
            { (ushort)E_COMMANDS_ROTARY.singleTurnCounterclockwise,   "localisetiontext_command_rotary_single_turn_counterclock"},

            { (ushort)E_COMMANDS_ROTARY.velocityClock,          "localisetiontext_command_rotary_velocity_clock"},
            { (ushort)E_COMMANDS_ROTARY.velocityConunterClock,  "localisetiontext_command_rotary_velocity_count_clock"},

            { (ushort)E_COMMANDS_ROTARY.absPositionShortest, "localisetiontext_command_rotary_abs_position_shortest"},

            { (ushort)E_COMMANDS_ROTARY.closeUpToRelPosition, "localisetiontext_command_rotary_close_up_to_rel_position"},
            { (ushort)E_COMMANDS_ROTARY.closeAtRelPosition,   "localisetiontext_command_rotary_close_at_rel_position"},
            { (ushort)E_COMMANDS_ROTARY.reset_position,   "localisetiontext_command_rotary_reset_position"},
            { (ushort)E_COMMANDS_ROTARY.stop,           "localisetiontext_command_axis_stop"},
        };

        /// <summary>
        /// Created by the constructor. PDI.initialize later zeroes it by swapping in new unit
        /// instances.
        /// </summary>
        public PDI pdi;
        public PDO pdo;
        /// <summary>
        /// Because pdi and pdo are created here, both hold zeroed units from the start. Callers can
        /// write pdo.pdoGrip.command without a null check.
        /// </summary>
        public Decapper() {
            pdi = new PDI();
            pdo = new PDO();
        }
    }
}
