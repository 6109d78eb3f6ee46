/*
 * Exposes a monitored LIN frame: datagram, checksum and its kind, the FrameStatus value beside
 * separate booleans for checksum validity, slave response, data loss and framing, and the event
 * with its detail.
 */
using torneTec.BusNavigator.Monitoring.DataService.Data;

namespace torneTec.BusNavigator.Monitoring
{
    public interface ILinMonitoringFrame
    {
        LINDatagram AsDatagram { get; }
        LINFrameType FrameType { get; }
        ushort LINChecksum { get; }
        bool LINChecksumEnhanced { get; }
        FrameStatus LINFrameStatus { get; }
        bool LINChecksumValid { get; }
        bool LINSlaveNotResponding { get; }
        bool LINDataLost { get; }
        bool LINFramingError { get; }
        EventID LINEventID { get; }
        EventIDDetail LINEventIDDetail { get; }
    }
}
