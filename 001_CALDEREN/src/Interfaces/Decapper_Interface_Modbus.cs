/*
 * Moves process data for a two-axis decapper, made of a rotary unit and a grip unit, between the
 * device model in dev.pd and a Modbus master. Write_PDU packs the output block (pdo) into 32
 * bytes, writes them as registers starting at 128 and then snapshots pdo into last_decapper.
 * GetPdi reads 16 registers from address 0 and passes the bytes to SetPDInput, which decodes them
 * into pdi. It then compares the result with the last_decapper snapshot and raises a change event
 * with a cause bitmask. The limit getters return fixed ranges rather than values read from the
 * device.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CALDEREN.Connection;
using CALDEREN.Description;
using CALDEREN.ModBus;
using CALDEREN.Utility;
using System.Windows.Forms;

namespace CALDEREN.Interfaces
{
    public class Decapper_Interface_Modbus : Decapper_Interface, IDeviceInterface
    {
        /// <summary>
        /// Created when the type is first used. The constructor is still public, so other instances
        /// can exist, but GetInstance always returns this one.
        /// </summary>
        static readonly Decapper_Interface_Modbus instance = new Decapper_Interface_Modbus();
        public Decapper_Interface_Modbus() : base() { }

        public static Decapper_Interface_Modbus GetInstance()
        {
            return instance;
        }





        /// <summary>
        /// Every instance shares the master returned by ModbusMasterClass.GetInstance, so the
        /// Connected check in Write_PDU and GetPdi sees the same connection for all of them.
        /// </summary>
        private ModbusMasterClass modbusMasterClass = ModbusMasterClass.GetInstance();
        /// <summary>
        /// Replaced by the list that LoadModBusRegsTable loads, so callers that kept the earlier
        /// list hold a different object afterwards.
        /// </summary>
        public List<ModBusItem> modBusItems = new List<ModBusItem>();

        public override void Inititialize(Device device)
        {
            base.Inititialize(device);
            
            // Assigned after the base call, so this value replaces whatever the base
            // initialization leaves in Rotate_positionKoef.
            Rotate_positionKoef              = 100.0;   //with factor

        }

        public override void ResetInterface()
        {
            base.ResetInterface();


        }

        /// <summary>
        ////typedef struct
        ////{
        ////    U8          control;
        ////    U8          reserve_1;
        ////    U16         command;
        ////    S32         targetPosition;
        ////    U8          torque;
        ////    U8          velocity;
        ////    U16         reserve_2;
        ////}PdoRotaryUnit;

        ////typedef struct
        ////{
        ////    U8          control;
        ////    U8          reserve_1;
        ////    U16         command;
        ////    S32         targetPosition;
        ////    U8          force;
        ////    U8          velocity;
        ////    U16         reserve_2;
        ////}PdoGripUnit;

        ////typedef struct
        ////{
        ////    PdoRotaryUnit  pdoRotate;
        ////    PdoGripUnit    pdoGrip;
        ////}PdoDecapper;

        ////typedef struct
        ////{
        ////    U16         statusWord;
        ////    U16         reserve_1;
        ////    U16         error;
        ////    U16         warning;
        ////    S32         actualPosition;
        ////    U32			reserve_2;
        ////}PdiRotaryUnit;

        ////typedef struct
        ////{
        ////    U16         statusWord;
        ////    U16         reserve_1;
        ////    U16         error;
        ////    U16         warning;
        ////    S32         actualPosition;
        ////    U32			reserve_2;
        ////}PdiGripUnit;

        ////typedef struct
        ////{
        ////    PdiRotaryUnit  pdiRotate;
        ////    PdiGripUnit    pdiGrip;
        ////}PdiDecapper;
        /// </summary>
        public override void Write_PDU()
        {
            // Sixteen 16-bit registers are packed high byte first. Each U8 field gets a register
            // of its own with a zero high byte, so each unit fills eight registers: the rotary
            // unit uses bytes 0 to 15 and the grip unit bytes 16 to 31. The last ++offset lands on
            // index 31.
            Byte[] Outputs = new byte[32];
            int offset = 0;

            if (this.dev != null)
            {
                // Byte 0 is the zero high byte of the register that carries the rotary control
                // value in byte 1.
                Outputs[offset] = 0;

                Outputs[++offset] = (Byte)((Z_IOL_Device.E_CONTROL_BITS)(dev.pd as Decapper).pdo.pdoRotate.control);
                Outputs[++offset] = 0;
                Outputs[++offset] = (Byte)((dev.pd as Decapper).pdo.pdoRotate.reserve_1);

                // On a little-endian host, GetBytes puts the low byte first, so writing cmd[1]
                // before cmd[0] sends the register high byte first.
                Byte[] cmd = BitConverter.GetBytes(((Decapper)dev.pd).pdo.pdoRotate.command);
                Outputs[++offset] = cmd[1]; Outputs[++offset] = cmd[0];

                // The low 16-bit word goes out first and each word is high byte first. On a
                // little-endian host, 0x00012345 gives bytes 45 23 01 00, which are written as 23
                // 45 00 01, that is registers 0x2345 then 0x0001.
                Byte[] targetPosition = BitConverter.GetBytes((dev.pd as Decapper).pdo.pdoRotate.targetPosition);

                Outputs[++offset] = targetPosition[1];
                Outputs[++offset] = targetPosition[0]; 
                Outputs[++offset] = targetPosition[3];
                Outputs[++offset] = targetPosition[2]; 
                // Torque and velocity each occupy the low byte of their own register, the way
                // control does.
                Outputs[++offset] = 0;
                Outputs[++offset] = (dev.pd as Decapper).pdo.pdoRotate.torque;
                Outputs[++offset] = 0;
                Outputs[++offset] = (dev.pd as Decapper).pdo.pdoRotate.velocity;

                cmd = BitConverter.GetBytes((dev.pd as Decapper).pdo.pdoRotate.reserve_2);
                Outputs[++offset] = cmd[1]; Outputs[++offset] = cmd[0];
                // Index 16, the zero high byte of the grip control register, which starts the grip
                // block.
                Outputs[++offset] = 0;

                Outputs[++offset] = (Byte)((Z_IOL_Device.E_CONTROL_BITS)(dev.pd as Decapper).pdo.pdoGrip.control);
                Outputs[++offset] = 0;
                Outputs[++offset] = (dev.pd as Decapper).pdo.pdoGrip.reserve_1;

                cmd = BitConverter.GetBytes((dev.pd as Decapper).pdo.pdoGrip.command);
                Outputs[++offset] = cmd[1]; Outputs[++offset] = cmd[0];
              

                targetPosition = BitConverter.GetBytes((dev.pd as Decapper).pdo.pdoGrip.targetPosition);
             
                Outputs[++offset] = targetPosition[1];
                Outputs[++offset] = targetPosition[0];
                Outputs[++offset] = targetPosition[3];
                Outputs[++offset] = targetPosition[2];
                Outputs[++offset] = 0;
                Outputs[++offset] = (dev.pd as Decapper).pdo.pdoGrip.force;
                Outputs[++offset] = 0;
                Outputs[++offset] = (dev.pd as Decapper).pdo.pdoGrip.velocity;

                cmd = BitConverter.GetBytes((dev.pd as Decapper).pdo.pdoGrip.reserve_2);
                Outputs[++offset] = cmd[1]; Outputs[++offset] = cmd[0];

                // The registers are sent only while the master reports a connection; otherwise
                // nothing is written and no error is raised.
                if (modbusMasterClass.Connected)
                    modbusMasterClass.WriteRegistersFromBytes(128, Outputs);

                // The snapshot runs whether or not the write was sent, so last_decapper.pdo holds
                // the last values packed, not necessarily the last values the device received.
                CopyPdoToLastPdo();
            }
        }
        public override void SetPDInput(byte[] Inputs)
        {
            if (dev != null)
            {
                // Decoding needs the full 32 bytes and uses the same register layout as Write_PDU,
                // with positions low word first. If the buffer is shorter, pdi keeps its earlier
                // values, and the change checks below compare those values against the snapshot.
                if (Inputs.Length >= 32) { 

                (dev.pd as Decapper).pdi.pdiRotate.statusWord    = (Decapper.E_STATUS_WORD_BITS_ROTARY)((Inputs[0] << 8) | Inputs[1]);
                (dev.pd as Decapper).pdi.pdiRotate.reserve_1     = (UInt16)((Inputs[2] << 8) | Inputs[3]);
                (dev.pd as Decapper).pdi.pdiRotate.error         = (UInt16)((Inputs[4] << 8) | Inputs[5]);
                (dev.pd as Decapper).pdi.pdiRotate.warning       = (UInt16)((Inputs[6] << 8) | Inputs[7]);
                (dev.pd as Decapper).pdi.pdiRotate.actualPosition= (Inputs[10] << 24) | (Inputs[11] << 16) | (Inputs[8] << 8) | Inputs[9];
                (dev.pd as Decapper).pdi.pdiRotate.reserve_2     = (UInt32)((Inputs[14] << 24) | (Inputs[15] << 16) | (Inputs[12] << 8) | Inputs[13]);

                (dev.pd as Decapper).pdi.pdiGrip.statusWord = (Decapper.E_STATUS_WORD_BITS_GRIP)((Inputs[16] << 8) | Inputs[17]);
                (dev.pd as Decapper).pdi.pdiGrip.reserve_1 = (UInt16)((Inputs[18] << 8) | Inputs[19]);
                (dev.pd as Decapper).pdi.pdiGrip.error = (UInt16)((Inputs[20] << 8) | Inputs[21]);
                (dev.pd as Decapper).pdi.pdiGrip.warning = (UInt16)((Inputs[22] << 8) | Inputs[23]);
                (dev.pd as Decapper).pdi.pdiGrip.actualPosition = (Inputs[26] << 24) | (Inputs[27] << 16) | (Inputs[24] << 8) | Inputs[25];
                (dev.pd as Decapper).pdi.pdiGrip.reserve_2 = (UInt32)((Inputs[30] << 24) | (Inputs[31] << 16) | (Inputs[28] << 8) | Inputs[29]);
                }

                // Every cause that changed is reported: error (16), status word or position (1),
                // warning (32).
                int cause = 0;

                // The bits combine. If only a grip warning changed, cause is 32. If a rotary error
                // and the grip position both changed, cause is 16 | 1 = 17.
                if (((dev.pd as Decapper).pdi.pdiRotate.error != last_decapper.pdi.pdiRotate.error) || ((dev.pd as Decapper).pdi.pdiGrip.error != last_decapper.pdi.pdiGrip.error)){
                cause |= 16;
                }
                if (((dev.pd as Decapper).pdi.pdiRotate.statusWord != last_decapper.pdi.pdiRotate.statusWord) || ((dev.pd as Decapper).pdi.pdiGrip.statusWord != last_decapper.pdi.pdiGrip.statusWord)){
                    cause |= 1;
                }
                if(((dev.pd as Decapper).pdi.pdiRotate.actualPosition != last_decapper.pdi.pdiRotate.actualPosition) || ((dev.pd as Decapper).pdi.pdiGrip.actualPosition != last_decapper.pdi.pdiGrip.actualPosition)){
                    cause |= 1;
                }
                if(((dev.pd as Decapper).pdi.pdiRotate.warning != last_decapper.pdi.pdiRotate.warning) || ((dev.pd as Decapper).pdi.pdiGrip.warning != last_decapper.pdi.pdiGrip.warning)){
                    cause |= 32;
                }

               
                // The snapshot is updated after the comparisons so the next call detects changes
                // relative to this call. The reserve fields are copied but never compared, so a
                // change in them alone raises no event.
                last_decapper.pdi.pdiRotate.warning = (dev.pd as Decapper).pdi.pdiRotate.warning;
                last_decapper.pdi.pdiRotate.actualPosition = (dev.pd as Decapper).pdi.pdiRotate.actualPosition;
                last_decapper.pdi.pdiRotate.statusWord = (dev.pd as Decapper).pdi.pdiRotate.statusWord;
                last_decapper.pdi.pdiRotate.error = (dev.pd as Decapper).pdi.pdiRotate.error;
                last_decapper.pdi.pdiRotate.reserve_1 = (dev.pd as Decapper).pdi.pdiRotate.reserve_1;
                last_decapper.pdi.pdiRotate.reserve_2 = (dev.pd as Decapper).pdi.pdiRotate.reserve_2;

                last_decapper.pdi.pdiGrip.warning = (dev.pd as Decapper).pdi.pdiGrip.warning;
                last_decapper.pdi.pdiGrip.actualPosition = (dev.pd as Decapper).pdi.pdiGrip.actualPosition;
                last_decapper.pdi.pdiGrip.statusWord = (dev.pd as Decapper).pdi.pdiGrip.statusWord;
                last_decapper.pdi.pdiGrip.error = (dev.pd as Decapper).pdi.pdiGrip.error;
                last_decapper.pdi.pdiGrip.reserve_1 = (dev.pd as Decapper).pdi.pdiGrip.reserve_1;
                last_decapper.pdi.pdiGrip.reserve_2 = (dev.pd as Decapper).pdi.pdiGrip.reserve_2;

                // When nothing compared differs, no event is raised.
                if (cause != 0)
                {
                    this.RaiseDecapperPdiChangeEvent(cause);
                }
                
            }
        }

        /// <summary>
        /// Records the pdo values of both units so that last_decapper mirrors what Write_PDU last
        /// packed. It does nothing when no device is attached.
        /// </summary>
        private void CopyPdoToLastPdo()
        {
            if (dev != null)
            {
                last_decapper.pdo.pdoRotate.control = (dev.pd as Decapper).pdo.pdoRotate.control;
                last_decapper.pdo.pdoRotate.reserve_1 = (dev.pd as Decapper).pdo.pdoRotate.reserve_1;
                last_decapper.pdo.pdoRotate.command = (dev.pd as Decapper).pdo.pdoRotate.command;
                last_decapper.pdo.pdoRotate.targetPosition = (dev.pd as Decapper).pdo.pdoRotate.targetPosition;
                last_decapper.pdo.pdoRotate.torque = (dev.pd as Decapper).pdo.pdoRotate.torque;
                last_decapper.pdo.pdoRotate.velocity = (dev.pd as Decapper).pdo.pdoRotate.velocity;
                last_decapper.pdo.pdoRotate.reserve_2 = (dev.pd as Decapper).pdo.pdoRotate.reserve_2;
                last_decapper.pdo.pdoGrip.control = (dev.pd as Decapper).pdo.pdoGrip.control;
                last_decapper.pdo.pdoGrip.reserve_1 = (dev.pd as Decapper).pdo.pdoGrip.reserve_1;
                last_decapper.pdo.pdoGrip.command = (dev.pd as Decapper).pdo.pdoGrip.command;
                last_decapper.pdo.pdoGrip.targetPosition = (dev.pd as Decapper).pdo.pdoGrip.targetPosition;
                last_decapper.pdo.pdoGrip.force = (dev.pd as Decapper).pdo.pdoGrip.force;
                last_decapper.pdo.pdoGrip.velocity = (dev.pd as Decapper).pdo.pdoGrip.velocity;
                last_decapper.pdo.pdoGrip.reserve_2 = (dev.pd as Decapper).pdo.pdoGrip.reserve_2;
            }
        }

        /// <summary>
        /// Returns the device's pdo block as an object, or null when no device is attached.
        /// </summary>
        public override object GetDevicePDOValue()
        {
            Byte[] Inputs = null;
            Object output = null;

            if (dev != null)
            {
                string DevicePDOStr = "";
                try
                {
 
                    if (!string.IsNullOrEmpty(DevicePDOStr) && !DevicePDOStr.Equals("Read Error"))
                    {
                        Inputs = FunctionUtilitys.StringToByteArray(DevicePDOStr);

                        if (Inputs != null)
                        {
                            if (Inputs.Length > 22)
                            {
                                (dev.pd as Decapper).pdo.pdoRotate.control = (Z_IOL_Device.E_CONTROL_BITS)Inputs[0];
                                (dev.pd as Decapper).pdo.pdoRotate.reserve_1 = Inputs[1];
                                (dev.pd as Decapper).pdo.pdoRotate.command = (UInt16)((Inputs[2] << 8) | Inputs[3]);
                                (dev.pd as Decapper).pdo.pdoRotate.targetPosition = (Inputs[6] << 24) | (Inputs[7] << 16) | (Inputs[4] << 8) | Inputs[5];
                                (dev.pd as Decapper).pdo.pdoRotate.torque = Inputs[8];
                                (dev.pd as Decapper).pdo.pdoRotate.velocity = Inputs[9];
                                (dev.pd as Decapper).pdo.pdoRotate.reserve_2 = (UInt16)((Inputs[10] << 8) | Inputs[11]);

                                (dev.pd as Decapper).pdo.pdoGrip.control = (Z_IOL_Device.E_CONTROL_BITS)Inputs[12];
                                (dev.pd as Decapper).pdo.pdoGrip.reserve_1 = Inputs[13];
                                (dev.pd as Decapper).pdo.pdoGrip.command = (UInt16)((Inputs[14] << 8) | Inputs[15]);
                                (dev.pd as Decapper).pdo.pdoGrip.targetPosition = (Inputs[16] << 24) | (Inputs[17] << 16) | (Inputs[18] << 8) | Inputs[19];
                                (dev.pd as Decapper).pdo.pdoGrip.force = Inputs[20];
                                (dev.pd as Decapper).pdo.pdoGrip.velocity = Inputs[21];
                                (dev.pd as Decapper).pdo.pdoGrip.reserve_2 = (UInt16)((Inputs[22] << 8) | Inputs[23]);
                            }

                        }
                    }
                }catch(Exception ex)
                {
                    // Exceptions are printed to the console and swallowed, so the method still
                    // returns the pdo as it stands.
                    Console.WriteLine("Exception in GetDevicePDOValue: " + ex.Message);
                }

                if (dev != null)
                    return (dev.pd as Decapper).pdo;
                else return null;
            }
            else return output;

        }


        /// <summary>
        /// With a device attached, the grip position has no upper bound below Int32.MaxValue;
        /// without one, the limit is 0.
        /// </summary>
        public override int TryToGetMaxGripPositionLimitFromISDU()
        {
            int output = 0;

            if (dev != null)
            {
                return Int32.MaxValue;
            }

            return output;

        }

        /// <summary>
        /// The lower grip position limit is 0 whether or not a device is attached.
        /// </summary>
        public override int TryToGetMinGripPositionLimitFromISDU()
        {
            int output = 0;

            if (dev != null)
            {
                output = 0;
            }

            return output;

        }

        /// <summary>
        /// With a device the limit is 10 * 65536 = 655360, and the minimum below mirrors it as
        /// -655360. Both are 0 without a device.
        /// </summary>
        public override int TryToGetMaxRotatePositionLimitFromISDU()
        {
            int output = 0;

            if (dev != null)
            {
                output = (10 * 65536);
            }

            return output;

        }

        public override int TryToGetMinRotatePositionLimitFromISDU()
        {
            int output = 0;

            if (dev != null)
            {
                output = (-1 * (10 * 65536));
            }

            return output;

        }

        /// <summary>
        /// These limits are constants and do not depend on the device. Grip velocity and force
        /// range from 0 to 100, rotary velocity from 0 to 100 and rotary torque from 0 to 255.
        /// </summary>
        private byte TryToGetMaxGripVelocityLimitFromISDU()
        {
            return 100;
        }

        private byte TryToGetMinGripVelocityLimitFromISDU()
        {
            return 0;
        }

        private byte TryToGetMaxGripForceLimitFromISDU()
        {
            return 100;
        }

        private byte TryToGetMinGripForceLimitFromISDU()
        {
            return 0;
        }

        private byte TryToGetMaxRotateVelocityLimitFromISDU()
        {
            return 100;
        }

        private byte TryToGetMinRotateVelocityLimitFromISDU()
        {
            return 0;
        }

        private byte TryToGetMaxRotateTorqueLimitFromISDU()
        {
            return 255;
        }

        private byte TryToGetMinRotateTorqueLimitFromISDU()
        {
            return 0;
        }


        /// <summary>
        /// Convert to big endian before copy to output
        /// </summary>
        /// <param name="bytes">bytes to be wrtie</param>
        /// <param name="offset">start copy position offset</param>
        /// <param name="Outputs">byte array refercen to by reference</param>
        /// <returns>Point to next position to be written</returns>
        private int WriteAsBytes(byte[] bytes, int offset, ref byte[] Outputs)
        {
            // The reversal happens in place, so the caller's array is left reversed. On a
            // little-endian host, a 4-byte int written at offset 6 fills Outputs[6..9] most
            // significant byte first and returns 10. This gives full big-endian order, unlike the
            // word order Write_PDU uses for positions.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }

            foreach (byte item in bytes)
            {
                Outputs[offset] = item;
                offset += 1;    //track next avilable position 
            }

            return offset;    //return index at the end 
        }

        public void GetPdi()
        {

            // While disconnected the method returns without reading, and pdi and the snapshot stay
            // unchanged.
            if (modbusMasterClass.Connected)
            {
                
                var readValues = modbusMasterClass.ReadHoldingRegisters(0, 16);
                if (readValues.Length == 0)
                {
                    // An empty read is treated as a lost device. The exception goes to the caller
                    // and SetPDInput is not called.
                    throw new Exception("NoPdi_DeviceDisconnected");   //disconnect
                }
                // Sixteen registers of two bytes each give the 32 bytes SetPDInput needs before it
                // decodes anything.
                Byte[] Inputs = FunctionUtilitys.UshortArrayToByteArray(readValues, false);  //convert upper-lower
                SetPDInput(Inputs);
            }
        }




        public List<ModBusItem> LoadModBusRegsTable()
        {
            ModBusRegsTable modBusRegsTable = new ModBusRegsTable();
            // Clear empties the old list object before the field is pointed at the newly loaded
            // list, so any outside reference to the old list now sees it empty.
            modBusItems.Clear();
            modBusItems = modBusRegsTable.LoadModBusItems();
            return modBusItems;
        }


    }

}
