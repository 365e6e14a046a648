/*
 * Base model of a device's cyclic process data. It has an outgoing image with control bits,
 * command, target position, force and velocity, and an incoming image with status word, error,
 * warning and actual position. The constructor creates both images, and each image's initialize
 * method zeroes it in place. The nested enums name command codes, control bits and status bits.
 */
using System;
using System.Collections.Generic;

namespace CALDEREN.Description
{
    public class Z_IOL_Device
    {
        public PDI pdi;
        public PDO pdo;


        /// <summary>
        /// Only noOperation has a text key. Looking up stop or any other code with the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        public Dictionary<UInt16, string> dictCommands = new Dictionary<ushort, string>()
        {
            //Gripper + other
            { (ushort)E_COMMANDS.noOperation                              ,"localisetiontext_command_noOperation" },
        };

        public Z_IOL_Device()
        {
            pdi = new PDI();
            pdo = new PDO();
        }
        /// <summary>
        /// Outgoing image. The field widths add to 12 bytes: 1 + 1 + 2 + 4 + 1 + 1 + 2.
        /// </summary>
        public class PDO
        {
            public E_CONTROL_BITS control;
            public byte reserve_1;
            public UInt16 command;
            public Int32 targetPosition;
            public byte force;
            public byte velocity;
            public UInt16 reserve_2;

            public PDO()
            {
                initialize();
            }

            /// <summary>
            /// Resets every field to zero without reallocating, so references to this PDO stay
            /// valid.
            /// </summary>
            public void initialize()
            {
                control = 0;
                reserve_1 = 0;
                command = 0;
                targetPosition = 0;
                force = 0;
                velocity = 0;
                reserve_2 = 0;
            }
        }
        /// <summary>
        /// Incoming image. The field widths add to 18 bytes, because statusWord is 32-bit through
        /// its enum's UInt32 base.
        /// </summary>
        public class PDI
        {
            public UInt16 reserve_1;
            public E_STATUS_WORD_BITS statusWord;
            public UInt16 error;
            public UInt16 warning;
            public Int32 actualPosition;
            public UInt32 reserve_2;

            public PDI()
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

        public enum E_COMMANDS : UInt16
        {
            noOperation = 0x0000,
            stop = 0x8000,
        }

        /// <summary>
        /// One byte of control flags. For example, enable plus resetError gives 0b_0000_0011 = 3.
        /// </summary>
        [Flags]
        public enum E_CONTROL_BITS : byte
        {
            enable = 0b_0000_0001,
            resetError = 0b_0000_0010,
            reserve = 0b_0000_0100,
            brakeOpen = 0b_0000_1000,
            reserved_1 = 0b_0001_0000,
            reserved_2 = 0b_0010_0000,
            reserved_3 = 0b_0100_0000,
            reserved_4 = 0b_1000_0000
        }

        /// <summary>
        /// Status bits, one per value. A word of 0x0006 means enabled (2) and error (4) are set.
        /// </summary>
        [Flags]
        public enum E_STATUS_WORD_BITS : UInt32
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
    }
}
