/*
 * Creates a bus statistic controller; the buffer capacity is passed unchanged to the
 * BusStatisticController constructor.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Can;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Lin;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Factory
{
    public class BusStatisticControllerFactory
    {
        public IBusStatisticController CreateBusStatisticController(int bufferCapacity)
        {
            return new BusStatisticController(bufferCapacity);
        }
    }
}
