/*
 * Formats a double with exactly seven decimals and a period, so 0.5 becomes "0.5000000" in every
 * culture.
 */
using System.Globalization;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.ValueToStringConverters
{
    internal class DoubleToStringConverter: IValueToStringConverter<double> 
    {
        public string ToString(double value) 
        {
            return value.ToString("F7", CultureInfo.InvariantCulture);
        }
    }
}
