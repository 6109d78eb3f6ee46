/*
 * Turns a raw bus status byte into text by casting it to BusStatus and using that value's display
 * string.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Extensions;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.ValueToStringConverters
{
    internal class BusStatusToStringConverter : IValueToStringConverter<byte>
    {
        public string ToString(byte value)
        {
            return ((BusStatus)value).GetDisplayString();
        }
    }
}
