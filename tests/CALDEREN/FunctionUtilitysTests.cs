/*
 * Pins the exact bytes and text the conversion helpers produce, each checked against hand-computed
 * values.
 */
using CALDEREN.Utility;
using Xunit;

namespace Tests.CALDEREN
{
    // The byte/text conversions that the ISDU, process-data and Modbus screens rest on.
    public class FunctionUtilitysTests
    {
        [Fact]
        public void ParseInputString_mixes_typed_tokens_and_plain_hex_big_endian_by_default()
        {
            // u16(2) widens to two bytes, high byte first, between the plain hex bytes 01 and ff.
            Assert.Equal(new byte[] { 0x01, 0x00, 0x02, 0xFF }, FunctionUtilitys.ParseInputString("01 u16(2) ff"));
            // A leading < makes the output little-endian, so 0x1234 comes out low byte first.
            Assert.Equal(new byte[] { 0x34, 0x12 }, FunctionUtilitys.ParseInputString("<u16(0x1234)"));
            Assert.Equal(new byte[] { 0xFB }, FunctionUtilitys.ParseInputString("i8(-5)"));
            // 1.5 is IEEE 754 single 0x3FC00000.
            Assert.Equal(new byte[] { 0x3F, 0xC0, 0x00, 0x00 }, FunctionUtilitys.ParseInputString("f32(1.5)"));
        }

        [Fact]
        public void Register_words_round_trip_only_in_host_order()
        {
            var words = new ushort[] { 0x1234, 0xABCD };
            Assert.Equal(new byte[] { 0x12, 0x34, 0xAB, 0xCD }, FunctionUtilitys.UshortArrayToByteArray(words));
            // The round trip is asserted only with the flag set to true.
            Assert.Equal(words, FunctionUtilitys.ByteArrayToUshortArray(FunctionUtilitys.UshortArrayToByteArray(words, true)));
        }

        [Fact]
        public void Hex_text_and_mac_address_conversions()
        {
            Assert.Equal(new byte[] { 0x0A, 0xFF }, FunctionUtilitys.StringToByteArray("0aff"));
            // The five-byte value is zero-padded to six bytes.
            Assert.Equal("00:11:22:33:44:55", FunctionUtilitys.HexToMacString(0x1122334455));
            // 0x1000000000000 needs 49 bits, more than six bytes, and gives an empty string.
            Assert.Equal("", FunctionUtilitys.HexToMacString(0x1000000000000));
        }
    }
}
