/*
 * Exercises BusSignal bit placement. The same 10-bit value is encoded and decoded in every
 * CANSignalType layout, plus one little-endian layout with MSB sawtooth counting. Further tests
 * cover kept neighbour bits and sign extension, payloads too short, overlap detection with update
 * bits, and the hex value string. RawSignal at the end is a helper shared with MpduTests.
 */
using System.Collections.Generic;
using System.Text;
using torneTec.BusCodingLib;
using Xunit;
using BC = torneTec.BusCodingLib.BusCoding;
using DT = torneTec.BusCodingLib.BusCoding.BusCodingDataType;

namespace BusNavigator.Tests.BusCoding
{
    [Collection("BusCodingMessages")]
    public class SignalTests
    {
        /// <summary>
        /// 0x2A5 shifted left by 4 is 0x2A50, stored low byte first.
        /// </summary>
        private static readonly byte[] Intel = { 0x50, 0x2A, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// 0x2A5 is 1010100101: the top six bits 101010 fill byte 0 bits 5-0 (0x2A), and the low
        /// four 0101 fill byte 1 bits 7-4 (0x50).
        /// </summary>
        private static readonly byte[] Motorola = { 0x2A, 0x50, 0, 0, 0, 0, 0, 0 };

        /// <summary>
        /// Turns the theory's layout text into a signal: the one entry that is not an enum name
        /// uses the constructor with explicit byte order and counting, and every other entry is
        /// parsed as a CANSignalType name.
        /// </summary>
        private static IBusSignal Make(string layout, uint start)
        {
            return layout == "LE SawtoothMSB" ? new BusSignal("s", "", start, 10, false, true, BitCountingType.SawtoothMSB)
                : new BusSignal("s", "", start, 10, (CANSignalType)System.Enum.Parse(typeof(CANSignalType), layout));
        }

        // The 10-bit value 0x2A5 written and read in every layout. Intel: LSB at payload bit 4 (under
        // both countings); Motorola: LSB at byte 1 bit 4, MSB at byte 0 bit 5 (monotone numbers: bit 2 / bit 11).
        [Theory]
        [InlineData("Intel_Standard", 4u, true, 4u)]
        [InlineData("LE SawtoothMSB", 13u, true, 4u)]
        [InlineData("Intel_Sequential", 4u, true, 4u)]
        [InlineData("Motorola_Forward_LSB", 12u, false, 5u)]
        [InlineData("Motorola_Forward_MSB", 5u, false, 5u)]
        [InlineData("Motorola_Sequential", 2u, false, 5u)]
        [InlineData("Motorola_Backward", 11u, false, 5u)]
        public void ReadsAndWritesEachLayout(string layout, uint start, bool intel, uint startBitNorm)
        {
            IBusSignal w = Make(layout, start);
            w.SetSignalBySourceValue((ushort)0x2A5, DT.UINT16);
            byte[] payload = new byte[8];
            w.Encode(payload);
            // The writer has no coding; setting the source value is enough to encode.
            Assert.Equal(intel ? Intel : Motorola, payload);
            Assert.Equal(startBitNorm, w.StartBitNorm);
            // The LSB (bit 4, or bit 12 = byte 1 bit 4 for Motorola) is covered at index 0; bit 3
            // below the Intel field or byte 0 bit 6 above the Motorola MSB is not, and its index
            // comes back as byte.MaxValue.
            Assert.True(w.IsCovered(intel ? 4u : 12u, 8, out byte index, out _));
            Assert.Equal(0, index);
            Assert.False(w.IsCovered(intel ? 3u : 6u, 8, out index, out _));
            Assert.Equal(byte.MaxValue, index);

            IBusSignal r = Make(layout, start);
            // An identical UINT16 coding lets the decoded value come back as the ushort 0x2A5.
            r.AddCoding("raw", DT.UINT16, 10, "").AddIdentical(DT.UINT16);
            r.Decode(payload);
            Assert.True(r.SignalValueValid);
            Assert.Equal((ushort)0x2A5, r.GetSignalSourceValue(0));
        }

        // Writing keeps the bits around the signal; a signed value is sign-extended on read;
        // a bit outside the payload throws SignalException.
        [Fact]
        public void WriteKeepsOtherBitsAndShortPayloadThrows()
        {
            IBusSignal s = new BusSignal("s", "", 4, 6, CANSignalType.Intel_Standard);
            // -2 in 6 bits is 111110 (0x3E), placed at bits 4-9.
            s.SetSignalBySourceValue((sbyte)-2, DT.SBYTE);
            byte[] payload = { 0xFF, 0xFF };
            s.Encode(payload);
            // 0x3E << 4 = 0x3E0: byte 0 becomes 0xE0 plus the kept 0x0F = 0xEF, and byte 1 gets
            // 0x03 over the kept 0xFC, staying 0xFF.
            Assert.Equal(new byte[] { 0xEF, 0xFF }, payload);
            s.Decode(new byte[] { 0xE0, 0x03 });
            // Raw 0x3E from {0xE0, 0x03}, sign-extended from 6 bits, reads back as -2.
            Assert.Equal(-2L, s.GetSignalSourceValue(DT.INT64, 6));
            // Bits 8 and 9 lie beyond a one-byte payload.
            Assert.Throws<SignalException>(() => s.Decode(new byte[1]));
            // Starting at byte 0 bit 6 with 4 bits, this Motorola layout leaves the 8-byte
            // payload, which throws as well.
            Assert.Throws<SignalException>(() => new BusSignal("m", "", 6, 4, CANSignalType.Motorola_Forward_LSB).Encode(new byte[8]));
        }

        // Overlap check of a layout, with signal and PDU update bits.
        [Fact]
        public void OverlapCheck()
        {
            var a = new BusSignal("a", "", 0, 8, CANSignalType.Intel_Standard);
            var b = new BusSignal("b", "", 8, 8, CANSignalType.Intel_Standard);
            var c = new BusSignal("c", "", 7, 2, CANSignalType.Motorola_Forward_LSB);
            // a and b share no bit; c shares bits with a.
            Assert.False(BusSignal.HasOverlappingBits(new List<IBusSignal> { a, b }, 1, 2, false));
            Assert.True(BusSignal.HasOverlappingBits(new List<IBusSignal> { a, c }, 1, 2, false));

            // Bits 16-19, with its update bit at 3 inside a's byte.
            var withUpdate = new BusSignal("u", "", 16, 4, 3u, false, true, BitCountingType.SawtoothLSB);
            var report = new StringBuilder();
            Assert.True(BusSignal.HasOverlappingBits(new List<IBusSignal> { a, withUpdate }, null, 1, 3, report));
            Assert.Contains("bit 3 overlaps", report.ToString());
            report.Clear();
            var pduUpdate = new BusSignal("p", "", 20, 1, CANSignalType.Intel_Standard);
            // A PDU update bit at 20 hits neither b (8-15) nor withUpdate (16-19 and 3), but a
            // used as the PDU update signal collides with bit 3.
            Assert.False(BusSignal.HasOverlappingBits(new List<IBusSignal> { b, withUpdate }, pduUpdate, 1, 3, report));
            Assert.True(BusSignal.HasOverlappingBits(new List<IBusSignal> { b, withUpdate }, a, 1, 3, report));
        }

        // The long value string shows the raw value as unsigned hex, also with its top bit set.
        [Fact]
        public void ValueStringLongShowsTheRawValueUnsigned()
        {
            var byteSig = new BusSignal("b", "", 0, 8, CANSignalType.Intel_Standard);
            var twelveBits = new BusSignal("t", "", 8, 12, CANSignalType.Intel_Standard);
            // Decoding without a coding still sets the raw value that ValueStringLong prints.
            byteSig.Decode(new byte[] { 0xFF, 0xBC, 0x0A });
            twelveBits.Decode(new byte[] { 0xFF, 0xBC, 0x0A });
            Assert.Equal(" ( 0xFF ) ", byteSig.ValueStringLong);
            // Bits 8-19 of 0xBC, 0x0A give 0xABC; its top bit (0x800) is set, yet it prints
            // unsigned.
            Assert.Equal(" ( 0xABC ) ", twelveBits.ValueStringLong);
        }
    }

    internal static class RawSignal
    {
        // An Intel signal with an identical UINT16 coding.
        public static IBusSignal Make(string name, uint start, byte len)
        {
            IBusSignal s = new BusSignal(name, "", start, len, CANSignalType.Intel_Standard);
            s.AddCoding("raw", DT.UINT16, len, "").AddIdentical(DT.UINT16);
            return s;
        }
    }
}
