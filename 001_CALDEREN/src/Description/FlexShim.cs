/*
 * Describes a single-unit positioning device with four command codes, a status-word bit set, a
 * control-bit set, and one outgoing and one incoming process-data container. The constructor
 * creates pdo and pdi, whose initialize methods zero every field. dictCommands maps each command
 * code to a localisation text key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace CALDEREN.Description
{
    public class FlexShim : Z_IOL_Device
    {
        public enum E_COMMANDS_FLEX_SHIM : ushort
        {
            noOperation = 0,
            stop = 0x8000,
            moveToAbsPosition = 0x104,
            moveToRelPosition = 0x204,
        }

        /// <summary>
        /// One bit per member, so several can be set together. Bit 0x0010 is a reserve here,
        /// whereas the Decapper status words call it brakeOpen.
        /// </summary>
        [Flags]
        public enum E_STATUS_WORD_BITS_FLEX_SHIM : uint
        {
            controlActive = 0x0001,
            enabled = 0x0002,
            error = 0x0004,
            warning = 0x0008,
            reserve_b3 = 0x0010,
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
            bReserve5 = 0x8000
        }

        /// <summary>
        /// Byte-sized flag set; for example, enable | resetError equals 0b00000011, which is 3.
        /// </summary>
        [Flags]
        public enum E_CONTROL_BITS_FLEX_SHIM : byte
        {
            enable = 0b00000001,
            resetError = 0b00000010,
            reserve_b2 = 0b00000100,
            reserve_b3 = 0b00001000,
            reserve_b4 = 0b00010000,
            reserve_b5 = 0b00100000,
            reserve_b6 = 0b01000000,
            reserve_b7 = 0b10000000
        }
        public readonly Dictionary<string, int> wp_index_dict = new Dictionary<string, int>();
        /// <summary>
        /// Keys are the command codes cast to ushort. The stop entry uses a text key without the
        /// axis prefix that the other three carry.
        /// </summary>
        public Dictionary<UInt16, string> dictCommands = new Dictionary<ushort, string>() {
            { (ushort)E_COMMANDS_FLEX_SHIM.noOperation,           "localisetiontext_command_axis_noOperation"},
            { (ushort)E_COMMANDS_FLEX_SHIM.stop,                  "localisetiontext_command_stop"},
            { (ushort)E_COMMANDS_FLEX_SHIM.moveToAbsPosition,   "localisetiontext_command_axis_move_to_abs_position"},
            { (ushort)E_COMMANDS_FLEX_SHIM.moveToRelPosition,     "localisetiontext_command_axis_move_to_rel_position"}
        };

        /// <summary>
        /// Outgoing data. With a byte-sized control field, the declared field sizes add up to
        /// 1+1+2+4+1+1+2 = 12 bytes.
        /// </summary>
        public class PDO_FLEX_SHIM
        {
            public E_CONTROL_BITS_FLEX_SHIM control;
            public byte reserve_1;
            public ushort command;
            public int targetPosition;
            public byte reserve_2;
            public byte reserve_3;
            public ushort reserve_4;

            public PDO_FLEX_SHIM() { initialize(); }

            /// <summary>
            /// Zeroes every field, including control, which then has neither enable nor resetError
            /// set.
            /// </summary>
            public void initialize()
            {
                control = 0x0000;
                reserve_1 = 0x00;
                command = 0x0000;
                targetPosition = 0x00000000;
                reserve_2 = 0x00;
                reserve_3 = 0x00;
                reserve_4 = 0x0000;
            }
        }

        /// <summary>
        /// Incoming data. statusWord is read through its flag bits, while error and warning are
        /// plain 16-bit numbers.
        /// </summary>
        public class PDI_FLEX_SHIM
        {
            public E_STATUS_WORD_BITS_FLEX_SHIM statusWord;
            public ushort reserve_1;
            public ushort error;
            public ushort warning;
            public int actualPosition;
            public UInt32 reserve_2;

            public PDI_FLEX_SHIM() { initialize(); }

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

        public PDI_FLEX_SHIM pdi;
        public PDO_FLEX_SHIM pdo;
        public FlexShim() {
            pdi = new PDI_FLEX_SHIM();
            pdo = new PDO_FLEX_SHIM();
        }
    }
}
