using System.Linq;
using System.Collections.Generic;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// The enums below are settings for how signal bit positions are counted and ordered in a
    /// frame.
    /// </summary>
    public enum FibexStartBitApproachType
    {
        FixedStartBit,
        FixedBitRange
    }

    public enum CANSignalType
    {
        NotDefined,
        Intel_Standard,
        Intel_Sequential,
        Motorola_Forward_LSB,
        Motorola_Forward_MSB,
        Motorola_Sequential,
        Motorola_Backward,
    }

    public enum BitCountingType
    {
        SawtoothLSB,
        SawtoothMSB,
        MonotoneLSB,
        MonotoneMSB
    }

    /// <summary>
    /// Contract for turning raw bus bytes into source values, and source values into converted
    /// physical values through computation blocks. The Add methods return false or an interval
    /// object.
    /// </summary>
    public interface IBusCoding
    {
        #region properties

        bool SourceDataTypeIsText { get; }
        bool SourceDataTypeIsBool { get; }
        bool SourceDataTypeIsFloat { get; }
        bool SourceDataTypeIsSignedInt { get; }
        bool SourceDataTypeIsUnsignedInt { get; }
        BusCoding.BusCodingDataType SourceDataType { get; }

        uint SourceBitLen { get; }

        /// <summary>
        /// the unit of the raw source value.
        /// usually can be derived from the physical (converted or 'normal') unit of attached identical conversions.
        /// </summary>
        string SourceUnit { get; }

        /// <summary>
        /// used for reporting and debugging.
        /// </summary>
        string Description { get; } 
        /// <summary>
        /// Holds the computation intervals added through the Add…CompuInterval methods.
        /// </summary>
        List<IBusCodingCompuInterval> CompuIntervals { get; }

        #endregion

        /// <summary>
        /// computation block type CompuIdentical.
        /// only valid if SourceDataType and convertedDataType and are of the same class, e.g. both are signed integers or float.
        /// </summary>
        bool AddIdentical(BusCoding.BusCodingDataType convertedDataType);

        /// <summary>
        /// computation block type CompuIdentical.
        /// only valid if SourceDataType and convertedDataType and are of the same class, e.g. both are signed integers or float.
        /// </summary>
        bool AddIdentical(BusCoding.BusCodingDataType convertedDataType, string convertedUnit);
        IBusCodingCompuInterval AddIdenticalCompuInterval(object lowerLimit, BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType, object upperLimit, BusCodingInterval.BusCodingIntervalType upperLimitIntervalType, BusCoding.BusCodingDataType convertedDataType, string convertedUnit);

        /// <summary>
        /// computation block type CompuConst.
        /// only valid if SourceDataType and convertedDataType have the same class, e.g. both are signed integers or float.
        /// </summary>
        bool AddConst(double value, string convertedUnit);
        IBusCodingCompuInterval AddConstCompuInterval(object lowerLimit, BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType, object upperLimit, BusCodingInterval.BusCodingIntervalType upperLimitIntervalType, object constant, BusCoding.BusCodingDataType convertedDataType, string convertedUnit);

        /// <summary>
        /// computation block type TextTableEntry
        /// may be used only predecessor SourceDataType is one of (unsigned) char, integer, long.
        /// </summary>
        bool AddText(long value, string text);

        /// <summary>
        /// computation block type TextTableEntry
        /// may be used only if SourceDataType is one of (unsigned) char, integer, long.
        /// </summary>
        bool AddText(long value, string text, string convertedUnit);
        IBusCodingCompuInterval AddTextCompuInterval(object lowerLimit, BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType, object upperLimit, BusCodingInterval.BusCodingIntervalType upperLimitIntervalType, string text, string convertedUnit);

        /// <summary>
        /// computation block type Linear.
        /// only valid if SourceDataType is of class integer or float.
        /// </summary>
        bool AddFactorOffset(double factor, double offset);

        /// <summary>
        /// computation block type Linear.
        /// only valid if SourceDataType is of class integer or float.
        /// </summary>
        bool AddFactorOffset(double factor, double offset, string convertedUnit);
        IBusCodingCompuInterval AddLinearCompuInterval(object lowerLimit, BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType, object upperLimit, BusCodingInterval.BusCodingIntervalType upperLimitIntervalType, object factor, object offset, BusCoding.BusCodingDataType convertedDataType, string convertedUnit);

        /// <summary>
        /// Rational conversion built from numerator and denominator coefficient lists.
        /// </summary>
        IBusCodingCompuInterval AddPolyCompuInterval(object lowerLimit, BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType, object upperLimit, BusCodingInterval.BusCodingIntervalType upperLimitIntervalType, List<object> numeratorCoeffs, List<object> denominatorCoeffs, BusCoding.BusCodingDataType convertedDataType, string convertedUnit);

        /// <summary>
        /// interval for a single ASAM source value.
        /// </summary>
        IBusCodingInterval AddSourceInterval(object lowerLimit, BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType, object upperLimit, BusCodingInterval.BusCodingIntervalType upperLimitIntervalType, BusCodingInterval.BusCodingValidity validity);

        /// <summary>
        /// interval for the ASAM converted values independent of the CompuInterval.
        /// </summary>
        IBusCodingInterval AddConvertedInterval(object lowerLimit, BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType, object upperLimit, BusCodingInterval.BusCodingIntervalType upperLimitIntervalType, BusCodingInterval.BusCodingValidity validity, BusCoding.BusCodingDataType convertedDataType);

        /// <summary>
        /// returns the source value.
        /// </summary>
        object SourceValue(byte[] sourceBytes);

        /// <summary>
        /// returns the source value.
        /// </summary>
        /// <param name="activeSourceInterval">active interval of the BusCoding object.</param>
        object SourceValue(byte[] sourceBytes, out IBusCodingInterval activeSourceInterval);

        /// <summary>
        /// Reads bitLen bits of bytes as a value of dataType.
        /// </summary>
        object ToValue(byte[] bytes, BusCoding.BusCodingDataType dataType, uint bitLen);

        /// <summary>
        /// computes the converted value from the source value.
        /// </summary>
        object ConvertedValue(object sourceValue);

        /// <summary>
        /// computes the converted value from the source value attained from the sourceBytes.
        /// </summary>
        object ConvertedValue(byte[] sourceBytes);

        /// <summary>
        /// computes the converted value from the source value.
        /// </summary>
        object ConvertedValue(object sourceValue, out IBusCodingCompuInterval activeInterval);

        /// <summary>
        /// computes the converted value from the source value attained from the sourceBytes.
        /// </summary>
        object ConvertedValue(byte[] sourceBytes, out IBusCodingCompuInterval activeInterval);

        /// <summary>
        /// computes the converted value from the source value attained from the sourceBytes.
        /// </summary>
        object ConvertedValue(byte[] sourceBytes, out IBusCodingInterval activeSourceInterval, out IBusCodingInterval activeConvertedInterval);

        /// <summary>
        /// computes all converted values that correspond to the source value.
        /// </summary>
        List<object> ConvertedValues(object sourceValue);

        /// <summary>
        /// computes all converted values that correspond to the source value computed from the sourceBytes.
        /// </summary>
        List<object> ConvertedValues(byte[] sourceBytes);

        /// <summary>
        /// Converts from a BusCoding.IntType or BusCoding.UnsIntType to a byte field.
        /// Other source types are not supported.
        /// </summary>
        byte[] ToBytes(object value, BusCoding.BusCodingDataType dataType);

        object cast(object value, BusCoding.BusCodingDataType dataType);

        /// <summary>
        /// dataLoss reports whether the cast changed the value.
        /// </summary>
        object checkedCast(object value, BusCoding.BusCodingDataType targetDataType, out bool dataLoss);

        string DescriptionWithValues(object sourceValue);
    }
}
