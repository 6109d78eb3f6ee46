namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Helpers
{
    internal static class SearchHelper
    {
        /// <summary>
        /// Returns the exact match or the next smaller item; a key before the first item returns the
        /// first, a key beyond the end the last. The list must be sorted by the same comparer.
        /// </summary>
        public static T BinarySearch<T>(List<T> items, T itemToSearch, IComparer<T> comparer)
        {
            int index = items.BinarySearch(itemToSearch, comparer);
            if (index < 0)
            {
                index = ~index - 1;
            }

            return items[Math.Max(0, Math.Min(index, items.Count - 1))];
        }

        public static T BinarySearchBoundsFirst<T>(List<T> items, T itemToSearch, IComparer<T> comparer)
        {
            if (items == null || items.Count == 0)
            {
                throw new InvalidOperationException("The list contains no elements.");
            }

            // Keys at or before the first item return the first, and keys at or after the last
            // return the last, so a search never runs past either end.
            if (comparer.Compare(items.First(), itemToSearch) >= 0)
            {
                return items.First();
            }

            if (comparer.Compare(items.Last(), itemToSearch) <= 0)
            {
                return items.Last();
            }

            return BinarySearch(items, itemToSearch, comparer);
        }
    }
}
