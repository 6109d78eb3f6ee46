/*
 * Represents one monitoring event, such as a measurement, monitor or sync start or stop, as read
 * from and written to log file lines. Two static parsers turn a line into an event:
 * ConstructV20_ASC for the layout with one time column and ConstructV30 for the layout with sync
 * and target time, including lines that start with "//". LogFileLineV20, LogFileLineV30,
 * LogFileLineASC and GetLogFileLineASC write an event back. Both parsers accept the old and new
 * keyword spellings, so lines in either format parse again, though Start and Stop come back as
 * MeasurementStart and MeasurementStop.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor;

using Internal;
using LogFile;
using System;
using System.Globalization;
using System.Text;

public class MonitoringEvent : IMonitoringEvent, ITimeStamp
{
    /// <summary>
    /// Time of day with a colon before six fractional-second digits; it is always parsed and
    /// written with the invariant culture, so the layout does not follow the user's locale.
    /// </summary>
    internal const string TimeFormat = "HH:mm:ss:ffffff";
    /// <summary>
    /// Day, abbreviated month name and two-digit year; with the invariant culture the month names
    /// are English.
    /// </summary>
    internal const string DateFormat = "dd-MMM-yy";

    /// <summary>
    /// V20 lines are written with the Daq and Online keywords, V30 and ASC lines with the
    /// Measurement and Sync keywords; both parsers map each pair of spellings to the same event
    /// type.
    /// </summary>
    internal const string DaqStartKeyword = "DaqStart";
    internal const string DaqStopKeyword = "DaqStop";
    internal const string MeasurementStartKeyword = "MeasurementStart";
    internal const string MeasurementStopKeyword = "MeasurementStop";
    internal const string OnlineStartKeyword = "OnlineStart";
    internal const string OnlineStopKeyword = "OnlineStop";
    internal const string SyncStartKeyword = "SyncStart";
    internal const string SyncStopKeyword = "SyncStop";
    internal const string MonitorCreateKeyword = "MonitorCreate";
    internal const string MonitorStartKeyword = "MonitorStart";
    internal const string MonitorStopKeyword = "MonitorStop";

    private MonitoringEventType eventType;
    /// <summary>
    /// Stays NaN only for an event built by the private constructor before a parser assigns it;
    /// both parsers assign it.
    /// </summary>
    private double syncTime = double.NaN;
    private DateTime onlineDateTime;
    private string platformTypeDescription;
    private double targetTime;

    /// <summary>
    /// Used only by the parsers, which fill the fields through object initializers because the
    /// properties have no setters.
    /// </summary>
    private MonitoringEvent()
    {

    }

    public MonitoringEvent(double syncTime,
                           double targetTime,
                           DateTime onlineDateTime,
                           string platformDescription,
                           MonitoringEventType eventType)
    {
        this.eventType = eventType;
        platformTypeDescription = platformDescription;
        this.syncTime = syncTime;
        this.onlineDateTime = onlineDateTime;
        this.targetTime = targetTime;
    }

    /// <summary>
    /// Expected columns: time, time of day, date, event keyword, event name, and for MonitorStart
    /// an optional platform description. Returns null when there are fewer than five columns, the
    /// fourth column is not the event keyword, or the name is unknown.
    /// </summary>
    public static IMonitoringEvent ConstructV20_ASC(string logFileLine)
    {
        logFileLine = logFileLine.Trim(LogFileConstants.LogFileLineSeparators);
        string[] lineItems = logFileLine.Split(LogFileConstants.LogFileColSeparator);
        // The TryParse result is ignored, so an unreadable time becomes 0.
        double.TryParse(lineItems[0],
                        NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowExponent | NumberStyles.AllowThousands,
                        LogFileLineHandlerCsv20.LogFileNumberInfoV20,
                        out double time);

        if (lineItems.Length >= 5)
        {
            if (lineItems[3] == LogFileConstants.LogFileEventKeywordV20_V30)
            {
                // This layout has a single time, which becomes both the sync time and the target
                // time.
                MonitoringEvent monitoringEvent = new()
                {
                    syncTime = time,
                    targetTime = time
                };

                switch (lineItems[4])
                {
                    case DaqStartKeyword:
                    case MeasurementStartKeyword:
                        monitoringEvent.eventType = MonitoringEventType.MeasurementStart;
                        break;
                    case DaqStopKeyword:
                    case MeasurementStopKeyword:
                        monitoringEvent.eventType = MonitoringEventType.MeasurementStop;
                        break;
                    case MonitorCreateKeyword:
                        monitoringEvent.eventType = MonitoringEventType.MonitorCreate;
                        break;
                    case MonitorStartKeyword:
                        monitoringEvent.eventType = MonitoringEventType.MonitorStart;
                        if (lineItems.Length >= 6)
                        {
                            monitoringEvent.platformTypeDescription = lineItems[5];
                        }
                        break;
                    case MonitorStopKeyword:
                        monitoringEvent.eventType = MonitoringEventType.MonitorStop;
                        break;
                    case OnlineStartKeyword:
                    case SyncStartKeyword:
                        monitoringEvent.eventType = MonitoringEventType.SyncStart;
                        break;
                    case SyncStopKeyword:
                    case OnlineStopKeyword:
                        monitoringEvent.eventType = MonitoringEventType.SyncStop;
                        break;
                    default:
                        return null;
                }

                // ParseExact throws a FormatException when the time of day or date does not match
                // the formats, so such a line raises an exception instead of returning null. An
                // unknown name has already returned null before this point.
                monitoringEvent.onlineDateTime = DateTime.ParseExact(lineItems[1] + " " + lineItems[2], TimeFormat + " " + DateFormat, CultureInfo.InvariantCulture);

                return monitoringEvent;
            }
            return null;
        }
        return null;
    }

    /// <summary>
    /// Handles three layouts. A plain line holds sync time, target time, time of day, date, keyword
    /// and name. A "//" line whose second column parses as a number holds two times, as
    /// LogFileLineASC writes it. A "//" line whose second column does not parse holds a single time
    /// joined to the prefix, as GetLogFileLineASC writes it.
    /// </summary>
    public static IMonitoringEvent ConstructV30(string logFileLine)
    {
        logFileLine = logFileLine.Trim(LogFileConstants.LogFileLineSeparators);
        string[] lineItems = logFileLine.Split(LogFileConstants.LogFileColSeparator);
        double syncTime_, targetTime_;
        // Added to every later column index; it is -1 when the line has only one time column, so
        // each field sits one column further left.
        short columnShift = 0;

        if (logFileLine.StartsWith("//"))
        {
            // In a two-time comment line the second column is the target time, and the text before
            // it (the prefix plus the sync time) is not read.
            if (!double.TryParse(lineItems[1],
                                 NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowExponent | NumberStyles.AllowThousands,
                                 LogFileLineHandlerCsv30.LogFileNumberInfoV30,
                                 out targetTime_))
            {
                // third case; only a target time supplied.
                double.TryParse(lineItems[0].Substring(2),
                                NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowExponent | NumberStyles.AllowThousands,
                                LogFileLineHandlerCsv30.LogFileNumberInfoV30,
                                out targetTime_);
                columnShift = -1;
            }

            // Comment lines never yield a sync time, so an event written by LogFileLineASC and
            // read back here has sync time 0 and keeps only its target time.
            syncTime_ = 0;
        }
        else
        {
            // "first" case; both a sync time as well as a target time are supplied.
            double.TryParse(lineItems[0],
                            NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowExponent | NumberStyles.AllowThousands,
                            LogFileLineHandlerCsv30.LogFileNumberInfoV30,
                            out syncTime_);

            double.TryParse(lineItems[1],
                            NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowExponent | NumberStyles.AllowThousands,
                            LogFileLineHandlerCsv30.LogFileNumberInfoV30,
                            out targetTime_);
        }

        // Needs six columns, or five when shifted: time, time of day, date, keyword and name.
        if (lineItems.Length >= 6 + columnShift)
        {
            if (lineItems[4 + columnShift] == LogFileConstants.LogFileEventKeywordV20_V30)
            {
                MonitoringEvent monitoringEvent = new()
                {
                    syncTime = syncTime_,
                    targetTime = targetTime_
                };

                switch (lineItems[5 + columnShift])
                {
                    case DaqStartKeyword:
                    case MeasurementStartKeyword:
                        monitoringEvent.eventType = MonitoringEventType.MeasurementStart;
                        break;
                    case DaqStopKeyword:
                    case MeasurementStopKeyword:
                        monitoringEvent.eventType = MonitoringEventType.MeasurementStop;
                        break;
                    case MonitorCreateKeyword:
                        monitoringEvent.eventType = MonitoringEventType.MonitorCreate;
                        break;
                    case MonitorStartKeyword:
                        monitoringEvent.eventType = MonitoringEventType.MonitorStart;
                        // The platform description is optional; without it the field stays null.
                        if (lineItems.Length >= 7 + columnShift)
                        {
                            monitoringEvent.platformTypeDescription = lineItems[6 + columnShift];
                        }
                        break;
                    case MonitorStopKeyword:
                        monitoringEvent.eventType = MonitoringEventType.MonitorStop;
                        break;
                    case OnlineStartKeyword:
                    case SyncStartKeyword:
                        monitoringEvent.eventType = MonitoringEventType.SyncStart;
                        break;
                    case SyncStopKeyword:
                    case OnlineStopKeyword:
                        monitoringEvent.eventType = MonitoringEventType.SyncStop;
                        break;
                    default:
                        return null;
                }

                // Time of day and date follow the two time columns, or come right after the single
                // time when shifted.
                monitoringEvent.onlineDateTime = DateTime.ParseExact(lineItems[2 + columnShift] + " " + lineItems[3 + columnShift], TimeFormat + " " + DateFormat, CultureInfo.InvariantCulture);

                return monitoringEvent;
            }

            return null;
        }

        return null;
    }

    public MonitoringEventType EventType
    {
        get { return eventType; }
    }

    /// <summary>
    /// Returns the sync time, which is also what TimeStamp and the V20 line use.
    /// </summary>
    public double OnlineTimestamp
    {
        get { return SyncTime; }
    }

    public DateTime OnlineDateTime
    {
        get { return onlineDateTime; }
    }

    /// <summary>
    /// Every read throws NotSupportedException.
    /// </summary>
    public long EventPerfT => throw new NotSupportedException();

    public string PlatformTypeDescription
    {
        get { return platformTypeDescription; }
    }

    /// <summary>
    /// ConstructV30 reads this back as the two-time comment layout, so the sync time comes back as
    /// 0.
    /// </summary>
    public string LogFileLineASC
    {
        get
        {
            return "// " + LogFileLineV30;
        }
    }

    /// <summary>
    /// Writes only the sync time, through OnlineTimestamp, and drops the target time;
    /// ConstructV20_ASC then sets both times to that value.
    /// </summary>
    public string LogFileLineV20
    {
        get
        {
            StringBuilder sbEvent = new();
            sbEvent.Append($"{OnlineTimestamp.ToString(LogFileLineHandlerCsv20.NumberFormatV20, LogFileLineHandlerCsv20.LogFileNumberInfoV20)}{LogFileConstants.LogFileColSeparator}");
            sbEvent.Append($"{onlineDateTime.ToString(TimeFormat, CultureInfo.InvariantCulture)}{LogFileConstants.LogFileColSeparator}");
            sbEvent.Append($"{onlineDateTime.ToString(DateFormat, CultureInfo.InvariantCulture)}{LogFileConstants.LogFileColSeparator}");
            sbEvent.Append($"{LogFileConstants.LogFileEventKeywordV20_V30}{LogFileConstants.LogFileColSeparator}");
            switch (eventType)
            {
                case MonitoringEventType.MeasurementStart:
                case MonitoringEventType.Start:
                    sbEvent.Append(DaqStartKeyword);
                    break;
                case MonitoringEventType.MeasurementStop:
                case MonitoringEventType.Stop:
                    sbEvent.Append(DaqStopKeyword);
                    break;
                case MonitoringEventType.MonitorCreate:
                    sbEvent.Append(MonitorCreateKeyword);
                    break;
                case MonitoringEventType.MonitorStart:
                    // The platform description becomes an extra column; a null description gives
                    // an empty column.
                    sbEvent.Append($"{MonitorStartKeyword}{LogFileConstants.LogFileColSeparator}{PlatformTypeDescription}");
                    break;
                case MonitoringEventType.MonitorStop:
                    sbEvent.Append(MonitorStopKeyword);
                    break;
                case MonitoringEventType.SyncStart:
                    sbEvent.Append(OnlineStartKeyword);
                    break;
                case MonitoringEventType.SyncStop:
                    sbEvent.Append(OnlineStopKeyword);
                    break;
                default:
                    // Neither parser accepts "unknown", so such a line reads back as null.
                    sbEvent.Append("unknown");
                    break;
            }

            return sbEvent.ToString();
        }
    }

    public string LogFileLineV30
    {
        get
        {
            StringBuilder sbEvent = new();
            // Sync time then target time, so ConstructV30 reads this as its plain two-time layout.
            sbEvent.Append($"{SyncTime.ToString(LogFileLineHandlerCsv30.NumberFormatV30, LogFileLineHandlerCsv30.LogFileNumberInfoV30)}{LogFileConstants.LogFileColSeparator}");
            sbEvent.Append($"{targetTime.ToString(LogFileLineHandlerCsv30.NumberFormatV30, LogFileLineHandlerCsv30.LogFileNumberInfoV30)}{LogFileConstants.LogFileColSeparator}");
            sbEvent.Append($"{onlineDateTime.ToString(TimeFormat, CultureInfo.InvariantCulture)}{LogFileConstants.LogFileColSeparator}");
            sbEvent.Append($"{onlineDateTime.ToString(DateFormat, CultureInfo.InvariantCulture)}{LogFileConstants.LogFileColSeparator}");
            sbEvent.Append($"{LogFileConstants.LogFileEventKeywordV20_V30}{LogFileConstants.LogFileColSeparator}");
            switch (eventType)
            {
                case MonitoringEventType.MeasurementStart:
                case MonitoringEventType.Start:
                    sbEvent.Append(MeasurementStartKeyword);
                    break;
                case MonitoringEventType.MeasurementStop:
                case MonitoringEventType.Stop:
                    sbEvent.Append(MeasurementStopKeyword);
                    break;
                case MonitoringEventType.MonitorCreate:
                    sbEvent.Append(MonitorCreateKeyword);
                    break;
                case MonitoringEventType.MonitorStart:
                    sbEvent.Append($"{MonitorStartKeyword}{LogFileConstants.LogFileColSeparator}{PlatformTypeDescription}");
                    break;
                case MonitoringEventType.MonitorStop:
                    sbEvent.Append(MonitorStopKeyword);
                    break;
                case MonitoringEventType.SyncStart:
                    sbEvent.Append(SyncStartKeyword);
                    break;
                case MonitoringEventType.SyncStop:
                    sbEvent.Append(SyncStopKeyword);
                    break;
                default:
                    sbEvent.Append("unknown");
                    break;
            }

            return sbEvent.ToString();
        }
    }

    /// <summary>
    /// Writes a single time column chosen by useSyncTime, after a "//" prefix. ConstructV30 reads
    /// it as the shifted layout and always stores that value as the target time, with sync time 0.
    /// </summary>
    public string GetLogFileLineASC(bool useSyncTime)
    {
        StringBuilder sbEvent = new();

        if (useSyncTime)
        {
            sbEvent.Append($"{syncTime.ToString(LogFileLineHandlerCsv30.NumberFormatV30, LogFileLineHandlerCsv30.LogFileNumberInfoV30)}{LogFileConstants.LogFileColSeparator}");
        }
        else
        {
            sbEvent.Append($"{targetTime.ToString(LogFileLineHandlerCsv30.NumberFormatV30, LogFileLineHandlerCsv30.LogFileNumberInfoV30)}{LogFileConstants.LogFileColSeparator}");
        }

        sbEvent.Append($"{onlineDateTime.ToString(TimeFormat, CultureInfo.InvariantCulture)}{LogFileConstants.LogFileColSeparator}");
        sbEvent.Append($"{onlineDateTime.ToString(DateFormat, CultureInfo.InvariantCulture)}{LogFileConstants.LogFileColSeparator}");
        sbEvent.Append($"{LogFileConstants.LogFileEventKeywordV20_V30}{LogFileConstants.LogFileColSeparator}");
        switch (eventType)
        {
            case MonitoringEventType.MeasurementStart:
            case MonitoringEventType.Start:
                sbEvent.Append(MeasurementStartKeyword);
                break;
            case MonitoringEventType.MeasurementStop:
            case MonitoringEventType.Stop:
                sbEvent.Append(MeasurementStopKeyword);
                break;
            case MonitoringEventType.MonitorCreate:
                sbEvent.Append(MonitorCreateKeyword);
                break;
            case MonitoringEventType.MonitorStart:
                sbEvent.Append($"{MonitorStartKeyword}{LogFileConstants.LogFileColSeparator}{PlatformTypeDescription}");
                break;
            case MonitoringEventType.MonitorStop:
                sbEvent.Append(MonitorStopKeyword);
                break;
            case MonitoringEventType.SyncStart:
                sbEvent.Append(SyncStartKeyword);
                break;
            case MonitoringEventType.SyncStop:
                sbEvent.Append(SyncStopKeyword);
                break;
            default:
                sbEvent.Append("unknown");
                break;
        }

        return "// " + sbEvent.ToString();
    }

    /// <summary>
    /// Returns the event itself.
    /// </summary>
    public object Item => this;

    #region ITimeStamp

    /// <summary>
    /// Uses the sync time, not the target time.
    /// </summary>
    public double TimeStamp => OnlineTimestamp;

    #endregion // ITimeStamp

    public double TargetTime => targetTime;

    public double SyncTime => syncTime;
}
