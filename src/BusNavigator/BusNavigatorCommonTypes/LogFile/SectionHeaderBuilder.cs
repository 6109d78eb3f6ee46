using System;
using System.Linq;
using System.Text;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    using System.Globalization;

    /// <summary>
    /// The class contains the functionality to construct a c
    /// ustomized log file section header.
    /// </summary>
    internal class SectionHeaderBuilder
    {
       /// <summary>
        /// Constructs the customized section header of the log file for BusNavigator versions below 2.0.
        /// </summary>
        /// <param name="sb">The string builder.</param>
        /// <param name="numMessagesOffset">The current stream position of the NumMessages field.</param>
        /// <param name="numCharsOffset">The current stream postion of the NumChars file</param>
        public static void ConstructSectionHeaderV10(StringBuilder sb, out long numMessagesOffset, out long numCharsOffset)
        {
            // The offsets are the character positions of the two hex placeholders, which are
            // patched later. They hold only while the field labels and the separator stay as
            // written, so any change to the text must move these numbers too.
            numMessagesOffset = 12;
            numCharsOffset = 40;

            // The builder is reset so a reused instance always starts the header at offset 0,
            // which the fixed offsets depend on.
            sb.Length = 0;
            sb.Append(string.Format("{0}{1}", "NumMessages", LogFileConstants.LogFileColSeparator));
            // The 18-character placeholder keeps a fixed width, so the real count can later
            // overwrite it in place without shifting the text that follows.
            sb.Append(string.Format("{0}{1}", "0x0000000000000000", LogFileConstants.LogFileColSeparator));
            sb.Append(string.Format("{0}{1}", "NumChars", LogFileConstants.LogFileColSeparator));
            sb.Append(string.Format("{0}{1}", "0x0000000000000000", LogFileConstants.LogFileColSeparator));
            AppendUtcTimeAndDateToHeader(sb);
        }

        /// <summary>
        /// Constructs the customized section header of the log file for BusNavigtor version 2.0.
        /// </summary>
        /// <param name="busType">The BusType (CAN, CAN-FD, LIN)</param>
        /// <param name="sb">The string builder.</param>
        /// <param name="numMessagesOffset">The current stream position of the NumMessages field.</param>
        /// <param name="numCharsOffset">The current stream postion of the NumChars field</param>
        public static void ConstructSectionHeaderV20(LogFileBusType busType, StringBuilder sb, out long numMessagesOffset, out long numCharsOffset)
        {
            // Versions 2.0 and 3.0 differ only in the version text written into the header.
            ConstructSectionHeaderV20_V30(busType, sb, out numMessagesOffset, out numCharsOffset, "20");
        }

        /// <summary>
        /// Constructs the customized section header of the log file for BusNavigtor version 3.0.
        /// </summary>
        /// <param name="busType">The BusType (CAN, CAN-FD, LIN)</param>
        /// <param name="sb">The string builder.</param>
        /// <param name="numMessagesOffset">The current stream position of the NumMessages field.</param>
        /// <param name="numCharsOffset">The current stream postion of the NumChars field</param>
        public static void ConstructSectionHeaderV30(LogFileBusType busType, StringBuilder sb, out long numMessagesOffset, out long numCharsOffset)
        {
            ConstructSectionHeaderV20_V30(busType, sb, out numMessagesOffset, out numCharsOffset, "30");
        }


        private static void ConstructSectionHeaderV20_V30(LogFileBusType busType, StringBuilder sb, out long numMessagesOffset, out long numCharsOffset, string versionString)
        {
            // These offsets are larger than in V10 because the section info, version and bus type
            // come first; they are taken where the placeholders land, as the bus name's length
            // varies ("CAN", "CANFD").

            sb.Length = 0;
            sb.Append(string.Format("{0}{1}{2}{3}", LogFileConstants.LogFileSectionInfoV20V30[0], LogFileConstants.LogFileColSeparator, versionString, LogFileConstants.LogFileColSeparator));
            sb.Append(string.Format("{0}{1}", LogFileConstants.LogFileSectionInfoV20V30[1], LogFileConstants.LogFileColSeparator));
            switch (busType)
            {
                case LogFileBusType.CAN:
                    sb.Append(string.Format("{0}{1}", "CAN", LogFileConstants.LogFileColSeparator));
                    break;
                case LogFileBusType.CANFD:
                    sb.Append(string.Format("{0}{1}", "CANFD", LogFileConstants.LogFileColSeparator));
                    break;
                case LogFileBusType.LIN:
                    sb.Append(string.Format("{0}{1}", "LIN", LogFileConstants.LogFileColSeparator));
                    break;
                default:
                    // An unknown bus type still writes a field, so the column count stays the same
                    // for readers.
                    sb.Append(string.Format("{0}{1}", "???", LogFileConstants.LogFileColSeparator));
                    break;
            }
            sb.Append(string.Format("{0}{1}", "NumMessages", LogFileConstants.LogFileColSeparator));
            numMessagesOffset = sb.Length;
            sb.Append(string.Format("{0}{1}", "0x0000000000000000", LogFileConstants.LogFileColSeparator));
            sb.Append(string.Format("{0}{1}", "NumChars", LogFileConstants.LogFileColSeparator));
            numCharsOffset = sb.Length;
            sb.Append(string.Format("{0}{1}", "0x0000000000000000", LogFileConstants.LogFileColSeparator));
            AppendUtcTimeAndDateToHeader(sb);
        }

        /// <summary>
        /// Appends the UTC time and date to the section header.
        /// </summary>
        /// <param name="sb">The string builder.</param>
        private static void AppendUtcTimeAndDateToHeader(StringBuilder sb)
        {
            // The time is read once so the time and the date come from the same instant, even
            // across midnight.
            DateTime recTime = DateTime.UtcNow;
            sb.Append("Time");
            sb.Append(LogFileConstants.LogFileColSeparator);
            // The invariant culture keeps the digits and month names the same on every machine
            // locale.
            sb.Append(recTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
            sb.Append(LogFileConstants.LogFileColSeparator);
            sb.Append("Date");
            sb.Append(LogFileConstants.LogFileColSeparator);
            sb.Append(recTime.ToString("dd-MMM-yy", CultureInfo.InvariantCulture));
        }

    }
}
