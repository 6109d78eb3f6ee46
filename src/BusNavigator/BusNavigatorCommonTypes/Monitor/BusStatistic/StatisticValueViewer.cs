/*
 * Presents one statistic value as display strings for binding. Each Refresh calls the getter,
 * turns the value, minimum and maximum into text with the given converter and raises
 * PropertyChanged. Because the getter is called again on every Refresh, the viewer follows
 * whatever statistic the source holds at that time, including one replaced by a newer model.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using torneTec.BusNavigator.BusNavigatorCommonTypes.Extensions;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.ValueToStringConverters;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Properties;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic
{
    internal class StatisticValueViewer<T> : IBusStatisticBinding<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        private readonly IValueToStringConverter<T> valueToStringConverter;
        private readonly Func<IStatisticValue<T>> statisticValueGetter;

        public event PropertyChangedEventHandler PropertyChanged;

        public StatisticValueViewer(Func<IStatisticValue<T>> statisticValueFunc, IValueToStringConverter<T> valueToString)
        {
            this.statisticValueGetter = statisticValueFunc;
            this.valueToStringConverter = valueToString;
            // Fills the strings at construction; no handler can be attached yet, so the raised
            // event reaches nobody.
            this.Refresh();
        }


        #region IBusStatisticBinding<T>

        public string Type { get; private set; }

        public string Value { get; private set; }

        public string Min { get; private set; }

        public string Max { get; private set; }

        public void Refresh()
        {
            setValues(this.statisticValueGetter());
        }
        #endregion IBusStatisticBinding<T>
        
        
        private void setValues(IStatisticValue<T> statisticValue)
        {
            // A null statistic keeps the previous strings and raises no event; until a non-null
            // value arrives, all four stay null.
            if (statisticValue == null)
            {
                return;
            }

            this.Type = statisticValue.StatisticType.GetDisplayStringFromResource(Resource.ResourceManager);
            this.Value = statisticValue.Value.HasValue ? this.valueToStringConverter.ToString(statisticValue.Value.Value) : Resource.StatisticValueViewer_NotAvailable;
            this.Min = statisticValue.Min.HasValue ? this.valueToStringConverter.ToString(statisticValue.Min.Value) : Resource.StatisticValueViewer_NotAvailable;
            this.Max = statisticValue.Max.HasValue ? this.valueToStringConverter.ToString(statisticValue.Max.Value) : Resource.StatisticValueViewer_NotAvailable;
            // A null property name tells listeners that all properties changed, so one event
            // covers all four strings.
            this.OnPropertyChanged(null);
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
