/*
 * Carries a property's value before and after a change to handlers of a change event.
 */
using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Interfaces
{
    public class PropertyValueChangedEventArgs<T> : EventArgs
    {
        public PropertyValueChangedEventArgs(T oldValue, T newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue { get; }

        public T NewValue { get; }
    }
}
