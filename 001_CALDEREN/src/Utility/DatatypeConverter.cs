using System;
using System.Globalization;
using System.Linq;
using System.Text;
using CALDEREN.Description;

namespace CALDEREN.Utility
{
    /// <summary>
    /// Converts between the raw ISDU bytes, the text the views show and the system types of the
    /// IODD datatypes. ISDU numbers come most significant byte first (IO-Link), strings as
    /// ASCII/UTF-8; ConvertToByteArray gives numbers in host order, which the callers reverse
    /// before writing.
    /// </summary>
    public static class DatatypeConverter
    {
        private const int UInt32x6Count = 6;

        /// <summary>
        /// Byte count of the fixed-size number types, 0 for all others.
        /// </summary>
        private static int NumberSize(E_DATA_TYPE type)
        {
            switch (type)
            {
                case E_DATA_TYPE.UINT8: case E_DATA_TYPE.INT8: return 1;
                case E_DATA_TYPE.UINT16: case E_DATA_TYPE.INT16: return 2;
                case E_DATA_TYPE.UINT32: case E_DATA_TYPE.INT32: case E_DATA_TYPE.FLOAT: return 4;
                case E_DATA_TYPE.UINT64: case E_DATA_TYPE.INT64: return 8;
                default: return 0;
            }
        }

        /// <summary>
        /// Name of an E_DATA_TYPE member (any case), e.g. "UINT8" or "STRING"; anything else is
        /// UNKNOWN.
        /// </summary>
        public static E_DATA_TYPE RevertEnumDataType(string name)
        {
            E_DATA_TYPE type;
            if (!string.IsNullOrEmpty(name) && !char.IsDigit(name[0]) && Enum.TryParse(name, true, out type))
                return type;
            return E_DATA_TYPE.UNKNOWN;
        }

        /// <summary>
        /// Type of an IODD datatype class name ("UIntegerT", "IntegerT", ...) of bitLength bits.
        /// Datatype ids of a DatatypeRef and time types give UNKNOWN.
        /// </summary>
        public static E_DATA_TYPE RevertEnumDataTypeFromXML_AsEnum(string xsdTypeName, int bitLength)
        {
            string name = xsdTypeName == null ? string.Empty : xsdTypeName.Substring(xsdTypeName.LastIndexOf('.') + 1);
            switch (name)
            {
                case "UIntegerT":
                    return bitLength <= 8 ? E_DATA_TYPE.UINT8 : bitLength <= 16 ? E_DATA_TYPE.UINT16 : bitLength <= 32 ? E_DATA_TYPE.UINT32 : E_DATA_TYPE.UINT64;
                case "IntegerT":
                    return bitLength <= 8 ? E_DATA_TYPE.INT8 : bitLength <= 16 ? E_DATA_TYPE.INT16 : bitLength <= 32 ? E_DATA_TYPE.INT32 : E_DATA_TYPE.INT64;
                case "Float32T": return E_DATA_TYPE.FLOAT;
                case "StringT": return E_DATA_TYPE.STRING;
                case "OctetStringT": return E_DATA_TYPE.OCTATE_STRING;
                case "BooleanT": return E_DATA_TYPE.BOOL;
                case "RecordT":
                case "ArrayT": return E_DATA_TYPE.COLLECTION_TYPE;
                default: return E_DATA_TYPE.UNKNOWN;
            }
        }

        /// <summary>
        /// Big-endian bytes to the unsigned value; the first size bytes count, a shorter array is
        /// read as if padded with leading zeros.
        /// </summary>
        private static ulong ReadBigEndian(byte[] data, int size)
        {
            ulong value = 0;
            int n = Math.Min(size, data.Length);
            for (int i = 0; i < n; i++)
                value = (value << 8) | data[i];
            return value;
        }

        private static long SignExtend(ulong value, int bits)
        {
            if (bits >= 64) return (long)value;
            int shift = 64 - bits;
            return ((long)(value << shift)) >> shift;
        }

        /// <summary>
        /// Text of an ISDU answer: numbers in decimal, BOOL as True/False, STRING as the characters
        /// (padding NULs stay), UINT32X6 as six numbers joined by ';', all other types as hex digits
        /// ("0AFF"). dataType is an E_DATA_TYPE or its name. Empty for null data.
        /// </summary>
        public static string ConvertByteArrayOfStringOfType(byte[] data, object dataType)
        {
            if (data == null) return string.Empty;
            E_DATA_TYPE type = dataType is E_DATA_TYPE t ? t : RevertEnumDataType(Convert.ToString(dataType));
            int size = NumberSize(type);
            if (size > 0 && data.Length == 0) return string.Empty;

            switch (type)
            {
                case E_DATA_TYPE.UINT8:
                case E_DATA_TYPE.UINT16:
                case E_DATA_TYPE.UINT32:
                case E_DATA_TYPE.UINT64:
                    return ReadBigEndian(data, size).ToString();
                case E_DATA_TYPE.INT8:
                case E_DATA_TYPE.INT16:
                case E_DATA_TYPE.INT32:
                case E_DATA_TYPE.INT64:
                    return SignExtend(ReadBigEndian(data, size), 8 * Math.Min(size, data.Length)).ToString();
                case E_DATA_TYPE.FLOAT:
                    return BitConverter.ToSingle(BitConverter.GetBytes((uint)ReadBigEndian(data, size)), 0).ToString();
                case E_DATA_TYPE.BOOL:
                    return data.Length == 0 ? string.Empty : (data[0] != 0).ToString();
                case E_DATA_TYPE.STRING:
                    return Encoding.UTF8.GetString(data);
                case E_DATA_TYPE.UINT32X6:
                    return string.Join(";", Enumerable.Range(0, data.Length / 4).Select(i => ReadBigEndian(data.Skip(4 * i).ToArray(), 4).ToString()));
                default:
                    return BitConverter.ToString(data).Replace("-", string.Empty);
            }
        }

        /// <summary>
        /// The text as the system type of the datatype (byte, ushort, uint, ulong, sbyte, short,
        /// int, long, float, bool, octet string as byte[], as the work-piece readers take it);
        /// texts of other types come back as they are. Null when the text does not parse.
        /// </summary>
        public static object ConvertToSystemType(string value, E_DATA_TYPE type)
        {
            if (value == null) return null;
            try
            {
                switch (type)
                {
                    case E_DATA_TYPE.UINT8: return byte.Parse(value);
                    case E_DATA_TYPE.UINT16: return ushort.Parse(value);
                    case E_DATA_TYPE.UINT32: return uint.Parse(value);
                    case E_DATA_TYPE.UINT64: return ulong.Parse(value);
                    case E_DATA_TYPE.INT8: return sbyte.Parse(value);
                    case E_DATA_TYPE.INT16: return short.Parse(value);
                    case E_DATA_TYPE.INT32: return int.Parse(value);
                    case E_DATA_TYPE.INT64: return long.Parse(value);
                    case E_DATA_TYPE.FLOAT: return float.Parse(value);
                    case E_DATA_TYPE.BOOL: return bool.Parse(value);
                    case E_DATA_TYPE.OCTATE_STRING: return FunctionUtilitys.StringToByteArray(value);
                    default: return value;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Bytes to write for the text: numbers in host order (BitConverter), BOOL as one byte,
        /// STRING as its characters, UINT32X6 ("a;b;c;d;e;f") as six big-endian numbers, other
        /// types from hex digits. Null when the text does not fit the type.
        /// </summary>
        public static byte[] ConvertToByteArray(string value, E_DATA_TYPE type)
        {
            object sys = ConvertToSystemType(value, type);
            if (sys == null) return null;
            try
            {
                switch (type)
                {
                    case E_DATA_TYPE.UINT8: return new byte[] { (byte)sys };
                    case E_DATA_TYPE.INT8: return new byte[] { (byte)(sbyte)sys };
                    case E_DATA_TYPE.UINT16: return BitConverter.GetBytes((ushort)sys);
                    case E_DATA_TYPE.INT16: return BitConverter.GetBytes((short)sys);
                    case E_DATA_TYPE.UINT32: return BitConverter.GetBytes((uint)sys);
                    case E_DATA_TYPE.INT32: return BitConverter.GetBytes((int)sys);
                    case E_DATA_TYPE.UINT64: return BitConverter.GetBytes((ulong)sys);
                    case E_DATA_TYPE.INT64: return BitConverter.GetBytes((long)sys);
                    case E_DATA_TYPE.FLOAT: return BitConverter.GetBytes((float)sys);
                    case E_DATA_TYPE.BOOL: return new byte[] { (byte)((bool)sys ? 1 : 0) };
                    case E_DATA_TYPE.STRING: return Encoding.UTF8.GetBytes(value);
                    case E_DATA_TYPE.UINT32X6:
                        string[] parts = value.Split(';');
                        if (parts.Length != UInt32x6Count) return null;
                        return parts.SelectMany(p => Enumerable.Reverse(BitConverter.GetBytes(uint.Parse(p.Trim())))).ToArray();
                    default:
                        string hex = value.Replace("-", string.Empty).Replace(" ", string.Empty);
                        if (hex.Length % 2 != 0) return null;
                        return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Text of one record item cut out of the whole record's raw bytes. bitOffset counts from
        /// the least significant bit of the record (IODD RecordItem bitOffset); bitLength is the
        /// item's bit count, for StringT and OctetStringT its byte count. iolinkType is the IODD
        /// class name of the item's datatype, or the id of a referenced datatype described by dd.
        /// iodd (the device's _IODD) is not needed for the value. Empty when raw is too short.
        /// </summary>
        public static string GetValueOfTypeFromRaw(byte[] raw, string iolinkType, int bitOffset, int bitLength, Datatypes dd, object iodd)
        {
            if (raw == null) return string.Empty;
            string typeName = (dd != null && !string.IsNullOrEmpty(dd.data_type)) ? dd.data_type : iolinkType ?? string.Empty;
            typeName = typeName.Substring(typeName.LastIndexOf('.') + 1);
            if (dd != null && bitLength == 0) bitLength = dd.bitLength;

            bool bytewise = typeName == "StringT" || typeName == "OctetStringT";
            int bits = bytewise ? 8 * bitLength : bitLength;
            int totalBits = 8 * raw.Length;
            if (bits <= 0 || bitOffset + bits > totalBits) return string.Empty;

            if (bytewise)
            {
                // Whole bytes: the item ends bitOffset bits before the end of the record.
                int start = (totalBits - bitOffset - bits) / 8;
                byte[] part = raw.Skip(start).Take(bitLength).ToArray();
                return ConvertByteArrayOfStringOfType(part, typeName == "StringT" ? E_DATA_TYPE.STRING : E_DATA_TYPE.OCTATE_STRING);
            }

            ulong value = 0;
            for (int b = bitOffset + bits - 1; b >= bitOffset; b--)
            {
                int bitFromStart = totalBits - 1 - b;
                int bit = (raw[bitFromStart / 8] >> (7 - bitFromStart % 8)) & 1;
                value = (value << 1) | (uint)bit;
            }

            switch (typeName)
            {
                case "IntegerT": return SignExtend(value, bits).ToString();
                case "Float32T": return BitConverter.ToSingle(BitConverter.GetBytes((uint)value), 0).ToString();
                case "BooleanT": return (value != 0).ToString();
                default: return value.ToString();
            }
        }
    }
}
