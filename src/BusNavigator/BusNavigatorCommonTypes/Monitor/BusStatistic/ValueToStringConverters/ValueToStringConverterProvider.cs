/*
 * Keeps one shared instance per value converter, built on the first read of Value. Lazy's default
 * constructor creates at most one instance even when threads race on that first read. Sharing
 * works because none of the converters holds state.
 */
using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.ValueToStringConverters
{
    internal static class ValueToStringConverterProvider
    {
        public static Lazy<BusStatusToStringConverter> BusStatusToString { get; } 
            = new Lazy<BusStatusToStringConverter>();

        public static Lazy<DoubleToPercentageConverter> DoubleToPercentage { get; } 
            = new Lazy<DoubleToPercentageConverter>();

        public static Lazy<DoubleToStringConverter> DoubleToString { get; } 
            = new Lazy<DoubleToStringConverter>();

        public static Lazy<UnsignedIntToStringConverter> UIntToString { get; } 
            = new Lazy<UnsignedIntToStringConverter>();

        public static Lazy<UnsignedShortToStringConverter> UShortToString { get; } 
            = new Lazy<UnsignedShortToStringConverter>();

        public static Lazy<UnsignedLongToStringConverter> ULongToString { get; } 
            = new Lazy<UnsignedLongToStringConverter>();
    }
}
