/*
 * Internal ring buffer contract: add one or many items, clear, and read the contents as a sequence
 * or as a List.
 */
using System.Collections.Generic;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Helpers
{
    internal interface ICircularBuffer<T>
    {
        void Add(T t);
        void AddRange(IEnumerable<T> items);
        void Clear();

        IEnumerable<T> AsEnumerable();
        List<T> ToList();
    }
}
