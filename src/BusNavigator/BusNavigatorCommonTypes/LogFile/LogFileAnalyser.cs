/*
 * Reads the start of a bus log file and records what it finds on a LogFileCookie: format version,
 * bus type, section layout and, where possible, first and last timestamps. AnalyzeLogFile picks
 * one of four analysers by file extension (ASC, CSV, PCAPNG, MF4), opens the file in the form that
 * analyser needs and returns its result. Each analyser clears and refills the cookie's section
 * list and reports problems through cookie.AddErrorMessage, returning false on those that stop the
 * analysis. The CSV and ASC analysers move the reader's BaseStream many times and call
 * DiscardBufferedData after each move so that ReadLine reads from the new position. They pass the
 * timestamp searches to LogFileHelper.
 */
using System.IO;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;

using System;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Helper.LogFiles;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.MF4;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Properties;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using torneTec.BusNavigator.Internal;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    /// <summary>
    /// All members are static and the class holds no fields, so separate analyses share no state
    /// here; every result is written to the cookie that is passed in.
    /// </summary>
    public class LogFileAnalyser
    {
        /// <summary>
        /// analyse a logfile to collect some information about the logfile. 
        /// Furthermore, it checks whether the content corresponds to a supported BusNavigator logfile format.
        /// </summary>
        /// <param name="cookie">the LogFileCookie to analyse</param>
        /// <returns>true if the logfile was successfully analysed, otherwise false</returns>
        public static bool AnalyzeLogFile(LogFileCookie cookie)
        {
            var logFileExtension = Path.GetExtension(cookie.LogFilePath);
            // Path.GetExtension returns the extension with its leading dot, or an empty string
            // when the path has none. A null or extension-less path is thrown as an exception
            // rather than reported on the cookie.
            if (string.IsNullOrEmpty(logFileExtension))
            {
                throw new ArgumentException(Resource.UnsupportedFileExtension);
            }

            // An extension that matches none of the four branches leaves this false, and the
            // method returns without adding any message to the cookie.
            var analysedSuccessfully = false;

            // use indexer for NET-framework compatibility
            if (logFileExtension.Equals(LogFileFormatHelper.SupportedLogFileTypesDictionary[LogFileExtension.Asc].Extension ,  StringComparison.InvariantCultureIgnoreCase ))
            {
                // The ASC file is read as UTF-8 text. The reader is closed explicitly and then
                // disposed again by the using declaration when the block ends.
                using var logFileReader = new StreamReader(cookie.LogFilePath , Encoding.UTF8);
                analysedSuccessfully = AnalyseLogfileASC(logFileReader, cookie);
                logFileReader.Close();
            }
            else if (logFileExtension.Equals(LogFileFormatHelper.SupportedLogFileTypesDictionary[LogFileExtension.Csv].Extension , StringComparison.InvariantCultureIgnoreCase ))
            {
                // AnalyseLogfileCSV accepts only a reader whose CurrentEncoding is Encoding.UTF8,
                // so the encoding passed here is what lets that check pass.
                using var logFileReader = new StreamReader(cookie.LogFilePath  , Encoding.UTF8);
                analysedSuccessfully = AnalyseLogfileCSV(logFileReader, cookie);
                logFileReader.Close();
            }
            else if (logFileExtension.Equals(LogFileFormatHelper.SupportedLogFileTypesDictionary[LogFileExtension.PcapNg].Extension , StringComparison.InvariantCultureIgnoreCase ))
            {
                // PCAPNG is binary, so it is read through a FileStream that other readers may
                // share, wrapped in a BinaryReader. The PCAPNG analyser reads only integers, so
                // the encoding given here does not affect it.
                using var stream = new FileStream(cookie.LogFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                using var binaryReader = new BinaryReader(stream, new UTF8Encoding(false));
                analysedSuccessfully = AnalyseLogfilePCAPNG(binaryReader, cookie);
            }
            else if (logFileExtension.Equals(LogFileFormatHelper.SupportedLogFileTypesDictionary[LogFileExtension.Mf4].Extension , StringComparison.InvariantCultureIgnoreCase ))
            {
                // The error message service comes from the service provider. It is used both to
                // build the Mf4Reader and by the analyser to log MF4 failures. The reader is
                // disposed when the method returns.
                IErrorMessageService messageService = BusNavigatorServiceProvider.GetService<IErrorMessageService>();
                using var mf4Reader = new Mf4Reader(cookie, messageService);
                analysedSuccessfully = AnalyseLogfileMf4(messageService, mf4Reader ,cookie);
            }
            return analysedSuccessfully;
        }

        /// <summary>
        /// analyse a csv logfile
        /// </summary>
        /// <param name="sr"> the StreamReader containing the information of an selected logfile</param>
        /// <param name="cookie"> the LogFileCookie containing information about the logfile</param>
        /// <returns></returns>
        public static bool AnalyseLogfileCSV(StreamReader sr, LogFileCookie cookie)
        {
            //try catch to avoid bnv update stopping exceptions
            try
            {
                // A null reader is reported on the cookie as NULL_ARGUMENT instead of being
                // thrown. Everything below runs inside the try, so any exception ends in the catch
                // and the method returns false. Examples are a non-hex field in Convert.ToUInt64
                // or a line too short for the vData index used.
                if (sr == null)
                {
                    cookie.AddErrorMessage(Resource.StreamReaderIsNull, LogFileCookie.LogFileCookieErrorEnum.NULL_ARGUMENT);
                    return false;
                }

                if (sr.CurrentEncoding != Encoding.UTF8)
                {
                    cookie.AddErrorMessage(Resource.TheEncodingIsNotUtf8, LogFileCookie.LogFileCookieErrorEnum.INVALID_ENCODING);
                    return false;
                }

                // The cookie is reset before parsing: state ANALYSED, no sections, version UNKNOWN
                // and bus type CAN. Later failures add their error messages on top of this reset
                // state.
                cookie.State = LogFileCookie.LogFileCookieStateEnum.ANALYSED;
                cookie.SectionInfos.Clear();
                cookie.Version = LogFileVersion.UNKNOWN;
                cookie.BusType = LogFileBusType.CAN;

                // DiscardBufferedData is needed after every move of BaseStream. Without it the
                // StreamReader would return characters it buffered from the old position.
                sr.BaseStream.Position = 0;
                sr.DiscardBufferedData();
                // The first line is the section-info line of the first section. Its fields
                // alternate key and value, with keys at even indices and values at odd ones. A
                // valid line therefore has twice as many fields as its format's key array.
                var fLine = sr.ReadLine();
                if (fLine == null)
                {
                    cookie.AddErrorMessage(Resource.TheFileIsEmpty, LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                    return false;
                }

                var strSeperator = new[] { LogFileConstants.LogFileColSeparator };
                var vData = fLine.Split(strSeperator , StringSplitOptions.None);

                // The second line is compared verbatim with each format's header constant. Formats
                // that share a section-info layout can only be told apart by this line. A file
                // with a single line gets null here and matches no format.
                var secondLine = sr.ReadLine();
                var foundHeaderFormat = false;

                var doCheckAgain = true;
                // The body runs once, because doCheckAgain is cleared on entry. Checks run in the
                // order V1.0, V2.0, V3.0, CD37; the first match leaves by break. Reaching the end
                // of the body means nothing matched.
                while (doCheckAgain)
                {
                    doCheckAgain = false;
                    // V1.0.0
                    bool isV1ADR = string.Compare(secondLine, LogFileConstants.LogFileHeaderV10) == 0;
                    // V1.0 needs its own field count, its first key as the line's prefix and the
                    // V1.0 header line. Its bus type is always CAN.
                    if (vData.Length == LogFileConstants.LogFileSectionInfoV10.Length * 2 && (fLine.StartsWith(LogFileConstants.LogFileSectionInfoV10[0])) && isV1ADR)
                    {
                        cookie.Version = LogFileVersion.BNV_10;
                        cookie.BusType = LogFileBusType.CAN;
                        foundHeaderFormat = true;
                        break;
                    }


                    // V2.0.0
                    bool isV2ADR = string.Compare(secondLine, LogFileConstants.LogFileHeaderV20) == 0;
                    // V2.0 and V3.0 share field count and first key and differ only in the header
                    // line. The bus type is the value at index 3, which belongs to the second key.
                    // If the bus value is not CAN, LIN or CANFD, Version stays BNV_20 and the
                    // later checks still run.
                    if (vData.Length == LogFileConstants.LogFileSectionInfoV20V30.Length * 2 && (fLine.StartsWith(LogFileConstants.LogFileSectionInfoV20V30[0])) && isV2ADR)
                    {
                        cookie.Version = LogFileVersion.BNV_20;
                        // For V2.0 and V3.0 the bus type is in field 3.
                        if (vData[3] == "CAN") // CAN Bus Type
                        {
                            cookie.BusType = LogFileBusType.CAN;
                            foundHeaderFormat = true;
                            break;
                        }

                        if (vData[3] == "LIN") // LIN Bus Type
                        {
                            cookie.BusType = LogFileBusType.LIN;
                            foundHeaderFormat = true;
                            break;
                        }

                        if (vData[3].Equals("CANFD") ) // CANFD Bus Type
                        {
                            cookie.BusType = LogFileBusType.CANFD;
                            foundHeaderFormat = true;
                            break;
                        }
                    }


                    // V3.0.0
                    bool isCANV3ADR = string.Compare(secondLine, LogFileConstants.LogFileHeaderV30) == 0;
                    bool isLINV3ADR = string.Compare(secondLine, LogFileConstants.LinLogFileHeaderV30) == 0;
                    // V3.0 accepts either the CAN or the LIN header line. The bus type still comes
                    // from the value at index 3, not from which header matched.
                    if (vData.Length == LogFileConstants.LogFileSectionInfoV20V30.Length * 2 && fLine.StartsWith(LogFileConstants.LogFileSectionInfoV20V30[0]) && (isCANV3ADR || isLINV3ADR))
                    {
                        cookie.Version = LogFileVersion.BNV_30;
                        if (vData[3] == "CAN") // CAN Bus Type
                        {
                            cookie.BusType = LogFileBusType.CAN;
                            foundHeaderFormat = true;
                            break;
                        }

                        if (vData[3] == "LIN") // LIN Bus Type
                        {
                            cookie.BusType = LogFileBusType.LIN;
                            foundHeaderFormat = true;
                            break;
                        }

                        if (vData[3].Equals("CANFD")) // CANFD Bus Type
                        {
                            cookie.BusType = LogFileBusType.CANFD;
                            foundHeaderFormat = true;
                            break;
                        }
                    }

                    // Format 3.7
                    if (vData.Length == LogFileConstants.LogFileSectionInfoCD37.Length * 2 && fLine.StartsWith(LogFileConstants.LogFileSectionInfoCD37[0]) && string.Compare(secondLine, LogFileConstants.LogFileHeaderV10) == 0)
                    {
                        // CD37 uses the same header line as V1.0 and is recognised by its own
                        // field count and first key. Its bus type is the first value, at index 1.
                        cookie.Version = LogFileVersion.BNV_CD_37;
                        if (vData[1] == "CAN") // CAN Bus Type
                        {
                            cookie.BusType = LogFileBusType.CAN;
                            foundHeaderFormat = true;
                            break;
                        }

                        if (vData[1] == "LIN") // LIN Bus Type
                        {
                            cookie.BusType = LogFileBusType.LIN;
                            foundHeaderFormat = true;
                            break;
                        }

                        if (vData[1].Equals("CANFD")) // CANFD Bus Type
                        {
                            cookie.BusType = LogFileBusType.CANFD;
                            foundHeaderFormat = true;
                            break;
                        }
                    }
                }

                if (!foundHeaderFormat)
                {
                    cookie.AddErrorMessage(Resource.UnknownHeaderFormat, LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                    return false;
                }

                sr.BaseStream.Position = 0;
                sr.DiscardBufferedData();
                // Seeking to the end returns the file length in bytes, which is kept as the limit
                // for the section walk below.
                long streamLength = sr.BaseStream.Seek(0, SeekOrigin.End);
                // Skip first 3 bytes (BOM) - UTF-8 byte order mark.
                long position = sr.BaseStream.Seek(3, SeekOrigin.Begin);
                int sectionAmount = 0;
                // Each section starts with its own section-info line. The loop reads that line at
                // position, stores the section, then moves position forward by the section length
                // read from it. This lands on the next section's info line.
                while (!sr.EndOfStream)
                {
                    // sectionAmount counts every info line read. A line that fits no layout leaves
                    // sectionLength at 0 and returns false below. So on success this count equals
                    // the number of sections stored.
                    sectionAmount++;
                    ulong sectionLength = 0;
                    ulong numFrames = 0;
                    string date = "---";
                    string time = "---";

                    var sLine = sr.ReadLine();
                    strSeperator[0] = LogFileConstants.LogFileColSeparator;
                    vData = sLine.Split(strSeperator , StringSplitOptions.None);

                    // Only the layout of the version detected above is accepted. A line with any
                    // other field count falls through all four branches and is reported as
                    // unrecognised below.
                    if (LogFileVersion.BNV_10 == cookie.Version &&
                        vData.Length == LogFileConstants.LogFileSectionInfoV10.Length * 2)
                    {
                        if (LogFileConstants.LogFileSectionInfoV10[0] != vData[0])
                        {
                            cookie.AddErrorMessage(String.Format(Resource.ExpectedVHeaderFormat, 10), LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                            return false;
                        }

                        // Values are hexadecimal, so "1F4" gives 500. Indices 1 and 3 are the
                        // values of the first two keys, and 5 and 7 are date and time. The section
                        // index is sectionAmount - 1, so the first section is 0. The stored offset
                        // is the byte position of the section's info line.
                        numFrames = Convert.ToUInt64(vData[1] , 16);
                        sectionLength = Convert.ToUInt64(vData[3] , 16);
                        date = vData[5];
                        time = vData[7];

                        cookie.SetSectionInfo(new LogFileSectionInfo(sectionAmount - 1, LogFileVersion.BNV_10, cookie.BusType, numFrames, sectionLength, (ulong)position, date, time, -1, -1));
                    }
                    else if (LogFileVersion.BNV_20 == cookie.Version && vData.Length == LogFileConstants.LogFileSectionInfoV20V30.Length * 2)
                    {
                        if (LogFileConstants.LogFileSectionInfoV20V30[0] != vData[0])
                        {
                            cookie.AddErrorMessage(String.Format(Resource.ExpectedVHeaderFormat, 20), LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                            return false;
                        }
                        
                        // V2.0 has two more key/value pairs in front, so frames and length sit at
                        // indices 5 and 7, and date and time at 9 and 11.
                        numFrames = Convert.ToUInt64(vData[5] , 16);
                        sectionLength = Convert.ToUInt64(vData[7] , 16);
                        date = vData[9];
                        time = vData[11];

                        cookie.SetSectionInfo(new LogFileSectionInfo(sectionAmount - 1, LogFileVersion.BNV_20, cookie.BusType, numFrames, sectionLength, (ulong)position, date, time, -1, -1));
                    }
                    else if (LogFileVersion.BNV_CD_37 == cookie.Version && vData.Length == LogFileConstants.LogFileSectionInfoCD37.Length * 2)
                    {
                        if (LogFileConstants.LogFileSectionInfoCD37[0] != vData[0])
                        {
                            cookie.AddErrorMessage(String.Format(Resource.ExpectedVHeaderFormat, 15), LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                            return false;
                        }

                        // CD37 has one leading pair, the bus type, so its values sit at indices 3,
                        // 5, 7 and 9.
                        numFrames = Convert.ToUInt64(vData[3], 16);
                        sectionLength = Convert.ToUInt64(vData[5], 16);
                        date = vData[7];
                        time = vData[9];

                        cookie.SetSectionInfo(new LogFileSectionInfo(sectionAmount - 1, LogFileVersion.BNV_CD_37, cookie.BusType, numFrames, sectionLength, (ulong)position, date, time, -1, -1));
                    }
                    else if (LogFileVersion.BNV_30 == cookie.Version && vData.Length == LogFileConstants.LogFileSectionInfoV20V30.Length * 2)
                    {
                        if (LogFileConstants.LogFileSectionInfoV20V30[0] != vData[0])
                        {
                            cookie.AddErrorMessage(String.Format(Resource.ExpectedVHeaderFormat, 30), LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                            return false;
                        }
                        
                        // V3.0 reads the same indices as V2.0 and differs only in the version
                        // stored with the section.
                        numFrames = Convert.ToUInt64(vData[5] , 16);
                        sectionLength = Convert.ToUInt64(vData[7] , 16);
                        date = vData[9];
                        time = vData[11];

                        cookie.SetSectionInfo(new LogFileSectionInfo(sectionAmount - 1, LogFileVersion.BNV_30, cookie.BusType, numFrames, sectionLength, (ulong)position, date, time, -1, -1));
                    }

                    // Worked example: a 1000-byte file whose first info line is at 3 with length
                    // 500 gives 503, which is below 1000, so the next line is read at 503. If that
                    // section's length is 497, 503 + 497 = 1000 reaches the end, and the walk
                    // stops with two sections.
                    if (sectionLength > 0)
                    {
                        long tmp = position + (long)sectionLength;
                        if (streamLength <= tmp)
                        {
                            break;
                        }

                        position += (long)sectionLength;
                        sr.BaseStream.Position = position;
                        sr.DiscardBufferedData();
                    }
                    else
                    {
                        // A zero length comes either from a zero length field or from a line that
                        // matched no layout. Both stop the analysis, because position could not
                        // advance.
                        cookie.AddErrorMessage(Resource.LogfileLoadUnrecognizedLogformat, LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                        return false;
                    }
                }

                // Timestamps are read only after all sections are stored. Sections with no frames
                // are skipped and keep their defaults. Failures in this pass and the next only add
                // INTERNAL_ERROR messages, and the method still returns true.
                for (int i = 0; i < sectionAmount; ++i)
                {
                    if (cookie.SectionInfos[i].NumFrames <= 0)
                    {
                        continue;
                    }

                    if (LogFileHelper.SetToSessionData(sr, i, cookie))
                    {
                        double maxTime = -1;
                        double minTime = -1;
                        long minPos = -1;
                        long maxPos = -1;

                        // The first timestamp is searched from two bytes before the section's data
                        // position, looking at up to 32 entries. Only minTime is taken from the
                        // result.
                        if (LogFileHelper.GetTimeStamps(sr, cookie, i, true, (long)cookie.SectionInfos[i].CurrentPosition - 2, 32, ref minTime, ref maxTime, ref minPos, ref maxPos).Count > 0)
                        {
                            cookie.SectionInfos[i].FirstTimeStamp = minTime;
                        }
                        else
                        {

                            cookie.AddErrorMessage(string.Format(Resource.SetToSessionDataFailedToReadFirstTimeStampForIndex, i), LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                        }
                    }
                    else
                    {
                        // A failed positioning is reported with the helper's name and the section
                        // index, and no timestamp search runs for that section.
                        cookie.AddErrorMessage(string.Format(Resource.FailedForIndex, nameof(LogFileHelper.SetToSessionData), i), LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                    }
                }

                // This pass is separate from the first one, so every first timestamp is collected
                // before any last-timestamp search moves the reader.
                for (int sectionIndex = 0; sectionIndex < sectionAmount; ++sectionIndex)
                {
                    if (cookie.SectionInfos[sectionIndex].NumFrames <= 0)
                    {
                        continue;
                    }
                    if (LogFileHelper.SetToSessionEnd(sr, sectionIndex, cookie))
                    {
                        double maxTime = -1;
                        double minTime = -1;
                        long minPos = -1;
                        long maxPos = -1;
                        // The last timestamp is searched from two bytes after the section end
                        // position, and only maxTime is taken from the result.
                        if (LogFileHelper.GetTimeStamps(sr, cookie, sectionIndex, false, (long)cookie.SectionInfos[sectionIndex].CurrentPosition + 2, 32, ref minTime, ref maxTime, ref minPos, ref maxPos).Count > 0)
                        {
                            cookie.SectionInfos[sectionIndex].LastTimeStamp = maxTime;
                        }
                        else
                        {
                            cookie.AddErrorMessage(string.Format(Resource.SetToSessionDataCouldNotReadLastTimeStampForTheFollowingIndex, sectionIndex), LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                        }
                    }
                    else
                    {
                        cookie.AddErrorMessage(string.Format(Resource.FailedForIndex, nameof(LogFileHelper.SetToSessionEnd), sectionIndex), LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                    }
                }

                // A cookie already in ERROR state stays so; any other state is set back to
                // ANALYSED.
                if (cookie.State != LogFileCookie.LogFileCookieStateEnum.ERROR)
                {
                    cookie.State = LogFileCookie.LogFileCookieStateEnum.ANALYSED;
                }

                return true;
            }
            catch (Exception e)
            {
                // The exception becomes an INTERNAL_ERROR carrying its message. Sections stored
                // before the failure stay on the cookie.
                cookie.AddErrorMessage("Exception occurred: " + e.Message, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                return false;
            }
        }

        /// <summary>
        /// analyse a asc logfile
        /// </summary>
        /// <param name="sr"> the StreamReader containing the information of an selected logfile</param>
        /// <param name="cookie"> the LogFileCookie containing information about the logfile</param>
        /// <returns></returns>
        [SuppressMessage("Style", "IDE0057:Use range operator", Justification = "Not Supported[NetFramework]")]
        public static bool AnalyseLogfileASC(StreamReader sr, LogFileCookie cookie)
        {
            // Unlike the CSV analyser this method has no try block, so exceptions from reading or
            // parsing reach the caller.
            if (sr == null)
            {
                cookie.AddErrorMessage(Resource.StreamReaderIsNull, LogFileCookie.LogFileCookieErrorEnum.NULL_ARGUMENT);
                return false;
            }

            // Only state and sections are reset here. Version and bus type keep any earlier values
            // until they are set below.
            cookie.State = LogFileCookie.LogFileCookieStateEnum.ANALYSED;
            cookie.SectionInfos.Clear();

            ulong sectionLength = 0;
            ulong numFrames = 0;
            string date = "---";
            string time = "---";
            double startTime = -1;
            double endTime = -1;

            sr.BaseStream.Position = 0;
            sr.DiscardBufferedData();

            var line = 0;
            bool isHex = false;
            bool isAbsolute = false;
            bool isBaseDefined = false;

            while (!sr.EndOfStream)
            {
                var s = sr.ReadLine();
                line++;
                // A first line containing "date" and no "//" is kept whole in time, and date is
                // set to empty. Otherwise both keep "---". The line counter counts from the top of
                // the file.
                if (1 == line && s != null && s.Contains("date") && !s.Contains("//"))
                {
                    time = s;
                    date = string.Empty;
                }

                if (s != null && s.Contains("base") && !s.Contains("//"))
                {
                    // Runs of spaces collapse to one before splitting. For example, "base hex
                    // timestamps absolute" gives base, hex, timestamps, absolute, meaning hex base
                    // and absolute timestamps. A line that contains "base" but defines neither hex
                    // nor dec is ignored, and the scan goes on.
                    var tokens = Regex.Replace(s, "[ ]{2,}", " ").Trim().Split(' ');
                    if (tokens.Length >= 2)
                    {
                        if (tokens[0] == "base" && tokens[1] == "hex")
                        {
                            isHex = true;
                            isBaseDefined = true;
                        }
                        else if (tokens[0] == "base" && tokens[1] == "dec")
                        {
                            isHex = false;
                            isBaseDefined = true;
                        }
                    }

                    // isAbsolute starts false, so a base line without a timestamps part is treated
                    // as relative and rejected below.
                    if (tokens.Length >= 4)
                    {
                        if (tokens[2] == "timestamps" && tokens[3] == "absolute")
                        {
                            isAbsolute = true;
                        }
                        else if (tokens[2] == "timestamps" && tokens[3] == "relative")
                        {
                            isAbsolute = false;
                        }
                    }

                    if (isBaseDefined)
                    {
                        // The header scan stops at the base line, so the frame search continues
                        // from the line after it; the version comment is taken from the two lines
                        // after the base line there.
                        break;
                    }
                }
            }

            // Without a defining base line the first loop has read the whole file, and the method
            // stops here.
            if (!isBaseDefined)
            {
                cookie.AddErrorMessage(Resource.CouldNotFindTheBaseKeyword, LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                return false;
            }

            if (!isAbsolute)
            {
                cookie.AddErrorMessage(Resource.RelativeTimestampsAreNotSupported, LogFileCookie.LogFileCookieErrorEnum.NO_READ_FOR_LOGFILEVERSION);
                return false;
            }

            // Both accepted versions use absolute time. Only the number base decides which version
            // is stored.
            if (isHex)
            {
                cookie.Version = LogFileVersion.ASC_HEX_BASED_ABS_TIME;
            }
            else
            {
                cookie.Version = LogFileVersion.ASC_DEC_BASED_ABS_TIME;
            }

            var timing = new LogFileFrameTiming();
            var lineContainer = new LogFileLineContainer();
            bool isMessageFound = false;
            var linesAfterBase = 0;
            // The frame search goes on from where the header scan stopped. It ends at the first
            // line that parses as a valid frame, taking that line's application time as the start
            // time.
            while (!sr.EndOfStream)
            {
                var s = sr.ReadLine();
                // linesAfterBase grows with every line read, so only the first two lines after the
                // base line are checked for the version comment. "// version 7.0.0" gives Version
                // 7.0.0; text that System.Version cannot parse gives 0.0.0.
                if (linesAfterBase++ < 2 && s.Trim().Contains("// version "))
                {
                    try
                    {
                        cookie.AscFileVersion = new System.Version(s.Trim().Replace("// version ", string.Empty));
                    }
                    catch (Exception)
                    {
                        cookie.AscFileVersion = new System.Version(0, 0, 0);
                    }
                }

                //trims the leading whitspaces to avoid the splitting of "empty" words
                var trimmedLine = Regex.Replace(s, "[ ]{2,}", " ").Trim();
                var aTokens = trimmedLine.Split(' ');
                // A frame line needs more than four tokens, with the direction Rx or Tx at index
                // 3.
                if (aTokens.Length > 4)
                {
                    if (!trimmedLine.Contains("//"))
                    {
                        // The kind is chosen in order: a line containing "checksum" is LIN, a
                        // fifth token "d" is CAN, and a second token "CANFD" is CAN FD. The bus
                        // type is written to the cookie before ParseLine. It stays set even when
                        // the line is not valid and the search moves on.
                        if (aTokens[3].Equals("Rx") || aTokens[3].Equals("Tx"))
                        {
                            if (s.Contains("checksum"))
                            {
                                cookie.BusType = LogFileBusType.LIN;
                                var lineType = LogFileHelper.ParseLine(s, cookie, lineContainer, timing);
                                if (lineType == LogFileLineType.Valid)
                                {
                                    startTime = lineContainer.ApplicationTime;
                                    isMessageFound = true;
                                    break;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else if (aTokens[4].Equals("d"))
                            {
                                cookie.BusType = LogFileBusType.CAN;
                                var lineType = LogFileHelper.ParseLine(s, cookie, lineContainer, timing);
                                if (lineType == LogFileLineType.Valid)
                                {
                                    startTime = lineContainer.ApplicationTime;
                                    isMessageFound = true;
                                    break;
                                }
                                else
                                {
                                    continue;
                                }
                            }

                            else if (aTokens[1].Equals("CANFD") ) // CANFD Bus Type
                            {
                                cookie.BusType = LogFileBusType.CANFD;
                                var lineType = LogFileHelper.ParseLine(s, cookie, lineContainer, timing);
                                if (lineType == LogFileLineType.Valid)
                                {
                                    startTime = lineContainer.ApplicationTime;
                                    isMessageFound = true;
                                    break;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                // An Rx or Tx line of no known kind is skipped. The continue also
                                // skips the status checks below.
                                continue;
                            }
                        }
                    }

                    // Status lines set a start time but do not end the search, so a later valid
                    // frame overwrites startTime. These checks also see lines containing "//",
                    // because only the Rx/Tx check is guarded against them. TryParse leaves 0 when
                    // the token is not a number.
                    if (trimmedLine.Contains("CAN Bus Status"))
                    {
                        double.TryParse(aTokens[1], NumberStyles.Float, CultureInfo.InvariantCulture, out startTime);
                        isMessageFound = true;
                    }
                    else if (aTokens[1].Equals("CAN") && aTokens[3].Contains("Status:"))
                    {
                        // In this layout the time is the first token, while in "CAN Bus Status"
                        // lines it is the second.
                        double.TryParse(aTokens[0], NumberStyles.Float, CultureInfo.InvariantCulture, out startTime);
                        isMessageFound = true;
                    }
                    else if (aTokens[1].Equals("Fr"))
                    {
                        // FlexRay frames cannot be read: the file is reported as not supported.
                        cookie.BusType = LogFileBusType.FlexRay;
                        cookie.AddErrorMessage(Resource.LogfileLoadUnrecognizedLogformat, LogFileCookie.LogFileCookieErrorEnum.BUSSYSTEM_MISMATCH);
                        return false;
                    }
                }
            }

            // The end position is the file length in bytes, and it becomes the length of the
            // single section.
            sr.BaseStream.Seek(0, SeekOrigin.End);
            sr.DiscardBufferedData();
            sectionLength = (ulong)sr.BaseStream.Position;

            switch (cookie.BusType)
            {
                case LogFileBusType.CAN:
                case LogFileBusType.CANFD:
                    // The frame count is an estimate from the file size, not a count. A 50000-byte
                    // file gives 850 for CAN or CAN FD and 1000 for LIN, truncated by the cast.
                    // Any other bus type leaves it at 0.
                    numFrames = (ulong)(sectionLength * 0.017);
                    break;
                case LogFileBusType.LIN:
                    numFrames = (ulong)(sectionLength * 0.020);
                    break;
            }

            // Compute the last time stamp!! The window ends at the end of the file, so it holds the
            // line end of the last line.
            sr.BaseStream.Seek(0, SeekOrigin.End);
            sr.DiscardBufferedData();

            // The whole file is one section, index 0, at offset 0. startTime is -1 when nothing
            // was found, and endTime is still -1 at this point.
            var newLogFileSectionInfo = new LogFileSectionInfo(0, cookie.Version, cookie.BusType, numFrames, sectionLength, 0, date, time, startTime, endTime);
            cookie.SetSectionInfo(newLogFileSectionInfo);

            // When neither a frame nor a status line was found, no last timestamp is searched. The
            // section keeps -1, and the method still returns true.
            if (isMessageFound)
            {
                double maxTime = -1;
                double minTime = -1;
                long minPos = -1;
                long maxPos = -1;
                // The search starts at the end-of-file position with the same false flag as the
                // CSV last-timestamp search and up to 32 entries. Only maxTime is used.
                if (LogFileHelper.GetTimeStamps(sr, cookie, 0, false, sr.BaseStream.Position, 32, ref minTime, ref maxTime, ref minPos, ref maxPos).Count > 0)
                {
                    endTime = maxTime;
                    newLogFileSectionInfo.LastTimeStamp = maxTime;
                }
                else
                {
                    cookie.AddErrorMessage("failed to read LastTimeStamp", LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                }

                // Get the first time stamp!!
                sr.BaseStream.Position = 0;
                sr.DiscardBufferedData();
                for (int i = 0; i < 3; ++i)
                {
                    sr.ReadLine();
                }
            }

            return true;
        }
        /// <summary>
        /// analyse a pcapng logfile
        /// </summary>
        /// <param name="br"> the BinaryReader containing the information of an selected logfile</param>
        /// <param name="cookie"> the LogFileCookie containing information about the logfile</param>
        /// <returns></returns>
        public static bool AnalyseLogfilePCAPNG(BinaryReader br, LogFileCookie cookie)
        {
            // A null reader is reported twice: on the cookie and, with the file path, in the error
            // message service log.
            if (br == null)
            {
                cookie.AddErrorMessage(Resource.StreamReaderIsNull, LogFileCookie.LogFileCookieErrorEnum.NULL_ARGUMENT);
                var errorMessageService = BusNavigatorServiceProvider.GetService<IErrorMessageService>();
                errorMessageService.AddToLogFile(2037, Severity.INFO, $"{cookie.LogFilePath}");
                return false;
            }

            cookie.State = LogFileCookie.LogFileCookieStateEnum.ANALYSED;
            cookie.SectionInfos.Clear();

            // The single Ethernet section is added before any header check. It stays on the cookie
            // even when a check below fails and false is returned.
            cookie.SectionInfos.Add(0, new LogFileSectionInfo(0, LogFileVersion.PCAPNG_10, LogFileBusType.Ethernet, 5, 5, 0, "0", "0", 0, 1));

            // The reads follow the pcapng Section Header Block layout: block type, block total
            // length, byte-order magic, then 16-bit major and minor version. BinaryReader reads
            // little-endian, so a file stored in the other byte order yields a magic that does not
            // match and is rejected.
            var header = br.ReadInt32();
            if (header != (int)PCAPNG.Definitions.PcapngBlockType.SectionHeaderBlock) // is not PCAPNG SHB (Section Header Block)
            {
                cookie.AddErrorMessage(Resource.TheFileDoesNotStartWithCorrectSectionHeader, LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                var errorMessageService = BusNavigatorServiceProvider.GetService<IErrorMessageService>();
                errorMessageService.AddToLogFile(2043, Severity.INFO, $"{cookie.LogFilePath}");
                return false;
            }

            // The block length is read only to move the reader past that field.
            var blockLength = br.ReadInt32();

            var marker = br.ReadInt32();
            if (marker != PCAPNG.Definitions.ByteOrderMagic) // is not pcapng marker
            {
                cookie.AddErrorMessage(Resource.TheFileDoesNotContainTheByteOrderMarkInTheCorrectPosition, LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT);
                var errorMessageService = BusNavigatorServiceProvider.GetService<IErrorMessageService>();
                errorMessageService.AddToLogFile(2039, Severity.INFO, $"{cookie.LogFilePath}");
                return false;
            }

            var majorVersion = br.ReadInt16();
            // Major and minor version must each equal the expected value exactly. The log entry
            // then carries the version that was read instead of the path.
            if (majorVersion != PCAPNG.Definitions.PcapNgMajorVersion)
            {
                cookie.AddErrorMessage(String.Format(Resource.UnsupportedPcapngVersion, "major"), LogFileCookie.LogFileCookieErrorEnum.NO_READ_FOR_LOGFILEVERSION);
                var errorMessageService = BusNavigatorServiceProvider.GetService<IErrorMessageService>();
                errorMessageService.AddToLogFile(2040, Severity.INFO, $"{majorVersion.ToString()}");
                return false;
            }

            var minorVersion = br.ReadInt16();
            if (minorVersion != PCAPNG.Definitions.PcapNgMinorVersion)
            {
                cookie.AddErrorMessage(String.Format(Resource.UnsupportedPcapngVersion, "minor"), LogFileCookie.LogFileCookieErrorEnum.NO_READ_FOR_LOGFILEVERSION);
                var errorMessageService = BusNavigatorServiceProvider.GetService<IErrorMessageService>();
                errorMessageService.AddToLogFile(2041, Severity.INFO, $"{minorVersion.ToString()}");
                return false;
            }

            // Bus type and version are set only after every check passes. The reader is left just
            // after the minor version field.
            cookie.BusType = LogFileBusType.Ethernet;
            cookie.Version = LogFileVersion.PCAPNG_10;

            return true;
        }

        /// <summary>
        /// Analyses the provided Mf4 file. Only parses the minimal information for our analysis
        /// </summary>
        /// <param name="messageService">messageService</param>
        /// <param name="mf4Reader">reader of the Mf4 file</param>
        /// <param name="cookie">log file cookie</param>
        /// <returns>true a successfull file analysis has been performed</returns>
        public static bool AnalyseLogfileMf4(IErrorMessageService messageService, IMf4Reader mf4Reader, LogFileCookie cookie)
        {
            // When the reader reports the file as unsupported, its last error code picks the
            // message. Codes from 1 to 15840 are described by MF4Access.GetErrorDescription and
            // logged with the code and the path. Each listed 0x0FFFFFFx code has its own cookie
            // error and log entry, and each of these cases returns false.
            if (!mf4Reader.IsFileSupported())
            {
                var code = mf4Reader.GetLastErrorCode();
                if (code > 0 && code < 15841UL)
                {
                    var errorMessage = MF4Access.MF4Access.GetErrorDescription(code);
                    cookie.AddErrorMessage(Resource.Mf4OperatingSystemError, LogFileCookie.LogFileCookieErrorEnum.MF4_OPERATING_SYSTEM_ERROR);
                    // A null path is logged as empty text.
                    messageService.AddToLogFile(2083, Severity.ERROR, (cookie.LogFilePath ?? ""), code.ToString(), errorMessage);
                    return false;
                }
                if (code == 0x0FFFFFFDUL)
                {
                    cookie.AddErrorMessage(Resource.InconsistentMf4File, LogFileCookie.LogFileCookieErrorEnum.MF4_INCONSISTENT);
                    messageService.AddToLogFile(2080, Severity.WARNING, (cookie.LogFilePath ?? ""));
                    return false;
                }
                if (code == 0x0FFFFFFCUL)
                {
                    cookie.AddErrorMessage(Resource.NonFinalizedMf4File, LogFileCookie.LogFileCookieErrorEnum.MF4_NOT_FINALIZED);
                    messageService.AddToLogFile(2081, Severity.WARNING, (cookie.LogFilePath ?? ""));
                    return false;
                }
                if (code == 0x0FFFFFFBUL)
                {
                    cookie.AddErrorMessage(Resource.NotSortedMf4FileError, LogFileCookie.LogFileCookieErrorEnum.MF4_NOT_SORTED);
                    messageService.AddToLogFile(2082, Severity.WARNING, (cookie.LogFilePath ?? ""));
                    return false;
                }
                if (code == 0x0FFFFFF9UL)
                {
                    cookie.AddErrorMessage(Resource.Mf4BusTypeError, LogFileCookie.LogFileCookieErrorEnum.MF4_BUS_TYPE_ERROR);
                    messageService.AddToLogFile(2085, Severity.ERROR, (cookie.LogFilePath ?? ""));
                    return false;
                }
                if (code == 0x0FFFFFFAUL)
                {
                    cookie.AddErrorMessage(Resource.Mf4RequiredChannelsMissing, LogFileCookie.LogFileCookieErrorEnum.MF4_REQUIRED_CHANNELS_MISSING);
                    messageService.AddToLogFile(2086, Severity.ERROR, (cookie.LogFilePath ?? ""));
                    return false;
                }
            }

            // MF4 files do not have a BusType Channel. As CAN is the only supported BusType all frames are treated as their corresponding BusTypes
            cookie.BusType = LogFileBusType.CAN;
            // The reader is given the cookie after the CAN default is set. The section entry below
            // is still created with LogFileBusType.CAN, whatever bus type the cookie ends up with.
            mf4Reader.DetermineAndSetCookieBusTypeAndHasCanFdProperties(cookie);
            // Sections are cleared only on this success path, so a rejected file leaves the
            // cookie's earlier sections and state in place.
            cookie.SectionInfos.Clear();
            cookie.SectionInfos.Add(0, new LogFileSectionInfo(0, LogFileVersion.MF4_10, LogFileBusType.CAN, 0, 0, 0, "0", "0", 0, 1));
            cookie.Version = LogFileVersion.MF4_10;
            // State is set to ANALYSED only at the end here, whereas the other analysers set it
            // before parsing.
            cookie.State = LogFileCookie.LogFileCookieStateEnum.ANALYSED;
            return true;
        }
    }
}
