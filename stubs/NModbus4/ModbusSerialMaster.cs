// Stand-in for NModbus4's Modbus.Device.ModbusSerialMaster (not served by NuGet): a Modbus RTU
// master over a SerialPort with the members CALDEREN's ModbusRtuClient calls. Function codes 3, 6
// and 16, CRC-16; an exception response, a bad CRC or a wrong echo throws IOException, no answer
// within the port's ReadTimeout throws TimeoutException.
using System;
using System.IO;
using System.IO.Ports;

namespace Modbus.Device
{
    public interface IModbusSerialMaster : IDisposable
    {
        ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value);
        void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data);
    }

    public class ModbusSerialMaster : IModbusSerialMaster
    {
        private readonly SerialPort _port;

        private ModbusSerialMaster(SerialPort port) { _port = port; }

        public static ModbusSerialMaster CreateRtu(SerialPort serialPort)
        {
            return new ModbusSerialMaster(serialPort);
        }

        /// <summary>
        /// NModbus4 throws ArgumentException before sending when numberOfPoints is outside 1 to
        /// 125, but this stub sends any count and only checks the answer's byte count.
        /// </summary>
        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            byte[] pdu = Transact(slaveAddress, 3, Words(startAddress, numberOfPoints), -1);
            if (pdu[0] != numberOfPoints * 2)
                throw new IOException("Modbus: wrong byte count in response");
            ushort[] registers = new ushort[numberOfPoints];
            for (int i = 0; i < numberOfPoints; i++)
                registers[i] = (ushort)((pdu[1 + 2 * i] << 8) | pdu[2 + 2 * i]);
            return registers;
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            byte[] request = Words(registerAddress, value);
            CheckEcho(request, Transact(slaveAddress, 6, request, 4));
        }

        /// <summary>
        /// NModbus4 throws ArgumentException for more than 123 registers before sending, but this
        /// stub does not check the count.
        /// </summary>
        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
        {
            byte[] request = new byte[5 + 2 * data.Length];
            Array.Copy(Words(startAddress, (ushort)data.Length), request, 4);
            request[4] = (byte)(2 * data.Length);
            for (int i = 0; i < data.Length; i++)
                Array.Copy(Words(data[i]), 0, request, 5 + 2 * i, 2);
            CheckEcho(request, Transact(slaveAddress, 16, request, 4));
        }

        public void Dispose()
        {
            _port.Dispose();
        }

        /// <summary>
        /// Sends one request frame and returns the response's data (after slave address and function
        /// code). responseLength is the fixed data length, or -1 when the first data byte counts the rest.
        /// </summary>
        private byte[] Transact(byte slave, byte function, byte[] data, int responseLength)
        {
            // This stub sends each request once, while NModbus4 repeats a timed-out or failed
            // transaction up to Transport.Retries times (3 by default).
            byte[] frame = new byte[data.Length + 4];
            frame[0] = slave;
            frame[1] = function;
            Array.Copy(data, 0, frame, 2, data.Length);
            AppendCrc(frame);
            _port.DiscardInBuffer();
            _port.Write(frame, 0, frame.Length);

            byte[] head = Read(3);
            int length = (head[1] & 0x80) != 0 ? 1 : responseLength < 0 ? head[2] + 1 : responseLength;
            byte[] response = new byte[2 + length + 2];
            Array.Copy(head, response, 3);
            Array.Copy(Read(response.Length - 3), 0, response, 3, response.Length - 3);

            ushort crc = Crc(response, response.Length - 2);
            if (response[response.Length - 2] != (byte)crc || response[response.Length - 1] != (byte)(crc >> 8))
                throw new IOException("Modbus: CRC error in response");
            if (response[0] != slave || (response[1] & 0x7F) != function)
                throw new IOException("Modbus: response from another slave or function");
            // This stub throws IOException for an exception response, while NModbus4 throws
            // SlaveException, which carries the slave's exception code.
            if ((response[1] & 0x80) != 0)
                throw new IOException("Modbus: exception response, code " + response[2]);
            byte[] pdu = new byte[length];
            Array.Copy(response, 2, pdu, 0, length);
            return pdu;
        }

        private byte[] Read(int count)
        {
            byte[] buffer = new byte[count];
            for (int done = 0, n; done < count; done += n)
                if ((n = _port.Read(buffer, done, count - done)) <= 0)
                    throw new IOException("Modbus: the line is closed");   // the device side hung up
            return buffer;
        }

        private static void CheckEcho(byte[] request, byte[] pdu)
        {
            for (int i = 0; i < 4; i++)
                if (request[i] != pdu[i])
                    throw new IOException("Modbus: write response does not match the request");
        }

        private static byte[] Words(params ushort[] values)
        {
            byte[] bytes = new byte[2 * values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                bytes[2 * i] = (byte)(values[i] >> 8);
                bytes[2 * i + 1] = (byte)values[i];
            }
            return bytes;
        }

        private static void AppendCrc(byte[] frame)
        {
            ushort crc = Crc(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
        }

        private static ushort Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return crc;
        }
    }
}
