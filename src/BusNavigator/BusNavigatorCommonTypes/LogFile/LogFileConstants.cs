/*
 * Gathers the fixed values the log-file readers and writers share: the CSV column header row for
 * each format version, the key lists for section info, the column and line separators, file
 * extensions, a CAN FD length table and reserved frame IDs that mark records that are not ordinary
 * messages. Most values are static read-only, so they are shared by every caller.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;

public class LogFileConstants
{
    public static string LogFileHeaderV30
    {
        get
        {
            return "SyncTime,ApplicationTime,DeltaTime,ControllerID,MsgID,Dir,DataLen,Data,Type,DatabaseID";
        }
    }

    /// <summary>
    /// The LIN header is the V30 header with two columns added at the end, so the columns it shares
    /// with a CAN V30 line keep the same positions.
    /// </summary>
    public static string LinLogFileHeaderV30
    {
        get
        {
            return LogFileHeaderV30 + ",Checksum,Flags";
        }
    }

    public static string LogFileEventKeywordV20_V30
    {
        get
        {
            return "EVENT";
        }
    }

    /// <summary>
    /// This property builds a new array on each read, so a caller that changes it does not affect
    /// other callers.
    /// </summary>
    public static string[] LogFileSectionInfoCD37 => new string[]
        {
            "Bus",
            "NumMessages",
            "NumChars",
            "Time",
            "Date"
        };

    public static char LogFileColSeparator { get; } = ',';

    public static char LogFileDataByteSeperator { get; } = '-';

    /// <summary>
    /// Carriage return and line feed are both listed so that splitting on them handles either line
    /// ending.
    /// </summary>
    public static char[] LogFileLineSeparators => ['\r', '\n'];

    internal const string FileExtensionCsv = ".csv";
    internal const string FileExtensionAsc = ".asc";
    internal static readonly string[] LogFileSectionInfoV10 = new string[4]
    {
        "NumMessages",
        "NumChars",
        "Time",
        "Date"
    };

    internal static readonly string LogFileHeaderV10 = "Time,DeltaTime,ControllerID,MsgID,Dir,DataLen,Data,Type,DatabaseID";

    public static readonly string[] LogFileSectionInfoV20V30 = new string[6]
    {
        "V",
        "Bus",
        "NumMessages",
        "NumChars",
        "Time",
        "Date"
    };

    public static readonly string LogFileHeaderV20 = "OnlineTime,ApplicationTime,DeltaTime,ControllerID,MsgID,Dir,DataLen,Data,Type,DatabaseID";

    internal const string FileExtensionPcapng = ".pcapng";

    internal const string FileExtensionMf4 = ".mf4";

    /// <summary>
    /// A LIN line carrying this frame ID is an event record rather than a normal LIN frame.
    /// </summary>
    public static readonly int MagicFrameIdForLINEvent = 255;

    /// <summary>
    /// Data byte count of each CAN FD DLC (index = DLC).
    /// </summary>
    internal static readonly uint[] CanFdDataLengths = [0, 1, 2, 3, 4, 5, 6, 7, 8, 12, 16, 20, 24, 32, 48, 64];

    /// <summary>
    /// The two CAN marker IDs take the top of the int range. LogFileFrameTiming compares FrameID
    /// with the bus-status ID to leave those lines out of its per-controller timing.
    /// </summary>
    public static readonly int MagicFrameIdForCANErrorFrame = int.MaxValue;

    public static readonly int MagicFrameIdForCANBusStatusFrame = int.MaxValue - 1;
}
