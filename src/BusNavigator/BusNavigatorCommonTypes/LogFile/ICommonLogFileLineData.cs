/*
 * Bus-independent part of a log line: bus type, timing values, payload, frame ID, direction,
 * length and text renderings of the line. Payload and the text properties are read-only, and the
 * ASC text comes from a method that takes a SyncTime flag and a LogFileVersion.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    public interface ICommonLogFileLineData
    {
        LogFileBusType BusType { get; set; }

        /// <summary>
        /// Current Time in Replay/Log with no deviation
        /// </summary>
        double ApplicationTime { get; set; }
        double SyncTime {get; set;}
        double DeltaTime { get; set; }
        double DeltaTimeLastFrame { get; set; }

        byte[] Payload { get; }

        int FrameID { get; set; }
        bool DirectionRx { get; set; }
        uint DataLength { get; set; }

        string LogFileLine { get; }
        string LogFileLineV20 { get; }
        string LogFileLineV30 { get; }
        string LogFileLineASC(bool useSyncTime, LogFileVersion version);
    }
}
