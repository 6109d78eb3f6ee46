/*
 * Defines the bus-independent view of a monitored frame: timestamps, bus and frame IDs, direction,
 * DLC, payload and an untyped datagram, plus a check against pass and block filter lists.
 */
using torneTec.BusNavigator.Internal;
using torneTec.BusNavigator.Monitoring.DataService.Data;
using System;
using System.Collections.Generic;

namespace torneTec.BusNavigator.Monitoring
{
    public interface IMonitoringFrame : ITimeStamp
    {
        double ApplicationTimestamp { get; }
        UInt32 BusID { get; }
        double DeltaTime { get; set; }
        Direction Direction { get; }
        UInt16 DLC { get; }
        Int32 FrameID { get; }
        double OnlineTimestamp { get; set; }
        bool passesFilters(List<IBusFrameFilter> passFilters, List<IBusFrameFilter> blockFilters);
        Byte[] Payload { get; }
        string UniqueID { get; }
        object AsDatagram { get; }
    }
}
