#nullable enable

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    using System.Globalization;
    using System.Text;

    using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

    /// <summary>
    /// Helper used to handle common operations on a single
    /// log file line of the bnv_2.0 log file format.
    /// </summary>
    internal class LogFileLineHandlerCsv20
    {
        /// <summary>
        /// <Docu project="version">Gets the number format of bnv_2.0</Docu>
        /// </summary>
        public static string NumberFormatV20 => "000.000000";

        /// <summary>
        /// <Docu project="version">Gets the number format info of bnv_2.0</Docu>
        /// </summary>
        public static NumberFormatInfo LogFileNumberInfoV20 => new NumberFormatInfo
        {
            NumberDecimalSeparator = ".",
            NumberDecimalDigits = 6,
        };

        /// <summary>
        /// Parses a bnv_2.0 log file line.
        /// </summary>
        internal static LogFileLineType ParseLogFileLineV20(
            string? logFileLine,
            LogFileCookie cookie,
            ILogFileLineContainer destination,
            ILogFileFrameTiming frameDeltaTiming)
        {
            // first find out if line is empty
            logFileLine = logFileLine?.Trim(LogFileConstants.LogFileLineSeparators);

            // now check if line is an events line. These Lines need not to be parsed,
            // return. 
            string?[] split = logFileLine?.Split(LogFileConstants.LogFileColSeparator) ?? [];
            // Column 3 is compared with the event keyword before any numeric parsing, so an event
            // line returns here without touching the destination. A null or empty line gives an
            // array too short for this index and throws rather than returning Invalid.
            if (split[3]! == LogFileConstants.LogFileEventKeywordV20_V30)
            {
                return LogFileLineType.ValidEvent;
            }

            // The online time result is not checked below, so an unparsable first column leaves
            // SyncTime at whatever TryParse wrote on failure (zero) and parsing goes on.
            double helpDouble = double.NaN;

            // Online Time
            double.TryParse(split[0], NumberStyles.Float, LogFileNumberInfoV20, out helpDouble);
            // The sync time is optional in practice; only the application time and delta time make
            // a line Invalid.
            destination.SyncTime = helpDouble;

            // Application Time
            if (!double.TryParse(split[1], NumberStyles.Float, LogFileNumberInfoV20, out helpDouble))
            {
                return LogFileLineType.Invalid;
            }

            destination.ApplicationTime = helpDouble;

            // DeltaTime/Overall Time
            if (!double.TryParse(split[2], NumberStyles.Float, LogFileNumberInfoV20, out helpDouble))
            {
                return LogFileLineType.Invalid;
            }

            destination.DeltaTime = helpDouble;

            // From here on, Parse is used instead of TryParse, so a malformed field throws instead
            // of yielding Invalid.
            destination.CANUniqueID = uint.Parse(split[3], NumberFormatInfo.InvariantInfo);

            destination.FrameID = int.Parse(split[4], NumberFormatInfo.InvariantInfo);

            sbyte datagramDirection = sbyte.Parse(split[5], NumberFormatInfo.InvariantInfo);
            // Direction 0 means received, and any other value means transmitted, so for example
            // both 1 and -1 map to DirectionRx false.
            if (datagramDirection == 0)
            {
                destination.DirectionRx = true;
            }
            else
            {
                destination.DirectionRx = false;
            }

            // DataLength bounds the payload loop below, so the data column must hold at least this
            // many separated hex bytes. Fewer bytes throw, and a payload buffer shorter than
            // DataLength also throws.
            destination.DataLength = byte.Parse(split[6], NumberFormatInfo.InvariantInfo);

            string[]? dataBytes = split[7]?.Split(LogFileConstants.LogFileDataByteSeperator);
            for (int i = 0; i < destination.DataLength; i++)
            {
                // The bytes are read as hex without a prefix. For example, "1F" gives 31.
                destination.Payload[i] = byte.Parse(
                    dataBytes![i],
                    NumberStyles.AllowHexSpecifier,
                    NumberFormatInfo.InvariantInfo);
            }

            // Which Message?
            MessageFieldEvaluatorCan.EvaluateCanMessageField(split[8], cookie, destination);

            // Which Database or bus type(LIN,CAN) is used...
            destination.DatabaseID = int.Parse(split[9]!, NumberFormatInfo.InvariantInfo);

            // For CAN, the status is always overwritten, either from the status columns or with a
            // default, so no earlier frame's status carries over into this container.
            if (cookie.BusType == LogFileBusType.CAN)
            {
                // Bus status frame detected
                if (destination.FrameID == LogFileConstants.MagicFrameIdForCANBusStatusFrame)
                {
                    // In case of a bus status frame the logged payload contains busstatus,lost messages count,lost message 
                    // count.
                    if (split.Length > 10)
                    {
                        // Column 10 is split again on the data byte separator. A length of 1, 3 or
                        // 4 selects the legacy, complete or bus-load layout, and any other count
                        // leaves CANBusStatus unchanged.
                        string[]? statusFrameBytes = split[10]!.Split(LogFileConstants.LogFileDataByteSeperator);
                        if (statusFrameBytes!.Length == 1)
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
                }
                else
                {
                    destination.CANBusStatus = new BusStatusInformation();
                }

                // The delta to the previous frame is computed only for CAN lines, after all fields
                // of this frame are set.
                frameDeltaTiming.CalculateAndSetDeltaTimeLastFrame(destination);
            }

            // Which Database or bus type(LIN,CAN) is used...
            if (cookie.BusType == LogFileBusType.LIN)
            {
                // LIN event frame detected
                if (destination.FrameID == LogFileConstants.MagicFrameIdForLINEvent)
                {
                    // An event frame carries event bytes in columns 10 and 11 rather than checksum
                    // and status, so those two fields are zeroed.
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
                    // A normal LIN frame carries checksum and status in columns 10 and 11, so the
                    // event fields are zeroed. When those columns are missing, the checksum and
                    // status keep their previous values.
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
        /// Creates a log file line
        /// </summary>
        /// <param name="busType">The type of the currently log file data</param>
        /// <param name="onlineTime">Time in s since 00:00 am on the day that the log file was started.</param>
        /// <param name="applicationTime">Time in s since the current measurment got started.</param>
        /// <param name="deltaTime">Time in s elapsed since the last line.</param>
        /// <param name="canUniqueId">The unique ID of the datagram.</param>
        /// <param name="databaseId">The database id (CAN) or location within schedule table (LIN)</param>
        /// <param name="extendedId">Specifies if the current id is extended message id.</param>
        /// <param name="frameId">The message id.</param>
        /// <param name="canBusStatus">A CAN bus status.</param>
        /// <param name="linChecksum">A LIN checksum value.</param>
        /// <param name="linStatus">A LIN status</param>
        /// <param name="linEvent">A byte representing a LIN event</param>
        /// <param name="linSubEvent">A byte representing a LIN sub event</param>
        /// <param name="directionRx">true if the datagram has been received, false if transmitted.</param>
        /// <param name="dataLength">The datalength of the datagram.</param>
        /// <param name="payload">The payload of the datagram.</param>
        /// <returns>A log file line for the given data.</returns>
        internal static string CreateLogFileLineV20(
            LogFileBusType busType,
            double onlineTime,
            double applicationTime,
            double deltaTime,
            uint canUniqueId,
            int databaseId,
            bool extendedId,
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
            // The columns are written in the same order the parser reads them: three times, the
            // common datagram columns, then the optional bus-specific trailing columns.
            StringBuilder builder = new StringBuilder();

            // First of all the time informations for online measurement
            builder.Append(onlineTime.ToString(NumberFormatV20, LogFileNumberInfoV20));
            // The format "000.000000" pads to three integer digits and six decimals. For example,
            // 1.5 becomes "001.500000".
            builder.Append(LogFileConstants.LogFileColSeparator);

            // Second for the application
            builder.Append(applicationTime.ToString(NumberFormatV20, LogFileNumberInfoV20));
            builder.Append(LogFileConstants.LogFileColSeparator);

            // Third the delta for this common sense only needed for offline replay.
            builder.Append(deltaTime.ToString(NumberFormatV20, LogFileNumberInfoV20));
            builder.Append(LogFileConstants.LogFileColSeparator);

            // Forth all the general infos of the datagram
            // No FDF and BRS infos...
            builder.Append(
                LogFileLineBuilder.CreateLogFileLineCSVCommon(
                    canUniqueId,
                    databaseId,
                    extendedId,
                    false,
                    false,
                    frameId,
                    directionRx,
                    dataLength,
                    payload));

            // Event frames and normal frames both write two trailing columns, matching columns 10
            // and 11 in the parser.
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

            // This writes three separated values in one column, which the parser reads back as the
            // complete status frame. Bus load is never written in this format.
            if (busType == LogFileBusType.CAN && frameId == LogFileConstants.MagicFrameIdForCANBusStatusFrame)
            {
                // Fifth append CAN bus status
                builder.Append(LogFileConstants.LogFileColSeparator);
                // The status enum is written as its byte value so that the parser can cast it
                // back.
                builder.Append((byte)canBusStatus.BusStatus);

                // Sixth append num Tx errors
                builder.Append(LogFileConstants.LogFileDataByteSeperator);
                // A missing error count is written as 0, so a round trip cannot tell it apart from
                // a real zero.
                builder.Append(canBusStatus.NumTxErrors.GetValueOrDefault());

                // Sevenths append num Rx errors
                builder.Append(LogFileConstants.LogFileDataByteSeperator);
                builder.Append(canBusStatus.NumRxErrors.GetValueOrDefault());
            }

            return builder.ToString();
        }
    }
}
