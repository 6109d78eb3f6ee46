namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic
{
    /// <summary>
    /// A binding over a statistic value of type T.
    /// </summary>
    public interface IBusStatisticBinding<T> : IBusStatisticBinding
    {
    }
}
