/*
 * Reads, writes and converts bus log files in several formats: the CSV versions BNV_10, BNV_20,
 * BNV_30 and BNV_CD_37, ASC text, PCAPNG and MF4. Callers first get a LogFileCookie from
 * CreateReadCookie or CreateWriteCookie, which pick a version from the file extension, run an
 * analyser or access checks, and record most problems in the cookie's error list instead of
 * throwing. Reading goes through LineIterator, which hands out lazy per-format iterators of line
 * containers. For CSV these iterators first seek to a section, and if asked to a start time,
 * through SetReadPointerToSession, SetToSessionData and SetToSessionTimestamp; the last estimates
 * a position by interpolation and then scans text windows built by readLines and GetTimeStamps.
 * Writing goes through Write, which dispatches to one writer per format, and the three ...ToV10
 * methods chain a read iterator into a BNV_10 writer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Ethernet;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.MF4;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.PCAPNG;
using static torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.PCAPNG.Definitions;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using torneTec.BusNavigator.Internal;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Properties;
using torneTec.BusNavigator.Data.Model.UserObjects.Enums;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;

/// <summary>
/// All members are static and the class keeps no state of its own; whatever must survive between
/// calls, such as version, bus type, section infos, read position, state and errors, lives in the
/// LogFileCookie passed in.
/// </summary>
public class LogFileHelper
{
    /// <summary>
    /// Compared with the user-application string of each PCAPNG section header; a match makes the
    /// monitoring events read afterwards from that file have their DateTime converted with
    /// ToUniversalTime.
    /// </summary>
    private const string LegacyVersion = "ControlDesk 6.2";

    /// <summary>
    /// Places the reader on the first data line of CSV section sectionIndex.
    /// SetReadPointerToSession seeks to the section's header line, then the header line and the
    /// line after it are read and their lengths added to the section's CurrentPosition. The cookie
    /// state moves to SET_TO_SESSION and then, only on success, to SET_TO_SESSION_DATA; on failure
    /// an error is recorded and false is returned.
    /// </summary>
    public static bool SetToSessionData(StreamReader sr, int sectionIndex, LogFileCookie cookie)
    {
        var success = SetReadPointerToSession(sr, sectionIndex, cookie);
        if (success)
        {
            cookie.State = LogFileCookie.LogFileCookieStateEnum.SET_TO_SESSION;
            // Reads the section header line itself, since SetReadPointerToSession left the stream
            // on its first byte.
            var headerLine = sr.ReadLine();
            // Two is added for the CR LF line end that the CSV writers in this class use, so
            // CurrentPosition keeps counting the characters the stream passes over. Example: a
            // 60-char header line moves CurrentPosition by 62.
            cookie.SectionInfos[sectionIndex].CurrentPosition += (ulong)(headerLine.Length + 2);
            var columns = headerLine.Split(LogFileConstants.LogFileColSeparator);
            // The four header fields sit at different columns per version (BNV_10: 1, 3, 5, 7;
            // BNV_20 and BNV_30: 5, 7, 9, 11; BNV_CD_37: 3, 5, 7, 9). The second hex field of each
            // layout is the section's character count, the same column
            // GetNumberOfCharsInSectionFromHeaderLine reads. Convert.ToUInt64 with base 16 throws
            // on a missing or non-hex column, and that exception leaves the method.
            switch (cookie.Version)
            {
                case LogFileVersion.BNV_10:
                    _ = Convert.ToUInt64(columns[1], 16);
                    _ = Convert.ToUInt64(columns[3], 16);
                    _ = columns[5];
                    _ = columns[7];
                    break;
                case LogFileVersion.BNV_20:
                case LogFileVersion.BNV_30:
                    _ = Convert.ToUInt64(columns[5], 16);
                    _ = Convert.ToUInt64(columns[7], 16);
                    _ = columns[9];
                    _ = columns[11];
                    break;
                case LogFileVersion.BNV_CD_37:
                    _ = Convert.ToUInt64(columns[3], 16);
                    _ = Convert.ToUInt64(columns[5], 16);
                    _ = columns[7];
                    _ = columns[9];
                    break;
                default:
                    cookie.AddErrorMessage(Resource.UnsupportedVersion,
                        LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                    success = false;
                    break;
            }

            // The line after the section header is consumed as well and counted into
            // CurrentPosition, so the next ReadLine by the caller returns the line after it.
            var nextLine = sr.ReadLine();
            cookie.SectionInfos[sectionIndex].CurrentPosition += (ulong)(nextLine.Length + 2);
        }
        else
        {
            cookie.AddErrorMessage("SetReadPointerToSession failed.", LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
        }

        // success can still be false here when the version switch rejected the version; the state
        // then stays SET_TO_SESSION.
        if (success)
        {
            cookie.State = LogFileCookie.LogFileCookieStateEnum.SET_TO_SESSION_DATA;
        }

        return success;
    }

    /// <summary>
    /// Places the reader near the end of section sectionIndex instead of its start. After
    /// SetReadPointerToSession leaves CurrentPosition at the section start, the stream jumps
    /// NumChars - 2 further, just before the section's final CR LF. Example: a section at byte 3
    /// with NumChars 1000 ends at 1003, so the stream goes to 1001. The timestamp-aware
    /// SetToSessionData uses this when the start time lies after the section's last frame.
    /// </summary>
    public static bool SetToSessionEnd(StreamReader sr, int sectionIndex, LogFileCookie cookie)
    {
        if (!SetReadPointerToSession(sr, sectionIndex, cookie))
        {
            return false;
        }

        var currentPosition = cookie.SectionInfos[sectionIndex].CurrentPosition;
        currentPosition += cookie.SectionInfos[sectionIndex].NumChars - 2UL;
        sr.BaseStream.Position = (long)currentPosition;
        // Setting BaseStream.Position does not clear StreamReader's internal buffer; without
        // DiscardBufferedData the next ReadLine would return characters buffered from the old
        // position.
        sr.DiscardBufferedData();
        cookie.SectionInfos[sectionIndex].CurrentPosition = (ulong)sr.BaseStream.Position;
        return true;
    }

    /// <summary>
    /// Fills destination from one text line and classifies it, dispatching on cookie.Version:
    /// BNV_10 and BNV_CD_37 share the V10 parser, BNV_20 and BNV_30 each have their own, and both
    /// ASC versions use the ASC parser. frameDeltaTiming goes to the parser for every line, so
    /// callers keep one instance per pass over a file. Null or empty lines, versions without a line
    /// parser such as PCAPNG and MF4, and any exception thrown by a parser all give Invalid.
    /// </summary>
    public static LogFileLineType ParseLine(string logFileLine, LogFileCookie cookie,
        ILogFileLineContainer destination, ILogFileFrameTiming frameDeltaTiming)
    {
        // Set before any check, so destination carries the cookie's bus type even when the line
        // turns out Invalid.
        destination.BusType = cookie.BusType;
        try
        {
            if (string.IsNullOrEmpty(logFileLine))
            {
                return LogFileLineType.Invalid;
            }

            if (LogFileVersion.BNV_10 == cookie.Version || LogFileVersion.BNV_CD_37 == cookie.Version)
            {
                return LogFileLineHandlerCsv10.ParseLogFileLineV10(logFileLine, cookie, destination, frameDeltaTiming);
            }

            if (LogFileVersion.BNV_20 == cookie.Version)
            {
                return LogFileLineHandlerCsv20.ParseLogFileLineV20(logFileLine, cookie, destination, frameDeltaTiming);
            }

            if (LogFileVersion.BNV_30 == cookie.Version)
            {
                return LogFileLineHandlerCsv30.ParseLogFileLineV30(logFileLine, cookie, destination, frameDeltaTiming);
            }

            if (LogFileVersion.ASC_DEC_BASED_ABS_TIME == cookie.Version ||
                LogFileVersion.ASC_HEX_BASED_ABS_TIME == cookie.Version)
            {
                return LogFileLineHandlerAsc.ParseLineAsc(logFileLine, cookie, destination, frameDeltaTiming);
            }
        }
        catch (Exception)
        {
        }

        // Reached when a parser threw, the exception being discarded, or when the version has no
        // line parser.
        return LogFileLineType.Invalid;
    }

    /// <summary>
    /// Tells content lines apart from section-header and column-title lines before ParseLine is
    /// tried; GetTimeStamps uses it when scanning a window. Returns false for null or empty lines,
    /// for recognised header or title lines and for any version not listed below, and true for
    /// every other line, including lines ParseLine may still reject.
    /// </summary>
    public static bool IsParseable(string logFileLine, LogFileVersion version)
    {
        if (logFileLine == null || logFileLine.Length == 0)
        {
            return false;
        }

        switch (version)
        {
            case LogFileVersion.ASC_HEX_BASED_ABS_TIME:
            case LogFileVersion.ASC_DEC_BASED_ABS_TIME:
            {
                // Runs of two or more spaces are collapsed and the ends trimmed, so the first word
                // can be taken with a single-space split.
                logFileLine = Regex.Replace(logFileLine, "[ ]{2,}", " ").Trim();
                var words = logFileLine.Split(' ');
                if (words.Length != 0)
                {
                    // Lines whose first word is date, base, no, internal, begin or end, in any
                    // letter case, count as ASC header or block lines, not data. Example: "Begin
                    // x" lowercases to "begin" and returns false.
                    if (words[0].ToLower() == "date" || words[0].ToLower() == "base" ||
                        words[0].ToLower() == "no" || words[0].ToLower() == "internal" ||
                        words[0].ToLower() == "begin" || words[0].ToLower() == "end")
                    {
                        return false;
                    }
                }

                return true;
            }
            // For CSV the column count after stripping line separators identifies the line kind. A
            // BNV_10 section header has 8 columns with the section-info markers in columns 0 and
            // 2; a title line has 9 columns starting Time, DeltaTime. Any other shape counts as
            // parseable.
            case LogFileVersion.BNV_10:
            {
                // Trimming LogFileLineSeparators matters for lines that still carry their CR, as
                // the lines produced by readLines do; otherwise the last column would differ.
                logFileLine = logFileLine.Trim(LogFileConstants.LogFileLineSeparators);
                var columns = logFileLine.Split(LogFileConstants.LogFileColSeparator);
                if (columns.Length == 8)
                {
                    if (columns[0] == LogFileConstants.LogFileSectionInfoV10[0] &&
                        columns[2] == LogFileConstants.LogFileSectionInfoV10[1])
                    {
                        return false;
                    }
                }
                else if (columns.Length == 9 && columns[0] == "Time" && columns[1] == "DeltaTime")
                {
                    return false;
                }

                return true;
            }
            // BNV_CD_37 uses the same scheme with a 10-column section header and its own markers,
            // and the same 9-column Time, DeltaTime title line as BNV_10.
            case LogFileVersion.BNV_CD_37:
            {
                logFileLine = logFileLine.Trim(LogFileConstants.LogFileLineSeparators);
                var columns = logFileLine.Split(LogFileConstants.LogFileColSeparator);
                if (columns.Length == 10)
                {
                    if (columns[0] == LogFileConstants.LogFileSectionInfoCD37[0] &&
                        columns[2] == LogFileConstants.LogFileSectionInfoCD37[1])
                    {
                        return false;
                    }
                }
                else if (columns.Length == 9 && columns[0] == "Time" && columns[1] == "DeltaTime")
                {
                    return false;
                }

                return true;
            }
            // BNV_20 and BNV_30 share the 12-column section header and its markers; their
            // 10-column title lines differ only in the first column name, OnlineTime for BNV_20
            // and SyncTime for BNV_30.
            case LogFileVersion.BNV_20:
            {
                logFileLine = logFileLine.Trim(LogFileConstants.LogFileLineSeparators);
                var columns = logFileLine.Split(LogFileConstants.LogFileColSeparator);
                if (columns.Length == 12)
                {
                    if (columns[0] == LogFileConstants.LogFileSectionInfoV20V30[0] &&
                        columns[2] == LogFileConstants.LogFileSectionInfoV20V30[1])
                    {
                        return false;
                    }
                }
                else if (columns.Length == 10 && columns[0] == "OnlineTime" && columns[1] == "ApplicationTime")
                {
                    return false;
                }

                return true;
            }
            case LogFileVersion.BNV_30:
            {
                logFileLine = logFileLine.Trim(LogFileConstants.LogFileLineSeparators);
                var columns = logFileLine.Split(LogFileConstants.LogFileColSeparator);
                if (columns.Length == 12)
                {
                    if (columns[0] == LogFileConstants.LogFileSectionInfoV20V30[0] &&
                        columns[2] == LogFileConstants.LogFileSectionInfoV20V30[1])
                    {
                        return false;
                    }
                }
                else if (columns.Length == 10 && columns[0] == "SyncTime" && columns[1] == "ApplicationTime")
                {
                    return false;
                }

                return true;
            }
        }

        // Versions without a case here, PCAPNG and MF4 among them, are never parseable as text.
        return false;
    }

    /// <summary>
    /// Copies one section of a CSV log file into a new BNV_10 file at destCookie.LogFilePath,
    /// keeping only CAN and CAN FD data frames. The source is analysed afresh through
    /// CreateReadCookie and the result copied onto srcCookie, so srcCookie needs only the path; the
    /// failures detected here are recorded on srcCookie, not destCookie. Frames pass through
    /// LogFileReplaySorter; event, statistic, bus-status and error-frame lines are dropped, and CAN
    /// FD frames too when removeCanFd is set. A false return for no data still leaves the
    /// destination file with a header on disk.
    /// </summary>
    public static bool ConvertLogFileSectionToV10(LogFileCookie srcCookie, LogFileCookie destCookie,
        int sessionIndex, bool removeCanFd)
    {
        StreamWriter writer = null;
        // The destination is always created anew; the StreamWriter below is opened with append
        // false in any case.
        destCookie.Append = false;
        destCookie.Version = LogFileVersion.BNV_10;
        destCookie.BusType = srcCookie.BusType;
        destCookie.HasCANFDFrames = srcCookie.HasCANFDFrames;
        // CopyTo runs from the fresh cookie onto srcCookie, so analysis errors show in
        // srcCookie.ErrorMessages and are checked here, before any file is created.
        var logFileCookie = CreateReadCookie(srcCookie.LogFilePath);
        logFileCookie.CopyTo(srcCookie);
        if (srcCookie.ErrorMessages.Count > 0)
        {
            return false;
        }

        try
        {
            // Only the four CSV versions are accepted as source; for them alone LineIterator uses
            // the section index.
            switch (srcCookie.Version)
            {
                case LogFileVersion.BNV_10:
                case LogFileVersion.BNV_20:
                case LogFileVersion.BNV_30:
                case LogFileVersion.BNV_CD_37:
                    break;
                default:
                    srcCookie.AddErrorMessage(Resource.SpecificFormatExpectedAsSource,
                        LogFileCookie.LogFileCookieErrorEnum.NO_READ_FOR_LOGFILEVERSION);
                    return false;
            }

            switch (srcCookie.BusType)
            {
                case LogFileBusType.CAN:
                case LogFileBusType.CANFD:
                    // CR LF is set explicitly so every written line ends in the two characters
                    // that the CSV position arithmetic of this class counts per line end.
                    writer = new StreamWriter(destCookie.LogFilePath, false, Encoding.UTF8) { NewLine = "\r\n" };
                    if (!writer.Encoding.Equals(Encoding.UTF8))
                    {
                        return false;
                    }

                    // The frame count is only known after the loop, where it is passed to
                    // UpdateHeaderV10 through the same still-open writer.
                    HeaderBuilder.AppendHeaderV10(writer, destCookie);
                    uint frameIDIndex = 0;
                    var frameIDInit = false;
                    double startTimeFirstFrame = 0;
                    // Start time 0 reads the whole section. The CSV iterator is lazy, so the
                    // source file is opened on its first MoveNext, not by this call.
                    var lineIterator = LineIterator(srcCookie, sessionIndex, 0);
                    // FetchAndProcessItems pulls from the line iterator; the checks below see
                    // items in the order the sorter yields them.
                    LogFileReplaySorter frameManager = new(lineIterator);
                    foreach (var item in frameManager.FetchAndProcessItems())
                    {
                        if (!item.ContainsEventData && !item.ContainsStatisticData())
                        {
                            // With removeCanFd, CAN FD frames are dropped here.
                            if (removeCanFd && item.IsCanFD)
                            {
                                continue;
                            }

                            // Frames carrying the two magic frame IDs for CAN bus-status and error
                            // frames are not written.
                            if (item.FrameID != LogFileConstants.MagicFrameIdForCANBusStatusFrame &&
                                item.FrameID != LogFileConstants.MagicFrameIdForCANErrorFrame)
                            {
                                // The first frame actually written sets the time origin; CAN FD or
                                // status frames dropped before it do not.
                                if (!frameIDInit)
                                {
                                    frameIDInit = true;
                                    startTimeFirstFrame = item.ApplicationTime;
                                }

                                // Each written frame's ApplicationTime is rebased in place before
                                // its LogFileLine is taken. Example: frames at 12.50 s and 12.75 s
                                // hold 0.00 and 0.25 when their lines are read.
                                item.ApplicationTime -= startTimeFirstFrame;
                                writer.WriteLine(item.LogFileLine);
                                frameIDIndex++;
                            }
                        }
                    }

                    // Runs even when nothing was written, so a count of 0 reaches the header
                    // before the empty case is reported.
                    HeaderBuilder.UpdateHeaderV10(writer, (int)frameIDIndex, destCookie);
                    if (frameIDIndex == 0)
                    {
                        srcCookie.AddErrorMessage(Resource.NoMessagesMatchTheFilter,
                            LogFileCookie.LogFileCookieErrorEnum.LOGFILE_CONTAINS_NO_DATA);
                        return false;
                    }

                    break;
                default:
                    srcCookie.AddErrorMessage(Resource.OnlyCanIsSupported,
                        LogFileCookie.LogFileCookieErrorEnum.BUSSYSTEM_MISMATCH);

                    return false;
            }

            return true;
        }
        catch (Exception ex)
        {
            // An exception ends the conversion with false after the finally block has flushed and
            // closed the writer; the partly written file stays on disk.
            srcCookie.AddErrorMessage("Exception: " + ex.Message, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
        }
        finally
        {
            // Flush and Close run on success and on every early return once the writer exists; a
            // flush failure is recorded on srcCookie but does not change a return value already
            // chosen, and Close runs either way.
            if (writer != null)
            {
                try
                {
                    writer.Flush();
                }
                catch (Exception ex)
                {
                    srcCookie.AddErrorMessage("Exception: " + ex.Message,
                        LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                }
                finally
                {
                    writer.Close();
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Writes one section of a log file to a new BNV_10 file, keeping the CAN and CAN FD data
    /// frames that pass the filter built from filterConditions. Unlike ConvertLogFileSectionToV10
    /// it uses srcCookie as the caller analysed it, also accepts ASC and MF4 sources, writes frames
    /// in iterator order without the replay sorter, and has no catch, so exceptions reach the
    /// caller after the writer is closed. destCookie.HasCANFDFrames ends true only if a CAN FD
    /// frame was written.
    /// </summary>
    public static bool FilteredLogFileSingleSectionToV10(LogFileCookie srcCookie, LogFileCookie destCookie,
        int sessionIndex, IEnumerable<ILogFileFilterCondition> filterConditions)
    {
        destCookie.Append = false;
        destCookie.Version = LogFileVersion.BNV_10;
        destCookie.BusType = srcCookie.BusType;
        destCookie.HasCANFDFrames = false;
        // Materialised once, so the whitelist and blacklist queries below enumerate the array, not
        // filterConditions, each time they are read.
        var originFilters = filterConditions as ILogFileFilterCondition[] ??
                            filterConditions.ToArray();
        var whiteFilters = originFilters.Where(cond => cond.FilterBehavior == FilterConditionBehavior.Whitelist);
        var blackFilters = originFilters.Where(cond => cond.FilterBehavior == FilterConditionBehavior.Blacklist);
        StreamWriter writer = null;

        try
        {
            switch (srcCookie.Version)
            {
                case LogFileVersion.BNV_10:
                case LogFileVersion.BNV_20:
                case LogFileVersion.BNV_30:
                case LogFileVersion.BNV_CD_37:
                case LogFileVersion.ASC_HEX_BASED_ABS_TIME:
                case LogFileVersion.ASC_DEC_BASED_ABS_TIME:
                case LogFileVersion.MF4_10:
                    break;
                default:
                    srcCookie.AddErrorMessage(Resource.SpecificFormatExpectedAsSource,
                        LogFileCookie.LogFileCookieErrorEnum.NO_READ_FOR_LOGFILEVERSION);
                    return false;
            }

            switch (srcCookie.BusType)
            {
                case LogFileBusType.CAN:
                case LogFileBusType.CANFD:
                    writer = new StreamWriter(destCookie.LogFilePath, false, Encoding.UTF8) { NewLine = "\r\n" };
                    if (!writer.Encoding.Equals(Encoding.UTF8))
                    {
                        return false;
                    }

                    HeaderBuilder.AppendHeaderV10(writer, destCookie);
                    // Conditions whose FilterBehavior is neither whitelist nor blacklist do not
                    // take part in the filter.
                    var filterBase = ReplayFilterFactory.CreateCanlinFilter(whiteFilters, blackFilters);
                    uint frameIDIndex = 0;
                    var frameIDInit = false;
                    double startTimeFirstFrame = 0;
                    // sessionIndex reaches only the CSV iterator; for ASC and MF4 sources
                    // LineIterator reads the whole file.
                    var lineIterator = LineIterator(srcCookie, sessionIndex, 0);
                    foreach (var item in lineIterator)
                    {
                        // FilterPredicate is evaluated last, only for data frames that are neither
                        // events, statistics, bus-status nor error frames.
                        if (!item.ContainsEventData && !item.ContainsStatisticData() &&
                            item.FrameID != LogFileConstants.MagicFrameIdForCANBusStatusFrame &&
                            item.FrameID != LogFileConstants.MagicFrameIdForCANErrorFrame &&
                            filterBase.FilterPredicate(item))
                        {
                            // destCookie reaches UpdateHeaderV10 below with HasCANFDFrames
                            // reflecting only the frames actually written.
                            if (item.IsCanFD && !destCookie.HasCANFDFrames)
                            {
                                destCookie.HasCANFDFrames = true;
                            }

                            if (!frameIDInit)
                            {
                                frameIDInit = true;
                                startTimeFirstFrame = item.ApplicationTime;
                            }

                            item.ApplicationTime -= startTimeFirstFrame;
                            writer.WriteLine(item.LogFileLine);
                            frameIDIndex++;
                        }
                    }

                    HeaderBuilder.UpdateHeaderV10(writer, (int)frameIDIndex, destCookie);
                    if (frameIDIndex == 0)
                    {
                        srcCookie.AddErrorMessage(Resource.TheFilteredLogFileDoesNotContainData,
                            LogFileCookie.LogFileCookieErrorEnum.LOGFILE_CONTAINS_NO_DATA);
                        return false;
                    }

                    return frameIDIndex != 0;
                default:
                    srcCookie.AddErrorMessage(Resource.OnlyCanIsSupported,
                        LogFileCookie.LogFileCookieErrorEnum.BUSSYSTEM_MISMATCH);

                    return false;
            }
        }
        finally
        {
            // Without a catch block an exception from the loop passes through here; the writer is
            // still flushed and closed before it leaves the method.
            if (writer != null)
            {
                try
                {
                    writer.Flush();
                }
                catch (Exception ex)
                {
                    srcCookie.AddErrorMessage("Exception: " + ex.Message,
                        LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                }
                finally
                {
                    writer.Close();
                }
            }
        }
    }

    /// <summary>
    /// Converts a whole ASC or MF4 log file into a new BNV_10 file by the same steps as
    /// ConvertLogFileSectionToV10: fresh analysis copied onto srcCookie, CAN and CAN FD only,
    /// replay sorter, data frames only, optional removal of CAN FD frames and times rebased to the
    /// first written frame. Every CSV version is refused as source, and errors are recorded on
    /// srcCookie.
    /// </summary>
    public static bool LogFileToV10(LogFileCookie srcCookie, LogFileCookie destCookie, bool removeCanFd = false)
    {
        StreamWriter writer = null;
        destCookie.Append = false;
        destCookie.Version = LogFileVersion.BNV_10;
        destCookie.BusType = srcCookie.BusType;
        destCookie.HasCANFDFrames = srcCookie.HasCANFDFrames;
        var logFileCookie = CreateReadCookie(srcCookie.LogFilePath);
        logFileCookie.CopyTo(srcCookie);
        if (srcCookie.ErrorMessages.Count > 0)
        {
            return false;
        }

        try
        {
            switch (srcCookie.Version)
            {
                case LogFileVersion.ASC_HEX_BASED_ABS_TIME:
                case LogFileVersion.ASC_DEC_BASED_ABS_TIME:
                case LogFileVersion.MF4_10:
                    break;
                default:
                    srcCookie.AddErrorMessage(Resource.ExpectedAscAsTheSource,
                        LogFileCookie.LogFileCookieErrorEnum.NO_READ_FOR_LOGFILEVERSION);
                    return false;
            }

            switch (srcCookie.BusType)
            {
                case LogFileBusType.CAN:
                case LogFileBusType.CANFD:
                    writer = new StreamWriter(destCookie.LogFilePath, false, Encoding.UTF8) { NewLine = "\r\n" };
                    if (writer == null || !Equals(writer.Encoding, Encoding.UTF8))
                    {
                        return false;
                    }

                    uint numFrame = 0;
                    var firstFrameTimestampInit = false;
                    double startTimeFirstFrame = 0;
                    HeaderBuilder.AppendHeaderV10(writer, destCookie);
                    // Section 0 and start time 0: the ASC and MF4 iterators read the whole file
                    // from its beginning.
                    var lineIterator = LineIterator(srcCookie, 0, 0);
                    LogFileReplaySorter frameManager = new(lineIterator);
                    foreach (var item in frameManager.FetchAndProcessItems())
                    {
                        if (!item.ContainsEventData && !item.ContainsStatisticData())
                        {
                            // With removeCanFd, CAN FD frames are dropped here.
                            if (removeCanFd && item.IsCanFD)
                            {
                                continue;
                            }

                            if (item.FrameID != LogFileConstants.MagicFrameIdForCANBusStatusFrame &&
                                item.FrameID != LogFileConstants.MagicFrameIdForCANErrorFrame)
                            {
                                if (!firstFrameTimestampInit)
                                {
                                    firstFrameTimestampInit = true;
                                    startTimeFirstFrame = item.ApplicationTime;
                                }

                                item.ApplicationTime -= startTimeFirstFrame;
                                writer.WriteLine(item.LogFileLine);
                                numFrame++;
                            }
                        }
                    }

                    // As in the other conversions, the header gets its count before the empty case
                    // is reported.
                    HeaderBuilder.UpdateHeaderV10(writer, (int)numFrame, destCookie);
                    if (numFrame == 0)
                    {
                        srcCookie.AddErrorMessage(Resource.NoMessagesMatchTheFilter,
                            LogFileCookie.LogFileCookieErrorEnum.LOGFILE_CONTAINS_NO_DATA);

                        return false;
                    }

                    return true;
                default:
                    srcCookie.AddErrorMessage(Resource.OnlyCanIsSupported,
                        LogFileCookie.LogFileCookieErrorEnum.BUSSYSTEM_MISMATCH);

                    return false;
            }
        }
        catch (Exception ex)
        {
            srcCookie.AddErrorMessage("Exception: " + ex.Message, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
        }
        finally
        {
            if (writer != null)
            {
                try
                {
                    writer.Flush();
                }
                catch (Exception ex)
                {
                    srcCookie.AddErrorMessage("Exception: " + ex.Message,
                        LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                }
                finally
                {
                    writer.Close();
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Seeks sr to the first byte of CSV section sectionIndex and stores that offset in the
    /// section's CurrentPosition. Sections are walked from the file start: each header line gives
    /// its section's size in characters, counted from the section start so the header is included,
    /// and the offset jumps by that much. Example: sizes 500 and 800 with sectionIndex 2 give 3,
    /// 503, then 1303. Fails for a reader not on UTF-8, a negative index, a non-CSV version, a
    /// header size of 0 or a jump reaching the end of the file.
    /// </summary>
    private static bool SetReadPointerToSession(StreamReader sr, int sectionIndex, LogFileCookie cookie)
    {
        // Encoding defines no == operator, so this compares references: CurrentEncoding must be
        // the Encoding.UTF8 instance itself.
        if (sr == null || Encoding.UTF8 != sr.CurrentEncoding)
        {
            return false;
        }

        if (sectionIndex < 0)
        {
            return false;
        }

        if (LogFileVersion.BNV_10 != cookie.Version && LogFileVersion.BNV_CD_37 != cookie.Version &&
            LogFileVersion.BNV_20 != cookie.Version && LogFileVersion.BNV_30 != cookie.Version)
        {
            return false;
        }

        var sectionCounter = 0;
        sr.BaseStream.Position = 0L;
        sr.DiscardBufferedData();
        // Seeking to the end returns the file length, used below to reject jumps past it; the
        // second Seek then moves the stream to byte 3.
        var length = sr.BaseStream.Seek(0L, SeekOrigin.End);
        var offset = sr.BaseStream.Seek(3L, SeekOrigin.Begin);
        // skip size of information BOM-3Bytes
        cookie.SectionInfos[sectionIndex].CurrentPosition = (ulong)offset;
        // Each pass either stops at the wanted section or skips one whole section, so the loop
        // body runs sectionIndex times when the file has enough sections.
        while (!sr.EndOfStream)
        {
            if (sectionIndex == sectionCounter)
            {
                break;
            }

            sectionCounter++;
            var headerLine = sr.ReadLine();
            cookie.SectionInfos[sectionIndex].CurrentPosition = (ulong)(headerLine.Length + 2);
            var numberOfCharsInSectionFromHeaderLine =
                GetNumberOfCharsInSectionFromHeaderLine(cookie.Version, headerLine);
            // A size of 0 would never move the offset, so it is treated as a broken header.
            if (numberOfCharsInSectionFromHeaderLine <= 0UL)
            {
                return false;
            }

            // The jump must land strictly inside the file: a section that ends exactly at the end
            // of the file has no further section to seek to.
            var position = offset + (long)numberOfCharsInSectionFromHeaderLine;
            if (length <= position)
            {
                return false;
            }

            offset += (long)numberOfCharsInSectionFromHeaderLine;
            sr.BaseStream.Position = offset;
            sr.DiscardBufferedData();
            cookie.SectionInfos[sectionIndex].CurrentPosition = (ulong)sr.BaseStream.Position;
        }

        return true;
    }

    /// <summary>
    /// Reads the section size from a CSV section header line: a hexadecimal column whose index
    /// depends on the version, 3 for BNV_10, 5 for BNV_CD_37 and 7 for BNV_20 and BNV_30. Example:
    /// a column value of 1F4 gives 500. Other versions give 0; Convert.ToUInt64 throws if the
    /// column is missing or not hex.
    /// </summary>
    private static ulong GetNumberOfCharsInSectionFromHeaderLine(LogFileVersion logfileVersion, string line)
    {
        var numChars = 0UL;
        var columns = line.Split(LogFileConstants.LogFileColSeparator);
        switch (logfileVersion)
        {
            case LogFileVersion.BNV_10:
                numChars = Convert.ToUInt64(columns[3], 16);
                break;
            case LogFileVersion.BNV_CD_37:
                numChars = Convert.ToUInt64(columns[5], 16);
                break;
            case LogFileVersion.BNV_20:
            case LogFileVersion.BNV_30:
                numChars = Convert.ToUInt64(columns[7], 16);
                break;
        }

        return numChars;
    }

    /// <summary>
    /// Timestamp-aware form of SetToSessionData used by LineIteratorCsv. Example with frames from
    /// 1.0 s to 9.0 s: a start time of 0.5 s, or a section without frames, starts at the first data
    /// line; 10.0 s goes to the section end through SetToSessionEnd; 4.0 s places the reader on the
    /// first data line and then searches with SetToSessionTimestamp.
    /// </summary>
    private static bool SetToSessionData(StreamReader sr, int sectionIndex, double startApplicationTimeStamp,
        LogFileCookie cookie)
    {
        if (cookie.SectionInfos[sectionIndex].NumFrames == 0UL)
        {
            return LogFileHelper.SetToSessionData(sr, sectionIndex, cookie);
        }

        if (startApplicationTimeStamp <= cookie.SectionInfos[sectionIndex].FirstTimeStamp)
        {
            return LogFileHelper.SetToSessionData(sr, sectionIndex, cookie);
        }

        if (startApplicationTimeStamp > cookie.SectionInfos[sectionIndex].LastTimeStamp)
        {
            return LogFileHelper.SetToSessionEnd(sr, sectionIndex, cookie);
        }

        if (!LogFileHelper.SetToSessionData(sr, sectionIndex, cookie))
        {
            return false;
        }

        return SetToSessionTimestamp(sr, sectionIndex, startApplicationTimeStamp, cookie);
    }

    /// <summary>
    /// Opens srcFile for analysis and returns a cookie describing it; the cookie is returned in
    /// every case and never null, so callers must check its ErrorMessages. The lowercased extension
    /// chooses the analyser: CSV, PCAPNG, MF4 or ASC. Failures become cookie errors; for PCAPNG and
    /// MF4 they also go to IErrorMessageService, as a dialog for access and I/O errors and as a
    /// log-view entry for others.
    /// </summary>
    public static LogFileCookie CreateReadCookie(string srcFile)
    {
        LogFileCookie logfileCookie = new(srcFile);
        // A missing file is reported before the extension is looked at, so a missing file with an
        // unknown extension gives FILE_NOT_FOUND.
        if (!File.Exists(srcFile))
        {
            logfileCookie.AddErrorMessage(Resource.CouldNotFindTheLogFile,
                LogFileCookie.LogFileCookieErrorEnum.FILE_NOT_FOUND);
            return logfileCookie;
        }

        if (CheckIsFileOfType(srcFile, LogFileConstants.FileExtensionCsv))
        {
            try
            {
                // FileShare.ReadWrite lets a file that another process still has open for writing
                // be analysed; the PCAPNG branch below opens with FileShare.Read, which does not
                // allow that.
                using (FileStream stream = new(srcFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr = new(stream))
                {
                    LogFileAnalyser.AnalyseLogfileCSV(sr, logfileCookie);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                logfileCookie.AddErrorMessage(ex.Message,
                    LogFileCookie.LogFileCookieErrorEnum.ACCESS_TO_LOGFILE_DENIED);
            }
            catch (Exception ex)
            {
                logfileCookie.AddErrorMessage(ex.Message,
                    LogFileCookie.LogFileCookieErrorEnum.COULD_NOT_READ_LOGFILE);
            }
        }
        else if (CheckIsFileOfType(srcFile, LogFileConstants.FileExtensionPcapng))
        {
            BinaryReader reader = null;
            try
            {
                // The stream is owned by the BinaryReader, whose Close in finally closes the
                // stream too.
                var stream = File.Open(srcFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                reader = new BinaryReader(stream, new UTF8Encoding(false));
                LogFileAnalyser.AnalyseLogfilePCAPNG(reader, logfileCookie);
            }
            catch (UnauthorizedAccessException ex)
            {
                logfileCookie.AddErrorMessage(ex.Message,
                    LogFileCookie.LogFileCookieErrorEnum.ACCESS_TO_LOGFILE_DENIED);

                BusNavigatorServiceProvider.GetService<IErrorMessageService>().ShowError(2045,
                    DialogFormat.Plain, $"{ex.Message}");
            }
            catch (IOException ex)
            {
                logfileCookie.AddErrorMessage(ex.Message, LogFileCookie.LogFileCookieErrorEnum.COULD_NOT_READ_LOGFILE);

                BusNavigatorServiceProvider.GetService<IErrorMessageService>().ShowError(2045,
                    DialogFormat.Plain, $"{ex.Message}");
            }
            catch (Exception ex)
            {
                logfileCookie.AddErrorMessage(ex.Message, LogFileCookie.LogFileCookieErrorEnum.COULD_NOT_READ_LOGFILE);

                BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogView(2045,
                    Severity.Error, $"{ex.Message}");
            }
            finally
            {
                reader?.Close();
            }
        }
        else if (CheckIsFileOfType(srcFile, LogFileConstants.FileExtensionMf4))
        {
            Mf4Reader mf4LogFileReader = null;
            var errorMessageService = BusNavigatorServiceProvider.GetService<IErrorMessageService>();
            try
            {
                // The Mf4Reader is disposed in finally whether the analysis succeeded or threw.
                mf4LogFileReader = new Mf4Reader(logfileCookie, errorMessageService);
                LogFileAnalyser.AnalyseLogfileMf4(errorMessageService, mf4LogFileReader, logfileCookie);
            }
            catch (UnauthorizedAccessException ex)
            {
                logfileCookie.AddErrorMessage(ex.Message,
                    LogFileCookie.LogFileCookieErrorEnum.ACCESS_TO_LOGFILE_DENIED);

                errorMessageService.ShowError(2045, DialogFormat.Plain, ex.Message ?? "");
            }
            catch (IOException ex)
            {
                logfileCookie.AddErrorMessage(ex.Message,
                    LogFileCookie.LogFileCookieErrorEnum.COULD_NOT_READ_MF4_LOGFILE);

                errorMessageService.ShowError(2045, DialogFormat.Plain, ex.Message ?? "");
            }
            catch (Exception ex)
            {
                logfileCookie.AddErrorMessage(ex.Message,
                    LogFileCookie.LogFileCookieErrorEnum.COULD_NOT_READ_MF4_LOGFILE);

                errorMessageService.AddToLogView(2045, Severity.Error, ex.Message ?? "");
            }
            finally
            {
                mf4LogFileReader?.Dispose();
            }
        }
        else if (CheckIsFileOfType(srcFile, LogFileConstants.FileExtensionAsc))
        {
            try
            {
                using (FileStream stream = new(srcFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr = new(stream))
                {
                    LogFileAnalyser.AnalyseLogfileASC(sr, logfileCookie);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                logfileCookie.AddErrorMessage(ex.Message,
                    LogFileCookie.LogFileCookieErrorEnum.ACCESS_TO_LOGFILE_DENIED);
            }
            catch (Exception ex)
            {
                logfileCookie.AddErrorMessage(ex.Message,
                    LogFileCookie.LogFileCookieErrorEnum.COULD_NOT_READ_LOGFILE);
            }
        }
        else
        {
            // Unknown extension: reported to the cookie and to the log view without opening the
            // file.
            logfileCookie.AddErrorMessage(Resource.UnknownFileExtensionOnlyAscPcapngAndCsvSupported,
                LogFileCookie.LogFileCookieErrorEnum.INVALID_FILE_EXTENSION);

            BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogView(2045,
                Severity.Error, Resource.UnsupportedFileExtension);
        }

        return logfileCookie;
    }

    /// <summary>
    /// Path.GetExtension keeps the leading dot and the result is lowercased, so only a constant
    /// given in lowercase with its dot can match; a null or empty path never matches.
    /// </summary>
    private static bool CheckIsFileOfType(string srcFile, string fileExtension)
    {
        return !string.IsNullOrEmpty(srcFile) &&
               Path.GetExtension(srcFile).ToLower() == fileExtension;
    }

    /// <summary>
    /// Builds a cookie for writing with the version chosen by extension: CSV is always written as
    /// BNV_30, MF4 as MF4_10, PCAPNG as PCAPNG_10 with the Ethernet adapter capabilities attached,
    /// and ASC as ASC_HEX_BASED_ABS_TIME. Every known extension passes an existing file through
    /// CheckWriteAccess, which holds an exclusive open only for the moment of the test. Any other
    /// extension gives a cookie holding an INVALID_FILE_EXTENSION error.
    /// </summary>
    public static LogFileCookie CreateWriteCookie(string logFilePath, bool append, LogFileBusType busType,
        IEthernetAdapterCapabilities ethAdapterCapabilities)
    {
        if (CheckIsFileOfType(logFilePath, LogFileConstants.FileExtensionCsv))
        {
            LogFileCookie logFileCookie =
                CreateWriteCookie(logFilePath, append, LogFileVersion.BNV_30, busType);
            if (File.Exists(logFilePath))
            {
                try
                {
                    // The reader is opened even without append, so a file that cannot be opened
                    // for reading is reported as IO_ERROR; it is closed before CheckWriteAccess
                    // tries its exclusive open.
                    using (StreamReader sr = new(logFileCookie.LogFilePath, Encoding.UTF8))
                    {
                        if (append)
                        {
                            // The analysis fills logFileCookie from the file, while the copy keeps
                            // the requested version and bus type for the comparison.
                            var srcCookie = logFileCookie.getCopy();
                            if (LogFileAnalyser.AnalyseLogfileCSV(sr, logFileCookie))
                            {
                                CheckCsvVersionAndBusTypeMatches(ref logFileCookie, srcCookie);
                            }
                        }
                    }

                    logFileCookie = CheckWriteAccess(logFileCookie);
                }
                catch (IOException ex)
                {
                    logFileCookie.AddErrorMessage("Write exception: " + ex.Message,
                        LogFileCookie.LogFileCookieErrorEnum.IO_ERROR);
                }
                catch (Exception ex)
                {
                    logFileCookie.AddErrorMessage("Write exception: " + ex.Message,
                        LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                }
            }

            return logFileCookie;
        }

        if (CheckIsFileOfType(logFilePath, LogFileConstants.FileExtensionMf4))
        {
            // MF4, PCAPNG and ASC get no CSV-specific append check here; with append set, the
            // private CreateWriteCookie calls CreateCanAppendToLogfileCookie for them.
            return CheckWriteAccess(CreateWriteCookie(logFilePath, append, LogFileVersion.MF4_10, busType));
        }

        if (CheckIsFileOfType(logFilePath, LogFileConstants.FileExtensionPcapng))
        {
            var logFileCookie = CreateWriteCookie(logFilePath, append, LogFileVersion.PCAPNG_10, busType);
            logFileCookie.EthAdapterCapabilities = ethAdapterCapabilities;
            return CheckWriteAccess(logFileCookie);
        }

        if (CheckIsFileOfType(logFilePath, LogFileConstants.FileExtensionAsc))
        {
            return CheckWriteAccess(CreateWriteCookie(logFilePath, append, LogFileVersion.ASC_HEX_BASED_ABS_TIME,
                busType));
        }

        LogFileCookie destination = new(logFilePath);

        destination.AddErrorMessage(Resource.UnknownFileExtensionOnlyAscPcapngAndCsvSupported,
            LogFileCookie.LogFileCookieErrorEnum.INVALID_FILE_EXTENSION);
        return destination;
    }

    /// <summary>
    /// Succeeds only if the existing file can be opened for read and write with FileShare.None,
    /// i.e. no other handle is open on it and the process may write it. A missing file is not
    /// checked, since the writer will create it. The same cookie is returned with any error added.
    /// </summary>
    private static LogFileCookie CheckWriteAccess(LogFileCookie writeCookie)
    {
        if (File.Exists(writeCookie.LogFilePath))
        {
            try
            {
                using (File.Open(writeCookie.LogFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    // Do nothing, just make sure we can access the file.
                }
            }
            catch (IOException ex)
            {
                writeCookie.AddErrorMessage($"Write exception: {ex.Message}",
                    LogFileCookie.LogFileCookieErrorEnum.IO_ERROR);
            }
            catch (UnauthorizedAccessException ex)
            {
                writeCookie.AddErrorMessage($"Write exception: {ex.Message}",
                    LogFileCookie.LogFileCookieErrorEnum.IO_ERROR);
            }
            catch (Exception ex)
            {
                writeCookie.AddErrorMessage($"Write exception: {ex.Message}",
                    LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
            }
        }

        return writeCookie;
    }

    /// <summary>
    /// Creates the write cookie and checks writability: a read-only existing file gives
    /// LOGFILE_IS_READONLY, and otherwise so does a directory in which a test file cannot be
    /// created. The append check in CreateCanAppendToLogfileCookie runs only when append is set and
    /// no error was recorded. Any exception, such as an invalid path rejected by FileInfo, is
    /// reported as a read-only directory.
    /// </summary>
    private static LogFileCookie CreateWriteCookie(string logFilePath, bool append, LogFileVersion version,
        LogFileBusType busType)
    {
        LogFileCookie writeCookie = new(logFilePath, append, version, busType);
        try
        {
            FileInfo fileInfo = new(logFilePath);
            DirectoryInfo directory = fileInfo.Directory;
            if (fileInfo.Exists && fileInfo.IsReadOnly)
            {
                writeCookie.AddErrorMessage("log file is readonly: " + logFilePath,
                    LogFileCookie.LogFileCookieErrorEnum.LOGFILE_IS_READONLY);
            }
            else if (directory != null && !IsWriteable(logFilePath))
            {
                writeCookie.AddErrorMessage("directory is readonly: " + directory.FullName,
                    LogFileCookie.LogFileCookieErrorEnum.LOGFILE_IS_READONLY);
            }

            // LastError NONE means neither check above failed; with an error present the append
            // check is skipped.
            if (append && writeCookie.LastError == LogFileCookie.LogFileCookieErrorEnum.NONE)
            {
                writeCookie = CreateCanAppendToLogfileCookie(logFilePath, append, writeCookie);
            }
        }
        catch (Exception)
        {
            var directoryName = Path.GetDirectoryName(logFilePath);
            writeCookie.AddErrorMessage("directory is readonly: " + directoryName,
                LogFileCookie.LogFileCookieErrorEnum.LOGFILE_IS_READONLY);
        }

        return writeCookie;
    }

    /// <summary>
    /// Probes the directory of logFileFullPath by creating a file with a random name there;
    /// DeleteOnClose removes it when the handle closes at the end of the using block. Returns false
    /// when the path has no directory part, as for a bare file name, and when the creation throws
    /// for any reason.
    /// </summary>
    private static bool IsWriteable(string logFileFullPath)
    {
        try
        {
            var directoryName = Path.GetDirectoryName(logFileFullPath);
            if (!string.IsNullOrEmpty(directoryName))
            {
                using (File.Create(
                           Path.Combine(directoryName, Path.GetRandomFileName()),
                           1,
                           FileOptions.DeleteOnClose))
                {
                }

                return true;
            }

            return false;
        }
        catch
        {
            return false;
        }
    }

    private static bool IsReadOnly(FileAttributes fileAttributes)
    {
        return (fileAttributes & FileAttributes.ReadOnly) != 0;
    }

    /// <summary>
    /// Returns a lazy sequence of line containers for readCookie's file, chosen by version. The
    /// iterators open the file only when enumeration starts, so file and parse errors appear in
    /// readCookie.ErrorMessages after the first MoveNext, not when this method returns.
    /// sectionIndex, int.MaxValue meaning the last section, is used only for CSV, and
    /// startApplicationTimeStamp only for CSV and ASC. A null cookie gives null, and so does an
    /// unknown version, with an error on the cookie.
    /// </summary>
    public static IEnumerable<IGenericLogFileLineContainer> LineIterator(LogFileCookie readCookie, int sectionIndex,
        double startApplicationTimeStamp)
    {
        switch (readCookie)
        {
            case null:
                readCookie?.AddErrorMessage("cookie is null", LogFileCookie.LogFileCookieErrorEnum.NULL_ARGUMENT);
                return null;
            case { Version: LogFileVersion.ASC_HEX_BASED_ABS_TIME } or
                { Version: LogFileVersion.ASC_DEC_BASED_ABS_TIME }:
                return LineIteratorAsc(readCookie, startApplicationTimeStamp);
            case { Version: LogFileVersion.BNV_10 } or { Version: LogFileVersion.BNV_CD_37 } or
                { Version: LogFileVersion.BNV_20 } or { Version: LogFileVersion.BNV_30 }:
                return LineIteratorCsv(readCookie, sectionIndex, startApplicationTimeStamp);
            case { Version: LogFileVersion.PCAPNG_10 }:
                return LineIteratorPcapng(readCookie);
            case { Version: LogFileVersion.MF4_10 }:
                return LineIteratorMf4(readCookie);
        }

        readCookie.AddErrorMessage("unknown log file version.",
            LogFileCookie.LogFileCookieErrorEnum.NO_READ_FOR_LOGFILEVERSION);
        return null;
    }

    /// <summary>
    /// Writes frameItems to writeCookie's file with the writer for its version. BNV_CD_37 can be
    /// read but not written: it falls to the unsupported-version error below. useSyncTime reaches
    /// only the ASC writer, externalDataSource only PCAPNG, and token every writer but MF4. A null
    /// cookie or null frameItems returns false without touching any file.
    /// </summary>
    public static bool Write(LogFileCookie writeCookie, bool useSyncTime,
        IEnumerable<IGenericLogFileLineContainer> frameItems, bool externalDataSource, CancellationToken token)
    {
        if (writeCookie == null)
        {
            writeCookie?.AddErrorMessage("cookie is null", LogFileCookie.LogFileCookieErrorEnum.NULL_ARGUMENT);
            return false;
        }

        if (frameItems == null)
        {
            writeCookie.AddErrorMessage("frames are null", LogFileCookie.LogFileCookieErrorEnum.NULL_ARGUMENT);
            return false;
        }

        switch (writeCookie)
        {
            case { Version: LogFileVersion.ASC_HEX_BASED_ABS_TIME } or
                { Version: LogFileVersion.ASC_DEC_BASED_ABS_TIME }:
                return WriteAsc(writeCookie, useSyncTime, frameItems, token);
            case { Version: LogFileVersion.BNV_10 } or
                { Version: LogFileVersion.BNV_20 } or { Version: LogFileVersion.BNV_30 }:
                return WriteCSV(writeCookie, frameItems, token);
            case { Version: LogFileVersion.PCAPNG_10 }:
                return WritePcapNg(writeCookie, frameItems, externalDataSource, token);
            case { Version: LogFileVersion.MF4_10 }:
                return WriteMf4(writeCookie, frameItems);
        }

        writeCookie.AddErrorMessage("unsupported file version for write operation.",
            LogFileCookie.LogFileCookieErrorEnum.NO_WRITE_FOR_LOGFILEVERSION);
        return false;
    }

    /// <summary>
    /// Writes frameItems as one CSV section of version BNV_10, BNV_20 or BNV_30: header, one line
    /// per kept item, then the frame count to the header update. With Append set and the file
    /// present, the existing file is analysed first and must have the same version and bus type.
    /// Any error already in the cookie, including one recorded before this call, stops the write
    /// before the file is opened. Cancellation throws inside the write and is recorded as
    /// INTERNAL_ERROR; the lines written so far stay but the header update is skipped.
    /// </summary>
    private static bool WriteCSV(LogFileCookie writeCookie, IEnumerable<IGenericLogFileLineContainer> frameItems,
        CancellationToken token)
    {
        if (writeCookie.Version != LogFileVersion.BNV_10 && writeCookie.Version != LogFileVersion.BNV_20 &&
            writeCookie.Version != LogFileVersion.BNV_30)
        {
            writeCookie.AddErrorMessage(Resource.UnsupportedVersion,
                LogFileCookie.LogFileCookieErrorEnum.NO_WRITE_FOR_LOGFILEVERSION);
            return false;
        }

        // Append to a missing file becomes writing a new file, so the analysis below only ever
        // runs on an existing one.
        if (writeCookie.Append && !File.Exists(writeCookie.LogFilePath))
        {
            writeCookie.Append = false;
        }

        if (writeCookie.Append)
        {
            try
            {
                using StreamReader reader = new(writeCookie.LogFilePath, Encoding.UTF8);
                // Copied before the analysis fills writeCookie from the existing file, so the
                // requested version and bus type survive for the comparison.
                var writeCookieCopy = writeCookie.getCopy();
                if (!LogFileAnalyser.AnalyseLogfileCSV(reader, writeCookie))
                {
                    return false;
                }

                if (!CheckCsvVersionAndBusTypeMatches(ref writeCookie, writeCookieCopy))
                {
                    return false;
                }
            }
            catch (IOException ex)
            {
                writeCookie.AddErrorMessage("WriteCSV append exception: " + ex.Message,
                    LogFileCookie.LogFileCookieErrorEnum.IO_ERROR);
            }
            catch (Exception ex)
            {
                writeCookie.AddErrorMessage("WriteCSV append exception: " + ex.Message,
                    LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
            }
        }

        // Also catches errors added by the two catch blocks above, which do not return by
        // themselves.
        if (writeCookie.ErrorMessages.Count > 0)
        {
            return false;
        }

        try
        {
            // CSV section counts take every line end as CR LF, whatever the platform's line end is.
            using (StreamWriter writer = new(writeCookie.LogFilePath, writeCookie.Append, Encoding.UTF8) { NewLine = "\r\n" })
            {
                // With Append, the new header goes at the end of the existing file, so each call
                // adds one further section.
                if (writeCookie.Version == LogFileVersion.BNV_10)
                {
                    HeaderBuilder.AppendHeaderV10(writer, writeCookie);
                }
                else if (writeCookie.Version == LogFileVersion.BNV_20)
                {
                    HeaderBuilder.AppendHeaderV20(writer, writeCookie);
                }
                else
                {
                    HeaderBuilder.AppendHeaderV30(writer, writeCookie);
                }

                // delta is the frame count stored in the section header. V10 leaves out event and
                // statistic lines; V20 and V30 leave out only event lines from the count. Null items
                // are skipped and not counted.
                var delta = 0;
                // Each version writes a different text of the item: LogFileLine, LogFileLineV20 or
                // LogFileLineV30.
                if (writeCookie.Version == LogFileVersion.BNV_10)
                {
                    foreach (var item in frameItems)
                    {
                        token.ThrowIfCancellationRequested();
                        if (item != null)
                        {
                            // V1.0 has no event or statistic lines: they are left out.
                            if (!item.ContainsEventData && !item.ContainsStatisticData())
                            {
                                delta++;
                                writer.WriteLine(item.LogFileLine);
                            }
                        }
                    }
                }
                else if (writeCookie.Version == LogFileVersion.BNV_20)
                {
                    // Example for BNV_20: three frames and one event give four written lines and a
                    // count of 3; statistic items give no line.
                    foreach (var item in frameItems)
                    {
                        token.ThrowIfCancellationRequested();
                        // V2.0 has no statistic lines: they are left out.
                        if (item != null && !item.ContainsStatisticData())
                        {
                            if (!item.ContainsEventData)
                            {
                                delta++;
                            }

                            writer.WriteLine(item.LogFileLineV20);
                        }
                    }
                }
                else
                {
                    foreach (var item in frameItems)
                    {
                        token.ThrowIfCancellationRequested();
                        if (item != null)
                        {
                            if (!item.ContainsEventData)
                            {
                                delta++;
                            }

                            writer.WriteLine(item.LogFileLineV30);
                        }
                    }
                }

                // The count is only known once the items are consumed, so it goes to the header
                // update through the same open writer.
                if (writeCookie.Version == LogFileVersion.BNV_10)
                {
                    HeaderBuilder.UpdateHeaderV10(writer, delta, writeCookie);
                }
                else if (writeCookie.Version == LogFileVersion.BNV_20)
                {
                    HeaderBuilder.UpdateHeaderV20(writer, delta, writeCookie);
                }
                else
                {
                    HeaderBuilder.UpdateHeaderV30(writer, delta, writeCookie);
                }
            }
        }
        catch (IOException ex)
        {
            // The low 16 bits of HResult hold the Windows error code; 39 and 112 are the disk-full
            // codes ERROR_HANDLE_DISK_FULL and ERROR_DISK_FULL, reported as DISK_FULL instead of
            // IO_ERROR.
            int errorCode = ex.HResult & ushort.MaxValue;
            if (errorCode == 39 || errorCode == 112)
            {
                writeCookie.AddErrorMessage("WriteCSV exception: " + ex.Message,
                    LogFileCookie.LogFileCookieErrorEnum.DISK_FULL);
            }
            else
            {
                writeCookie.AddErrorMessage("WriteCSV exception: " + ex.Message,
                    LogFileCookie.LogFileCookieErrorEnum.IO_ERROR);
            }
        }
        catch (Exception ex)
        {
            writeCookie.AddErrorMessage("WriteCSV exception: " + ex.Message,
                LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
        }

        // An I/O error during writing leaves whatever was written in the file and returns false.
        return writeCookie.ErrorMessages.Count == 0;
    }

    /// <summary>
    /// Compares version first, then bus type, of the two cookies; a mismatch adds an append error
    /// to writeCookie and returns false, so a file differing in both reports only the version.
    /// </summary>
    private static bool CheckCsvVersionAndBusTypeMatches(ref LogFileCookie writeCookie,
        LogFileCookie fileCookie)
    {
        if (fileCookie.Version != writeCookie.Version)
        {
            writeCookie.AddErrorMessage("can not append: different logfile version.",
                LogFileCookie.LogFileCookieErrorEnum.NO_APPEND_FOR_MIXED_LOGFILEVERSIONS);
            return false;
        }

        if (fileCookie.BusType != writeCookie.BusType)
        {
            writeCookie.AddErrorMessage("can not append: different bus type.",
                LogFileCookie.LogFileCookieErrorEnum.BUSSYSTEM_MISMATCH);

            return false;
        }

        return true;
    }

    /// <summary>
    /// Exceptions from PcapngManager are not caught here, and success is judged from cookie.State
    /// rather than from the error list.
    /// </summary>
    private static bool WritePcapNg(LogFileCookie cookie,
        IEnumerable<IGenericLogFileLineContainer> frameItems,
        bool externalDataSource, CancellationToken token)
    {
        PcapngManager pcapngManager = new();
        pcapngManager.WritePcapNg(cookie.LogFilePath, frameItems, cookie, externalDataSource, token);
        return cookie.State != LogFileCookie.LogFileCookieStateEnum.ERROR;
    }

    /// <summary>
    /// Creates an Mf4Writer for the cookie and writes the frames with it. A full disk is logged to
    /// the log file as a warning and other failures as errors, and all of them are added to the
    /// cookie. Unlike WriteCSV and WriteAsc, success is judged from cookie.State, and no
    /// cancellation token is checked.
    /// </summary>
    private static bool WriteMf4(
        LogFileCookie cookie,
        IEnumerable<IGenericLogFileLineContainer> frames)
    {
        var errorMessageService = BusNavigatorServiceProvider.GetService<IErrorMessageService>();
        try
        {
            var mf4LogFileWriter = new Mf4Writer(cookie);
            mf4LogFileWriter.WriteCanFrames(frames);
        }
        catch (IOException ex)
        {
            var errorCode = ex.HResult & ushort.MaxValue;
            if (errorCode == 39 || errorCode == 112)
            {
                cookie.AddErrorMessage(string.Format(Resource.WriteMf4Exception, ex.Message),
                    LogFileCookie.LogFileCookieErrorEnum.DISK_FULL);

                errorMessageService.AddToLogFile(2045, Severity.Warning,
                    string.Format(Resource.WriteMf4Exception, ex.Message));
            }
            else
            {
                cookie.AddErrorMessage(string.Format(Resource.WriteMf4Exception, ex.Message),
                    LogFileCookie.LogFileCookieErrorEnum.IO_ERROR);

                errorMessageService.AddToLogFile(2045, Severity.Error,
                    string.Format(Resource.WriteMf4Exception, ex.Message));
            }
        }
        catch (Exception ex)
        {
            cookie.AddErrorMessage(string.Format(Resource.WriteMf4Exception, ex.Message),
                LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);

            errorMessageService.AddToLogFile(2045, Severity.Error,
                string.Format(Resource.WriteMf4Exception, ex.Message));
        }

        return cookie.State != LogFileCookie.LogFileCookieStateEnum.ERROR;
    }

    /// <summary>
    /// Writes an ASC file: header, then one line per non-null item, produced by LogFileLineASC from
    /// useSyncTime and the cookie's decimal or hexadecimal version. The file is always overwritten
    /// whatever cookie.Append says, and StreamWriter's default encoding, UTF-8 without a byte order
    /// mark, is used. Cancellation and I/O errors are recorded as in WriteCSV.
    /// </summary>
    private static bool WriteAsc(LogFileCookie writeCookie, bool useSyncTime,
        IEnumerable<IGenericLogFileLineContainer> frameItems, CancellationToken token)
    {
        if (writeCookie.Version != LogFileVersion.ASC_DEC_BASED_ABS_TIME &&
            writeCookie.Version != LogFileVersion.ASC_HEX_BASED_ABS_TIME)
        {
            writeCookie.AddErrorMessage(Resource.UnsupportedVersion,
                LogFileCookie.LogFileCookieErrorEnum.NO_WRITE_FOR_LOGFILEVERSION);
            return false;
        }

        try
        {
            using StreamWriter writer = new(writeCookie.LogFilePath, false) { NewLine = "\r\n" };
            HeaderBuilder.AppendHeaderAsc(writer, writeCookie);
            foreach (var item in frameItems)
            {
                token.ThrowIfCancellationRequested();
                if (item != null)
                {
                    writer.WriteLine(item.LogFileLineASC(useSyncTime,
                        writeCookie.Version));
                }
            }
        }
        catch (IOException ex)
        {
            var errorCode = ex.HResult & ushort.MaxValue;
            if (errorCode == 39 || errorCode == 112)
            {
                writeCookie.AddErrorMessage("WriteASC exception: " + ex.Message,
                    LogFileCookie.LogFileCookieErrorEnum.DISK_FULL);
            }
            else
            {
                writeCookie.AddErrorMessage("WriteASC exception: " + ex.Message,
                    LogFileCookie.LogFileCookieErrorEnum.IO_ERROR);
            }
        }
        catch (Exception ex)
        {
            writeCookie.AddErrorMessage("WriteASC exception: " + ex.Message,
                LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
        }

        return writeCookie.ErrorMessages.Count == 0;
    }

    /// <summary>
    /// Lazy iterator over one CSV section. On the first MoveNext it opens the file shared for read
    /// and write, analyses it into the cookie, resolves sectionIndex, positions the reader at
    /// startApplicationTimeStamp and then parses line by line. The first line that parses as
    /// neither frame nor event ends the iteration, so reading stops at the first line no parser
    /// accepts rather than at a count taken from the section size.
    /// </summary>
    private static IEnumerable<IGenericLogFileLineContainer> LineIteratorCsv(LogFileCookie cookie, int sectionIndex,
        double startApplicationTimeStamp)
    {
        if (!File.Exists(cookie.LogFilePath))
        {
            cookie.AddErrorMessage(Resource.CouldNotFindTheLogFile,
                LogFileCookie.LogFileCookieErrorEnum.FILE_NOT_FOUND);

            yield break;
        }

        using FileStream stream = new(cookie.LogFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        using StreamReader sr = new(stream, Encoding.UTF8);

        if (!LogFileAnalyser.AnalyseLogfileCSV(sr, cookie))
        {
            yield break;
        }

        // Example: with three sections, int.MaxValue becomes 2.
        if (int.MaxValue == sectionIndex)
        {
            sectionIndex = cookie.NumSections - 1;
        }

        // Any other index outside 0 to NumSections - 1 is an error and yields nothing.
        if (sectionIndex < 0 || sectionIndex > cookie.NumSections - 1)
        {
            cookie.AddErrorMessage("sectionIndex out of range.",
                LogFileCookie.LogFileCookieErrorEnum.SECTION_INDEX_OUT_OF_RANGE);
            yield break;
        }

        var sectionInfo = cookie.SectionInfos[sectionIndex];
        // An empty section yields nothing and records no error.
        if (sectionInfo.IsEmpty)
        {
            yield break;
        }

        // A start time after the section's last frame still succeeds here: the reader is then
        // placed at the section end by SetToSessionEnd.
        if (!LogFileHelper.SetToSessionData(sr, sectionIndex, startApplicationTimeStamp, cookie))
        {
            yield break;
        }

        var frameTiming = new LogFileFrameTiming();
        while (true)
        {
            var line = sr.ReadLine();
            if (line == null)
            {
                break;
            }

            // A single blank line is stepped over; a second blank line in a row goes to ParseLine,
            // which returns Invalid for it and ends the iteration.
            if (line.Length == 0)
            {
                line = sr.ReadLine();
                if (line == null)
                {
                    break;
                }
            }

            // CurrentPosition is advanced before parsing, so it also counts the line that ends the
            // iteration.
            sectionInfo.CurrentPosition += (ulong)(line.Length + 2);
            var container = new GenericLogFileLineContainer(cookie.BusType);
            var lineType = LogFileHelper.ParseLine(line, cookie, container.CanLinContainer, frameTiming);
            if (lineType == LogFileLineType.Valid)
            {
                yield return container;
            }
            else if (lineType == LogFileLineType.ValidEvent)
            {
                // An event line no parser recognises gives an empty container, which is skipped.
                container = new GenericLogFileLineContainer(line, cookie.BusType, cookie.Version);
                if (container.ContainsEventData || container.ContainsStatisticData())
                {
                    yield return container;
                }
            }
            else
            {
                break;
            }
        }

        // Runs only if the consumer enumerates to the end; a caller that stops early never gets
        // the no-frames log entry.
        if (sectionInfo.NumFrames == 0UL)
        {
            BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogView(2056, Severity.Error);
        }
    }

    /// <summary>
    /// Lazy iterator over an ASC file, treated as a single section 0. After analysis it moves the
    /// reader with SetToSessionTimestamp and yields every frame and every recognised event or
    /// statistic line; lines ParseLine rejects are skipped rather than ending the iteration.
    /// NumFrames of section 0 is reset and recounted as frames are yielded, so after a full pass it
    /// holds the number yielded. Reader and stream are closed in finally when the enumeration ends
    /// or the enumerator is disposed.
    /// </summary>
    private static IEnumerable<IGenericLogFileLineContainer> LineIteratorAsc(LogFileCookie cookie,
        double startApplicationTimeStamp)
    {
        StreamReader reader = null;
        FileStream stream = null;
        try
        {
            if (!File.Exists(cookie.LogFilePath))
            {
                cookie.AddErrorMessage(Resource.CouldNotFindTheLogFile,
                    LogFileCookie.LogFileCookieErrorEnum.FILE_NOT_FOUND);

                yield break;
            }

            stream = new FileStream(cookie.LogFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            reader = new StreamReader(stream);
            if (!LogFileAnalyser.AnalyseLogfileASC(reader, cookie))
            {
                yield break;
            }

            // A start time after the last frame makes this return false, and the iterator yields
            // nothing.
            if (!LogFileHelper.SetToSessionTimestamp(reader, 0, startApplicationTimeStamp, cookie))
            {
                yield break;
            }

            LogFileFrameTiming frameTiming = new ();
            var lineType = LogFileLineType.Invalid;
            GenericLogFileLineContainer container = null;
            cookie.SectionInfos[0].NumFrames = 0UL;

            var line = string.Empty;
            while (!reader.EndOfStream)
            {
                line = reader.ReadLine();

                container = new GenericLogFileLineContainer(cookie.BusType);
                lineType = LogFileHelper.ParseLine(line, cookie, container.CanLinContainer, frameTiming);
                if (lineType == LogFileLineType.Valid)
                {
                    cookie.SectionInfos[0].NumFrames++;

                    yield return container;
                }
                else if (lineType == LogFileLineType.ValidEvent)
                {
                    // A malformed event or statistic comment is skipped, like any other comment.
                    try
                    {
                        container = new GenericLogFileLineContainer(line, cookie.BusType, cookie.Version);
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    if (container.ContainsEventData || container.ContainsStatisticData())
                    {
                        yield return container;
                    }
                }
            }

            // As in the CSV iterator, this log entry comes only after a complete enumeration.
            if (cookie.SectionInfos[0].NumFrames == 0UL)
            {
                BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogView(2055, Severity.Error);
            }

            frameTiming = null;
        }
        finally
        {
            reader?.Close();
            stream?.Close();
        }
    }

    /// <summary>
    /// Lazy iterator that walks a PCAPNG file block by block and turns packets and monitoring-event
    /// custom blocks into line containers. Packets and custom blocks are decoded only inside a
    /// readable section with at least one interface; other blocks are logged and skipped.
    /// optionsLength tracks the bytes left in the current block: each branch subtracts what it
    /// reads and then advances past the rest, so the next Block.Read starts on a block boundary,
    /// and a failed advance ends the iteration with INTERNAL_ERROR. For packets without the
    /// application-time option, a Start event is made before the first such packet and a Stop event
    /// after the last block.
    /// </summary>
    private static IEnumerable<IGenericLogFileLineContainer> LineIteratorPcapng(LogFileCookie readCookie)
    {
        if (!File.Exists(readCookie.LogFilePath))
        {
            readCookie.AddErrorMessage(Resource.CouldNotFindTheLogFile,
                LogFileCookie.LogFileCookieErrorEnum.FILE_NOT_FOUND);

            yield break;
        }

        // Reset per read and set true below when a packet lacks the application-time option, so
        // after enumeration it tells whether any packet did.
        readCookie.IsExternalDataSource = false;
        BinaryReader reader = null;
        using var pcapngManager = new PcapngManager();
        // InitializeReader supplies the BinaryReader through ref; on failure nothing is yielded,
        // and the manager is disposed by the using declaration when the enumeration ends.
        if (!pcapngManager.InitializeReader(readCookie, ref reader))
        {
            yield break;
        }

        // Caps the repeated 2034 log entries for undecodable blocks at 5000 per file, so a damaged
        // file cannot flood the log view.
        var errorLogCount = 0;
        var maxErrorLogCount = 5000;
        var numOfInterfaces = 0;
        var numOfSections = 0;
        var numOfEvents = 0;
        var numOfBlocks = 0;
        var monitorEventGenerated = false;
        var migrateTimeStamp = false;
        var lastFrameTimestamp = 0.0;
        GenericLogFileLineContainer container = null;

        // One section info covers the whole file; its NumFrames counts packets as they are yielded
        // and also numbers them.
        LogFileSectionInfo info = new(0, LogFileVersion.PCAPNG_10, readCookie.BusType,
            0UL, 0UL, 0UL, string.Empty, string.Empty, -1.0, -1.0);
        readCookie.SetSectionInfo(info);

        var blockType = PcapngBlockType.UnknownBlockType;
        var totalBlockLength = 0;
        var optionsLength = 0;
        // Block.Read fills in the type and total length of the next block; a result of 0 ends the
        // loop.
        while (Block.Read(reader, ref blockType, ref totalBlockLength) != 0)
        {
            // The 8 bytes of block type and total length are already read, so optionsLength starts
            // as the rest of the block, trailing length field included. Example: a 32-byte block
            // leaves 24.
            optionsLength = totalBlockLength - 8;
            ++numOfBlocks;
            switch (blockType)
            {
                case PcapngBlockType.InterfaceDescriptionBlock:
                    // Interface blocks count only after a section header. pcapng numbers
                    // interfaces by their order within the section, and numOfInterfaces follows
                    // that order because it is incremented for accepted, rejected and unreadable
                    // interfaces alike.
                    if (numOfSections == 1)
                    {
                        InterfaceDescriptionBlock interf = new(numOfBlocks, numOfInterfaces);
                        //reading beginning of block
                        if (interf.ReadInterfaceDescription(reader, totalBlockLength, ref optionsLength) != 0)
                        {
                            // Only Ethernet and loopback interfaces are registered; packets naming
                            // any other interface ID find no entry and take the
                            // unreadable-interface path.
                            if (interf.LinkLayerType == LinkLayerTypeEthernet || interf.LinkLayerType == LinkLayerTypeLoopback)
                            {
                                pcapngManager.Interfaces.Add(interf.InterfaceIdent, interf);
                                ++numOfInterfaces;
                            }
                            else
                            {
                                BusNavigatorServiceProvider.GetService<IErrorMessageService>()
                                    .AddToLogView(2046, Severity.Error, $"{reader.BaseStream.Position}");
                                ++numOfInterfaces;
                            }
                        }
                        else // unreadable interface
                        {
                            BusNavigatorServiceProvider.GetService<IErrorMessageService>()
                                .AddToLogView(2033, Severity.Error, $"{reader.BaseStream.Position}");

                            // The skip uses optionsLength as ReadInterfaceDescription left it
                            // through its ref parameter, so only the unread rest of the block is
                            // passed over.
                            if (!Block.AdvanceStream(reader, optionsLength))
                            {
                                readCookie.AddErrorMessage(string.Empty,
                                    LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                                yield break; //EOF
                            }

                            ++numOfInterfaces;
                        }
                    }
                    // no section has been read yet
                    else
                    {
                        // An interface block before any section header is logged with code 2032
                        // and skipped.
                        BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogView(2032,
                            Severity.Error,
                            $"{reader.BaseStream.Position}");

                        if (!Block.AdvanceStream(reader, optionsLength))
                        {
                            readCookie.AddErrorMessage(string.Empty,
                                LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                            yield break; //EOF
                        }
                    }

                    break;
                // A Simple Packet Block has no interface ID or timestamp and belongs to interface
                // 0; it is decoded only if interface 0 was registered, and its frame gets zero
                // timestamps.
                case PcapngBlockType.SimplePacketBlock:
                    if (numOfSections == 1 && numOfInterfaces >= 1)
                    {
                        byte[] packetData = null;
                        var frameType = EthernetApiFrameType.Unknown;
                        // An SPB stores only the original packet length; the bytes present are
                        // limited by interface 0's snap length, 0 meaning no limit. Example:
                        // original length 1514 with snap length 128 reads 128 bytes.
                        var capturedPacketLength = reader.ReadInt32();
                        optionsLength -= 4;
                        if (pcapngManager.Interfaces.ContainsKey(0))
                        {
                            var snapLen =
                                ((InterfaceDescriptionBlock)pcapngManager.Interfaces[0]).SnapLen;
                            if (snapLen != 0 && snapLen < capturedPacketLength)
                            {
                                capturedPacketLength = snapLen;
                            }

                            InterfaceDescriptionBlock block =
                                (InterfaceDescriptionBlock)pcapngManager.Interfaces[0];
                            // For SPBs the FCS flag from GetFrameType goes to ReadPacketData; for
                            // EPBs the FCS is instead cut off after reading.
                            var expectEthernetFramesWithFcs = GetFrameType(ref frameType, block);
                            optionsLength -= Block.ReadPacketData(reader, ref packetData,
                                capturedPacketLength, expectEthernetFramesWithFcs);
                            if (!Block.AdvanceStream(reader, optionsLength))
                            {
                                readCookie.AddErrorMessage(string.Empty,
                                    LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                                yield break; //EOF
                            }

                            var rawFrame = AssembleRawFrame(packetData!, packetData.Length,
                                frameType, 0U, 0.0, 0.0, 0U);
                            readCookie.SectionInfos[0].NumFrames++;
                            // The running NumFrames, 1 for the first packet, is passed to the
                            // datagram as its last argument.
                            container = new GenericLogFileLineContainer(new ETHDatagram(
                                rawFrame, 1, 0.0, 0.0, 0.0, readCookie.SectionInfos[0].NumFrames));
                            yield return container;
                        }
                        else // interface not readable
                        {
                            if (errorLogCount < maxErrorLogCount)
                            {
                                BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogView(2034,
                                    Severity.Error,
                                    $"{reader.BaseStream.Position}");

                                ++errorLogCount;
                            }

                            if (!Block.AdvanceStream(reader, optionsLength))
                            {
                                readCookie.AddErrorMessage(string.Empty, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                                yield break; //EOF
                            }
                        }
                    }
                    else // section or interface not readable
                    {
                        if (errorLogCount < maxErrorLogCount)
                        {
                            BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogView(2034,
                                Severity.Error,
                                $"{reader.BaseStream.Position}");

                            ++errorLogCount;
                        }

                        if (!Block.AdvanceStream(reader, optionsLength))
                        {
                            readCookie.AddErrorMessage(string.Empty, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                            yield break; //EOF
                        }
                    }

                    break;
                // Interface statistics are not used and are skipped whole.
                case PcapngBlockType.InterfaceStatisticsBlock:
                    if (!Block.AdvanceStream(reader, optionsLength))
                    {
                        readCookie.AddErrorMessage(string.Empty, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                        yield break; //EOF
                    }

                    break;
                // Enhanced Packet Block: the interface ID is read first; a registered interface
                // supplies the time resolution for the timestamp, after which the captured length
                // decides how many packet bytes are read.
                case PcapngBlockType.EnhancedPacketBlock:
                    if (numOfSections == 1 && numOfInterfaces >= 1)
                    {
                        var interfaceId = 0;
                        var syncTimeStampAsDouble = 0.0;
                        byte[] packetData = null;
                        EnhancedPacketBlock.ReadInterfaceID(reader, ref interfaceId);
                        if (pcapngManager.Interfaces.ContainsKey(interfaceId))
                        {
                            var timeResolution =
                                ((InterfaceDescriptionBlock)pcapngManager.Interfaces[interfaceId]).TimeResolution;
                            EnhancedPacketBlock.ReadTimeStamp(reader, ref syncTimeStampAsDouble, timeResolution);
                            var capturedPacketLength = reader.ReadInt32();
                            // The original packet length is read only to step over it.
                            _ = reader.ReadInt32();
                            // 20 bytes so far: interface ID, the two timestamp halves, captured
                            // length and original length, 4 bytes each.
                            optionsLength -= 20;
                            optionsLength -= Block.ReadPacketData(reader, ref packetData,
                                capturedPacketLength, false);

                            short optionCode = 0;
                            short optionLength = 0;
                            short optionPad = 0;

                            var frameType = EthernetApiFrameType.Unknown;
                            double rawSyncTimeStamp = 0;
                            double deltaTime = 0;
                            uint flags = 0;
                            uint reserved = 0;
                            double controllerTimestamp = 0;
                            double customApplicationTimestamp = 0;
                            // Set only by the application-time option; whether it was seen decides
                            // below between the packet's own times and the EPB timestamp.
                            var recordJustForTimeSyncFound = false;
                            // the options are not required. Proceed the parsing until there nothing left to parse (return value == 0)
                            while (Options.ReadOption(reader, ref optionsLength, ref optionCode, ref optionLength,
                                       ref optionPad) != 0)
                            {
                                // Standard option codes and the custom UTF-8 and copyable codes
                                // are stepped over; only CustomBinaryNonCopy options are opened
                                // and read by sub-code. Each skip advances by value length plus
                                // padding, which keeps the stream on 32-bit option boundaries.
                                switch (optionCode)
                                {
                                    case EndOfOpt:
                                    case Comment:
                                    case CustomUtf8Copy:
                                    case CustomBinaryCopy:
                                    case CustomUtf8NonCopy:
                                    case CustomBinaryNonCopy:
                                    {
                                        if (optionCode != CustomBinaryNonCopy)
                                        {
                                            if (!Block.AdvanceStream(reader, optionLength + optionPad))
                                            {
                                                readCookie.AddErrorMessage(string.Empty,
                                                    LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                                                yield break; //EOF
                                            }

                                            optionsLength -= optionLength + optionPad;
                                            // continue here goes on with the enclosing while loop,
                                            // i.e. the next option.
                                            continue;
                                        }

                                        var optionSubCode = 0;
                                        // A result of 4 or less is taken as carrying no sub-coded
                                        // value, and the option is skipped whole.
                                        if (Options.ReadCustomOption(reader, ref optionsLength, ref optionLength,
                                                ref optionSubCode) <= 4)
                                        {
                                            if (!Block.AdvanceStream(reader, optionLength + optionPad))
                                            {
                                                readCookie.AddErrorMessage(string.Empty,
                                                    LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                                                yield break; //EOF
                                            }

                                            optionsLength -= optionLength + optionPad;
                                            continue;
                                        }

                                        // Each known sub-code reads a fixed-size value of 4 or 8
                                        // bytes and subtracts exactly that from optionsLength;
                                        // unknown sub-codes are skipped by their declared length.
                                        switch (optionSubCode)
                                        {
                                            case CustomEpbFrameType:
                                                // Read the EthernetApiFrameType from the 4 bytes of the direction option
                                                frameType = (EthernetApiFrameType)(byte)reader.ReadInt32();
                                                optionsLength -= 4;
                                                continue;
                                            case CustomEpbBusType:
                                                // The bus type is read only to step over it.
                                                reader.ReadInt32();
                                                optionsLength -= 4;
                                                continue;
                                            case CustomEpbSyncTime:
                                                rawSyncTimeStamp = reader.ReadDouble();
                                                optionsLength -= 8;
                                                continue;
                                            case CustomEpbDeltaTime:
                                                deltaTime = reader.ReadDouble();
                                                optionsLength -= 8;
                                                continue;
                                            case CustomEpbFlags:
                                                flags = reader.ReadUInt32();
                                                optionsLength -= 4;
                                                continue;
                                            case CustomEpbReserved:
                                                reserved = reader.ReadUInt32();
                                                optionsLength -= 4;
                                                continue;
                                            case CustomEpbControllerTimestamp:
                                                controllerTimestamp = reader.ReadDouble();
                                                optionsLength -= 8;
                                                continue;
                                            case CustomEpbApplicationTimestamp:
                                                customApplicationTimestamp = reader.ReadDouble();
                                                recordJustForTimeSyncFound = true;
                                                optionsLength -= 8;
                                                continue;
                                            default:
                                                if (!Block.AdvanceStream(reader, optionLength + optionPad))
                                                {
                                                    readCookie.AddErrorMessage(string.Empty,
                                                        LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                                                    yield break; //EOF
                                                }
                                                else
                                                {
                                                    optionsLength -= optionLength + optionPad;
                                                }

                                                continue;
                                        }
                                    }
                                    default:
                                    {
                                        if (!Block.AdvanceStream(reader, optionLength + optionPad))
                                        {
                                            readCookie.AddErrorMessage(string.Empty,
                                                LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                                            yield break; //EOF
                                        }

                                        optionsLength -= optionLength + optionPad;
                                        continue;
                                    }
                                }
                            }

                            // Whatever the option loop left, such as the end-of-options marker and
                            // the trailing block length, is skipped to reach the next block.
                            if (!Block.AdvanceStream(reader, optionsLength))
                            {
                                readCookie.AddErrorMessage(string.Empty,
                                    LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                                yield break; //EOF
                            }

                            // Without a frame-type option the type comes from the interface.
                            // GetFrameType returns true only for a non-Ethernet interface with a
                            // 32-bit FCS, and those packets lose their last 4 bytes. Example: 68
                            // bytes become 64.
                            if (frameType == EthernetApiFrameType.Unknown)
                            {
                                if (GetFrameType(ref frameType,
                                        (InterfaceDescriptionBlock)pcapngManager.Interfaces[interfaceId]))
                                {
                                    // Remove FCS from packetData
                                    Array.Resize(ref packetData, packetData!.Length - 4);
                                }
                            }

                            // Once the synthetic Start event exists, each later packet's EPB
                            // timestamp is kept for the closing Stop event.
                            if (monitorEventGenerated)
                            {
                                lastFrameTimestamp = syncTimeStampAsDouble;
                            }

                            // A packet without the application-time option takes its EPB timestamp
                            // as application time and marks the cookie as external. The first such
                            // packet of a section also produces one Start event, dated from that
                            // timestamp in local time, yielded before the packet itself.
                            if (!recordJustForTimeSyncFound)
                            {
                                readCookie.IsExternalDataSource = true;
                                customApplicationTimestamp = syncTimeStampAsDouble;
                                if (!monitorEventGenerated)
                                {
                                    var syncTime = EnhancedPacketBlock
                                        .ConvertPcapngTimeToDateTime(customApplicationTimestamp).ToLocalTime();
                                    const double syncTimeStamp = -1;
                                    const string source = "Platform";
                                    var monitorEvent = new MonitoringEvent(syncTimeStamp, customApplicationTimestamp,
                                        syncTime, source, MonitoringEventType.Start);

                                    container = new GenericLogFileLineContainer(monitorEvent, LogFileBusType.Ethernet);

                                    ++numOfEvents;
                                    monitorEventGenerated = true;
                                    yield return container;
                                }
                            }

                            if (frameType != EthernetApiFrameType.Unknown)
                            {
                                var rawFrame = AssembleRawFrame(packetData!, packetData.Length,
                                    frameType, flags, customApplicationTimestamp,
                                    controllerTimestamp, reserved);
                                readCookie.SectionInfos[0].NumFrames++;
                                var ethDatagram = new ETHDatagram(rawFrame, 1, rawSyncTimeStamp,
                                    customApplicationTimestamp, deltaTime,
                                    readCookie.SectionInfos[0].NumFrames);
                                container = new GenericLogFileLineContainer(LogFileBusType.Ethernet)
                                {
                                    EthDatagram = ethDatagram
                                };
                                yield return container;
                            }
                        }
                        else // interface not readable
                        {
                            if (errorLogCount < maxErrorLogCount)
                            {
                                BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogView(2034,
                                    Severity.Error,
                                    $"{reader.BaseStream.Position}");
                                ++errorLogCount;
                            }

                            // Only the 4-byte interface ID has been read from this block, hence
                            // optionsLength - 4.
                            if (!Block.AdvanceStream(reader, optionsLength - 4))
                            {
                                readCookie.AddErrorMessage(string.Empty,
                                    LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                                yield break; //EOF
                            }
                        }

                        packetData = null;
                    }
                    else // no section or interface readable
                    {
                        if (errorLogCount < maxErrorLogCount)
                        {
                            BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogView(2034,
                                Severity.Error,
                                $"{reader.BaseStream.Position}");

                            ++errorLogCount;
                        }

                        if (!Block.AdvanceStream(reader, optionsLength))
                        {
                            readCookie.AddErrorMessage(string.Empty,
                                LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                            yield break; //EOF
                        }
                    }

                    break;
                // A new section header starts fresh: interfaces, section header, counters and the
                // Start-event flag are reset, so numOfSections is only ever 0 or 1 and interface
                // numbering restarts.
                case PcapngBlockType.SectionHeaderBlock:
                    // remove previously read data from SectionInfo map since a new section was discovered
                    if (numOfSections != 0)
                    {
                        pcapngManager.Interfaces.Clear();
                        pcapngManager.SectionHeader = null;
                        numOfSections = 0;
                        numOfInterfaces = 0;
                        monitorEventGenerated = false;
                    }

                    SectionHeaderBlock section = new(numOfBlocks);
                    var readResult = section.ReadSectionHeader(reader, totalBlockLength, ref optionsLength);
                    // ReadSectionHeader gives a positive value for a readable section, -1 for a
                    // big-endian one, which ends the iteration with BIGENDIANSECTIONS, and any
                    // other value for an unreadable section, which is skipped so its blocks are
                    // treated as outside a section.
                    if (readResult > 0)
                    {
                        pcapngManager.SectionHeader = section;
                        ++numOfSections;
                        switch (section.UserAppl)
                        {
                            // Files from the legacy writer get their event timestamps converted to
                            // UTC.
                            case LegacyVersion:
                                migrateTimeStamp = true;
                                break;
                        }

                        // A major revision that is set (not -1), above 0 and different from the
                        // supported major revision constant ends the read with an error; the minor
                        // revision only has to be set.
                        if (section.PcapngTornetecMajorVersion != -1 &&
                            section.PcapngTornetecMinorVersion != -1 &&
                            section.PcapngTornetecMajorVersion > 0 &&
                            section.PcapngTornetecMajorVersion != PcapNgTornetecMajorVersion)
                        {
                            readCookie.AddErrorMessage(
                                "Failed to read the PCAPNG file. This version of ControlDesk supports " +
                                "files with torneTec PCAPNG major revision %1 and below, the log file " +
                                "contains torneTec PCAPNG major revision %2",
                                LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                            // The log view receives the two values for the revision placeholders
                            // of its message.
                            BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogView(2042,
                                Severity.Error,
                                "1",
                                $"{section.PcapngTornetecMajorVersion}");
                            yield break;
                        }
                    }
                    else if (readResult == -1)
                    {
                        readCookie.AddErrorMessage(Resource
                                .CouldNotReadThePcapNgFileTheFileContainsUnsupportedBigEndianSections,
                            LogFileCookie.LogFileCookieErrorEnum.BIGENDIANSECTIONS);
                        BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogView(2035,
                            Severity.Error,
                            $"{reader.BaseStream.Position}");
                        yield break;
                    }
                    else // Warning: Unreadable section
                    {
                        BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogView(2036,
                            Severity.Error,
                            $"{reader.BaseStream.Position}");

                        if (!Block.AdvanceStream(reader, optionsLength))
                        {
                            readCookie.AddErrorMessage(string.Empty,
                                LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                            yield break; //EOF
                        }
                    }

                    break;
                case PcapngBlockType.TornetecCustomBlock:
                    // Custom blocks are read only inside a section with an interface; the private
                    // enterprise number comes first in the block body.
                    if (numOfSections == 1 && numOfInterfaces >= 1)
                    {
                        var privateEnterpriseNumber = reader.ReadInt32();
                        optionsLength -= 4;
                        // Only custom blocks with private enterprise number 50025 are read as
                        // monitoring events; others are skipped whole.
                        if (privateEnterpriseNumber == Definitions.PrivateEnterpriseNumber)
                        {
                            var type = MonitoringEventType.Unknown;
                            short optCode = 0;
                            short optLen = 0;
                            short optPad = 0;
                            var applicationTimeStamp = 0.0;
                            var syncTimeStampAsDouble = 0.0;
                            // Options missing from the block keep these defaults: event type
                            // Unknown, times 0.0 and 0 ticks, which gives DateTime.MinValue.
                            var onlineDateTimeTicks = 0L;

                            // the options are not required. Proceed the parsing until there nothing left to parse (return value == 0)
                            while (Options.ReadOption(reader, ref optionsLength, ref optCode, ref optLen,
                                       ref optPad) != 0)
                            {
                                switch (optCode)
                                {
                                    case EndOfOpt:
                                    case CustomUtf8Copy:
                                    case CustomBinaryCopy:
                                    case CustomUtf8NonCopy:
                                    case CustomBinaryNonCopy:
                                    {
                                        if (optCode != CustomBinaryNonCopy)
                                        {
                                            if (!Block.AdvanceStream(reader, optLen + optPad))
                                            {
                                                readCookie.AddErrorMessage(string.Empty,
                                                    LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                                                yield break; //EOF
                                            }

                                            optionsLength -= optLen + optPad;
                                            continue;
                                        }

                                        var optionSubCode = 0;
                                        if (Options.ReadCustomOption(reader, ref optionsLength, ref optLen,
                                                ref optionSubCode) <= 4)
                                        {
                                            if (!Block.AdvanceStream(reader, optLen + optPad))
                                            {
                                                readCookie.AddErrorMessage(string.Empty,
                                                    LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                                                yield break; //EOF
                                            }

                                            optionsLength -= optLen + optPad;
                                            continue;
                                        }

                                        switch (optionSubCode)
                                        {
                                            case CustomDcbMonevMonitoringEventType:
                                                // The 8-byte value is narrowed to int before the
                                                // enum cast.
                                                type = (MonitoringEventType)(int)reader.ReadInt64();
                                                optionsLength -= 8;
                                                continue;
                                            case CustomDcbMonevTargettime:
                                                applicationTimeStamp = reader.ReadDouble();
                                                optionsLength -= 8;
                                                continue;
                                            case CustomDcbMonevSynctime:
                                                syncTimeStampAsDouble = reader.ReadDouble();
                                                optionsLength -= 8;
                                                continue;
                                            case CustomDcbMonevOnlineDateTime:
                                                onlineDateTimeTicks = reader.ReadInt64();
                                                optionsLength -= 8;
                                                continue;
                                            default:
                                                if (!Block.AdvanceStream(reader, optLen + optPad))
                                                {
                                                    readCookie.AddErrorMessage(string.Empty,
                                                        LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                                                    yield break; //EOF
                                                }

                                                optionsLength -= optLen + optPad;
                                                continue;
                                        }
                                    }
                                    default:
                                    {
                                        if (!Block.AdvanceStream(reader, optLen + optPad))
                                        {
                                            readCookie.AddErrorMessage(string.Empty,
                                                LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                                            yield break; //EOF
                                        }

                                        optionsLength -= optLen + optPad;
                                        continue;
                                    }
                                }
                            }

                            if (!Block.AdvanceStream(reader, optionsLength))
                            {
                                readCookie.AddErrorMessage(string.Empty,
                                    LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                                yield break; //EOF
                            }

                            // onlineDateTimeTicks is used as DateTime ticks.
                            DateTime dateTime = new(onlineDateTimeTicks);
                            // new DateTime(ticks) has Kind Unspecified, which ToUniversalTime
                            // treats as local time, so for matching files the value is shifted by
                            // the local UTC offset.
                            if (migrateTimeStamp)
                            {
                                dateTime = dateTime.ToUniversalTime();
                            }

                            container = new GenericLogFileLineContainer(new MonitoringEvent(
                                syncTimeStampAsDouble, applicationTimeStamp, dateTime, "Platform",
                                type), LogFileBusType.Ethernet);

                            ++numOfEvents;
                            yield return container;
                        }
                        else // unknown custom block event
                        {
                            // Blocks with another enterprise number are skipped past everything
                            // after that number.
                            if (!Block.AdvanceStream(reader, optionsLength))
                            {
                                readCookie.AddErrorMessage(string.Empty,
                                    LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                                yield break; //EOF
                            }
                        }
                    }
                    else // no section or interface readable
                    {
                        if (errorLogCount < maxErrorLogCount)
                        {
                            BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogView(2034,
                                Severity.Error,
                                $"{reader.BaseStream.Position}");

                            ++errorLogCount;
                        }

                        if (!Block.AdvanceStream(reader, optionsLength))
                        {
                            readCookie.AddErrorMessage(string.Empty,
                                LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                            yield break; //EOF
                        }
                    }

                    break;
                default:
                    // skip block because the type of blocks is not supported
                    if (!Block.AdvanceStream(reader, optionsLength))
                    {
                        readCookie.AddErrorMessage(string.Empty, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                        yield break; //EOF
                    }

                    break;
            }
        }

        // Yielded once after all blocks, only if the section read last produced a Start event; its
        // time is the last kept EPB timestamp.
        if (monitorEventGenerated)
        {
            var syncTime = EnhancedPacketBlock.ConvertPcapngTimeToDateTime(lastFrameTimestamp);
            const double syncTimeStamp = 0;
            const string source = "Platform";
            var monitorEvent = new MonitoringEvent(syncTimeStamp, lastFrameTimestamp, syncTime, source,
                MonitoringEventType.Stop);

            container = new GenericLogFileLineContainer(monitorEvent, LogFileBusType.Ethernet);
            ++numOfEvents;
            yield return container;
        }

        // A total block length under 12, the smallest possible pcapng block (type, length and
        // trailing length), is reported as a broken block with INTERNAL_ERROR.
        if (totalBlockLength < 12)
        {
            BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogView(2048,
                Severity.Error,
                $"{reader.BaseStream.Position}",
                $"{totalBlockLength}");

            readCookie.AddErrorMessage(string.Empty, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);

            yield break;
        }

        // Frames are counted only as they are yielded, so this check applies only after a full
        // enumeration; it logs without adding a cookie error.
        if (readCookie.SectionInfos[0].NumFrames == 0UL)
        {
            BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogView(2031,
                Severity.Error,
                $"{reader.BaseStream.Position}");
        }

        pcapngManager.Dispose();
    }

    /// <summary>
    /// Assembles a raw frame as it is returned by calling the "classic" GetRawFrame API or the new GetRawFrameEx with version parameter.
    /// This method does not care for the translation. 
    /// The representation is exactly the way it is taken from the PCAPNG file.
    /// </summary>
    private static unsafe byte[] AssembleRawFrame(byte[] packetData, int lengthOfData,
        EthernetApiFrameType frameType, uint flags, double timeStamp,
        double controllerTimestamp, uint reserved)
    {
        // The array holds the header struct followed directly by the packet bytes, so its length
        // is sizeof(EthernetApiRawFrameHeader) + lengthOfData.
        var rawFrame = new byte[sizeof(EthernetApiRawFrameHeader) + lengthOfData];
        // The header fields are written in place through a pointer into the pinned array, giving
        // the struct's in-memory layout byte for byte.
        fixed (byte* rawFrameHeader = rawFrame)
        {
            var rawFrameHeaderPtr = (EthernetApiRawFrameHeader*)rawFrameHeader;
            rawFrameHeaderPtr->FrameType = frameType;
            rawFrameHeaderPtr->Flags = flags;
            // convert from seconds to microseconds
            rawFrameHeaderPtr->Timestamp = (ulong)(timeStamp * 1000 * 1000);
            // convert from seconds to microseconds
            rawFrameHeaderPtr->ControllerTimestamp = (ulong)(controllerTimestamp * 1000 * 1000);
            // The microsecond conversions above truncate: 1.2345678 s becomes 1234567.
            rawFrameHeaderPtr->RawDataLength = (uint)lengthOfData;
            rawFrameHeaderPtr->Reserved = reserved;
        }

        // CopyTo throws if packetData does not fit after the header, so lengthOfData must be at
        // least packetData.Length; both callers pass exactly packetData.Length.
        packetData.CopyTo(rawFrame, sizeof(EthernetApiRawFrameHeader));
        return rawFrame;
    }

    /// <summary>
    /// Append check for write cookies: nothing is done for a missing file or for a CSV path, which
    /// the public CreateWriteCookie checks itself. Any other existing file is run through the CSV
    /// analyser and, only if that succeeds and append is set, version and bus type are compared;
    /// read failures become cookie errors.
    /// </summary>
    private static LogFileCookie CreateCanAppendToLogfileCookie(string srcFile, bool append,
        LogFileCookie cookie)
    {
        LogFileCookie appendCookie = new(srcFile);
        if (!File.Exists(srcFile))
        {
            return cookie;
        }

        if (CheckIsFileOfType(srcFile, LogFileConstants.FileExtensionCsv))
        {
            return cookie;
        }

        try
        {
            using StreamReader reader = new(cookie.LogFilePath, Encoding.UTF8);
            // appendCookie is filled from the file, and any mismatch error lands on cookie.
            if (LogFileAnalyser.AnalyseLogfileCSV(reader, appendCookie) && append)
            {
                CheckCsvVersionAndBusTypeMatches(ref cookie, appendCookie);
            }
        }
        catch (UnauthorizedAccessException ex)
        {
            cookie.AddErrorMessage(ex.Message, LogFileCookie.LogFileCookieErrorEnum.ACCESS_TO_LOGFILE_DENIED);
        }
        catch (Exception ex)
        {
            cookie.AddErrorMessage(ex.Message, LogFileCookie.LogFileCookieErrorEnum.COULD_NOT_READ_LOGFILE);
        }

        return cookie;
    }

    /// <summary>
    /// Derives the frame type from an interface block. Ethernet interfaces give EthernetFrame when
    /// a 32-bit FCS is declared and EthernetFrameWithoutFcs otherwise, also when no FCS length is
    /// given; every other link type gives LoopbackFrame. Returns true only for a non-Ethernet
    /// interface declaring a 32-bit FCS, which the EPB path uses to strip 4 bytes.
    /// </summary>
    private static bool GetFrameType(ref EthernetApiFrameType frameType, InterfaceDescriptionBlock interfaceDescriptionBlock)
    {
        var expectEthernetFramesWithFcs = false;
        if (interfaceDescriptionBlock.FCSLength.HasValue)
        {
            if (interfaceDescriptionBlock.LinkLayerType == LinkLayerTypeEthernet)
            {
                if (interfaceDescriptionBlock.FCSLength.GetValueOrDefault() == 32)
                {
                    frameType = EthernetApiFrameType.EthernetFrame;
                }
                else
                {
                    frameType = EthernetApiFrameType.EthernetFrameWithoutFcs;
                }
            }
            else
            {
                frameType = EthernetApiFrameType.LoopbackFrame;
                if (interfaceDescriptionBlock.FCSLength.GetValueOrDefault() == 32)
                {
                    expectEthernetFramesWithFcs = true;
                }
            }
        }
        else
        {
            if (interfaceDescriptionBlock.LinkLayerType == LinkLayerTypeEthernet)
            {
                frameType = EthernetApiFrameType.EthernetFrameWithoutFcs;
            }
            else
            {
                frameType = EthernetApiFrameType.LoopbackFrame;
            }
        }

        return expectEthernetFramesWithFcs;
    }

    /// <summary>
    /// Wraps Mf4Reader.ReadCanFrames in an iterator, so the reader is created on the first MoveNext
    /// and disposed, with its enumerator, when the enumeration finishes or the consumer disposes
    /// it.
    /// </summary>
    private static IEnumerable<IGenericLogFileLineContainer> LineIteratorMf4(LogFileCookie cookie)
    {
        using var mf4LogFileReader = new Mf4Reader(cookie, BusNavigatorServiceProvider.GetService<IErrorMessageService>());
        using var enumerator = mf4LogFileReader.ReadCanFrames().GetEnumerator();
        while (enumerator.MoveNext())
        {
            yield return enumerator.Current;
        }
    }

    /// <summary>
    /// Reads one window of characters at offset startPos, forwards (starting there) or backwards
    /// (ending there, clipped at 0), and adds each complete line to lines, keyed by the offset of
    /// its terminating '\n'. Text before the first '\n' is dropped because the window may start
    /// mid-line, and text after the last '\n' because that line may be cut; kept lines still end in
    /// their '\r'.
    /// </summary>
    public static long readLines(StreamReader sr, long startPos, bool fwd,
        SortedDictionary<long, string> lines, char[] buffer)
    {
        var charsToRead = 0L;
        var readStart = -1L;
        if (fwd)
        {
            charsToRead = buffer.Length;
            readStart = startPos;
        }
        else
        {
            // Example: backwards from 1000 with a 4096-char buffer reads 1000 chars from offset 0.
            charsToRead = Math.Min(buffer.Length, startPos);
            readStart = startPos - charsToRead;
        }

        sr.BaseStream.Seek(readStart, SeekOrigin.Begin);
        sr.DiscardBufferedData();
        var charsRead = sr.Read(buffer, 0, (int)charsToRead);
        var firstLineBreakFound = false;
        StringBuilder stringBuilder = new();
        for (var i = 0; i < charsRead; i++)
        {
            var c = buffer[i];
            if (c == '\n')
            {
                if (firstLineBreakFound)
                {
                    // Example: with readStart 5000, a '\n' at buffer index 120 stores its line
                    // under 5120. The key counts each char as one byte, so it matches the stream
                    // offset for single-byte text.
                    lines.Add(readStart + i, stringBuilder.ToString());
                }
                else
                {
                    firstLineBreakFound = true;
                }

                stringBuilder.Clear();
            }
            else if (firstLineBreakFound)
            {
                stringBuilder.Append(c);
            }
        }

        // readStart + charsToRead is the end of the requested window, even if fewer chars were
        // read.
        return readStart + charsToRead;
    }

    /// <summary>
    /// Reads one window of the section, starting at posOriginBegin and going forwards or backwards.
    /// Returns the application time of every valid data line, keyed by the stream position of the
    /// line's start. minT/maxT
    /// and minPos/maxPos are reset and then cover only the parsed lines. If nothing parses they
    /// stay at their MaxValue/MinValue start values.
    /// </summary>
    internal static SortedDictionary<long, double> GetTimeStamps(StreamReader sr, LogFileCookie cookie, int sectionIndex,
        bool fwd, long posOriginBegin, int bufferKiloBytes, ref double minT, ref double maxT, ref long minPos,
        ref long maxPos)
    {
        // The window runs from posOriginBegin to the section end going forward, and from the
        // section start to posOriginBegin going backward. Example: a section at byte 3 with
        // NumChars 100000 and origin 60000 gives 40003 forward and 59997 backward.
        var length = 0;
        if (fwd)
        {
            length = (int)(cookie.SectionInfos[sectionIndex].StartPosition +
                cookie.SectionInfos[sectionIndex].NumChars - (ulong)posOriginBegin);
        }
        else
        {
            length = (int)(posOriginBegin - (long)cookie.SectionInfos[sectionIndex].StartPosition);
        }

        // Then capped at bufferKiloBytes KiB (254 gives 260096 chars) and floored at 0, so an
        // origin outside the section gives an empty window and no time stamps.
        length = Math.Min(length, bufferKiloBytes * 1024);
        length = Math.Max(length, 0);
        ILogFileFrameTiming frameTiming = new LogFileFrameTiming();
        SortedDictionary<long, double> result =
            [];
        SortedDictionary<long, string> sortedDictionary = [];
        var buffer = new char[length];
        readLines(sr, posOriginBegin, fwd, sortedDictionary, buffer);
        minT = double.MaxValue;
        maxT = double.MinValue;
        minPos = long.MaxValue;
        maxPos = long.MinValue;
        foreach (var keyValuePair in sortedDictionary)
        {
            // Lines are screened with IsParseable first, so section headers and title lines never
            // reach ParseLine; of the rest, only lines parsing as Valid are kept.
            if (IsParseable(keyValuePair.Value, cookie.Version))
            {
                LogFileLineContainer destination = new();
                if (ParseLine(keyValuePair.Value, cookie, destination, frameTiming) == LogFileLineType.Valid)
                {
                    // The key is the position of the '\n' ending the line; the line starts its
                    // length before it.
                    var lineStart = keyValuePair.Key - keyValuePair.Value.Length;
                    // Example: a line of three characters plus its CR, whose '\n' is at 1004,
                    // starts at 1000; the CR kept by readLines makes the subtraction land on its
                    // first character.
                    result.Add(lineStart, destination.ApplicationTime);
                    minT = Math.Min(minT, destination.ApplicationTime);
                    maxT = Math.Max(maxT, destination.ApplicationTime);
                    minPos = Math.Min(minPos, lineStart);
                    maxPos = Math.Max(maxPos, lineStart);
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Moves the reader to the first line of a section whose application time is at or just before
    /// startApplicationTimeStamp. It reads at most two windows of about 254 KB; a window without a
    /// frame line falls back to a scan of the whole section.
    /// </summary>
    private static bool SetToSessionTimestamp(StreamReader sr, int sectionIndex,
        double startApplicationTimeStamp, LogFileCookie cookie)
    {
        // The reader only has to move when the start time falls after the section's first frame;
        // at or before it, this returns true without seeking.
        if (startApplicationTimeStamp <= cookie.SectionInfos[sectionIndex].FirstTimeStamp)
        {
            return true;
        }

        // A start after the last frame returns false. timestampTotalRange below is therefore
        // always positive, because equal first and last stamps are caught by one of these two
        // checks.
        if (startApplicationTimeStamp > cookie.SectionInfos[sectionIndex].LastTimeStamp)
        {
            return false;
        }

        if (cookie.SectionInfos[sectionIndex].NumFrames == 0UL)
        {
            return false;
        }

        var timestampTotalRange = (cookie.SectionInfos[sectionIndex].LastTimeStamp -
                                   cookie.SectionInfos[sectionIndex].FirstTimeStamp);
        var tFac = (startApplicationTimeStamp - cookie.SectionInfos[sectionIndex].FirstTimeStamp) /
                   timestampTotalRange;
        // Linear interpolation between the first and last stamp estimates where in the section the
        // start time lies. Example: stamps from 10 s to 110 s, start 60 s and NumChars 1000000
        // give tFac 0.5 and an offset of 500000 from the section start.
        var offset = (long)(cookie.SectionInfos[sectionIndex].NumChars * tFac);
        var maxT = -1.0;
        var minT = -1.0;
        var minPos = -1L;
        var maxPos = -1L;
        // From tFac 0.9 on, the first window is read backwards, since a forward window there would
        // be cut short at the section end.
        var forward = tFac < 0.9;
        var timeStamps =
            GetTimeStamps(sr, cookie, sectionIndex, forward, (long)cookie.SectionInfos[sectionIndex].StartPosition + offset,
                254, ref minT, ref maxT, ref minPos, ref maxPos);
        // A window without a frame line (a small section, or trailing event and statistic lines)
        // falls back to a scan of the whole section from its start.
        SortedDictionary<long, double> OrWholeSection(SortedDictionary<long, double> window) =>
            window.Count > 0
                ? window
                : GetTimeStamps(sr, cookie, sectionIndex, true, (long)cookie.SectionInfos[sectionIndex].StartPosition,
                    (int)(cookie.SectionInfos[sectionIndex].NumChars / 1024) + 1, ref minT, ref maxT, ref minPos, ref maxPos);
        timeStamps = OrWholeSection(timeStamps);

        if (timeStamps.Count == 0)
        {
            cookie.AddErrorMessage(Resource.CouldNotFindTheTimeStamp,
                LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);

            return false;
        }

        // The wanted time lies before the window, so a backward window follows. After a backward
        // first window the origin first moves back by the span of the lines found, maxPos -
        // minPos, so the new window ends about where the old one began; after a forward one it
        // reads the text just before the old origin.
        if (startApplicationTimeStamp < minT)
        {
            if (!forward)
            {
                offset -= maxPos - minPos;
            }

            timeStamps = GetTimeStamps(sr, cookie, sectionIndex, false,
                (long)cookie.SectionInfos[sectionIndex].StartPosition + offset, 254, ref minT, ref maxT, ref minPos,
                ref maxPos);
            timeStamps = OrWholeSection(timeStamps);

            if (timeStamps.Count == 0)
            {
                cookie.AddErrorMessage(Resource.CouldNotFindTheTimeStamp,
                    LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                return false;
            }
        }
        else if (startApplicationTimeStamp > maxT)
        {
            // Mirror case: the wanted time lies after the window, so a forward window follows;
            // after a forward first window the origin moves on by the span found, so the new
            // window starts about where the old one ended.
            if (forward)
            {
                offset += maxPos - minPos;
            }

            timeStamps = GetTimeStamps(sr, cookie, sectionIndex, true,
                (long)cookie.SectionInfos[sectionIndex].StartPosition + offset, 254, ref minT, ref maxT, ref minPos,
                ref maxPos);
            timeStamps = OrWholeSection(timeStamps);

            if (timeStamps.Count == 0)
            {
                cookie.AddErrorMessage(Resource.CouldNotFindTheTimeStamp,
                    LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                return false;
            }
        }

        // Picks the first line in file order whose time is no more than 0.1 below the start time;
        // if none qualifies, pos ends on the window's last line. Example: start 60.00 with lines
        // at 59.85, 59.95 and 60.02 picks 59.95.
        long pos = -1;
        var oldPos = false;
        foreach (var keyValuePair in timeStamps)
        {
            pos = keyValuePair.Key;
            if (startApplicationTimeStamp <= keyValuePair.Value + 0.1)
            {
                oldPos = true;
                break;
            }
        }

        // The stream is placed at the start of the chosen line, so it is the next line read.
        sr.BaseStream.Position = pos;
        // CurrentPosition gets the same stream offset as the reader, so LineIteratorCsv's per-line
        // counting continues from there.
        cookie.SectionInfos[sectionIndex].CurrentPosition = (ulong)pos;
        sr.DiscardBufferedData();
        _ = timeStamps[pos];
        return true;
    }
}
