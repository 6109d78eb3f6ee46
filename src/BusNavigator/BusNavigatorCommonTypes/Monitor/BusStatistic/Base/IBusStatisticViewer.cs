using System.Collections.Generic;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base
{
    /// <summary>
    /// Interface for classes displaying statistic infos
    /// </summary>
    internal interface IBusStatisticViewer
    {
        /// <summary>
        /// Bindings shown by this viewer, refreshed by Show.
        /// </summary>
        IEnumerable<IBusStatisticBinding> Bindings { get;  }

        /// <summary>
        /// Show the statistic values in the given model.
        /// </summary>
        /// <param name="statisticsModel"></param>
        void Show(IBusStatisticValueModel statisticsModel);
    }
}
