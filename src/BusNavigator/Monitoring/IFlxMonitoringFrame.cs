/*
 * Exposes a monitored FlexRay frame: datagram, cycle count, channel, header CRC, startup, sync,
 * null and preamble flags, and a message status beside a flag for its support.
 */
using torneTec.BusNavigator.Monitoring.DataService.Data;

namespace torneTec.BusNavigator.Monitoring
{
    public interface IFlxMonitoringFrame
    {
        FLXDatagram AsDatagram { get; }
        byte CycleCount { get; }
        bool IsChannelA { get; }
        ushort HeaderCRC { get; }
        bool IsStartupFrame { get; }
        bool IsSyncFrame { get; }
        bool IsNullFrame { get; }
        bool IsPayloadPreambleSet { get; }
        bool IsMessageStatusSupported { get; }
        FLXMessageStatus MessageStatus { get; }
    }
}
