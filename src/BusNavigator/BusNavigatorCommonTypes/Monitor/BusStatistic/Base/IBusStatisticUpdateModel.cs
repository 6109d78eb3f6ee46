/*
 * Input for a statistic update: a target time and the total frame count.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base
{
    public interface IBusStatisticUpdateModel
    {
        double TargetTime { get;  }
        uint GetTotalFrameCount();
    }
}
