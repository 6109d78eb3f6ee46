/*
 * Nullable value, min and max of a comparable struct statistic; SetValue's min and max default to
 * null, and GetUpdate returns an IStatisticValue.
 */
using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic
{
    public interface IStatisticValue<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        T? Max { get;  }
        T? Min { get; }
        BusStatisticType StatisticType { get; }
        T? Value { get;  }
        IStatisticValue<T> GetUpdate(T? updateValue);
        void SetValue(T? value, T? min = null, T? max = null);
        string ToString();
    }
}
