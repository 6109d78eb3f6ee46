/*
 * Formats a ulong as plain digits without group separators, the same in every culture; 1234 stays
 * "1234".
 */
using System;
using System.Globalization;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.ValueToStringConverters
{
    internal class UnsignedLongToStringConverter : IValueToStringConverter<UInt64>
    {
        public string ToString(UInt64 value)
        {
            return value.ToString("D", CultureInfo.InvariantCulture);
        }
    }
}
