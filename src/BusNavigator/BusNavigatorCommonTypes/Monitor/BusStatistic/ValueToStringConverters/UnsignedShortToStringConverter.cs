/*
 * Formats a ushort as plain digits without group separators, the same in every culture; 1234 stays
 * "1234".
 */
using System;
using System.Globalization;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.ValueToStringConverters
{
    internal class UnsignedShortToStringConverter : IValueToStringConverter<UInt16>
    {
        public string ToString(UInt16 value)
        {
            return value.ToString("D", CultureInfo.InvariantCulture);
        }
    }
}
