/*
 * Exposes a monitored CAN frame as its datagram, bus status and frame kind.
 */
using torneTec.BusNavigator.Monitoring.DataService.Data;

namespace torneTec.BusNavigator.Monitoring
{
    public interface ICanMonitoringFrame
    {
        CANDatagram AsDatagram { get; }
        BusStatus CANBusStatus { get; }
        CANFrameType FrameType { get; }
    }
}
