/*
 * Holds the data-type and conversion-method enums of BusCoding, and a self-test that runs the
 * library's conversion paths and checks each result with BusCodingMessages.Assert. The test first
 * checks BusCodingCompuInterval with identity, factor/offset and polynomial-ratio conversions. It
 * then checks BusCodingInterval bounds and membership, and sign extension at narrow bit widths
 * through the padding helpers. Last come encode/decode round trips through ToBytes and ToValue,
 * and whole BusCoding objects with identical, factor/offset and text-table conversions. Every
 * check runs with the assert mode switched to MessageBox, and the caller's mode is put back when
 * the routine reaches its end. The compuInt, raw, num and den locals are reused from one block to
 * the next, so each block resets what it reads.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Class to create from different informations a coding part
    /// for bus structures.
    /// </summary>
    public partial class BusCoding : IBusCoding
    {
        /// <summary>
        /// Source and target value types for a coding. Each member has an explicit number, so
        /// adding or reordering members does not change the number of an existing one.
        /// </summary>
        public enum BusCodingDataType
        {
            NONE = 0,
            TEXT = 1,
            BOOLEAN = 2,
            DOUBLE = 3,
            SINGLE = 4,
            UINT64 = 5,
            UINT32 = 6,
            UINT16 = 7,
            BYTE = 8,
            INT64 = 9,
            INT32 = 10,
            INT16 = 11,
            SBYTE = 12
        }

        /// <summary>
        /// Conversion-method kinds. The numbers are explicit, as in BusCodingDataType.
        /// </summary>
        public enum BusCodingCompuMethod
        {
            IDENTICAL = 0,
            LINEAR = 1,
            SCALELINEAR = 2,
            TEXTTABLE = 3,
            TABNOINTP = 4
        }

        /// <summary>
        /// Runs every check in sequence with no return value. Results are reported only through
        /// BusCodingMessages.Assert in the mode set below.
        /// </summary>
        public static void SelfTest()
        {
            // Keeps the caller's mode so the last statement can restore it. That restore only runs
            // if control reaches the end of this method.
            var savedAssertMode = BusCodingMessages.AssertMode;
            BusCodingMessages.AssertMode = BusCodingMessages.BusCodingAssertMode.MessageBox;

            // Runs before the interval checks, under the MessageBox assert mode.
            maxmincast_test();

            // Identity conversion from DOUBLE to DOUBLE over the whole double range. Every input
            // should come back unchanged.
            BusCodingCompuInterval compuInt = new BusCodingCompuInterval(double.MinValue, BusCodingInterval.BusCodingIntervalType.CLOSED,
                                                                     double.MaxValue, BusCodingInterval.BusCodingIntervalType.CLOSED,
                                                                     BusCoding.BusCodingDataType.DOUBLE, BusCoding.BusCodingDataType.DOUBLE, "[]");
            // The step grows by i each pass: 0, then 123.435, then 246.87, and so on. Over the
            // checked passes raw goes from -234234.234234 up to about 364548.95, so it covers
            // negative and positive values.
            double raw = -234234.234234;
            for (int i = 0; i < 100; i++)
            {
                // double.Epsilon is the smallest positive double, so this check only passes when
                // the converted value is exactly equal to the input.
                BusCodingMessages.Assert(Math.Abs(raw - (double)compuInt.ConvertedValue(raw)) < double.Epsilon);
                raw += i * 123.435;
            }

            // Same full-range interval, but the target is INT64, so fractions must be dropped.
            compuInt = new BusCodingCompuInterval(double.MinValue, BusCodingInterval.BusCodingIntervalType.CLOSED,
                                                   double.MaxValue, BusCodingInterval.BusCodingIntervalType.CLOSED,
                                                   BusCoding.BusCodingDataType.DOUBLE, BusCoding.BusCodingDataType.INT64, "[]");
            raw = -234234.234234;
            for (int i = 0; i < 100; i++)
            {
                long converted = (long)raw;
                long convertedFromBusCoding = (long)compuInt.ConvertedValue(raw);
                // The cast to long truncates toward zero. A tolerance of 1 also accepts a
                // conversion that rounds to the nearest integer instead, for example -234234.7
                // giving -234235 rather than -234234.
                BusCodingMessages.Assert(Math.Abs(converted - convertedFromBusCoding) <= 1);
                raw += i * 123.435;
            }
            // INT64 source with a DOUBLE target. Each raw value is first truncated to long, so
            // only whole numbers are fed in.
            compuInt = new BusCodingCompuInterval(long.MinValue, BusCodingInterval.BusCodingIntervalType.CLOSED,
                                                   long.MaxValue, BusCodingInterval.BusCodingIntervalType.CLOSED,
                                                   BusCoding.BusCodingDataType.INT64, BusCoding.BusCodingDataType.DOUBLE, "[]");
            raw = -234234.234234;
            for (int i = 0; i < 100; i++)
            {
                long raw_long = (long)raw;
                double convertedFromBusCoding = (double)compuInt.ConvertedValue(raw_long);
                BusCodingMessages.Assert(Math.Abs(raw_long - convertedFromBusCoding) <= 1);
                raw += i * 123.435;
            }

            long a_long = 2;
            long b_long = -111;

            // This overload takes a factor of 2 and an offset of -111, so the expected result is
            // 2x - 111.
            compuInt = new BusCodingCompuInterval(long.MinValue, BusCodingInterval.BusCodingIntervalType.CLOSED,
                                                   long.MaxValue, BusCodingInterval.BusCodingIntervalType.CLOSED,
                                                   BusCoding.BusCodingDataType.INT64, BusCoding.BusCodingDataType.DOUBLE,
                                                   a_long, b_long, "[]");
            raw = -234234.234234;
            for (int i = 0; i < 100; i++)
            {
                long raw_long = (long)raw;
                double converted = (double)a_long * raw_long + b_long;
                double convertedFromBusCoding = (double)compuInt.ConvertedValue(raw_long);
                // Exact equality is expected. For the first input, -234234, the result is 2 *
                // -234234 - 111 = -468579.
                BusCodingMessages.Assert(converted == convertedFromBusCoding);
                raw += i * 123.435;
            }

            a_long = 2;
            b_long = -111;

            // Same factor and offset, now with an INT64 target. The expected value is computed in
            // long arithmetic and must match exactly.
            compuInt = new BusCodingCompuInterval(long.MinValue, BusCodingInterval.BusCodingIntervalType.CLOSED,
                                                   long.MaxValue, BusCodingInterval.BusCodingIntervalType.CLOSED,
                                                   BusCoding.BusCodingDataType.INT64, BusCoding.BusCodingDataType.INT64,
                                                   a_long, b_long, "[]");
            raw = -234234.234234;
            for (int i = 0; i < 100; i++)
            {
                long raw_long = (long)raw;
                long converted = a_long * raw_long + b_long;
                long convertedFromBusCoding = (long)compuInt.ConvertedValue(raw_long);
                BusCodingMessages.Assert(converted == convertedFromBusCoding);
                raw += i * 123.435;
            }

            a_long = 2;
            b_long = -111;
            // Numerator coefficients are given from the constant term upward. The list [-111, 2]
            // describes -111 + 2x, which is the same 2x - 111 as above, now over a denominator of
            // 1.
            List<object> num = new List<object>();
            num.Add(b_long);
            num.Add(a_long);
            List<object> den = new List<object>();
            // This is added as a boxed int, not a long, so the constructor has to accept mixed
            // integer types in the coefficient lists.
            den.Add(1);

            compuInt = new BusCodingCompuInterval(long.MinValue, BusCodingInterval.BusCodingIntervalType.CLOSED,
                                                   long.MaxValue, BusCodingInterval.BusCodingIntervalType.CLOSED,
                                                   BusCoding.BusCodingDataType.INT64, BusCoding.BusCodingDataType.INT64,
                                                   num, den, "[]");

            raw = -234234.234234;
            for (int i = 0; i < 100; i++)
            {
                long raw_long = (long)raw;
                long converted = a_long * raw_long + b_long;
                long convertedFromBusCoding = (long)compuInt.ConvertedValue(raw_long);
                // A tolerance of 1 allows for rounding inside the ratio, even though a denominator
                // of 1 gives a whole number in exact arithmetic.
                BusCodingMessages.Assert(Math.Abs(converted - convertedFromBusCoding) <= 1);
                raw += i * 123.435;
            }

 // The numerator [-111, -4, 2] reads as 2x² - 4x - 111, lowest power first.
 num = new List<object>();
            long h_int = -111, g_int = -4, f_int = 2;
            num.Add(h_int);
            num.Add(g_int);
            num.Add(f_int);
            den = new List<object>();
           // The denominator [-22, -3] reads as -22 - 3x. It would be zero only at x = -22/3, so
           // it is never zero for any whole-number input.
           long  k_int = -22, l_int = -3;

            den.Add(k_int);
            den.Add(l_int);

            compuInt = new BusCodingCompuInterval(long.MinValue, BusCodingInterval.BusCodingIntervalType.CLOSED,
                                                          long.MaxValue, BusCodingInterval.BusCodingIntervalType.CLOSED,
                                                          BusCoding.BusCodingDataType.INT64, BusCoding.BusCodingDataType.INT64,
                                                          num, den, "[]");

            raw = -234234.234234;
            for (int i = 0; i < 100; i++)
            {
                long raw_long = (long)raw;
                // Long division truncates toward zero. For x = -234234 the numerator is
                // 109732070337 and the denominator is 702680, giving about 156162.22, so the
                // expected value is 156162. Squaring raw values of this size stays well inside the
                // long range.
                long converted = (f_int * raw_long * raw_long + g_int * raw_long + h_int) / (k_int + l_int * raw_long);
                long convertedFromBusCoding = (long)compuInt.ConvertedValue(raw_long);
                // The tolerance of 1 covers a conversion that rounds the quotient instead of
                // truncating it.
                BusCodingMessages.Assert(Math.Abs(converted - convertedFromBusCoding) <= 1);
                raw += i * 123.435;
            }

            // Both bounds CLOSED, so -100 and 100 are inside and -101 and 101 are outside.
            BusCodingInterval interval = new BusCodingInterval(-100d, BusCodingInterval.BusCodingIntervalType.CLOSED, 100d, BusCodingInterval.BusCodingIntervalType.CLOSED, BusCoding.BusCodingDataType.INT16, BusCodingInterval.BusCodingValidity.VALID);
            BusCodingMessages.Assert((short)interval.LowerLimit == -100);
            BusCodingMessages.Assert((short)interval.UpperLimit == 100);
            BusCodingMessages.Assert(interval.IsInInterval((short)-100) == true);
            BusCodingMessages.Assert(interval.IsInInterval((short)100) == true);
            BusCodingMessages.Assert(interval.IsInInterval((short)-101) == false);
            BusCodingMessages.Assert(interval.IsInInterval((short)101) == false);


            // Both bounds OPEN, so the limits themselves are excluded and -99 and 99 are the
            // outermost values inside.
            interval = new BusCodingInterval(-100d, BusCodingInterval.BusCodingIntervalType.OPEN, 100d, BusCodingInterval.BusCodingIntervalType.OPEN, BusCoding.BusCodingDataType.INT16, BusCodingInterval.BusCodingValidity.VALID);
            BusCodingMessages.Assert((short)interval.LowerLimit == -100);
            BusCodingMessages.Assert((short)interval.UpperLimit == 100);
            BusCodingMessages.Assert(interval.IsInInterval((short)-99) == true);
            BusCodingMessages.Assert(interval.IsInInterval((short)99) == true);
            BusCodingMessages.Assert(interval.IsInInterval((short)-100) == false);
            BusCodingMessages.Assert(interval.IsInInterval((short)100) == false);

            // The open lower bound excludes 0. With an INFINITE upper bound, the 100 passed in is
            // not used as the limit: UpperLimit is expected to be the INT16 maximum, 32767.
            interval = new BusCodingInterval(0d, BusCodingInterval.BusCodingIntervalType.OPEN, 100d, BusCodingInterval.BusCodingIntervalType.INFINITE, BusCoding.BusCodingDataType.INT16, BusCodingInterval.BusCodingValidity.VALID);
            BusCodingMessages.Assert(interval.IsInInterval(0) == false);
            BusCodingMessages.Assert(((short)interval.UpperLimit) == 32767);

            // An 8-bit BYTE source holding 255 must widen to 255 in INT64, not to -1. This checks
            // that an unsigned byte is not sign-extended.
            BusCoding coding = new BusCoding(string.Empty, BusCodingDataType.BYTE, 8, "[x]");
            object value = coding.SourceValue(new byte[] { 255 });
            BusCodingMessages.Assert((long)coding.cast(value, BusCodingDataType.INT64) == 255, "Coding Test0 failed.");

            // Calls the helper once for each signed integer type, each time with 5.
            testAux(BusCodingDataType.SBYTE, 5);
            testAux(BusCodingDataType.INT16, 5);
            testAux(BusCodingDataType.INT32, 5);
            testAux(BusCodingDataType.INT64, 5);

            // Each bitWidths entry is a bit width. The values chosen for each width fit that width
            // as two's complement; for example 5 bits hold -16 to 15, so -11 and 11 fit. The
            // helper is expected to check that the value survives sign extension back to the full
            // type.
            byte[] bitWidths = new byte[] { 8 };
            // At the full 8-bit width the extremes -128 and 127 are included as values.
            sbyte[] values = new sbyte[] { sbyte.MinValue, -111, -1, 0, 1, 111, sbyte.MaxValue };
            int8PaddingAux(bitWidths, values);

            // Six bits hold -32 to 31 and seven bits hold -64 to 63, so ±11 fits every width in
            // this set.
            bitWidths = new byte[] { 5, 6, 7 };
            values = new sbyte[] { -11, -1, 0, 1, 11 };
            int8PaddingAux(bitWidths, values);

            // At the full 16-bit width both Int16 extremes are checked.
            bitWidths = new byte[] { 16 };
            Int16[] values16 = new Int16[] { Int16.MinValue, -1111, -1, 0, 1, 1111, Int16.MaxValue };
            int16PaddingAux(bitWidths, values16);

            // Fourteen bits hold -8192 to 8191, so ±1111 fits both widths.
            bitWidths = new byte[] { 14, 15 };
            values16 = new Int16[] { -1111, -1, 0, 1, 1111 };
            int16PaddingAux(bitWidths, values16);

            // Eight bits hold exactly -128 to 127, so at width 8 these values sit on the boundary.
            bitWidths = new byte[] { 8, 9, 10 };
            values16 = new Int16[] { -128, -1, 0, 1, 127 };
            int16PaddingAux(bitWidths, values16);

            bitWidths = new byte[] { 5, 6, 7 };
            values16 = new Int16[] { -11, -1, 0, 1, 11 };
            int16PaddingAux(bitWidths, values16);

            // At 32 bits the Int16 extremes -32768 and 32767 are checked along with the Int32
            // ones.
            bitWidths = new byte[] { 32 };
            Int32[] values32 = new Int32[] { Int32.MinValue, -32768, -1111, -1, 0, 1, 1111, 32767, Int32.MaxValue };
            int32PaddingAux(bitWidths, values32);

            // Twenty bits hold -524288 to 524287, so ±111111 fits both widths.
            bitWidths = new byte[] { 20, 26 };
            values32 = new Int32[] { -111111, -1, 0, 1, 111111 };
            int32PaddingAux(bitWidths, values32);

            bitWidths = new byte[] { 14, 15 };
            values32 = new Int32[] { -1111, -1, 0, 1, 1111 };
            int32PaddingAux(bitWidths, values32);

            bitWidths = new byte[] { 8, 9, 10 };
            values32 = new Int32[] { -128, -1, 0, 1, 127 };
            int32PaddingAux(bitWidths, values32);

            bitWidths = new byte[] { 5, 6, 7 };
            values32 = new Int32[] { -11, -1, 0, 1, 11 };
            int32PaddingAux(bitWidths, values32);

            bitWidths = new byte[] { 64 };
            Int64[] values64 = new Int64[] { Int64.MinValue, Int32.MinValue, Int16.MinValue, -1111, -1, 0, 1, 1111, Int16.MaxValue, Int32.MaxValue, Int64.MaxValue };
            int64PaddingAux(bitWidths, values64);

            // Thirty-three bits hold -4294967296 to 4294967295, so the Int32 extremes fit every
            // width in this set.
            bitWidths = new byte[] { 33, 40, 50 };
            values64 = new Int64[] { Int32.MinValue, Int16.MinValue, -1111, -1, 0, 1, 1111, Int16.MaxValue, Int32.MaxValue };
            int64PaddingAux(bitWidths, values64);

            // Int16.MinValue and ±111111 both fit 20 bits, as computed above.
            bitWidths = new byte[] { 20, 26 };
            values64 = new Int64[] { Int16.MinValue, -111111, -1, 0, 1, Int16.MaxValue, 111111 };
            int64PaddingAux(bitWidths, values64);

            bitWidths = new byte[] { 14, 15 };
            values64 = new Int64[] { -1111, -1, 0, 1, 1111 };
            int64PaddingAux(bitWidths, values64);

            bitWidths = new byte[] { 8, 9, 10 };
            values64 = new Int64[] { -128, -1, 0, 1, 127 };
            int64PaddingAux(bitWidths, values64);

            bitWidths = new byte[] { 5, 6, 7 };
            values64 = new Int64[] { -11, -1, 0, 1, 11 };
            int64PaddingAux(bitWidths, values64);


            // These three results are discarded and not asserted. The lines only exercise the
            // calls, converting -1 between INT32 and INT64 and encoding an SBYTE -1.
            BusCoding codingSigned = new BusCoding(string.Empty, BusCodingDataType.INT32, 32, "[x]");
            codingSigned.cast(-1L, BusCodingDataType.INT32);
            codingSigned.cast(-1, BusCodingDataType.INT64);
            codingSigned.ToBytes((sbyte)-1, BusCodingDataType.SBYTE);

            // A 32-bit INT32 source with an identical conversion to DOUBLE. Encoding -123456 and
            // decoding it must give -123456.0.
            IBusCoding coding1 = new BusCoding(string.Empty, BusCodingDataType.INT32, 32, "[x]");
            coding1.AddIdentical(BusCodingDataType.DOUBLE);
            int val = -123456;
            byte[] bytes = coding1.ToBytes(val, BusCodingDataType.INT32);
            BusCodingMessages.Assert((double)coding1.ConvertedValue(bytes) == -123456, "Coding Test1 failed.");

            // The reverse direction: a 64-bit DOUBLE source converted identically to an INT32
            // target.
            IBusCoding coding2 = new BusCoding(string.Empty, BusCodingDataType.DOUBLE, 64, "[x]");
            coding2.AddIdentical(BusCodingDataType.INT32);
            double val2 = -123456;
            byte[] bytes2 = coding2.ToBytes(val2, BusCodingDataType.DOUBLE);
            BusCodingMessages.Assert((int)coding2.ConvertedValue(bytes2) == -123456, "Coding Test2 failed.");

            // AddFactorOffset(2, -500) multiplies first and then adds the offset. For -1000 that
            // gives 2 * -1000 - 500 = -2500, which is what the check expects.
            IBusCoding coding3 = new BusCoding(string.Empty, BusCodingDataType.INT32, 32, "[x]");
            coding3.AddFactorOffset(2, -500);
            int val3 = -1000;
            byte[] bytes3 = coding3.ToBytes(val3, BusCodingDataType.INT32);
            BusCodingMessages.Assert((double)coding3.ConvertedValue(bytes3) == -2500, "Coding Test3 failed.");

            // A 14-bit INT16 source with a text table. Raw -1, 0 and 1000 map to strings, and any
            // other raw value has no entry.
            IBusCoding coding4 = new BusCoding(string.Empty, BusCodingDataType.INT16, 14, "[x]");
            coding4.AddText(-1, "Text -1");
            coding4.AddText(0, "Text 0");
            coding4.AddText(1000, "Text 1000");
            // The returned description is discarded, so this line only exercises the call.
            coding4.DescriptionWithValues(-1);
            int val4 = -1;
            // BitConverter gives four bytes for an int, and -1 is all one bits. The low 14 bits
            // are therefore all ones, which sign-extend to -1 and select "Text -1".
            byte[] bytes4 = BitConverter.GetBytes(val4);
            BusCodingMessages.Assert((string)coding4.ConvertedValue(bytes4) == "Text -1", "Coding Test4 failed.");
            val4 = -2;
            // On a little-endian machine -2 is FE FF FF FF. Its low 14 bits read as -2, which has
            // no table entry, so ConvertedValue must return null.
            BusCodingMessages.Assert(coding4.ConvertedValue(BitConverter.GetBytes(val4)) == null, "Coding Test5 failed.");

            // coding5 is used only for its ToBytes and ToValue helpers. Each pair encodes a value
            // as the type given and decodes it with the bit count given.
            IBusCoding coding5 = new BusCoding(string.Empty, BusCodingDataType.INT32, 32, "[x]");
            byte[] codingSourceBytes = null;
            object codingTargetValue = null;
            // A bool encoded as TEXT decodes to "True", and -1 decodes to "-1". Each bit count
            // passed is at least eight bits per character of the expected string: "True" has 4
            // characters, and 32 bits covers 4 bytes.
            codingSourceBytes = coding5.ToBytes(true, BusCodingDataType.TEXT);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.TEXT, 32);
            BusCodingMessages.Assert(("True" == (string)codingTargetValue), "GetBytes failed.");
            codingSourceBytes = coding5.ToBytes(-1, BusCodingDataType.TEXT);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.TEXT, 32);
            BusCodingMessages.Assert(("-1" == (string)codingTargetValue), "GetBytes failed.");
            codingSourceBytes = coding5.ToBytes(3.34535, BusCodingDataType.TEXT);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.TEXT, 64);
            BusCodingMessages.Assert(("3.34535" == (string)codingTargetValue), "GetBytes failed.");
            codingSourceBytes = coding5.ToBytes("1234.56", BusCodingDataType.TEXT);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.TEXT, 64);
            BusCodingMessages.Assert(("1234.56" == (string)codingTargetValue), "GetBytes failed.");

            // With a UINT64 target, true encodes as 1 and survives a 1-bit read.
            codingSourceBytes = coding5.ToBytes(true, BusCodingDataType.UINT64);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.UINT64, 1);
            BusCodingMessages.Assert((1 == (ulong)codingTargetValue), "GetBytes failed.");
            // Doubles are rounded to the nearest whole number, not truncated: 3.34535 gives 3 and
            // 1234.56 gives 1235.
            codingSourceBytes = coding5.ToBytes(3.34535, BusCodingDataType.UINT64);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.UINT64, 64);
            BusCodingMessages.Assert((3 == (ulong)codingTargetValue), "GetBytes failed.");
            codingSourceBytes = coding5.ToBytes(1234.56, BusCodingDataType.UINT64);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.UINT64, 64);
            BusCodingMessages.Assert((1235 == (ulong)codingTargetValue), "GetBytes failed.");

            // The INT64 target rounds the same way, and -1 keeps its sign.
            codingSourceBytes = coding5.ToBytes(1234.56, BusCodingDataType.INT64);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.INT64, 64);
            BusCodingMessages.Assert((1235 == (Int64)codingTargetValue), "GetBytes failed.");

            codingSourceBytes = coding5.ToBytes(-1, BusCodingDataType.INT64);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.INT64, 64);
            BusCodingMessages.Assert((-1 == (Int64)codingTargetValue), "GetBytes failed.");

            codingSourceBytes = coding5.ToBytes(3.34535, BusCodingDataType.INT64);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.INT64, 64);
            BusCodingMessages.Assert((3 == (Int64)codingTargetValue), "GetBytes failed.");

            // For a DOUBLE target, true becomes 1.0, -1 becomes -1.0, and 3.34535 comes back
            // exactly.
            codingSourceBytes = coding5.ToBytes(true, BusCodingDataType.DOUBLE);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.DOUBLE, 64);
            BusCodingMessages.Assert((1 == (double)codingTargetValue), "GetBytes failed.");

            codingSourceBytes = coding5.ToBytes(-1, BusCodingDataType.DOUBLE);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.DOUBLE, 64);
            BusCodingMessages.Assert((-1 == (double)codingTargetValue), "GetBytes failed.");

            codingSourceBytes = coding5.ToBytes(3.34535, BusCodingDataType.DOUBLE);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.DOUBLE, 64);
            BusCodingMessages.Assert((3.34535 == (double)codingTargetValue), "GetBytes failed.");

            // A string source is parsed as a number when the target is DOUBLE.
            codingSourceBytes = coding5.ToBytes("1234.56", BusCodingDataType.DOUBLE);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.DOUBLE, 64);
            BusCodingMessages.Assert((1234.56 == (double)codingTargetValue), "GetBytes failed.");

            // The byte 32 is the ASCII space, so a TEXT read of those 8 bits yields " ".
            codingSourceBytes = coding5.ToBytes(32, BusCodingDataType.BYTE);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.TEXT, 8);
            BusCodingMessages.Assert((" " == (string)codingTargetValue), "GetBytes failed.");

            // INT16 -1 is encoded as two 0xFF bytes. The result 65535 shows that an unsigned
            // target zero-extends them, even though 64 bits are requested.
            codingSourceBytes = coding5.ToBytes(-1, BusCodingDataType.INT16);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.UINT64, 64);
            BusCodingMessages.Assert((65535 == (UInt64)codingTargetValue), "GetBytes failed.");

            codingSourceBytes = coding5.ToBytes((UInt16)1, BusCodingDataType.UINT16);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.UINT64, 64);
            BusCodingMessages.Assert((1 == (UInt64)codingTargetValue), "GetBytes failed.");

            // A single byte read with an unsigned target and 8 bits gives its plain value: 0xFF
            // gives 255.
            codingTargetValue = coding5.ToValue(new byte[] { 0xFF }, BusCodingDataType.UINT64, 8);
            BusCodingMessages.Assert((255 == (UInt64)codingTargetValue), "GetBytes failed.");
            codingTargetValue = coding5.ToValue(new byte[] { 0 }, BusCodingDataType.UINT64, 8);
            BusCodingMessages.Assert(((UInt64)codingTargetValue == 0), "GetBytes failed.");

            // With a signed target, the top bit of the 8-bit field is the sign bit: 0xFF gives -1,
            // 0x80 gives -128 and 0x7F gives 127. The same four cases are repeated for INT32,
            // INT16 and SBYTE.
            codingTargetValue = coding5.ToValue(new byte[] { 0xFF }, BusCodingDataType.INT64, 8);
            BusCodingMessages.Assert((-1 == (Int64)codingTargetValue), "GetBytes failed.");
            codingTargetValue = coding5.ToValue(new byte[] { 0 }, BusCodingDataType.INT64, 8);
            BusCodingMessages.Assert(((Int64)codingTargetValue == 0), "GetBytes failed.");
            codingTargetValue = coding5.ToValue(new byte[] { 0x80 }, BusCodingDataType.INT64, 8);
            BusCodingMessages.Assert((-128 == (Int64)codingTargetValue), "GetBytes failed.");
            codingTargetValue = coding5.ToValue(new byte[] { 0x7F }, BusCodingDataType.INT64, 8);
            BusCodingMessages.Assert((127 == (Int64)codingTargetValue), "GetBytes failed.");

            codingTargetValue = coding5.ToValue(new byte[] { 0xFF }, BusCodingDataType.INT32, 8);
            BusCodingMessages.Assert((-1 == (Int32)codingTargetValue), "GetBytes failed.");
            codingTargetValue = coding5.ToValue(new byte[] { 0 }, BusCodingDataType.INT32, 8);
            BusCodingMessages.Assert((0 == (Int32)codingTargetValue), "GetBytes failed.");
            codingTargetValue = coding5.ToValue(new byte[] { 0x80 }, BusCodingDataType.INT32, 8);
            BusCodingMessages.Assert((-128 == (Int32)codingTargetValue), "GetBytes failed.");
            codingTargetValue = coding5.ToValue(new byte[] { 0x7F }, BusCodingDataType.INT32, 8);
            BusCodingMessages.Assert((127 == (Int32)codingTargetValue), "GetBytes failed.");

            codingTargetValue = coding5.ToValue(new byte[] { 0xFF }, BusCodingDataType.INT16, 8);
            BusCodingMessages.Assert((-1 == (Int16)codingTargetValue), "GetBytes failed.");
            codingTargetValue = coding5.ToValue(new byte[] { 0 }, BusCodingDataType.INT16, 8);
            BusCodingMessages.Assert((0 == (Int16)codingTargetValue), "GetBytes failed.");
            codingTargetValue = coding5.ToValue(new byte[] { 0x80 }, BusCodingDataType.INT16, 8);
            BusCodingMessages.Assert((-128 == (Int16)codingTargetValue), "GetBytes failed.");
            codingTargetValue = coding5.ToValue(new byte[] { 0x7F }, BusCodingDataType.INT16, 8);
            BusCodingMessages.Assert((127 == (Int16)codingTargetValue), "GetBytes failed.");

            codingTargetValue = coding5.ToValue(new byte[] { 0xFF }, BusCodingDataType.SBYTE, 8);
            BusCodingMessages.Assert((-1 == (SByte)codingTargetValue), "GetBytes failed.");
            codingTargetValue = coding5.ToValue(new byte[] { 0 }, BusCodingDataType.SBYTE, 8);
            BusCodingMessages.Assert((0 == (SByte)codingTargetValue), "GetBytes failed.");
            codingTargetValue = coding5.ToValue(new byte[] { 0x80 }, BusCodingDataType.SBYTE, 8);
            BusCodingMessages.Assert((-128 == (SByte)codingTargetValue), "GetBytes failed.");
            codingTargetValue = coding5.ToValue(new byte[] { 0x7F }, BusCodingDataType.SBYTE, 8);
            BusCodingMessages.Assert((127 == (SByte)codingTargetValue), "GetBytes failed.");

            // A byte or sbyte written and read back in 8 bits keeps its value after widening: 1
            // stays 1, and -1 sign-extends to -1 in INT32 and INT16.
            codingSourceBytes = coding5.ToBytes((byte)1, BusCodingDataType.BYTE);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.UINT64, 8);
            BusCodingMessages.Assert((1 == (UInt64)codingTargetValue), "GetBytes failed.");

            codingSourceBytes = coding5.ToBytes((sbyte)1, BusCodingDataType.SBYTE);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.INT64, 8);
            BusCodingMessages.Assert((1 == (Int64)codingTargetValue), "GetBytes failed.");
            codingSourceBytes = coding5.ToBytes((sbyte)-1, BusCodingDataType.SBYTE);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.INT32, 8);
            BusCodingMessages.Assert((-1 == (Int32)codingTargetValue), "GetBytes failed.");
            codingSourceBytes = coding5.ToBytes((sbyte)-1, BusCodingDataType.SBYTE);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.INT16, 8);
            BusCodingMessages.Assert((-1 == (Int16)codingTargetValue), "GetBytes failed.");

            // Only 8 of the 16 encoded bits are read. The low byte of -1 is 0xFF, which
            // sign-extends to -1 in both INT32 and INT64.
            codingSourceBytes = coding5.ToBytes((short)-1, BusCodingDataType.INT16);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.INT32, 8);
            BusCodingMessages.Assert((-1 == (Int32)codingTargetValue), "GetBytes failed.");
            codingSourceBytes = coding5.ToBytes((short)-1, BusCodingDataType.INT16);
            codingTargetValue = coding5.ToValue(codingSourceBytes, BusCodingDataType.INT64, 8);
            BusCodingMessages.Assert((-1 == (Int64)codingTargetValue), "GetBytes failed.");

            // Puts back the caller's assert mode saved at the start.
            BusCodingMessages.AssertMode = savedAssertMode;
        }
    }
}
