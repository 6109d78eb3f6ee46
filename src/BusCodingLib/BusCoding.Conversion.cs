/*
 * Arithmetic, range-limited casting and sign extension for boxed numeric values described by
 * BusCodingDataType. Minus, Mult and Div classify their operands with getType, check them with
 * MathTypeCompatibility, and widen them to double, ulong or long depending on the family of the
 * first operand. They compute there and convert back with CastInternal. Cast saturates instead of
 * throwing: MaxMinRangeClip compares the value against bounds from the MaxValue and MinValue
 * tables, CastInternal converts the result, and CheckedCast uses a round trip to tell whether
 * anything was lost. The padding helpers sign-extend bit fields of any length through the padbytes
 * buffer, so each result stays valid only until the next call that writes that buffer.
 */
using System;
using System.Text;
using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding;

namespace torneTec.BusCodingLib
{
    public partial class BusCoding : IBusCoding
    {
        /// <summary>
        /// Subtracts val2 from val1 and returns the difference boxed as val1's type. It sets error
        /// and returns null when the types fail MathTypeCompatibility or are not numeric. Both
        /// operands are widened to the 64-bit type of their family, the subtraction runs there, and
        /// CastInternal converts back without the clipping that Cast applies. For example, INT16
        /// 300 minus INT16 500 gives long -200, which is returned as short -200.
        /// </summary>
        public static object Minus(object val1, object val2, out bool error)
        {
            error = false;
            var dType1 = getType(val1);
            var dType2 = getType(val2);
            // Only val1's type selects the branch below, so this check is the one place where
            // val2's type is tested.
            if (!MathTypeCompatibility(dType1, dType2))
            {
                error = true;
                return null;
            }
            switch (dType1)
            {
                // SINGLE operands also go through double and come back through Convert.ToSingle,
                // so a float difference is computed at double precision and then rounded once to
                // float.
                case BusCodingDataType.DOUBLE:
                case BusCodingDataType.SINGLE:
                    double x0 = (double)CastInternal(val1, BusCodingDataType.DOUBLE);
                    double y0 = (double)CastInternal(val2, BusCodingDataType.DOUBLE);
                    return CastInternal((x0 - y0), dType1);
                // Unsigned values widen to ulong. Converting the ulong result back to a narrower
                // type goes through Convert, which throws OverflowException when the value does
                // not fit.
                case BusCodingDataType.UINT64:
                case BusCodingDataType.UINT32:
                case BusCodingDataType.UINT16:
                case BusCodingDataType.BYTE:
                    ulong x1 = (ulong)CastInternal(val1, BusCodingDataType.UINT64);
                    ulong y1 = (ulong)CastInternal(val2, BusCodingDataType.UINT64);
                    return CastInternal((x1 - y1), dType1);
                // Signed values widen to long, so operands of different signed widths that pass
                // the compatibility check subtract exactly before the conversion back to val1's
                // type.
                case BusCodingDataType.INT64:
                case BusCodingDataType.INT32:
                case BusCodingDataType.INT16:
                case BusCodingDataType.SBYTE:
                    long x = (long)CastInternal(val1, BusCodingDataType.INT64);
                    long y = (long)CastInternal(val2, BusCodingDataType.INT64);
                    return CastInternal((x - y), dType1);
                // Text, and every other type the switch does not list such as BOOLEAN, ends as
                // error = true with a null result rather than an exception.
                case BusCodingDataType.TEXT:
                    error = true;
                    return null;
                default:
                    error = true;
                    return null;
            }
        }

        /// <summary>
        /// Multiplies with the same compatibility check, the same widening by family and the same
        /// conversion back to val1's type as Minus. For example, BYTE 20 times BYTE 10 is ulong 200
        /// and comes back as byte 200. BYTE 20 times BYTE 20 is 400, which does not fit a byte, so
        /// Convert.ToByte throws OverflowException.
        /// </summary>
        public static object Mult(object val1, object val2, out bool error)
        {
            error = false;
            var dType1 = getType(val1);
            var dType2 = getType(val2);
            if (!MathTypeCompatibility(dType1, dType2))
            {
                error = true;
                return null;
            }
            switch (dType1)
            {
                // A float product is formed in double and only then rounded to float by
                // CastInternal, so intermediate values above float range are still finite here.
                case BusCodingDataType.DOUBLE:
                case BusCodingDataType.SINGLE:
                    double x0 = (double)CastInternal(val1, BusCodingDataType.DOUBLE);
                    double y0 = (double)CastInternal(val2, BusCodingDataType.DOUBLE);
                    return CastInternal((x0 * y0), dType1);
                case BusCodingDataType.UINT64:
                case BusCodingDataType.UINT32:
                case BusCodingDataType.UINT16:
                case BusCodingDataType.BYTE:
                    ulong x1 = (ulong)CastInternal(val1, BusCodingDataType.UINT64);
                    ulong y1 = (ulong)CastInternal(val2, BusCodingDataType.UINT64);
                    return CastInternal((x1 * y1), dType1);
                case BusCodingDataType.INT64:
                case BusCodingDataType.INT32:
                case BusCodingDataType.INT16:
                case BusCodingDataType.SBYTE:
                    // Products of two INT32 values are always exact in long, since 2^31 times 2^31
                    // is 2^62. A product outside int range is then rejected by Convert.ToInt32
                    // with OverflowException.
                    long x = (long)CastInternal(val1, BusCodingDataType.INT64);
                    long y = (long)CastInternal(val2, BusCodingDataType.INT64);
                    return CastInternal((x * y), dType1);
                case BusCodingDataType.TEXT:
                    error = true;
                    return null;
                default:
                    error = true;
                    return null;
            }
        }

        /// <summary>
        /// Divides val1 by val2 with the same type check and widening as Minus and Mult. Each
        /// numeric family adds a zero-divisor guard, so division by zero reports error and returns
        /// null instead of throwing or producing infinity.
        /// </summary>
        public static object Div(object val1, object val2, out bool error)
        {
            error = false;
            var dType1 = getType(val1);
            var dType2 = getType(val2);
            if (!MathTypeCompatibility(dType1, dType2))
            {
                error = true;
                return null;
            }
            switch (dType1)
            {
                case BusCodingDataType.DOUBLE:
                case BusCodingDataType.SINGLE:
                    double x0 = (double)CastInternal(val1, BusCodingDataType.DOUBLE);
                    double y0 = (double)CastInternal(val2, BusCodingDataType.DOUBLE);
                    // double.Epsilon is the smallest positive double, so this test is true only
                    // for a divisor of +0 or -0. Tiny nonzero divisors pass on to the check below.
                    if (Math.Abs(y0) < double.Epsilon)
                    {
                        error = true;
                        return null;
                    }
                    double result = x0 / y0;
                    // A quotient of finite operands can still overflow: 1e308 / 1e-10 gives
                    // infinity. NaN appears when an operand is already NaN. Both cases report
                    // error instead of returning the value.
                    if (double.IsInfinity(result) || double.IsNaN(result))
                    {
                        error = true;
                        return null;
                    }
                    return CastInternal(result, dType1);
                case BusCodingDataType.UINT64:
                case BusCodingDataType.UINT32:
                case BusCodingDataType.UINT16:
                case BusCodingDataType.BYTE:
                    ulong x1 = (ulong)CastInternal(val1, BusCodingDataType.UINT64);
                    ulong y1 = (ulong)CastInternal(val2, BusCodingDataType.UINT64);
                    // Integer division by zero would throw DivideByZeroException, so it is
                    // reported through error instead.
                    if (y1 == 0)
                    {
                        error = true;
                        return null;
                    }
                    return CastInternal((x1 / y1), dType1);
                case BusCodingDataType.INT64:
                case BusCodingDataType.INT32:
                case BusCodingDataType.INT16:
                case BusCodingDataType.SBYTE:
                    long x = (long)CastInternal(val1, BusCodingDataType.INT64);
                    long y = (long)CastInternal(val2, BusCodingDataType.INT64);

                    // The same zero guard as the unsigned branch, applied after widening to long
                    // so that it covers every signed width.
                    if (y == 0)
                    {
                        error = true;
                        return null;
                    }
                    // Integer division truncates toward zero: 7 / 2 gives 3 and -7 / 2 gives -3.
                    return CastInternal((x / y), dType1);
                case BusCodingDataType.TEXT:
                    error = true;
                    return null;
                default:
                    error = true;
                    return null;
            }
        }

        /// <summary>
        /// Casts value with Cast and sets dataLoss when converting the result back to the value's
        /// own type gives something different. For example, INT32 300 to BYTE clips to 255, which
        /// comes back as int 255, so dataLoss is true. DOUBLE 2.5 to INT32 becomes 2 through
        /// Convert's round-half-to-even rule, and 2.0 differs from 2.5, so dataLoss is also true
        /// there. The returned value is always the forward cast, whether or not loss was found.
        /// </summary>
        public static object CheckedCast(object value, BusCodingDataType targetDataType, out bool dataLoss)
        {
            dataLoss = false;
            var ret = Cast(value, targetDataType);
            var round = Cast(ret, getType(value));
            // Equals on boxed values compares the type as well as the value. That is why the round
            // trip converts back to getType(value) before comparing.
            if (!value.Equals(round))
            {
                dataLoss = true;
            }
            return ret;
        }

        /// <summary>
        /// Returns the smaller of the two types' maxima, converted to targetDataType, or null when
        /// either type is NONE or not numeric. The outer switch picks the boxing type and the inner
        /// switch the other type. For example, (BYTE, INT32) gives int 255, (INT64, UINT32) gives
        /// uint 4294967295, and (SINGLE, DOUBLE) gives the float limit as a double. Every branch
        /// boxes exactly the target's own type.
        /// </summary>
        public static object MaxValue(BusCodingDataType sourceDataType, BusCodingDataType targetDataType)
        {
            switch (targetDataType)
            {
                case BusCodingDataType.DOUBLE:

                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                            return Double.MaxValue; // max limit for double.
                        case BusCodingDataType.SINGLE:
                            return 3.4028234663852886E+38; // max limit for float is (2 – 2^-23) × 2^127
                        // (double)UInt64.MaxValue rounds up to 2^64 and (double)Int64.MaxValue
                        // rounds up to 2^63, so these two limits lie just above the integer ranges
                        // they stand for. The overflow handler in Cast exists for this case.
                        case BusCodingDataType.UINT64:
                            return (double)UInt64.MaxValue;
                        case BusCodingDataType.UINT32:
                            return (double)UInt32.MaxValue;
                        case BusCodingDataType.UINT16:
                            return (double)UInt16.MaxValue;
                        case BusCodingDataType.BYTE:
                            return (double)Byte.MaxValue;
                        case BusCodingDataType.INT64:
                            return (double)Int64.MaxValue;
                        case BusCodingDataType.INT32:
                            return (double)Int32.MaxValue;
                        case BusCodingDataType.INT16:
                            return (double)Int16.MaxValue;
                        case BusCodingDataType.SBYTE:
                            return (double)SByte.MaxValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                case BusCodingDataType.SINGLE:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                            return Single.MaxValue; // max limit for float
                        case BusCodingDataType.UINT64:
                            // As floats, UInt64.MaxValue rounds up to 2^64, Int64.MaxValue to
                            // 2^63, UInt32.MaxValue to 2^32 and Int32.MaxValue to 2^31, because
                            // float keeps only 24 significant bits.
                            return (float)UInt64.MaxValue;
                        case BusCodingDataType.UINT32:
                            return (float)UInt32.MaxValue;
                        case BusCodingDataType.UINT16:
                            return (float)UInt16.MaxValue;
                        case BusCodingDataType.BYTE:
                            return (float)Byte.MaxValue;
                        case BusCodingDataType.INT64:
                            return (float)Int64.MaxValue;
                        case BusCodingDataType.INT32:
                            return (float)Int32.MaxValue;
                        case BusCodingDataType.INT16:
                            return (float)Int16.MaxValue;
                        case BusCodingDataType.SBYTE:
                            return (float)SByte.MaxValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                // DOUBLE and SINGLE sources are capped at the ulong range here, since their own
                // maxima are far larger.
                case BusCodingDataType.UINT64:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.UINT64:
                            return UInt64.MaxValue;
                        case BusCodingDataType.UINT32:
                            return (ulong)UInt32.MaxValue;
                        case BusCodingDataType.UINT16:
                            return (ulong)UInt16.MaxValue;
                        case BusCodingDataType.BYTE:
                            return (ulong)Byte.MaxValue;
                        case BusCodingDataType.INT64:
                            // A signed source contributes its positive maximum unchanged, so
                            // (ulong)Int64.MaxValue is 2^63 - 1.
                            return (ulong)Int64.MaxValue;
                        case BusCodingDataType.INT32:
                            return (ulong)Int32.MaxValue;
                        case BusCodingDataType.INT16:
                            return (ulong)Int16.MaxValue;
                        case BusCodingDataType.SBYTE:
                            return (ulong)SByte.MaxValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                // INT64 joins the group that returns UInt32.MaxValue because its own maximum is
                // larger. INT32 gives 2147483647 as a uint.
                case BusCodingDataType.UINT32:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.UINT64:
                        case BusCodingDataType.UINT32:
                        case BusCodingDataType.INT64:
                            return UInt32.MaxValue;
                        case BusCodingDataType.UINT16:
                            return (uint)UInt16.MaxValue;
                        case BusCodingDataType.BYTE:
                            return (uint)Byte.MaxValue;
                        case BusCodingDataType.INT32:
                            return (uint)Int32.MaxValue;
                        case BusCodingDataType.INT16:
                            return (uint)Int16.MaxValue;
                        case BusCodingDataType.SBYTE:
                            return (uint)SByte.MaxValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                case BusCodingDataType.UINT16:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.UINT64:
                        case BusCodingDataType.UINT32:
                        case BusCodingDataType.UINT16:
                        case BusCodingDataType.INT64:
                        case BusCodingDataType.INT32:
                            return UInt16.MaxValue;
                        case BusCodingDataType.BYTE:
                            return (ushort)Byte.MaxValue;
                        case BusCodingDataType.INT16:
                            return (ushort)Int16.MaxValue;
                        case BusCodingDataType.SBYTE:
                            return (ushort)SByte.MaxValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                // Every type except SBYTE can exceed 255, so only SBYTE gives a smaller bound, 127
                // as a byte.
                case BusCodingDataType.BYTE:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.UINT64:
                        case BusCodingDataType.UINT32:
                        case BusCodingDataType.UINT16:
                        case BusCodingDataType.BYTE:
                        case BusCodingDataType.INT64:
                        case BusCodingDataType.INT32:
                        case BusCodingDataType.INT16:
                            return Byte.MaxValue;
                        case BusCodingDataType.SBYTE:
                            return (byte)SByte.MaxValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                // UINT64 is grouped with the floating types because its maximum exceeds long's.
                case BusCodingDataType.INT64:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.UINT64:
                        case BusCodingDataType.INT64:
                            return Int64.MaxValue;
                        case BusCodingDataType.UINT32:
                            return (long)UInt32.MaxValue;
                        case BusCodingDataType.UINT16:
                            return (long)UInt16.MaxValue;
                        case BusCodingDataType.BYTE:
                            return (long)Byte.MaxValue;
                        case BusCodingDataType.INT32:
                            return (long)Int32.MaxValue;
                        case BusCodingDataType.INT16:
                            return (long)Int16.MaxValue;
                        case BusCodingDataType.SBYTE:
                            return (long)SByte.MaxValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                case BusCodingDataType.INT32:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.UINT64:
                        case BusCodingDataType.UINT32:
                        case BusCodingDataType.INT64:
                        case BusCodingDataType.INT32:
                            return Int32.MaxValue;
                        case BusCodingDataType.UINT16:
                            return (int)UInt16.MaxValue;
                        case BusCodingDataType.BYTE:
                            return (int)Byte.MaxValue;
                        case BusCodingDataType.INT16:
                            return (int)Int16.MaxValue;
                        case BusCodingDataType.SBYTE:
                            return (int)SByte.MaxValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                case BusCodingDataType.INT16:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.UINT64:
                        case BusCodingDataType.UINT32:
                        case BusCodingDataType.UINT16:
                        case BusCodingDataType.INT64:
                        case BusCodingDataType.INT32:
                        case BusCodingDataType.INT16:
                            return Int16.MaxValue;
                        case BusCodingDataType.BYTE:
                            return (short)Byte.MaxValue;
                        case BusCodingDataType.SBYTE:
                            return (short)SByte.MaxValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                // 127 is the smallest maximum of all the numeric types, so every numeric source
                // gives it. NONE has no label in this inner switch but still reaches default and
                // null.
                case BusCodingDataType.SBYTE:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.UINT64:
                        case BusCodingDataType.UINT32:
                        case BusCodingDataType.UINT16:
                        case BusCodingDataType.BYTE:
                        case BusCodingDataType.INT64:
                        case BusCodingDataType.INT32:
                        case BusCodingDataType.INT16:
                        case BusCodingDataType.SBYTE:
                            return SByte.MaxValue;
                        default:
                            return null;
                    }
                case BusCodingDataType.NONE:
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the larger of the two types' minima, converted to targetDataType, or null for
        /// NONE and non-numeric types; it mirrors MaxValue for lower bounds. Any pairing with an
        /// unsigned type gives 0. For example, (UINT16, INT32) gives int 0, and (INT16, DOUBLE)
        /// gives -32768.0.
        /// </summary>
        public static object MinValue(BusCodingDataType sourceDataType, BusCodingDataType targetDataType)
        {
            switch (targetDataType)
            {
                case BusCodingDataType.DOUBLE:

                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                            return Double.MinValue; // min limit for double.
                        case BusCodingDataType.SINGLE:
                            return -3.4028234663852886E+38; // min limit for float is -((2 – 2^-23) × 2^127)
                        case BusCodingDataType.UINT64:
                            return (double)UInt64.MinValue;
                        case BusCodingDataType.UINT32:
                            return (double)UInt32.MinValue;
                        case BusCodingDataType.UINT16:
                            return (double)UInt16.MinValue;
                        case BusCodingDataType.BYTE:
                            return (double)Byte.MinValue;
                        case BusCodingDataType.INT64:
                            // Unlike the maxima, the signed minima are powers of two, so
                            // (double)Int64.MinValue is exactly -2^63 and these limits convert
                            // without rounding.
                            return (double)Int64.MinValue;
                        case BusCodingDataType.INT32:
                            return (double)Int32.MinValue;
                        case BusCodingDataType.INT16:
                            return (double)Int16.MinValue;
                        case BusCodingDataType.SBYTE:
                            return (double)SByte.MinValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                case BusCodingDataType.SINGLE:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                            return Single.MinValue; // min limit for float
                        case BusCodingDataType.UINT64:
                            return (float)UInt64.MinValue;
                        case BusCodingDataType.UINT32:
                            return (float)UInt32.MinValue;
                        case BusCodingDataType.UINT16:
                            return (float)UInt16.MinValue;
                        case BusCodingDataType.BYTE:
                            return (float)Byte.MinValue;
                        case BusCodingDataType.INT64:
                            return (float)Int64.MinValue;
                        case BusCodingDataType.INT32:
                            return (float)Int32.MinValue;
                        case BusCodingDataType.INT16:
                            return (float)Int16.MinValue;
                        case BusCodingDataType.SBYTE:
                            return (float)SByte.MinValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                case BusCodingDataType.UINT64:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.UINT64:
                            return UInt64.MinValue;
                        case BusCodingDataType.UINT32:
                            return (ulong)UInt32.MinValue;
                        case BusCodingDataType.UINT16:
                            return (ulong)UInt16.MinValue;
                        case BusCodingDataType.BYTE:
                            return (ulong)Byte.MinValue;
                        // A signed source paired with an unsigned target still gives 0, since the
                        // target cannot go lower.
                        case BusCodingDataType.INT64:
                            return UInt64.MinValue;
                        case BusCodingDataType.INT32:
                            return UInt64.MinValue;
                        case BusCodingDataType.INT16:
                            return UInt64.MinValue;
                        case BusCodingDataType.SBYTE:
                            return UInt64.MinValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                case BusCodingDataType.UINT32:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.UINT64:
                        case BusCodingDataType.UINT32:
                        case BusCodingDataType.INT64:
                            return UInt32.MinValue;
                        case BusCodingDataType.UINT16:
                            return (uint)UInt16.MinValue;
                        case BusCodingDataType.BYTE:
                            return (uint)Byte.MinValue;
                        case BusCodingDataType.INT32:
                            return UInt32.MinValue;
                        case BusCodingDataType.INT16:
                            return UInt32.MinValue;
                        case BusCodingDataType.SBYTE:
                            return UInt32.MinValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                case BusCodingDataType.UINT16:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.UINT64:
                        case BusCodingDataType.UINT32:
                        case BusCodingDataType.UINT16:
                        case BusCodingDataType.INT64:
                        case BusCodingDataType.INT32:
                            return UInt16.MinValue;
                        case BusCodingDataType.BYTE:
                            return (ushort)Byte.MinValue;
                        case BusCodingDataType.INT16:
                            return UInt16.MinValue;
                        case BusCodingDataType.SBYTE:
                            return UInt16.MinValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                case BusCodingDataType.BYTE:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.UINT64:
                        case BusCodingDataType.UINT32:
                        case BusCodingDataType.UINT16:
                        case BusCodingDataType.BYTE:
                        case BusCodingDataType.INT64:
                        case BusCodingDataType.INT32:
                        case BusCodingDataType.INT16:
                            return Byte.MinValue;
                        case BusCodingDataType.SBYTE:
                            return Byte.MinValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                // Unsigned sources raise the lower bound to 0. The literal is 0L so that the boxed
                // object has the target type long; the INT32 and INT16 branches below use 0 and
                // (short)0 for the same reason.
                case BusCodingDataType.INT64:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.INT64:
                            return Int64.MinValue;
                        case BusCodingDataType.UINT64:
                        case BusCodingDataType.UINT32:
                        case BusCodingDataType.UINT16:
                        case BusCodingDataType.BYTE:
                            return 0L;
                        case BusCodingDataType.INT32:
                            return (long)Int32.MinValue;
                        case BusCodingDataType.INT16:
                            return (long)Int16.MinValue;
                        case BusCodingDataType.SBYTE:
                            return (long)SByte.MinValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                case BusCodingDataType.INT32:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.INT64:
                        case BusCodingDataType.INT32:
                            return Int32.MinValue;
                        case BusCodingDataType.UINT64:
                        case BusCodingDataType.UINT32:
                        case BusCodingDataType.UINT16:
                        case BusCodingDataType.BYTE:
                            return 0;
                        case BusCodingDataType.INT16:
                            return (int)Int16.MinValue;
                        case BusCodingDataType.SBYTE:
                            return (int)SByte.MinValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                case BusCodingDataType.INT16:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.INT64:
                        case BusCodingDataType.INT32:
                        case BusCodingDataType.INT16:
                            return Int16.MinValue;
                        case BusCodingDataType.UINT64:
                        case BusCodingDataType.UINT32:
                        case BusCodingDataType.UINT16:
                        case BusCodingDataType.BYTE:
                            return (short)0;
                        case BusCodingDataType.SBYTE:
                            return (short)SByte.MinValue;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                // Any unsigned source gives (sbyte)0. Signed and floating sources give -128, the
                // largest minimum among the signed types.
                case BusCodingDataType.SBYTE:
                    switch (sourceDataType)
                    {
                        case BusCodingDataType.DOUBLE:
                        case BusCodingDataType.SINGLE:
                        case BusCodingDataType.INT64:
                        case BusCodingDataType.INT32:
                        case BusCodingDataType.INT16:
                        case BusCodingDataType.SBYTE:
                            return SByte.MinValue;
                        case BusCodingDataType.UINT64:
                        case BusCodingDataType.UINT32:
                        case BusCodingDataType.UINT16:
                        case BusCodingDataType.BYTE:
                            return (sbyte)0;
                        case BusCodingDataType.NONE:
                        default:
                            return null;
                    }
                case BusCodingDataType.NONE:
                default:
                    return null;
            }
        }

        /// <summary>
        /// Saturates value to the range of dataTypeForRange. The bounds are fetched with the
        /// arguments swapped, so they come boxed as the value's own type before Greater and Smaller
        /// compare them. Only a clipped result is returned as the limit boxed as dataTypeForRange.
        /// For example, int 300 with range BYTE meets the bound int 255, is greater, and comes back
        /// as byte 255; int 100 is returned unchanged and still as an int.
        /// </summary>
        private static object MaxMinRangeClip(object value, BusCodingDataType dataTypeForRange, out bool error)
        {
            var sourceType = getType(value);
            error = false;
            var max = MaxValue(dataTypeForRange, sourceType);
            if (Greater(value, max, out error))
            {
                // error is checked only inside each true branch, and the call to Smaller below
                // assigns error again, replacing the value Greater left.
                if (error)
                {
                    return null;
                }
                return MaxValue(dataTypeForRange, dataTypeForRange);
            }
            var min = MinValue(dataTypeForRange, sourceType);
            if (Smaller(value, min, out error))
            {
                if (error)
                {
                    return null;
                }
                // Any value below the minimum saturates to the target's own minimum, for example 0
                // for the unsigned types. A value equal to a limit rounded to its own type is
                // saturated in Cast.
                return MinValue(dataTypeForRange, dataTypeForRange);
            }
            // A value inside the range keeps its original type. Conversion to dataTypeForRange is
            // left to Cast.
            return value;
        }

        /// <summary>
        /// Converts value to targetDataType with System.Convert and no range handling. Integer
        /// targets throw OverflowException for input out of range and round fractional input half
        /// to even, so 2.5 becomes 2 and 3.5 becomes 4. NONE and any type not listed return value
        /// unchanged. Minus, Mult and Div rely on this for their widening and for converting back.
        /// </summary>
        private static object CastInternal(object value, BusCodingDataType targetDataType)
        {
            object ret = value;
            switch (targetDataType)
            {
                case BusCodingDataType.NONE:
                    ret = value;
                    break;
                case BusCodingDataType.TEXT:
                    // TEXT, DOUBLE and SINGLE use the class's NumberFormatInfo, so number text is
                    // formatted and parsed with that format rather than the current culture. The
                    // integer and boolean conversions are called without a format provider.
                    ret = Convert.ToString(value,NumberFormatInfo);
                    break;
                case BusCodingDataType.BOOLEAN:
                    ret = Convert.ToBoolean(value);
                    break;
                case BusCodingDataType.DOUBLE:
                    ret = Convert.ToDouble(value, NumberFormatInfo);
                    break;
                case BusCodingDataType.SINGLE:
                    ret = Convert.ToSingle(value, NumberFormatInfo);
                    break;
                case BusCodingDataType.UINT64:
                    ret = Convert.ToUInt64(value);
                    break;
                case BusCodingDataType.UINT32:
                    ret = Convert.ToUInt32(value);
                    break;
                case BusCodingDataType.UINT16:
                    ret = Convert.ToUInt16(value);
                    break;
                case BusCodingDataType.BYTE:
                    ret = Convert.ToByte(value);
                    break;
                case BusCodingDataType.INT64:
                    ret = Convert.ToInt64(value);
                    break;
                case BusCodingDataType.INT32:
                    ret = Convert.ToInt32(value);
                    break;
                case BusCodingDataType.INT16:
                    ret = Convert.ToInt16(value);
                    break;
                case BusCodingDataType.SBYTE:
                    ret = Convert.ToSByte(value);
                    break;
                default:
                    ret = value;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Converts value to targetDataType, saturating instead of throwing for numeric targets.
        /// The value is first clipped by MaxMinRangeClip and then converted by CastInternal. For
        /// example, double -3.7 to BYTE clips to byte 0, and double 3.7 to INT16 becomes 4. TEXT,
        /// BOOLEAN and NONE skip clipping and go straight to CastInternal.
        /// </summary>
        public static object Cast(object value, BusCodingDataType targetDataType)
        {
            object ret = value;
            bool error = false;
            if (targetDataType == BusCodingDataType.DOUBLE ||
                targetDataType == BusCodingDataType.SINGLE ||
                targetDataType == BusCodingDataType.UINT64 ||
                targetDataType == BusCodingDataType.UINT32 ||
                targetDataType == BusCodingDataType.UINT16 ||
                targetDataType == BusCodingDataType.BYTE ||
                targetDataType == BusCodingDataType.INT64 ||
                targetDataType == BusCodingDataType.INT32 ||
                targetDataType == BusCodingDataType.INT16 ||
                targetDataType == BusCodingDataType.SBYTE
                )
            {
                // Clipping happens before conversion so that CastInternal sees a value Convert can
                // represent. The try block below covers only the rounding case that clipping
                // cannot catch.
                var clippedValue = MaxMinRangeClip(value, targetDataType, out error);
                try
                {
                    ret = CastInternal(clippedValue, targetDataType);
                }
                catch (OverflowException)
                {
                    // The limit rounded to the value's type, e.g. (double)long.MaxValue = 2^63, is
                    // equal to the value but lies just outside the target.
                    ret = Convert.ToDouble(clippedValue) > 0 ? MaxValue(targetDataType, targetDataType) : MinValue(targetDataType, targetDataType);
                }
            }
            else
            {
                // Non-numeric targets can still throw. For example, Convert.ToBoolean on text that
                // is neither True nor False throws FormatException.
                ret = CastInternal(value, targetDataType);
            }
            return ret;
        }

        /// <summary>
        /// Tells whether the top bit of a field of sourceBitLen bits, counted from bit 0 of
        /// sourceBytes[0] upward, is set; that bit is the field's two's complement sign. lastindex
        /// is the byte that holds the bit and posInLastByte its 1-based position there. For 12
        /// bits, lastindex is 1 and posInLastByte is 4, so bit 3 of sourceBytes[1] is tested.
        /// </summary>
        private static bool isNegative(byte[] sourceBytes, uint sourceBitLen)
        {
            // A field of 0 or 1 bits is treated as non-negative, so a 1-bit field reads as 0 or 1
            // rather than 0 or -1.
            if (sourceBitLen < 2)
            {
                return false;
            }
            ushort lastindex = (ushort)(((sourceBitLen - 1) / 8 + 1) - 1);
            uint posInLastByte = (uint)(sourceBitLen - (8 * lastindex));
            return (1 == ((1 & (sourceBytes[lastindex] >> (int)(posInLastByte - 1)))));
        }

        /// <summary>
        /// Picks the smallest unsigned type with room for bitLen bits by rounding up to whole
        /// bytes. 12 bits is 2 bytes and gives UINT16; 24 bits is 3 bytes and gives UINT32; 65 bits
        /// is 9 bytes and gives NONE. For bitLen 0, bitLen - 1 wraps to uint.MaxValue and the byte
        /// count truncated to ushort is 0, so NONE is returned.
        /// </summary>
        public static BusCodingDataType GetMatchingUIntType(uint bitLen)
        {
            switch ((ushort)((bitLen - 1) / 8 + 1))
            {
                case 1:
                    return BusCodingDataType.BYTE;
                case 2:
                    return BusCodingDataType.UINT16;
                case 3:
                case 4:
                    return BusCodingDataType.UINT32;
                case 5:
                case 6:
                case 7:
                case 8:
                    return BusCodingDataType.UINT64;
                default:
                    return BusCodingDataType.NONE;
            }
        }

        /// <summary>
        /// Signed counterpart of GetMatchingUIntType with the same byte rounding. For example, 5
        /// bits gives SBYTE and 33 bits, 5 bytes, gives INT64.
        /// </summary>
        public static BusCodingDataType GetMatchingIntType(uint bitLen)
        {
            switch ((ushort)((bitLen - 1) / 8 + 1))
            {
                case 1:
                    return BusCodingDataType.SBYTE;
                case 2:
                    return BusCodingDataType.INT16;
                case 3:
                case 4:
                    return BusCodingDataType.INT32;
                case 5:
                case 6:
                case 7:
                case 8:
                    return BusCodingDataType.INT64;
                default:
                    return BusCodingDataType.NONE;
            }
        }

        /// <summary>
        /// Stores the description of the source field on the instance. A UTF8Encoding built without
        /// arguments emits no byte order mark when it encodes.
        /// </summary>
        private void create(string name, BusCodingDataType sourceDataType, uint sourceBitLen, string sourceUnit)
        {
            this.name = name;
            this.sourceBitLen = sourceBitLen;
            this.sourceDataType = sourceDataType;
            this.sourceUnit = sourceUnit;
            this.textEncoding = new UTF8Encoding();
        }

        /// <summary>
        /// Pads or truncates source to desiredLength bytes, filling with padByteValue. When the
        /// lengths already match, source itself is returned. Otherwise the result is the padbytes
        /// buffer: its length is that of padbytes, positions from desiredLength on keep whatever
        /// they held before, and the next call of this method or of a signed padding method
        /// overwrites it.
        /// </summary>
        private byte[] PaddedBytes(byte[] source, int desiredLength, byte padByteValue)
        {
            if(source.Length == desiredLength)
            {
                return source;
            }
            // Source bytes beyond desiredLength, or beyond the size of padbytes, are dropped.
            for (int i = 0; i < Math.Min(padbytes.Length, desiredLength); i++)
            {
                if(i < source.Length)
                {
                    padbytes[i] = source[i];
                }
                else
                {
                    padbytes[i] = padByteValue;
                }
            }
            return padbytes;
        }

        /// <summary>
        /// Sign-extends a field of sourceBitLen bits held in one byte to an sbyte. For a
        /// non-negative field the byte is reinterpreted as it is, so any bits above the field stay
        /// as they were.
        /// </summary>
        private sbyte signed8BitPadding(byte sourceByte, uint sourceBitLen)
        {
            bool isNeg = false;
            if (sourceBitLen > 1)
            {
                // The sign bit is bit sourceBitLen - 1, so a 1-bit field is never negative here.
                isNeg = (1 == ((1 & (sourceByte >> (int)(sourceBitLen - 1)))));
            }
            // An 8-bit field already has its sign in bit 7 and needs no padding.
            if (isNeg && (sourceBitLen < 8))
            {
                byte pad = 0;
                // pad gets ones in the 8 - sourceBitLen high bits. For 5 bits, (1 << 3) - 1 is 7,
                // and shifting it left by 5 gives 0xE0.
                pad = (byte)((1 << (8 - (int)sourceBitLen)) - 1);
                pad <<= (byte)(sourceBitLen);
                // Continuing the 5-bit case: 0x16 (10110) OR 0xE0 gives 0xF6, which is -10, the
                // two's complement value of 10110 in 5 bits.
                return (sbyte)(sourceByte | pad);

            }
            return (sbyte)sourceByte;
        }

        /// <summary>
        /// Sign-extends a field of up to 16 bits into an Int16. The first two bytes of padbytes are
        /// filled with 0xFF when isNegative finds the sign bit set and with 0x00 otherwise.
        /// Signal.bitCopy then copies sourceBitLen bits from bit 0 of the source to bit 0 of
        /// padbytes, and the fill left above them becomes the sign extension.
        /// </summary>
        private Int16 signed16BitPadding(byte[] sourceBytes, uint sourceBitLen)
        {
            bool isNeg = isNegative(sourceBytes, sourceBitLen);
            byte pad = (byte)(0);
            if (isNeg)
            {
                pad = (byte)(255);
            }

            // The fill must be written before the copy, because bitCopy writes only sourceBitLen
            // bits and the rest of the buffer has to carry the sign.
            padbytes[0] = pad;
            padbytes[1] = pad;

            Signal.bitCopy(sourceBytes, 0, padbytes, 0, sourceBitLen);

            // BitConverter reads padbytes in the machine's byte order (see
            // BitConverter.IsLittleEndian); on little-endian hosts byte 0 is the lowest byte.
            return System.BitConverter.ToInt16(padbytes, 0);
        }

        /// <summary>
        /// Same scheme as signed16BitPadding for fields of up to 32 bits, using four bytes of
        /// padbytes. For example, a 20-bit field with bit 19 set keeps ones in bits 20 to 31 from
        /// the 0xFF fill.
        /// </summary>
        private Int32 signed32BitPadding(byte[] sourceBytes, uint sourceBitLen)
        {
            bool isNeg = isNegative(sourceBytes, sourceBitLen);
            byte pad = (byte)(0);
            if (isNeg)
            {
                pad = (byte)(255);
            }

            padbytes[0] = pad;
            padbytes[1] = pad;
            padbytes[2] = pad;
            padbytes[3] = pad;

            Signal.bitCopy(sourceBytes, 0, padbytes, 0, sourceBitLen);

            return System.BitConverter.ToInt32(padbytes, 0);
        }

        /// <summary>
        /// 64-bit variant. It fills the first eight bytes of padbytes, so that buffer must hold at
        /// least eight bytes.
        /// </summary>
        private Int64 signed64BitPadding(byte[] sourceBytes, uint sourceBitLen)
        {
            bool isNeg = isNegative(sourceBytes, sourceBitLen);
            byte pad = (byte)(0);
            if (isNeg)
            {
                pad = (byte)(255);
            }

            padbytes[0] = pad;
            padbytes[1] = pad;
            padbytes[2] = pad;
            padbytes[3] = pad;
            padbytes[4] = pad;
            padbytes[5] = pad;
            padbytes[6] = pad;
            padbytes[7] = pad;

            Signal.bitCopy(sourceBytes, 0, padbytes, 0, sourceBitLen);

            return System.BitConverter.ToInt64(padbytes, 0);
        }

        /// <summary>
        /// Self-check. It builds a coding for sourceType and sourceBitLen with a factor-offset step
        /// of 5.0 and 15.0, encodes 29 with ToBytes, and asserts through BusCodingMessages.Assert
        /// that ConvertedValue of those bytes equals 0. Otherwise the message reads "Coding Test
        /// failed.".
        /// </summary>
        private static void testAux(BusCodingDataType sourceType, uint sourceBitLen)
        {
            var BcTest = new BusCoding(String.Empty,sourceType, sourceBitLen, "[x]");
            BcTest.AddFactorOffset(5.0, 15.0, "[]");

            sbyte sourceValue = 29;

            // The sbyte 29 is passed together with sourceType, so ToBytes is told to treat it as
            // that type rather than as an sbyte.
            var bytes = BcTest.ToBytes(sourceValue, sourceType);
            BcTest.SourceValue(bytes);
            BusCodingMessages.Assert((double)BcTest.ConvertedValue(bytes) == 0, "Coding Test failed.");
        }

        /// <summary>
        /// Round-trip check for signed 8-bit fields. For every bit length in bitArray and every
        /// value in valArray, it encodes the value as SBYTE of that length, reads it back through a
        /// Signal starting at bit 0 with SawtoothLSB counting, and asserts that SourceValue of the
        /// raw value gives the original. An example pair is bit length 4 with value -3.
        /// </summary>
        private static void int8PaddingAux(byte[] bitArray, sbyte[] valArray)
        {
            for(int bitIdx = 0; bitIdx < bitArray.Length; bitIdx++)
            {
                for(int valIdx = 0; valIdx < valArray.Length; valIdx++)
                {
                    // A new BusCoding and Signal are created for each pair, so no coding or signal
                    // state carries from one case to the next.
                    BusCoding bc = new BusCoding(String.Empty, BusCoding.BusCodingDataType.SBYTE, bitArray[bitIdx], "[x]");
                    var byteRetVal = bc.ToBytes(valArray[valIdx], BusCoding.BusCodingDataType.SBYTE);
                    Signal sig = new Signal(0, bitArray[bitIdx], false, true, BitCountingType.SawtoothLSB);
                    sig.ReadFromPayload(byteRetVal, 1);
                    var sigValue = sig.GetRawValue();
                    // The cast to sbyte is needed because SourceValue returns an object, and the
                    // comparison with the original value is made as sbyte.
                    BusCodingMessages.Assert((sbyte)bc.SourceValue(sigValue) == valArray[valIdx], "int8PaddingAux failed.");
                }
            }
        }
    }
}
