#nullable enable

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    using System.Globalization;
    using System.Text;

    using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

    /// <summary>
    /// Helper used to handle common operations on a single
    /// log file line of the bnv_3.0 log file format.
    /// </summary>
    internal class LogFileLineHandlerCsv30
    {
        /// <summary>
        /// <Docu project="version">Gets the number format of bnv_3.0</Docu>
        /// </summary>
        public static string NumberFormatV30 => "000.0000000";

        /// <summary>
        /// <Docu project="version">Gets the number format info of bnv_3.0</Docu>
        /// </summary>
        public static NumberFormatInfo LogFileNumberInfoV30 => new NumberFormatInfo
        {
            NumberDecimalSeparator = ".",
            NumberDecimalDigits = 7,
        };

        /// <summary>
        /// Parses a bnv_3.0 log file line.
        /// </summary>
        internal static LogFileLineType ParseLogFileLineV30(
            string? logFileLine,
            LogFileCookie cookie,
            ILogFileLineContainer destination,
            ILogFileFrameTiming frameDeltaTiming)
        {
            // first find out if line is empty

            logFileLine = logFileLine?.Trim(LogFileConstants.LogFileLineSeparators);

            // now check if line is an events line. These Lines need not to be parsed,
            // return.
            string[] split = logFileLine?.Split(LogFileConstants.LogFileColSeparator) ?? [];
            // In this format, the event keyword is checked in column 4, unlike column 3 in the 2.0
            // format. A null or empty line throws here.
            if (split[4]! == LogFileConstants.LogFileEventKeywordV20_V30)
            {
                return LogFileLineType.ValidEvent;
            }

            // The sync time result is unchecked, so a bad first column yields zero and parsing
            // continues.
            double helpDouble;

            // Sync Time
            double.TryParse(split[0], NumberStyles.Float, LogFileNumberInfoV30, out helpDouble);
            destination.SyncTime = helpDouble;

            // Application Time
            if (!double.TryParse(split[1], NumberStyles.Float, LogFileNumberInfoV30, out helpDouble))
            {
                return LogFileLineType.Invalid;
            }

            destination.ApplicationTime = helpDouble;

            // DeltaTime
            if (!double.TryParse(split[2], NumberStyles.Float, LogFileNumberInfoV30, out helpDouble))
            {
                return LogFileLineType.Invalid;
            }

            destination.DeltaTime = helpDouble;

            // From here on, Parse throws on malformed input instead of returning Invalid.
            destination.CANUniqueID = uint.Parse(split[3], NumberFormatInfo.InvariantInfo);

            destination.FrameID = int.Parse(split[4], NumberFormatInfo.InvariantInfo);

            sbyte datagramDirection = sbyte.Parse(split[5], NumberFormatInfo.InvariantInfo);
            // Direction 0 means received, and any other value means transmitted.
            if (datagramDirection == 0)
            {
                destination.DirectionRx = true;
            }
            else
            {
                destination.DirectionRx = false;
            }

            // There must be at least DataLength hex bytes in column 7 and room in Payload, or this
            // throws.
            destination.DataLength = byte.Parse(split[6], NumberFormatInfo.InvariantInfo);

            string[]? dataBytes = split[7]?.Split(LogFileConstants.LogFileDataByteSeperator);
            for (int i = 0; i < destination.DataLength; i++)
            {
                destination.Payload[i] = byte.Parse(
                    dataBytes![i],
                    NumberStyles.AllowHexSpecifier,
                    NumberFormatInfo.InvariantInfo);
            }

            // Which Message?
            MessageFieldEvaluatorCan.EvaluateCanMessageField(split[8], cookie, destination);

            // Which Database or bus type(LIN,CAN) is used...
            destination.DatabaseID = int.Parse(split[9]!, NumberFormatInfo.InvariantInfo);

            // Which Database or bus type(LIN,CAN) is used...
            if (cookie.BusType == LogFileBusType.CAN)
            {
                // Bus status frame detected
                if (destination.FrameID == LogFileConstants.MagicFrameIdForCANBusStatusFrame)
                {
                    // In case of a bus status frame the logged payload contains busstatus,lost messages count,lost message 
                    // count.
                    string[]? statusFrameBytes = split[10]!.Split(LogFileConstants.LogFileDataByteSeperator);
                    // Unlike the 2.0 parser, column 10 is not length-checked, so a status frame
                    // without it throws. Counts other than 1, 3 or 4 leave the status unchanged.
                    if (statusFrameBytes.Length == 1)
                    {
                        // V3.7 legacy, incomplete status frame
                        destination.CANBusStatus = new BusStatusInformation((BusStatus)byte.Parse(statusFrameBytes[0]));
                    }
                    else if (statusFrameBytes.Length == 3)
                    {
                        // V20: complete status frame
                        destination.CANBusStatus = new BusStatusInformation(
                            (BusStatus)byte.Parse(statusFrameBytes[0]),
                            ushort.Parse(statusFrameBytes[1]),
                            ushort.Parse(statusFrameBytes[2]));
                    }
                    else if (statusFrameBytes.Length == 4)
                    {
                        // V30: complete status frame + bus load
                        destination.CANBusStatus = new BusStatusInformation(
                            (BusStatus)byte.Parse(statusFrameBytes[0]),
                            ushort.Parse(statusFrameBytes[1]),
                            ushort.Parse(statusFrameBytes[2]),
                            double.Parse(statusFrameBytes[3], CultureInfo.InvariantCulture));
                    }
                }
                else
                {
                    destination.CANBusStatus = new BusStatusInformation();
                }

                // The frame delta is computed only for CAN lines, after the frame's fields are
                // complete.
                frameDeltaTiming.CalculateAndSetDeltaTimeLastFrame(destination);
            }

            // Which Database or bus type(LIN,CAN) is used...
            if (cookie.BusType == LogFileBusType.LIN)
            {
                // LIN event frame detected
                if (destination.FrameID == LogFileConstants.MagicFrameIdForLINEvent)
                {
                    // Event frames use columns 10 and 11 for event bytes, so the checksum and
                    // status are zeroed.
                    destination.LINChecksum = 0x00;
                    destination.LINStatus = 0x00;

                    if (split.Length > 10)
                    {
                        destination.LINEvent = byte.Parse(split[10]!, NumberFormatInfo.InvariantInfo);
                    }

                    if (split.Length > 11)
                    {
                        destination.LINSubEvent = byte.Parse(split[11]!, NumberFormatInfo.InvariantInfo);
                    }
                }
                else
                {
                    // Missing columns 10 and 11 leave the checksum and status at their previous
                    // values.
                    destination.LINEvent = 0x00;
                    destination.LINSubEvent = 0x00;

                    // LIN Checksum
                    if (split.Length > 10)
                    {
                        destination.LINChecksum = byte.Parse(split[10]!, NumberFormatInfo.InvariantInfo);
                    }

                    // LIN Status
                    if (split.Length > 11)
                    {
                        destination.LINStatus = byte.Parse(split[11]!, NumberFormatInfo.InvariantInfo);
                    }
                }
            }

            // No parse error...-> 0K!
            return LogFileLineType.Valid;
        }

        /// <summary>
        /// Creates a log file line.
        /// </summary>
        /// <param name="busType">The type of the currently log file data.</param>
        /// <param name="syncTime">Time in s since 00:00 am on the day that the log file was started.</param>
        /// <param name="applicationTime">Time in s since the current measurment got started.</param>
        /// <param name="deltaTime">Time in s elapsed since the last line.</param>
        /// <param name="canUniqueId">The unique ID of the datagram.</param>
        /// <param name="databaseId">The database id (CAN) or location within schedule table (LIN)</param>
        /// <param name="extendedId">Specifies if the current id is extended message id.</param>
        /// <param name="isCanFd">Specifies if the message was sent over CAN FD.</param>
        /// <param name="isBrs">Specifies if the message used CAN FD bit rate switching.</param>
        /// <param name="frameId">The message id.</param>
        /// <param name="canBusStatus">A CAN bus status.</param>
        /// <param name="linChecksum">A LIN checksum value</param>
        /// <param name="linStatus">A LIN status</param>
        /// <param name="linEvent">A byte representing a LIN event</param>
        /// <param name="linSubEvent">A byte representing a LIN sub event</param>
        /// <param name="directionRx">true if the datagram has been received, false if transmitted.</param>
        /// <param name="dataLength">The datalength of the datagram.</param>
        /// <param name="payload">The payload of the datagram.</param>
        /// <returns>A log file line for the given data.</returns>
        internal static string CreateLogFileLineV30(
            LogFileBusType busType,
            double syncTime,
            double applicationTime,
            double deltaTime,
            uint canUniqueId,
            int databaseId,
            bool extendedId,
            bool isCanFd,
            bool isBrs,
            int frameId,
            BusStatusInformation canBusStatus,
            byte linChecksum,
            byte linStatus,
            byte linEvent,
            byte linSubEvent,
            bool directionRx,
            uint dataLength,
            byte[] payload)
        {
            // The column order must mirror ParseLogFileLineV30.
            StringBuilder builder = new StringBuilder();

            // First of all the time informations for online measurement
            builder.Append(syncTime.ToString(NumberFormatV30, LogFileNumberInfoV30));
            // The format "000.0000000" gives seven decimals. For example, 1.5 becomes
            // "001.5000000".
            builder.Append(LogFileConstants.LogFileColSeparator);

            // Second for the application
            builder.Append(applicationTime.ToString(NumberFormatV30, LogFileNumberInfoV30));
            builder.Append(LogFileConstants.LogFileColSeparator);

            // Third the delta for this common sense only needed for offline replay.
            builder.Append(deltaTime.ToString(NumberFormatV30, LogFileNumberInfoV30));
            builder.Append(LogFileConstants.LogFileColSeparator);

            // Forth all the general infos of the datagram
            builder.Append(
                LogFileLineBuilder.CreateLogFileLineCSVCommon(
                    canUniqueId,
                    databaseId,
                    extendedId,
                    isCanFd,
                    isBrs,
                    frameId,
                    directionRx,
                    dataLength,
                    payload));

            // Both LIN branches add exactly two columns, read back as columns 10 and 11.
            if (busType == LogFileBusType.LIN)
            {
                if (frameId == LogFileConstants.MagicFrameIdForLINEvent)
                {
                    // Fifth append LIN event infos.
                    builder.Append(LogFileConstants.LogFileColSeparator);
                    builder.Append(linEvent.ToString(CultureInfo.InvariantCulture));
                    builder.Append(LogFileConstants.LogFileColSeparator);
                    builder.Append(linSubEvent.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    // Fifth append LIN specific info checksum.
                    builder.Append(LogFileConstants.LogFileColSeparator);
                    builder.Append(linChecksum.ToString(CultureInfo.InvariantCulture));

                    // Sixth is LIN status
                    builder.Append(LogFileConstants.LogFileColSeparator);
                    builder.Append(linStatus.ToString(CultureInfo.InvariantCulture));
                }
            }

            // Three or four separated values map to the parser's complete or bus-load layouts.
            if (busType == LogFileBusType.CAN && frameId == LogFileConstants.MagicFrameIdForCANBusStatusFrame)
            {
                // Fifth append CAN bus status
                builder.Append(LogFileConstants.LogFileColSeparator);
                builder.Append((byte)canBusStatus.BusStatus);

                // Sixth append num Tx errors
                builder.Append(LogFileConstants.LogFileDataByteSeperator);
                // A null error count is written as 0.
                builder.Append(canBusStatus.NumTxErrors.GetValueOrDefault());

                // Sevenths append num Rx errors
                builder.Append(LogFileConstants.LogFileDataByteSeperator);
                builder.Append(canBusStatus.NumRxErrors.GetValueOrDefault());

                // Maybe Eighth, append bus load
                if (canBusStatus.BusLoad != null)
                {
                    // Bus load is written as a fourth value only when it is present. "F2" keeps
                    // two decimals, so 12.345 becomes "12.35".
                    builder.Append(LogFileConstants.LogFileDataByteSeperator);
                    builder.Append(canBusStatus.BusLoad.Value.ToString("F2", CultureInfo.InvariantCulture));
                }
            }

            return builder.ToString();
        }
    }
}
