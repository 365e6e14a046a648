/*
 * Wraps a serial port and a Modbus RTU master so callers can read and write holding registers on
 * slave devices. The constructor opens the port and builds the master on it at once, so the object
 * is ready for use as soon as it is returned. Read methods return an empty array on any failure,
 * and write methods return false, after logging to the console. Callers therefore check the length
 * or the flag rather than catching exceptions. The byte-oriented methods use big-endian order,
 * high byte first, and are inverses of each other.
 */
using Modbus.Device;
using System;
using System.IO.Ports;

namespace CALDEREN.Connection
{
    public class ModbusRtuClient : IDisposable
    {
        /// <summary>
        /// Opened in the constructor and released by Close or Dispose; the master built on it uses
        /// the same port.
        /// </summary>
        private SerialPort _serialPort;
        private IModbusSerialMaster _master;
        /// <summary>
        /// If the port is missing or busy, the exception from Open escapes the constructor. The
        /// 1000 ms read and write timeouts are set on the port itself.
        /// </summary>
        public ModbusRtuClient(string portName, int baudRate, Parity parity = Parity.Even, int dataBits = 8, StopBits stopBits = StopBits.One)
        {
            _serialPort = new SerialPort(portName)
            {
                BaudRate = baudRate,
                DataBits = dataBits,
                Parity = parity,
                StopBits = stopBits,
                ReadTimeout = 1000,
                WriteTimeout = 1000
            };

            _serialPort.Open();
            // The port is already open here, so the master can send requests as soon as the
            // constructor returns.
            _master = ModbusSerialMaster.CreateRtu(_serialPort);
        }

        /// <summary>
        /// A timeout, an I/O error and any other exception each print a different message, but all
        /// three return an empty array. A caller can only spot a failure by the length of the
        /// result.
        /// </summary>
        public ushort[] ReadHoldingRegisters(byte slaveId, ushort startAddress, ushort numberOfPoints)
        {
            try
            {
                return _master.ReadHoldingRegisters(slaveId, startAddress, numberOfPoints);
            }
            catch (TimeoutException)
            {
                Console.WriteLine("ModBus -> Read Timeout.");
                return new ushort[0];
            }
            catch (System.IO.IOException ex)
            {
                Console.WriteLine("ModBus -> I/O Error: " + ex.Message);
                return new ushort[0];
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error Modbus: " + ex.Message);
                return new ushort[0];
            }
        }

        /// <summary>
        /// Each register becomes two bytes, high byte first. For example, registers {0x1234,
        /// 0x00FF} give bytes {0x12, 0x34, 0x00, 0xFF}, and N registers give 2N bytes. Any
        /// exception gives an empty array.
        /// </summary>
        public byte[] ReadHoldingRegistersAsBytes(byte slaveId, ushort startAddress, ushort numberOfPoints)
        {
            try
            {
                // Считываем регистры
                ushort[] registers = _master.ReadHoldingRegisters(slaveId, startAddress, numberOfPoints);

                // Конвертируем ushort[] в byte[] с учётом Big-Endian
                byte[] byteData = new byte[registers.Length * 2];  // Каждый регистр = 2 байта
                for (int i = 0; i < registers.Length; i++)
                {
                    // Convert byte array to Big-Endian (если нужно, поменяем порядок байтов)
                    byte[] bytes = BitConverter.GetBytes(registers[i]);

                    // BitConverter.GetBytes returns bytes in host order. On a little-endian host
                    // bytes[1] is the high byte, so the two are swapped to keep the output
                    // big-endian on every platform.
                    if (BitConverter.IsLittleEndian)
                    {
                        // Для Big-Endian меняем порядок байтов
                        byteData[i * 2] = bytes[1];      // Старший байт
                        byteData[i * 2 + 1] = bytes[0]; // Младший байт
                    }
                    else
                    {
                        byteData[i * 2] = bytes[0];
                        byteData[i * 2 + 1] = bytes[1];
                    }
                }
                return byteData;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Ошибка чтения: " + ex.Message);
                return new byte[0];
            }
        }


        /// <summary>
        /// Errors are logged and false is returned, as in WriteRegistersFromBytes.
        /// </summary>
        public bool WriteSingleRegister(byte slaveId, ushort address, ushort value)
        {
            try
            {
                _master.WriteSingleRegister(slaveId, address, value);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error writing regs: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reverses ReadHoldingRegistersAsBytes. Byte pairs are packed high byte first, so {0x12,
        /// 0x34, 0xAB, 0xCD} is written as registers 0x1234 and 0xABCD. An odd length throws
        /// ArgumentException before anything is sent; that is the one failure here that is not
        /// turned into false.
        /// </summary>
        public bool WriteRegistersFromBytes(byte slaveId, ushort startAddress, byte[] data)
        {
            bool isSuccess = false;

            if (data.Length % 2 != 0)
                throw new ArgumentException("Length must be 2 bytes per Regs");

            ushort[] registers = new ushort[data.Length / 2];
            for (int i = 0; i < registers.Length; i++)
            {
                // The first byte of each pair is shifted into bits 8 to 15, and the second fills
                // bits 0 to 7.
                registers[i] = (ushort)((data[i * 2] << 8) | data[i * 2 + 1]);
            }

            try
            {
                _master.WriteMultipleRegisters(slaveId, startAddress, registers);
                isSuccess = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error writing regs: " + ex.Message);
            }

            return isSuccess;
        }


        /// <summary>
        /// Probes the slave by reading 16 holding registers from address 0. Any exception counts as
        /// unavailable, including a slave that answers but rejects that address range. The call
        /// runs synchronously.
        /// </summary>
        public bool IsSlaveAvailableAsync(byte slaveId, int timeoutMs = 1000)
        {
            try
            {
                _master.ReadHoldingRegisters(slaveId, 0, 16);
                Console.WriteLine("Device is connected");
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error IsSlaveAvailableAsync: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Closes only the port; the master and port objects stay allocated until Dispose.
        /// </summary>
        public void Close()
        {
            _serialPort.Close();
        }

        /// <summary>
        /// Disposes the master first, then closes the port only if it is still open, so Dispose can
        /// follow Close.
        /// </summary>
        public void Dispose()
        {
            _master?.Dispose();
            if (_serialPort?.IsOpen == true)
                _serialPort.Close();
            _serialPort?.Dispose();
        }
    }
}
