/*
 * Internal contract that formats a value of type T as text.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.ValueToStringConverters
{
    internal interface IValueToStringConverter<T>
    {
        string ToString(T value);
    }
}
