/*
 * Reads, writes and converts bus trace logs in two text families: comma-separated section files
 * (V1.0, V2.0 and CD37 layouts, for CAN, LIN and FlexRay) and space-separated ASC files. Reading
 * starts with AnalyseLogfile or AnalyseLogfileASC, usually through CreateReadCookie; they store
 * version, bus type, per-section byte offsets, counts and first and last timestamps in a
 * LogFileCookie. LineIterator then analyses the file again, seeks to a start time through the
 * SetToSession helpers and the getTimeStamps/readLines band scan, and yields one container per
 * frame or event line parsed by ParseLine or FlxParseLine. Write opens a CSV section with a header
 * whose count fields are zero-filled, writes the frame lines, then UpdateHeaderV10/V20 overwrite
 * the counts in place at fixed byte offsets. The line formatters and the parsers mirror each
 * other, so a change to column order or number format must be made on both sides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    /// <summary>
    /// 
    /// BNV10 sample - log group 0
    /// 
    /// NumMessages,0x0000000000002115,NumChars,0x0000000000055e52,Time,12:22:27,Date,23-May-11
    /// Time,DeltaTime,ControllerID,MsgID,Dir,DataLen,Data,Type,DatabaseID
    /// 0.0677,0.0000,1,34,0,8,55-00-81-06-01-00-C4-00,S,-1
    /// 0.1687,0.1010,1,129,1,31,01-30-00-00-00-00-00-00-00-00-01-0A-00-00-00-2A-00-01-01-84-9B-7A-00-0B-00-00-00-00-00,S,-1
    /// 0.2278,0.0591,1,130,1,29,42-00-FF-FF-8C-76-00-00-00-00-00-03-00-00-00-00-00-00-00-E5-82-97-00-FF-7D-FF,S,-1
    /// 0.4276,0.1998,1,131,1,29,43-00-00-FF-80-69-00-00-24-01-00-00-00-00-00-00-5C-00-E5-82-97-00-00-69-FF,S,-1
    /// 0.6719,0.0445,1,34,0,8,55-00-81-06-01-00-C4-00,S,-1
    /// 
    /// BNV2.0 sample - log group 0
    /// 
    /// NumMessages,0x0000000000002116,NumChars,0x000000000005a3c7,Time,12:22:27,Date,23-May-11
    /// OnlineTime,ApplicationTime,DeltaTime,ControllerID,MsgID,Dir,DataLen,Data,Type,DatabaseID
    /// 0.067709,0.067709,0.000000,1,34,0,8,55-00-81-06-01-00-C4-00,S,-1
    /// 0.168709,0.168709,0.101000,1,129,1,31,01-30-00-00-00-00-00-00-00-00-01-0A-00-00-00-2A-00-01-01-84-9B-7A-00-0B-00-00-00-00-00,S,-1
    /// 0.227717,0.227717,0.059008,1,130,1,29,42-00-FF-FF-8C-76-00-00-00-00-00-03-00-00-00-00-00-00-00-E5-82-97-00-FF-7D-FF,S,-1
    /// 0.427634,0.427634,0.199917,1,131,1,29,43-00-00-FF-80-69-00-00-24-01-00-00-00-00-00-00-5C-00-E5-82-97-00-00-69-FF,S,-1
    /// 0.671904,0.671904,0.244270,1,34,0,8,55-00-81-06-01-00-C4-00,S,-1
    /// 
    /// ASC sample
    /// 
    /// date Thu Sep 11 15:58:57 2014
    /// 
    /// base hex  timestamps absolute
    /// 
    /// no internal events logged
    /// 
    /// 0.000252 1 123         Tx d 8 11 22 33 44 55 66 77 88
    /// 
    /// 0.000852 2 123x        Rx d 8 11 22 33 44 55 66 77 88
    /// 
    /// 
    /// </summary>
    public class LogFileHelper
    {
        /// <summary>
        /// Column header written as the second line of a FlexRay CSV section. AnalyseLogfile needs
        /// an exact string match to classify the file as FlexRay, and FlxIsParseable rejects the
        /// line by its first three names. Its twelve names match LogFileNumColsFlxV20.
        /// FlxLogFileLineV20 and FlxParseLine use the same column order, so all three must change
        /// together.
        /// </summary>
        public static readonly string LogFileHeaderFlxV20 = "OnlineTime,ApplicationTime,ClusterID,Channel,Cycle,FrameID,Dir,HeaderBits,CRCHeader,MsgStatus,DataLen,Data";
        public static readonly int LogFileNumColsFlxV20 = 12;

        /// <summary>
        /// Keys of the V1.0 section line, which alternates key and value, e.g.
        /// "NumMessages,0x…,NumChars,0x…,Time,12:22:27,Date,23-May-11". That gives 2 × 4 = 8
        /// fields, the count AnalyseLogfile and IsParseable test for, with the values at indices 1,
        /// 3, 5 and 7.
        /// </summary>
        private static readonly string[] LogFileSectionInfoV10 = { "NumMessages", "NumChars", "Time", "Date" };
        /// <summary>
        /// Nine-column header shared by V1.0 and CD37 files. ParseLine reads exactly these
        /// positions. IsParseable tells the header from a data line, which also has nine fields, by
        /// comparing the first two names.
        /// </summary>
        private static readonly string LogFileHeaderV10 = "Time,DeltaTime,ControllerID,MsgID,Dir,DataLen,Data,Type,DatabaseID";
        private static readonly int LogFileNumColsV10 = 9;

        /// <summary>
        /// V2.0 section keys: "V,20,Bus,CAN,NumMessages,0x…,NumChars,0x…,Time,…,Date,…" splits into
        /// 12 fields. The bus name is at index 3, and the message count, byte count, time and date
        /// are at 5, 7, 9 and 11. The count of 12 equals both the FlexRay column count and a LIN
        /// data line with checksum and status, so readers also check the first fields.
        /// </summary>
        public static readonly string[] LogFileSectionInfoV20 = { "V", "Bus", "NumMessages", "NumChars", "Time", "Date" };
        /// <summary>
        /// Ten-column header for CAN and LIN V2.0 sections. LIN lines add two trailing columns and
        /// CAN bus status lines add one; ParseLine reads these only when they are present.
        /// </summary>
        public static readonly string LogFileHeaderV20 = "OnlineTime,ApplicationTime,DeltaTime,ControllerID,MsgID,Dir,DataLen,Data,Type,DatabaseID";
        public static readonly int LogFileNumColsV20 = 10;
        /// <summary>
        /// Marker found in column 3 of a V2.0 line. ParseLine and FlxParseLine return ValidEvent as
        /// soon as they see it, before reading any timestamp.
        /// </summary>
        public static readonly string LogFileEventKeywordV20 = "EVENT";

        /// <summary>
        /// A CD37 section line begins with the bus key, e.g.
        /// "Bus,CAN,NumMessages,0x…,NumChars,0x…,Time,…,Date,…": 10 fields, bus name at index 1,
        /// values at 3, 5, 7 and 9. Its column layout is the V1.0 one.
        /// </summary>
        public static readonly string[] LogFileSectionInfoCD37 = { "Bus", "NumMessages", "NumChars", "Time", "Date" };
        public static readonly string LogFileHeaderCD37 = LogFileHeaderV10;
        public static readonly int LogFileNumColsCD37 = LogFileNumColsV10;

        /// <summary>
        /// Shared format provider with "." as decimal separator, set in the static constructor, so
        /// timestamps are written and parsed the same way whatever the thread culture.
        /// </summary>
        public static readonly System.Globalization.NumberFormatInfo LogFileNumberInfoV20 = new System.Globalization.NumberFormatInfo();
        /// <summary>
        /// Custom format with at least three integer digits and exactly six decimals: 1.5 becomes
        /// "001.500000" and 1234.5 becomes "1234.500000". The ASC and V2.0 writers here use it for
        /// every timestamp.
        /// </summary>
        public static readonly string NumberFormatV20 = "000.000000";

        public static readonly System.Globalization.NumberFormatInfo LogFileNumberInfoV10 = new System.Globalization.NumberFormatInfo();
        /// <summary>
        /// V1.0 timestamps keep four decimals, so 0.0677 becomes "000.0677". ParseLine reads them
        /// back with LogFileNumberInfoV10.
        /// </summary>
        public static readonly string NumberFormatV10 = "000.0000";

        public static readonly char LogFileColSeperator = ',';
        public static readonly char LogFileDataByteSeperator = '-';
        /// <summary>
        /// Trimmed from both ends of a CSV line before splitting. This keeps a '\r' left behind by
        /// a band read in readLines from sticking to the last column.
        /// </summary>
        public static readonly char[] LogFileLineSeperators = new char[] { '\r', '\n' };

        /// <summary>
        /// Sentinel FrameID for LIN events. LogFileLineASC writes such a frame as a "//" comment
        /// line. LogFileLineV20 and ParseLine put event and subevent in the two trailing columns,
        /// where checksum and status go otherwise.
        /// </summary>
        public static readonly int MagicFrameIdForLINEvent = 0xff;
        /// <summary>
        /// Sentinel FrameID for CAN error lines. ParseLine assigns it to ASC lines that contain the
        /// chip status text, and the converters to V1.0 and ASC drop frames that carry it.
        /// </summary>
        public static readonly int MagicFrameIdForCANErrorFrame = Int32.MaxValue;
        /// <summary>
        /// Sentinel FrameID for CAN bus status frames, one below the error sentinel so the two
        /// never coincide. V2.0 lines with it get an extra status column; ASC output turns them
        /// into comment lines.
        /// </summary>
        public static readonly int MagicFrameIdForCANBusStatusFrame = Int32.MaxValue - 1;

        /// <summary>
        /// The readonly fields hold mutable NumberFormatInfo objects. Setting their separators
        /// here, before any static member is used, is what makes every parse and format in this
        /// class independent of culture.
        /// </summary>
        static LogFileHelper()
        {
            // BNV1.0
            LogFileNumberInfoV10.NumberDecimalSeparator = ".";
            LogFileNumberInfoV10.NumberDecimalDigits = 4;

            // BNV2.0
            LogFileNumberInfoV20.NumberDecimalSeparator = ".";
            LogFileNumberInfoV20.NumberDecimalDigits = 6;
        }

        /// <summary>
        /// Builds one ASC FlexRay line with the field positions FlxParseLine reads: [0] time,
        /// [1..2] "Fr RMSG", [3] cluster, [6] channel, [7] frame ID, [8] cycle, [9] direction, [11]
        /// header bits, [12] a fixed value read back as the controller type, [13] message status,
        /// [14] header CRC, [16] and [17] length, then the payload.
        /// </summary>
        public static string FlxLogFileLineASC(IFlxLogFileLineContainer source, LogFileVersion version)
        {
            // Hex base prints numbers without leading zeros and data bytes with two digits. The
            // decimal ASC variant switches both to plain decimal, so frame ID 202 appears as "CA"
            // in hex files and as "202" in decimal ones.
            string fmtSpecif = "{0:X}";
            string fmtSpecifData = "{0:X2}";
            if (LogFileVersion.ASC_DEC_BASED_ABS_TIME == version)
            {
                fmtSpecif = "{0}";
                fmtSpecifData = "{0}";
            }

            StringBuilder@this = new StringBuilder();
            // The timestamp uses the six-decimal V2.0 format in both bases; FlxParseLine parses it
            // with LogFileNumberInfoV20.
            string numStr = source.ApplicationTime.ToString(LogFileHelper.NumberFormatV20, LogFileHelper.LogFileNumberInfoV20);
            @this.Append(numStr + " Fr RMSG ");
            @this.Append(source.FlxClusterIndex.ToString());
            @this.Append(" 0"); // protocol slot id 
            @this.Append(" 0");
            // Channel A is written as 1 and B as 2, the numbers FlxParseLine maps back. Any other
            // channel value appends no field at all.
            switch (source.FlxChannel)
            {
                case LogFileFlxChannel.A:
                    @this.Append(" 1");
                    break;
                case LogFileFlxChannel.B:
                    @this.Append(" 2");
                    break;
                default:
                    break;
            }
            @this.Append(" " + string.Format(fmtSpecif, source.FrameID));
            @this.Append(" " + string.Format(fmtSpecif, source.FlxCycleCount));
            if (source.DirectionRx)
            {
                @this.Append(" Rx");
            }
            else
            {
                @this.Append(" Tx");
            }
            @this.Append(" 0"); // publisher id 
            // Header flags are packed bit by bit: null frame bit 0, bit 1 always set, sync bit 2,
            // startup bit 3, preamble bit 4. With sync and startup set the value is 2 + 4 + 8 =
            // 14, printed as "E" in hex. FlxParseLine reads back bits 0, 2, 3 and 4 only.
            UInt32 headerBits = 0;
            headerBits = Masking(0, source.FlxNullFrameBit, headerBits);
            headerBits = Masking(1, true, headerBits);    // always true
            headerBits = Masking(2, source.FlxSyncBit, headerBits);
            headerBits = Masking(3, source.FlxStartupFrameBit, headerBits);
            headerBits = Masking(4, source.FlxPreambleBit, headerBits);
            @this.Append(" " + string.Format(fmtSpecif, headerBits));
            // Column 12 holds this constant; FlxParseLine parses that column as the controller
            // type that selects its message status bit layout.
            @this.Append(" " + string.Format(fmtSpecif, 0x4));
            // Status flags are packed only when the source supports them: SEO bit 0, CEO bit 1,
            // SVO bit 2, ES bit 3. This is the layout FlxParseLine expects for CycloneII and
            // VectorVN; SEO plus ES gives 1 + 8 = 9.
            UInt32 messageStatus = 0;
            if (source.FlxMessageStatusSupported)
            {
                messageStatus = Masking(0, source.FlxMessageStatusSEO, messageStatus);
                messageStatus = Masking(1, source.FlxMessageStatusCEO, messageStatus);
                messageStatus = Masking(2, source.FlxMessageStatusSVO, messageStatus);
                messageStatus = Masking(3, source.FlxMessageStatusES, messageStatus);
            }
            // With no flag set, bit 5 is set instead, so the field reads 32 ("20" in hex) and is
            // never zero.
            if (0 == messageStatus)
            {
                messageStatus = Masking(5, true, messageStatus);    // Message Buffer Valid
            }
            @this.Append(" " + string.Format(fmtSpecif, messageStatus));
            @this.Append(" " + string.Format(fmtSpecif, source.FlxCrcHeader));
            @this.Append(" x");
            // The length is written twice; FlxParseLine compares the two copies and rejects the
            // line when they differ.
            @this.Append(" " + string.Format(fmtSpecif, source.DataLength));
            @this.Append(" " + string.Format(fmtSpecif, source.DataLength));
            // Prints only as many bytes as both DataLength and the array allow, so a short payload
            // array cannot raise an index error. The last byte goes out without a trailing space,
            // which keeps single spaces between fields.
            int min = Math.Min((int)source.DataLength, source.Payload.Length);
            if (min > 0)
            {
                @this.Append(" ");
                for (int i = 0; i < min - 1; i++)
                {
                    @this.Append(string.Format(fmtSpecifData + " ", source.Payload[i]));
                }
                @this.Append(string.Format(fmtSpecifData, source.Payload[min - 1]));

            }
            // Three trailing zero fields close the line; FlxParseLine does not read them.
            @this.Append(" " + string.Format(fmtSpecif, 0));    // Flags
            @this.Append(" 0"); // Evs
            @this.Append(" 0"); // Evp
            return @this.ToString();
        }

        /// <summary>
        /// Returns inputValue with bit bitIndex set when flag is true, and unchanged otherwise:
        /// Masking(3, true, 5) is 5 | 8 = 13, and Masking(3, false, 5) is 5. C# uses only the low
        /// five bits of a uint shift count, so an index of 32 acts as 0.
        /// </summary>
        private static UInt32 Masking(int bitIndex, bool flag, UInt32 inputValue)
        {
            if (flag)
            {
                UInt32 mask;
                mask = (UInt32)1 << bitIndex;
                return (UInt32)inputValue | mask;
            }
            return inputValue;
        }

        /// <summary>
        /// Constructs a logfile line string for specified logfile version 2.0 from given container.
        /// <seealso cref="LogFileHelper.LogFileNumberInfoV20"/>
        /// <seealso cref="LogFileHelper.LogFileHeaderV20"/>
        /// <seealso cref="LogFileHelper.LogFileColSeperator"/>
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string FlxLogFileLineV20(IFlxLogFileLineContainer source)
        {
            // Columns follow LogFileHeaderFlxV20 exactly. Integers are written in decimal with the
            // invariant culture. The channel is written as its enum member name, which
            // FlxParseLine turns back with Enum.Parse, so renaming the enum members changes what
            // can be read.
            StringBuilder@this = new StringBuilder();
            //OnlineTime
            @this.Append(source.OnlineTime.ToString(LogFileHelper.NumberFormatV20, LogFileHelper.LogFileNumberInfoV20) + LogFileHelper.LogFileColSeperator);
            //ApplicationTime
            @this.Append(source.ApplicationTime.ToString(LogFileHelper.NumberFormatV20, LogFileHelper.LogFileNumberInfoV20) + LogFileHelper.LogFileColSeperator);
            //ClusterID
            @this.Append(source.FlxClusterIndex.ToString(CultureInfo.InvariantCulture) + LogFileHelper.LogFileColSeperator);
            //Channel
            @this.Append(source.FlxChannel.ToString() + LogFileHelper.LogFileColSeperator);
            //Cycle
            @this.Append(source.FlxCycleCount.ToString(CultureInfo.InvariantCulture) + LogFileHelper.LogFileColSeperator);
            //FrameID
            @this.Append(source.FrameID.ToString(CultureInfo.InvariantCulture) + LogFileHelper.LogFileColSeperator);
            //Dir
            if (source.DirectionRx)
            {
                @this.Append("Rx" + LogFileHelper.LogFileColSeperator);
            }
            else
            {
                @this.Append("Tx" + LogFileHelper.LogFileColSeperator);
            }
            //HeaderBits
            @this.Append(source.FlxHeaderBits.ToString(CultureInfo.InvariantCulture) + LogFileHelper.LogFileColSeperator);
            //CRCHeader
            @this.Append(source.FlxCrcHeader.ToString(CultureInfo.InvariantCulture) + LogFileHelper.LogFileColSeperator);
            //MsgStatus
            @this.Append(source.FlxMessageStatusBits.ToString(CultureInfo.InvariantCulture) + LogFileHelper.LogFileColSeperator);
            //DataLen
            @this.Append(source.DataLength.ToString(CultureInfo.InvariantCulture) + LogFileHelper.LogFileColSeperator);
            // Data
            string logData = "";
            // A null payload leaves the data column empty. Otherwise DataLength bytes are joined
            // with dashes in two-digit hex, e.g. { 0x00, 0x08, 0x1F } becomes "00-08-1F".
            if (source.Payload != null)
            {
                for (int i = 0; i < source.DataLength; i++)
                {
                    if (0 == i)
                    {
                        logData += String.Format("{0:X2}", source.Payload[i]);
                    }
                    else
                    {
                        logData += String.Format("-{0:X2}", source.Payload[i]);
                    }
                }
            }
            @this.Append(logData);

            return @this.ToString();
        }

        /// <summary>
        /// Quick pre-check that getTimeStamps and AnalyseLogfileASC run before FlxParseLine. It
        /// only screens out comments, short lines and header lines, so true does not guarantee a
        /// Valid parse. Versions other than ASC and BNV_20 always give false.
        /// </summary>
        public static bool FlxIsParseable(string logFileLine, LogFileVersion version)
        {
            if (null == logFileLine || logFileLine.Length == 0)
            {
                return false;
            }
            switch (version)
            {
                case LogFileVersion.ASC_DEC_BASED_ABS_TIME:
                case LogFileVersion.ASC_HEX_BASED_ABS_TIME:
                    // Runs of whitespace collapse to one space, so column-aligned lines split into
                    // the same field positions as single-spaced ones.
                    logFileLine = Regex.Replace(logFileLine, @"\s+", " ").Trim();
                    // ignore comments 
                    if (logFileLine.StartsWith("//"))
                    {
                        return false;
                    }
                    string[] elems = logFileLine.Split(new char[] { ' ' });
                    // Eighteen fields reach from the timestamp to the second length copy, the
                    // fixed part before the payload; shorter lines cannot be FlexRay frames.
                    if (elems.Length < 18)
                    {
                        return false;
                    }
                    // check that its a rmsg
                    if (elems[1].ToLower() != "fr")
                    {
                        return false;
                    }
                    if (elems[2].ToLower() != "rmsg")
                    {
                        return false;
                    }
                    // Fr RMSG 10 0 0 1 0 202 0 Rx 7 C0c C01E 8 C038 8 00 08 00 00 00 64
                    return true;
                case LogFileVersion.BNV_20:
                    // OnlineTime,ApplicationTime,ClusterID,Channel,Cycle,FrameID,Dir,HeaderBits,CRCHeader,MsgStatus,DataLen,Data
                    logFileLine = logFileLine.Trim(LogFileLineSeperators);
                    // A V2.0 FlexRay data line, the section line "V,20,Bus,FLX,…" and the column
                    // header all split into 12 fields, so equal length proves nothing and the
                    // first fields decide. A section line has "V" at 0 and "Bus" at 2.
                    string[] lineElements = logFileLine.Split(new char[] { LogFileHelper.LogFileColSeperator });
                    // check V20 headers
                    if (lineElements.Length == LogFileNumColsFlxV20)
                    {
                        // section header
                        if (lineElements[0] == LogFileSectionInfoV20[0] && lineElements[2] == LogFileSectionInfoV20[1])
                        {
                            return false;
                        }
                        // column header
                        if (lineElements[0] == "OnlineTime" && lineElements[1] == "ApplicationTime" && lineElements[2] == "ClusterID")
                        {
                            return false;
                        }
                    }
                    // Every other line counts as parseable here, whatever its field count;
                    // FlxParseLine makes the final decision.
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Parses a FlexRay logfile line string from specified logfile version.
        /// Timestamps, cluster, channel, cycle, FrameID, Direction Rx/Tx, header and status bits, DataLen and Data will be parsed and copied into destination container.
        /// </summary>
        /// <param name="logFileLine">CSV or ASC line in string format</param>
        /// <param name="version">valid version 2.0 or ASC</param>
        /// <param name="destination">Reference to FlexRay datagram container.</param>
        /// <returns>Returns ::LogFilelineType</returns>
        public static LogFileLineType FlxParseLine(string logFileLine, LogFileVersion version, IFlxLogFileLineContainer destination, ILogFileFrameTiming frameDeltaTiming)
        {
            // FlexRay counterpart of ParseLine. Returns Valid once every field is copied into
            // destination and frameDeltaTiming has been fed, and ValidEvent for event and comment
            // lines. Any other outcome, including an exception turned into Invalid by the catch
            // below, gives Invalid. On Invalid the destination may already hold some fields of the
            // rejected line. BusType is set before the try, so it is set on every outcome.
            destination.BusType = LogFileBusType.FlexRay;
            try
            {
                if (null == logFileLine || logFileLine.Length == 0)
                {
                    return LogFileLineType.Invalid;
                }
                // V1.0 and CD37 files carry no FlexRay columns, so their lines never parse here.
                if (LogFileVersion.BNV_10 == version || LogFileVersion.BNV_CD_37 == version)
                {
                    return LogFileLineType.Invalid;
                }

                if (LogFileVersion.BNV_20 == version)
                {
                    logFileLine = logFileLine.Trim(LogFileLineSeperators);
                    string[] elems = logFileLine.Split(new char[] { LogFileHelper.LogFileColSeperator });
                    // Column 3 is Channel, and "EVENT" there marks an event line. The index is
                    // read before any length check, so a line with fewer than four fields throws
                    // and ends as Invalid through the catch.
                    if (elems[3] == LogFileHelper.LogFileEventKeywordV20)
                    {
                        // should be "EVENT"
                        return LogFileLineType.ValidEvent;
                    }
                    double num = Double.NaN;
                    // Both timestamps must parse with the "." separator, and a failure makes the
                    // line Invalid. LineIteratorCSV treats Invalid as the end of the section; the
                    // next section line "V,20,Bus,FLX,…" fails right here on its "V".
                    if (!Double.TryParse(elems[0], NumberStyles.Float, LogFileHelper.LogFileNumberInfoV20, out num))
                    {
                        return LogFileLineType.Invalid;
                    }
                    destination.OnlineTime = num;
                    if (!Double.TryParse(elems[1], NumberStyles.Float, LogFileHelper.LogFileNumberInfoV20, out num))
                    {
                        return LogFileLineType.Invalid;
                    }
                    destination.ApplicationTime = num;
                    // Cluster, cycle, header bits, status and length are byte fields, so any value
                    // above 255 throws and makes the line Invalid.
                    destination.FlxClusterIndex = Byte.Parse(elems[2], NumberFormatInfo.InvariantInfo);
                    // The channel column holds an enum member name as written by
                    // FlxLogFileLineV20; an unknown name throws and makes the line Invalid.
                    destination.FlxChannel = (LogFileFlxChannel)Enum.Parse(typeof(LogFileFlxChannel), elems[3]);
                    destination.FlxCycleCount = Byte.Parse(elems[4], NumberFormatInfo.InvariantInfo);
                    destination.FrameID = Int32.Parse(elems[5], NumberFormatInfo.InvariantInfo);
                    // Only the exact text "Rx" means receive; every other value is taken as
                    // transmit.
                    if ("Rx" == elems[6])
                    {
                        destination.DirectionRx = true;
                    }
                    else
                    {
                        destination.DirectionRx = false;
                    }
                    destination.FlxHeaderBits = Byte.Parse(elems[7], NumberFormatInfo.InvariantInfo);
                    destination.FlxCrcHeader = UInt16.Parse(elems[8], NumberFormatInfo.InvariantInfo);
                    destination.FlxMessageStatusBits = Byte.Parse(elems[9], NumberFormatInfo.InvariantInfo);
                    destination.DataLength = Byte.Parse(elems[10], NumberFormatInfo.InvariantInfo);
                    // payload last element
                    string PayLoad = elems[11];
                    // The data column is dash-separated hex: "00-08-1F" with DataLength 3 gives
                    // 0x00, 0x08, 0x1F. Fewer pieces than DataLength throw and make the line
                    // Invalid; extra pieces are ignored.
                    string[] SplitPayload = PayLoad.Split(new char[] { LogFileDataByteSeperator });
                    for (int i = 0; i < destination.DataLength; i++)
                    {
                        destination.Payload[i] = Byte.Parse(SplitPayload[i], NumberStyles.AllowHexSpecifier, NumberFormatInfo.InvariantInfo);
                    }
                    // Timing data is fed only with completely parsed frames, after every field has
                    // been set.
                    frameDeltaTiming.AddFlxFrameData(destination);
                    return LogFileLineType.Valid;
                }
                if (LogFileVersion.ASC_DEC_BASED_ABS_TIME == version || LogFileVersion.ASC_HEX_BASED_ABS_TIME == version)
                {
                    // Frame ID, cycle, header bits, status, CRC, lengths and payload use the base
                    // from the file header. The timestamp, cluster and channel are read as decimal
                    // in both bases.
                    NumberStyles fmt = NumberStyles.Integer;
                    if (LogFileVersion.ASC_HEX_BASED_ABS_TIME == version)
                    {
                        fmt = NumberStyles.HexNumber;
                    }
                    logFileLine = Regex.Replace(logFileLine, @"\s+", " ").Trim();
                    // ignore comments 
                    if (logFileLine.StartsWith("//"))
                    {
                        // ASC comment lines come back as events, so LineIteratorASC skips them
                        // instead of counting them as frames.
                        return LogFileLineType.ValidEvent;
                    }

                    string[] elems = logFileLine.Split(new char[] { ' ' });
                    // Same 18-field minimum as FlxIsParseable: timestamp through the second length
                    // copy.
                    if (elems.Length < 18)
                    {
                        return LogFileLineType.Invalid;
                    }
                    //OnlineTime
                    destination.OnlineTime = Double.NaN;
                    //DeltaTime
                    destination.DeltaTime = 0.0;
                    //ApplicationTime
                    destination.ApplicationTime = Double.Parse(elems[0], LogFileHelper.LogFileNumberInfoV20);
                    // check that its a rmsg
                    if (elems[1].ToLower() != "fr")
                    {
                        // The timestamp is parsed before the "Fr RMSG" check. A line whose first
                        // field is not a number therefore throws and ends as Invalid through the
                        // catch, not here.
                        return LogFileLineType.Invalid;
                    }
                    if (elems[2].ToLower() != "rmsg")
                    {
                        return LogFileLineType.Invalid;
                    }
                    // Fr RMSG 10 0 0 1 0 202 0 Rx 7 C0c C01E 8 C038 8 00 08 00 00 00 64
                    //ClusterID
                    // parse cluster ID as integer
                    byte cluster = 0;
                    // Cluster is a decimal byte: "10" gives 10 even in a hex-based file.
                    if (!Byte.TryParse(elems[3], out cluster))
                    {
                        return LogFileLineType.Invalid;
                    }
                    destination.FlxClusterIndex = cluster;
                    //Channel
                    UInt32 hexChannel = UInt32.Parse(elems[6]);
                    // Channel 1 maps to A and 2 to B; any other number leaves FlxChannel as
                    // destination already held it.
                    switch (hexChannel)
                    {
                        case 1:
                            destination.FlxChannel = LogFileFlxChannel.A;
                            break;
                        case 2:
                            destination.FlxChannel = LogFileFlxChannel.B;
                            break;
                        default:
                            break;
                    }
                    //FrameID
                    destination.FrameID = (int)UInt32.Parse(elems[7], fmt);
                    //Cycle
                    destination.FlxCycleCount = (byte)UInt32.Parse(elems[8], fmt);
                    //Dir
                    if ("rx" == elems[9].ToLower())
                    {
                        // This direction test ignores case, unlike the CSV branch, which needs the
                        // exact "Rx".
                        destination.DirectionRx = true;
                    }
                    else
                    {
                        destination.DirectionRx = false;
                    }
                    //Header bits
                    UInt32 headerBits = UInt32.Parse(elems[11], fmt);
                    // NullFrame
                    destination.FlxNullFrameBit = (headerBits & (1 << 0)) != 0;
                    //SYNC
                    destination.FlxSyncBit = (headerBits & (1 << 2)) != 0;
                    //Startup Frame
                    destination.FlxStartupFrameBit = (headerBits & (1 << 3)) != 0;
                    //Preamble Frame
                    destination.FlxPreambleBit = (headerBits & (1 << 4)) != 0;

                    //Message Status depends on the communication controller type
                    UInt32 CCBits = UInt32.Parse(elems[12], fmt);
                    // Column 12 selects the message status layout; column 13 holds the status bits
                    // themselves.
                    UInt32 flxMessageStatusBits = UInt32.Parse(elems[13], fmt);
                    // Cleared first, so a container that held a supported status does not keep it
                    // when the controller type is unknown or has no status.
                    destination.FlxMessageStatusSupported = false;
                    CCType ccType;

                    // Enum.TryParse succeeds for any numeric string, even one no member defines.
                    // Such numbers reach the default branch and leave status unsupported.
                    if (Enum.TryParse(((UInt32)CCBits).ToString(), out ccType))
                    {
                        switch (ccType)
                        {
                            // CycloneI packs the flags in reverse: SEO bit 3, CEO bit 2, SVO bit
                            // 1, and no ES. Status 8 sets only SEO; status 6 sets CEO and SVO.
                            case CCType.CycloneI:
                                destination.FlxMessageStatusSupported = true;
                                destination.FlxMessageStatusSEO = (flxMessageStatusBits & (1 << 3)) != 0;
                                destination.FlxMessageStatusCEO = (flxMessageStatusBits & (1 << 2)) != 0;
                                destination.FlxMessageStatusSVO = (flxMessageStatusBits & (1 << 1)) != 0;
                                break;
                            case CCType.BUSDOCTOR:
                                destination.FlxMessageStatusSupported = false;
                                break;
                            // CycloneII and VectorVN share one layout, the one FlxLogFileLineASC
                            // writes: bits 0 to 3 for SEO, CEO, SVO and ES. Status 9 sets SEO and
                            // ES.
                            case CCType.CycloneII:
                            //fallthrough
                            case CCType.VectorVN:
                                destination.FlxMessageStatusSupported = true;
                                destination.FlxMessageStatusSEO = (flxMessageStatusBits & (1 << 0)) != 0;
                                destination.FlxMessageStatusCEO = (flxMessageStatusBits & (1 << 1)) != 0;
                                destination.FlxMessageStatusSVO = (flxMessageStatusBits & (1 << 2)) != 0;
                                destination.FlxMessageStatusES = (flxMessageStatusBits & (1 << 3)) != 0;

                                break;
                            default:
                                break;
                        }
                    }
                    destination.FlxCrcHeader = (UInt16)UInt32.Parse(elems[14], fmt);

                    // Both length copies must agree: "8 8" passes, "8 7" makes the line Invalid.
                    destination.DataLength = (UInt16)Int32.Parse(elems[16], fmt);
                    UInt16 l = (UInt16)Int32.Parse(elems[17], fmt);
                    if (destination.DataLength != l)
                    {
                        return LogFileLineType.Invalid;
                    }
                    // The payload starts at field 18, so a length of 8 needs at least 26 fields. A
                    // shorter line becomes Invalid here rather than throwing in the byte loop.
                    if (elems.Length < 18 + destination.DataLength)
                    {
                        return LogFileLineType.Invalid;
                    }
                    for (int i = 0; i < destination.DataLength; i++)
                    {
                        destination.Payload[i] = Byte.Parse(elems[18 + i], fmt);
                    }
                    frameDeltaTiming.AddFlxFrameData(destination);
                    return LogFileLineType.Valid;
                }
            }
            catch (Exception)
            {
            }
            // Reached by versions no branch handles and after any exception inside the try.
            return LogFileLineType.Invalid;
        }

        /// <summary>
        /// Reads all section headers of a CSV logfile and fills the cookie with version, bus type and section infos.
        /// </summary>
        /// <param name="sr">Reader of the logfile, encoding must be UTF8.</param>
        /// <param name="cookie"></param>
        /// <returns></returns>
        public static bool AnalyseLogfile(StreamReader sr, LogFileCookie cookie)
        {
            // Makes three passes over the reader. The first two lines decide version and bus type.
            // A walk from byte 3 then jumps from section line to section line by each NumChars
            // count, recording one section info per line. Finally every section with frames is
            // scanned for its first and last timestamp. Any failure returns false with an error on
            // the cookie. The reader's position afterwards is arbitrary, so callers reposition it.
            try
            {
                if (null == sr)
                {
                    cookie.AddErrorMessage("StreamReader is null.", LogFileCookie.LogFileCookieErrorEnum.NULL_ARGUMENT);
                    return false;
                }
                // The byte arithmetic below assumes a 3-byte UTF-8 byte order mark and one byte
                // per character in the header lines.
                if (sr.CurrentEncoding != Encoding.UTF8)
                {
                    cookie.AddErrorMessage("Encoding not UTF8.", LogFileCookie.LogFileCookieErrorEnum.INVALID_ENCODING);
                    return false;
                }
                // Earlier results are cleared so a repeated analysis, as done by LineIteratorCSV
                // and WriteCSV, replaces the section list rather than extending it.
                cookie.State = LogFileCookie.LogFileCookieStateEnum.ANALYSED;
                cookie.SectionInfos.Clear();
                cookie.Version = LogFileVersion.UNKNOWN;
                cookie.BusType = LogFileBusType.CAN;
                // After BaseStream moves, the reader's buffer still holds text from the old
                // position. DiscardBufferedData must follow every seek, or ReadLine returns stale
                // data.
                sr.BaseStream.Position = 0;
                sr.DiscardBufferedData();
                string sectionLine = sr.ReadLine();
                if (null == sectionLine)
                {
                    cookie.AddErrorMessage("File is empty.", LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                    return false;
                }
                string[] elems = sectionLine.Split(new char[] { LogFileHelper.LogFileColSeperator });
                // The column header is the second line. A one-line file gives null here and
                // matches none of the formats below.
                string headerLine = sr.ReadLine();
                bool recognized = false;
                // Each format needs its exact field count, its first key and its exact column
                // header string. V1.0 is tested first: 8 fields starting with "NumMessages", plus
                // the nine-column header.
                if (elems.Length == 2 * LogFileSectionInfoV10.Length && sectionLine.StartsWith(LogFileSectionInfoV10[0]) && string.Compare(headerLine, LogFileHeaderV10) == 0)
                {
                    cookie.Version = LogFileVersion.BNV_10;
                    cookie.BusType = LogFileBusType.CAN;
                    recognized = true;
                }
                // V2.0 CAN or LIN: 12 fields starting with "V", the ten-column header, and "CAN"
                // or "LIN" at index 3.
                if (!recognized && elems.Length == 2 * LogFileSectionInfoV20.Length && sectionLine.StartsWith(LogFileSectionInfoV20[0]) && string.Compare(headerLine, LogFileHeaderV20) == 0)
                {
                    cookie.Version = LogFileVersion.BNV_20;
                    if (elems[3] == "CAN")
                    {
                        cookie.BusType = LogFileBusType.CAN;
                        recognized = true;
                    }
                    else if (elems[3] == "LIN")
                    {
                        cookie.BusType = LogFileBusType.LIN;
                        recognized = true;
                    }
                }
                // CD37: 10 fields starting with "Bus", the V1.0 column header, and the bus name at
                // index 1.
                if (!recognized && elems.Length == 2 * LogFileSectionInfoCD37.Length && sectionLine.StartsWith(LogFileSectionInfoCD37[0]) && string.Compare(headerLine, LogFileHeaderCD37) == 0)
                {
                    cookie.Version = LogFileVersion.BNV_CD_37;
                    if (elems[1] == "CAN")
                    {
                        cookie.BusType = LogFileBusType.CAN;
                        recognized = true;
                    }
                    else if (elems[1] == "LIN")
                    {
                        cookie.BusType = LogFileBusType.LIN;
                        recognized = true;
                    }
                }
                // V2.0 FlexRay shares its section line shape with CAN and LIN; only the FlexRay
                // column header and "FLX" at index 3 set it apart.
                if (!recognized && elems.Length == 2 * LogFileSectionInfoV20.Length && sectionLine.StartsWith(LogFileSectionInfoV20[0]) && string.Compare(headerLine, LogFileHeaderFlxV20) == 0)
                {
                    cookie.Version = LogFileVersion.BNV_20;
                    if (elems[3] == "FLX")
                    {
                        cookie.BusType = LogFileBusType.FlexRay;
                        recognized = true;
                    }
                }
                if (!recognized)
                {
                    cookie.AddErrorMessage("unrecognized header format.", LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                    return false;
                }
                // walk through all sections, skip the UTF8 byte order mark
                sr.BaseStream.Position = 0;
                sr.DiscardBufferedData();
                // Seek returns the new position. Seeking to the end therefore yields the file
                // length in bytes, and seeking to 3 places the stream on the first section line
                // behind the byte order mark.
                long fileLength = sr.BaseStream.Seek(0, SeekOrigin.End);
                long streamPos = sr.BaseStream.Seek(3, SeekOrigin.Begin);
                int numSections = 0;
                // One pass per section line: record it at streamPos, then jump NumChars bytes to
                // the next one. With a first section at 3 and NumChars 0x1000, the next section
                // line is read at 4099. The loop stops once a jump would reach or pass the file
                // end.
                while (!sr.EndOfStream)
                {
                    numSections += 1;
                    UInt64 numChars = 0;
                    UInt64 numMessages = 0;
                    string time = "---";
                    string date = "---";
                    elems = sr.ReadLine().Split(new char[] { LogFileHelper.LogFileColSeperator });
                    // Values sit at odd indices behind their keys: V1.0 at 1, 3, 5, 7; V2.0 at 5,
                    // 7, 9, 11 behind "V,20,Bus,<bus>"; CD37 at 3, 5, 7, 9. A line whose field
                    // count does not fit the detected version records no section info.
                    if (LogFileVersion.BNV_10 == cookie.Version && elems.Length == 2 * LogFileSectionInfoV10.Length)
                    {
                        if (LogFileSectionInfoV10[0] != elems[0])
                        {
                            cookie.AddErrorMessage("expected V10 header format.", LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                            return false;
                        }
                        // Convert.ToUInt64 with base 16 accepts the "0x" prefix the header writers
                        // emit.
                        numMessages = Convert.ToUInt64(elems[1], 16);
                        numChars = Convert.ToUInt64(elems[3], 16);
                        time = elems[5];
                        date = elems[7];
                        // The start position is the byte offset of this section line. The
                        // timestamps stay -1.0 until the passes below fill them.
                        cookie.SetSectionInfo(new LogFileSectionInfo(numSections - 1, LogFileVersion.BNV_10, cookie.BusType, numMessages, numChars, (UInt64)streamPos, time, date, -1.0, -1.0));
                    }
                    else if (LogFileVersion.BNV_20 == cookie.Version && elems.Length == 2 * LogFileSectionInfoV20.Length)
                    {
                        if (LogFileSectionInfoV20[0] != elems[0])
                        {
                            cookie.AddErrorMessage("expected V20 header format.", LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                            return false;
                        }
                        numMessages = Convert.ToUInt64(elems[5], 16);
                        numChars = Convert.ToUInt64(elems[7], 16);
                        time = elems[9];
                        date = elems[11];
                        cookie.SetSectionInfo(new LogFileSectionInfo(numSections - 1, LogFileVersion.BNV_20, cookie.BusType, numMessages, numChars, (UInt64)streamPos, time, date, -1.0, -1.0));
                    }
                    else if (LogFileVersion.BNV_CD_37 == cookie.Version && elems.Length == 2 * LogFileSectionInfoCD37.Length)
                    {
                        if (LogFileSectionInfoCD37[0] != elems[0])
                        {
                            cookie.AddErrorMessage("expected V15 header format.", LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                            return false;
                        }
                        numMessages = Convert.ToUInt64(elems[3], 16);
                        numChars = Convert.ToUInt64(elems[5], 16);
                        time = elems[7];
                        date = elems[9];
                        cookie.SetSectionInfo(new LogFileSectionInfo(numSections - 1, LogFileVersion.BNV_CD_37, cookie.BusType, numMessages, numChars, (UInt64)streamPos, time, date, -1.0, -1.0));
                    }
                    // NumChars spans the whole section from its first header byte, as
                    // UpdateHeaderV10 and UpdateHeaderV20 write it. A zero count would make the
                    // next jump land on the same line again, so it is rejected.
                    if (numChars > 0)
                    {
                        long numEnd = streamPos + (long)numChars;
                        // A section whose byte range reaches the file end is the last one.
                        if (fileLength <= numEnd)
                        {
                            break;
                        }
                        streamPos += (long)numChars;
                        sr.BaseStream.Position = streamPos;
                        sr.DiscardBufferedData();
                    }
                    else
                    {
                        cookie.AddErrorMessage("format error numChars == 0.", LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                        return false;
                    }
                }
                // first timestamps of all sections
                for (int i = 0; i < numSections; i++)
                {
                    // Sections that report no frames keep -1.0 as their first timestamp.
                    if (cookie.SectionInfos[i].NumFrames > 0)
                    {
                        if (SetToSessionData(sr, i, cookie))
                        {
                            double t_max = -1.0;
                            double t_min = -1.0;
                            long pos_min = -1;
                            long pos_max = -1;
                            // With CRLF line ends, SetToSessionData leaves CurrentPosition on the
                            // first data byte. Starting the forward 32 KB band 2 bytes earlier
                            // puts the column header's CRLF at its front. Because readLines drops
                            // everything up to the first '\n', the first line it keeps is the
                            // first data line. The smallest time in the band becomes
                            // FirstTimeStamp.
                            SortedDictionary<long, double> map = getTimeStamps(sr, cookie, i, true, (long)cookie.SectionInfos[i].CurrentPosition - 2, 32, ref t_min, ref t_max, ref pos_min, ref pos_max);
                            if (map.Count > 0)
                            {
                                cookie.SectionInfos[i].FirstTimeStamp = t_min;
                            }
                            else
                            {
                                cookie.AddErrorMessage("SetToSessionData failed to read FirstTimeStamp, for index: " + i, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                            }
                        }
                        else
                        {
                            cookie.AddErrorMessage("SetToSessionData failed for index: " + i, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                        }
                    }
                }
                // last timestamps of all sections
                for (int i = 0; i < numSections; i++)
                {
                    if (cookie.SectionInfos[i].NumFrames > 0)
                    {
                        if (SetToSessionEnd(sr, i, cookie))
                        {
                            double t_max = -1.0;
                            double t_min = -1.0;
                            long pos_min = -1;
                            long pos_max = -1;
                            // SetToSessionEnd leaves CurrentPosition 2 bytes before the section
                            // end. The band runs backward up to 32 KB from there, and its largest
                            // time becomes LastTimeStamp.
                            SortedDictionary<long, double> map = getTimeStamps(sr, cookie, i, false, (long)cookie.SectionInfos[i].CurrentPosition, 32, ref t_min, ref t_max, ref pos_min, ref pos_max);
                            if (map.Count > 0)
                            {
                                cookie.SectionInfos[i].LastTimeStamp = t_max;
                            }
                            else
                            {
                                cookie.AddErrorMessage("SetToSessionData failed to read LastTimeStamp, for index: " + i, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                            }
                        }
                        else
                        {
                            cookie.AddErrorMessage("SetToSessionEnd failed for index: " + i, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                        }
                    }
                }
                // Set again because SetToSessionData moved the state to its own values during the
                // passes.
                cookie.State = LogFileCookie.LogFileCookieStateEnum.ANALYSED;
                return true;
            }
            catch (Exception e)
            {
                // Any exception, such as a malformed hex count or a section line cut short, is
                // recorded on the cookie and reported as false.
                cookie.AddErrorMessage("Exception occured: " + e.Message, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                return false;
            }
        }

        /// <summary>
        /// Reads the header of an ASC logfile, detects number base and bus type and fills the cookie with a single section info.
        /// </summary>
        /// <param name="sr"></param>
        /// <param name="cookie"></param>
        /// <returns></returns>
        public static bool AnalyseLogfileASC(StreamReader sr, LogFileCookie cookie)
        {
            // Treats the whole ASC file as one section starting at 0. The header lines give the
            // number base and the absolute time mode. The first frame line gives bus type and
            // FirstTimeStamp. The file size gives NumChars and an estimated frame count, and a
            // backward band from the end gives LastTimeStamp. Nothing here catches exceptions;
            // CreateReadCookie does.
            if (null == sr)
            {
                cookie.AddErrorMessage("Stream reader is null.", LogFileCookie.LogFileCookieErrorEnum.NULL_ARGUMENT);
                return false;
            }
            cookie.State = LogFileCookie.LogFileCookieStateEnum.ANALYSED;
            cookie.SectionInfos.Clear();
            UInt64 numChars = 0;
            UInt64 numFrames = 0;
            string time = "---";
            string date = "---";
            double firstTimeStamp = -1.0;
            double lastTimeStamp = -1.0;
            sr.BaseStream.Position = 0;
            sr.DiscardBufferedData();
            int lineCount = 0;
            bool hexBase = false;
            bool absoluteTimestamps = false;
            bool baseFound = false;
            // read header
            while (!sr.EndOfStream)
            {
                string line = sr.ReadLine();
                lineCount += 1;
                // Only the first line can provide the date. The whole line is kept as the date
                // text and time is left empty.
                if (1 == lineCount && null != line && line.Contains("date") && !line.Contains("//"))
                {
                    date = line;
                    time = "";
                }
                // Whitespace is normalized first, so "base hex  timestamps absolute" splits into
                // base, hex, timestamps, absolute. Finding the base ends the header scan, so the
                // timestamps mode is read only from the same line as the base.
                if (null != line && line.Contains("base") && !line.Contains("//"))
                {
                    string normalized = Regex.Replace(line, @"\s+", " ").Trim();
                    string[] elems = normalized.Split(new char[] { ' ' });
                    if (elems.Length >= 2)
                    {
                        if (elems[0] == "base" && elems[1] == "hex")
                        {
                            hexBase = true;
                            baseFound = true;
                        }
                        else if (elems[0] == "base" && elems[1] == "dec")
                        {
                            hexBase = false;
                            baseFound = true;
                        }
                    }
                    if (elems.Length >= 4)
                    {
                        if (elems[2] == "timestamps" && elems[3] == "absolute")
                        {
                            absoluteTimestamps = true;
                        }
                        else if (elems[2] == "timestamps" && elems[3] == "relative")
                        {
                            absoluteTimestamps = false;
                        }
                    }
                    if (baseFound)
                    {
                        break;
                    }
                }
            }
            if (!baseFound)
            {
                cookie.AddErrorMessage("base keyword not found.", LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                return false;
            }
            // Relative timestamps are refused because FirstTimeStamp, LastTimeStamp and the seek
            // in SetToSessionTimestamp compare absolute times.
            if (!absoluteTimestamps)
            {
                cookie.AddErrorMessage("relative timestamps not supported.", LogFileCookie.LogFileCookieErrorEnum.NO_READ_FOR_LOGFILEVERSION);
                return false;
            }
            if (hexBase)
            {
                cookie.Version = LogFileVersion.ASC_HEX_BASED_ABS_TIME;
            }
            else
            {
                cookie.Version = LogFileVersion.ASC_DEC_BASED_ABS_TIME;
            }
            // figure out the bus type from the first frame
            ILogFileFrameTiming frameDeltaTiming = new LogFileFrameTiming();
            // Bus type is probed on the first frame-like, non-comment line with more than four
            // fields: "checksum" in the text means LIN, "d" in field 4 means CAN, "RMSG" in field
            // 2 means FlexRay.
            LogFileLineType lineType = LogFileLineType.Invalid;
            LogFileLineContainer container = new LogFileLineContainer();
            bool busTypeFound = false;
            while (!sr.EndOfStream)
            {
                string line = sr.ReadLine();
                string normalized = Regex.Replace(line, @"\s+", " ").Trim();
                string[] elems = normalized.Split(new char[] { ' ' });
                if (elems.Length > 4 && !normalized.Contains("//"))
                {
                    // "0.000252 1 123 Tx d 8 …" has "Tx" at index 3. A FlexRay line "… Fr RMSG …"
                    // has "Fr" at index 1 and the cluster at 3, hence the two alternative tests.
                    if (elems[3] == "Rx" || elems[3] == "Tx" || elems[1] == "Fr")
                    {
                        if (line.Contains("checksum"))
                        {
                            cookie.BusType = LogFileBusType.LIN;
                            lineType = ParseLine(line, cookie.Version, cookie.BusType, container, frameDeltaTiming);
                            if (LogFileLineType.Valid != lineType)
                            {
                                // A candidate line that does not parse leaves the search running.
                                // The next line is tested from scratch and may set a different bus
                                // type.
                                continue;
                            }
                            firstTimeStamp = container.ApplicationTime;
                            busTypeFound = true;
                            break;
                        }
                        if (elems[4] == "d")
                        {
                            cookie.BusType = LogFileBusType.CAN;
                            lineType = ParseLine(line, cookie.Version, cookie.BusType, container, frameDeltaTiming);
                            if (LogFileLineType.Valid != lineType)
                            {
                                continue;
                            }
                            firstTimeStamp = container.ApplicationTime;
                            busTypeFound = true;
                            break;
                        }
                        if (elems[2] == "RMSG")
                        {
                            cookie.BusType = LogFileBusType.FlexRay;
                            if (FlxIsParseable(line, cookie.Version))
                            {
                                IFlxLogFileLineContainer flxContainer = new FlxLogFileLineContainer();
                                if (LogFileLineType.Valid != FlxParseLine(line, cookie.Version, flxContainer, frameDeltaTiming))
                                {
                                    continue;
                                }
                                // The time of the first parsed frame becomes FirstTimeStamp.
                                firstTimeStamp = flxContainer.ApplicationTime;
                                busTypeFound = true;
                                break;
                            }
                        }
                    }
                }
            }
            if (!busTypeFound)
            {
                cookie.AddErrorMessage("no frames found to figure out the BusType.", LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                return false;
            }
            // Seeking to the end gives the file length, which becomes NumChars of the single
            // section.
            sr.BaseStream.Seek(0, SeekOrigin.End);
            sr.DiscardBufferedData();
            numChars = (UInt64)sr.BaseStream.Position;
            // estimate the number of frames from the file size; FlexRay takes the CAN estimate,
            // as a zero estimate makes SetToSessionTimestamp refuse every later start time
            switch (cookie.BusType)
            {
                case LogFileBusType.CAN:
                case LogFileBusType.FlexRay:
                    // The frame count is estimated from the byte count: 100,000 bytes give 1,700
                    // CAN or FlexRay frames and 2,000 LIN frames. LineIteratorASC replaces the
                    // estimate with the real count once it has iterated.
                    numFrames = (UInt64)(numChars * 0.017);
                    break;
                case LogFileBusType.LIN:
                    numFrames = (UInt64)(numChars * 0.02);
                    break;
            }
            // The backward band starts one byte before the end of the file and covers at most 32
            // KB; its largest time becomes LastTimeStamp.
            sr.BaseStream.Seek(-1, SeekOrigin.End);
            sr.DiscardBufferedData();
            LogFileSectionInfo sectionInfo = new LogFileSectionInfo(0, cookie.Version, cookie.BusType, numFrames, numChars, 0, time, date, firstTimeStamp, lastTimeStamp);
            cookie.SetSectionInfo(sectionInfo);
            double t_max = -1.0;
            double t_min = -1.0;
            long pos_min = -1;
            long pos_max = -1;
            SortedDictionary<long, double> map = getTimeStamps(sr, cookie, 0, false, sr.BaseStream.Position, 32, ref t_min, ref t_max, ref pos_min, ref pos_max);
            if (map.Count > 0)
            {
                sectionInfo.LastTimeStamp = t_max;
            }
            else
            {
                cookie.AddErrorMessage("failed to read LastTimeStamp", LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
            }
            // Rewinds and skips three lines: the date, base and "no internal events logged" lines
            // AppendHeaderASC writes. The reader then sits on the first frame when
            // SetToSessionTimestamp returns without moving it. Any header lines that remain still
            // parse as events and are skipped.
            sr.BaseStream.Position = 0;
            sr.DiscardBufferedData();
            for (int i = 0; i < 3; i++)
            {
                sr.ReadLine();
            }
            return true;
        }

        /// <summary>
        /// Checks if a given logfile line is parseable for the given version. <br/>
        /// Headers will be ignored. Format will be checked due to correct column count.
        /// </summary>
        /// <param name="logFileLine"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public static bool IsParseable(string logFileLine, LogFileVersion version)
        {
            // Pre-check that getTimeStamps runs before ParseLine. Returns false for empty input,
            // header lines and unknown versions, and true for every other line. The field count
            // only picks which header test applies; the names decide.
            if (null == logFileLine || logFileLine.Length == 0)
            {
                return false;
            }
            switch (version)
            {
                case LogFileVersion.ASC_DEC_BASED_ABS_TIME:
                case LogFileVersion.ASC_HEX_BASED_ABS_TIME:
                    logFileLine = Regex.Replace(logFileLine, @"\s+", " ").Trim();
                    string[] elemsASC = logFileLine.Split(new char[] { ' ' });
                    // ignore header
                    if (elemsASC.Length > 0)
                    {
                        // ASC header and block lines start with one of these words. "date Thu Sep
                        // 11 …" is rejected here, while a frame line starting with its timestamp
                        // passes.
                        switch (elemsASC[0].ToLower())
                        {
                            case "date":
                            case "base":
                            case "no":
                            case "internal":
                            case "begin":
                            case "end":

                                return false;
                            default:
                                break;
                        }
                    }
                    return true;
                case LogFileVersion.BNV_10:
                    logFileLine = logFileLine.Trim(LogFileLineSeperators);
                    string[] elemsV10 = logFileLine.Split(new char[] { LogFileHelper.LogFileColSeperator });
                    // check V10 headers
                    if (elemsV10.Length == LogFileSectionInfoV10.Length * 2)
                    {
                        if (elemsV10[0] == LogFileSectionInfoV10[0] && elemsV10[2] == LogFileSectionInfoV10[1])
                        {
                            return false;
                        }
                    }
                    else if (elemsV10.Length == LogFileHeaderV10.Split(new char[] { LogFileHelper.LogFileColSeperator }).Length)
                    {
                        if (elemsV10[0] == LogFileHeaderV10.Split(new char[] { LogFileHelper.LogFileColSeperator })[0] && elemsV10[1] == LogFileHeaderV10.Split(new char[] { LogFileHelper.LogFileColSeperator })[1])
                        {
                            return false;
                        }
                    }
                    return true;
                case LogFileVersion.BNV_CD_37:
                    logFileLine = logFileLine.Trim(LogFileLineSeperators);
                    string[] elemsCD37 = logFileLine.Split(new char[] { LogFileHelper.LogFileColSeperator });
                    // check CD37 headers
                    if (elemsCD37.Length == LogFileSectionInfoCD37.Length * 2)
                    {
                        if (elemsCD37[0] == LogFileSectionInfoCD37[0] && elemsCD37[2] == LogFileSectionInfoCD37[1])
                        {
                            return false;
                        }
                    }
                    else if (elemsCD37.Length == (LogFileHeaderCD37.Split(new char[] { LogFileHelper.LogFileColSeperator }).Length))
                    {
                        if (elemsCD37[0] == LogFileHeaderCD37.Split(new char[] { LogFileHelper.LogFileColSeperator })[0] && elemsCD37[1] == LogFileHeaderCD37.Split(new char[] { LogFileHelper.LogFileColSeperator })[1])
                        {
                            return false;
                        }
                    }
                    return true;
                case LogFileVersion.BNV_20:
                    // OnlineTime,ApplicationTime,DeltaTime,ControllerID,MsgID,Dir,DataLen,Data,Type,DatabaseID ... or for LIN [,checksum,status]
                    logFileLine = logFileLine.Trim(LogFileLineSeperators);
                    string[] elemsV20 = logFileLine.Split(new char[] { LogFileHelper.LogFileColSeperator });
                    // check V20 headers
                    if (elemsV20.Length == LogFileSectionInfoV20.Length * 2)
                    {
                        if (elemsV20[0] == LogFileSectionInfoV20[0] && elemsV20[2] == LogFileSectionInfoV20[1])
                        {
                            return false;
                        }
                    }
                    else if (elemsV20.Length == LogFileHeaderV20.Split(new char[] { LogFileHelper.LogFileColSeperator }).Length)
                    {
                        if (elemsV20[0] == LogFileHeaderV20.Split(new char[] { LogFileHelper.LogFileColSeperator })[0] && elemsV20[1] == LogFileHeaderV20.Split(new char[] { LogFileHelper.LogFileColSeperator })[1])
                        {
                            return false;
                        }
                    }
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Constructs an ASC logfile line string from given data.
        /// </summary>
        /// <param name="busType"></param>
        /// <param name="ApplicationTime"></param>
        /// <param name="CANUniqueID">Unique id of the active CAN controller.</param>
        /// <param name="checksum">Checksum of the LIN message, filled only for bus type LogFileBusType.LIN</param>
        /// <param name="LINEvent">The event of LINMM event, filled only for bus type LogFileBusType.LIN</param>
        /// <param name="LINSubEvent">The subevent of LINMM event, filled only for bus type LogFileBusType.LIN</param>
        /// <param name="ExtendedID">CAN frame containes an extended id.</param>
        /// <param name="FrameID">The message id of the frame.</param>
        /// <param name="CANBusStatus">CAN bus status from controller and transceiver, filled only for bus type LogFileBusType.CAN  and messages which are indicators of the CAN bus status.</param>
        /// <param name="DirectionRx"></param>
        /// <param name="DataLength"></param>
        /// <param name="Payload"></param>
        /// <returns></returns>
        public static string LogFileLineASC(LogFileVersion version, LogFileBusType busType, double ApplicationTime, uint CANUniqueID, byte checksum, byte LINEvent, byte LINSubEvent, bool ExtendedID, int FrameID, byte CANBusStatus, bool DirectionRx, UInt16 DataLength, byte[] Payload)
        {
            // Produces one ASC line, handling special frames first and then a regular frame. In
            // hex base, time 1.5 on controller 1 with extended ID 0x123, Rx and bytes 0D DD gives
            // "001.500000 1 123x Rx d 2 0D DD". A LIN frame gives "001.500000 L1 10 Rx 2 AA BB
            // checksum = 55". ParseLine reads both forms back.
            string numStr = ApplicationTime.ToString(LogFileHelper.NumberFormatV20, LogFileHelper.LogFileNumberInfoV20);
            // A LIN event becomes a "//" comment line, which ParseLine returns as ValidEvent, so
            // it never reappears as a frame.
            if (LogFileBusType.LIN == busType && LogFileHelper.MagicFrameIdForLINEvent == FrameID)
            {
                /// 0.170000 LINMM Event DSEventId = 0x42 DSSubEventId = 0x1
                return string.Format("// {0} LINMM Event DSEventId = 0x{1:X2} DSSubEventId = 0x{2:X2}", numStr, LINEvent, LINSubEvent);
            }
            // NOTE: Internal console messages
            if (LogFileBusType.CAN == busType)
            {
                // Bus status and error sentinels are handled before the regular layout. Only the
                // error line keeps a parseable form: its controller is the third field, and
                // ParseLine recognizes the line by the fixed status text.
                if (FrameID == LogFileHelper.MagicFrameIdForCANBusStatusFrame)
                {
                    /// 0.925555 CAN Bus Status = 0x0
                    return string.Format("// {0} CAN Bus Status = 0x{1:X2}", numStr, CANBusStatus);
                }
                else if (FrameID == LogFileHelper.MagicFrameIdForCANErrorFrame)
                {
                    /// 0.925555 CAN14 Status:chip status error active
                    return string.Format((LogFileVersion.ASC_DEC_BASED_ABS_TIME == version) ? "{0} CAN {1} Status:chip status error active" : "{0} CAN {1:X} Status:chip status error active", numStr, CANUniqueID);
                }
            }
            // Same base switch as in FlxLogFileLineASC: hex without leading zeros and bytes with
            // two digits, or plain decimal.
            string fmtSpecif = "{0:X}";
            string fmtSpecifData = "{0:X2}";
            if (LogFileVersion.ASC_DEC_BASED_ABS_TIME == version)
            {
                fmtSpecif = "{0}";
                fmtSpecifData = "{0}";
            }
            StringBuilder@this = new StringBuilder();
            @this.Append(numStr + " ");
            // CAN lines carry the bare controller number, and LIN lines prefix it with "L", which
            // ParseLine strips. Other bus types get no controller field.
            if (LogFileBusType.CAN == busType)
            {
                @this.Append(string.Format(fmtSpecif + " ", CANUniqueID));
            }
            if (LogFileBusType.LIN == busType)
            {
                @this.Append(string.Format("L" + fmtSpecif + " ", CANUniqueID));
            }
            // The "x" suffix marks an extended ID; ParseLine tests for it and trims it before
            // parsing the number.
            if (ExtendedID)
            {
                @this.Append(string.Format(fmtSpecif + "x ", FrameID));
            }
            else
            {
                @this.Append(string.Format(fmtSpecif + " ", FrameID));
            }
            if (DirectionRx)
            {
                @this.Append("Rx ");
            }
            else
            {
                @this.Append("Tx ");
            }
            // The "d" column appears only on CAN lines. ParseLine's LIN path accepts the length at
            // field 4, or at field 5 after a "d".
            if (LogFileBusType.CAN == busType)
            {
                @this.Append("d ");
            }
            // The length is always written in decimal, whatever the base.
            @this.Append(string.Format("{0} ", DataLength));
            // Prints no more bytes than the array holds, and the last one gets no trailing space.
            int min = Math.Min((int)DataLength, Payload.Length);
            if (min > 0)
            {
                for (int i = 0; i < min - 1; i++)
                {
                    @this.Append(string.Format(fmtSpecifData + " ", Payload[i]));
                }
                @this.Append(string.Format(fmtSpecifData, Payload[min - 1]));
            }
            // The LIN checksum follows the payload as " checksum = XX". ParseLine finds the
            // "checksum" field and reads the value two fields later, past the "=".
            if (LogFileBusType.LIN == busType)
            {
                // checksum follows the payload
                @this.Append(string.Format(" checksum = " + fmtSpecif, checksum));
            }
            return @this.ToString();
        }

        /// <summary>
        /// Constructs a logfile line string for specified logfile version 2.0 from given data.
        /// <seealso cref="LogFileHelper.LogFileNumberInfoV20"/>
        /// <seealso cref="LogFileHelper.LogFileHeaderV20"/>
        /// <seealso cref="LogFileHelper.LogFileColSeperator"/>
        /// </summary>
        /// <param name="busType"></param>
        /// <param name="OnlineTime"></param>
        /// <param name="ApplicationTime"></param>
        /// <param name="DeltaTime"></param>
        /// <param name="CANUniqueID">Unique id of the active CAN controller.</param>
        /// <param name="LINEvent">The event of LINMM event, filled only for bus type LogFileBusType.LIN</param>
        /// <param name="LINSubEvent">The subevent of LINMM event, filled only for bus type LogFileBusType.LIN</param>
        /// <param name="ExtendedID">CAN frame containes an extended id.</param>
        /// <param name="FrameID">The message id of the frame.</param>
        /// <param name="CANBusStatus">CAN bus status from controller and transceiver, filled only for bus type LogFileBusType.CAN  and messages which are indicators of the CAN bus status.</param>
        /// <param name="DirectionRx"></param>
        /// <param name="DataLength"></param>
        /// <param name="Payload"></param>
        /// <returns></returns>
        public static string LogFileLineV20(LogFileBusType busType, double OnlineTime, double ApplicationTime, double DeltaTime, uint CANUniqueID, int DatabaseID, bool ExtendedID, int FrameID, byte CANBusStatus, byte LINChecksum, byte LINStatus, byte LINEvent, byte LINSubEvent, bool DirectionRx, UInt16 DataLength, byte[] Payload)
        {
            // Writes three six-decimal times, then the shared CSV columns, then bus-specific
            // extras. A CAN frame at 1.5 s with delta 0.25, controller 1, ID 34, Rx, bytes 55 00,
            // standard ID and database -1 gives
            // "001.500000,001.500000,000.250000,1,34,0,2,55-00,S,-1".
            StringBuilder@this = new StringBuilder();
            //OnlineTime
            @this.Append(OnlineTime.ToString(LogFileHelper.NumberFormatV20, LogFileHelper.LogFileNumberInfoV20) + LogFileHelper.LogFileColSeperator);
            //ApplicationTime
            @this.Append(ApplicationTime.ToString(LogFileHelper.NumberFormatV20, LogFileHelper.LogFileNumberInfoV20) + LogFileHelper.LogFileColSeperator);
            //DeltaTime
            @this.Append(DeltaTime.ToString(LogFileHelper.NumberFormatV20, LogFileHelper.LogFileNumberInfoV20) + LogFileHelper.LogFileColSeperator);
            //ControllerID
            //MsgID
            //Dir
            //DataLen
            //Data
            //Type
            //DatabaseID
            @this.Append(LogFileLineCSVCommon(CANUniqueID, DatabaseID, ExtendedID, FrameID, DirectionRx, DataLength, Payload));
            // LIN lines get two more columns: event and subevent for the LIN event sentinel,
            // checksum and status otherwise. ParseLine reads columns 10 and 11 with the same
            // split, so both sides must agree on it.
            if (LogFileBusType.LIN == busType)
            {
                if (MagicFrameIdForLINEvent == FrameID)
                {
                    // e.g. 0.170000,0.170000,0.000000,251,66,0,0,0-0,S,-1,0,1
                    @this.Append(LogFileHelper.LogFileColSeperator);
                    @this.Append(LINEvent.ToString(CultureInfo.InvariantCulture));
                    @this.Append(LogFileHelper.LogFileColSeperator);
                    @this.Append(LINSubEvent.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    //checksum
                    @this.Append(LogFileHelper.LogFileColSeperator);
                    @this.Append(LINChecksum.ToString(CultureInfo.InvariantCulture));
                    //status
                    @this.Append(LogFileHelper.LogFileColSeperator);
                    @this.Append(LINStatus.ToString(CultureInfo.InvariantCulture));
                }
            }
            // A CAN bus status frame gets one extra column, which ParseLine reads back as
            // CANBusStatus.
            if ((LogFileBusType.CAN == busType) && (FrameID == LogFileHelper.MagicFrameIdForCANBusStatusFrame))
            {
                // e.g. 0.826000,0.826000,0.000000,256,2147483646,0,0,-1,S,-1,226
                @this.Append(LogFileHelper.LogFileColSeperator);
                @this.Append(CANBusStatus.ToString(CultureInfo.InvariantCulture));
            }
            return @this.ToString();
        }

        /// <summary>
        /// Constructs a logfile line string for logfile version 1.0 from given data.
        /// </summary>
        /// <param name="ApplicationTime"></param>
        /// <param name="DeltaTime"></param>
        /// <param name="CANUniqueID">Unique id of the active CAN controller.</param>
        /// <param name="ExtendedID">CAN frame containes an extended id.</param>
        /// <param name="FrameID">The message id of the frame.</param>
        /// <param name="DirectionRx"></param>
        /// <param name="DataLength"></param>
        /// <param name="Payload"></param>
        /// <returns></returns>
        public static string LogFileLine(double ApplicationTime, double DeltaTime, uint CANUniqueID, int DatabaseID, bool ExtendedID, int FrameID, bool DirectionRx, UInt16 DataLength, byte[] Payload)
        {
            // V1.0 has no OnlineTime column and uses four-decimal times: 0.0677 s with delta 0
            // gives "000.0677,000.0000," followed by the shared columns.
            StringBuilder@this = new StringBuilder();
            //ApplicationTime
            @this.Append(ApplicationTime.ToString(LogFileHelper.NumberFormatV10, LogFileHelper.LogFileNumberInfoV10) + LogFileHelper.LogFileColSeperator);
            //DeltaTime
            @this.Append(DeltaTime.ToString(LogFileHelper.NumberFormatV10, LogFileHelper.LogFileNumberInfoV10) + LogFileHelper.LogFileColSeperator);
            //ControllerID
            //MsgID
            //Dir
            //DataLen
            //Data
            //Type
            //DatabaseID
            @this.Append(LogFileLineCSVCommon(CANUniqueID, DatabaseID, ExtendedID, FrameID, DirectionRx, DataLength, Payload));
            return @this.ToString();
        }

        /// <summary>
        /// Shared tail of V1.0 and V2.0 lines: controller, message ID, direction, length, data,
        /// type, database ID. ParseLine reads direction 0 as Rx, type "E" as extended and the data
        /// as dash-separated hex, which matches what is built here.
        /// </summary>
        private static string LogFileLineCSVCommon(uint CANUniqueID, int DatabaseID, bool ExtendedID, int FrameID, bool DirectionRx, UInt16 DataLength, byte[] Payload)
        {
            StringBuilder@this = new StringBuilder();
            //ControllerID
            @this.Append(CANUniqueID.ToString(CultureInfo.InvariantCulture) + LogFileHelper.LogFileColSeperator);
            //MsgID
            @this.Append(FrameID.ToString(CultureInfo.InvariantCulture) + LogFileHelper.LogFileColSeperator);
            //Dir: Rx = 0, Tx = 1
            if (DirectionRx)
            {
                @this.Append("0" + LogFileHelper.LogFileColSeperator);
            }
            else
            {
                @this.Append("1" + LogFileHelper.LogFileColSeperator);
            }
            //DataLen
            @this.Append(DataLength.ToString(CultureInfo.InvariantCulture) + LogFileHelper.LogFileColSeperator);
            //Data
            string logData = "";
            // A null payload or zero length leaves the data column empty, so the line keeps its
            // full column count.
            if (Payload != null)
            {
                for (int i = 0; i < DataLength; i++)
                {
                    if (0 == i)
                    {
                        logData += String.Format("{0:X2}", Payload[i]);
                    }
                    else
                    {
                        logData += String.Format("-{0:X2}", Payload[i]);
                    }
                }
            }
            @this.Append(logData + LogFileHelper.LogFileColSeperator);
            //Type
            string type = "S";  // Standard CAN
            // "S" unless the ID is extended; ParseLine treats every value other than "E" as
            // standard.
            if (ExtendedID)
            {
                type = "E";      // Exented CAN
            }
            @this.Append(type + LogFileHelper.LogFileColSeperator);
            @this.Append(DatabaseID.ToString(CultureInfo.InvariantCulture)); //DatabaseID
            return @this.ToString();
        }

        #region V1.0

        /// <summary>
        /// Builds a V1.0 section line with zero counts and reports where the count values start.
        /// "NumMessages," is 12 characters, so the message count sits at 12. Its 18-character
        /// placeholder, a comma and "NumChars," (9 characters) bring the byte count to 40. The
        /// 16-digit placeholders are as wide as the final values, which lets UpdateHeaderV10
        /// overwrite them in place.
        /// </summary>
        private static void ConstructSectionHeaderV10(StringBuilder sb, ref long numMessagesOffset, ref long numCharsOffset)
        {
            numMessagesOffset = 12;
            numCharsOffset = 40;
            // Clearing the builder lets callers pass one they have used before.
            sb.Length = 0;
            sb.Append(LogFileHelper.LogFileSectionInfoV10[0] + LogFileHelper.LogFileColSeperator);
            sb.Append("0x0000000000000000" + LogFileHelper.LogFileColSeperator);
            sb.Append(LogFileHelper.LogFileSectionInfoV10[1] + LogFileHelper.LogFileColSeperator);
            sb.Append("0x0000000000000000" + LogFileHelper.LogFileColSeperator);
            sb.Append(LogFileHelper.LogFileSectionInfoV10[2] + LogFileHelper.LogFileColSeperator);
            // Local wall-clock time and date in invariant format, e.g. "12:22:27" and "23-May-11";
            // AnalyseLogfile copies them as plain text.
            string now = System.DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            sb.Append(now + LogFileHelper.LogFileColSeperator);
            sb.Append(LogFileHelper.LogFileSectionInfoV10[3] + LogFileHelper.LogFileColSeperator);
            string day = System.DateTime.Now.ToString("dd-MMM-yy", CultureInfo.InvariantCulture);
            sb.Append(day);
        }

        /// <summary>
        /// Starts a V1.0 section at the end of the stream. It records that offset on the cookie,
        /// then writes the section line with zero counts and the column header. UpdateHeaderV10
        /// later patches the counts at HeaderStreamPos plus the offsets. A null or non-UTF-8 writer
        /// leaves stream and cookie untouched.
        /// </summary>
        public static void AppendHeaderV10(StreamWriter sw, LogFileCookie cookie)
        {
            if (null == sw)
            {
                return;
            }
            if (!sw.Encoding.Equals(Encoding.UTF8))
            {
                return;
            }
            // The section always begins at the current end, so appending to an existing file adds
            // a section after the last one.
            cookie.HeaderStreamPos = sw.BaseStream.Seek(0, SeekOrigin.End);
            cookie.Version = LogFileVersion.BNV_10;
            StringBuilder@this = new StringBuilder();
            long numMessagesOffset = 0;
            long numCharsOffset = 0;
            ConstructSectionHeaderV10(@this, ref numMessagesOffset, ref numCharsOffset);
            sw.WriteLine(@this.ToString());
            sw.WriteLine(LogFileHelper.LogFileHeaderV10);
            cookie.State = LogFileCookie.LogFileCookieStateEnum.HEADER_ADDED;
        }

        /// <summary>
        /// Patches the counts of the section that AppendHeaderV10 began. For a new file with header
        /// position 0 and stream end 4099, numChars is 4099 − 3 = 4096 after the byte order mark
        /// correction, and the values are written at offsets 15 and 43.
        /// </summary>
        private static void UpdateHeaderV10(StreamWriter sw, int numMessages, LogFileCookie cookie)
        {
            if (null == sw)
            {
                return;
            }
            if (!sw.Encoding.Equals(Encoding.UTF8))
            {
                return;
            }
            // Flushing first makes the stream length include every line still buffered in the
            // writer.
            sw.Flush();
            long nowStreamPos = sw.BaseStream.Seek(0, SeekOrigin.End);
            // NumChars is the byte count from the start of the section line to the end of the
            // stream, header lines included. AnalyseLogfile adds this count to a section start to
            // find the next section.
            ulong numChars = (ulong)(nowStreamPos - cookie.HeaderStreamPos);
            StringBuilder@this = new StringBuilder();
            long numMessagesOffset = 0;
            long numCharsOffset = 0;
            ConstructSectionHeaderV10(@this, ref numMessagesOffset, ref numCharsOffset);

            // a new file starts with the 3 bytes of the UTF8 byte order mark
            if (!cookie.Append)
            {
                numMessagesOffset += 3;
                numCharsOffset += 3;
                numChars -= 3;
            }

            sw.BaseStream.Seek(numMessagesOffset + cookie.HeaderStreamPos, SeekOrigin.Begin);
            // "x16" yields exactly 16 lowercase hex digits, e.g. 5 becomes 0x0000000000000005.
            // That is the same 18 characters as the placeholder, so no following byte moves. The
            // flush after each write puts the bytes at the offset just sought, before the next
            // seek.
            sw.Write($"0x{numMessages:x16}");
            sw.Flush();
            sw.BaseStream.Seek(numCharsOffset + cookie.HeaderStreamPos, SeekOrigin.Begin);
            sw.Write($"0x{numChars:x16}");
            sw.Flush();
            cookie.State = LogFileCookie.LogFileCookieStateEnum.HEADER_UPDATED;
        }

        #endregion V1.0

        #region V2.0

        /// <summary>
        /// V2.0 variant: "V,20," (5 characters) + "Bus," (4) + a three-letter bus name and comma
        /// (4) + "NumMessages," (12) puts the message count at 25. Another 18 characters, a comma
        /// and "NumChars," (9) put the byte count at 53. Every bus name, "???" included, has three
        /// letters, so the offsets are the same for all bus types.
        /// </summary>
        private static void ConstructSectionHeaderV20(LogFileBusType busType, StringBuilder sb, ref long numMessagesOffset, ref long numCharsOffset)
        {
            numMessagesOffset = 25;
            numCharsOffset = 53;
            sb.Length = 0;
            sb.Append(LogFileHelper.LogFileSectionInfoV20[0] + LogFileHelper.LogFileColSeperator + "20" + LogFileHelper.LogFileColSeperator);
            sb.Append(LogFileHelper.LogFileSectionInfoV20[1] + LogFileHelper.LogFileColSeperator);
            switch (busType)
            {
                case LogFileBusType.CAN:
                    sb.Append("CAN" + LogFileHelper.LogFileColSeperator);
                    break;
                case LogFileBusType.LIN:
                    sb.Append("LIN" + LogFileHelper.LogFileColSeperator);
                    break;
                case LogFileBusType.FlexRay:
                    sb.Append("FLX" + LogFileHelper.LogFileColSeperator);
                    break;
                default:
                    sb.Append("???" + LogFileHelper.LogFileColSeperator);
                    break;
            }
            sb.Append(LogFileHelper.LogFileSectionInfoV20[2] + LogFileHelper.LogFileColSeperator);
            sb.Append("0x0000000000000000" + LogFileHelper.LogFileColSeperator);
            sb.Append(LogFileHelper.LogFileSectionInfoV20[3] + LogFileHelper.LogFileColSeperator);
            sb.Append("0x0000000000000000" + LogFileHelper.LogFileColSeperator);
            sb.Append(LogFileHelper.LogFileSectionInfoV20[4] + LogFileHelper.LogFileColSeperator);
            string now = System.DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            sb.Append(now + LogFileHelper.LogFileColSeperator);
            sb.Append(LogFileHelper.LogFileSectionInfoV20[5] + LogFileHelper.LogFileColSeperator);
            string day = System.DateTime.Now.ToString("dd-MMM-yy", CultureInfo.InvariantCulture);
            sb.Append(day);
        }

        /// <summary>
        /// Writes a single section header for logfile version 2.0 into the writers current stream position.
        /// </summary>
        /// <param name="sw">Active stream writer. Encoding must be UTF8, only then ascii can be used for decription and comments. </param>
        public static void AppendHeaderV20(StreamWriter sw, LogFileCookie cookie)
        {
            // Same steps as AppendHeaderV10 with the V2.0 section line. FlexRay sections get the
            // FlexRay column header, which is how AnalyseLogfile later tells them from CAN and
            // LIN.
            if (null == sw)
            {
                return;
            }
            if (!sw.Encoding.Equals(Encoding.UTF8))
            {
                return;
            }
            cookie.HeaderStreamPos = sw.BaseStream.Seek(0, SeekOrigin.End);

            cookie.Version = LogFileVersion.BNV_20;
            StringBuilder@this = new StringBuilder();
            long numMessagesOffset = 0;
            long numCharsOffset = 0;
            ConstructSectionHeaderV20(cookie.BusType, @this, ref numMessagesOffset, ref numCharsOffset);
            sw.WriteLine(@this.ToString());
            if (cookie.BusType == LogFileBusType.FlexRay)
            {
                sw.WriteLine(LogFileHelper.LogFileHeaderFlxV20);
            }
            else
            {
                sw.WriteLine(LogFileHelper.LogFileHeaderV20);
            }
            cookie.State = LogFileCookie.LogFileCookieStateEnum.HEADER_ADDED;
        }

        /// <summary>
        /// Updates a single logfile 2.0 section header for last state of given stream writer.
        /// </summary>
        /// <param name="sw">Active stream writer. Encoding must be UTF8, only then ascii can be used for decription and comments. </param>
        /// <param name="numMessages">Number of messages for single header section.</param>
        public static void UpdateHeaderV20(StreamWriter sw, int numMessages, LogFileCookie cookie)
        {
            // Same patching as UpdateHeaderV10, but the byte order mark correction applies only
            // when the section starts at offset 0, i.e. when it is the first section of a new
            // file. Appended sections start behind existing text and get no correction.
            if (null == sw)
            {
                return;
            }
            if (!sw.Encoding.Equals(Encoding.UTF8))
            {
                return;
            }
            sw.Flush();
            long nowStreamPos = sw.BaseStream.Seek(0, SeekOrigin.End);
            ulong numChars = (ulong)(nowStreamPos - cookie.HeaderStreamPos);
            StringBuilder@this = new StringBuilder();
            long numMessagesOffset = 0;
            long numCharsOffset = 0;
            // CAN is passed only to obtain the offsets, which do not depend on the bus name.
            ConstructSectionHeaderV20(LogFileBusType.CAN, @this, ref numMessagesOffset, ref numCharsOffset);

            // the first section starts behind the 3 bytes of the UTF8 byte order mark
            if (0 == cookie.HeaderStreamPos)
            {
                numMessagesOffset += 3;
                numCharsOffset += 3;
                numChars -= 3;
            }

            sw.BaseStream.Seek(numMessagesOffset + cookie.HeaderStreamPos, SeekOrigin.Begin);
            sw.Write($"0x{numMessages:x16}");
            sw.Flush();
            sw.BaseStream.Seek(numCharsOffset + cookie.HeaderStreamPos, SeekOrigin.Begin);
            sw.Write($"0x{numChars:x16}");
            sw.Flush();
            cookie.State = LogFileCookie.LogFileCookieStateEnum.HEADER_UPDATED;
        }

        #endregion V2.0

        #region V3.0 ASC
        /// <summary>
        /// Writes a single section header for ASC into the writers current stream position.
        /// </summary>
        /// <param name="sw">Active stream writer. Encoding must be UTF8.</param>
        public static void AppendHeaderASC(StreamWriter sw, LogFileCookie cookie)
        {
            // Writes the three header lines AnalyseLogfileASC looks for: a date line, a base line
            // with "timestamps absolute", and a fixed third line. No counts are kept, so ASC
            // output needs no later update.
            if (null == sw)
            {
                cookie.AddErrorMessage("StreamWriter is null.", LogFileCookie.LogFileCookieErrorEnum.NULL_ARGUMENT);
                return;
            }
            if (cookie.Version != LogFileVersion.ASC_HEX_BASED_ABS_TIME && cookie.Version != LogFileVersion.ASC_DEC_BASED_ABS_TIME)
            {
                cookie.AddErrorMessage("unsupported version.", LogFileCookie.LogFileCookieErrorEnum.NO_WRITE_FOR_LOGFILEVERSION);
                return;
            }
            DateTime present = System.DateTime.Now;
            // Weekday and month are cast by number into DayOfWeekForASC and MonthForASC and
            // printed as their enum text. Hour, minute and second are not zero-padded, so 9:05:03
            // prints as "9:5:3".
            DayOfWeekForASC weekDay = (DayOfWeekForASC)present.DayOfWeek;
            MonthForASC month = (MonthForASC)present.Month;
            int day = present.Day;
            int hour = present.TimeOfDay.Hours;
            int min = present.TimeOfDay.Minutes;
            int sec = present.TimeOfDay.Seconds;
            int year = present.Year;
            string asctHeaderAbsLogFile = $"date {weekDay} {month} {day} {hour}:{min}:{sec} {year}";
            sw.WriteLine(asctHeaderAbsLogFile);
            // append base hex/ dec
            if (cookie.Version == LogFileVersion.ASC_HEX_BASED_ABS_TIME)
            {
                // The two spaces in the base line disappear when readers collapse whitespace,
                // leaving base, hex, timestamps, absolute.
                sw.WriteLine("base hex  timestamps absolute");
                sw.WriteLine("no internal events logged");
            }
            else
            {
                sw.WriteLine("base dec  timestamps absolute");
                sw.WriteLine("no internal events logged");
            }


            cookie.State = LogFileCookie.LogFileCookieStateEnum.HEADER_ADDED;
        }
        #endregion V3.0 ASC

        #region convert to V1.0 BNV

        /// <summary>
        /// Copies a single section of a given BNV20 or BNV_CD37 file into a CADv1.0 file. The last source section by default.
        /// </summary>
        /// <param name="srcCookie"></param>
        /// <param name="destCookie"></param>
        /// <param name="sessionIndex"></param>
        /// <returns></returns>
        /// <seealso cref="Write"/>
        /// <seealso cref="LineIterator"/>
        public static bool LogFileSingleSectionToV10(LogFileCookie srcCookie, LogFileCookie destCookie, int sessionIndex)
        {

            // Copies one CSV CAN section into a new V1.0 file. It refreshes the source cookie,
            // checks version and bus, writes the header, copies frames with times shifted to start
            // at 0, and patches the counts. Events and CAN status or error sentinels are left out.
            // Returns true only if at least one frame was written.
            StreamWriter sw = null;
            destCookie.Append = false;
            destCookie.Version = LogFileVersion.BNV_10;
            destCookie.BusType = LogFileBusType.CAN;
            // The source is analysed again from its path and the result copied onto srcCookie. Any
            // error recorded there stops the conversion before the destination file is created.
            CreateReadCookie(srcCookie.LogFilePath).CopyTo(srcCookie);
            if (srcCookie.ErrorMessages.Count > 0)
            {
                return false;
            }
            bool okay = true;
            try
            {
                switch (srcCookie.Version)
                {
                    case LogFileVersion.BNV_10:
                    case LogFileVersion.BNV_CD_37:
                    case LogFileVersion.BNV_20:
                        break;
                    default:
                        srcCookie.AddErrorMessage("V1.0, V2.0 or CD37 expected as source.", LogFileCookie.LogFileCookieErrorEnum.NO_READ_FOR_LOGFILEVERSION);
                        return false;
                }
                if (srcCookie.BusType != LogFileBusType.CAN)
                {
                    srcCookie.AddErrorMessage("only CAN supported", LogFileCookie.LogFileCookieErrorEnum.BUSSYSTEM_MISMATCH);
                    return false;
                }

                // Overwrite mode with the explicit UTF-8 encoding writes the 3-byte byte order
                // mark, which UpdateHeaderV10 subtracts because Append is false.
                sw = new StreamWriter(destCookie.LogFilePath, false, Encoding.UTF8);
                if (null == sw || !sw.Encoding.Equals(Encoding.UTF8))
                {
                    return false;
                }
                // write header
                UInt64 logMessageCount = 0;
                UInt64 logMessageTotalCount = 0;
                bool hasFirstTimestamp = false;
                double firstTimeStamp = 0.0;
                AppendHeaderV10(sw, destCookie);
                // LineIterator is lazy; the source file is opened and positioned only when this
                // loop starts.
                foreach (IGenericLogFileLineContainer container in LineIterator(srcCookie, sessionIndex, 0.0))
                {
                    if (container.ContainsEventData)
                    {
                        continue;   // skip
                    }
                    logMessageTotalCount += 1;
                    // ignore CAN Bus status messages && CAN Error messages
                    if (container.FrameID == LogFileHelper.MagicFrameIdForCANBusStatusFrame ||
                        container.FrameID == LogFileHelper.MagicFrameIdForCANErrorFrame)
                    {
                        continue;
                    }
                    // Times are rebased on the first kept frame: if that frame is at 12.5 s, a
                    // later one at 13.0 s is written as 0.5. The container is changed before its
                    // LogFileLine text is produced.
                    if (!hasFirstTimestamp)
                    {
                        // take timestamp from first matching message
                        hasFirstTimestamp = true;
                        firstTimeStamp = container.ApplicationTime;
                    }
                    container.ApplicationTime -= firstTimeStamp;
                    sw.WriteLine(container.LogFileLine);
                    logMessageCount += 1;
                }
                UpdateHeaderV10(sw, (int)logMessageCount, destCookie);
                // indicate that the writing has been finished successfully
                okay = logMessageCount != 0;
            }
            finally
            {
                // The writer is flushed and closed on every path out of the try, including the
                // early returns.
                if (null != sw)
                {
                    sw.Flush();
                    sw.Close();
                }

            }
            return okay;
        }

        /// <summary>
        /// Copies a single section of a given BNV20 or BNV_CD37 file into a CADv1.0 file, apply a filter condition at the same time. The last source section by default.
        /// </summary>
        /// <param name="srcCookie"></param>
        /// <param name="destCookie"></param>
        /// <param name="sessionIndex"></param>
        /// <returns></returns>
        /// <seealso cref="Write"/>
        /// <seealso cref="LineIterator"/>
        public static bool FilteredLogFileSingleSectionToV10(LogFileCookie srcCookie, LogFileCookie destCookie, int sessionIndex, IEnumerable<ILogFileFilterCondition> filterConditions)
        {
            // Same as LogFileSingleSectionToV10 plus a frame filter, but the source cookie is not
            // refreshed and ASC sources are accepted too. For ASC sources LineIterator ignores the
            // section index.
            StreamWriter sw = null;
            destCookie.Append = false;
            destCookie.Version = LogFileVersion.BNV_10;
            destCookie.BusType = LogFileBusType.CAN;
            try
            {
                switch (srcCookie.Version)
                {
                    case LogFileVersion.ASC_DEC_BASED_ABS_TIME:
                    case LogFileVersion.ASC_HEX_BASED_ABS_TIME:
                    case LogFileVersion.BNV_10:
                    case LogFileVersion.BNV_CD_37:
                    case LogFileVersion.BNV_20:
                        break;
                    default:
                        srcCookie.AddErrorMessage("V1.0, V2.0 or CD37 expected as source.", LogFileCookie.LogFileCookieErrorEnum.NO_READ_FOR_LOGFILEVERSION);
                        return false;
                }
                if (srcCookie.BusType != LogFileBusType.CAN)
                {
                    srcCookie.AddErrorMessage("only CAN supported", LogFileCookie.LogFileCookieErrorEnum.BUSSYSTEM_MISMATCH);
                    return false;
                }

                sw = new StreamWriter(destCookie.LogFilePath, false, Encoding.UTF8);
                if (null == sw || !sw.Encoding.Equals(Encoding.UTF8))
                {
                    return false;
                }
                // write header
                UInt64 logMessageCount = 0;
                UInt64 logMessageTotalCount = 0;
                bool hasFirstTimestamp = false;
                double firstTimeStamp = 0.0;
                AppendHeaderV10(sw, destCookie);
                foreach (IGenericLogFileLineContainer container in LineIterator(srcCookie, sessionIndex, 0.0))
                {
                    if (container.ContainsEventData)
                    {
                        continue;   // skip
                    }
                    logMessageTotalCount += 1;
                    // ignore CAN Bus status messages && CAN Error messages
                    if (container.FrameID == LogFileHelper.MagicFrameIdForCANBusStatusFrame ||
                        container.FrameID == LogFileHelper.MagicFrameIdForCANErrorFrame)
                    {
                        continue;
                    }
                    // apply filter conditions, the first matching condition wins
                    int all = 1;    // direction Tx
                    // Direction code of the frame: 0 for Rx, 1 for Tx. It is compared with the
                    // integer value of each condition's FrameDirection; Direction.All matches
                    // both.
                    if (container.DirectionRx)
                    {
                        all = 0; // direction Rx
                    }
                    bool condIFilter = false;
                    // Conditions are tried in order. Each ANDs direction, frame ID range and
                    // controller range, where int.MaxValue disables a single bound, and Deny
                    // inverts the result. The first condition that yields true keeps the frame.
                    // With all other bounds disabled, an Allow for IDs from 0x100 up keeps 0x123.
                    // A lone Deny with that range drops 0x123 and keeps 0x050. An empty condition
                    // list keeps nothing, and the method then returns false.
                    foreach (ILogFileFilterCondition cond in filterConditions)
                    {
                        condIFilter = ((BusNavigator.Automation.Direction.All == cond.FrameDirection) || (((int)cond.FrameDirection) == all));
                        // int.MaxValue disables the lower bound
                        condIFilter &= (container.FrameID >= cond.FrameMinId) || (int.MaxValue == cond.FrameMinId);
                        // int.MaxValue disables the upper bound
                        condIFilter &= (container.FrameID <= cond.FrameMaxId) || (int.MaxValue == cond.FrameMaxId);
                        //
                        condIFilter &= (container.CANUniqueID <= cond.ControllerMaxId) || (int.MaxValue == cond.ControllerMaxId);
                        condIFilter &= (container.CANUniqueID >= cond.ControllerMinId) || (int.MaxValue == cond.ControllerMinId);
                        // invert
                        if (BusNavigator.Automation.FilterConditionBehavior.Deny == cond.FilterBehavior)
                        {
                            condIFilter = !condIFilter;
                        }
                        // found a valid/matching filter condition
                        if (condIFilter)
                        {
                            break;
                        }
                    }
                    // Rebasing starts from the first frame that passes the filter, not from the
                    // first frame of the section.
                    if (condIFilter)
                    {
                        if (!hasFirstTimestamp)
                        {
                            // take timestamp from first matching message
                            hasFirstTimestamp = true;
                            firstTimeStamp = container.ApplicationTime;
                        }
                        container.ApplicationTime -= firstTimeStamp;
                        sw.WriteLine(container.LogFileLine);
                        logMessageCount += 1;
                    }
                }
                UpdateHeaderV10(sw, (int)logMessageCount, destCookie);
                // indicate that the writing has been finished successfully
                return logMessageCount != 0;
            }
            finally
            {
                if (null != sw)
                {
                    sw.Flush();
                    sw.Close();
                }

            }
        }
        #endregion convert to V1.0 BNV

        #region convert to ASC
        /// <summary>
        /// Copies a single section of a given BNV20 or BNV_CD37 file into a ASC file. The last source section by default.
        /// </summary>
        /// <param name="srcCookie"></param>
        /// <param name="destCookie"></param>
        /// <param name="sessionIndex"></param>
        /// <returns></returns>
        /// <seealso cref="Write"/>
        /// <seealso cref="LineIterator"/>
        public static bool LogFileSingleSectionToASC(LogFileCookie srcCookie, LogFileCookie destCookie, int sessionIndex)
        {
            // Same flow as LogFileSingleSectionToV10, but it writes ASC lines through
            // LogFileLineASC. The ASC header holds no counts, so nothing is patched after the
            // loop.
            StreamWriter sw = null;
            destCookie.Append = false;
            // The destination is always hex-based ASC, so LogFileLineASC prints IDs, controllers
            // and data bytes in hex.
            destCookie.Version = LogFileVersion.ASC_HEX_BASED_ABS_TIME;
            destCookie.BusType = LogFileBusType.CAN;
            CreateReadCookie(srcCookie.LogFilePath).CopyTo(srcCookie);
            if (srcCookie.ErrorMessages.Count > 0)
            {
                return false;
            }
            bool okay = true;
            try
            {
                switch (srcCookie.Version)
                {
                    case LogFileVersion.BNV_10:
                    case LogFileVersion.BNV_CD_37:
                    case LogFileVersion.BNV_20:
                        break;
                    default:
                        srcCookie.AddErrorMessage("V1.0, V2.0 or CD37 expected as source.", LogFileCookie.LogFileCookieErrorEnum.NO_READ_FOR_LOGFILEVERSION);
                        return false;
                }
                if (srcCookie.BusType != LogFileBusType.CAN)
                {
                    srcCookie.AddErrorMessage("only CAN supported", LogFileCookie.LogFileCookieErrorEnum.BUSSYSTEM_MISMATCH);
                    return false;
                }

                sw = new StreamWriter(destCookie.LogFilePath, false, Encoding.UTF8);
                if (null == sw || !sw.Encoding.Equals(Encoding.UTF8))
                {
                    return false;
                }
                // write header
                UInt64 logMessageCount = 0;
                UInt64 logMessageTotalCount = 0;
                bool hasFirstTimestamp = false;
                double firstTimeStamp = 0.0;
                AppendHeaderASC(sw, destCookie);
                foreach (IGenericLogFileLineContainer container in LineIterator(srcCookie, sessionIndex, 0.0))
                {
                    if (container.ContainsEventData)
                    {
                        continue;   // skip
                    }
                    logMessageTotalCount += 1;
                    // ignore CAN Bus status messages && CAN Error messages
                    if (container.FrameID == LogFileHelper.MagicFrameIdForCANBusStatusFrame ||
                        container.FrameID == LogFileHelper.MagicFrameIdForCANErrorFrame)
                    {
                        continue;
                    }
                    if (!hasFirstTimestamp)
                    {
                        // take timestamp from first matching message
                        hasFirstTimestamp = true;
                        firstTimeStamp = container.ApplicationTime;
                    }
                    container.ApplicationTime -= firstTimeStamp;
                    sw.WriteLine(container.LogFileLineASC(destCookie.Version));
                    logMessageCount += 1;
                }
                // indicate that the writing has been finished successfully
                okay = logMessageCount != 0;
            }
            finally
            {
                if (null != sw)
                {
                    sw.Flush();
                    sw.Close();
                }

            }
            return okay;
        }

        #endregion convert to ASC

        #region convert logfile ASC to V10.0 BNV

        /// <summary>
        /// Copies a single section of a given ASC file into a CADv1.0 file.
        /// </summary>
        /// <param name="srcCookie"></param>
        /// <param name="destCookie"></param>
        /// <returns></returns>
        /// <seealso cref="Write"/>
        /// <seealso cref="LineIterator"/>
        public static bool LogFileASCToV10(LogFileCookie srcCookie, LogFileCookie destCookie)
        {

            // Converts the single ASC section into a new V1.0 file, with the same frame selection
            // and time rebasing as the CSV converters. Unlike them, it returns true even when no
            // frame was copied.
            StreamWriter sw = null;
            destCookie.Append = false;
            destCookie.Version = LogFileVersion.BNV_10;
            destCookie.BusType = LogFileBusType.CAN;
            CreateReadCookie(srcCookie.LogFilePath).CopyTo(srcCookie);
            if (srcCookie.ErrorMessages.Count > 0)
            {
                return false;
            }
            bool okay = true;
            try
            {
                switch (srcCookie.Version)
                {
                    case LogFileVersion.ASC_DEC_BASED_ABS_TIME:
                    case LogFileVersion.ASC_HEX_BASED_ABS_TIME:
                        break;
                    default:
                        srcCookie.AddErrorMessage("ASC expected as source.", LogFileCookie.LogFileCookieErrorEnum.NO_READ_FOR_LOGFILEVERSION);
                        return false;
                }
                if (srcCookie.BusType != LogFileBusType.CAN)
                {
                    srcCookie.AddErrorMessage("only CAN supported", LogFileCookie.LogFileCookieErrorEnum.BUSSYSTEM_MISMATCH);
                    return false;
                }

                sw = new StreamWriter(destCookie.LogFilePath, false, Encoding.UTF8);
                if (null == sw || !sw.Encoding.Equals(Encoding.UTF8))
                {
                    return false;
                }
                // write header
                UInt64 logMessageCount = 0;
                bool hasFirstTimestamp = false;
                double firstTimeStamp = 0.0;
                AppendHeaderV10(sw, destCookie);
                // ASC files have one section, so index 0 is passed; LineIteratorASC ignores it
                // anyway.
                foreach (IGenericLogFileLineContainer container in LineIterator(srcCookie, 0, 0.0))
                {
                    // ignore events, CAN Bus status messages && CAN Error messages
                    if ((container.ContainsEventData) ||
                        (container.FrameID == LogFileHelper.MagicFrameIdForCANBusStatusFrame || container.FrameID == LogFileHelper.MagicFrameIdForCANErrorFrame))
                    {
                        continue;
                    }
                    if (!hasFirstTimestamp)
                    {
                        // take timestamp from first matching message
                        hasFirstTimestamp = true;
                        firstTimeStamp = container.ApplicationTime;
                    }
                    container.ApplicationTime -= firstTimeStamp;
                    sw.WriteLine(container.LogFileLine);
                    logMessageCount += 1;
                }
                UpdateHeaderV10(sw, (int)logMessageCount, destCookie);
                // indicate that the writing has been finished successfully
                okay = true;
            }
            finally
            {
                if (null != sw)
                {
                    sw.Flush();
                    sw.Close();
                }

            }
            return okay;
        }
        #endregion convert logfile ASC to V10.0 BNV

        #region main methods
        /// <summary>
        /// Position the stream reader to the stream position that fits earliest to the specific timestamp.
        /// This is done by estimation of the density of frames along the current section and a stepped search.
        /// The goal of the search is to find the first timestamp within a small border of StartApplicationTimeStamp.
        /// </summary>
        /// <param name="sr"></param>
        /// <param name="sectionIndex"></param>
        /// <param name="StartApplicationTimeStamp"></param>
        /// <param name="cookie"></param>
        /// <returns></returns>
        private static bool SetToSessionTimestamp(StreamReader sr, int sectionIndex, double StartApplicationTimeStamp, LogFileCookie cookie)
        {
            //
            if (StartApplicationTimeStamp <= cookie.SectionInfos[sectionIndex].FirstTimeStamp)
            {
                // A start at or before the first timestamp leaves the reader where the caller put
                // it.
                return true;
            }
            // A start after the last timestamp has no frame to position on.
            if (StartApplicationTimeStamp > cookie.SectionInfos[sectionIndex].LastTimeStamp)
            {
                return false;
            }
            // should be an erroneous condition
            if (0 == cookie.SectionInfos[sectionIndex].NumFrames)
            {
                return false;
            }
            // Guesses the byte offset by linear interpolation over the section, then scans one 254
            // KB band around it. With first 10 s, last 110 s, start 60 s and NumChars 1,000,000,
            // the factor is 0.5 and the band starts 500,000 bytes into the section.
            double f = (cookie.SectionInfos[sectionIndex].LastTimeStamp - cookie.SectionInfos[sectionIndex].FirstTimeStamp);
            double estimFactor = (StartApplicationTimeStamp - cookie.SectionInfos[sectionIndex].FirstTimeStamp) / f;
            long density = (long)(cookie.SectionInfos[sectionIndex].NumChars * estimFactor);

            double t_min = -1.0, t_max = -1.0;
            long pos_min = -1, pos_max = -1;
            // timestamps are buffered below or beyond the estimated position
            bool posOriginRange = estimFactor < 0.9;
            SortedDictionary<long, double> map = getTimeStamps(sr, cookie, sectionIndex, posOriginRange, (long)cookie.SectionInfos[sectionIndex].StartPosition + density, 254, ref t_min, ref t_max, ref pos_min, ref pos_max);
            if (map.Count == 0)
            {
                cookie.AddErrorMessage("timestamp not found.", LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                return false;
            }

            // The band lies after the wanted time, so it is read again backward. If the first read
            // already went backward from this origin, the origin first moves back by the span
            // between the first and last line found, so the new band covers earlier data.
            if (StartApplicationTimeStamp < t_min)
            {
                // read again with backjump
                if (!posOriginRange)
                {
                    density -= (pos_max - pos_min);
                }
                map = getTimeStamps(sr, cookie, sectionIndex, false, (long)cookie.SectionInfos[sectionIndex].StartPosition + density, 254, ref t_min, ref t_max, ref pos_min, ref pos_max);
                if (map.Count == 0)
                {
                    cookie.AddErrorMessage("timestamp not found.", LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                    return false;
                }
            }
            else if (StartApplicationTimeStamp > t_max)
            {
                // read again with forward jump
                if (posOriginRange)
                {
                    density += (pos_max - pos_min);
                }
                map = getTimeStamps(sr, cookie, sectionIndex, true, (long)cookie.SectionInfos[sectionIndex].StartPosition + density, 254, ref t_min, ref t_max, ref pos_min, ref pos_max);
                if (map.Count == 0)
                {
                    cookie.AddErrorMessage("timestamp not found.", LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                    return false;
                }
            }
            // set current position to the first fitting position in map
            long lastPos = -1;
            bool fits = false;
            foreach (var elem in map)
            {
                lastPos = elem.Key;
                if (StartApplicationTimeStamp <= (elem.Value + 0.1))
                {
                    fits = true;
                    break;
                }
            }
            // The stored keys point at the '\n' ending a line, so the first ReadLine after this
            // seek returns an empty string. LineIteratorCSV skips it, and ParseLine turns it into
            // Invalid, which LineIteratorASC skips.
            sr.BaseStream.Position = lastPos;
            cookie.SectionInfos[sectionIndex].CurrentPosition = (UInt64)lastPos;
            sr.DiscardBufferedData();
            double timestampCheck = map[lastPos];
            return true;
        }

        /// <summary>
        /// Reads one character band, starting at startPos when reading forward or ending there when
        /// reading backward, and adds each complete line to lines, keyed by the position of its
        /// terminating '\n'. Text before the first '\n' and after the last is dropped, since the
        /// band may cut lines in half. Keys count characters from the band start, so they equal
        /// byte offsets only while the text is single-byte. A '\r' before the '\n' stays in the
        /// stored line.
        /// </summary>
        public static long readLines(StreamReader sr, long startPos, bool fwd, SortedDictionary<long, string> lines, char[] buffer)
        {
            long bufferSize = 0;
            long bufferStartPos = -1;
            if (fwd)
            {
                bufferSize = buffer.Length;
                bufferStartPos = startPos;
            }
            else
            {
                // A backward band is clipped at the start of the stream: at startPos 1000 with a
                // 32 KB buffer, it covers bytes 0 to 999.
                bufferSize = Math.Min(buffer.Length, startPos);
                bufferStartPos = startPos - bufferSize;
            }
            sr.BaseStream.Seek(bufferStartPos, SeekOrigin.Begin);
            sr.DiscardBufferedData();
            // At the end of the stream, fewer characters than requested may arrive; only numRead
            // of them are scanned.
            int numRead = sr.Read(buffer, 0, (int)bufferSize);
            // Stays false until the first '\n', so the partial line at the band start is never
            // produced.
            bool deferProduce = false;
            StringBuilder current = new StringBuilder();
            for (int i = 0; i < numRead; i++)
            {
                char c = buffer[i];
                if (c == '\n')
                {
                    if (deferProduce)
                    {
                        lines.Add((bufferStartPos + i), current.ToString());
                    }
                    else
                    {
                        deferProduce = true;
                    }
                    current.Clear();
                }
                else
                {
                    if (deferProduce)
                    {
                        current.Append(c);
                    }
                }
            }
            // Returns the end position of the requested band.
            return (bufferStartPos + bufferSize);
        }

        /// <summary>
        /// Scans one band of a section with readLines and maps the position of each parseable frame
        /// line to its ApplicationTime. The smallest and largest time and position come back
        /// through the ref parameters. Only Valid frames enter the map; headers, events and broken
        /// lines are left out.
        /// </summary>
        private static SortedDictionary<long, double> getTimeStamps(StreamReader sr, LogFileCookie cookie, int sectionIndex, bool fwd, long posOriginBegin, int bufferKiloBytes, ref double minT, ref double maxT, ref long minPos, ref long maxPos)
        {
            // get buffer size of the data band in positive or negative file direction
            int bufferSize = 0;
            if (fwd)
            {
                // A forward band is bounded by the section end, a backward band by the section
                // start. For a section at 3 of 100,000 bytes and origin 50,003, both directions
                // give 50,000, then capped at 32 × 1024 = 32,768 for 32 KB. An origin outside the
                // section gives 0.
                bufferSize = (int)((long)(cookie.SectionInfos[sectionIndex].StartPosition + cookie.SectionInfos[sectionIndex].NumChars) - posOriginBegin);
            }
            else
            {
                bufferSize = (int)(posOriginBegin - (long)cookie.SectionInfos[sectionIndex].StartPosition);
            }
            bufferSize = Math.Min(bufferSize, bufferKiloBytes * 1024);
            bufferSize = Math.Max(bufferSize, 0);
            // setup containers
            ILogFileFrameTiming deltaTiming = new LogFileFrameTiming();
            // position / applicationtime map
            SortedDictionary<long, double> map = new SortedDictionary<long, double>();
            // storage for read lines
            SortedDictionary<long, string> lines = new SortedDictionary<long, string>();
            // a char buffer for the data band
            char[] buffer = new char[bufferSize];
            // read data band ahead or beyond current position in textfile
            readLines(sr, posOriginBegin, fwd, lines, buffer);


            // extract timestamps and position map
            minT = double.MaxValue; maxT = double.MinValue; minPos = long.MaxValue; maxPos = long.MinValue;
            LogFileLineType lft = LogFileLineType.Invalid;
            //

            foreach (var entry in lines)
            {
                lft = LogFileLineType.Invalid;
                // FlexRay lines go through FlxIsParseable and FlxParseLine; all others go through
                // IsParseable and ParseLine with the cookie's bus type.
                if (cookie.BusType == LogFileBusType.FlexRay)
                {
                    if (!LogFileHelper.FlxIsParseable(entry.Value, cookie.Version))
                    {
                        continue;
                    }
                    IFlxLogFileLineContainer flxContainer = new FlxLogFileLineContainer();
                    lft = LogFileHelper.FlxParseLine(entry.Value, cookie.Version, flxContainer, deltaTiming);
                    if (LogFileLineType.Valid == lft)
                    {
                        map.Add(entry.Key, flxContainer.ApplicationTime);
                        minT = Math.Min(minT, flxContainer.ApplicationTime);
                        maxT = Math.Max(maxT, flxContainer.ApplicationTime);
                        minPos = Math.Min(minPos, entry.Key);
                        maxPos = Math.Max(maxPos, entry.Key);
                    }
                }
                else
                {
                    if (!LogFileHelper.IsParseable(entry.Value, cookie.Version))
                    {
                        continue;
                    }
                    LogFileLineContainer container = new LogFileLineContainer();
                    lft = LogFileHelper.ParseLine(entry.Value, cookie.Version, cookie.BusType, container, deltaTiming);
                    if (LogFileLineType.Valid == lft)
                    {
                        map.Add(entry.Key, container.ApplicationTime);
                        minT = Math.Min(minT, container.ApplicationTime);
                        maxT = Math.Max(maxT, container.ApplicationTime);
                        minPos = Math.Min(minPos, entry.Key);
                        maxPos = Math.Max(maxPos, entry.Key);
                    }
                }
            }
            return map;
        }


        #endregion

        #region convert busType
        /// <summary>
        /// Maps between the logfile and automation bus enums; values without a counterpart become
        /// CAN.
        /// </summary>
        public static BusNavigator.Automation.BusType toAutomationBusType(LogFileBusType busType)
        {
            switch (busType)
            {
                case LogFileBusType.CAN: return BusNavigator.Automation.BusType.CAN;
                case LogFileBusType.LIN: return BusNavigator.Automation.BusType.LIN;
                case LogFileBusType.FlexRay: return BusNavigator.Automation.BusType.FlexRay;
                default: return BusNavigator.Automation.BusType.CAN; // safe fallback
            }
        }

        public static LogFileBusType toLogFileBusType(BusNavigator.Automation.BusType busType)
        {
            switch (busType)
            {
                case BusNavigator.Automation.BusType.CAN: return LogFileBusType.CAN;
                case BusNavigator.Automation.BusType.LIN: return LogFileBusType.LIN;
                case BusNavigator.Automation.BusType.FlexRay: return LogFileBusType.FlexRay;
                default: return LogFileBusType.CAN; // safe fallback
            }
        }
        #endregion convert busType

        #region demo methods
        /// <summary>
        /// Demo method which copies all sections of a logfile into a new logfile named destFile. 
        /// </summary>
        /// <param name="srcFile"></param>
        /// <param name="destFile"></param>
        /// <param name="destVersion"></param>
        public static void copyLogFile(string srcFile, string destFile, LogFileVersion destVersion)
        {
            // Copies every section of srcFile, starting each at its first timestamp. From the
            // second section on, the destination cookie is set to append, so WriteCSV analyses the
            // file written so far and adds one section after another. Errors on either cookie stop
            // the copy without a report.
            LogFileCookie srcCookie = CreateReadCookie(srcFile);
            if (srcCookie.ErrorMessages.Count > 0)
            {
                return;
            }
            LogFileCookie destCookie = CreateWriteCookie(destFile, false, destVersion, srcCookie.BusType);
            if (destCookie.ErrorMessages.Count > 0)
            {
                return;
            }

            for (int sessionIndex = 0; sessionIndex < srcCookie.NumSections; sessionIndex++)
            {
                double timeStamp = srcCookie.SectionInfos[sessionIndex].FirstTimeStamp;
                Write(destCookie, LineIterator(srcCookie, sessionIndex, timeStamp));
                destCookie.Append = true;
            }
        }

        /// <summary>
        /// Demo writing method to create a logfile from frames. 
        /// </summary>
        /// <param name="destFile"></param>
        /// <param name="append">Wether to create new overwrite or append to existing file.</param>
        /// <param name="version"></param>
        /// <param name="busType"></param>
        /// <param name="frameItems">Frames to be stored into the file.</param>
        /// <returns>Returns a write cookie to get detailed information.</returns>
        public static LogFileCookie writeLogFileDemo(string destFile, bool append, LogFileVersion version, LogFileBusType busType, IEnumerable<IGenericLogFileLineContainer> frameItems)
        {
            // create a cookie for the desired specification of the ouput file
            LogFileCookie writeCookie = CreateWriteCookie(destFile, append, version, busType);
            // check for failure (because the file may be protected)
            if (writeCookie.ErrorMessages.Count > 0)
            {
                return writeCookie;
            }
            // just write the input frame events into the logfile
            Write(writeCookie, frameItems);
            // The cookie carries any error Write recorded.
            return writeCookie;
        }

        /// <summary>
        /// Demo reading method to read any logfile and enumerate all contained frame events.
        /// </summary>
        /// <param name="srcFile"></param>
        /// <returns>Returns a read cookie to get detailed information.</returns>
        public static LogFileCookie readLogFileDemo(string srcFile)
        {
            // create a cookie for readin this specific file
            LogFileCookie readCookie = CreateReadCookie(srcFile);
            // check if reading passed without any failure
            if (readCookie.ErrorMessages.Count > 0)
            {
                return readCookie;
            }
            // iterate frame events over all sessions (only one in most logfiles)
            for (int sessionIndex = 0; sessionIndex < readCookie.NumSections; sessionIndex++)
            {
                // start 10 seconds before the end of the section for demonstration
                double timeStamp = readCookie.SectionInfos[sessionIndex].LastTimeStamp - 10.0;
                // iterate over file section
                foreach (IGenericLogFileLineContainer lineContainer in LineIterator(readCookie, sessionIndex, timeStamp))
                {

                    // Event lines carry no datagram, so they are skipped before the bus-specific
                    // casts.
                    if (lineContainer.ContainsEventData)
                    {
                        // extract timestamp of the event
                        double onlinetimestampRounded_to_0_001s = lineContainer.EventContainer.OnlineTimestamp;
                        continue;
                    }
                    // extract datagram instance
                    switch (lineContainer.BusType)
                    {
                        case LogFileBusType.CAN:
                            // Each bus type casts AsDatagram to its datagram class and wraps it in
                            // a new line container again.
                            torneTec.BusNavigator.Monitoring.DataService.Data.CANDatagram instance = (torneTec.BusNavigator.Monitoring.DataService.Data.CANDatagram)lineContainer.AsDatagram();
                            // get file line from datagram
                            GenericLogFileLineContainer info = new GenericLogFileLineContainer(instance);
                            break;
                        case LogFileBusType.LIN:
                            torneTec.BusNavigator.Monitoring.DataService.Data.LINDatagram instanceLIN = (torneTec.BusNavigator.Monitoring.DataService.Data.LINDatagram)lineContainer.AsDatagram();
                            // get file line from datagram
                            GenericLogFileLineContainer infoLIN = new GenericLogFileLineContainer(instanceLIN);
                            break;
                        case LogFileBusType.FlexRay:
                            torneTec.BusNavigator.Monitoring.DataService.Data.FLXDatagram instanceFlx = (torneTec.BusNavigator.Monitoring.DataService.Data.FLXDatagram)lineContainer.AsDatagram();
                            // get file line from datagram
                            GenericLogFileLineContainer infoFlx = new GenericLogFileLineContainer(instanceFlx);
                            break;
                        default:
                            break;
                    }
                }
            }
            return readCookie;
        }

        #endregion

        #region API side

        #region cookie handling

        /// <summary>
        /// Creates read cookie for specified file.
        /// </summary>
        /// <param name="srcFile"></param>
        /// <returns></returns>
        public static LogFileCookie CreateReadCookie(string srcFile)
        {
            // Dispatches on the file extension, compared case-insensitively: ".csv" goes to
            // AnalyseLogfile, ".asc" to AnalyseLogfileASC, anything else fails. Exceptions from
            // the analysis are recorded on the cookie; AnalyseLogfileASC does not catch its own.
            // The reader is closed in every case.
            LogFileCookie readCookie = new LogFileCookie(srcFile);
            if (!File.Exists(srcFile))
            {
                readCookie.AddErrorMessage("log file not found.", LogFileCookie.LogFileCookieErrorEnum.FILE_NOT_FOUND);
                return readCookie;
            }
            if (Path.GetExtension(srcFile).ToUpper() == ".CSV")
            {
                StreamReader sr = null;
                try
                {
                    sr = new StreamReader(srcFile);
                    AnalyseLogfile(sr, readCookie);
                }
                catch (Exception e)
                {
                    readCookie.AddErrorMessage(e.Message, LogFileCookie.LogFileCookieErrorEnum.COULD_NOT_READ_LOGFILE);
                }
                finally
                {
                    if (null != sr)
                    {
                        sr.Close();
                    }
                }
            }
            else if (Path.GetExtension(srcFile).ToUpper() == ".ASC")
            {
                StreamReader sr = null;
                try
                {
                    sr = new StreamReader(srcFile);
                    AnalyseLogfileASC(sr, readCookie);
                }
                catch (Exception e)
                {
                    readCookie.AddErrorMessage(e.Message, LogFileCookie.LogFileCookieErrorEnum.COULD_NOT_READ_LOGFILE);
                }
                finally
                {
                    if (null != sr)
                    {
                        sr.Close();
                    }
                }
            }
            else
            {
                readCookie.AddErrorMessage("unknown file extension, only ASC and CSV supported.", LogFileCookie.LogFileCookieErrorEnum.INVALID_FILE_EXTENSION);
            }
            return readCookie;
        }

        /// <summary>
        /// Creates write cookie for a given logfile path to be created or appended. The version will depend on the file extension.
        /// If its refers to CSV logfiles (.csv) logfile version will be set to BNV20, If it refers to ASC logfiles (.asc) logfile version will be set to ASC_HEX_BASED_ABS_TIME.
        /// To get effective use of appending <paramref name="append"/> shall be set to true.
        /// </summary>
        /// <param name="logFilePath"></param>
        /// <param name="append"></param>
        /// <param name="busType">CAN, LIN or FlexRay.</param>
        /// <returns></returns>
        public static LogFileCookie CreateWriteCookie(string logFilePath, bool append, LogFileBusType busType)
        {
            // Picks the version from the extension: "trace.CSV" gives BNV_20 and "trace.asc" gives
            // hex-based ASC; Path.GetExtension includes the dot. Any other extension yields a
            // cookie carrying only the error.
            LogFileCookie writeCookie;
            if (Path.GetExtension(logFilePath).ToUpper() == ".CSV")
            {
                writeCookie = CreateWriteCookie(logFilePath, append, LogFileVersion.BNV_20, busType);
                return writeCookie;
            }

            if (Path.GetExtension(logFilePath).ToUpper() == ".ASC")
            {
                writeCookie = CreateWriteCookie(logFilePath, append, LogFileVersion.ASC_HEX_BASED_ABS_TIME, busType);
                return writeCookie;
            }

            writeCookie = new LogFileCookie(logFilePath);
            writeCookie.AddErrorMessage("unknown file extension, only ASC and CSV supported.", LogFileCookie.LogFileCookieErrorEnum.INVALID_FILE_EXTENSION);
            return writeCookie;
        }

        /// <summary>
        /// Creates write cookie for a given logfile path to be created or appended.
        /// </summary>
        /// <param name="logFilePath"></param>
        /// <param name="append"></param>
        /// <param name="version"></param>
        /// <param name="busType"></param>
        /// <returns></returns>
        public static LogFileCookie CreateWriteCookie(string logFilePath, bool append, LogFileVersion version, LogFileBusType busType)
        {
            // A missing file is fine here; only an existing read-only file is an error. Nothing is
            // opened until Write runs.
            LogFileCookie writeCookie = new LogFileCookie(logFilePath, append, version, busType);

            FileInfo fi = new FileInfo(logFilePath);
            if (fi.Exists && fi.IsReadOnly)
            {
                writeCookie.AddErrorMessage("log file is readonly: " + logFilePath, LogFileCookie.LogFileCookieErrorEnum.LOGFILE_IS_READONLY);
            }
            return writeCookie;
        }

        #endregion cookie handling

        /// <summary>
        /// Enumerator to iterate frames from a read cookie.
        /// As long as readCookie is valid (ErrorMessages.Count == 0) it will iterate frames in readCookie from given startApplicationTimeStamp.
        /// </summary>
        /// <param name="readCookie">Reader cookie of an existing logfile or constructed by LogFileHelper.CreateReadCookie.</param>
        /// <param name="startApplicationTimeStamp">Session relevant timestamp from which to start iterate frames, usually first timestamp from section info.</param>
        /// <returns>Yield enumerator to go through session sections.</returns>
        public static IEnumerable<IGenericLogFileLineContainer> LineIterator(LogFileCookie readCookie, int sectionIndex, double startApplicationTimeStamp)
        {
            // Chooses the line reader by version; ASC files have one section, so sectionIndex is
            // ignored for them. Returns null for a null cookie or an unreadable version. The
            // returned sequence is lazy: no file is opened until it is enumerated.
            if (null == readCookie)
            {
                return null;
            }
            switch (readCookie.Version)
            {
                case LogFileVersion.ASC_DEC_BASED_ABS_TIME:
                case LogFileVersion.ASC_HEX_BASED_ABS_TIME:
                    return LineIteratorASC(readCookie, startApplicationTimeStamp);
                case LogFileVersion.BNV_10:
                case LogFileVersion.BNV_20:
                case LogFileVersion.BNV_CD_37:
                    return LineIteratorCSV(readCookie, sectionIndex, startApplicationTimeStamp);
                default:
                    break;
            }
            readCookie.AddErrorMessage("unknown log file version.", LogFileCookie.LogFileCookieErrorEnum.NO_READ_FOR_LOGFILEVERSION);
            return null;
        }

        /// <summary>
        /// Writes frame containers to the logfile described by an initialized LogFileCookie.
        /// Either new or overwrite, or append using writer cookie.
        /// </summary>
        /// <param name="writeCookie"></param>
        /// <param name="frameItems"></param>
        /// <returns></returns>
        public static bool Write(LogFileCookie writeCookie, IEnumerable<IGenericLogFileLineContainer> frameItems)
        {
            // A null cookie returns false without any record, since there is no cookie to hold an
            // error message.
            if (null == writeCookie)
            {
                return false;
            }
            if (null == frameItems)
            {
                writeCookie.AddErrorMessage("frames are null", LogFileCookie.LogFileCookieErrorEnum.NULL_ARGUMENT);
                return false;
            }
            // Only V1.0, V2.0 and the two ASC versions can be written; a CD37 cookie gets an
            // error.
            switch (writeCookie.Version)
            {
                case LogFileVersion.BNV_10:
                case LogFileVersion.BNV_20:
                    return WriteCSV(writeCookie, frameItems);
                case LogFileVersion.ASC_DEC_BASED_ABS_TIME:
                case LogFileVersion.ASC_HEX_BASED_ABS_TIME:
                    return WriteASC(writeCookie, frameItems);
                default:
                    break;
            }
            writeCookie.AddErrorMessage("unsupported file version for write operation.", LogFileCookie.LogFileCookieErrorEnum.NO_WRITE_FOR_LOGFILEVERSION);
            return false;
        }

        #endregion API side
        #region private helpers for public CAPI

        /// <summary>
        /// Writes one new CSV section per call. When appending, AnalyseLogfile first checks that
        /// the existing file has the requested version and bus type. The writer then opens in
        /// create or append mode, a header with zero counts is added, every non-null container is
        /// written, and the counts are patched. Returns true only when no error was recorded on the
        /// cookie.
        /// </summary>
        private static bool WriteCSV(LogFileCookie writeCookie, IEnumerable<IGenericLogFileLineContainer> frameItems)
        {
            if (writeCookie.Version != LogFileVersion.BNV_10 && writeCookie.Version != LogFileVersion.BNV_20)
            {
                writeCookie.AddErrorMessage("unsupported version.", LogFileCookie.LogFileCookieErrorEnum.NO_WRITE_FOR_LOGFILEVERSION);
                return false;
            }
            // Appending to a missing file turns into creating it, so the byte order mark handling
            // for new files applies.
            if (writeCookie.Append && !File.Exists(writeCookie.LogFilePath))
            {
                writeCookie.Append = false;
            }
            if (writeCookie.Append)
            {
                StreamReader sr = null;
                try
                {
                    sr = new StreamReader(writeCookie.LogFilePath, Encoding.UTF8);
                    // AnalyseLogfile overwrites version and bus type on writeCookie with the
                    // file's values, so the copy keeps what the caller asked for. Appending a V2.0
                    // CAN section to a V2.0 LIN file stops with BUSSYSTEM_MISMATCH.
                    LogFileCookie copyCookie = writeCookie.getCopy();
                    if (!AnalyseLogfile(sr, writeCookie))
                    {
                        // this is critical, do not write, do not append !!!
                        return false;
                    }
                    if (copyCookie.Version != writeCookie.Version)
                    {
                        writeCookie.AddErrorMessage("can not append: different logfile version.", LogFileCookie.LogFileCookieErrorEnum.NO_APPEND_FOR_MIXED_LOGFILEVERSIONS);
                        // this is critical, do not write, do not append !!!
                        return false;
                    }
                    if (copyCookie.BusType != writeCookie.BusType)
                    {
                        writeCookie.AddErrorMessage("can not append: different bus type.", LogFileCookie.LogFileCookieErrorEnum.BUSSYSTEM_MISMATCH);
                        return false;
                    }

                }
                catch (Exception e)
                {
                    // An exception during this check is recorded, and the error check below then
                    // prevents any writing.
                    writeCookie.AddErrorMessage("WriteCSV append exception: " + e.Message, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                }
                finally
                {
                    if (null != sr)
                    {
                        sr.Close();
                    }
                }
            }
            if (writeCookie.ErrorMessages.Count > 0)
            {
                return false;
            }
            StreamWriter sw = null;
            try
            {
                // The writer opens in append mode when appending; AppendHeaderV10 and
                // AppendHeaderV20 seek to the end anyway.
                sw = new StreamWriter(writeCookie.LogFilePath, writeCookie.Append, Encoding.UTF8);
                // selectable file versions of CSV are V1.0 or V2.0
                if (writeCookie.Version == LogFileVersion.BNV_10)
                {
                    AppendHeaderV10(sw, writeCookie);
                }
                else
                {
                    AppendHeaderV20(sw, writeCookie);
                }
                // Event containers are written but not counted, so NumMessages in the header
                // counts frames only.
                int logMessageCount = 0;
                if (writeCookie.Version == LogFileVersion.BNV_10)
                {
                    foreach (IGenericLogFileLineContainer container in frameItems)
                    {
                        if (null != container)
                        {
                            if (!container.ContainsEventData)
                            {
                                logMessageCount += 1;
                            }
                            // V1.0 output uses each container's LogFileLine text, V2.0 output its
                            // LogFileLineV20 text.
                            sw.WriteLine(container.LogFileLine);
                        }
                    }
                }
                else
                {
                    foreach (IGenericLogFileLineContainer container in frameItems)
                    {
                        if (null != container)
                        {
                            if (!container.ContainsEventData)
                            {
                                logMessageCount += 1;
                            }
                            sw.WriteLine(container.LogFileLineV20);
                        }
                    }
                }
                if (writeCookie.Version == LogFileVersion.BNV_10)
                {
                    UpdateHeaderV10(sw, logMessageCount, writeCookie);
                }
                else
                {
                    UpdateHeaderV20(sw, logMessageCount, writeCookie);
                }
            }
            catch (Exception e)
            {
                writeCookie.AddErrorMessage("WriteCSV exception: " + e.Message, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
            }
            finally
            {
                if (null != sw)
                {
                    sw.Flush();
                    sw.Close();
                }
            }
            return (writeCookie.ErrorMessages.Count == 0);
        }

        /// <summary>
        /// ASC output always replaces the file, whatever Append says. It needs no header patch
        /// because the ASC header holds no counts.
        /// </summary>
        private static bool WriteASC(LogFileCookie writeCookie, IEnumerable<IGenericLogFileLineContainer> frameItems)
        {
            if (writeCookie.Version != LogFileVersion.ASC_DEC_BASED_ABS_TIME && writeCookie.Version != LogFileVersion.ASC_HEX_BASED_ABS_TIME)
            {
                writeCookie.AddErrorMessage("unsupported version.", LogFileCookie.LogFileCookieErrorEnum.NO_WRITE_FOR_LOGFILEVERSION);
                return false;
            }
            StreamWriter sw = null;
            try
            {
                // No encoding is passed here, unlike in the CSV writers, so the writer's default
                // encoding applies.
                sw = new StreamWriter(writeCookie.LogFilePath, false);
                AppendHeaderASC(sw, writeCookie);
                foreach (IGenericLogFileLineContainer container in frameItems)
                {
                    if (null != container)
                    {
                        sw.WriteLine(container.LogFileLineASC(writeCookie.Version));
                    }
                }
            }
            catch (Exception e)
            {
                writeCookie.AddErrorMessage("WriteASC exception: " + e.Message, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
            }
            finally
            {
                if (null != sw)
                {
                    sw.Flush();
                    sw.Close();
                }
            }
            return (writeCookie.ErrorMessages.Count == 0);
        }

        /// <summary>
        /// Lazy reader for one CSV section. The file opens on the first MoveNext and closes when
        /// enumeration ends or the enumerator is disposed. Errors go to the cookie and end the
        /// sequence. The section ends at the first line that is neither a frame nor an event,
        /// typically the next section line or the end of the file.
        /// </summary>
        private static IEnumerable<IGenericLogFileLineContainer> LineIteratorCSV(
          LogFileCookie cookie,
          int sectionIndex,
          double startApplicationTimeStamp)
        {
            // A missing file ends the sequence at once with an error on the cookie; nothing is
            // thrown to the caller.
            if (!File.Exists(cookie.LogFilePath))
            {
                cookie.AddErrorMessage("log file not found.", LogFileCookie.LogFileCookieErrorEnum.FILE_NOT_FOUND);
                yield break;
            }
            using (StreamReader sr = new StreamReader(cookie.LogFilePath, Encoding.UTF8))
            {
                // read all log file headers, build up log file info
                if (!LogFileHelper.AnalyseLogfile(sr, cookie))
                {
                    // error occured
                    yield break;
                }
                // int.MaxValue selects the last section
                if (int.MaxValue == sectionIndex)
                {
                    // int.MaxValue selects the last section, e.g. index 2 in a file with three
                    // sections.
                    sectionIndex = cookie.NumSections - 1;
                }
                // Any other index outside 0 to NumSections − 1 ends the sequence with an error on
                // the cookie.
                if (sectionIndex < 0 || sectionIndex > (cookie.NumSections - 1))
                {
                    cookie.AddErrorMessage("sectionIndex out of range.", LogFileCookie.LogFileCookieErrorEnum.SECTION_INDEX_OUT_OF_RANGE);
                    yield break;
                }
                var lfsi = cookie.SectionInfos[sectionIndex];
                if (lfsi.IsEmpty)
                {
                    yield break;
                }
                // positions sr to frame with timestamp near given startApplicationTimestamp
                if (!LogFileHelper.SetToSessionData(sr, sectionIndex, startApplicationTimeStamp, cookie))
                {
                    yield break;
                }
                // Each enumeration gets its own timing object, so delta timing starts fresh.
                ILogFileFrameTiming frameDeltaTiming = new LogFileFrameTiming();
                var lineType = LogFileLineType.Invalid;
                IGenericLogFileLineContainer container = null;
                UInt64 frameCount = 0;
                string line = "";
                if (cookie.BusType == LogFileBusType.FlexRay)
                {
                    while (true)
                    {
                        // FlexRay loop: read a line, skip one empty line, advance CurrentPosition
                        // by the line length plus 2 for CRLF, then yield a frame or an event
                        // container; anything else ends the section. The next section line
                        // "V,20,Bus,FLX,…" fails FlxParseLine because "V" is no timestamp, which
                        // is how the boundary is found.
                        line = sr.ReadLine();
                        if (null == line)
                        {
                            // finished
                            yield break;
                        }
                        // skip an empty line
                        if (0 == line.Length)
                        {
                            // An empty line is expected here when SetToSessionTimestamp left the
                            // reader on a '\n', or SetToSessionEnd left it before a final CRLF.
                            line = sr.ReadLine();
                            if (null == line)
                            {
                                // finished
                                yield break;
                            }
                        }
                        // CurrentPosition tracks bytes on the assumption of CRLF line ends and
                        // single-byte text.
                        lfsi.CurrentPosition += (UInt64)(line.Length + 2);
                        container = new GenericLogFileLineContainer(cookie.BusType);
                        lineType = FlxParseLine(line, cookie.Version, container.FlxContainer, frameDeltaTiming);
                        if (LogFileLineType.Valid == lineType)
                        {
                            frameCount += 1;
                            double t = container.ApplicationTime;
                            yield return container;
                            continue;
                        }
                        if (LogFileLineType.ValidEvent == lineType)
                        {
                            // Event lines are wrapped as text with the section's bus type and
                            // version instead of being parsed.
                            container = new GenericLogFileLineContainer(line, cookie.BusType, cookie.Version);
                            yield return container;
                            continue;
                        }
                        // end of section reached
                        yield break;
                    }
                }
                else
                {
                    // CAN and LIN loop with the same steps, using ParseLine. A following V2.0
                    // section line "V,20,Bus,CAN,…" returns Invalid because "Bus" fails as the
                    // delta time. A V1.0 or CD37 section line throws on its first field. Either
                    // way the section ends there.
                    while (true)
                    {
                        // read one line
                        line = sr.ReadLine();
                        if (null == line)
                        {
                            // finished
                            yield break;
                        }
                        // skip an empty line
                        if (0 == line.Length)
                        {
                            line = sr.ReadLine();
                            if (null == line)
                            {
                                // finished
                                yield break;
                            }
                        }
                        lfsi.CurrentPosition += (UInt64)(line.Length + 2);
                        container = new GenericLogFileLineContainer(cookie.BusType);
                        lineType = ParseLine(line, cookie.Version, cookie.BusType, container.CanLinContainer, frameDeltaTiming);
                        if (LogFileLineType.Valid == lineType)
                        {
                            frameCount += 1;
                            double t = container.ApplicationTime;
                            yield return container;
                            continue;
                        }
                        if (LogFileLineType.ValidEvent == lineType)
                        {
                            container = new GenericLogFileLineContainer(line, cookie.BusType, cookie.Version);
                            yield return container;
                            continue;
                        }
                        // end of section reached
                        yield break;
                    }
                }
            }
        }

        /// <summary>
        /// Lazy reader for an ASC file: analyse it, seek to the start time, then parse every
        /// remaining line. Unlike the CSV reader, a line that fails to parse is skipped rather than
        /// ending the sequence, so reading runs to the end of the file.
        /// </summary>
        private static IEnumerable<IGenericLogFileLineContainer> LineIteratorASC(LogFileCookie cookie, double startApplicationTimeStamp)
        {
            if (!File.Exists(cookie.LogFilePath))
            {
                cookie.AddErrorMessage("log file not found.", LogFileCookie.LogFileCookieErrorEnum.FILE_NOT_FOUND);
                yield break;
            }
            // AnalyseLogfileASC has no encoding check, so the reader's default encoding is used as
            // it is.
            using (StreamReader sr = new StreamReader(cookie.LogFilePath))
            {
                // read all log file headers, build up log file info
                if (!LogFileHelper.AnalyseLogfileASC(sr, cookie))
                {
                    // error occured
                    yield break;
                }
                // position stream to timestamp
                if (!LogFileHelper.SetToSessionTimestamp(sr, 0, startApplicationTimeStamp, cookie))
                {
                    yield break;
                }
                ILogFileFrameTiming frameDeltaTiming = new LogFileFrameTiming();
                LogFileLineType lineType = LogFileLineType.Invalid;
                IGenericLogFileLineContainer container = null;
                string line;
                // The frame count estimated by AnalyseLogfileASC is replaced by counting the
                // frames actually yielded.
                cookie.SectionInfos[0].NumFrames = 0;
                // read all frames
                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine();
                    container = new GenericLogFileLineContainer(cookie.BusType);
                    // The bus type comes from AnalyseLogfileASC and chooses the parser for every
                    // line.
                    if (cookie.BusType == LogFileBusType.FlexRay)
                    {
                        lineType = FlxParseLine(line, cookie.Version, container.FlxContainer, frameDeltaTiming);
                    }
                    else
                    {
                        lineType = ParseLine(line, cookie.Version, cookie.BusType, container.CanLinContainer, frameDeltaTiming);
                    }
                    // check regular frame data
                    if (LogFileLineType.Valid == lineType)
                    {
                        cookie.SectionInfos[0].NumFrames += 1;
                        yield return container;
                        continue;
                    }
                    // check log message, only lines holding event data are returned
                    if (LogFileLineType.ValidEvent == lineType)
                    {
                        container = new GenericLogFileLineContainer(line, cookie.BusType, cookie.Version);
                        if (container.ContainsEventData)
                        {
                            yield return container;
                        }
                    }
                }
            }
        }
        #endregion private helpers

        #region private helpers for section access in CSV

        /// <summary>
        /// Finds the byte offset of a CSV section by walking from the first one. It seeks to 3,
        /// behind the byte order mark, then for each earlier section reads its line and jumps
        /// NumChars bytes; for index 2 it reads the lines of sections 0 and 1 and lands on section
        /// 2. Returns false for a null or non-UTF-8 reader, a negative index, a non-CSV version or
        /// a zero NumChars. It also returns false when a jump reaches the file end, meaning the
        /// index lies past the last section.
        /// </summary>
        static bool SetToSession(StreamReader sr, int sectionIndex, LogFileCookie cookie)
        {
            if (null == sr)
            {
                return false;
            }
            // The section offsets count bytes behind a 3-byte UTF-8 byte order mark, so other
            // encodings are refused.
            if (!sr.CurrentEncoding.Equals(Encoding.UTF8))
            {
                return false;
            }
            if (sectionIndex < 0)
            {
                return false;
            }
            switch (cookie.Version)
            {
                case LogFileVersion.BNV_10:
                case LogFileVersion.BNV_CD_37:
                case LogFileVersion.BNV_20:
                    break;
                default:
                    return false;
            }
            int count = 0;
            // assumption: utf8
            sr.BaseStream.Position = 0;
            sr.DiscardBufferedData();
            long fileLength = sr.BaseStream.Seek(0, SeekOrigin.End);
            long streamPos = sr.BaseStream.Seek(3, SeekOrigin.Begin);
            // For index 0 this value stands: the first section begins at byte 3.
            cookie.SectionInfos[sectionIndex].CurrentPosition = (ulong)streamPos;
            while (!sr.EndOfStream)
            {
                if (sectionIndex == count)
                {
                    break;
                }
                count += 1;
                UInt64 numChars = 0;
                string line = sr.ReadLine();
                // header + elems[len-1] + "\r\n"
                cookie.SectionInfos[sectionIndex].CurrentPosition = (UInt64)line.Length + 2;
                string[] elems = line.Split(new char[] { LogFileHelper.LogFileColSeperator });
                // The byte count sits at index 3 in V1.0 section lines, 7 in V2.0 and 5 in CD37.
                if (LogFileVersion.BNV_10 == cookie.Version)
                {
                    numChars = Convert.ToUInt64(elems[3], 16);
                }
                else if (LogFileVersion.BNV_20 == cookie.Version)
                {
                    numChars = Convert.ToUInt64(elems[7], 16);
                }
                else if (LogFileVersion.BNV_CD_37 == cookie.Version)
                {
                    numChars = Convert.ToUInt64(elems[5], 16);
                }
                if (numChars > 0)
                {
                    long numEnd = streamPos + (long)numChars;
                    // Only a jump that stays inside the file can land on another section line.
                    if (fileLength > numEnd)
                    {
                        streamPos += (long)numChars;
                        sr.BaseStream.Position = streamPos;
                        sr.DiscardBufferedData();
                        cookie.SectionInfos[sectionIndex].CurrentPosition = (ulong)sr.BaseStream.Position;
                    }
                    else
                    {
                        // sectionIndex out of range
                        return false;
                    }
                }
                else
                {
                    // invalid NumChars in section info
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// WARNING May corrupt filepos/streamposition
        /// starts reading at section start position and the first line is session header
        /// </summary>
        /// <param name="sr"></param>
        /// <param name="sectionIndex"></param>
        /// <param name="cookie"></param>
        /// <returns></returns>
        public static bool SetToSessionData(StreamReader sr, int sectionIndex, LogFileCookie cookie)
        {
            //
            bool okay = SetToSession(sr, sectionIndex, cookie);
            // Moves from the section start past its two header lines. Each ReadLine advances
            // CurrentPosition by the line length plus 2 for CRLF, so afterwards the reader and
            // CurrentPosition both stand on the first data line.
            if (okay)
            {
                cookie.State = LogFileCookie.LogFileCookieStateEnum.SET_TO_SESSION;
                //
                string line = sr.ReadLine();
                cookie.SectionInfos[sectionIndex].CurrentPosition += (UInt64)(line.Length + 2);
                string[] elems = line.Split(new char[] { LogFileHelper.LogFileColSeperator });
                // The section line is split with the same per-version value indices that
                // AnalyseLogfile uses. The hex conversions throw to the caller on a malformed
                // count.
                if (LogFileVersion.BNV_10 == cookie.Version)
                {
                    UInt64 numMessages = Convert.ToUInt64(elems[1], 16);
                    UInt64 numChars = Convert.ToUInt64(elems[3], 16);
                    string day = elems[5];
                    string time = elems[7];
                }
                else if (LogFileVersion.BNV_20 == cookie.Version)
                {
                    UInt64 numMessages = Convert.ToUInt64(elems[5], 16);
                    UInt64 numChars = Convert.ToUInt64(elems[7], 16);
                    string day = elems[9];
                    string time = elems[11];
                }
                else if (LogFileVersion.BNV_CD_37 == cookie.Version)
                {
                    UInt64 numMessages = Convert.ToUInt64(elems[3], 16);
                    UInt64 numChars = Convert.ToUInt64(elems[5], 16);
                    string day = elems[7];
                    string time = elems[9];
                }
                else
                {
                    cookie.AddErrorMessage("unsupported version.", LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                    okay = false;
                }
                // read column header line
                line = sr.ReadLine();
                cookie.SectionInfos[sectionIndex].CurrentPosition += (UInt64)(line.Length + 2);
            }
            else
            {
                cookie.AddErrorMessage("SetToSession failed.", LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
            }
            if (okay)
            {
                cookie.State = LogFileCookie.LogFileCookieStateEnum.SET_TO_SESSION_DATA;
            }
            return okay;
        }

        /// <summary>
        /// WARNING May corrupt filepos/streamposition
        /// method starts reading in section at the position after NumChars bytes all frames have passed
        /// </summary>
        /// <param name="sr"></param>
        /// <param name="sectionIndex"></param>
        /// <param name="cookie"></param>
        /// <returns></returns>
        public static bool SetToSessionEnd(StreamReader sr, int sectionIndex, LogFileCookie cookie)
        {
            // Places the reader 2 bytes before the section end, i.e. before the CRLF of its last
            // line. A section at 3 with NumChars 4096 ends at 4099, so the position is 4097. A
            // ReadLine from there returns an empty line, and the next one returns the following
            // section line or null.
            if (!SetToSession(sr, sectionIndex, cookie))
            {
                return false;
            }
            ulong numEnd = cookie.SectionInfos[sectionIndex].CurrentPosition;
            numEnd += cookie.SectionInfos[sectionIndex].NumChars - 2;
            sr.BaseStream.Position = (long)numEnd;
            sr.DiscardBufferedData();
            cookie.SectionInfos[sectionIndex].CurrentPosition = (ulong)sr.BaseStream.Position;
            return true;
        }

        /// <summary>
        /// WARNING May corrupt filepos/streamposition
        /// Decides whether to position the reader at the section data, the section end or a timestamp. Checks header only information.
        /// </summary>
        /// <param name="sr"></param>
        /// <param name="sectionIndex"></param>
        /// <param name="StartApplicationTimeStamp"></param>
        /// <param name="cookie"></param>
        /// <returns></returns>
        private static bool SetToSessionData(StreamReader sr, int sectionIndex, double StartApplicationTimeStamp, LogFileCookie cookie)
        {
            // Chooses where iteration starts from header data only. With first 10 s and last 110
            // s, a start of 5 s begins at the section data. A start of 200 s begins at the section
            // end, where LineIteratorCSV then yields nothing. A start of 60 s begins at the data
            // and then seeks by timestamp. A section with no frames always starts at its data.
            if (0 == cookie.SectionInfos[sectionIndex].NumFrames)
            {
                return SetToSessionData(sr, sectionIndex, cookie);
            }
            if (StartApplicationTimeStamp <= cookie.SectionInfos[sectionIndex].FirstTimeStamp)
            {
                return SetToSessionData(sr, sectionIndex, cookie);
            }
            if (StartApplicationTimeStamp > cookie.SectionInfos[sectionIndex].LastTimeStamp)
            {
                return SetToSessionEnd(sr, sectionIndex, cookie);
            }
            if (!SetToSessionData(sr, sectionIndex, cookie))
            {
                return false;
            }
            return SetToSessionTimestamp(sr, sectionIndex, StartApplicationTimeStamp, cookie);
        }

        #endregion

        #region private helpers

        /// <summary>
        /// Parses a logfile line string from specified logfile version and bus type.
        /// Timestamps, ControllerID, MessageID (FrameID for LIN), Direction Rx/Tx, DataLen and Data will be parsed and copied into destination container. <br/>
        /// Bus specific they may contain LIN specific or CAN specific data, too.
        /// </summary>
        /// <param name="logFileLine">Logfile line in string format</param>
        /// <param name="version">of the decoding logfile version</param>
        /// <param name="busType"></param>
        /// <param name="destination">Reference to generalizing datagram container.</param>
        /// <returns>Returns result LogFilelineType. </returns>
        public static LogFileLineType ParseLine(string logFileLine, LogFileVersion version, LogFileBusType busType, ILogFileLineContainer destination, ILogFileFrameTiming frameDeltaTiming)
        {
            // Parses one CAN or LIN line of any readable version into destination. Returns Valid
            // for a frame, and ValidEvent for event and comment lines and for ASC lines that are
            // not data frames. Everything else returns Invalid, including any exception, which the
            // catch swallows; header lines reach Invalid by throwing on their first numeric field.
            // BusType is set before anything else, so it is set on every outcome.
            destination.BusType = busType;
            try
            {
                if (null == logFileLine || logFileLine.Length == 0)
                {
                    return LogFileLineType.Invalid;
                }
                if (LogFileVersion.BNV_10 == version || LogFileVersion.BNV_CD_37 == version)
                {
                    // V1.0 and CD37 share one layout.
                    // "0.0677,0.0000,1,34,0,8,55-00-81-06-01-00-C4-00,S,-1" gives time 0.0677,
                    // delta 0, controller 1, ID 34, Rx, 8 bytes from 0x55 to 0x00, standard ID,
                    // database -1. These files have no OnlineTime, so it becomes NaN.
                    logFileLine = logFileLine.Trim(LogFileLineSeperators);
                    string[] lineElements = logFileLine.Split(new char[] { LogFileHelper.LogFileColSeperator });
                    destination.OnlineTime = Double.NaN;
                    destination.ApplicationTime = Double.Parse(lineElements[0], LogFileHelper.LogFileNumberInfoV10);
                    destination.DeltaTime = Double.Parse(lineElements[1], LogFileHelper.LogFileNumberInfoV10);
                    destination.CANUniqueID = UInt32.Parse(lineElements[2], NumberFormatInfo.InvariantInfo);
                    destination.FrameID = Int32.Parse(lineElements[3], NumberFormatInfo.InvariantInfo);
                    // Direction 0 means Rx and any other number means Tx. A value outside the
                    // sbyte range throws and makes the line Invalid.
                    SByte elemInt = SByte.Parse(lineElements[4], NumberFormatInfo.InvariantInfo);
                    if (elemInt == 0)
                    {
                        destination.DirectionRx = true;
                    }
                    else
                    {
                        destination.DirectionRx = false;
                    }
                    destination.DataLength = Byte.Parse(lineElements[5], NumberFormatInfo.InvariantInfo);
                    // payload
                    string PayLoad = lineElements[6];
                    // Fewer dash-separated bytes than DataLength throw and make the line Invalid.
                    string[] SplitPayload = PayLoad.Split(new char[] { LogFileDataByteSeperator });
                    for (int i = 0; i < destination.DataLength; i++)
                    {
                        destination.Payload[i] = Byte.Parse(SplitPayload[i], NumberStyles.AllowHexSpecifier, NumberFormatInfo.InvariantInfo);
                    }
                    string type = lineElements[7];
                    if (type == "E")
                    {
                        //extended
                        destination.ExtendedID = true;
                    }
                    else
                    {
                        //standard
                        destination.ExtendedID = false;
                    }
                    destination.DatabaseID = Int32.Parse(lineElements[8], NumberFormatInfo.InvariantInfo);
                    return LogFileLineType.Valid;
                }
                if (LogFileVersion.BNV_20 == version)
                {
                    // FlexRay V2.0 lines have a different layout and belong to FlxParseLine.
                    if (busType == LogFileBusType.FlexRay)
                    {
                        return LogFileLineType.Invalid;
                    }
                    logFileLine = logFileLine.Trim(LogFileLineSeperators);
                    string[] lineElements = logFileLine.Split(new char[] { LogFileHelper.LogFileColSeperator });
                    if (lineElements[3] == LogFileHelper.LogFileEventKeywordV20)
                    {
                        // should be "EVENT"
                        return LogFileLineType.ValidEvent;
                    }
                    double num = Double.NaN;
                    // OnlineTime may be missing or malformed: a failed TryParse leaves 0 in num,
                    // which is stored without rejecting the line. ApplicationTime and DeltaTime
                    // must parse.
                    Double.TryParse(lineElements[0], NumberStyles.Float, LogFileHelper.LogFileNumberInfoV20, out num);
                    destination.OnlineTime = num;
                    if (!Double.TryParse(lineElements[1], NumberStyles.Float, LogFileHelper.LogFileNumberInfoV20, out num))
                    {
                        return LogFileLineType.Invalid;
                    }
                    destination.ApplicationTime = num;
                    if (!Double.TryParse(lineElements[2], NumberStyles.Float, LogFileHelper.LogFileNumberInfoV20, out num))
                    {
                        return LogFileLineType.Invalid;
                    }
                    destination.DeltaTime = num;
                    destination.CANUniqueID = UInt32.Parse(lineElements[3], NumberFormatInfo.InvariantInfo);
                    destination.FrameID = Int32.Parse(lineElements[4], NumberFormatInfo.InvariantInfo);
                    SByte elemInt = SByte.Parse(lineElements[5], NumberFormatInfo.InvariantInfo);
                    if (elemInt == 0)
                    {
                        destination.DirectionRx = true;
                    }
                    else
                    {
                        destination.DirectionRx = false;
                    }
                    destination.DataLength = Byte.Parse(lineElements[6], NumberFormatInfo.InvariantInfo);
                    // payload
                    string PayLoad = lineElements[7];
                    string[] SplitPayload = PayLoad.Split(new char[] { LogFileDataByteSeperator });
                    for (int i = 0; i < destination.DataLength; i++)
                    {
                        destination.Payload[i] = Byte.Parse(SplitPayload[i], NumberStyles.AllowHexSpecifier, NumberFormatInfo.InvariantInfo);
                    }
                    //
                    string type = lineElements[8];
                    if (type == "E")
                    {
                        //extended
                        destination.ExtendedID = true;
                    }
                    else
                    {
                        //standard
                        destination.ExtendedID = false;
                    }
                    destination.DatabaseID = Int32.Parse(lineElements[9], NumberFormatInfo.InvariantInfo);
                    // A CAN bus status sentinel may carry column 10; every other CAN frame gets
                    // status 0.
                    if (busType == LogFileBusType.CAN)
                    {
                        if (destination.FrameID == LogFileHelper.MagicFrameIdForCANBusStatusFrame)
                        {
                            // NOTE: CAN Bus Status => optional
                            if (lineElements.Length > 10)
                            {
                                destination.CANBusStatus = Byte.Parse(lineElements[10], NumberFormatInfo.InvariantInfo);
                            }
                        }
                        else
                        {
                            destination.CANBusStatus = 0;
                        }
                    }
                    if (busType == LogFileBusType.LIN)
                    {
                        // For the LIN event sentinel, columns 10 and 11 hold event and subevent,
                        // and the checksum fields are zeroed. For other LIN frames the same
                        // columns hold checksum and status, and the event fields are zeroed.
                        // Missing columns leave the field as destination held it.
                        if (destination.FrameID == LogFileHelper.MagicFrameIdForLINEvent)
                        {
                            // no checksum in LINMM event
                            destination.LINChecksum = 0;
                            destination.LINStatus = 0;
                            // LINMM event only, e.g. 0.170000,0.170000,0.000000,251,66,0,0,0-0,S,-1,0,1
                            if (lineElements.Length > 10)
                            {
                                destination.LINEvent = Byte.Parse(lineElements[10], NumberFormatInfo.InvariantInfo);
                            }
                            if (lineElements.Length > 11)
                            {
                                destination.LINSubEvent = Byte.Parse(lineElements[11], NumberFormatInfo.InvariantInfo);
                            }
                        }
                        else
                        {
                            destination.LINEvent = 0;
                            destination.LINSubEvent = 0;
                            // NOTE: may be lacking checksum and status field, optional reads
                            if (lineElements.Length > 10)
                            {
                                destination.LINChecksum = Byte.Parse(lineElements[10], NumberFormatInfo.InvariantInfo);
                            }
                            if (lineElements.Length > 11)
                            {
                                destination.LINStatus = Byte.Parse(lineElements[11], NumberFormatInfo.InvariantInfo);
                            }
                        }
                    }
                    return LogFileLineType.Valid;
                }
                if (LogFileVersion.ASC_DEC_BASED_ABS_TIME == version || LogFileVersion.ASC_HEX_BASED_ABS_TIME == version)
                {
                    // Numeric ASC fields other than the timestamp follow the file's base: plain
                    // integers, or hex digits without a prefix.
                    NumberStyles fmt = NumberStyles.Integer;
                    if (LogFileVersion.ASC_HEX_BASED_ABS_TIME == version)
                    {
                        fmt = NumberStyles.HexNumber;
                    }
                    /***************************
                    * ASC Sample Frames
                    * =================
                    * 59.854471 1985 123x        Rx d 8 0D DD 90 1B 0E 00 79 20 
                    59.854471 = ApplicationTime
                    1985      = Controller
                    123x      = MsgID, x marks an extended id
                    Rx | Dir, "Rx" or "Tx"
                    d         "d" indicating that Type = data frame
                    8         DataLength in bytes (next fields are data bytes)
                    0D DD 90 1B 0E 00 79 20  Payload bytes without leading "0x"
                    */
                    // NOTE: Some log files contain multiple spaces strung together
                    logFileLine = Regex.Replace(logFileLine, @"\s+", " ").Trim();
                    // ignore comments 
                    if (logFileLine.StartsWith("//"))
                    {
                        // Comment lines, including the LIN event and bus status lines
                        // LogFileLineASC writes, are returned as events, not frames.
                        return LogFileLineType.ValidEvent;
                    }

                    string[] elems = logFileLine.Split(new char[] { ' ' });
                    if (LogFileBusType.CAN == busType && elems.Length >= 3)
                    {
                        // "0.925555 CAN 14 Status:chip status error active" splits into time,
                        // "CAN", "14", and so on. The controller is field 2, read in the file's
                        // base, and the frame gets the CAN error sentinel ID and no data.
                        if (logFileLine.Contains("Status:chip status error active"))
                        {
                            /// 0.925555 CAN14 Status:chip status error active
                            //ApplicationTime
                            destination.OnlineTime = Double.NaN;
                            destination.ApplicationTime = Double.Parse(elems[0], LogFileHelper.LogFileNumberInfoV20);
                            destination.FrameID = LogFileHelper.MagicFrameIdForCANErrorFrame;
                            destination.CANUniqueID = UInt32.Parse(elems[2], fmt, NumberFormatInfo.InvariantInfo);
                            destination.DataLength = 0;
                            frameDeltaTiming.AddFrameData(destination);
                            return LogFileLineType.Valid;
                        }
                    }
                    // Lines that are not data frames come back as ValidEvent, so LineIteratorASC
                    // keeps reading. These are lines with at most four fields, without "Tx" or
                    // "Rx" at field 3, CAN lines without "d" at field 4, and LIN lines without a
                    // checksum.
                    if (elems.Length <= 4)
                    {
                        // should be more than 4
                        return LogFileLineType.ValidEvent;
                    }
                    if (elems[3] != "Tx" && elems[3] != "Rx")
                    {
                        // should be Rx or Tx
                        return LogFileLineType.ValidEvent;
                    }
                    if (LogFileBusType.CAN == busType && elems[4] != "d")
                    {
                        // only concern CAN data frames
                        return LogFileLineType.ValidEvent;
                    }
                    if (busType == LogFileBusType.LIN && !logFileLine.Contains("checksum"))
                    {
                        return LogFileLineType.ValidEvent;
                    }

                    destination.OnlineTime = Double.NaN;
                    // NOTE: always seconds represenation
                    destination.ApplicationTime = Double.Parse(elems[0], LogFileHelper.LogFileNumberInfoV20);
                    // NOTE: ASC has no DeltaTime
                    destination.DeltaTime = 0.0;
                    // 
                    if ("Rx" == elems[3])
                    {
                        destination.DirectionRx = true;
                    }
                    else
                    {
                        destination.DirectionRx = false;
                    }
                    // ASC lines carry no database ID, so -1 is stored.
                    destination.DatabaseID = -1;

                    if (LogFileBusType.CAN == busType)
                    {
                        // In hex base the controller "1985" is 0x1985 = 6533; in decimal base it
                        // is 1985.
                        destination.CANUniqueID = UInt32.Parse(elems[1], fmt, NumberFormatInfo.InvariantInfo);
                        // fetch flags
                        destination.ExtendedID = elems[2].Contains("x");
                        // potentially a remote frame indication -> just skip if parsing fails below
                        int id = -1;
                        // "123x" is trimmed to "123" before parsing, which is 0x123 = 291 in hex
                        // base. An ID that does not parse turns the line into an event instead of
                        // failing it.
                        bool okFrameID = Int32.TryParse(elems[2].TrimEnd(new char[] { 'x' }), fmt, NumberFormatInfo.InvariantInfo, out id);
                        if (okFrameID)
                        {
                            destination.FrameID = id;
                        }
                        else
                        {
                            return LogFileLineType.ValidEvent;
                        }
                        // The length is at field 5, after "d", and the payload starts at field 6:
                        // "… Rx d 8 0D DD …" reads eight bytes from fields 6 to 13. Too few fields
                        // throw and make the line Invalid.
                        destination.DataLength = Byte.Parse(elems[5], fmt, NumberFormatInfo.InvariantInfo);
                        for (int i = 0; i < destination.DataLength; i++)
                        {
                            destination.Payload[i] = Byte.Parse(elems[6 + i], fmt, NumberFormatInfo.InvariantInfo);
                        }
                        destination.LINChecksum = 0;
                        frameDeltaTiming.AddFrameData(destination);
                        return LogFileLineType.Valid;
                    }
                    else if (busType == LogFileBusType.LIN)
                    {
                        destination.LINEvent = 0;
                        destination.LINSubEvent = 0;
                        // controller id is prefixed with 'L'
                        destination.CANUniqueID = UInt32.Parse(elems[1].TrimStart(new char[] { 'L', 'l' }), fmt, NumberFormatInfo.InvariantInfo);
                        // LIN IDs are never extended. The line above strips an "L" or "l" prefix
                        // from the controller, so "L1" gives 1.
                        destination.ExtendedID = false;
                        // just skip if parsing fails below
                        int id = -1;
                        bool okFrameID = Int32.TryParse(elems[2], fmt, NumberFormatInfo.InvariantInfo, out id);
                        if (okFrameID)
                        {
                            destination.FrameID = id;
                        }
                        else
                        {
                            return LogFileLineType.ValidEvent;
                        }
                        // The length is field 4, or field 5 where a "d" column comes first; the
                        // data follows it.
                        int lengthField = elems[4] == "d" ? 5 : 4;
                        // "1.000000 L1 10 Rx 2 AA BB checksum = 55" has no "d", so the length is
                        // field 4 and the bytes are fields 5 and 6.
                        destination.DataLength = Byte.Parse(elems[lengthField], fmt, NumberFormatInfo.InvariantInfo);
                        for (int i = 0; i < destination.DataLength; i++)
                        {
                            destination.Payload[i] = Byte.Parse(elems[lengthField + 1 + i], fmt, NumberFormatInfo.InvariantInfo);
                        }
                        destination.LINChecksum = 0;
                        // The search starts right after the payload. With length 2 at field 4 it
                        // starts at 7, finds "checksum" there and reads field 9, skipping "=",
                        // which gives 0x55 in hex base.
                        for (int i = destination.DataLength + lengthField + 1; i < elems.Length; i++)
                        {
                            // ... checksum = 0x55
                            if (elems[i].Contains("checksum"))
                            {
                                destination.LINChecksum = Byte.Parse(elems[i + 2], fmt, NumberFormatInfo.InvariantInfo);
                                break;
                            }
                        }
                        frameDeltaTiming.AddFrameData(destination);
                        return LogFileLineType.Valid;
                    }

                }
            }
            catch (Exception)
            {
                // the format of the logfile message isn't correct
            }
            // Reached for unhandled versions, for bus types without an ASC branch, and after any
            // exception.
            return LogFileLineType.Invalid;
        }

        #endregion private helpers
    }
}
