/*
 * Parses one line of an ASC text trace into an ILogFileLineContainer and returns Valid for a
 * filled frame, ValidEvent for a line to skip, or Invalid. The line is first normalised, then
 * tested in a fixed order: comment lines (old "Bus Status =" records and LIN events), "Status:"
 * bus status lines, CAN error frames, and finally classic CAN, CAN FD or LIN frames, chosen by the
 * cookie's bus type and the column layout. The column positions match the layouts that
 * LogFileLineBuilder.CreateLogFileLineASC writes. Each frame path fills the destination first and
 * calls the timing calculator last. Several columns use Parse rather than TryParse, so malformed
 * lines can throw instead of returning Invalid.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;

/// <summary>
/// Class to handle transformation from and to ASC trace file format
/// </summary>
internal static class LogFileLineHandlerAsc
{
    /// <summary>
    /// Token in line indicating start of information about bus status
    /// </summary>
    private const string BusStatusToken = "Bus Status =";

    /// <summary>
    /// New token for bus status since 3.19.
    /// </summary>
    private const string NewBusStatusToken = "Status:";

    /// <summary>
    /// Regex for ASC LIN Static Infos
    /// </summary>
    private static readonly Regex LinEventRegex = new Regex(@"([0-9]+(?:\.[0-9]*))? LINMM Event DSEventId = (?:0x)?([A-Fa-f0-9]{1,3}) DSSubEventId = (?:0x)?([A-Fa-f0-9]{1,3})", RegexOptions.Compiled);

    /// <summary>
    /// Parses the ASC log file line to the destination <see cref="ILogFileLineContainer"/>.
    /// </summary>
    /// <param name="logFileLine">The bus line identifier string.</param>
    /// <param name="cookie">Information type bus needed for decoding.</param>
    /// <param name="destination">The destination.</param>
    /// <param name="frameDeltaTiming">A calculator for delta time calculation. Caller has to ensure that previous received frame is used to calculate the delta time of newly received frame.</param>
    /// <returns>
    /// Type of parsed line
    /// </returns>
    public static LogFileLineType ParseLineAsc(string logFileLine, LogFileCookie cookie, ILogFileLineContainer destination, ILogFileFrameTiming frameDeltaTiming)
    {
        // Channel, ID, length and payload columns use this style: hex only for
        // ASC_HEX_BASED_ABS_TIME, decimal for every other version; timestamps, the CAN FD length
        // and the CAN FD flags column do not use it.
        NumberStyles numStyle = NumberStyles.Integer;
        if (LogFileVersion.ASC_HEX_BASED_ABS_TIME == cookie.Version)
        {
            numStyle = NumberStyles.HexNumber;
        }

        // Collapsing runs of spaces lets Split(' ') address columns by fixed index; for example "
        // 1.5  1  1A3  Rx" becomes "1.5 1 1A3 Rx", with Rx at index 3.
        logFileLine = Regex.Replace(logFileLine, "[ ]{2,}", " ").Trim();

        if (logFileLine.StartsWith("//"))
        {
            // comment can be LIN Event, busstatus, or errorframe
            if (logFileLine.Contains(BusStatusToken))
            {
                // Commas are removed so that values such as "0x1F," still parse. Index 0 is "//",
                // so the code reads the timestamp from index 1 and the channel from index 3.
                string[] splittedBusStatusColumn = logFileLine.Replace(",", string.Empty).Split(' ');

                // These fields mark a bus status pseudo-frame: the channel defaults to 1, there is
                // no payload, and the frame counts as received.
                destination.FrameID = LogFileConstants.MagicFrameIdForCANBusStatusFrame;
                destination.CANUniqueID = 1;
                destination.DataLength = 0;
                destination.DirectionRx = true;
                if (splittedBusStatusColumn.Length >= 1 && double.TryParse(splittedBusStatusColumn[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var outValue))
                {
                    destination.ApplicationTime = outValue;
                    destination.SyncTime = destination.ApplicationTime;
                    destination.DeltaTime = 0;
                    destination.DeltaTimeLastFrame = 0;
                }

                if (splittedBusStatusColumn.Length >= 3 && byte.TryParse(splittedBusStatusColumn[3], out var canId))
                {
                    destination.CANUniqueID = canId;
                }

                var statusInfo = new BusStatusInformation();

                // The value two tokens after "Status" has every "x" removed before hex parsing, so
                // "0x1F" becomes "01F", which yields 0x1F. A missing key gives an empty string,
                // TryParse fails and the field stays unset.
                if (byte.TryParse(GetStatusValue(splittedBusStatusColumn, "Status", 2).Replace("x", string.Empty), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out var busStatus))
                {
                    statusInfo.BusStatus = (BusStatus)busStatus;
                }

                // The TX and RX counts are taken three tokens after their keys; like every status
                // field, they are set only when found and parseable.
                if (ushort.TryParse(GetStatusValue(splittedBusStatusColumn, "TX", 3), out var numTxErrors))
                {
                    statusInfo.NumTxErrors = numTxErrors;
                }

                if (ushort.TryParse(GetStatusValue(splittedBusStatusColumn, "RX", 3), out var numRxErrors))
                {
                    statusInfo.NumRxErrors = numRxErrors;
                }

                if (double.TryParse(GetStatusValue(splittedBusStatusColumn, "Busload", 2), NumberStyles.Float, CultureInfo.InvariantCulture, out var busLoad))
                {
                    statusInfo.BusLoad = busLoad;
                }

                destination.CANBusStatus = statusInfo;

                // The timing calls come last because they receive the finished destination; the
                // caller must feed lines in order so the previous frame is the right one.
                frameDeltaTiming.CalculateAndSetDeltaTime(destination);
                frameDeltaTiming.CalculateAndSetDeltaTimeLastFrame(destination);

                return LogFileLineType.Valid;
            }
            else
            {
                // Try to parse a LIN Static Infos
                if (cookie.BusType == LogFileBusType.LIN)
                {
                    // Only LIN cookies try this pattern. It is unanchored, so the leading "//" is
                    // skipped, and it accepts the LINMM event line the builder writes only if it
                    // matches exactly once.
                    var matches = LinEventRegex.Matches(logFileLine);
                    if (matches.Count == 1)
                    {
                        var match = matches[0];
                        if (match.Groups.Count == 4)
                        {
                            destination.FrameID = LogFileConstants.MagicFrameIdForLINEvent;
                            destination.DirectionRx = true;
                            // The timestamp group is optional; when it is absent or unparseable,
                            // ApplicationTime keeps its previous value, and this path computes no
                            // delta time.
                            if (double.TryParse(match.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var timestamp))
                            {
                                destination.ApplicationTime = timestamp;
                            }

                            // The pattern accepts up to three hex digits, but values above FF fail
                            // the byte parse and leave the field unchanged.
                            if (byte.TryParse(match.Groups[2].Value, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out var dsEventId))
                            {
                                destination.LINEvent = dsEventId;
                            }

                            if (byte.TryParse(match.Groups[3].Value, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out var dsSubEventId))
                            {
                                destination.LINSubEvent = dsSubEventId;
                            }

                            return LogFileLineType.Valid;
                        }
                    }
                }

                // Any other comment line means "skip this line"; the destination is not filled.
                return LogFileLineType.ValidEvent;
            }
        }

        // This branch also catches the line the builder writes for bus status: "t CAN ch
        // Status:chip status error active - TxErr: N RxErr: M // BusStatus: 0xNN, Busload: L".
        if (logFileLine.Contains(NewBusStatusToken))
        {
            // Before 3.19
            // // Log for Rx
            //// 1.008000 - Status: 0x0 - TxErr: 0 RxErr: 0 - Busload: 0 %

            // Since 3.19
            // // Log for Rx
            //// 2.501223 CAN 1 Status:chip status error active - TxErr: 000 RxErr: 000
            string[] singleLines = logFileLine.Replace("//", string.Empty).Split('-');
            // Without a '-' there is no key/value part; the line then falls through and, for CAN,
            // is caught by the "Status:chip" error frame check below.
            if (singleLines.Length > 1)
            {
                // Example: "- TxErr: 0 RxErr: 0 // BusStatus: 0x1F, Busload: 12.50" loses "//" and
                // commas, giving tokens TxErr:, 0, RxErr:, 0, BusStatus:, 0x1F, Busload:, 12.50
                // plus empty tokens from doubled spaces, which the exact-match lookup ignores.
                string[] splittedBusStatusColumn = singleLines[1].Replace(",", string.Empty).Split(' ');

                // The Timestamp and sender id are always the same: "timestamp |channel| Status|chip"
                string[] splittedFirstColumn = logFileLine.Split(' ');

                destination.FrameID = LogFileConstants.MagicFrameIdForCANBusStatusFrame;
                destination.CANUniqueID = 1;
                destination.DataLength = 0;
                destination.DirectionRx = true;
                if (splittedFirstColumn.Length >= 1 && double.TryParse(splittedFirstColumn[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var outValue))
                {
                    destination.ApplicationTime = outValue;
                    destination.SyncTime = destination.ApplicationTime;
                    destination.DeltaTime = 0;
                    destination.DeltaTimeLastFrame = 0;
                }

                // In "2.501223 CAN 1 Status:chip" the channel is index 2.
                if (splittedFirstColumn.Length >= 3 && byte.TryParse(splittedFirstColumn[2], out var canId))
                {
                    destination.CANUniqueID = canId;
                }

                var statusInfo = new BusStatusInformation();

                // Here the keys include their colon and the value sits one token after the key;
                // the status byte is parsed as hex after "x" is dropped.
                if (byte.TryParse(GetStatusValue(splittedBusStatusColumn, "BusStatus:", 1).Replace("x", string.Empty), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out var busStatus))
                {
                    statusInfo.BusStatus = (BusStatus)busStatus;
                }

                if (ushort.TryParse(GetStatusValue(splittedBusStatusColumn, "TxErr:", 1), out var numTxErrors))
                {
                    statusInfo.NumTxErrors = numTxErrors;
                }

                if (ushort.TryParse(GetStatusValue(splittedBusStatusColumn, "RxErr:", 1), out var numRxErrors))
                {
                    statusInfo.NumRxErrors = numRxErrors;
                }

                if (double.TryParse(GetStatusValue(splittedBusStatusColumn, "Busload:", 1), NumberStyles.Float, CultureInfo.InvariantCulture, out var busLoad))
                {
                    statusInfo.BusLoad = busLoad;
                }

                destination.CANBusStatus = statusInfo;

                frameDeltaTiming.CalculateAndSetDeltaTime(destination);
                frameDeltaTiming.CalculateAndSetDeltaTimeLastFrame(destination);

                return LogFileLineType.Valid;
            }
        }

        string[] lineColumns = logFileLine.Split(' ');

        if (cookie.BusType == LogFileBusType.CAN || cookie.BusType == LogFileBusType.CANFD)
        {
            // 2019
            //// 1.990000 Status:chip status error active -RxErr = 0 TxErr = 0 
            //// "0.268734 ErrorFrame"
            if (lineColumns.Length >= 3 && logFileLine.Contains("Status:chip status error active"))
            {
                // Only "Status:chip" lines without a '-' get here. Column 0 is the time and column
                // 2 the channel, so "1.99 CAN 1 Status:chip status error active" gives channel 1.
                return CreateErrorFrame(destination, frameDeltaTiming, numStyle, lineColumns[0], lineColumns[2]);
            }
            else if (logFileLine.Contains("ErrorFrame") && !logFileLine.Contains("CANFD") && lineColumns.Length >= 2)
            {
                // This matches the builder's "t ch ErrorFrame" line, with the channel in column 1
                // read by numStyle; CANFD lines that contain the word go on to frame parsing.
                return CreateErrorFrame(destination, frameDeltaTiming, numStyle, lineColumns[0], lineColumns[1]);
            }
        }

        // A frame needs at least five columns; shorter lines are skipped as events.
        if (lineColumns.Length <= 4)
        {
            return LogFileLineType.ValidEvent;
        }

        // Every frame layout has the direction in column 3: "t ch id Rx …" for classic CAN and
        // LIN, and "t CANFD ch Rx id …" for CAN FD.
        if (lineColumns[3] != "Tx" && lineColumns[3] != "Rx")
        {
            return LogFileLineType.ValidEvent;
        }

        bool isCanFdLine = lineColumns[1] == "CANFD";
        // Classic CAN lines are accepted only with "d" in column 4; any other marker there makes
        // the line an event.
        if ((cookie.BusType == LogFileBusType.CAN || cookie.BusType == LogFileBusType.CANFD) && !isCanFdLine && lineColumns[4] != "d")
        {
            return LogFileLineType.ValidEvent;
        }

        if (cookie.BusType == LogFileBusType.LIN && !logFileLine.Contains("checksum"))
        {
            return LogFileLineType.ValidEvent;
        }

        // Parse throws on a malformed timestamp; the format info is the same one the builder uses
        // to write timestamps.
        destination.ApplicationTime = double.Parse(lineColumns[0], LogFileLineHandlerCsv30.LogFileNumberInfoV30);
        destination.SyncTime = destination.ApplicationTime;
        // Delta times start at zero and are set by the timing calls at the end of each path; the
        // LIN path sets only DeltaTime, so DeltaTimeLastFrame stays 0 there.
        destination.DeltaTime = 0.0;
        destination.DeltaTimeLastFrame = 0.0;

        if ("Rx" == lineColumns[3])
        {
            destination.DirectionRx = true;
        }
        else
        {
            destination.DirectionRx = false;
        }

        destination.DatabaseID = -1;

        if ((cookie.BusType == LogFileBusType.CAN || cookie.BusType == LogFileBusType.CANFD) && !isCanFdLine)
        {
            // Hex-mode example: "1.5 1 1A3x Rx d 2 0A FF" gives channel 1, ExtendedID true,
            // FrameID 0x1A3 (419), DataLength 2, and payload 0A FF from columns 6 and 7.
            destination.CANUniqueID = uint.Parse(lineColumns[1], numStyle, NumberFormatInfo.InvariantInfo);
            destination.ExtendedID = lineColumns[2].Contains("x");
            int frameId = -1;
            if (int.TryParse(lineColumns[2].TrimEnd('x'), numStyle, NumberFormatInfo.InvariantInfo, out frameId))
            {
                destination.FrameID = frameId;
            }
            else
            {
                // An unparseable ID makes the line an event, but the fields already set stay in
                // the destination.
                return LogFileLineType.ValidEvent;
            }

            // DataLength must be set before Payload is indexed, because LogFileLineContainer sizes
            // its buffer from it; a line with fewer byte columns than the length throws.
            destination.DataLength = byte.Parse(lineColumns[5], numStyle, NumberFormatInfo.InvariantInfo);
            for (int payloadIdx = 0; payloadIdx < destination.DataLength; payloadIdx++)
            {
                destination.Payload[payloadIdx] = byte.Parse(lineColumns[payloadIdx + 6], numStyle, NumberFormatInfo.InvariantInfo);
            }

            destination.LINChecksum = 0;

            frameDeltaTiming.CalculateAndSetDeltaTime(destination);
            frameDeltaTiming.CalculateAndSetDeltaTimeLastFrame(destination);

            return LogFileLineType.Valid;
        }
        else if (cookie.BusType == LogFileBusType.CAN || cookie.BusType == LogFileBusType.CANFD)
        {
            // 2656.202286 CANFD 1 Rx 20 105a dx 0 8 17 97 c2 23 0b 74 00 00
            destination.CANUniqueID = uint.Parse(lineColumns[2], numStyle, NumberFormatInfo.InvariantInfo);
            destination.ExtendedID = lineColumns[4].Contains("x");
            int frameId = -1;
            if (int.TryParse(lineColumns[4].TrimEnd('x'), numStyle, NumberFormatInfo.InvariantInfo, out frameId))
            {
                destination.FrameID = frameId;
            }
            else
            {
                return LogFileLineType.ValidEvent;
            }

            // The offset is 1 when column 5 holds neither "0" nor "1" (an extra column before
            // BRS), which moves BRS to column 6 and every later column by one; otherwise BRS is
            // column 5.
            short offset = 1;
            if (lineColumns[5].Equals("1"))
            {
                destination.IsFast = true;
                offset = 0;
            }
            else if (lineColumns[5].Equals("0"))
            {
                offset = 0;
            } // else "FDF" is "1"
            else if (lineColumns[6].Equals("1"))
            {
                destination.IsFast = true;
            } // else "BRS" is "1", standard case

            // The length is always decimal, whatever numStyle is, as the builder writes it
            // unformatted after the DLC.
            destination.DataLength = ushort.Parse(lineColumns[8 + offset]);

            // Check Bit for bool isCanFd
            if ((Convert.ToUInt32(lineColumns[8 + offset + destination.DataLength + 3], 16) & 0x1000) == 0)
            {
                destination.IsCanFD = false;
            }
            else
            {
                destination.IsCanFD = true;
                // The cookie persists across lines, and this parser only ever sets the flag, never
                // clears it.
                if (!cookie.HasCANFDFrames)
                {
                    cookie.HasCANFDFrames = true;
                }
            }

            for (int payloadIdx = 0; payloadIdx < destination.DataLength; payloadIdx++)
            {
                destination.Payload[payloadIdx] = byte.Parse(lineColumns[payloadIdx + 9 + offset], numStyle, NumberFormatInfo.InvariantInfo);
            }

            destination.LINChecksum = 0;

            frameDeltaTiming.CalculateAndSetDeltaTime(destination);
            frameDeltaTiming.CalculateAndSetDeltaTimeLastFrame(destination);

            return LogFileLineType.Valid;
        }
        else if (cookie.BusType == LogFileBusType.LIN)
        {
            //  16.953271 LIN 0   38    Rx d 9    80 01 10 00 83 83 ff ff ff checksum = FF \
            //  1.004000 l8      150 Rx d 4  4d 52 34  checksum = 00 Legacy asc \
            //  0.117031 L3        ID:8    Rx        d 8        17 08 00 00 00 ff ff ff checksum = 3c // in build 12.1

            destination.LINEvent = 0;
            destination.LINSubEvent = 0;
            // Lower-casing makes "Li", "LI" and "L*" all map to channel 1.
            if (lineColumns[1].ToLower().Equals("li") || lineColumns[1].ToLower().Equals("l*"))
            {
                // for BuildIn LIN shorten the column is only "li" hex.
                destination.CANUniqueID = 1;
            }
            else if (cookie.AscFileVersion >= new Version(7, 0, 0))
            {
                // From ASC file version 7.0.0 the number after the L is decimal; older files
                // follow numStyle, so "L10" gives 16 in hex mode.
                destination.CANUniqueID = uint.Parse(lineColumns[1].TrimStart('L', 'l'), NumberFormatInfo.InvariantInfo);
            }
            else
            {
                destination.CANUniqueID = uint.Parse(lineColumns[1].TrimStart('L', 'l'), numStyle, NumberFormatInfo.InvariantInfo);
            }

            destination.ExtendedID = false;

            int frameId = -1;
            if (int.TryParse(lineColumns[2], numStyle, NumberFormatInfo.InvariantInfo, out frameId))
            {
                destination.FrameID = frameId;
            }
            else
            {
                return LogFileLineType.ValidEvent;
            }

            // The length follows the direction, or the "d" marker where a line carries one.
            int lengthColumn = lineColumns[4] == "d" ? 5 : 4;
            // The length is column 5 when column 4 is "d", else column 4, as in the builder's "t
            // Lch id Rx len … checksum = X".
            destination.DataLength = byte.Parse(lineColumns[lengthColumn], numStyle, NumberFormatInfo.InvariantInfo);
            for (int payloadIdx = 0; payloadIdx < destination.DataLength; payloadIdx++)
            {
                destination.Payload[payloadIdx] = byte.Parse(lineColumns[payloadIdx + lengthColumn + 1], numStyle, NumberFormatInfo.InvariantInfo);
            }

            destination.LINChecksum = 0;
            // The search starts after the payload and reads two columns past "checksum", skipping
            // "="; for example "… ff checksum = 3c" gives 0x3C in hex mode.
            for (uint columnIdx = (uint)(destination.DataLength + lengthColumn + 1); columnIdx < lineColumns.Length; columnIdx++)
            {
                if (lineColumns[columnIdx].Contains("checksum"))
                {
                    destination.LINChecksum = byte.Parse(lineColumns[columnIdx + 2], numStyle, NumberFormatInfo.InvariantInfo);
                    break;
                }
            }

            frameDeltaTiming.CalculateAndSetDeltaTime(destination);

            return LogFileLineType.Valid;
        }

        // Cookie bus types other than CAN, CANFD and LIN end here as Invalid.
        return LogFileLineType.Invalid;
    }

    /// <summary>
    /// Parses the value.
    /// </summary>
    /// <param name="logFileStatusColumns">The values of the status columns.</param>
    /// <param name="identifier">The identifier.</param>
    /// <param name="fieldOffset">Offset for the next field.</param>
    /// <returns>Value after the identifier or <see cref="String.Empty"/> if it cannot be found.</returns>
    private static string GetStatusValue(string[] logFileStatusColumns, string identifier, int fieldOffset)
    {
        // Only an exact match on the first occurrence counts; for example, tokens TxErr:, 0,
        // RxErr:, 000 with "RxErr:" and offset 1 return "000". A missing key or an index past the
        // end gives an empty string, which the callers' TryParse rejects.
        int idx = Array.IndexOf(logFileStatusColumns, identifier);

        if (idx >= 0)
        {
            idx += fieldOffset;

            if (logFileStatusColumns.Length > idx)
            {
                return logFileStatusColumns[idx];
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// Try to fill the ILogFileLineContainer from line columns.
    /// </summary>
    /// <param name="destination">The destination.</param>
    /// <param name="frameDeltaTiming">The frame delta timing.</param>
    /// <param name="numStyle">The number style.</param>
    /// <param name="applicationTime">The application time.</param>
    /// <param name="uniqueId">The unique identifier.</param>
    /// <returns>Returns Valid.</returns>
    private static LogFileLineType CreateErrorFrame(ILogFileLineContainer destination, ILogFileFrameTiming frameDeltaTiming, NumberStyles numStyle, string applicationTime, string uniqueId)
    {
        // Only SyncTime is copied from the time here; the delta fields are left to the timing
        // calls below.
        destination.ApplicationTime = double.Parse(applicationTime, LogFileLineHandlerCsv30.LogFileNumberInfoV30);
        destination.SyncTime = destination.ApplicationTime;

        // BusStatusFrames can be handled like normal CAN-Frames
        destination.FrameID = LogFileConstants.MagicFrameIdForCANErrorFrame;
        // The channel follows numStyle, matching the builder, which writes it in the version's
        // number base.
        destination.CANUniqueID = uint.Parse(uniqueId, numStyle, NumberFormatInfo.InvariantInfo);
        destination.DataLength = 0;
        destination.DirectionRx = true;
        frameDeltaTiming.CalculateAndSetDeltaTime(destination);
        frameDeltaTiming.CalculateAndSetDeltaTimeLastFrame(destination);

        return LogFileLineType.Valid;
    }
}
