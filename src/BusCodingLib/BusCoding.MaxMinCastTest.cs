/*
 * Checks what MaxValue, MinValue and Cast produce for every ordered pair of ten numeric data
 * types, taking each source type's largest and smallest values. The source type changes every 40
 * cases and the target type every four, both in the order DOUBLE, SINGLE, INT64, UINT64, INT32,
 * UINT32, INT16, UINT16, SBYTE, BYTE. Within each group of four, the checks are MaxValue,
 * MinValue, Cast of the source maximum and Cast of the source minimum. The case number is
 * therefore 40 times the source index plus 4 times the target index plus the check index; case 98
 * is 80 + 16 + 2, INT64 into INT32, Cast of the maximum. Expected values are built as the smaller
 * of the two types' maxima and the larger of their minima. Each comparison goes to
 * BusCodingMessages.Assert together with a message that names the case number.
 */
using System;
using System.Linq;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// BusCoding template class
    /// </summary>
    public partial class BusCoding : IBusCoding
    {    /// <summary>
         /// Rescaling test cases
         /// </summary>
        private static void maxmincast_test()
        {
            // Test cases
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MaxValue(BusCodingDataType.DOUBLE, BusCodingDataType.DOUBLE) - Math.Min(double.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 0 MAX failed.");
            // Case 1 is the low side of case 0. double.MinValue is the most negative finite
            // double, about -1.797e308, not the smallest positive one. So MinValue(DOUBLE, DOUBLE)
            // must return that large negative number. The tolerance, float.Epsilon widened to
            // double, is about 1.4e-45. That is far below the gap between neighbouring doubles of
            // this size, so in practice the check passes only on an exact match.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MinValue(BusCodingDataType.DOUBLE, BusCodingDataType.DOUBLE) - Math.Max(double.MinValue, double.MinValue)) < float.Epsilon, "TestCase 1 MIN failed.");
            // Cases 2 and 3 feed the source type's own extremes through Cast and expect the same
            // numbers that cases 0 and 1 expect from MaxValue and MinValue. This pattern holds in
            // every group of four below. Cast of the source maximum must land on MaxValue(source,
            // target), and Cast of the source minimum on MinValue(source, target). As a result,
            // the range methods and the conversion are checked against one shared expected value.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(double.MaxValue, BusCodingDataType.DOUBLE) - Math.Min(double.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 2 CAST MAX failed.");
            // Math.Max(double.MinValue, double.MinValue) reduces to double.MinValue. When source
            // and target are the same type, the larger of the two minima is that type's own
            // minimum, so Cast must return its input unchanged here.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(double.MinValue, BusCodingDataType.DOUBLE) - Math.Max(double.MinValue, double.MinValue)) < float.Epsilon, "TestCase 3 CAST MIN failed.");
            // From case 4 the target narrows to SINGLE. Math.Min(double.MaxValue, float.MaxValue)
            // widens float.MaxValue to double and returns it, about 3.4028235e38. The cast back to
            // float then gives float.MaxValue exactly. Both operands of the subtraction are
            // floats, so Math.Abs uses its float overload, and the float.Epsilon tolerance again
            // amounts to an exact match.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MaxValue(BusCodingDataType.DOUBLE, BusCodingDataType.SINGLE) - (float)Math.Min(double.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 4 MAX failed.");
            // Case 5 expects float.MinValue, about -3.4028235e38. That is the larger of the two
            // minima, because a float cannot hold double.MinValue, so the target's own bottom
            // becomes the lower bound of the overlap.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MinValue(BusCodingDataType.DOUBLE, BusCodingDataType.SINGLE) - (float)Math.Max(double.MinValue, float.MinValue)) < float.Epsilon, "TestCase 5 MIN failed.");
            // Case 6 only passes if Cast clamps. A plain C# conversion of double.MaxValue to float
            // gives positive infinity, and infinity minus float.MaxValue is still infinity, which
            // never falls under the tolerance. Only a result of exactly float.MaxValue satisfies
            // the assertion.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(double.MaxValue, BusCodingDataType.SINGLE) - (float)Math.Min(double.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 6 CAST MAX failed.");
            // Case 7 mirrors case 6 at the bottom. A plain conversion of double.MinValue to float
            // gives negative infinity, so the assertion holds only if Cast saturates to
            // float.MinValue.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(double.MinValue, BusCodingDataType.SINGLE) - (float)Math.Max(double.MinValue, float.MinValue)) < float.Epsilon, "TestCase 7 CAST MIN failed.");
            // For the INT64 target, the expected maximum is written as Int64.MaxValue itself, not
            // through Math.Min. Math.Min(double.MaxValue, Int64.MaxValue) would return
            // Int64.MaxValue widened to double. That rounds up to 2^63, 9223372036854775808, which
            // is one above the largest long, so converting it back to long would fall outside the
            // range.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MaxValue(BusCodingDataType.DOUBLE, BusCodingDataType.INT64) == Int64.MaxValue, "TestCase 8 MAX failed.");
            // The minimum can keep the Math.Max form. Int64.MinValue is -2^63, a power of two that
            // a double holds exactly, so the round trip through double and back to long returns
            // Int64.MinValue unchanged.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MinValue(BusCodingDataType.DOUBLE, BusCodingDataType.INT64) == (Int64)Math.Max(double.MinValue, Int64.MinValue), "TestCase 9 MIN failed.");
            // Case 10: double.MaxValue lies far outside the range of long. For such inputs, C#'s
            // unchecked double-to-long conversion leaves the result unspecified. Expecting exactly
            // Int64.MaxValue therefore requires Cast to saturate at the top of the target range.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(double.MaxValue, BusCodingDataType.INT64) == Int64.MaxValue, "TestCase 10 CAST MAX failed.");
            // Case 11 is the same saturation at the bottom: double.MinValue must come out as
            // Int64.MinValue, the most negative long.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(double.MinValue, BusCodingDataType.INT64) == (Int64)Math.Max(double.MinValue, Int64.MinValue), "TestCase 11 CAST MIN failed.");
            // UINT64 target, cases 12 to 15. The maximum is again written directly as
            // UInt64.MaxValue, because that value widened to double rounds to 2^64, which is one
            // past the largest ulong. Expressing it through Math.Min over doubles would therefore
            // not yield a usable ulong.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MaxValue(BusCodingDataType.DOUBLE, BusCodingDataType.UINT64) == UInt64.MaxValue, "TestCase 12 MAX failed.");
            // UInt64.MinValue widens to 0.0, and Math.Max of -1.797e308 and 0.0 is 0.0. So
            // MinValue(DOUBLE, UINT64) must be 0: the unsigned target cuts off every negative
            // value of the source.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MinValue(BusCodingDataType.DOUBLE, BusCodingDataType.UINT64) == (UInt64)Math.Max(double.MinValue, UInt64.MinValue), "TestCase 13 MIN failed.");
            // Case 14 expects double.MaxValue to come out as UInt64.MaxValue, the same top that
            // case 12 expects from MaxValue.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(double.MaxValue, BusCodingDataType.UINT64) == UInt64.MaxValue, "TestCase 14 CAST MAX failed.");
            // Case 15: the most negative double must come out of Cast as 0, the floor of an
            // unsigned target, rather than as any wrapped or unspecified value.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(double.MinValue, BusCodingDataType.UINT64) == (UInt64)Math.Max(double.MinValue, UInt64.MinValue), "TestCase 15 CAST MIN failed.");
            // For targets of 32 bits and below, the Math.Min form over doubles works, because
            // their limits are exact in double. 2147483647.0 converts back to Int32.MaxValue
            // without loss, so case 16 expects 2147483647.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MaxValue(BusCodingDataType.DOUBLE, BusCodingDataType.INT32) == (Int32)Math.Min(double.MaxValue, Int32.MaxValue), "TestCase 16 MAX failed.");
            // Case 17 expects -2147483648, Int32.MinValue. That is the larger of the two minima,
            // since the double range reaches far below it.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MinValue(BusCodingDataType.DOUBLE, BusCodingDataType.INT32) == (Int32)Math.Max(double.MinValue, Int32.MinValue), "TestCase 17 MIN failed.");
            // Case 18: double.MaxValue does not fit in int, so the only result that passes is the
            // saturated 2147483647.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(double.MaxValue, BusCodingDataType.INT32) == (Int32)Math.Min(double.MaxValue, Int32.MaxValue), "TestCase 18 CAST MAX failed.");
            // Case 19: double.MinValue must saturate to -2147483648.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(double.MinValue, BusCodingDataType.INT32) == (Int32)Math.Max(double.MinValue, Int32.MinValue), "TestCase 19 CAST MIN failed.");
            // UINT32 target. Math.Min(double.MaxValue, UInt32.MaxValue) is 4294967295.0, which
            // converts back to uint exactly, so case 20 expects 4294967295. Case 21 expects 0,
            // because UInt32.MinValue widens to 0.0 and beats double.MinValue in Math.Max.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MaxValue(BusCodingDataType.DOUBLE, BusCodingDataType.UINT32) == (UInt32)Math.Min(double.MaxValue, UInt32.MaxValue), "TestCase 20 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MinValue(BusCodingDataType.DOUBLE, BusCodingDataType.UINT32) == (UInt32)Math.Max(double.MinValue, UInt32.MinValue), "TestCase 21 MIN failed.");
            // Case 22: double.MaxValue must be clamped to 4294967295.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(double.MaxValue, BusCodingDataType.UINT32) == (UInt32)Math.Min(double.MaxValue, UInt32.MaxValue), "TestCase 22 CAST MAX failed.");
            // Case 23: for an unsigned 32-bit target, Cast must map double.MinValue to 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(double.MinValue, BusCodingDataType.UINT32) == (UInt32)Math.Max(double.MinValue, UInt32.MinValue), "TestCase 23 CAST MIN failed.");
            // INT16 target, cases 24 to 27. Math.Min and Math.Max over double return 32767.0 and
            // -32768.0, and the casts back to short give the expected range -32768 to 32767.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MaxValue(BusCodingDataType.DOUBLE, BusCodingDataType.INT16) == (Int16)Math.Min(double.MaxValue, Int16.MaxValue), "TestCase 24 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MinValue(BusCodingDataType.DOUBLE, BusCodingDataType.INT16) == (Int16)Math.Max(double.MinValue, Int16.MinValue), "TestCase 25 MIN failed.");
            // Case 26: double.MaxValue must be clamped to 32767, and case 27 double.MinValue to
            // -32768.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(double.MaxValue, BusCodingDataType.INT16) == (Int16)Math.Min(double.MaxValue, Int16.MaxValue), "TestCase 26 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(double.MinValue, BusCodingDataType.INT16) == (Int16)Math.Max(double.MinValue, Int16.MinValue), "TestCase 27 CAST MIN failed.");
            // UINT16 target, cases 28 to 31: the expected top is 65535 and the bottom 0, since
            // UInt16.MinValue widens to 0.0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MaxValue(BusCodingDataType.DOUBLE, BusCodingDataType.UINT16) == (UInt16)Math.Min(double.MaxValue, UInt16.MaxValue), "TestCase 28 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MinValue(BusCodingDataType.DOUBLE, BusCodingDataType.UINT16) == (UInt16)Math.Max(double.MinValue, UInt16.MinValue), "TestCase 29 MIN failed.");
            // Cases 30 and 31: Cast must clamp the double extremes to 65535 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(double.MaxValue, BusCodingDataType.UINT16) == (UInt16)Math.Min(double.MaxValue, UInt16.MaxValue), "TestCase 30 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(double.MinValue, BusCodingDataType.UINT16) == (UInt16)Math.Max(double.MinValue, UInt16.MinValue), "TestCase 31 CAST MIN failed.");
            // SBYTE target, cases 32 to 35: 127 at the top and -128 at the bottom. Both Cast cases
            // require the extreme doubles to saturate to exactly those bounds.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MaxValue(BusCodingDataType.DOUBLE, BusCodingDataType.SBYTE) == (SByte)Math.Min(double.MaxValue, SByte.MaxValue), "TestCase 32 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MinValue(BusCodingDataType.DOUBLE, BusCodingDataType.SBYTE) == (SByte)Math.Max(double.MinValue, SByte.MinValue), "TestCase 33 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(double.MaxValue, BusCodingDataType.SBYTE) == (SByte)Math.Min(double.MaxValue, SByte.MaxValue), "TestCase 34 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(double.MinValue, BusCodingDataType.SBYTE) == (SByte)Math.Max(double.MinValue, SByte.MinValue), "TestCase 35 CAST MIN failed.");
            // BYTE target closes the DOUBLE block, cases 36 to 39. The range is 255 down to 0, and
            // the extreme doubles must clamp to those two values.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MaxValue(BusCodingDataType.DOUBLE, BusCodingDataType.BYTE) == (Byte)Math.Min(double.MaxValue, Byte.MaxValue), "TestCase 36 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MinValue(BusCodingDataType.DOUBLE, BusCodingDataType.BYTE) == (Byte)Math.Max(double.MinValue, Byte.MinValue), "TestCase 37 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(double.MaxValue, BusCodingDataType.BYTE) == (Byte)Math.Min(double.MaxValue, Byte.MaxValue), "TestCase 38 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(double.MinValue, BusCodingDataType.BYTE) == (Byte)Math.Max(double.MinValue, Byte.MinValue), "TestCase 39 CAST MIN failed.");
            // The SINGLE source block starts at case 40. The DOUBLE target is wider than the
            // source, so the overlap is bounded by the source. Math.Min(float.MaxValue,
            // double.MaxValue) is float.MaxValue widened to double, about 3.4028234663852886e38.
            // MaxValue(SINGLE, DOUBLE) must therefore report the source's limit, not
            // double.MaxValue.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MaxValue(BusCodingDataType.SINGLE, BusCodingDataType.DOUBLE) - Math.Min(float.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 40 MAX failed.");
            // Case 41 likewise expects float.MinValue widened to double, about
            // -3.4028234663852886e38. The larger of the two minima belongs to the narrower source.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MinValue(BusCodingDataType.SINGLE, BusCodingDataType.DOUBLE) - Math.Max(float.MinValue, double.MinValue)) < float.Epsilon, "TestCase 41 MIN failed.");
            // Case 42 passes a float as the first argument of Cast, so the source type of each
            // Cast call follows the static type of that argument. Widening float.MaxValue to
            // double is exact and must match case 40.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(float.MaxValue, BusCodingDataType.DOUBLE) - Math.Min(float.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 42 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(float.MinValue, BusCodingDataType.DOUBLE) - Math.Max(float.MinValue, double.MinValue)) < float.Epsilon, "TestCase 43 CAST MIN failed.");
            // SINGLE to SINGLE, cases 44 to 47. Every expression reduces to float.MaxValue or
            // float.MinValue. Math.Min and Math.Max of two floats return a float, so the expected
            // side needs no cast.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MaxValue(BusCodingDataType.SINGLE, BusCodingDataType.SINGLE) - Math.Min(float.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 44 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MinValue(BusCodingDataType.SINGLE, BusCodingDataType.SINGLE) - Math.Max(float.MinValue, float.MinValue)) < float.Epsilon, "TestCase 45 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(float.MaxValue, BusCodingDataType.SINGLE) - Math.Min(float.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 46 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(float.MinValue, BusCodingDataType.SINGLE) - Math.Max(float.MinValue, float.MinValue)) < float.Epsilon, "TestCase 47 CAST MIN failed.");
            // Case 48 writes Int64.MaxValue directly. Math.Min(float.MaxValue, Int64.MaxValue)
            // picks the float overload, because long converts implicitly to float and float is the
            // better match than double. It returns 2^63 as a float, a value that does not fit in
            // long.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MaxValue(BusCodingDataType.SINGLE, BusCodingDataType.INT64) == Int64.MaxValue, "TestCase 48 MAX failed.");
            // The low side still works through float. Int64.MinValue, -2^63, is a power of two and
            // exact in float, so the cast back yields Int64.MinValue.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MinValue(BusCodingDataType.SINGLE, BusCodingDataType.INT64) == (Int64)Math.Max(float.MinValue, Int64.MinValue), "TestCase 49 MIN failed.");
            // Case 50: float.MaxValue, about 3.4e38, far exceeds the long range, and the only
            // passing result is the saturated Int64.MaxValue.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(float.MaxValue, BusCodingDataType.INT64) == Int64.MaxValue, "TestCase 50 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(float.MinValue, BusCodingDataType.INT64) == (Int64)Math.Max(float.MinValue, Int64.MinValue), "TestCase 51 CAST MIN failed.");
            // UINT64 target, cases 52 to 55. The top is written as UInt64.MaxValue, because that
            // value rounds to 2^64 in float. The bottom uses Math.Max of float.MinValue and 0f,
            // which is 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MaxValue(BusCodingDataType.SINGLE, BusCodingDataType.UINT64) == UInt64.MaxValue, "TestCase 52 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MinValue(BusCodingDataType.SINGLE, BusCodingDataType.UINT64) == (UInt64)Math.Max(float.MinValue, UInt64.MinValue), "TestCase 53 MIN failed.");
            // Case 54 expects float.MaxValue to clamp to UInt64.MaxValue, and case 55 expects
            // float.MinValue to clamp to 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(float.MaxValue, BusCodingDataType.UINT64) == UInt64.MaxValue, "TestCase 54 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(float.MinValue, BusCodingDataType.UINT64) == (UInt64)Math.Max(float.MinValue, UInt64.MinValue), "TestCase 55 CAST MIN failed.");
            // Case 56 names Int32.MaxValue directly, unlike case 16. In float, Int32.MaxValue
            // rounds to 2147483648, one past the largest int, while in double it stays
            // 2147483647.0. That difference is why the DOUBLE block can use the Math.Min form for
            // this target and the SINGLE block cannot.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MaxValue(BusCodingDataType.SINGLE, BusCodingDataType.INT32) == Int32.MaxValue, "TestCase 56 MAX failed.");
            // Int32.MinValue, -2^31, is exact in float, so the Math.Max form still yields the
            // correct minimum.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MinValue(BusCodingDataType.SINGLE, BusCodingDataType.INT32) == (Int32)Math.Max(float.MinValue, Int32.MinValue), "TestCase 57 MIN failed.");
            // Case 58 expects float.MaxValue to saturate to 2147483647, and case 59 expects
            // float.MinValue to saturate to -2147483648.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(float.MaxValue, BusCodingDataType.INT32) == Int32.MaxValue, "TestCase 58 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(float.MinValue, BusCodingDataType.INT32) == (Int32)Math.Max(float.MinValue, Int32.MinValue), "TestCase 59 CAST MIN failed.");
            // UINT32 target, cases 60 to 63. UInt32.MaxValue rounds to 4294967296 in float, which
            // is past the top of uint, so the expected maximum is written directly. The minimum is
            // 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MaxValue(BusCodingDataType.SINGLE, BusCodingDataType.UINT32) == UInt32.MaxValue, "TestCase 60 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MinValue(BusCodingDataType.SINGLE, BusCodingDataType.UINT32) == (UInt32)Math.Max(float.MinValue, UInt32.MinValue), "TestCase 61 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(float.MaxValue, BusCodingDataType.UINT32) == UInt32.MaxValue, "TestCase 62 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(float.MinValue, BusCodingDataType.UINT32) == (UInt32)Math.Max(float.MinValue, UInt32.MinValue), "TestCase 63 CAST MIN failed.");
            // From the INT16 target down, the target limits are small enough to be exact in float.
            // Math.Min and Math.Max therefore return them unchanged: 32767 and -32768 here.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MaxValue(BusCodingDataType.SINGLE, BusCodingDataType.INT16) == (Int16)Math.Min(float.MaxValue, Int16.MaxValue), "TestCase 64 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MinValue(BusCodingDataType.SINGLE, BusCodingDataType.INT16) == (Int16)Math.Max(float.MinValue, Int16.MinValue), "TestCase 65 MIN failed.");
            // Cases 66 and 67: float.MaxValue and float.MinValue must clamp to 32767 and -32768.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(float.MaxValue, BusCodingDataType.INT16) == (Int16)Math.Min(float.MaxValue, Int16.MaxValue), "TestCase 66 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(float.MinValue, BusCodingDataType.INT16) == (Int16)Math.Max(float.MinValue, Int16.MinValue), "TestCase 67 CAST MIN failed.");
            // UINT16 target, cases 68 to 71: 65535 at the top and 0 at the bottom.
            // Math.Max(float.MinValue, 0) is 0f.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MaxValue(BusCodingDataType.SINGLE, BusCodingDataType.UINT16) == (UInt16)Math.Min(float.MaxValue, UInt16.MaxValue), "TestCase 68 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MinValue(BusCodingDataType.SINGLE, BusCodingDataType.UINT16) == (UInt16)Math.Max(float.MinValue, UInt16.MinValue), "TestCase 69 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(float.MaxValue, BusCodingDataType.UINT16) == (UInt16)Math.Min(float.MaxValue, UInt16.MaxValue), "TestCase 70 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(float.MinValue, BusCodingDataType.UINT16) == (UInt16)Math.Max(float.MinValue, UInt16.MinValue), "TestCase 71 CAST MIN failed.");
            // SBYTE target, cases 72 to 75: 127 and -128. Cast of float.MaxValue and
            // float.MinValue must saturate to these values.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MaxValue(BusCodingDataType.SINGLE, BusCodingDataType.SBYTE) == (SByte)Math.Min(float.MaxValue, SByte.MaxValue), "TestCase 72 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MinValue(BusCodingDataType.SINGLE, BusCodingDataType.SBYTE) == (SByte)Math.Max(float.MinValue, SByte.MinValue), "TestCase 73 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(float.MaxValue, BusCodingDataType.SBYTE) == (SByte)Math.Min(float.MaxValue, SByte.MaxValue), "TestCase 74 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(float.MinValue, BusCodingDataType.SBYTE) == (SByte)Math.Max(float.MinValue, SByte.MinValue), "TestCase 75 CAST MIN failed.");
            // BYTE closes the SINGLE block, cases 76 to 79: the expected range is 255 down to 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MaxValue(BusCodingDataType.SINGLE, BusCodingDataType.BYTE) == (Byte)Math.Min(float.MaxValue, Byte.MaxValue), "TestCase 76 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MinValue(BusCodingDataType.SINGLE, BusCodingDataType.BYTE) == (Byte)Math.Max(float.MinValue, Byte.MinValue), "TestCase 77 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(float.MaxValue, BusCodingDataType.BYTE) == (Byte)Math.Min(float.MaxValue, Byte.MaxValue), "TestCase 78 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(float.MinValue, BusCodingDataType.BYTE) == (Byte)Math.Max(float.MinValue, Byte.MinValue), "TestCase 79 CAST MIN failed.");
            // The INT64 source block starts at case 80. Math.Min(Int64.MaxValue, double.MaxValue)
            // converts the long to double, giving 2^63, 9223372036854775808.0, because no double
            // equals 9223372036854775807. MaxValue(INT64, DOUBLE) must come within float.Epsilon
            // of that rounded value, which only an exact match achieves.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MaxValue(BusCodingDataType.INT64, BusCodingDataType.DOUBLE) - Math.Min(Int64.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 80 MAX failed.");
            // Case 81 expects -2^63 as a double, the exact conversion of Int64.MinValue.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MinValue(BusCodingDataType.INT64, BusCodingDataType.DOUBLE) - Math.Max(Int64.MinValue, double.MinValue)) < float.Epsilon, "TestCase 81 MIN failed.");
            // Case 82 requires Cast of Int64.MaxValue to DOUBLE to give the same 2^63, which is
            // the ordinary rounding of that long to its nearest double.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(Int64.MaxValue, BusCodingDataType.DOUBLE) - Math.Min(Int64.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 82 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(Int64.MinValue, BusCodingDataType.DOUBLE) - Math.Max(Int64.MinValue, double.MinValue)) < float.Epsilon, "TestCase 83 CAST MIN failed.");
            // Math.Min(Int64.MaxValue, float.MaxValue) uses the float overload, because long
            // converts implicitly to float. The expected value is 2^63 as a float, about
            // 9.223372e18, and the comparison runs in float arithmetic.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MaxValue(BusCodingDataType.INT64, BusCodingDataType.SINGLE) - Math.Min(Int64.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 84 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MinValue(BusCodingDataType.INT64, BusCodingDataType.SINGLE) - Math.Max(Int64.MinValue, float.MinValue)) < float.Epsilon, "TestCase 85 MIN failed.");
            // Cases 86 and 87: Int64.MaxValue and Int64.MinValue in float are 2^63 and -2^63, and
            // Cast to SINGLE must produce exactly those floats.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(Int64.MaxValue, BusCodingDataType.SINGLE) - Math.Min(Int64.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 86 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(Int64.MinValue, BusCodingDataType.SINGLE) - Math.Max(Int64.MinValue, float.MinValue)) < float.Epsilon, "TestCase 87 CAST MIN failed.");
            // Integer-to-integer pairs switch to decimal for the expected values. Decimal holds
            // every long and ulong exactly, so Math.Min and Math.Max of decimals give the true
            // limits without the rounding that double or float would add. Case 88 therefore
            // expects Int64.MaxValue itself.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MaxValue(BusCodingDataType.INT64, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)Int64.MaxValue, (decimal)Int64.MaxValue), "TestCase 88 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MinValue(BusCodingDataType.INT64, BusCodingDataType.INT64) == (Int64)Math.Max((decimal)Int64.MinValue, (decimal)Int64.MinValue), "TestCase 89 MIN failed.");
            // Cases 90 and 91: when source and target are both INT64, Cast must return both
            // extremes unchanged.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(Int64.MaxValue, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)Int64.MaxValue, (decimal)Int64.MaxValue), "TestCase 90 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(Int64.MinValue, BusCodingDataType.INT64) == (Int64)Math.Max((decimal)Int64.MinValue, (decimal)Int64.MinValue), "TestCase 91 CAST MIN failed.");
            // INT64 to UINT64, case 92. The overlap tops out at the source limit,
            // 9223372036854775807, because the target's own maximum is larger.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MaxValue(BusCodingDataType.INT64, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)Int64.MaxValue, (decimal)UInt64.MaxValue), "TestCase 92 MAX failed.");
            // Math.Max((decimal)Int64.MinValue, 0) converts the int 0 to decimal and returns 0.
            // Every unsigned target fed from a signed source therefore starts at 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MinValue(BusCodingDataType.INT64, BusCodingDataType.UINT64) == (UInt64)Math.Max((decimal)Int64.MinValue, 0), "TestCase 93 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(Int64.MaxValue, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)Int64.MaxValue, (decimal)UInt64.MaxValue), "TestCase 94 CAST MAX failed.");
            // Case 95: an unchecked conversion of Int64.MinValue to ulong gives
            // 9223372036854775808, the same bits read as unsigned. The expected 0 requires Cast to
            // clamp instead.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(Int64.MinValue, BusCodingDataType.UINT64) == (UInt64)Math.Max((decimal)Int64.MinValue, 0), "TestCase 95 CAST MIN failed.");
            // INT64 to INT32, cases 96 to 99: the expected range is -2147483648 to 2147483647, the
            // target's own limits.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MaxValue(BusCodingDataType.INT64, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)Int64.MaxValue, (decimal)Int32.MaxValue), "TestCase 96 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MinValue(BusCodingDataType.INT64, BusCodingDataType.INT32) == (Int32)Math.Max((decimal)Int64.MinValue, (decimal)Int32.MinValue), "TestCase 97 MIN failed.");
            // Case 98: an unchecked conversion of Int64.MaxValue to int keeps only the low 32
            // bits, which are all ones, giving -1. The expected 2147483647 requires saturation.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(Int64.MaxValue, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)Int64.MaxValue, (decimal)Int32.MaxValue), "TestCase 98 CAST MAX failed.");
            // Case 99: the low 32 bits of Int64.MinValue are all zero, so an unchecked conversion
            // would give 0. The assertion expects Int32.MinValue instead.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(Int64.MinValue, BusCodingDataType.INT32) == (Int32)Math.Max((decimal)Int64.MinValue, (decimal)Int32.MinValue), "TestCase 99 CAST MIN failed.");
            // INT64 to UINT32, cases 100 to 103: 4294967295 at the top and 0 at the bottom.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MaxValue(BusCodingDataType.INT64, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)Int64.MaxValue, (decimal)UInt32.MaxValue), "TestCase 100 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MinValue(BusCodingDataType.INT64, BusCodingDataType.UINT32) == (UInt32)Math.Max((decimal)Int64.MinValue, 0), "TestCase 101 MIN failed.");
            // Case 102: Int64.MaxValue must clamp to 4294967295, where keeping the low 32 bits
            // would also give 4294967295. Case 103: Int64.MinValue must clamp to 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(Int64.MaxValue, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)Int64.MaxValue, (decimal)UInt32.MaxValue), "TestCase 102 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(Int64.MinValue, BusCodingDataType.UINT32) == (UInt32)Math.Max((decimal)Int64.MinValue, 0), "TestCase 103 CAST MIN failed.");
            // INT64 to INT16, cases 104 to 107: 32767 and -32768. An unchecked conversion of
            // Int64.MaxValue would give -1 and of Int64.MinValue 0, so both Cast cases depend on
            // saturation.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MaxValue(BusCodingDataType.INT64, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)Int64.MaxValue, (decimal)Int16.MaxValue), "TestCase 104 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MinValue(BusCodingDataType.INT64, BusCodingDataType.INT16) == (Int16)Math.Max((decimal)Int64.MinValue, (decimal)Int16.MinValue), "TestCase 105 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(Int64.MaxValue, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)Int64.MaxValue, (decimal)Int16.MaxValue), "TestCase 106 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(Int64.MinValue, BusCodingDataType.INT16) == (Int16)Math.Max((decimal)Int64.MinValue, (decimal)Int16.MinValue), "TestCase 107 CAST MIN failed.");
            // INT64 to UINT16, cases 108 to 111: 65535 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MaxValue(BusCodingDataType.INT64, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)Int64.MaxValue, (decimal)UInt16.MaxValue), "TestCase 108 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MinValue(BusCodingDataType.INT64, BusCodingDataType.UINT16) == (UInt16)Math.Max((decimal)Int64.MinValue, 0), "TestCase 109 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(Int64.MaxValue, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)Int64.MaxValue, (decimal)UInt16.MaxValue), "TestCase 110 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(Int64.MinValue, BusCodingDataType.UINT16) == (UInt16)Math.Max((decimal)Int64.MinValue, 0), "TestCase 111 CAST MIN failed.");
            // INT64 to SBYTE, cases 112 to 115: 127 and -128.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MaxValue(BusCodingDataType.INT64, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)Int64.MaxValue, (decimal)SByte.MaxValue), "TestCase 112 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MinValue(BusCodingDataType.INT64, BusCodingDataType.SBYTE) == (SByte)Math.Max((decimal)Int64.MinValue, (decimal)SByte.MinValue), "TestCase 113 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(Int64.MaxValue, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)Int64.MaxValue, (decimal)SByte.MaxValue), "TestCase 114 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(Int64.MinValue, BusCodingDataType.SBYTE) == (SByte)Math.Max((decimal)Int64.MinValue, (decimal)SByte.MinValue), "TestCase 115 CAST MIN failed.");
            // BYTE closes the INT64 block, cases 116 to 119: 255 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MaxValue(BusCodingDataType.INT64, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)Int64.MaxValue, (decimal)Byte.MaxValue), "TestCase 116 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MinValue(BusCodingDataType.INT64, BusCodingDataType.BYTE) == (Byte)Math.Max((decimal)Int64.MinValue, 0), "TestCase 117 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(Int64.MaxValue, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)Int64.MaxValue, (decimal)Byte.MaxValue), "TestCase 118 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(Int64.MinValue, BusCodingDataType.BYTE) == (Byte)Math.Max((decimal)Int64.MinValue, 0), "TestCase 119 CAST MIN failed.");
            // The UINT64 source block starts at case 120. UInt64.MaxValue converted to double
            // rounds to 2^64, 18446744073709551616.0, and that is the value MaxValue(UINT64,
            // DOUBLE) must match.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MaxValue(BusCodingDataType.UINT64, BusCodingDataType.DOUBLE) - Math.Min(UInt64.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 120 MAX failed.");
            // Math.Max(UInt64.MinValue, double.MinValue) is 0.0. An unsigned source never goes
            // below 0, so its overlap with the whole double range starts there.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MinValue(BusCodingDataType.UINT64, BusCodingDataType.DOUBLE) - Math.Max(UInt64.MinValue, double.MinValue)) < float.Epsilon, "TestCase 121 MIN failed.");
            // Case 122 expects Cast of UInt64.MaxValue to round to the same 2^64. Case 123 expects
            // 0.0 for the source minimum.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(UInt64.MaxValue, BusCodingDataType.DOUBLE) - Math.Min(UInt64.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 122 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(UInt64.MinValue, BusCodingDataType.DOUBLE) - Math.Max(UInt64.MinValue, double.MinValue)) < float.Epsilon, "TestCase 123 CAST MIN failed.");
            // SINGLE target. Math.Min(UInt64.MaxValue, float.MaxValue) resolves to the float
            // overload, so the expected maximum is 2^64 as a float, about 1.8446744e19.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MaxValue(BusCodingDataType.UINT64, BusCodingDataType.SINGLE) - Math.Min(UInt64.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 124 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MinValue(BusCodingDataType.UINT64, BusCodingDataType.SINGLE) - Math.Max(UInt64.MinValue, float.MinValue)) < float.Epsilon, "TestCase 125 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(UInt64.MaxValue, BusCodingDataType.SINGLE) - Math.Min(UInt64.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 126 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(UInt64.MinValue, BusCodingDataType.SINGLE) - Math.Max(UInt64.MinValue, float.MinValue)) < float.Epsilon, "TestCase 127 CAST MIN failed.");
            // UINT64 to INT64, case 128. This time the smaller maximum belongs to the target:
            // Int64.MaxValue.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MaxValue(BusCodingDataType.UINT64, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)UInt64.MaxValue, (decimal)Int64.MaxValue), "TestCase 128 MAX failed.");
            // Math.Max(0, (decimal)Int64.MinValue) returns 0. Even with a signed target, the
            // minimum is the unsigned source's floor, not Int64.MinValue.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MinValue(BusCodingDataType.UINT64, BusCodingDataType.INT64) == (Int64)Math.Max(0, (decimal)Int64.MinValue), "TestCase 129 MIN failed.");
            // Case 130: an unchecked conversion of UInt64.MaxValue to long gives -1, so the
            // expected Int64.MaxValue requires saturation.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(UInt64.MaxValue, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)UInt64.MaxValue, (decimal)Int64.MaxValue), "TestCase 130 CAST MAX failed.");
            // Case 131: 0 as a ulong must come out of Cast as 0 in long.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(UInt64.MinValue, BusCodingDataType.INT64) == (Int64)Math.Max(0, (decimal)Int64.MinValue), "TestCase 131 CAST MIN failed.");
            // UINT64 to itself, cases 132 to 135: decimal holds UInt64.MaxValue exactly, so the
            // expected top is that value unchanged.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MaxValue(BusCodingDataType.UINT64, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)UInt64.MaxValue, (decimal)UInt64.MaxValue), "TestCase 132 MAX failed.");
            // Math.Max(0, 0) uses the int overload and yields 0, which the cast turns into a ulong
            // 0. An unsigned-to-unsigned pair always starts at 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MinValue(BusCodingDataType.UINT64, BusCodingDataType.UINT64) == (UInt64)Math.Max(0, 0), "TestCase 133 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(UInt64.MaxValue, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)UInt64.MaxValue, (decimal)UInt64.MaxValue), "TestCase 134 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(UInt64.MinValue, BusCodingDataType.UINT64) == (UInt64)Math.Max(0, 0), "TestCase 135 CAST MIN failed.");
            // UINT64 to INT32, cases 136 to 139: 2147483647 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MaxValue(BusCodingDataType.UINT64, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)UInt64.MaxValue, (decimal)Int32.MaxValue), "TestCase 136 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MinValue(BusCodingDataType.UINT64, BusCodingDataType.INT32) == (Int32)Math.Max(0, (decimal)Int32.MinValue), "TestCase 137 MIN failed.");
            // Case 138: UInt64.MaxValue must saturate to 2147483647, where an unchecked conversion
            // would give -1.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(UInt64.MaxValue, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)UInt64.MaxValue, (decimal)Int32.MaxValue), "TestCase 138 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(UInt64.MinValue, BusCodingDataType.INT32) == (Int32)Math.Max(0, (decimal)Int32.MinValue), "TestCase 139 CAST MIN failed.");
            // UINT64 to UINT32, cases 140 to 143: 4294967295 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MaxValue(BusCodingDataType.UINT64, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)UInt64.MaxValue, (decimal)UInt32.MaxValue), "TestCase 140 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MinValue(BusCodingDataType.UINT64, BusCodingDataType.UINT32) == (UInt32)Math.Max(0, 0), "TestCase 141 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(UInt64.MaxValue, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)UInt64.MaxValue, (decimal)UInt32.MaxValue), "TestCase 142 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(UInt64.MinValue, BusCodingDataType.UINT32) == (UInt32)Math.Max(0, 0), "TestCase 143 CAST MIN failed.");
            // UINT64 to INT16, cases 144 to 147: 32767 and 0. The negative half of the target is
            // outside the source range.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MaxValue(BusCodingDataType.UINT64, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)UInt64.MaxValue, (decimal)Int16.MaxValue), "TestCase 144 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MinValue(BusCodingDataType.UINT64, BusCodingDataType.INT16) == (Int16)Math.Max(0, (decimal)Int16.MinValue), "TestCase 145 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(UInt64.MaxValue, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)UInt64.MaxValue, (decimal)Int16.MaxValue), "TestCase 146 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(UInt64.MinValue, BusCodingDataType.INT16) == (Int16)Math.Max(0, (decimal)Int16.MinValue), "TestCase 147 CAST MIN failed.");
            // UINT64 to UINT16, cases 148 to 151: 65535 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MaxValue(BusCodingDataType.UINT64, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)UInt64.MaxValue, (decimal)UInt16.MaxValue), "TestCase 148 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MinValue(BusCodingDataType.UINT64, BusCodingDataType.UINT16) == (UInt16)Math.Max(0, 0), "TestCase 149 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(UInt64.MaxValue, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)UInt64.MaxValue, (decimal)UInt16.MaxValue), "TestCase 150 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(UInt64.MinValue, BusCodingDataType.UINT16) == (UInt16)Math.Max(0, 0), "TestCase 151 CAST MIN failed.");
            // UINT64 to SBYTE, cases 152 to 155: 127 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MaxValue(BusCodingDataType.UINT64, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)UInt64.MaxValue, (decimal)SByte.MaxValue), "TestCase 152 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MinValue(BusCodingDataType.UINT64, BusCodingDataType.SBYTE) == (SByte)Math.Max(0, (decimal)SByte.MinValue), "TestCase 153 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(UInt64.MaxValue, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)UInt64.MaxValue, (decimal)SByte.MaxValue), "TestCase 154 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(UInt64.MinValue, BusCodingDataType.SBYTE) == (SByte)Math.Max(0, (decimal)SByte.MinValue), "TestCase 155 CAST MIN failed.");
            // BYTE closes the UINT64 block, cases 156 to 159: 255 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MaxValue(BusCodingDataType.UINT64, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)UInt64.MaxValue, (decimal)Byte.MaxValue), "TestCase 156 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MinValue(BusCodingDataType.UINT64, BusCodingDataType.BYTE) == (Byte)Math.Max(0, 0), "TestCase 157 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(UInt64.MaxValue, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)UInt64.MaxValue, (decimal)Byte.MaxValue), "TestCase 158 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(UInt64.MinValue, BusCodingDataType.BYTE) == (Byte)Math.Max(0, 0), "TestCase 159 CAST MIN failed.");
            // The INT32 source block starts at case 160. Int32.MaxValue is exact in double, so the
            // expected maximum is 2147483647.0 and the minimum -2147483648.0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MaxValue(BusCodingDataType.INT32, BusCodingDataType.DOUBLE) - Math.Min(Int32.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 160 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MinValue(BusCodingDataType.INT32, BusCodingDataType.DOUBLE) - Math.Max(Int32.MinValue, double.MinValue)) < float.Epsilon, "TestCase 161 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(Int32.MaxValue, BusCodingDataType.DOUBLE) - Math.Min(Int32.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 162 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(Int32.MinValue, BusCodingDataType.DOUBLE) - Math.Max(Int32.MinValue, double.MinValue)) < float.Epsilon, "TestCase 163 CAST MIN failed.");
            // Math.Min(Int32.MaxValue, float.MaxValue) uses the float overload and returns
            // 2147483648f, the float nearest to Int32.MaxValue. MaxValue(INT32, SINGLE) and
            // Cast(Int32.MaxValue, SINGLE) must both give that rounded float.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MaxValue(BusCodingDataType.INT32, BusCodingDataType.SINGLE) - Math.Min(Int32.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 164 MAX failed.");
            // Int32.MinValue, -2^31, is exact in float, so case 165 and case 167 expect
            // -2147483648f.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MinValue(BusCodingDataType.INT32, BusCodingDataType.SINGLE) - Math.Max(Int32.MinValue, float.MinValue)) < float.Epsilon, "TestCase 165 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(Int32.MaxValue, BusCodingDataType.SINGLE) - Math.Min(Int32.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 166 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(Int32.MinValue, BusCodingDataType.SINGLE) - Math.Max(Int32.MinValue, float.MinValue)) < float.Epsilon, "TestCase 167 CAST MIN failed.");
            // INT32 to INT64, cases 168 to 171. A wider signed target leaves the source range,
            // 2147483647 down to -2147483648, as the overlap.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MaxValue(BusCodingDataType.INT32, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)Int32.MaxValue, (decimal)Int64.MaxValue), "TestCase 168 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MinValue(BusCodingDataType.INT32, BusCodingDataType.INT64) == (Int64)Math.Max((decimal)Int32.MinValue, (decimal)Int64.MinValue), "TestCase 169 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(Int32.MaxValue, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)Int32.MaxValue, (decimal)Int64.MaxValue), "TestCase 170 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(Int32.MinValue, BusCodingDataType.INT64) == (Int64)Math.Max((decimal)Int32.MinValue, (decimal)Int64.MinValue), "TestCase 171 CAST MIN failed.");
            // INT32 to UINT64, cases 172 to 175: 2147483647 at the top and 0 at the bottom.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MaxValue(BusCodingDataType.INT32, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)Int32.MaxValue, (decimal)UInt64.MaxValue), "TestCase 172 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MinValue(BusCodingDataType.INT32, BusCodingDataType.UINT64) == (UInt64)Math.Max((decimal)Int32.MinValue, 0), "TestCase 173 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(Int32.MaxValue, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)Int32.MaxValue, (decimal)UInt64.MaxValue), "TestCase 174 CAST MAX failed.");
            // Case 175: an unchecked conversion of Int32.MinValue to ulong would give
            // 18446744071562067968, so the expected 0 requires Cast to clamp.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(Int32.MinValue, BusCodingDataType.UINT64) == (UInt64)Math.Max((decimal)Int32.MinValue, 0), "TestCase 175 CAST MIN failed.");
            // INT32 to itself, cases 176 to 179: the decimal Min and Max of two equal values are
            // those values.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MaxValue(BusCodingDataType.INT32, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)Int32.MaxValue, (decimal)Int32.MaxValue), "TestCase 176 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MinValue(BusCodingDataType.INT32, BusCodingDataType.INT32) == (Int32)Math.Max((decimal)Int32.MinValue, (decimal)Int32.MinValue), "TestCase 177 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(Int32.MaxValue, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)Int32.MaxValue, (decimal)Int32.MaxValue), "TestCase 178 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(Int32.MinValue, BusCodingDataType.INT32) == (Int32)Math.Max((decimal)Int32.MinValue, (decimal)Int32.MinValue), "TestCase 179 CAST MIN failed.");
            // INT32 to UINT32, cases 180 to 183. The top is the source's 2147483647 even though
            // the target reaches 4294967295, and the bottom is 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MaxValue(BusCodingDataType.INT32, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)Int32.MaxValue, (decimal)UInt32.MaxValue), "TestCase 180 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MinValue(BusCodingDataType.INT32, BusCodingDataType.UINT32) == (UInt32)Math.Max((decimal)Int32.MinValue, 0), "TestCase 181 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(Int32.MaxValue, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)Int32.MaxValue, (decimal)UInt32.MaxValue), "TestCase 182 CAST MAX failed.");
            // Case 183: an unchecked conversion of Int32.MinValue to uint gives 2147483648, so the
            // expected 0 requires a clamp.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(Int32.MinValue, BusCodingDataType.UINT32) == (UInt32)Math.Max((decimal)Int32.MinValue, 0), "TestCase 183 CAST MIN failed.");
            // INT32 to INT16, cases 184 to 187: 32767 and -32768.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MaxValue(BusCodingDataType.INT32, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)Int32.MaxValue, (decimal)Int16.MaxValue), "TestCase 184 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MinValue(BusCodingDataType.INT32, BusCodingDataType.INT16) == (Int16)Math.Max((decimal)Int32.MinValue, (decimal)Int16.MinValue), "TestCase 185 MIN failed.");
            // Case 186: Int32.MaxValue must give 32767, where an unchecked conversion would keep
            // the low 16 bits, all ones, and give -1.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(Int32.MaxValue, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)Int32.MaxValue, (decimal)Int16.MaxValue), "TestCase 186 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(Int32.MinValue, BusCodingDataType.INT16) == (Int16)Math.Max((decimal)Int32.MinValue, (decimal)Int16.MinValue), "TestCase 187 CAST MIN failed.");
            // INT32 to UINT16, cases 188 to 191: 65535 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MaxValue(BusCodingDataType.INT32, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)Int32.MaxValue, (decimal)UInt16.MaxValue), "TestCase 188 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MinValue(BusCodingDataType.INT32, BusCodingDataType.UINT16) == (UInt16)Math.Max((decimal)Int32.MinValue, 0), "TestCase 189 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(Int32.MaxValue, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)Int32.MaxValue, (decimal)UInt16.MaxValue), "TestCase 190 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(Int32.MinValue, BusCodingDataType.UINT16) == (UInt16)Math.Max((decimal)Int32.MinValue, 0), "TestCase 191 CAST MIN failed.");
            // INT32 to SBYTE, cases 192 to 195: 127 and -128.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MaxValue(BusCodingDataType.INT32, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)Int32.MaxValue, (decimal)SByte.MaxValue), "TestCase 192 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MinValue(BusCodingDataType.INT32, BusCodingDataType.SBYTE) == (SByte)Math.Max((decimal)Int32.MinValue, (decimal)SByte.MinValue), "TestCase 193 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(Int32.MaxValue, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)Int32.MaxValue, (decimal)SByte.MaxValue), "TestCase 194 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(Int32.MinValue, BusCodingDataType.SBYTE) == (SByte)Math.Max((decimal)Int32.MinValue, (decimal)SByte.MinValue), "TestCase 195 CAST MIN failed.");
            // BYTE closes the INT32 block, cases 196 to 199: 255 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MaxValue(BusCodingDataType.INT32, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)Int32.MaxValue, (decimal)Byte.MaxValue), "TestCase 196 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MinValue(BusCodingDataType.INT32, BusCodingDataType.BYTE) == (Byte)Math.Max((decimal)Int32.MinValue, 0), "TestCase 197 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(Int32.MaxValue, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)Int32.MaxValue, (decimal)Byte.MaxValue), "TestCase 198 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(Int32.MinValue, BusCodingDataType.BYTE) == (Byte)Math.Max((decimal)Int32.MinValue, 0), "TestCase 199 CAST MIN failed.");
            // The UINT32 source block starts at case 200. UInt32.MaxValue is exact in double, so
            // the expected range is 4294967295.0 down to 0.0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MaxValue(BusCodingDataType.UINT32, BusCodingDataType.DOUBLE) - Math.Min(UInt32.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 200 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MinValue(BusCodingDataType.UINT32, BusCodingDataType.DOUBLE) - Math.Max(UInt32.MinValue, double.MinValue)) < float.Epsilon, "TestCase 201 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(UInt32.MaxValue, BusCodingDataType.DOUBLE) - Math.Min(UInt32.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 202 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(UInt32.MinValue, BusCodingDataType.DOUBLE) - Math.Max(UInt32.MinValue, double.MinValue)) < float.Epsilon, "TestCase 203 CAST MIN failed.");
            // SINGLE target. The float overload of Math.Min rounds UInt32.MaxValue up to
            // 4294967296f, and that rounded value is what both MaxValue and Cast must return.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MaxValue(BusCodingDataType.UINT32, BusCodingDataType.SINGLE) - Math.Min(UInt32.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 204 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MinValue(BusCodingDataType.UINT32, BusCodingDataType.SINGLE) - Math.Max(UInt32.MinValue, float.MinValue)) < float.Epsilon, "TestCase 205 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(UInt32.MaxValue, BusCodingDataType.SINGLE) - Math.Min(UInt32.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 206 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(UInt32.MinValue, BusCodingDataType.SINGLE) - Math.Max(UInt32.MinValue, float.MinValue)) < float.Epsilon, "TestCase 207 CAST MIN failed.");
            // UINT32 to INT64, cases 208 to 211: 4294967295 and 0. The signed target's negative
            // range lies outside the source.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MaxValue(BusCodingDataType.UINT32, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)UInt32.MaxValue, (decimal)Int64.MaxValue), "TestCase 208 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MinValue(BusCodingDataType.UINT32, BusCodingDataType.INT64) == (Int64)Math.Max(0, (decimal)Int64.MinValue), "TestCase 209 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(UInt32.MaxValue, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)UInt32.MaxValue, (decimal)Int64.MaxValue), "TestCase 210 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(UInt32.MinValue, BusCodingDataType.INT64) == (Int64)Math.Max(0, (decimal)Int64.MinValue), "TestCase 211 CAST MIN failed.");
            // UINT32 to UINT64, cases 212 to 215: 4294967295 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MaxValue(BusCodingDataType.UINT32, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)UInt32.MaxValue, (decimal)UInt64.MaxValue), "TestCase 212 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MinValue(BusCodingDataType.UINT32, BusCodingDataType.UINT64) == (UInt64)Math.Max(0, 0), "TestCase 213 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(UInt32.MaxValue, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)UInt32.MaxValue, (decimal)UInt64.MaxValue), "TestCase 214 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(UInt32.MinValue, BusCodingDataType.UINT64) == (UInt64)Math.Max(0, 0), "TestCase 215 CAST MIN failed.");
            // UINT32 to INT32, cases 216 to 219. The target maximum, 2147483647, is the smaller
            // one, and the minimum stays at the source floor, 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MaxValue(BusCodingDataType.UINT32, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)UInt32.MaxValue, (decimal)Int32.MaxValue), "TestCase 216 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MinValue(BusCodingDataType.UINT32, BusCodingDataType.INT32) == (Int32)Math.Max(0, (decimal)Int32.MinValue), "TestCase 217 MIN failed.");
            // Case 218: an unchecked conversion of UInt32.MaxValue to int gives -1, so the
            // expected 2147483647 requires saturation.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(UInt32.MaxValue, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)UInt32.MaxValue, (decimal)Int32.MaxValue), "TestCase 218 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(UInt32.MinValue, BusCodingDataType.INT32) == (Int32)Math.Max(0, (decimal)Int32.MinValue), "TestCase 219 CAST MIN failed.");
            // UINT32 to itself, cases 220 to 223: 4294967295 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MaxValue(BusCodingDataType.UINT32, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)UInt32.MaxValue, (decimal)UInt32.MaxValue), "TestCase 220 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MinValue(BusCodingDataType.UINT32, BusCodingDataType.UINT32) == (UInt32)Math.Max(0, 0), "TestCase 221 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(UInt32.MaxValue, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)UInt32.MaxValue, (decimal)UInt32.MaxValue), "TestCase 222 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(UInt32.MinValue, BusCodingDataType.UINT32) == (UInt32)Math.Max(0, 0), "TestCase 223 CAST MIN failed.");
            // UINT32 to INT16, cases 224 to 227: 32767 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MaxValue(BusCodingDataType.UINT32, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)UInt32.MaxValue, (decimal)Int16.MaxValue), "TestCase 224 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MinValue(BusCodingDataType.UINT32, BusCodingDataType.INT16) == (Int16)Math.Max(0, (decimal)Int16.MinValue), "TestCase 225 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(UInt32.MaxValue, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)UInt32.MaxValue, (decimal)Int16.MaxValue), "TestCase 226 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(UInt32.MinValue, BusCodingDataType.INT16) == (Int16)Math.Max(0, (decimal)Int16.MinValue), "TestCase 227 CAST MIN failed.");
            // UINT32 to UINT16, cases 228 to 231: 65535 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MaxValue(BusCodingDataType.UINT32, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)UInt32.MaxValue, (decimal)UInt16.MaxValue), "TestCase 228 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MinValue(BusCodingDataType.UINT32, BusCodingDataType.UINT16) == (UInt16)Math.Max(0, 0), "TestCase 229 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(UInt32.MaxValue, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)UInt32.MaxValue, (decimal)UInt16.MaxValue), "TestCase 230 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(UInt32.MinValue, BusCodingDataType.UINT16) == (UInt16)Math.Max(0, 0), "TestCase 231 CAST MIN failed.");
            // UINT32 to SBYTE, cases 232 to 235: 127 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MaxValue(BusCodingDataType.UINT32, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)UInt32.MaxValue, (decimal)SByte.MaxValue), "TestCase 232 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MinValue(BusCodingDataType.UINT32, BusCodingDataType.SBYTE) == (SByte)Math.Max(0, (decimal)SByte.MinValue), "TestCase 233 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(UInt32.MaxValue, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)UInt32.MaxValue, (decimal)SByte.MaxValue), "TestCase 234 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(UInt32.MinValue, BusCodingDataType.SBYTE) == (SByte)Math.Max(0, (decimal)SByte.MinValue), "TestCase 235 CAST MIN failed.");
            // BYTE closes the UINT32 block, cases 236 to 239: 255 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MaxValue(BusCodingDataType.UINT32, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)UInt32.MaxValue, (decimal)Byte.MaxValue), "TestCase 236 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MinValue(BusCodingDataType.UINT32, BusCodingDataType.BYTE) == (Byte)Math.Max(0, 0), "TestCase 237 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(UInt32.MaxValue, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)UInt32.MaxValue, (decimal)Byte.MaxValue), "TestCase 238 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(UInt32.MinValue, BusCodingDataType.BYTE) == (Byte)Math.Max(0, 0), "TestCase 239 CAST MIN failed.");
            // The INT16 source block starts at case 240. 32767 and -32768 are exact in both double
            // and float, so the DOUBLE and SINGLE groups expect the source limits unchanged.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MaxValue(BusCodingDataType.INT16, BusCodingDataType.DOUBLE) - Math.Min(Int16.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 240 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MinValue(BusCodingDataType.INT16, BusCodingDataType.DOUBLE) - Math.Max(Int16.MinValue, double.MinValue)) < float.Epsilon, "TestCase 241 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(Int16.MaxValue, BusCodingDataType.DOUBLE) - Math.Min(Int16.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 242 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(Int16.MinValue, BusCodingDataType.DOUBLE) - Math.Max(Int16.MinValue, double.MinValue)) < float.Epsilon, "TestCase 243 CAST MIN failed.");
            // Cases 244 to 247 expect 32767f and -32768f, with no rounding step.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MaxValue(BusCodingDataType.INT16, BusCodingDataType.SINGLE) - Math.Min(Int16.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 244 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MinValue(BusCodingDataType.INT16, BusCodingDataType.SINGLE) - Math.Max(Int16.MinValue, float.MinValue)) < float.Epsilon, "TestCase 245 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(Int16.MaxValue, BusCodingDataType.SINGLE) - Math.Min(Int16.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 246 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(Int16.MinValue, BusCodingDataType.SINGLE) - Math.Max(Int16.MinValue, float.MinValue)) < float.Epsilon, "TestCase 247 CAST MIN failed.");
            // INT16 to INT64, cases 248 to 251. The signed target is wider, so the source range
            // -32768 to 32767 is the overlap.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MaxValue(BusCodingDataType.INT16, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)Int16.MaxValue, (decimal)Int64.MaxValue), "TestCase 248 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MinValue(BusCodingDataType.INT16, BusCodingDataType.INT64) == (Int64)Math.Max((decimal)Int16.MinValue, (decimal)Int64.MinValue), "TestCase 249 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(Int16.MaxValue, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)Int16.MaxValue, (decimal)Int64.MaxValue), "TestCase 250 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(Int16.MinValue, BusCodingDataType.INT64) == (Int64)Math.Max((decimal)Int16.MinValue, (decimal)Int64.MinValue), "TestCase 251 CAST MIN failed.");
            // INT16 to UINT64, cases 252 to 255: 32767 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MaxValue(BusCodingDataType.INT16, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)Int16.MaxValue, (decimal)UInt64.MaxValue), "TestCase 252 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MinValue(BusCodingDataType.INT16, BusCodingDataType.UINT64) == (UInt64)Math.Max((decimal)Int16.MinValue, 0), "TestCase 253 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(Int16.MaxValue, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)Int16.MaxValue, (decimal)UInt64.MaxValue), "TestCase 254 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(Int16.MinValue, BusCodingDataType.UINT64) == (UInt64)Math.Max((decimal)Int16.MinValue, 0), "TestCase 255 CAST MIN failed.");
            // INT16 to INT32, cases 256 to 259: 32767 and -32768.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MaxValue(BusCodingDataType.INT16, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)Int16.MaxValue, (decimal)Int32.MaxValue), "TestCase 256 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MinValue(BusCodingDataType.INT16, BusCodingDataType.INT32) == (Int32)Math.Max((decimal)Int16.MinValue, (decimal)Int32.MinValue), "TestCase 257 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(Int16.MaxValue, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)Int16.MaxValue, (decimal)Int32.MaxValue), "TestCase 258 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(Int16.MinValue, BusCodingDataType.INT32) == (Int32)Math.Max((decimal)Int16.MinValue, (decimal)Int32.MinValue), "TestCase 259 CAST MIN failed.");
            // INT16 to UINT32, cases 260 to 263: 32767 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MaxValue(BusCodingDataType.INT16, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)Int16.MaxValue, (decimal)UInt32.MaxValue), "TestCase 260 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MinValue(BusCodingDataType.INT16, BusCodingDataType.UINT32) == (UInt32)Math.Max((decimal)Int16.MinValue, 0), "TestCase 261 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(Int16.MaxValue, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)Int16.MaxValue, (decimal)UInt32.MaxValue), "TestCase 262 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(Int16.MinValue, BusCodingDataType.UINT32) == (UInt32)Math.Max((decimal)Int16.MinValue, 0), "TestCase 263 CAST MIN failed.");
            // INT16 to itself, cases 264 to 267: both extremes pass through unchanged.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MaxValue(BusCodingDataType.INT16, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)Int16.MaxValue, (decimal)Int16.MaxValue), "TestCase 264 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MinValue(BusCodingDataType.INT16, BusCodingDataType.INT16) == (Int16)Math.Max((decimal)Int16.MinValue, (decimal)Int16.MinValue), "TestCase 265 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(Int16.MaxValue, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)Int16.MaxValue, (decimal)Int16.MaxValue), "TestCase 266 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(Int16.MinValue, BusCodingDataType.INT16) == (Int16)Math.Max((decimal)Int16.MinValue, (decimal)Int16.MinValue), "TestCase 267 CAST MIN failed.");
            // INT16 to UINT16, cases 268 to 271. The top, 32767, comes from the source and the
            // bottom, 0, from the target.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MaxValue(BusCodingDataType.INT16, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)Int16.MaxValue, (decimal)UInt16.MaxValue), "TestCase 268 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MinValue(BusCodingDataType.INT16, BusCodingDataType.UINT16) == (UInt16)Math.Max((decimal)Int16.MinValue, 0), "TestCase 269 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(Int16.MaxValue, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)Int16.MaxValue, (decimal)UInt16.MaxValue), "TestCase 270 CAST MAX failed.");
            // Case 271: an unchecked conversion of Int16.MinValue to ushort gives 32768, so the
            // expected 0 requires a clamp.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(Int16.MinValue, BusCodingDataType.UINT16) == (UInt16)Math.Max((decimal)Int16.MinValue, 0), "TestCase 271 CAST MIN failed.");
            // INT16 to SBYTE, cases 272 to 275: 127 and -128, the narrower target's limits on both
            // sides.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MaxValue(BusCodingDataType.INT16, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)Int16.MaxValue, (decimal)SByte.MaxValue), "TestCase 272 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MinValue(BusCodingDataType.INT16, BusCodingDataType.SBYTE) == (SByte)Math.Max((decimal)Int16.MinValue, (decimal)SByte.MinValue), "TestCase 273 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(Int16.MaxValue, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)Int16.MaxValue, (decimal)SByte.MaxValue), "TestCase 274 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(Int16.MinValue, BusCodingDataType.SBYTE) == (SByte)Math.Max((decimal)Int16.MinValue, (decimal)SByte.MinValue), "TestCase 275 CAST MIN failed.");
            // INT16 to BYTE, cases 276 to 279: 255 and 0. Here the low byte of Int16.MaxValue is
            // all ones and that of Int16.MinValue all zeros, so plain truncation would happen to
            // produce the same two values.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MaxValue(BusCodingDataType.INT16, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)Int16.MaxValue, (decimal)Byte.MaxValue), "TestCase 276 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MinValue(BusCodingDataType.INT16, BusCodingDataType.BYTE) == (Byte)Math.Max((decimal)Int16.MinValue, 0), "TestCase 277 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(Int16.MaxValue, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)Int16.MaxValue, (decimal)Byte.MaxValue), "TestCase 278 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(Int16.MinValue, BusCodingDataType.BYTE) == (Byte)Math.Max((decimal)Int16.MinValue, 0), "TestCase 279 CAST MIN failed.");
            // The UINT16 source block starts at case 280: 65535.0 and 0.0 in double.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MaxValue(BusCodingDataType.UINT16, BusCodingDataType.DOUBLE) - Math.Min(UInt16.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 280 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MinValue(BusCodingDataType.UINT16, BusCodingDataType.DOUBLE) - Math.Max(UInt16.MinValue, double.MinValue)) < float.Epsilon, "TestCase 281 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(UInt16.MaxValue, BusCodingDataType.DOUBLE) - Math.Min(UInt16.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 282 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(UInt16.MinValue, BusCodingDataType.DOUBLE) - Math.Max(UInt16.MinValue, double.MinValue)) < float.Epsilon, "TestCase 283 CAST MIN failed.");
            // Cases 284 to 287 expect 65535f and 0f, both exact in float.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MaxValue(BusCodingDataType.UINT16, BusCodingDataType.SINGLE) - Math.Min(UInt16.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 284 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MinValue(BusCodingDataType.UINT16, BusCodingDataType.SINGLE) - Math.Max(UInt16.MinValue, float.MinValue)) < float.Epsilon, "TestCase 285 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(UInt16.MaxValue, BusCodingDataType.SINGLE) - Math.Min(UInt16.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 286 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(UInt16.MinValue, BusCodingDataType.SINGLE) - Math.Max(UInt16.MinValue, float.MinValue)) < float.Epsilon, "TestCase 287 CAST MIN failed.");
            // UINT16 to INT64, cases 288 to 291: 65535 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MaxValue(BusCodingDataType.UINT16, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)UInt16.MaxValue, (decimal)Int64.MaxValue), "TestCase 288 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MinValue(BusCodingDataType.UINT16, BusCodingDataType.INT64) == (Int64)Math.Max(0, (decimal)Int64.MinValue), "TestCase 289 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(UInt16.MaxValue, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)UInt16.MaxValue, (decimal)Int64.MaxValue), "TestCase 290 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(UInt16.MinValue, BusCodingDataType.INT64) == (Int64)Math.Max(0, (decimal)Int64.MinValue), "TestCase 291 CAST MIN failed.");
            // UINT16 to UINT64, cases 292 to 295: 65535 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MaxValue(BusCodingDataType.UINT16, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)UInt16.MaxValue, (decimal)UInt64.MaxValue), "TestCase 292 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MinValue(BusCodingDataType.UINT16, BusCodingDataType.UINT64) == (UInt64)Math.Max(0, 0), "TestCase 293 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(UInt16.MaxValue, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)UInt16.MaxValue, (decimal)UInt64.MaxValue), "TestCase 294 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(UInt16.MinValue, BusCodingDataType.UINT64) == (UInt64)Math.Max(0, 0), "TestCase 295 CAST MIN failed.");
            // UINT16 to INT32, cases 296 to 299: 65535 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MaxValue(BusCodingDataType.UINT16, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)UInt16.MaxValue, (decimal)Int32.MaxValue), "TestCase 296 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MinValue(BusCodingDataType.UINT16, BusCodingDataType.INT32) == (Int32)Math.Max(0, (decimal)Int32.MinValue), "TestCase 297 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(UInt16.MaxValue, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)UInt16.MaxValue, (decimal)Int32.MaxValue), "TestCase 298 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(UInt16.MinValue, BusCodingDataType.INT32) == (Int32)Math.Max(0, (decimal)Int32.MinValue), "TestCase 299 CAST MIN failed.");
            // UINT16 to UINT32, cases 300 to 303: 65535 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MaxValue(BusCodingDataType.UINT16, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)UInt16.MaxValue, (decimal)UInt32.MaxValue), "TestCase 300 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MinValue(BusCodingDataType.UINT16, BusCodingDataType.UINT32) == (UInt32)Math.Max(0, 0), "TestCase 301 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(UInt16.MaxValue, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)UInt16.MaxValue, (decimal)UInt32.MaxValue), "TestCase 302 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(UInt16.MinValue, BusCodingDataType.UINT32) == (UInt32)Math.Max(0, 0), "TestCase 303 CAST MIN failed.");
            // UINT16 to INT16, cases 304 to 307. The target maximum, 32767, is the smaller one,
            // and the minimum stays at 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MaxValue(BusCodingDataType.UINT16, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)UInt16.MaxValue, (decimal)Int16.MaxValue), "TestCase 304 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MinValue(BusCodingDataType.UINT16, BusCodingDataType.INT16) == (Int16)Math.Max(0, (decimal)Int16.MinValue), "TestCase 305 MIN failed.");
            // Case 306: an unchecked conversion of 65535 to short gives -1, so the expected 32767
            // requires saturation.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(UInt16.MaxValue, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)UInt16.MaxValue, (decimal)Int16.MaxValue), "TestCase 306 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(UInt16.MinValue, BusCodingDataType.INT16) == (Int16)Math.Max(0, (decimal)Int16.MinValue), "TestCase 307 CAST MIN failed.");
            // UINT16 to itself, cases 308 to 311: 65535 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MaxValue(BusCodingDataType.UINT16, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)UInt16.MaxValue, (decimal)UInt16.MaxValue), "TestCase 308 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MinValue(BusCodingDataType.UINT16, BusCodingDataType.UINT16) == (UInt16)Math.Max(0, 0), "TestCase 309 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(UInt16.MaxValue, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)UInt16.MaxValue, (decimal)UInt16.MaxValue), "TestCase 310 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(UInt16.MinValue, BusCodingDataType.UINT16) == (UInt16)Math.Max(0, 0), "TestCase 311 CAST MIN failed.");
            // UINT16 to SBYTE, cases 312 to 315: 127 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MaxValue(BusCodingDataType.UINT16, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)UInt16.MaxValue, (decimal)SByte.MaxValue), "TestCase 312 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MinValue(BusCodingDataType.UINT16, BusCodingDataType.SBYTE) == (SByte)Math.Max(0, (decimal)SByte.MinValue), "TestCase 313 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(UInt16.MaxValue, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)UInt16.MaxValue, (decimal)SByte.MaxValue), "TestCase 314 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(UInt16.MinValue, BusCodingDataType.SBYTE) == (SByte)Math.Max(0, (decimal)SByte.MinValue), "TestCase 315 CAST MIN failed.");
            // BYTE closes the UINT16 block, cases 316 to 319: 255 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MaxValue(BusCodingDataType.UINT16, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)UInt16.MaxValue, (decimal)Byte.MaxValue), "TestCase 316 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MinValue(BusCodingDataType.UINT16, BusCodingDataType.BYTE) == (Byte)Math.Max(0, 0), "TestCase 317 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(UInt16.MaxValue, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)UInt16.MaxValue, (decimal)Byte.MaxValue), "TestCase 318 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(UInt16.MinValue, BusCodingDataType.BYTE) == (Byte)Math.Max(0, 0), "TestCase 319 CAST MIN failed.");
            // The SBYTE source block starts at case 320: 127.0 and -128.0 in double, and the same
            // values in float for cases 324 to 327.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MaxValue(BusCodingDataType.SBYTE, BusCodingDataType.DOUBLE) - Math.Min(SByte.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 320 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MinValue(BusCodingDataType.SBYTE, BusCodingDataType.DOUBLE) - Math.Max(SByte.MinValue, double.MinValue)) < float.Epsilon, "TestCase 321 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(SByte.MaxValue, BusCodingDataType.DOUBLE) - Math.Min(SByte.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 322 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(SByte.MinValue, BusCodingDataType.DOUBLE) - Math.Max(SByte.MinValue, double.MinValue)) < float.Epsilon, "TestCase 323 CAST MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MaxValue(BusCodingDataType.SBYTE, BusCodingDataType.SINGLE) - Math.Min(SByte.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 324 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MinValue(BusCodingDataType.SBYTE, BusCodingDataType.SINGLE) - Math.Max(SByte.MinValue, float.MinValue)) < float.Epsilon, "TestCase 325 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(SByte.MaxValue, BusCodingDataType.SINGLE) - Math.Min(SByte.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 326 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(SByte.MinValue, BusCodingDataType.SINGLE) - Math.Max(SByte.MinValue, float.MinValue)) < float.Epsilon, "TestCase 327 CAST MIN failed.");
            // For the wider signed targets INT64, INT32 and INT16, the overlap stays at the source
            // range, -128 to 127.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MaxValue(BusCodingDataType.SBYTE, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)SByte.MaxValue, (decimal)Int64.MaxValue), "TestCase 328 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MinValue(BusCodingDataType.SBYTE, BusCodingDataType.INT64) == (Int64)Math.Max((decimal)SByte.MinValue, (decimal)Int64.MinValue), "TestCase 329 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(SByte.MaxValue, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)SByte.MaxValue, (decimal)Int64.MaxValue), "TestCase 330 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(SByte.MinValue, BusCodingDataType.INT64) == (Int64)Math.Max((decimal)SByte.MinValue, (decimal)Int64.MinValue), "TestCase 331 CAST MIN failed.");
            // SBYTE to UINT64, cases 332 to 335: 127 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MaxValue(BusCodingDataType.SBYTE, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)SByte.MaxValue, (decimal)UInt64.MaxValue), "TestCase 332 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MinValue(BusCodingDataType.SBYTE, BusCodingDataType.UINT64) == (UInt64)Math.Max((decimal)SByte.MinValue, 0), "TestCase 333 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(SByte.MaxValue, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)SByte.MaxValue, (decimal)UInt64.MaxValue), "TestCase 334 CAST MAX failed.");
            // Case 335: an unchecked conversion of -128 to ulong gives 18446744073709551488, so
            // the expected 0 requires a clamp.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(SByte.MinValue, BusCodingDataType.UINT64) == (UInt64)Math.Max((decimal)SByte.MinValue, 0), "TestCase 335 CAST MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MaxValue(BusCodingDataType.SBYTE, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)SByte.MaxValue, (decimal)Int32.MaxValue), "TestCase 336 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MinValue(BusCodingDataType.SBYTE, BusCodingDataType.INT32) == (Int32)Math.Max((decimal)SByte.MinValue, (decimal)Int32.MinValue), "TestCase 337 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(SByte.MaxValue, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)SByte.MaxValue, (decimal)Int32.MaxValue), "TestCase 338 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(SByte.MinValue, BusCodingDataType.INT32) == (Int32)Math.Max((decimal)SByte.MinValue, (decimal)Int32.MinValue), "TestCase 339 CAST MIN failed.");
            // SBYTE to UINT32, cases 340 to 343: 127 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MaxValue(BusCodingDataType.SBYTE, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)SByte.MaxValue, (decimal)UInt32.MaxValue), "TestCase 340 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MinValue(BusCodingDataType.SBYTE, BusCodingDataType.UINT32) == (UInt32)Math.Max((decimal)SByte.MinValue, 0), "TestCase 341 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(SByte.MaxValue, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)SByte.MaxValue, (decimal)UInt32.MaxValue), "TestCase 342 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(SByte.MinValue, BusCodingDataType.UINT32) == (UInt32)Math.Max((decimal)SByte.MinValue, 0), "TestCase 343 CAST MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MaxValue(BusCodingDataType.SBYTE, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)SByte.MaxValue, (decimal)Int16.MaxValue), "TestCase 344 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MinValue(BusCodingDataType.SBYTE, BusCodingDataType.INT16) == (Int16)Math.Max((decimal)SByte.MinValue, (decimal)Int16.MinValue), "TestCase 345 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(SByte.MaxValue, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)SByte.MaxValue, (decimal)Int16.MaxValue), "TestCase 346 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(SByte.MinValue, BusCodingDataType.INT16) == (Int16)Math.Max((decimal)SByte.MinValue, (decimal)Int16.MinValue), "TestCase 347 CAST MIN failed.");
            // SBYTE to UINT16, cases 348 to 351: 127 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MaxValue(BusCodingDataType.SBYTE, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)SByte.MaxValue, (decimal)UInt16.MaxValue), "TestCase 348 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MinValue(BusCodingDataType.SBYTE, BusCodingDataType.UINT16) == (UInt16)Math.Max((decimal)SByte.MinValue, 0), "TestCase 349 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(SByte.MaxValue, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)SByte.MaxValue, (decimal)UInt16.MaxValue), "TestCase 350 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(SByte.MinValue, BusCodingDataType.UINT16) == (UInt16)Math.Max((decimal)SByte.MinValue, 0), "TestCase 351 CAST MIN failed.");
            // SBYTE to itself, cases 352 to 355: 127 and -128.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MaxValue(BusCodingDataType.SBYTE, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)SByte.MaxValue, (decimal)SByte.MaxValue), "TestCase 352 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MinValue(BusCodingDataType.SBYTE, BusCodingDataType.SBYTE) == (SByte)Math.Max((decimal)SByte.MinValue, (decimal)SByte.MinValue), "TestCase 353 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(SByte.MaxValue, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)SByte.MaxValue, (decimal)SByte.MaxValue), "TestCase 354 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(SByte.MinValue, BusCodingDataType.SBYTE) == (SByte)Math.Max((decimal)SByte.MinValue, (decimal)SByte.MinValue), "TestCase 355 CAST MIN failed.");
            // SBYTE to BYTE, cases 356 to 359: 127 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MaxValue(BusCodingDataType.SBYTE, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)SByte.MaxValue, (decimal)Byte.MaxValue), "TestCase 356 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MinValue(BusCodingDataType.SBYTE, BusCodingDataType.BYTE) == (Byte)Math.Max((decimal)SByte.MinValue, 0), "TestCase 357 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(SByte.MaxValue, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)SByte.MaxValue, (decimal)Byte.MaxValue), "TestCase 358 CAST MAX failed.");
            // Case 359: an unchecked conversion of -128 to byte gives 128, so the expected 0
            // requires a clamp.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(SByte.MinValue, BusCodingDataType.BYTE) == (Byte)Math.Max((decimal)SByte.MinValue, 0), "TestCase 359 CAST MIN failed.");
            // The BYTE source block starts at case 360: 255.0 and 0.0 in double, and the same
            // values in float for cases 364 to 367.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MaxValue(BusCodingDataType.BYTE, BusCodingDataType.DOUBLE) - Math.Min(Byte.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 360 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)MinValue(BusCodingDataType.BYTE, BusCodingDataType.DOUBLE) - Math.Max(Byte.MinValue, double.MinValue)) < float.Epsilon, "TestCase 361 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(Byte.MaxValue, BusCodingDataType.DOUBLE) - Math.Min(Byte.MaxValue, double.MaxValue)) < float.Epsilon, "TestCase 362 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((double)Cast(Byte.MinValue, BusCodingDataType.DOUBLE) - Math.Max(Byte.MinValue, double.MinValue)) < float.Epsilon, "TestCase 363 CAST MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MaxValue(BusCodingDataType.BYTE, BusCodingDataType.SINGLE) - Math.Min(Byte.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 364 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)MinValue(BusCodingDataType.BYTE, BusCodingDataType.SINGLE) - Math.Max(Byte.MinValue, float.MinValue)) < float.Epsilon, "TestCase 365 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(Byte.MaxValue, BusCodingDataType.SINGLE) - Math.Min(Byte.MaxValue, float.MaxValue)) < float.Epsilon, "TestCase 366 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs((float)Cast(Byte.MinValue, BusCodingDataType.SINGLE) - Math.Max(Byte.MinValue, float.MinValue)) < float.Epsilon, "TestCase 367 CAST MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MaxValue(BusCodingDataType.BYTE, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)Byte.MaxValue, (decimal)Int64.MaxValue), "TestCase 368 MAX failed.");
            // Math.Max((decimal)Byte.MinValue, (decimal)Int64.MinValue) returns 0. The byte source
            // keeps the minimum at 0 for every signed target in this block.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)MinValue(BusCodingDataType.BYTE, BusCodingDataType.INT64) == (Int64)Math.Max((decimal)Byte.MinValue, (decimal)Int64.MinValue), "TestCase 369 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(Byte.MaxValue, BusCodingDataType.INT64) == (Int64)Math.Min((decimal)Byte.MaxValue, (decimal)Int64.MaxValue), "TestCase 370 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int64)Cast(Byte.MinValue, BusCodingDataType.INT64) == (Int64)Math.Max((decimal)Byte.MinValue, (decimal)Int64.MinValue), "TestCase 371 CAST MIN failed.");
            // BYTE to UINT64, cases 372 to 375: 255 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MaxValue(BusCodingDataType.BYTE, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)Byte.MaxValue, (decimal)UInt64.MaxValue), "TestCase 372 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)MinValue(BusCodingDataType.BYTE, BusCodingDataType.UINT64) == (UInt64)Math.Max((decimal)Byte.MinValue, 0), "TestCase 373 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(Byte.MaxValue, BusCodingDataType.UINT64) == (UInt64)Math.Min((decimal)Byte.MaxValue, (decimal)UInt64.MaxValue), "TestCase 374 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt64)Cast(Byte.MinValue, BusCodingDataType.UINT64) == (UInt64)Math.Max((decimal)Byte.MinValue, 0), "TestCase 375 CAST MIN failed.");
            // BYTE to INT32, cases 376 to 379: 255 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MaxValue(BusCodingDataType.BYTE, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)Byte.MaxValue, (decimal)Int32.MaxValue), "TestCase 376 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)MinValue(BusCodingDataType.BYTE, BusCodingDataType.INT32) == (Int32)Math.Max((decimal)Byte.MinValue, (decimal)Int32.MinValue), "TestCase 377 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(Byte.MaxValue, BusCodingDataType.INT32) == (Int32)Math.Min((decimal)Byte.MaxValue, (decimal)Int32.MaxValue), "TestCase 378 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int32)Cast(Byte.MinValue, BusCodingDataType.INT32) == (Int32)Math.Max((decimal)Byte.MinValue, (decimal)Int32.MinValue), "TestCase 379 CAST MIN failed.");
            // BYTE to UINT32, cases 380 to 383: 255 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MaxValue(BusCodingDataType.BYTE, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)Byte.MaxValue, (decimal)UInt32.MaxValue), "TestCase 380 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)MinValue(BusCodingDataType.BYTE, BusCodingDataType.UINT32) == (UInt32)Math.Max((decimal)Byte.MinValue, 0), "TestCase 381 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(Byte.MaxValue, BusCodingDataType.UINT32) == (UInt32)Math.Min((decimal)Byte.MaxValue, (decimal)UInt32.MaxValue), "TestCase 382 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt32)Cast(Byte.MinValue, BusCodingDataType.UINT32) == (UInt32)Math.Max((decimal)Byte.MinValue, 0), "TestCase 383 CAST MIN failed.");
            // BYTE to INT16, cases 384 to 387: 255 and 0. The target can hold 255, so Cast must
            // return it unchanged.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MaxValue(BusCodingDataType.BYTE, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)Byte.MaxValue, (decimal)Int16.MaxValue), "TestCase 384 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)MinValue(BusCodingDataType.BYTE, BusCodingDataType.INT16) == (Int16)Math.Max((decimal)Byte.MinValue, (decimal)Int16.MinValue), "TestCase 385 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(Byte.MaxValue, BusCodingDataType.INT16) == (Int16)Math.Min((decimal)Byte.MaxValue, (decimal)Int16.MaxValue), "TestCase 386 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Int16)Cast(Byte.MinValue, BusCodingDataType.INT16) == (Int16)Math.Max((decimal)Byte.MinValue, (decimal)Int16.MinValue), "TestCase 387 CAST MIN failed.");
            // BYTE to UINT16, cases 388 to 391: 255 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MaxValue(BusCodingDataType.BYTE, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)Byte.MaxValue, (decimal)UInt16.MaxValue), "TestCase 388 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)MinValue(BusCodingDataType.BYTE, BusCodingDataType.UINT16) == (UInt16)Math.Max((decimal)Byte.MinValue, 0), "TestCase 389 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(Byte.MaxValue, BusCodingDataType.UINT16) == (UInt16)Math.Min((decimal)Byte.MaxValue, (decimal)UInt16.MaxValue), "TestCase 390 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((UInt16)Cast(Byte.MinValue, BusCodingDataType.UINT16) == (UInt16)Math.Max((decimal)Byte.MinValue, 0), "TestCase 391 CAST MIN failed.");
            // BYTE to SBYTE, cases 392 to 395: the top is the target's 127 and the bottom the
            // source's 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MaxValue(BusCodingDataType.BYTE, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)Byte.MaxValue, (decimal)SByte.MaxValue), "TestCase 392 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)MinValue(BusCodingDataType.BYTE, BusCodingDataType.SBYTE) == (SByte)Math.Max((decimal)Byte.MinValue, (decimal)SByte.MinValue), "TestCase 393 MIN failed.");
            // Case 394: an unchecked conversion of 255 to sbyte gives -1, so the expected 127
            // requires saturation.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(Byte.MaxValue, BusCodingDataType.SBYTE) == (SByte)Math.Min((decimal)Byte.MaxValue, (decimal)SByte.MaxValue), "TestCase 394 CAST MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((SByte)Cast(Byte.MinValue, BusCodingDataType.SBYTE) == (SByte)Math.Max((decimal)Byte.MinValue, (decimal)SByte.MinValue), "TestCase 395 CAST MIN failed.");
            // BYTE to itself, the final group, cases 396 to 399: 255 and 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MaxValue(BusCodingDataType.BYTE, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)Byte.MaxValue, (decimal)Byte.MaxValue), "TestCase 396 MAX failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)MinValue(BusCodingDataType.BYTE, BusCodingDataType.BYTE) == (Byte)Math.Max((decimal)Byte.MinValue, 0), "TestCase 397 MIN failed.");
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(Byte.MaxValue, BusCodingDataType.BYTE) == (Byte)Math.Min((decimal)Byte.MaxValue, (decimal)Byte.MaxValue), "TestCase 398 CAST MAX failed.");
            // Case 399, the last of the 400 checks: Cast of Byte.MinValue to BYTE must give 0.
            BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert((Byte)Cast(Byte.MinValue, BusCodingDataType.BYTE) == (Byte)Math.Max((decimal)Byte.MinValue, 0), "TestCase 399 CAST MIN failed.");
        }
    }
}
