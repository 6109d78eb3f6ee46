/*
 * These tests pin down how a bus coding turns raw bytes into raw and physical values and back.
 * Each coding is built with its raw type and bit width, then given intervals that map raw ranges
 * to a linear, text, constant or polynomial result, or mark a range as valid or not. Reading goes
 * through SourceValue and ConvertedValue, and writing goes through ToBytes and the interval's own
 * SourceValue. The static helpers of BusCoding are checked apart from any coding: casts,
 * arithmetic, comparisons and type limits.
 */
using System;
using System.Collections.Generic;
using torneTec.BusCodingLib;
using Xunit;
using BC = torneTec.BusCodingLib.BusCoding;
using DT = torneTec.BusCodingLib.BusCoding.BusCodingDataType;
using IT = torneTec.BusCodingLib.BusCodingInterval.BusCodingIntervalType;
using V = torneTec.BusCodingLib.BusCodingInterval.BusCodingValidity;

namespace BusNavigator.Tests.BusCoding
{
    /// <summary>
    /// xUnit runs tests that share this collection name one after another, never in parallel with
    /// each other.
    /// </summary>
    [Collection("BusCodingMessages")]
    public class CodingTests
    {
        // A 12-bit raw speed with linear, text, constant and polynomial intervals.
        private static IBusCoding Speed()
        {
            // The four intervals cover disjoint raw ranges, so each test byte pair below falls
            // into at most one of them.
            IBusCoding c = new BC("speed", DT.UINT16, 12, "raw");
            c.AddLinearCompuInterval((ushort)0, IT.CLOSED, (ushort)1000, IT.CLOSED, 0.5, 10.0, DT.DOUBLE, "km/h");
            c.AddTextCompuInterval((ushort)4094, IT.CLOSED, (ushort)4095, IT.CLOSED, "error", "");
            c.AddConstCompuInterval((ushort)2000, IT.CLOSED, (ushort)2000, IT.CLOSED, 7.0, DT.DOUBLE, "");
            // Numerator {1, 2} over denominator {1} gives 1 + 2x, so raw 3000 becomes 6001.
            c.AddPolyCompuInterval((ushort)3000, IT.CLOSED, (ushort)3010, IT.CLOSED, new List<object> { 1.0, 2.0 }, new List<object> { 1.0 }, DT.DOUBLE, "");
            return c;
        }

        // Raw bytes (LSB first) to raw and physical values, per interval kind; description.
        [Fact]
        public void DecodesRawAndPhysicalValues()
        {
            IBusCoding c = Speed();
            // Bytes are read LSB first: 0x64, 0x00 is raw 100, and the linear interval gives 10 +
            // 0.5 * 100 = 60.
            Assert.Equal((ushort)100, c.SourceValue(new byte[] { 0x64, 0x00 }));
            Assert.Equal(60.0, c.ConvertedValue(new byte[] { 0x64, 0x00 }));
            // 0xFF, 0x0F is raw 4095, inside the text range 4094..4095.
            Assert.Equal("error", c.ConvertedValue(new byte[] { 0xFF, 0x0F }));
            Assert.Equal(7.0, c.ConvertedValue(new byte[] { 0xD0, 0x07 }));
            Assert.Equal(6001.0, c.ConvertedValue(new byte[] { 0xB8, 0x0B }));
            // 0x00, 0x09 is raw 2304, which lies in no interval, so the converted value is null.
            Assert.Null(c.ConvertedValue(new byte[] { 0x00, 0x09 }));
            Assert.StartsWith("LINEAR <10+0.5*x> lower 0 CLOSED upper 1000", c.Description);
            Assert.Contains("TEXT <error>", c.Description);

            IBusCoding signed = new BC("s", 1, 12, "");
            signed.AddIdentical(DT.INT16);
            // 0x0FFF in 12 bits read as INT16 has its top bit set and becomes -1.
            Assert.Equal((short)-1, signed.SourceValue(new byte[] { 0xFF, 0x0F }));
            // A 24-bit TEXT coding reads the three bytes as ASCII characters.
            Assert.Equal("ABC", new BC("t", DT.TEXT, 24, "").SourceValue(new byte[] { 0x41, 0x42, 0x43 }));
        }

        // Source and converted intervals report where a value lies.
        [Fact]
        public void SourceAndConvertedIntervals()
        {
            IBusCoding c = new BC("v", DT.BYTE, 8, "");
            c.AddFactorOffset(2, 1);
            c.AddSourceInterval((byte)0, IT.CLOSED, (byte)100, IT.CLOSED, V.VALID);
            c.AddConvertedInterval(0.0, IT.CLOSED, 50.0, IT.OPEN, V.NOTVALID, DT.DOUBLE);
            // Raw 10 gives 2 * 10 + 1 = 21. Raw 10 lies in the valid source range 0..100, and 21
            // lies in the converted range [0, 50).
            Assert.Equal(21.0, c.ConvertedValue(new byte[] { 10 }, out IBusCodingInterval src, out IBusCodingInterval conv));
            Assert.Equal(V.VALID, src.Validity);
            Assert.Equal(V.NOTVALID, conv.Validity);
            // 61 lies beyond the converted range, so conv is null while src is still found.
            Assert.Equal(61.0, c.ConvertedValue(new byte[] { 30 }, out src, out conv));
            Assert.Null(conv);
            // Raw 200 lies outside the source range 0..100, so src is null.
            c.ConvertedValue(new byte[] { 200 }, out src, out conv);
            Assert.Null(src);
        }

        // Value to bytes, and physical back to raw through the interval (it once returned the converted type).
        [Fact]
        public void EncodesValueAndInvertsInterval()
        {
            IBusCoding c = Speed();
            // 300 is 0x012C, written LSB first.
            Assert.Equal(new byte[] { 0x2C, 0x01 }, c.ToBytes((ushort)300, DT.UINT16));
            // 300 does not fit in a BYTE and saturates to 0xFF.
            Assert.Equal(new byte[] { 0xFF }, c.ToBytes(300, DT.BYTE));
            Assert.Equal(new byte[] { 0x41, 0x42 }, c.ToBytes("AB", DT.TEXT));
            // The inverse of the linear interval is (60 - 10) / 0.5 = 100, returned in the raw
            // type UINT16, not as a double.
            Assert.Equal((ushort)100, c.CompuIntervals[0].SourceValue(60.0));

            IBusCoding b = new BC("b", DT.BYTE, 8, "");
            IBusCodingCompuInterval lin = b.AddLinearCompuInterval((byte)0, IT.CLOSED, (byte)255, IT.CLOSED, 0.5, 10.0, DT.DOUBLE, "");
            // (20 - 10) / 0.5 = 20, returned as a byte.
            Assert.Equal((byte)20, lin.SourceValue(20.0));
            b.AddIdentical(DT.DOUBLE);
            // The identical interval is appended after the linear one, so it sits at index 1.
            Assert.Equal((byte)7, b.CompuIntervals[1].SourceValue(7.0));
            // A text interval has no inverse for its text and gives null.
            Assert.Null(Speed().CompuIntervals[1].SourceValue("error"));
        }

        // Typed helpers; Cast saturates also at limits rounded in the value's type (it once threw).
        [Fact]
        public void TypedValueHelpers()
        {
            Assert.Equal((byte)255, BC.Cast(300, DT.BYTE));
            Assert.Equal((byte)0, BC.Cast(-5, DT.BYTE));
            // (double)long.MaxValue rounds up to 2^63, which is above long.MaxValue, yet it still
            // saturates to the limit. The same holds for 2^64 as UINT64 and 2^31 as INT32.
            Assert.Equal(long.MaxValue, BC.Cast((double)long.MaxValue, DT.INT64));
            Assert.Equal(ulong.MaxValue, BC.Cast((double)ulong.MaxValue, DT.UINT64));
            Assert.Equal(int.MaxValue, BC.Cast((float)int.MaxValue, DT.INT32));
            Assert.Equal(long.MinValue, BC.Cast((double)long.MinValue, DT.INT64));

            Assert.Equal((byte)255, BC.CheckedCast(300, DT.BYTE, out bool loss));
            Assert.True(loss);
            Assert.Equal((short)7, BC.CheckedCast(7L, DT.INT16, out loss));
            Assert.False(loss);

            Assert.Equal((byte)35, BC.Plus((byte)25, (byte)10, out bool err));
            Assert.False(err);
            // A byte added to an int gives null and sets err, while two bytes add normally.
            Assert.Null(BC.Plus((byte)25, 10, out err));
            Assert.True(err);
            Assert.Equal(-3L, BC.Minus(2L, 5L, out err));
            Assert.Equal(7.5, BC.Mult(2.5, 3.0, out err));
            Assert.Null(BC.Div(1.0, 0.0, out err));
            Assert.True(err);

            Assert.True(BC.Greater(3u, (byte)2, out err));
            Assert.True(BC.Smaller(-1, 0L, out err));
            Assert.True(BC.Equal(2.0, 2.0f, out err));
            // An int compared with a uint sets err.
            BC.Greater(1, 1u, out err);
            Assert.True(err);

            // The largest INT16 value expressed as a BYTE saturates to 255.
            Assert.Equal((byte)255, BC.MaxValue(DT.INT16, DT.BYTE));
            // The smallest matching type is chosen: 12 bits fit UINT16, and 33 bits need INT64.
            Assert.Equal(DT.UINT16, BC.GetMatchingUIntType(12));
            Assert.Equal(DT.INT64, BC.GetMatchingIntType(33));
        }

        // A value of another number family once counted as inside every interval (int 7 gave "five").
        [Fact]
        public void OtherNumberFamilyIsComparedByValue()
        {
            IBusCoding t = new BC("t", DT.BYTE, 8, "");
            t.AddText(5, "five");
            t.AddText(7, "seven");
            Assert.Equal("seven", t.ConvertedValue((byte)7));
            // An int 7 matches the byte-keyed text 7 by value. -7 matches no entry and gives null.
            Assert.Equal("seven", t.ConvertedValue(7));
            Assert.Null(t.ConvertedValue(-7));
        }
    }
}
