using torneTec.BusNavigator.BusNavigatorCommonTypes.Properties;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    /// <summary>
    /// Writes log headers and later overwrites their two fixed-width count fields in place; the
    /// update for a version must rebuild the same section header its append wrote.
    /// </summary>
    internal class HeaderBuilder
    {
        /// <summary>
        /// Appends a header to an existing asc (hex based or dec based with absolute timestamps)
        /// </summary>
        /// <param name="sw">StreamWriter object</param>
        public static void AppendHeaderAsc(StreamWriter sw, LogFileCookie cookie)
        {
            if (sw == null)
            {
                // Failures are reported through the cookie rather than thrown, so callers must
                // check it.
                cookie.AddErrorMessage(Resource.StreamWriterIsNull, LogFileCookie.LogFileCookieErrorEnum.NULL_ARGUMENT);
                return;
            }

            // Only the two absolute-timestamp ASC variants have a header layout here; other
            // versions are reported on the cookie and nothing is written.
            if ((cookie.Version != LogFileVersion.ASC_HEX_BASED_ABS_TIME) && (cookie.Version != LogFileVersion.ASC_DEC_BASED_ABS_TIME))
            {
                cookie.AddErrorMessage(Resource.UnsupportedVersion, LogFileCookie.LogFileCookieErrorEnum.NO_WRITE_FOR_LOGFILEVERSION);
                return;
            }

            // Write the header:
            DateTime now = DateTime.UtcNow;

            // These casts assume the ASC enums follow the numbering of DayOfWeek (Sunday is 0) and
            // of months (January is 1).
            DayOfWeekForASC dayOfWeek = (DayOfWeekForASC)now.DayOfWeek;
            MonthForASC month = (MonthForASC)now.Month;
            int day = now.Day;
            // UTC is used, so the header time can differ from local wall-clock time.
            int hour = now.TimeOfDay.Hours;
            int minute = now.TimeOfDay.Minutes;
            int second = now.TimeOfDay.Seconds;
            int year = now.Year;

            // Invariant formatting keeps digits independent of the machine culture; fields are not
            // zero-padded, e.g. "date Mon Mar 4 9:5:7 2024" style.
            string dateHeader = "date " + dayOfWeek.ToString() + " " + month.ToString() + " " + day.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + " " +
                                        hour.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + ":" + minute.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + ":" + second.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) +
                                        " " + year.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            sw.WriteLine(dateHeader);

            if (cookie.Version == LogFileVersion.ASC_HEX_BASED_ABS_TIME)
            {
                sw.WriteLine("base hex  timestamps absolute");
                sw.WriteLine("no internal events logged");
            }
            else if (cookie.Version == LogFileVersion.ASC_DEC_BASED_ABS_TIME)
            {
                sw.WriteLine("base dec  timestamps absolute");
                sw.WriteLine("no internal events logged");
            }

            // LIN traces get an extra version comment line after the base lines.
            if (cookie.BusType == LogFileBusType.LIN) 
            {
                sw.WriteLine("// version 8.2.0");
            }

            // The state only advances after every header line was written.
            cookie.State = LogFileCookie.LogFileCookieStateEnum.HEADER_ADDED;
            return;
        }

        /// <summary>
        /// Appends a BusNavigator log file V1.0 header
        /// </summary>
        /// <param name="sw">StreamWriter object</param>
        public static void AppendHeaderV10(StreamWriter sw, LogFileCookie cookie)
        {
            // Only UTF-8 writers are handled, because the patch offsets assume one byte per header
            // character and a 3-byte byte order mark.
            if ((sw == null) || (sw.Encoding != (System.Text.Encoding.UTF8)))
                return;

            // The header start is recorded so the later update can find its fields by offset from
            // it, even when appended after earlier data.
            cookie.HeaderStreamPos = sw.BaseStream.Seek(0, SeekOrigin.End);
            cookie.Version = LogFileVersion.BNV_10;

            StringBuilder header = new StringBuilder();
            long measurementNumberOfMessagesOffset, measurementTotalDataSizeOffset;

            SectionHeaderBuilder.ConstructSectionHeaderV10(header, out measurementNumberOfMessagesOffset, out measurementTotalDataSizeOffset);
            sw.WriteLine(header.ToString());
            sw.WriteLine(LogFileConstants.LogFileHeaderV10);
            // The state advances only after the section header and column line are both written.
            cookie.State = LogFileCookie.LogFileCookieStateEnum.HEADER_ADDED;

            return;
        }

        /// <summary>
        /// Appends a BusNavigator log file V2.0 header
        /// </summary>
        /// <param name="sw">StreamWriter object</param>
        public static void AppendHeaderV20(StreamWriter sw, LogFileCookie cookie)
        {
            if ((sw == null) || (sw.Encoding != (System.Text.Encoding.UTF8)))
                return;

            cookie.HeaderStreamPos = sw.BaseStream.Seek(0, SeekOrigin.End);
            cookie.Version = LogFileVersion.BNV_20;

            StringBuilder header = new StringBuilder();
            long measurementNumberOfMessagesOffset, measurementTotalDataSizeOffset;

            SectionHeaderBuilder.ConstructSectionHeaderV20(cookie.BusType, header, out measurementNumberOfMessagesOffset, out measurementTotalDataSizeOffset);
            sw.WriteLine(header.ToString());
            sw.WriteLine(LogFileConstants.LogFileHeaderV20);
            cookie.State = LogFileCookie.LogFileCookieStateEnum.HEADER_ADDED;

            return;
        }

        /// <summary>
        /// Appends a BusNavigator log file V3.0 header. For frame based buses (CAN, Ethernet, ...) to an existing valid V3.0 log file
        /// </summary>
        /// <param name="sw">StreamWriter object</param>
        public static void AppendHeaderV30(StreamWriter sw, LogFileCookie cookie)
        {
            if ((sw == null) || (sw.Encoding != (System.Text.Encoding.UTF8)))
                return;

            cookie.HeaderStreamPos = sw.BaseStream.Seek(0, SeekOrigin.End);
            cookie.Version = LogFileVersion.BNV_30;

            StringBuilder header = new StringBuilder();
            long measurementNumberOfMessagesOffset, measurementTotalDataSizeOffset;

            SectionHeaderBuilder.ConstructSectionHeaderV30(cookie.BusType, header, out measurementNumberOfMessagesOffset, out measurementTotalDataSizeOffset);
            sw.WriteLine(header.ToString());
            // LIN and other buses take different column lines, so the column line follows the
            // cookie bus type.
            sw.WriteLine(GetColumnHeader(cookie));
            cookie.State = LogFileCookie.LogFileCookieStateEnum.HEADER_ADDED;

            return;
        }

        internal static string GetColumnHeader(LogFileCookie cookie)
        {
            if (cookie.BusType == LogFileBusType.LIN)
                return LogFileConstants.LinLogFileHeaderV30;

            return LogFileConstants.LogFileHeaderV30;
        }


        /// <summary>
        /// Updates a new BusNavigator log file V1.0 header
        /// </summary>
        /// <param name="sw">StreamWriter object</param>
        public static void UpdateHeaderV10(StreamWriter sw, int numMessages, LogFileCookie cookie)
        {
            if ((sw == null) || (sw.Encoding != (System.Text.Encoding.UTF8)))
                return;

            sw.Flush();

            // Everything from the header start to the end of the stream is counted, including the
            // header itself and its own count fields.
            ulong numBytes = (ulong)(sw.BaseStream.Seek(0, SeekOrigin.End) - cookie.HeaderStreamPos); // include field for number of messages in measurement, and file size
            StringBuilder header = new StringBuilder();
            long measurementNumberOfMessagesOffset, measurementTotalDataSizeOffset; // not really needed here

            SectionHeaderBuilder.ConstructSectionHeaderV10(header, out measurementNumberOfMessagesOffset, out measurementTotalDataSizeOffset);

            // The 3-byte UTF-8 byte order mark only sits before the header when the writer did not
            // open the file in append mode, so offsets shift past it and the size leaves it out.
            if (!cookie.Append)
            {
                // Example: a message count field at offset 40 of the section header lands at byte
                // 43 of a fresh file.
                measurementNumberOfMessagesOffset += 3;
                measurementTotalDataSizeOffset += 3;
                numBytes -= 3; // Byte order mask does *not* exist for file stream opened in append mode
            }

            sw.BaseStream.Seek(measurementNumberOfMessagesOffset + cookie.HeaderStreamPos, SeekOrigin.Begin);
            // Sixteen hex digits after "0x" make an 18-character field, so the overwrite never
            // changes the length of the header line.
            sw.Write("0x{0:X16}", numMessages);
            // Flushing before the next seek makes the buffered text reach the stream at this
            // position rather than at the later one.
            sw.Flush();

            sw.BaseStream.Seek(measurementTotalDataSizeOffset + cookie.HeaderStreamPos, SeekOrigin.Begin);
            sw.Write("0x{0:X16}", numBytes);
            sw.Flush();

            // Marks that both count fields now hold final values.
            cookie.State = LogFileCookie.LogFileCookieStateEnum.HEADER_UPDATED;

            return;
        }


        /// <summary>
        /// Updates a new BusNavigator log file V2.0 header
        /// </summary>
        /// <param name="sw">StreamWriter object</param>
        public static void UpdateHeaderV20(StreamWriter sw, int numMessages, LogFileCookie cookie)
        {
            if ((sw == null) || (sw.Encoding != (System.Text.Encoding.UTF8)))
                return;

            sw.Flush();

            ulong numBytes = (ulong)(sw.BaseStream.Seek(0, SeekOrigin.End) - cookie.HeaderStreamPos); // include field for number of messages in measurement, and file size
            StringBuilder header = new StringBuilder();
            long measurementNumberOfMessagesOffset, measurementTotalDataSizeOffset; // not really needed here

            // The field offsets depend on the length of the bus name.
            SectionHeaderBuilder.ConstructSectionHeaderV20(cookie.BusType, header, out measurementNumberOfMessagesOffset, out measurementTotalDataSizeOffset);

            // This test keys on a header written at stream start rather than on the append flag;
            // both assume a byte order mark precedes a header at position zero.
            if (cookie.HeaderStreamPos == 0)
            {
                measurementNumberOfMessagesOffset += 3;
                measurementTotalDataSizeOffset += 3;
                numBytes -= 3; // Byte order mask does *not* exist for file stream opened in append mode
            }

            sw.BaseStream.Seek(measurementNumberOfMessagesOffset + cookie.HeaderStreamPos, SeekOrigin.Begin);
            sw.Write("0x{0:X16}", numMessages);
            sw.Flush();

            sw.BaseStream.Seek(measurementTotalDataSizeOffset + cookie.HeaderStreamPos, SeekOrigin.Begin);
            sw.Write("0x{0:X16}", numBytes);
            sw.Flush();

            cookie.State = LogFileCookie.LogFileCookieStateEnum.HEADER_UPDATED;

            return;
        }

        /// <summary>
        /// Updates a new BusNavigator log file V3.0 header
        /// </summary>
        /// <param name="sw">StreamWriter object</param>
        public static void UpdateHeaderV30(StreamWriter sw, int numMessages, LogFileCookie cookie)
        {
            if ((sw == null) || (sw.Encoding != (System.Text.Encoding.UTF8)))
                return;

            sw.Flush();

            ulong numBytes = (ulong)(sw.BaseStream.Seek(0, SeekOrigin.End) - cookie.HeaderStreamPos); // include field for number of messages in measurement, and file size
            StringBuilder header = new StringBuilder();
            long measurementNumberOfMessagesOffset, measurementTotalDataSizeOffset; // not really needed here


            // The field offsets depend on the length of the bus name.
            SectionHeaderBuilder.ConstructSectionHeaderV30(cookie.BusType, header, out measurementNumberOfMessagesOffset, out measurementTotalDataSizeOffset);

            if (cookie.HeaderStreamPos == 0)
            {
                measurementNumberOfMessagesOffset += 3;
                measurementTotalDataSizeOffset += 3;
                numBytes -= 3; // Byte order mask does *not* exist for file stream opened in append mode
            }

            sw.BaseStream.Seek(measurementNumberOfMessagesOffset + cookie.HeaderStreamPos, SeekOrigin.Begin);
            sw.Write("0x{0:X16}", numMessages);
            sw.Flush();

            sw.BaseStream.Seek(measurementTotalDataSizeOffset + cookie.HeaderStreamPos, SeekOrigin.Begin);
            sw.Write("0x{0:X16}", numBytes);
            sw.Flush();

            cookie.State = LogFileCookie.LogFileCookieStateEnum.HEADER_UPDATED;

            return;
        }

    }
}
