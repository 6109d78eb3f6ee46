/*
 * Represents one monitoring event, such as a DAQ, monitoring or online start or stop, and moves it
 * between memory and a text log line. The public constructor builds a live event from a
 * performance-counter value, using a timestamp converter to derive the online time in seconds and
 * a DateTime. Construct parses a log line into an event, and LogFileLineV20 writes one back out.
 * Reader and writer share the keyword and format constants below, so changing one of them changes
 * both what is read and what is written.
 */
namespace torneTec.BusNavigator.Monitoring {
    using System;
    using System.Globalization;
    using System.Text;
    using torneTec.BusNavigator.BusNavigatorCommonTypes;
    using torneTec.BusNavigator.Internal;

    public class MonitoringEvent : IMonitoringEvent, ITimeStamp {
        /// <summary>
        /// The time format separates the fractional seconds with a colon rather than a dot, and
        /// both parsing and writing use the invariant culture.
        /// </summary>
        internal const string TimeFormat = "HH:mm:ss:ffffff";
        internal const string DateFormat = "dd-MMM-yy";

        internal const string DaqStartKeyword = "DaqStart";
        internal const string DaqStopKeyword = "DaqStop";
        internal const string OnlineStartKeyword = "OnlineStart";
        internal const string OnlineStopKeyword = "OnlineStop";
        internal const string MonitorCreateKeyword = "MonitorCreate";
        internal const string MonitorStartKeyword = "MonitorStart";
        internal const string MonitorStopKeyword = "MonitorStop";

        private MonitoringEventType eventType;
        /// <summary>
        /// Stays NaN until a constructor or Construct assigns it.
        /// </summary>
        private double onlineTime = double.NaN;
        private DateTime onlineDateTime;
        private long eventPerfT = -1;
        private string platformTypeDescription;

        /// <summary>
        /// Constructor used by the library as event factory
        /// </summary>
        public MonitoringEvent(long eventPerfT, IMonitoringTimestampConversions timestampConverter,
                               MonitoringEventType eventType) {
            this.eventPerfT = eventPerfT;
            this.eventType = eventType;

            platformTypeDescription = timestampConverter.PlatformTypeDescription;

            // The steps must run in this order, because OnlineTimestamp reads onlineTime, which is
            // set just above. The DateTime is built from the seconds value converted back to an
            // integer timestamp, not from onlineTimestamp directly.
            long onlineTimestamp = timestampConverter.PCOnlineTSFromPerfT(this.eventPerfT);
            onlineTime = timestampConverter.TSecFromI64(onlineTimestamp);
            long ticks = timestampConverter.I64FromTSec(OnlineTimestamp);
            onlineDateTime = timestampConverter.DateTimeFromPCOnlineTS(ticks);
        }

        /// <summary>
        /// Used only by Construct, which fills in the fields itself and never calls a timestamp
        /// converter.
        /// </summary>
        private MonitoringEvent() {}

        /// <summary>
        /// Constructs an event from an encoded string of a log file.
        /// </summary>
        /// <param name="logFileLine"></param>
        /// <returns></returns>
        public static IMonitoringEvent Construct(String logFileLine) {
            // Expected columns are timestamp, time, date, event keyword and event type, plus an
            // optional sixth column for MonitorStart. Construct returns null when a line has fewer
            // than five columns, a different event keyword or an unknown event type. A malformed
            // number or date makes Double.Parse or DateTime.ParseExact throw instead.
            logFileLine = logFileLine.Trim(LogFileHelper.LogFileLineSeperators);
            string[] helpChan = logFileLine.Split(LogFileHelper.LogFileColSeperator);

            if (helpChan.Length >= 5) {
                if (helpChan[3] == LogFileHelper.LogFileEventKeywordV20) {
                    MonitoringEvent tmpEvent = new MonitoringEvent();
                    // The timestamp is parsed before the event type is checked, so a bad number
                    // throws even on a line whose type would otherwise give null.
                    tmpEvent.onlineTime = Double.Parse(helpChan[0], LogFileHelper.LogFileNumberInfoV20);
                    switch (helpChan[4]) {
                        case DaqStartKeyword:
                            tmpEvent.eventType = MonitoringEventType.DaqStart;
                            break;
                        case DaqStopKeyword:
                            tmpEvent.eventType = MonitoringEventType.DaqStop;
                            break;
                        case MonitorCreateKeyword:
                            tmpEvent.eventType = MonitoringEventType.MonitoringCreate;
                            break;
                        case MonitorStartKeyword:
                            tmpEvent.eventType = MonitoringEventType.MonitoringStart;
                            // The platform description is read only for MonitorStart and only when
                            // a sixth column exists; in every other case it stays null.
                            if (helpChan.Length >= 6) {
                                tmpEvent.platformTypeDescription = helpChan[5];
                            }
                            break;
                        case MonitorStopKeyword:
                            tmpEvent.eventType = MonitoringEventType.MonitoringStop;
                            break;
                        case OnlineStartKeyword:
                            tmpEvent.eventType = MonitoringEventType.OnlineStart;
                            break;
                        case OnlineStopKeyword:
                            tmpEvent.eventType = MonitoringEventType.OnlineStop;
                            break;
                        default:
                            return null;
                    }
                    // The time and date columns are joined with a space and matched against the
                    // two formats joined the same way, so each column must match its format
                    // exactly.
                    tmpEvent.onlineDateTime = DateTime.ParseExact(helpChan[1] + " " + helpChan[2],
                                                                  TimeFormat + " " + DateFormat,
                                                                  CultureInfo.InvariantCulture);
                    // For a parsed event, EventPerfT holds DateTime ticks. An event from the
                    // public constructor holds the raw performance-counter value instead.
                    tmpEvent.eventPerfT = tmpEvent.onlineDateTime.Ticks;
                    return tmpEvent;
                } else {
                    return null;
                }
            }
            return null;
        }

        public MonitoringEventType EventType {
            get { return eventType; }
        }

        public double OnlineTimestamp {
            get { return onlineTime; }
        }

        public DateTime OnlineDateTime {
            get { return onlineDateTime; }
        }

        public long EventPerfT {
            get { return eventPerfT; }
        }

        public string PlatformTypeDescription {
            get { return platformTypeDescription; }
        }

        /// <summary>
        /// The ASC variant is the V20 line with "// " in front.
        /// </summary>
        public string LogFileLineASC {
            get { return "// " + LogFileLineV20; }
        }

        public string LogFileLineV20 {
            get {
                StringBuilder logFileLine = new StringBuilder();
                // Columns are written in the same order that Construct reads them. MonitoringStart
                // adds the platform description as a sixth column. An unrecognized type writes
                // "unknown", which Construct would read back as null.
                logFileLine.Append(OnlineTimestamp.ToString(LogFileHelper.NumberFormatV20, LogFileHelper.LogFileNumberInfoV20) +
                                   LogFileHelper.LogFileColSeperator);
                logFileLine.Append(OnlineDateTime.ToString(TimeFormat, CultureInfo.InvariantCulture) +
                                   LogFileHelper.LogFileColSeperator);
                logFileLine.Append(OnlineDateTime.ToString(DateFormat, CultureInfo.InvariantCulture) +
                                   LogFileHelper.LogFileColSeperator);
                logFileLine.Append(LogFileHelper.LogFileEventKeywordV20 + LogFileHelper.LogFileColSeperator);

                switch (eventType) {
                    case MonitoringEventType.DaqStart:
                        logFileLine.Append(DaqStartKeyword);
                        break;
                    case MonitoringEventType.DaqStop:
                        logFileLine.Append(DaqStopKeyword);
                        break;
                    case MonitoringEventType.MonitoringCreate:
                        logFileLine.Append(MonitorCreateKeyword);
                        break;
                    case MonitoringEventType.MonitoringStart:
                        logFileLine.Append(MonitorStartKeyword + LogFileHelper.LogFileColSeperator +
                                           PlatformTypeDescription);
                        break;
                    case MonitoringEventType.MonitoringStop:
                        logFileLine.Append(MonitorStopKeyword);
                        break;
                    case MonitoringEventType.OnlineStart:
                        logFileLine.Append(OnlineStartKeyword);
                        break;
                    case MonitoringEventType.OnlineStop:
                        logFileLine.Append(OnlineStopKeyword);
                        break;
                    default:
                        logFileLine.Append("unknown");
                        break;
                }
                return logFileLine.ToString();
            }
        }

        #region ITimeStamp Members

        /// <summary>
        /// For the ITimeStamp interface, Item returns the event itself and TimeStamp returns the
        /// same value as OnlineTimestamp.
        /// </summary>
        public object Item {
            get { return (this); }
        }

        public double TimeStamp {
            get { return OnlineTimestamp; }
        }

        #endregion
    }
}
