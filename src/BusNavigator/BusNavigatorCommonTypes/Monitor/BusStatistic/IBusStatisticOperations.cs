/*
 * A single operation, Refresh, which statistic bindings inherit through IBusStatisticBinding.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic
{
    public interface IBusStatisticOperations
    {
        void Refresh();
    }
}
