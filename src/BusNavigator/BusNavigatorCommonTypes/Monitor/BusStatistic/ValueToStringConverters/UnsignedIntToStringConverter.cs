/*
 * Formats a uint as plain digits without group separators, the same in every culture; 1234 stays
 * "1234".
 */
using System;
using System.Globalization;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.ValueToStringConverters
{
    internal class UnsignedIntToStringConverter : IValueToStringConverter<UInt32>
    {
        public string ToString(UInt32 value)
        {
            return value.ToString("D", CultureInfo.InvariantCulture);
        }
    }
}
