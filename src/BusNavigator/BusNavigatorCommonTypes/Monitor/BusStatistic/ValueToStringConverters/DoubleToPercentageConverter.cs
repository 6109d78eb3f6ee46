/*
 * Shows a percent figure such as 12.5 as "12.50 %": P2 multiplies by 100 again, so the value is
 * divided first.
 */
using System.Globalization;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.ValueToStringConverters
{
    internal class DoubleToPercentageConverter : IValueToStringConverter<double>
    {
        public string ToString(double value)
        {
            return (value / 100).ToString("P2", CultureInfo.InvariantCulture);
        }
    }
}
