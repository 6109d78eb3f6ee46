/*
 * Implements the statistic model interface with only a settable double timestamp statistic.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base
{
    internal class BusStatisticValueModel : IBusStatisticValueModel
    {
        public IStatisticValue<double> Timestamp { get; set; }
    }
}
