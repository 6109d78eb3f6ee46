using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    /// <summary>
    /// One reusable container that may hold CAN/LIN, Ethernet, event or statistic data; check the
    /// Contains members before reading a specific container.
    /// </summary>
    public interface IGenericLogFileLineContainer: ICommonLogFileLineData, ICANLINLogFileLineData
    {
        bool ContainsBusData(BusType busType);

        bool ContainsEventData { get; }
        bool ContainsAnonymousEventData { get; }

        bool ContainsStatisticData(LogFileBusType busType);
        bool ContainsStatisticData();

        IBusStatisticValueModel GetStatisticContainer();

        ILogFileLineContainer CanLinContainer { get; }
        ETHDatagram EthDatagram { get; }
        torneTec.BusNavigator.Internal.IMonitoringEvent EventContainer { get; }
        Monitor.BusStatistic.Can.BusStatisticValueModelCan StatisticContainerCan { get; }
        Monitor.BusStatistic.Lin.BusStatisticValueModelLin StatisticContainerLin { get; }
        object AsDatagram();

        /// <summary>
        /// Initialize the frame count with zero. This is reset value, which is used
        /// when the container is going to be reused
        /// </summary>
        void InitFrameCount();
    }
}
