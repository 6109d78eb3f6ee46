// Stands in for the host application's internal interfaces and enums (namespace torneTec.BusNavigator.Internal).
using System;
using System.Collections;

namespace torneTec.BusNavigator.Internal
{
    /// <summary>An entry ordered by its time stamp.</summary>
    public interface ITimeStamp
    {
        double TimeStamp { get; }
        object Item { get; }
    }

    /// <summary>A list of time-stamped entries kept in time order.</summary>
    public interface ITimeSortedLinkedList : IEnumerable
    {
        void Add(ITimeStamp newItem);
        int Count { get; }
        void Clear();
        ITimeSortedLinkedList Copy();
        ITimeSortedLinkedList Remove(double aTimeLimit);
    }

    public interface IMonitoringConfigurationProvider { }

    /// <summary>Severity of a message of the error-message service.</summary>
    public enum Severity { Info, Warning, Error, INFO = Info, WARNING = Warning, ERROR = Error }

    /// <summary>Buttons of a message dialog.</summary>
    public enum DialogFormat { Plain }

    /// <summary>The button a user chose in a message dialog.</summary>
    public enum DialogResultCode { None }

    /// <summary>A message built step by step and committed later.</summary>
    public interface IBnError { }

    /// <summary>Three-way filter flag (no value is named here).</summary>
    public enum TriState { }

    /// <summary>Kind of a monitoring event. PCAPNG files store the numbers, so they stay fixed.</summary>
    public enum MonitoringEventType
    {
        Unknown = 0,
        MeasurementStart = 1,
        MeasurementStop = 2,
        MonitorCreate = 3,
        MonitorStart = 4,
        MonitorStop = 5,
        SyncStart = 6,
        SyncStop = 7,
        /// <summary>Start of a PCAPNG section.</summary>
        Start = 8,
        /// <summary>End of a PCAPNG section.</summary>
        Stop = 9,
    }

    /// <summary>A monitoring event (measurement, monitor, sync or section start/stop) and its log-file lines.</summary>
    public interface IMonitoringEvent
    {
        MonitoringEventType EventType { get; }
        double OnlineTimestamp { get; }
        DateTime OnlineDateTime { get; }
        double TargetTime { get; }
        long EventPerfT { get; }
        string PlatformTypeDescription { get; }
        string LogFileLineASC { get; }
        string LogFileLineV20 { get; }
    }
}
