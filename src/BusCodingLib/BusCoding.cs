/*
 * Decodes raw bus bytes into a typed source value and maps that value to converted (physical or
 * text) values through an ordered list of compu intervals, optionally reporting which validity
 * interval the source or converted value falls in. A BusCoding is built with a source data type
 * and bit length, then filled through the Add* methods. ToValue and SourceValue turn bytes into a
 * boxed number, string, bool or raw array, and each ConvertedValue call hands that value to the
 * first compu interval whose range contains it. ToBytes goes the other way, casting a value to a
 * data type and serialising it with BitConverter. The static helpers getType,
 * MathTypeCompatibility, Greater, Smaller, Equal and Plus compare and add boxed values only within
 * one of three numeric families (floating, unsigned, signed), plus ordinal comparison of two
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace torneTec.BusCodingLib
{
  public partial class BusCoding : IBusCoding
  {
    private static readonly NumberFormatInfo NumberFormatInfo;

    /// <summary>
    /// Runs once for all instances; the decimal separator of the shared format is set explicitly to
    /// ".".
    /// </summary>
    static BusCoding()
    {
      NumberFormatInfo = new NumberFormatInfo();
      NumberFormatInfo.NumberDecimalSeparator = ".";
    }

    /// <summary>
    /// One-byte buffer reused by ToBytes for BYTE and SBYTE results, so the array returned for
    /// those types is overwritten by the next such call on the same instance.
    /// </summary>
    private readonly byte[] byteBytes = new byte[1];
    /// <summary>
    /// Conversion rules searched in insertion order: the single-result ConvertedValue overloads and
    /// DescriptionWithValues use the first interval containing the source value, ConvertedValues
    /// uses all of them.
    /// </summary>
    private readonly List<IBusCodingCompuInterval> compuIntervals = new List<IBusCodingCompuInterval>();
    /// <summary>
    /// Validity intervals over converted values, each typed by the converted data type passed to
    /// AddConvertedInterval; the first containing interval is the one reported.
    /// </summary>
    private readonly List<IBusCodingInterval> convertedIntervals = new List<IBusCodingInterval>();
    private readonly byte[] padbytes = new byte[8];
    /// <summary>
    /// Validity intervals over decoded source values, typed by sourceDataType; the first containing
    /// one wins in the overloads that report an active source interval.
    /// </summary>
    private readonly List<IBusCodingInterval> sourceIntervals = new List<IBusCodingInterval>();
    private string name = "---";
    private string sourceUnit = "[1]";
    private uint sourceBitLen;
    private BusCodingDataType sourceDataType;
    /// <summary>
    /// Used for TEXT in both directions: ToValue decodes the bytes with it and ToBytes encodes
    /// strings with it.
    /// </summary>
    private UTF8Encoding textEncoding;

    /// <summary>
    /// Takes the data type directly; all setup goes through create, which the other constructor
    /// shares.
    /// </summary>
    public BusCoding(string name, BusCodingDataType sourceDataType, uint sourceBitLen, string sourceUnit)
    {
      create(name, sourceDataType, sourceBitLen, sourceUnit);
    }


    /// <summary>
    /// Maps an integer type code to a BusCodingDataType before calling create: 0 picks an unsigned
    /// type and 1 a signed type from sourceBitLen through GetMatchingUIntType or
    /// GetMatchingIntType, 2 is SINGLE, and 3 is DOUBLE. For example code 1 with sourceBitLen 12
    /// hands 12 to GetMatchingIntType.
    /// </summary>
    public BusCoding(string name, int canMMSourceDataType, uint sourceBitLen, string sourceUnit) // canMM constructor
    {
      BusCodingDataType dataType = BusCodingDataType.NONE;

      switch (canMMSourceDataType)
      {
        case 0:
          dataType = GetMatchingUIntType(sourceBitLen);
          break;
        case 1:
          dataType = GetMatchingIntType(sourceBitLen);
          break;
        case 2:
          dataType = BusCodingDataType.SINGLE;
          break;
        case 3:
          dataType = BusCodingDataType.DOUBLE;
          break;
        // Any code other than 0 to 3 falls back to DOUBLE rather than failing.
        default:
          dataType = BusCodingDataType.DOUBLE;
          break;
      }

      create(name, dataType, sourceBitLen, sourceUnit);
    }

    /// <summary>
    /// Returns the live list rather than a copy, so entries added or removed through it change how
    /// values are converted.
    /// </summary>
    public List<IBusCodingCompuInterval> CompuIntervals => compuIntervals;

    /// <summary>
    /// Describes the value with the first compu interval that contains it; if none matches, the
    /// fixed placeholder text is returned instead of null.
    /// </summary>
    public string DescriptionWithValues(object sourceValue)
    {
      foreach (IBusCodingCompuInterval ci in compuIntervals)
      {
        if (ci.SourceIsInCompuInterval(sourceValue))
        {
          return ci.DescriptionWithValues(sourceValue);
        }
      }

      return "<no valid compu interval>";
    }

    public string Description
    {
      get
      {
        // Joins every interval description, each followed by " ### " including the last one; with
        // no intervals the result is an empty string.
        string desc = string.Empty;
        foreach (IBusCodingCompuInterval ci in compuIntervals)
        {
          desc += ci.Description + " ### ";
        }

        return desc;
      }
    }

    /// <summary>
    /// Decodes the bytes, then reports the first source interval containing the value, or null if
    /// none does; the decoded value is returned whether or not an interval matched.
    /// </summary>
    public object SourceValue(byte[] sourceBytes, out IBusCodingInterval activeSourceInterval)
    {
      activeSourceInterval = null;
      object sourceValue = SourceValue(sourceBytes);

      foreach (IBusCodingInterval i in sourceIntervals)
      {
        if (i.IsInInterval(sourceValue))
        {
          activeSourceInterval = i;
          break;
        }
      }

      return sourceValue;
    }

    /// <summary>
    /// Uses the data type and bit length fixed at construction.
    /// </summary>
    public object SourceValue(byte[] sourceBytes)
    {
      return ToValue(sourceBytes, sourceDataType, sourceBitLen);
    }

    /// <summary>
    /// An empty array yields the boxed int 0 for every data type, so a caller expecting a double,
    /// string or bool gets an int in that case. Boolean, floating and unsigned results are read by
    /// BitConverter from index 0 in the machine's byte order.
    /// </summary>
    public object ToValue(byte[] sourceBytes, BusCodingDataType sourceDataType, uint sourceBitLen)
    {
      if ((sourceBytes != null) && (sourceBytes.Length == 0))
      {
        return 0;
      }

      switch (sourceDataType)
      {
        // NONE gives back the byte array itself, as does any enum value not listed in this switch.
        case BusCodingDataType.NONE:
          return sourceBytes; // return untouched bytes
        case BusCodingDataType.TEXT:
          return textEncoding.GetString(sourceBytes);
        case BusCodingDataType.BOOLEAN:
          return BitConverter.ToBoolean(sourceBytes, 0);
        case BusCodingDataType.DOUBLE:
          return BitConverter.ToDouble(sourceBytes, 0);
        case BusCodingDataType.SINGLE:
          return BitConverter.ToSingle(sourceBytes, 0);
        case BusCodingDataType.UINT64:
          // Unsigned reads go through PaddedBytes with the width BitConverter reads for the type,
          // 8, 4 or 2 bytes.
          return BitConverter.ToUInt64(PaddedBytes(sourceBytes, 8, 0), 0);
        case BusCodingDataType.UINT32:
          return BitConverter.ToUInt32(PaddedBytes(sourceBytes, 4, 0), 0);
        case BusCodingDataType.UINT16:
          return BitConverter.ToUInt16(PaddedBytes(sourceBytes, 2, 0), 0);
        case BusCodingDataType.BYTE:
          // BYTE takes just the first byte and ignores sourceBitLen.
          return sourceBytes[0];
        // Signed types pick a helper by the declared bit length, not the array length: up to 8
        // bits only the first byte is used, then the 16-, 32- or 64-bit helper, and the result is
        // cast to the requested width. For INT64 with sourceBitLen 20, signed32BitPadding runs and
        // its result is returned as a long.
        case BusCodingDataType.INT64:
          if (sourceBitLen <= 8)
          {
            return (long)signed8BitPadding(sourceBytes[0], sourceBitLen);
          }

          if (sourceBitLen <= 16)
          {
            return (long)signed16BitPadding(sourceBytes, sourceBitLen);
          }

          if (sourceBitLen <= 32)
          {
            return (long)signed32BitPadding(sourceBytes, sourceBitLen);
          }

          return signed64BitPadding(sourceBytes, sourceBitLen);
        case BusCodingDataType.INT32:
          if (sourceBitLen <= 8)
          {
            return (int)signed8BitPadding(sourceBytes[0], sourceBitLen);
          }

          if (sourceBitLen <= 16)
          {
            return (int)signed16BitPadding(sourceBytes, sourceBitLen);
          }

          // For INT32 any width above 16 uses the 32-bit helper, and for INT16 any width above 8
          // uses the 16-bit helper.
          return signed32BitPadding(sourceBytes, sourceBitLen);
        case BusCodingDataType.INT16:
          if (sourceBitLen <= 8)
          {
            return (short)signed8BitPadding(sourceBytes[0], sourceBitLen);
          }
          else
          {
            return signed16BitPadding(sourceBytes, sourceBitLen);
          }

        // SBYTE always reads only the first byte, passing the bit length on to the helper.
        case BusCodingDataType.SBYTE:
          return signed8BitPadding(sourceBytes[0], sourceBitLen);
      }

      return sourceBytes;
    }

    /// <summary>
    /// Converts value to dataType through cast first; a null cast result, NONE or an unlisted type
    /// all give null, otherwise the bytes BitConverter produces for that type in machine byte
    /// order.
    /// </summary>
    public byte[] ToBytes(object value, BusCodingDataType dataType)
    {
      object castedValue = cast(value, dataType);
      if (castedValue == null)
      {
        return null;
      }

      switch (dataType)
      {
        case BusCodingDataType.NONE:
          return null;
        case BusCodingDataType.TEXT:
          return textEncoding.GetBytes((string)castedValue);
        case BusCodingDataType.BOOLEAN:
          return BitConverter.GetBytes((bool)castedValue);
        case BusCodingDataType.DOUBLE:
          return BitConverter.GetBytes((double)castedValue);
        case BusCodingDataType.SINGLE:
          return BitConverter.GetBytes((float)castedValue);
        case BusCodingDataType.UINT64:
          return BitConverter.GetBytes((ulong)castedValue);
        case BusCodingDataType.UINT32:
          return BitConverter.GetBytes((uint)castedValue);
        case BusCodingDataType.UINT16:
          return BitConverter.GetBytes((ushort)castedValue);
        case BusCodingDataType.BYTE:
          // The same shared buffer is returned on every BYTE call.
          byteBytes[0] = (byte)castedValue;
          return byteBytes;
        case BusCodingDataType.INT64:
          return BitConverter.GetBytes((long)castedValue);
        case BusCodingDataType.INT32:
          return BitConverter.GetBytes((int)castedValue);
        case BusCodingDataType.INT16:
          return BitConverter.GetBytes((short)castedValue);
        case BusCodingDataType.SBYTE:
          // Takes the first byte of the 16-bit form; on a little-endian machine -2 (0xFFFE)
          // becomes 0xFE, its two's-complement byte.
          byteBytes[0] = BitConverter.GetBytes((short)(sbyte)castedValue)[0];
          return byteBytes;
      }

      return null;
    }

    /// <summary>
    /// Same as the two-argument overload with an empty converted unit.
    /// </summary>
    public bool AddIdentical(BusCodingDataType convertedDataType)
    {
      return AddIdentical(convertedDataType, string.Empty);
    }

    /// <summary>
    /// Adds an identity rule covering the whole range of the source type, from getMinValueForNumber
    /// to getMaxValueForNumber with both ends closed, e.g. 0 to 255 for BYTE; for TEXT and NONE
    /// both limits are null. Always returns true.
    /// </summary>
    public bool AddIdentical(BusCodingDataType convertedDataType, string convertedUnit)
    {
      IBusCodingCompuInterval compuInterval = new BusCodingCompuInterval(
        getMinValueForNumber(sourceDataType), BusCodingInterval.BusCodingIntervalType.CLOSED,
        getMaxValueForNumber(sourceDataType), BusCodingInterval.BusCodingIntervalType.CLOSED, sourceDataType,
        convertedDataType, convertedUnit);
      compuIntervals.Add(compuInterval);
      return true;
    }

    /// <summary>
    /// Maps every source value in the full source range to the same double constant.
    /// </summary>
    public bool AddConst(double value, string convertedUnit)
    {
      IBusCodingCompuInterval compuInterval = new BusCodingCompuInterval(
        getMinValueForNumber(sourceDataType), BusCodingInterval.BusCodingIntervalType.CLOSED,
        getMaxValueForNumber(sourceDataType), BusCodingInterval.BusCodingIntervalType.CLOSED, sourceDataType,
        BusCodingDataType.DOUBLE,
        value, convertedUnit);
      compuIntervals.Add(compuInterval);
      return true;
    }

    /// <summary>
    /// Same as the three-argument overload with an empty converted unit.
    /// </summary>
    public bool AddFactorOffset(double factor, double offset)
    {
      return AddFactorOffset(factor, offset, string.Empty);
    }

    /// <summary>
    /// Linear rule over the full source range with a DOUBLE result; factor and offset are handed to
    /// BusCodingCompuInterval as given.
    /// </summary>
    public bool AddFactorOffset(double factor, double offset, string convertedUnit)
    {
      IBusCodingCompuInterval compuInterval = new BusCodingCompuInterval(
        getMinValueForNumber(sourceDataType), BusCodingInterval.BusCodingIntervalType.CLOSED,
        getMaxValueForNumber(sourceDataType), BusCodingInterval.BusCodingIntervalType.CLOSED, sourceDataType,
        BusCodingDataType.DOUBLE,
        factor, offset, convertedUnit);
      compuIntervals.Add(compuInterval);
      return true;
    }

    public bool AddText(long key, string text)
    {
      return AddText(key, text, string.Empty);
    }

    /// <summary>
    /// Lower and upper limit are both key and both closed, so the interval covers just that one
    /// source value and converts it to text; AddText(3, "On") covers exactly 3.
    /// </summary>
    public bool AddText(long key, string text, string convertedUnit)
    {
      IBusCodingCompuInterval compuInterval = new BusCodingCompuInterval(key, BusCodingInterval.BusCodingIntervalType.CLOSED,
        key, BusCodingInterval.BusCodingIntervalType.CLOSED, sourceDataType,
        text, convertedUnit);
      compuIntervals.Add(compuInterval);
      return true;
    }

    /// <summary>
    /// Each Add*CompuInterval method takes explicit limits and open or closed kinds, types the
    /// limits by sourceDataType, appends to compuIntervals and returns the new interval. Because
    /// lookup is first match, an interval added later only applies where no earlier one contains
    /// the value.
    /// </summary>
    public IBusCodingCompuInterval AddIdenticalCompuInterval(object lowerLimit,
      BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType, object upperLimit,
      BusCodingInterval.BusCodingIntervalType upperLimitIntervalType, BusCodingDataType convertedDataType,
      string convertedUnit)
    {
      IBusCodingCompuInterval compuInterval = new BusCodingCompuInterval(lowerLimit, lowerLimitIntervalType, upperLimit,
        upperLimitIntervalType, sourceDataType, convertedDataType, convertedUnit);
      compuIntervals.Add(compuInterval);
      return compuInterval;
    }

    public IBusCodingCompuInterval AddConstCompuInterval(object lowerLimit,
      BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType, object upperLimit,
      BusCodingInterval.BusCodingIntervalType upperLimitIntervalType, object constant,
      BusCodingDataType convertedDataType, string convertedUnit)
    {
      IBusCodingCompuInterval compuInterval = new BusCodingCompuInterval(lowerLimit, lowerLimitIntervalType, upperLimit,
        upperLimitIntervalType, sourceDataType, convertedDataType, constant, convertedUnit);
      compuIntervals.Add(compuInterval);
      return compuInterval;
    }

    public IBusCodingCompuInterval AddLinearCompuInterval(object lowerLimit,
      BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType, object upperLimit,
      BusCodingInterval.BusCodingIntervalType upperLimitIntervalType, object factor, object offset,
      BusCodingDataType convertedDataType, string convertedUnit)
    {
      IBusCodingCompuInterval compuInterval = new BusCodingCompuInterval(lowerLimit, lowerLimitIntervalType, upperLimit,
        upperLimitIntervalType, sourceDataType, convertedDataType, factor, offset, convertedUnit);
      compuIntervals.Add(compuInterval);
      return compuInterval;
    }

    /// <summary>
    /// Rational rule built from numerator and denominator coefficient lists, handed unchanged to
    /// BusCodingCompuInterval.
    /// </summary>
    public IBusCodingCompuInterval AddPolyCompuInterval(object lowerLimit,
      BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType, object upperLimit,
      BusCodingInterval.BusCodingIntervalType upperLimitIntervalType, List<object> numeratorCoeffs,
      List<object> denominatorCoeffs, BusCodingDataType convertedDataType, string convertedUnit)
    {
      IBusCodingCompuInterval compuInterval = new BusCodingCompuInterval(lowerLimit, lowerLimitIntervalType, upperLimit,
        upperLimitIntervalType, sourceDataType, convertedDataType, numeratorCoeffs, denominatorCoeffs, convertedUnit);
      compuIntervals.Add(compuInterval);

      return compuInterval;
    }


    public IBusCodingCompuInterval AddTextCompuInterval(object lowerLimit,
      BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType, object upperLimit,
      BusCodingInterval.BusCodingIntervalType upperLimitIntervalType, string text, string convertedUnit)
    {
      IBusCodingCompuInterval compuInterval = new BusCodingCompuInterval(lowerLimit, lowerLimitIntervalType, upperLimit,
        upperLimitIntervalType, sourceDataType, text, convertedUnit);
      compuIntervals.Add(compuInterval);
      return compuInterval;
    }

    /// <summary>
    /// Validity range for decoded source values, typed by sourceDataType.
    /// </summary>
    public IBusCodingInterval AddSourceInterval(object lowerLimit,
      BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType, object upperLimit,
      BusCodingInterval.BusCodingIntervalType upperLimitIntervalType,
      BusCodingInterval.BusCodingValidity validity)
    {
      IBusCodingInterval interval = new BusCodingInterval(lowerLimit, lowerLimitIntervalType, upperLimit,
        upperLimitIntervalType, sourceDataType, validity);
      sourceIntervals.Add(interval);
      return interval;
    }

    /// <summary>
    /// Validity range for converted values; unlike the compu intervals, its limits are typed by the
    /// given convertedDataType.
    /// </summary>
    public IBusCodingInterval AddConvertedInterval(object lowerLimit,
      BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType, object upperLimit,
      BusCodingInterval.BusCodingIntervalType upperLimitIntervalType,
      BusCodingInterval.BusCodingValidity validity, BusCodingDataType convertedDataType)
    {
      IBusCodingInterval interval = new BusCodingInterval(lowerLimit, lowerLimitIntervalType, upperLimit,
        upperLimitIntervalType, convertedDataType, validity);
      convertedIntervals.Add(interval);
      return interval;
    }

    /// <summary>
    /// Collects a result from every compu interval containing the value, in insertion order, so
    /// overlapping intervals give several results and no match gives an empty list.
    /// </summary>
    public List<object> ConvertedValues(object sourceValue)
    {
      List<object> convertedValues = new List<object>();
      foreach (IBusCodingCompuInterval ci in compuIntervals)
      {
        if (ci.SourceIsInCompuInterval(sourceValue))
        {
          convertedValues.Add(ci.ConvertedValue(sourceValue));
        }
      }

      return convertedValues;
    }

    public List<object> ConvertedValues(byte[] sourceBytes)
    {
      object sourceValue = SourceValue(sourceBytes);
      return ConvertedValues(sourceValue);
    }

    /// <summary>
    /// The source interval is looked up on the decoded value and the converted interval on the
    /// converted value, each the first match or null. When no compu interval matches, the converted
    /// value is null and the converted intervals are still checked against that null.
    /// </summary>
    public object ConvertedValue(byte[] sourceBytes, out IBusCodingInterval activeSourceInterval,
      out IBusCodingInterval activeConvertedInterval)
    {
      activeSourceInterval = null;
      activeConvertedInterval = null;
      object sourceValue = SourceValue(sourceBytes);
      foreach (IBusCodingInterval i in sourceIntervals)
      {
        if (i.IsInInterval(sourceValue))
        {
          activeSourceInterval = i;
          break;
        }
      }

      object convertedValue = ConvertedValue(sourceValue);
      foreach (IBusCodingInterval i in convertedIntervals)
      {
        if (i.IsInInterval(convertedValue))
        {
          activeConvertedInterval = i;
          break;
        }
      }

      return convertedValue;
    }


    /// <summary>
    /// Same lookup as ConvertedValue(object, out) after decoding; both the result and
    /// activeInterval stay null when nothing matches.
    /// </summary>
    public object ConvertedValue(byte[] sourceBytes, out IBusCodingCompuInterval activeInterval)
    {
      object sourceValue = SourceValue(sourceBytes);
      return ConvertedValue(sourceValue, out activeInterval);
    }

    public object ConvertedValue(object sourceValue, out IBusCodingCompuInterval activeInterval)
    {
      object convertedValue = null;
      activeInterval = null;

      foreach (IBusCodingCompuInterval ci in compuIntervals)
      {
        if (ci.SourceIsInCompuInterval(sourceValue))
        {
          convertedValue = ci.ConvertedValue(sourceValue);
          activeInterval = ci;
          break;
        }
      }

      return convertedValue;
    }

    public object ConvertedValue(byte[] sourceBytes)
    {
      object sourceValue = SourceValue(sourceBytes);
      return ConvertedValue(sourceValue);
    }

    /// <summary>
    /// The first matching compu interval converts the value; the result is null when no interval
    /// contains it.
    /// </summary>
    public object ConvertedValue(object sourceValue)
    {
      object convertedValue = null;

      foreach (IBusCodingCompuInterval ci in compuIntervals)
      {
        if (ci.SourceIsInCompuInterval(sourceValue))
        {
          convertedValue = ci.ConvertedValue(sourceValue);
          break;
        }
      }

      return convertedValue;
    }

    /// <summary>
    /// Lowercase instance wrappers that pass straight through to CheckedCast and Cast.
    /// </summary>
    public object checkedCast(object value, BusCodingDataType targetDataType, out bool dataLoss)
    {
      return CheckedCast(value, targetDataType, out dataLoss);
    }

    public object cast(object value, BusCodingDataType targetDataType)
    {
      return Cast(value, targetDataType);
    }

    public BusCodingDataType SourceDataType => sourceDataType;
    public uint SourceBitLen => sourceBitLen;

    /// <summary>
    /// These groupings match the families used by MathTypeCompatibility, with BOOLEAN and TEXT each
    /// on their own.
    /// </summary>
    public bool SourceDataTypeIsText => sourceDataType == BusCodingDataType.TEXT;

    public bool SourceDataTypeIsBool => sourceDataType == BusCodingDataType.BOOLEAN;

    public bool SourceDataTypeIsFloat =>
      sourceDataType == BusCodingDataType.DOUBLE || sourceDataType == BusCodingDataType.SINGLE;

    public bool SourceDataTypeIsSignedInt =>
      sourceDataType == BusCodingDataType.SBYTE || sourceDataType == BusCodingDataType.INT16 ||
      sourceDataType == BusCodingDataType.INT32 || sourceDataType == BusCodingDataType.INT64;

    public bool SourceDataTypeIsUnsignedInt =>
      sourceDataType == BusCodingDataType.BYTE || sourceDataType == BusCodingDataType.UINT16 ||
      sourceDataType == BusCodingDataType.UINT32 || sourceDataType == BusCodingDataType.UINT64;

    public string SourceUnit => sourceUnit;


    /// <summary>
    /// Maps the exact runtime type of a boxed value to a data type without widening, so a boxed int
    /// is INT32 even if it fits a byte, and null, char or decimal give NONE.
    /// </summary>
    public static BusCodingDataType getType(object value)
    {
      if (value is string)
      {
        return BusCodingDataType.TEXT;
      }

      if (value is bool)
      {
        return BusCodingDataType.BOOLEAN;
      }

      if (value is double)
      {
        return BusCodingDataType.DOUBLE;
      }

      if (value is float)
      {
        return BusCodingDataType.SINGLE;
      }

      if (value is ulong)
      {
        return BusCodingDataType.UINT64;
      }

      if (value is uint)
      {
        return BusCodingDataType.UINT32;
      }

      if (value is ushort)
      {
        return BusCodingDataType.UINT16;
      }

      if (value is byte)
      {
        return BusCodingDataType.BYTE;
      }

      if (value is long)
      {
        return BusCodingDataType.INT64;
      }

      if (value is int)
      {
        return BusCodingDataType.INT32;
      }

      if (value is short)
      {
        return BusCodingDataType.INT16;
      }

      if (value is sbyte)
      {
        return BusCodingDataType.SBYTE;
      }

      return BusCodingDataType.NONE;
    }

    /// <summary>
    /// Upper limit used by the full-range Add* methods; BOOLEAN maps to true, while TEXT and NONE
    /// map to null.
    /// </summary>
    public static object getMaxValueForNumber(BusCodingDataType theType)
    {
      switch (theType)
      {
        case BusCodingDataType.BOOLEAN:
          return true;
        case BusCodingDataType.DOUBLE:
          return Double.MaxValue;
        case BusCodingDataType.SINGLE:
          return Single.MaxValue;
        case BusCodingDataType.UINT64:
          return UInt64.MaxValue;
        case BusCodingDataType.UINT32:
          return UInt32.MaxValue;
        case BusCodingDataType.UINT16:
          return UInt16.MaxValue;
        case BusCodingDataType.BYTE:
          return Byte.MaxValue;
        case BusCodingDataType.INT64:
          return Int64.MaxValue;
        case BusCodingDataType.INT32:
          return Int32.MaxValue;
        case BusCodingDataType.INT16:
          return Int16.MaxValue;
        case BusCodingDataType.SBYTE:
          return SByte.MaxValue;
      }

      return null;
    }

    /// <summary>
    /// Lower counterpart of getMaxValueForNumber; for DOUBLE and SINGLE this is the most negative
    /// finite value, not the smallest positive one.
    /// </summary>
    public static object getMinValueForNumber(BusCodingDataType theType)
    {
      switch (theType)
      {
        case BusCodingDataType.BOOLEAN:
          return false;
        case BusCodingDataType.DOUBLE:
          return Double.MinValue;
        case BusCodingDataType.SINGLE:
          return Single.MinValue;
        case BusCodingDataType.UINT64:
          return UInt64.MinValue;
        case BusCodingDataType.UINT32:
          return UInt32.MinValue;
        case BusCodingDataType.UINT16:
          return UInt16.MinValue;
        case BusCodingDataType.BYTE:
          return Byte.MinValue;
        case BusCodingDataType.INT64:
          return Int64.MinValue;
        case BusCodingDataType.INT32:
          return Int32.MinValue;
        case BusCodingDataType.INT16:
          return Int16.MinValue;
        case BusCodingDataType.SBYTE:
          return SByte.MinValue;
      }

      return null;
    }

    /// <summary>
    /// True only when both types are in the same family: floating (DOUBLE, SINGLE), unsigned
    /// integers or signed integers. BOOLEAN, TEXT and NONE are never compatible, not even with
    /// themselves, and INT32 with UINT32 also fails.
    /// </summary>
    public static bool MathTypeCompatibility(BusCodingDataType type1, BusCodingDataType type2)
    {
      switch (type1)
      {
        case BusCodingDataType.DOUBLE:
        case BusCodingDataType.SINGLE:
          if (type2 == BusCodingDataType.DOUBLE || type2 == BusCodingDataType.SINGLE)
          {
            return true;
          }

          return false;
        case BusCodingDataType.UINT64:
        case BusCodingDataType.UINT32:
        case BusCodingDataType.UINT16:
        case BusCodingDataType.BYTE:
          if (type2 == BusCodingDataType.UINT64 || type2 == BusCodingDataType.UINT32 ||
              type2 == BusCodingDataType.UINT16 || type2 == BusCodingDataType.BYTE)
          {
            return true;
          }

          return false;
        case BusCodingDataType.INT64:
        case BusCodingDataType.INT32:
        case BusCodingDataType.INT16:
        case BusCodingDataType.SBYTE:
          if (type2 == BusCodingDataType.INT64 || type2 == BusCodingDataType.INT32 || type2 == BusCodingDataType.INT16 ||
              type2 == BusCodingDataType.SBYTE)
          {
            return true;
          }

          return false;
      }

      return false;
    }

    /// <summary>
    /// Returns false with error set when the types are incompatible, for example an int against a
    /// uint or either value null; two strings are the only non-numeric pair let through.
    /// </summary>
    public static bool Greater(object val1, object val2, out bool error)
    {
      error = false;
      BusCodingDataType type1 = getType(val1);
      BusCodingDataType type2 = getType(val2);

      if ((type1 == type2) && (type1 == BusCodingDataType.TEXT))
      {
        error = false; // OK...allowed to compare two string values
      }
      else if (!MathTypeCompatibility(type1, type2))
      {
        error = true;
        return false;
      }

      // The comparison runs in val1's type: floats compare as double unless val1 is a float,
      // integers widen to ulong or long. Greater(1.5f, 1.0) casts 1.0 to float and compares 1.5f >
      // 1.0f.
      switch (type1)
      {
        case BusCodingDataType.DOUBLE:
          {
            double v1 = (double)CastInternal(val1, BusCodingDataType.DOUBLE);
            double v2 = (double)CastInternal(val2, BusCodingDataType.DOUBLE);
            return v1 > v2;
          }
        case BusCodingDataType.SINGLE:
          {
            float v1 = (float)CastInternal(val1, BusCodingDataType.SINGLE);
            float v2 = (float)CastInternal(val2, BusCodingDataType.SINGLE);
            return v1 > v2;
          }
        case BusCodingDataType.UINT64:
        case BusCodingDataType.UINT32:
        case BusCodingDataType.UINT16:
        case BusCodingDataType.BYTE:
          {
            ulong v1 = (ulong)CastInternal(val1, BusCodingDataType.UINT64);
            ulong v2 = (ulong)CastInternal(val2, BusCodingDataType.UINT64);
            return v1 > v2;
          }
        case BusCodingDataType.INT64:
        case BusCodingDataType.INT32:
        case BusCodingDataType.INT16:
        case BusCodingDataType.SBYTE:
          {
            long v1 = (long)CastInternal(val1, BusCodingDataType.INT64);
            long v2 = (long)CastInternal(val2, BusCodingDataType.INT64);
            return v1 > v2;
          }
        // Strings compare by ordinal character codes, so "a" (97) is greater than "B" (66).
        case BusCodingDataType.TEXT:
          {
            string v1 = (string)CastInternal(val1, BusCodingDataType.TEXT);
            string v2 = (string)CastInternal(val2, BusCodingDataType.TEXT);
            return string.CompareOrdinal(v1, v2) > 0;
          }
      }

      error = true;
      return false;
    }

    /// <summary>
    /// Same type rules as Greater with the opposite comparison; equal values give false in both.
    /// </summary>
    public static bool Smaller(object val1, object val2, out bool error)
    {
      error = false;

      BusCodingDataType type1 = getType(val1);
      BusCodingDataType type2 = getType(val2);

      if ((type1 == type2) && (type1 == BusCodingDataType.TEXT))
      {
        error = false; // OK...allowed to compare two string values
      }
      else if (!MathTypeCompatibility(type1, type2))
      {
        error = true;
        return false;
      }

      switch (type1)
      {
        case BusCodingDataType.DOUBLE:
          {
            double v1 = (double)CastInternal(val1, BusCodingDataType.DOUBLE);
            double v2 = (double)CastInternal(val2, BusCodingDataType.DOUBLE);
            return v1 < v2;
          }
        case BusCodingDataType.SINGLE:
          {
            float v1 = (float)CastInternal(val1, BusCodingDataType.SINGLE);
            float v2 = (float)CastInternal(val2, BusCodingDataType.SINGLE);
            return v1 < v2;
          }
        case BusCodingDataType.UINT64:
        case BusCodingDataType.UINT32:
        case BusCodingDataType.UINT16:
        case BusCodingDataType.BYTE:
          {
            ulong v1 = (ulong)CastInternal(val1, BusCodingDataType.UINT64);
            ulong v2 = (ulong)CastInternal(val2, BusCodingDataType.UINT64);
            return v1 < v2;
          }
        case BusCodingDataType.INT64:
        case BusCodingDataType.INT32:
        case BusCodingDataType.INT16:
        case BusCodingDataType.SBYTE:
          {
            long v1 = (long)CastInternal(val1, BusCodingDataType.INT64);
            long v2 = (long)CastInternal(val2, BusCodingDataType.INT64);
            return v1 < v2;
          }
        case BusCodingDataType.TEXT:
          {
            string v1 = (string)CastInternal(val1, BusCodingDataType.TEXT);
            string v2 = (string)CastInternal(val2, BusCodingDataType.TEXT);
            return string.CompareOrdinal(v1, v2) < 0;
          }
      }

      error = true;
      return false;
    }

    /// <summary>
    /// Same type rules as Greater and Smaller.
    /// </summary>
    public static bool Equal(object val1, object val2, out bool error)
    {
      error = false;

      BusCodingDataType type1 = getType(val1);
      BusCodingDataType type2 = getType(val2);

      if ((type1 == type2) && (type1 == BusCodingDataType.TEXT))
      {
        error = false; // OK...allowed to compare two string values
      }
      else if (!MathTypeCompatibility(type1, type2))
      {
        error = true;
        return false;
      }

      switch (type1)
      {
        case BusCodingDataType.DOUBLE:
          {
            double v1 = (double)CastInternal(val1, BusCodingDataType.DOUBLE);
            double v2 = (double)CastInternal(val2, BusCodingDataType.DOUBLE);
            // double.Epsilon is the smallest positive double, so this holds only when the
            // difference is exactly zero, and NaN never compares equal here.
            return Math.Abs(v1 - v2) < double.Epsilon;
          }
        case BusCodingDataType.SINGLE:
          {
            float v1 = (float)CastInternal(val1, BusCodingDataType.SINGLE);
            float v2 = (float)CastInternal(val2, BusCodingDataType.SINGLE);
            return Math.Abs(v1 - v2) < float.Epsilon;
          }
        case BusCodingDataType.UINT64:
        case BusCodingDataType.UINT32:
        case BusCodingDataType.UINT16:
        case BusCodingDataType.BYTE:
          {
            ulong v1 = (ulong)CastInternal(val1, BusCodingDataType.UINT64);
            ulong v2 = (ulong)CastInternal(val2, BusCodingDataType.UINT64);
            return v1 == v2;
          }
        case BusCodingDataType.INT64:
        case BusCodingDataType.INT32:
        case BusCodingDataType.INT16:
        case BusCodingDataType.SBYTE:
          {
            long v1 = (long)CastInternal(val1, BusCodingDataType.INT64);
            long v2 = (long)CastInternal(val2, BusCodingDataType.INT64);
            return v1 == v2;
          }
        case BusCodingDataType.TEXT:
          {
            string v1 = (string)CastInternal(val1, BusCodingDataType.TEXT);
            string v2 = (string)CastInternal(val2, BusCodingDataType.TEXT);
            return string.CompareOrdinal(v1, v2) == 0;
          }
      }

      error = true;
      return false;
    }

    /// <summary>
    /// Adds two values of one numeric family, rejecting TEXT, BOOLEAN and null with error set and a
    /// null result. The sum is computed as double, ulong or long and then passed to CastInternal
    /// with val1's type, so Plus((byte)200, (ushort)10) sums 210 as ulong and narrows it with BYTE.
    /// </summary>
    public static object Plus(object val1, object val2, out bool error)
    {
      error = false;

      BusCodingDataType type1 = getType(val1);
      BusCodingDataType type2 = getType(val2);

      if (!MathTypeCompatibility(type1, type2))
      {
        error = true;
        return null;
      }

      switch (type1)
      {
        // SINGLE operands are summed as double and only then converted back to SINGLE.
        case BusCodingDataType.DOUBLE:
        case BusCodingDataType.SINGLE:
          {
            double v1 = (double)CastInternal(val1, BusCodingDataType.DOUBLE);
            double v2 = (double)CastInternal(val2, BusCodingDataType.DOUBLE);
            return CastInternal(v1 + v2, type1);
          }
        case BusCodingDataType.UINT64:
        case BusCodingDataType.UINT32:
        case BusCodingDataType.UINT16:
        case BusCodingDataType.BYTE:
          {
            ulong v1 = (ulong)CastInternal(val1, BusCodingDataType.UINT64);
            ulong v2 = (ulong)CastInternal(val2, BusCodingDataType.UINT64);
            return CastInternal(v1 + v2, type1);
          }
        case BusCodingDataType.INT64:
        case BusCodingDataType.INT32:
        case BusCodingDataType.INT16:
        case BusCodingDataType.SBYTE:
          {
            long v1 = (long)CastInternal(val1, BusCodingDataType.INT64);
            long v2 = (long)CastInternal(val2, BusCodingDataType.INT64);
            return CastInternal(v1 + v2, type1);
          }
      }

      error = true;
      return null;
    }
  }
}
