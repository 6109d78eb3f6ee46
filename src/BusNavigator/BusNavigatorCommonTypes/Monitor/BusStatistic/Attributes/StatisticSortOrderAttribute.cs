/*
 * Declares a property attribute carrying one byte sort order, allowed once per property.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    internal class StatisticSortOrderAttribute : Attribute
    {
        /// <summary>
        /// Being a byte, the value ranges from 0 to 255 and is stored unchecked.
        /// </summary>
        public byte SortOrder { get; }

        public StatisticSortOrderAttribute(byte sortOrder)
        {
            this.SortOrder = sortOrder;
        }
    }
}
