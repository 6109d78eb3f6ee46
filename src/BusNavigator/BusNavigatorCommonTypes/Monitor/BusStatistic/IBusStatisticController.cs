/*
 * Controls bus statistics: it holds the display bindings and the recorded statistic frames. It
 * adds a frame for a target time, loads frames from a log file, and shows statistics for the
 * latest point or for a given time. Configure and reconfigure take a LogFileBusType and return
 * bool, and IsPaused can be set.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base;
using System.Collections.Generic;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic
{
    public interface IBusStatisticController
    {
        IReadOnlyList<IBusStatisticBinding> BindingValues { get; }
        bool IsPaused { get; set; }

        IReadOnlyList<IBusStatisticValueModel> StatisticFrames { get; }
        bool AddStatisticFrame(double targetTime, IBusStatisticUpdateModel updateModel, out IBusStatisticValueModel resultingStatisticFrame);

        bool ConfigureIfNeeded(LogFileBusType busType);
        void LoadFromLogfile(IEnumerable<IBusStatisticValueModel> statisticFrames);
        bool ReconfigureIfNeeded(LogFileBusType busType);
        void Reset();
        void ShowLatestStatistics();
        void ShowStatisticsAtTimestamp(double targetTime);
    }
}
