using System;
using System.Globalization;
using System.Text;

using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;

/// <summary>
/// Class that provides methods for creating log file lines V10, V20, V30 and ASC.
/// </summary>
internal class LogFileLineBuilder
{
    /// <summary>
    /// Creates the log file line ASC.
    /// </summary>
    /// <param name="version">The version of the log file to create.</param>
    /// <param name="busType">Type of the bus.</param>
    /// <param name="applicationTime">The application time.</param>
    /// <param name="canUniqueID">The unique CAN identifier.</param>
    /// <param name="checksum">The LIN checksum.</param>
    /// <param name="linEvent">The LIN event.</param>
    /// <param name="linSubEvent">The LIN sub event.</param>
    /// <param name="extendedID">if set to <c>true</c> [extended identifier].</param>
    /// <param name="frameID">The frame identifier.</param>
    /// <param name="canBusStatus">The CAN bus status.</param>
    /// <param name="directionRx">if set to <c>true</c> [direction receive].</param>
    /// <param name="dataLength">Length of the data.</param>
    /// <param name="payload">The payload.</param>
    /// <returns>
    /// Line formatted according to the ASC format
    /// </returns>
    public static string CreateLogFileLineASC(
            LogFileVersion version,
            LogFileBusType busType,
            double applicationTime,
            uint canUniqueID,
            byte checksum,
            byte linEvent,
            byte linSubEvent,
            bool extendedID,
            int frameID,
            BusStatusInformation canBusStatus,
            bool directionRx,
            uint dataLength,
            byte[] payload,
            bool isCanFd = false,
            bool isFast = false)
    {
        // The same V30 number format is used for every ASC variant, so the timestamp never
        // switches to hex or decimal with the version.
        string timestamp = applicationTime.ToString(LogFileLineHandlerCsv30.NumberFormatV30, LogFileLineHandlerCsv30.LogFileNumberInfoV30);

        // Handle comment lines for Error Frames, Bus Status or LIN-Events
        if (busType == LogFileBusType.LIN)
        {
            // A LIN event has no payload of its own; it is written as an ASC comment line carrying
            // only the event and sub event bytes.
            if (LogFileConstants.MagicFrameIdForLINEvent == frameID)
            {
                return $"// {timestamp} LINMM Event DSEventId = 0x{linEvent:X2} DSSubEventId = 0x{linSubEvent:X2}";
            }
        }
        else if (LogFileBusType.CAN == busType || LogFileBusType.CANFD == busType)
        {
            if (frameID == LogFileConstants.MagicFrameIdForCANBusStatusFrame)
            {
                // Bus status is always written as "error active" whatever BusStatus holds; the
                // real status byte travels after the "//" as "BusStatus: 0x..", where the ASC
                // parser reads it back. Missing error counters are written as 0.
                var lineString = $"{timestamp} CAN {canUniqueID} Status:chip status error active - TxErr: {canBusStatus.NumTxErrors.GetValueOrDefault()} RxErr: {canBusStatus.NumRxErrors.GetValueOrDefault()} // BusStatus: 0x{(byte)canBusStatus.BusStatus:X2}";
                if (canBusStatus.BusLoad.HasValue)
                {
                    // Busload is only appended when present, with two decimals in invariant
                    // culture, so "Busload: 12.50" is read back regardless of the current culture.
                    lineString += ", Busload: " + canBusStatus.BusLoad.Value.ToString("F2", CultureInfo.InvariantCulture);
                }

                return lineString;
            }
            else if (frameID == LogFileConstants.MagicFrameIdForCANErrorFrame)
            {
                // The channel follows the version's number base, as the ASC parser reads it.
                return $"{timestamp} {(version == LogFileVersion.ASC_DEC_BASED_ABS_TIME ? canUniqueID.ToString(CultureInfo.InvariantCulture) : canUniqueID.ToString("X"))} ErrorFrame";
            }
        }

        /*
         * In the old format there are lower case chars in the hex numbers to indicate extended Ids. Example:
         * 1 1029 Rx d 8 ff ff ff ff ff ff ff ff // Standard Id
         * 1 1029x Rx d 8 ff ff ff ff ff ff ff ff // Extended Id
         */
        string formatHex = "{0:X}";
        // Without a numeric version switch both formats stay hex; only ASC_DEC_BASED_ABS_TIME
        // writes decimals.
        string formatByte = "{0:X2}";
        if (version == LogFileVersion.ASC_DEC_BASED_ABS_TIME)
        {
            // In the decimal based format the numbers are written as decimal values
            formatHex = "{0}";
            // Extended ids still get the "x" suffix in decimal mode, so "1029x" means an extended
            // id 1029 decimal there.
            formatByte = "{0}";
        }

        StringBuilder ascLine = new StringBuilder();

        ascLine.Append(timestamp + " ");

        // CAN FD layout: "CANFD", channel, direction, id, BRS, ESI, DLC, decimal length, payload,
        // message duration, bit count and the hex flags (EDL 0x1000, BRS 0x2000), as the parser reads it.
        if (busType == LogFileBusType.CANFD || (busType == LogFileBusType.CAN && isCanFd))
        {
            ascLine.Append("CANFD " + string.Format(formatHex, canUniqueID) + (directionRx ? " Rx " : " Tx "));
            ascLine.Append(string.Format(formatHex + (extendedID ? "x " : " "), frameID));
            ascLine.Append($"{(isFast ? 1 : 0)} 0 " + string.Format(formatHex, Array.FindIndex(LogFileConstants.CanFdDataLengths, length => length >= dataLength)) + $" {dataLength} ");
            for (int currentPayloadIdx = 0; currentPayloadIdx < Math.Min(dataLength, payload.Length); currentPayloadIdx++)
            {
                ascLine.Append(string.Format(formatByte + " ", payload[currentPayloadIdx]));
            }

            ascLine.Append($"0 0 {(isCanFd ? 0x1000 : 0) | (isFast ? 0x2000 : 0):X} 0 0 0 0 0");
            return ascLine.ToString();
        }

        // The C1 number is only printed for CAN
        if (busType == LogFileBusType.CAN)
        {
            // CAN channels follow the hex or decimal number format, so channel 10 becomes "A" in
            // hex mode.
            ascLine.Append(string.Format(formatHex + " ", canUniqueID));
        }

        // The L0 number is only printed for LIN
        if (busType == LogFileBusType.LIN)
        {
            // LIN channels are always written in decimal with an "L" prefix, independent of the
            // version.
            ascLine.Append($"L{canUniqueID} ");
        }

        if (extendedID)
        {
            ascLine.Append(string.Format(formatHex + "x ", frameID));
        }
        else
        {
            ascLine.Append(string.Format(formatHex + " ", frameID));
        }

        // Message direction
        if (directionRx)
        {
            ascLine.Append("Rx ");
        }
        else
        {
            ascLine.Append("Tx ");
        }

        if (busType == LogFileBusType.CAN)
        {
            // "d" marks a data frame; the ASC parser rejects CAN lines whose fifth column is not
            // "d".
            ascLine.Append("d ");
        }

        // Length of Payload
        ascLine.Append($"{dataLength} ");

        // Payload of message
        var count = Math.Min(dataLength, payload.Length);
        // Only min(dataLength, payload length) bytes are written, but dataLength is still written
        // in full, so a short payload gives a line with fewer bytes than its length column states.
        if (count > 0)
        {
            // All but the last byte get a trailing space so the line does not end in a blank.
            for (int currentPayloadIdx = 0; currentPayloadIdx < count - 1; currentPayloadIdx++)
            {
                ascLine.Append(string.Format(formatByte + " ", payload[currentPayloadIdx]));
            }
            ascLine.Append(string.Format(formatByte, payload[count - 1]));
        }

        if (busType == LogFileBusType.LIN)
        {
            // The checksum follows the hex or decimal setting, matching the payload bytes.
            ascLine.Append(string.Format(" checksum = " + formatHex, checksum));
        }

        return ascLine.ToString();
    }

    /// <summary>
    /// Creates the log file line common part of v30 and v10.
    /// </summary>
    /// <param name="canUniqueId">The unique CAN identifier.</param>
    /// <param name="databaseId">The database identifier.</param>
    /// <param name="extendedId">if set to <c>true</c> [extended identifier].</param>
    /// <param name="isCanFd">if set to <c>true</c> [is can fd].</param>
    /// <param name="isBRS">if set to <c>true</c> [bit rate switch].</param>
    /// <param name="frameId">The frame identifier.</param>
    /// <param name="directionRx">if set to <c>true</c> [direction receive].</param>
    /// <param name="dataLength">Length of the data.</param>
    /// <param name="payload">The payload.</param>
    /// <returns>
    /// CSV line formatted according
    /// </returns>
    internal static string CreateLogFileLineCSVCommon(
            uint canUniqueId,
            int databaseId,
            bool extendedId,
            bool isCanFd,
            bool isBRS,
            int frameId,
            bool directionRx,
            uint dataLength,
            byte[] payload)
    {
        StringBuilder csvLine = new StringBuilder();

        // Column order is channel, frame id, direction, length, payload, frame type, database id;
        // the V10 parser reads them at fixed indices 2 to 8 after the two time columns.
        csvLine.Append(canUniqueId.ToString(CultureInfo.InvariantCulture) + LogFileConstants.LogFileColSeparator.ToString());
        csvLine.Append(frameId.ToString(CultureInfo.InvariantCulture) + LogFileConstants.LogFileColSeparator.ToString());

        if (directionRx)
        {
            // Direction is encoded as 0 for Rx and 1 for Tx.
            csvLine.Append("0" + LogFileConstants.LogFileColSeparator.ToString());
        }
        else
        {
            csvLine.Append("1" + LogFileConstants.LogFileColSeparator.ToString());
        }

        csvLine.Append(dataLength.ToString(CultureInfo.InvariantCulture) + LogFileConstants.LogFileColSeparator.ToString());
        string hexPayload = string.Empty;
        if (payload != null)
        {
            // Unlike the ASC writer this loop runs to dataLength, so a payload shorter than
            // dataLength throws IndexOutOfRangeException.
            for (int currentPayloadIdx = 0; currentPayloadIdx < dataLength; currentPayloadIdx++)
            {
                if (currentPayloadIdx == 0)
                {
                    // Bytes are joined with "-", for example 0x01, 0xAB becomes "01-AB".
                    hexPayload += string.Format("{0:X2}", payload[currentPayloadIdx]);
                }
                else
                {
                    hexPayload += string.Format("-{0:X2}", payload[currentPayloadIdx]);
                }
            }
        }

        csvLine.Append(hexPayload + LogFileConstants.LogFileColSeparator.ToString());
        // Classic CAN uses "E" or "S"; CAN FD adds a second letter, "F" with bit rate switch and
        // "S" without, e.g. extended FD with BRS gives "EF".
        var canOrCanFdString = isCanFd
                ? (extendedId ? (isBRS ? "EF" : "ES") : (isBRS ? "SF" : "SS"))
                : (extendedId ? "E" : "S");
        csvLine.Append(canOrCanFdString + LogFileConstants.LogFileColSeparator.ToString());
        csvLine.Append(databaseId.ToString(CultureInfo.InvariantCulture));

        return csvLine.ToString();
    }
}
