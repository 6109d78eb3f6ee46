namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base
{
    /// <summary>
    /// Root interface for all statistic value models
    /// </summary>
    public interface IBusStatisticValueModel
    {
        /// <summary>
        /// Every statistic model carries a timestamp used to look frames up by time.
        /// </summary>
        IStatisticValue<double> Timestamp { get; set; }
    }
}
