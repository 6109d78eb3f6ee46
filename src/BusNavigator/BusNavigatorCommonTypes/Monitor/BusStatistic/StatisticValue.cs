/*
 * Holds one typed bus statistic value with an optional running minimum and maximum. Updates never
 * change an instance: GetUpdate builds a new value whose Min and Max widen only when the matching
 * support flag is on.
 */
using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic;

internal class StatisticValue<T> : IStatisticValue<T>
    where T : struct, IComparable<T>, IEquatable<T>
{
    private readonly bool isMinSupported;
    private readonly bool isMaxSupported;

    public StatisticValue(BusStatisticType type, bool isMinSupported, bool isMaxSupported, T? value = default, T? min = default, T? max = default)
    {
        StatisticType = type;
        this.isMinSupported = isMinSupported;
        this.isMaxSupported = isMaxSupported;
        SetValue(value, min, max);
    }

    public void SetValue(T? value, T? min = default, T? max = default)
    {
        Value = value;
        Min = min;
        Max = max;
    }

    public BusStatisticType StatisticType { get; }

    public T? Value { get; private set; }

    public T? Min { get; private set; }

    public T? Max { get; private set; }

    /// <summary>
    /// Example: Min 3 and Max 9 with both flags on, update 2 gives Value 2, Min 2, Max 9. A null
    /// update gives Value null while Min and Max carry over.
    /// </summary>
    public IStatisticValue<T> GetUpdate(T? updateValue)
    {
        T? newValue = default;
        var newMin = Min;
        var newMax = Max;

        if (updateValue != null)
        {
            newValue = updateValue;

            // With the flag off, Min stays whatever was passed to the constructor, possibly null.
            if (isMinSupported && (Min == null || newValue.Value.CompareTo(Min.Value) < 0))
            {
                newMin = newValue;
            }

            if (isMaxSupported && (Max == null || newValue.Value.CompareTo(Max.Value) > 0))
            {
                newMax = newValue;
            }
        }

        return new StatisticValue<T>(StatisticType, isMinSupported, isMaxSupported, newValue, newMin, newMax);
    }

    public override string ToString()
    {
        return $"[{StatisticType}] Value={Value} Min={Min} Max={Max}";
    }
}
