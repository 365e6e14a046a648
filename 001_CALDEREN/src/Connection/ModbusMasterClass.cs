/*
 * Wraps a ModbusRtuClient behind one shared instance and a static mutex, so that register reads
 * and writes from different threads take turns on the serial line. Connect creates the client for
 * a port, baud rate and slave id and probes the slave; the other calls then use that stored slave
 * id, or an explicit one in the FromSlave and ToSlave variants. Typed values travel as text:
 * GetRegsCount maps a type code to a register count and data type, the string read reorders bytes
 * before DatatypeConverter turns them into text, and the string write applies the mirror
 * reordering.
 */
using System;
using System.IO.Ports;
using System.Threading;
using CALDEREN.Enums;
using CALDEREN.Utility;

namespace CALDEREN.Connection
{
    public class ModbusMasterClass
    {
        /*  Single Tone  */
        private static Mutex ModBusConnectMutex = new Mutex();
        /// <summary>
        /// The mutex is static, so it also serializes calls made through any instance created with
        /// the public constructor.
        /// </summary>
        private static readonly ModbusMasterClass instance = new ModbusMasterClass();
        public ModbusMasterClass() { }
        /* Static Creator */
        public static ModbusMasterClass GetInstance()
        {
            return instance;
        }
        // Used timeout for wait to aquire Mutex
        private const int MutexWaitTimeInMsec = 500;
        /* Modbus */
        private ModbusRtuClient _modbus;
        public delegate void EventOnNewInputValues();
        /// <summary>
        /// Raised only by ReadHoldingRegisters, after _last_read_value is refreshed and while the
        /// mutex is still held.
        /// </summary>
        public event EventOnNewInputValues onNewInputValuesEvent;
        private bool _bSlaveAvaible = false;
        /// <summary>
        /// Set true only in Connect when the probe succeeds; cleared by a failed Connect and by
        /// Disconnect; assignments through the property are discarded.
        /// </summary>
        public bool SlaveAvaible
        {
            get { return _bSlaveAvaible; }
            set { }
        }
        private bool _bConnected = false;
        /// <summary>
        /// True once the client was created without an exception, even if the slave did not answer
        /// the probe.
        /// </summary>
        public bool Connected
        {
            get { return _bConnected; }
            set { }
        }
        private string _com_port = string.Empty;
        public string com_port
        {
            get { return _com_port; }
            set { _com_port = value; }
        }

        private int _com_baudrate = 0;
        public int com_bautrate
        {
            get { return _com_baudrate; }
            set { _com_baudrate = value; }
        }

        private byte _slave_id = 0;
        public byte slave_id
        {
            get { return _slave_id; }
            set { _slave_id = value; }
        }
        /// <summary>
        /// Raw register bytes in host memory order, two per register, from the last plain or string
        /// read; the setter discards values.
        /// </summary>
        private byte[] _last_read_value;
        public byte[] last_read_value
        {
            get { return _last_read_value; }
            set { }
        }
        /// <summary>
        /// Taken before the write is attempted, so it holds the last data even when that write
        /// failed.
        /// </summary>
        private byte[] _last_write_value;
        public byte[] last_write_value
        {
            get { return _last_write_value; }
            set { }
        }
        /* Functions*/

        public void Connect(string port, int bautrate, byte slaveId)
        {
            // The settings are stored before the attempt, so they keep the requested values even
            // when opening fails; any previous client is closed first, and the new one uses even
            // parity, 8 data bits and one stop bit.
            com_port = port;
            com_bautrate = bautrate;
            slave_id = slaveId;

            try
            {
                _modbus?.Close();
                _modbus = null;
                _modbus = new ModbusRtuClient(_com_port, _com_baudrate, Parity.Even, 8, StopBits.One);

                if (_modbus.IsSlaveAvailableAsync(_slave_id, 1000))
                {
                    _bSlaveAvaible = true;
                    Console.WriteLine("Slave device avaible!");
                }


                _bConnected = true;
                Console.WriteLine("Modbus RTU connected!");
            }
            catch (Exception ex)
            {
                _bConnected = false;
                _bSlaveAvaible = false;
                Console.WriteLine("Error of Connections: " + ex.Message);
            }
        }
        /// <summary>
        /// Port, baud rate and slave id stay stored; with the client gone, ReadHoldingRegisters
        /// returns an empty array and the string read returns an empty string.
        /// </summary>
        public void Disconnect()
        {
            _modbus?.Close();
            _modbus = null;
            _bConnected = false;
            _bSlaveAvaible = false;
            Console.WriteLine("Modbus RTU connection closed.");
        }
        /// <summary>
        /// When there is no client, this returns an empty array without a bus access. An exception
        /// from the client reaches the caller, with the mutex still released in finally and
        /// _last_read_value left unchanged.
        /// </summary>
        public ushort[] ReadHoldingRegisters(ushort adress, ushort count)
        {
            ModBusConnectMutex.WaitOne();
            if (_modbus == null)
            {
                ModBusConnectMutex.ReleaseMutex();
                return Array.Empty<ushort>();
            }

            ushort[] registers = new ushort[0];
            try
            {
                registers = _modbus.ReadHoldingRegisters(_slave_id, adress, count);
                // Assuming registers is an ushort[] array
                _last_read_value = new byte[registers.Length * 2];
                Buffer.BlockCopy(registers, 0, _last_read_value, 0, registers.Length * 2);

                onNewInputValuesEvent?.Invoke();
            }
            finally
            {
                ModBusConnectMutex.ReleaseMutex();
            }
            return registers;
        }

        // Methode, die einen Modbus-String (VisibleString) zwischen zwei Registern ausliest, die Null-Terminierung entfernt und als String zurückliefert
        public string ReadHoldingRegistersAsString(ushort adress, string type)
        {
            // Yields an empty string when there is no client, when the read or conversion throws
            // (the exception is only logged), or when the text begins with '\0'. Only the text
            // before the first '\0' is kept, so "str16" (8 registers, 16 bytes) padded with zeros
            // ends at its first zero.
            string stringRead = "";
            if (_modbus != null)
            {
                byte[] bytesRead;
                E_DATA_TYPE data_type;
                ushort regs = GetRegsCount(type, out data_type);
                ModBusConnectMutex.WaitOne();
                try
                {
                    ushort[] registers =new ushort[0];
                    registers = _modbus.ReadHoldingRegisters(_slave_id, adress, regs);
                    _last_read_value = new byte[registers.Length * 2];
                    Buffer.BlockCopy(registers, 0, _last_read_value, 0, registers.Length * 2);                        
                            bytesRead = FunctionUtilitys.UshortArrayToByteArray(registers, true);
                            if (bytesRead.Length != 0)
                            {
                                bool swapData = true;
                                // Numeric values of 2 or more bytes are reversed as a whole
                                // buffer. For "u32", 2 registers give 4 bytes, reversed end to
                                // end. Strings and one-byte values (low byte) keep their order.
                                if ((type == "str16") || (type == "str32") || (type =="str64") || (type == "str232") || (type == "b") || (type == "i8") || (type == "u8"))
                                {
                                    swapData = false;
                                }

                            if(swapData)Array.Reverse(bytesRead);

                                stringRead = DatatypeConverter.ConvertByteArrayOfStringOfType(bytesRead, data_type).Split('\0')[0];
                            }                        
                }
                catch (Exception exc)
                {
                    Console.WriteLine("Exception message: {0}", exc.Message, "GetIsduTableThreadFunktion");
                }
                ModBusConnectMutex.ReleaseMutex();
            }
            return stringRead;
        }

        // Methode um Anzahl der Register aus einem Type zu bekommen
        private ushort GetRegsCount(string type, out E_DATA_TYPE data_type)
        {
            // An unknown code falls to the default, giving one register and E_DATA_TYPE.UNKNOWN;
            // each string code names its byte size, so "str232" gives 116 registers.
            ushort count = 1;
            data_type = E_DATA_TYPE.UNKNOWN;
            switch (type)
            {
                case "b": count = 1;                   data_type = E_DATA_TYPE.BOOL; break;
                case "i8": count = 1;                  data_type = E_DATA_TYPE.INT8; break;
                case "u8": count = 1;                  data_type = E_DATA_TYPE.UINT8; break;
                case "u16": count = 1;                 data_type = E_DATA_TYPE.UINT16; break;
                case "i16": count = 1;                 data_type = E_DATA_TYPE.INT16; break;
                case "i32": count = 2;                 data_type = E_DATA_TYPE.INT32; break;
                case "u32": count = 2;                 data_type = E_DATA_TYPE.UINT32; break;
                case "f32": count = 2;                 data_type = E_DATA_TYPE.FLOAT; break;
                case "i64": count = 4;                 data_type = E_DATA_TYPE.INT64; break;
                case "u64": count = 4;                 data_type = E_DATA_TYPE.UINT64; break;
                case "str16": count = 8;               data_type = E_DATA_TYPE.STRING; break;
                case "str32": count = 16;              data_type = E_DATA_TYPE.STRING; break;
                case "str64": count = 32;              data_type = E_DATA_TYPE.STRING; break;
                case "str232": count = 116;             data_type = E_DATA_TYPE.STRING; break;
                default: break;
            }

            return count;
        }

        // Methode, die einen Wert (Text) in die Register schreibt, so wie ReadHoldingRegistersAsString ihn liest
        public bool WriteHoldingRegistersFromString(ushort adress, string value, string type)
        {
            // Returns false before any bus access when there is no client or the text can't be
            // converted. Array.Resize also cuts a longer result to regs*2 bytes, so the pair loop
            // always sees an even length.
            E_DATA_TYPE data_type;
            ushort regs = GetRegsCount(type, out data_type);
            byte[] bytes = DatatypeConverter.ConvertToByteArray(value, data_type);
            if (_modbus == null || bytes == null) return false;

            // The reverse of the read: ConvertToByteArray gives numbers in host order, least
            // significant byte first, which is the read's buffer after its reversal; strings are
            // padded with zeros to the registers; each register goes low byte first.
            Array.Resize(ref bytes, regs * 2);
            // For example, "u16" bytes {0x34, 0x12} leave as {0x12, 0x34}.
            for (int i = 0; i < bytes.Length; i += 2)
            {
                byte low = bytes[i];
                bytes[i] = bytes[i + 1];
                bytes[i + 1] = low;
            }
            return WriteRegistersFromBytes(adress, bytes);
        }


        /// <summary>
        /// Uses the given slave id, updates neither _last_read_value nor the event, and lets any
        /// exception reach the caller; finally still releases the mutex.
        /// </summary>
        public ushort[] ReadHoldingRegistersFromSlave(byte SlaveID, ushort adress, ushort count)
        {
            ModBusConnectMutex.WaitOne();
            ushort[] registers;
            try
            {
                registers = _modbus.ReadHoldingRegisters(SlaveID, adress, count);
            }
            finally
            {
                ModBusConnectMutex.ReleaseMutex();
            }
            return registers;
        }
        /// <summary>
        /// An exception inside the try, including the one from a missing client, is logged and
        /// gives false; the mutex is released in either case.
        /// </summary>
        public bool WriteRegistersFromBytes(ushort adress, byte[] data)
        {
            bool Success = false;
            ModBusConnectMutex.WaitOne();
            _last_write_value = new byte[data.Length];
            Buffer.BlockCopy(data, 0, _last_write_value, 0, data.Length);
            try
            {
                // Aufruf um in die seriellen Register zu schreiben
                Success = _modbus.WriteRegistersFromBytes(_slave_id, adress, data);

            }
            catch (Exception ex)
            {
                Console.WriteLine("Error writing Modbus: " + ex.Message);
            }

            ModBusConnectMutex.ReleaseMutex();

            return Success;
        }
        /// <summary>
        /// Same as WriteRegistersFromBytes, but addressed to SlaveID and without recording
        /// _last_write_value.
        /// </summary>
        public bool WriteRegistersFromBytesToSlave(byte SlaveID, ushort adress, byte[] data)
        {
            bool Success = false;
            ModBusConnectMutex.WaitOne();

            try
            {
                // Aufruf um in die seriellen Register zu schreiben
                Success = _modbus.WriteRegistersFromBytes(SlaveID, adress, data);

            }
            catch (Exception ex)
            {
                Console.WriteLine("Error writing Modbus: " + ex.Message);
            }

            ModBusConnectMutex.ReleaseMutex();

            return Success;
        }
        /// <summary>
        /// The Modbus RTU CRC-16: start at 0xFFFF, XOR in each byte, then shift right eight times,
        /// XORing 0xA001 whenever the bit shifted out was 1. Empty input returns 0xFFFF.
        /// </summary>
        public ushort CalculateCRC(byte[] data)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= (ushort)b;
                for (int i = 0; i < 8; ++i)
                {
                    bool carry = (crc & 0x0001) != 0;
                    crc >>= 1;
                    if (carry)
                    {
                        crc ^= 0xA001;
                    }
                }
            }
            return crc;
        }
        /// <summary>
        /// Low byte first, the order used in Modbus RTU frames; 0x1234 gives {0x34, 0x12}.
        /// </summary>
        public byte[] GetCRCBytes(byte[] data)
        {
            ushort crc = CalculateCRC(data);
            return new byte[] { (byte)(crc & 0xFF), (byte)((crc >> 8) & 0xFF) };
        }
        /*  Geraeteprofil abfragen "Q" von Register 288 "modbus_product_id"  */
        public E_DEVICE_PROFILES GetDEVICE_PROFILES()
        {

            // Any non-empty text counts as a decapper; an empty result, which a missing client or
            // failed read also gives, yields UNDEFINDED.
            string Decapper_prof = ReadHoldingRegistersAsString(288, "str64");
            if (Decapper_prof == string.Empty)
            {
                Console.WriteLine("No answer from reg 288 (modbus_product_id) Modbus");
                return E_DEVICE_PROFILES.UNDEFINDED;
            }
            else return E_DEVICE_PROFILES.DECAPPER;

        }
    }

}
