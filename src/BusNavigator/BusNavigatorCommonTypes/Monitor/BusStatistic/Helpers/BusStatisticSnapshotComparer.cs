/*
 * Orders statistic snapshots by timestamp, reading a missing timestamp as zero; x and y must not
 * be null, since Timestamp is read directly.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Helpers
{
    public class BusStatisticSnapshotComparer : IComparer<IBusStatisticValueModel>
    {
        public int Compare(IBusStatisticValueModel x, IBusStatisticValueModel y)
        {
            return (x.Timestamp.Value ?? 0).CompareTo(y.Timestamp.Value ?? 0);
        }
    }
}
