/*
 * Display binding for one statistic: type, value, min and max as strings, with change notification
 * and a Refresh operation.
 */
using System;
using System.ComponentModel;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic
{
    public interface IBusStatisticBinding: INotifyPropertyChanged, IBusStatisticOperations
    {
        string Type { get; }
        string Value { get; }
        string Min { get; }
        string Max { get; }
    }
}
