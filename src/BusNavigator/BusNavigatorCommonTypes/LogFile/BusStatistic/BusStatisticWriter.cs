/*
 * Formats one CAN or LIN bus statistic sample as a single log file line, in either an ASC flavour
 * or a CSV flavour. Each entry point builds a header from the sample's timestamp and the DateTime
 * returned by the caller's time provider. It then appends a payload that starts with a
 * Statistic/V1 identifier and lists the model's fields in a fixed order. Both flavours share the
 * same payload builders, so only the header differs between them. Every field is followed by the
 * column separator except the last, and a value with no content becomes an empty field.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Can;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Lin;
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.BusStatistic
{
    /// <summary>
    /// Contains static methods to write an <see cref="BusStatisticValueModelCan"/> or <see cref="BusStatisticValueModelLin"/> as entry in a log file.
    /// </summary>
    internal static class BusStatisticWriter
    {
        /// <summary>
        /// A null timestamp is written as 0. The time provider is invoked exactly once per line, so
        /// the time-of-day and date columns always come from the same instant.
        /// </summary>
        internal static string GetLogfileLineAsc(BusStatisticValueModelCan model, Func<DateTime> timeProvider)
        {
            string csvHeader = GetAscHeader(model.Timestamp.Value ?? 0, timeProvider.Invoke());
            string payload = GetLogfileLinePayloadCan(model);
            return csvHeader + payload;
        }
        internal static string GetLogfileLineAsc(BusStatisticValueModelLin model, Func<DateTime> timeProvider)
        {
            string csvHeader = GetAscHeader(model.Timestamp.Value ?? 0, timeProvider.Invoke());
            string payload = GetLogfileLinePayloadLin(model);
            return csvHeader + payload;
        }

        /// <summary>
        /// The first part of the ASC line is only an optional comment, which is ignored by ControlDesk...
        /// More of a nice to have.
        /// </summary>
        private static string GetAscHeader(double timestamp, DateTime dateTime)
        {
            // The "// " prefix turns the entire header into a line comment. The statistic payload
            // that follows therefore sits on a comment line in the ASC output.
            StringBuilder sb = new StringBuilder("// ");
            // Uses the same number format and format info as the version 3.0 CSV line handler, so
            // timestamps look identical in both flavours.
            sb.Append(timestamp.ToString(LogFileLineHandlerCsv30.NumberFormatV30, LogFileLineHandlerCsv30.LogFileNumberInfoV30)).Append(LogFileConstants.LogFileColSeparator);
            // Uses a colon, not a dot, before six fractional digits. For example, 14:05:09 plus
            // 123456 microseconds is written as 14:05:09:123456. The invariant culture keeps the
            // output independent of the machine's regional settings.
            sb.Append(dateTime.ToString("HH:mm:ss:ffffff", CultureInfo.InvariantCulture)).Append(LogFileConstants.LogFileColSeparator);
            // Produces a two-digit day, an English three-letter month abbreviation and a two-digit
            // year. The invariant culture stops localized month names from appearing.
            sb.Append(dateTime.ToString("dd-MMM-yy", CultureInfo.InvariantCulture)).Append(LogFileConstants.LogFileColSeparator);
            // The trailing separator lets the payload be concatenated directly after the header
            // without inserting a separator first.
            sb.Append(LogFileConstants.LogFileEventKeywordV20_V30).Append(LogFileConstants.LogFileColSeparator);
            return sb.ToString();
        }

        /// <summary>
        /// Produces the same payload as GetLogfileLineAsc. Only the header differs: it has no
        /// comment prefix and gains a leading column.
        /// </summary>
        internal static string GetLogfileLineCsv(BusStatisticValueModelCan model, Func<DateTime> timeProvider)
        {
            string csvHeader = GetCsvHeader(model.Timestamp.Value ?? 0, timeProvider.Invoke());
            string payload = GetLogfileLinePayloadCan(model);
            return csvHeader + payload;
        }
        internal static string GetLogfileLineCsv(BusStatisticValueModelLin model, Func<DateTime> timeProvider)
        {
            string csvHeader = GetCsvHeader(model.Timestamp.Value ?? 0, timeProvider.Invoke());
            string payload = GetLogfileLinePayloadLin(model);
            return csvHeader + payload;
        }
        private static string GetCsvHeader(double timestamp, DateTime dateTime)
        {
            StringBuilder sb = new StringBuilder();
            // The first CSV column is always the constant 0, formatted with the version 3.0 number
            // format. The real sample timestamp moves to the second column.
            sb.Append(0d.ToString(LogFileLineHandlerCsv30.NumberFormatV30, LogFileLineHandlerCsv30.LogFileNumberInfoV30)).Append(LogFileConstants.LogFileColSeparator);
            sb.Append(timestamp.ToString(LogFileLineHandlerCsv30.NumberFormatV30, LogFileLineHandlerCsv30.LogFileNumberInfoV30)).Append(LogFileConstants.LogFileColSeparator);
            sb.Append(dateTime.ToString("HH:mm:ss:ffffff", CultureInfo.InvariantCulture)).Append(LogFileConstants.LogFileColSeparator);
            sb.Append(dateTime.ToString("dd-MMM-yy", CultureInfo.InvariantCulture)).Append(LogFileConstants.LogFileColSeparator);
            sb.Append(LogFileConstants.LogFileEventKeywordV20_V30).Append(LogFileConstants.LogFileColSeparator);
            return sb.ToString();
        }

        /// <summary>
        /// A shared static field that both payload builders and the final AppendLogfileValue
        /// overload use. Changing it alters the separator between every payload field.
        /// </summary>
        private static char separator = LogFileConstants.LogFileColSeparator;
        private static string GetLogfileLinePayloadCan(BusStatisticValueModelCan model)
        {
            // Fields after the Statistic/V1 identifier are positional, with no names in the line.
            // Inserting, removing or reordering an append shifts every later column for any reader
            // of the file.
            StringBuilder sb = new StringBuilder();
            //file format identifier
            sb.Append("Statistic").Append(separator).Append("V1").Append(separator);

            //that's the payload. Order matters
            sb.AppendLogfileValue(model.BusloadAverage.Value); //MDL_10_I_BUSLOAD_AVERAGE_VALUE
            sb.AppendLogfileValue(model.BusloadAverage.Min); //MDL_10_I_BUSLOAD_AVERAGE_MIN
            sb.AppendLogfileValue(model.BusloadAverage.Max); //MDL_10_I_BUSLOAD_AVERAGE_MAX
            sb.AppendLogfileValue(model.BusloadMax.Value); //MDL_10_I_BUSLOAD_MAX_VALUE
            sb.AppendLogfileValue(model.BusloadMax.Min); //MDL_10_I_BUSLOAD_MAX_MIN
            sb.AppendLogfileValue(model.BusloadMax.Max); //MDL_10_I_BUSLOAD_MAX_MAX
            sb.AppendLogfileValue(model.ControllerState.Value); //MDL_10_I_CONTROLLER_STATE_VALUE
            sb.AppendLogfileValue(model.ErrorFrames.Value); //MDL_10_I_ERROR_FRAMES_VALUE
            sb.AppendLogfileValue(model.FramesPerSecond.Value); //MDL_10_I_FRAMES_PER_SECOND_VALUE
            sb.AppendLogfileValue(model.FramesPerSecond.Min); //MDL_10_I_FRAMES_PER_SECOND_MIN
            sb.AppendLogfileValue(model.FramesPerSecond.Max); //MDL_10_I_FRAMES_PER_SECOND_MAX
            sb.AppendLogfileValue(model.NumberRxErrors.Value); //MDL_10_I_NUMBER_RX_ERRORS_VALUE
            sb.AppendLogfileValue(model.NumberRxErrors.Min); //MDL_10_I_NUMBER_RX_ERRORS_MIN
            sb.AppendLogfileValue(model.NumberRxErrors.Max); //MDL_10_I_NUMBER_RX_ERRORS_MAX
            sb.AppendLogfileValue(model.NumberTxErrors.Value); //MDL_10_I_NUMBER_TX_ERRORS_VALUE
            sb.AppendLogfileValue(model.NumberTxErrors.Min); //MDL_10_I_NUMBER_TX_ERRORS_MIN
            sb.AppendLogfileValue(model.NumberTxErrors.Max); //MDL_10_I_NUMBER_TX_ERRORS_MAX
            sb.AppendLogfileValue(model.RxExtFdFrames.Value); //MDL_10_I_RX_EXT_FD_FRAMES_VALUE
            sb.AppendLogfileValue(model.RxExtFrames.Value); //MDL_10_I_RX_EXT_FRAMES_VALUE
            sb.AppendLogfileValue(model.RxStdFdFrames.Value); //MDL_10_I_RX_STD_FD_FRAMES_VALUE
            sb.AppendLogfileValue(model.RxStdFrames.Value); //MDL_10_I_RX_STD_FRAMES_VALUE
            sb.AppendLogfileValue(model.TotalFrames.Value); //MDL_10_I_TOTAL_FRAMES_VALUE
            sb.AppendLogfileValue(model.TxExtFdFrames.Value); //MDL_10_I_TX_EXT_FD_FRAMES_VALUE
            sb.AppendLogfileValue(model.TxExtFrames.Value); //MDL_10_I_TX_EXT_FRAMES_VALUE
            sb.AppendLogfileValue(model.TxStdFdFrames.Value); //MDL_10_I_TX_STD_FD_FRAMES_VALUE
            // Passing false omits the separator after the final field, so the line does not end
            // with an empty column.
            sb.AppendLogfileValue(model.TxStdFrames.Value, false); //MDL_10_I_TX_STD_FRAMES_VALUE
            return sb.ToString();
        }
        /// <summary>
        /// The LIN payload begins with the same Statistic/V1 identifier as the CAN payload. The two
        /// can therefore only be told apart by context or by their different field counts.
        /// </summary>
        private static string GetLogfileLinePayloadLin(BusStatisticValueModelLin model)
        {
            StringBuilder sb = new StringBuilder();
            //file format identifier
            sb.Append("Statistic").Append(separator).Append("V1").Append(separator);

            //that's the payload. Order matters
            sb.AppendLogfileValue(model.TotalFrames.Value); //MDL_20_I_TOTAL_FRAMES_VALUE
            sb.AppendLogfileValue(model.MeasuredBaudrate.Value); //MDL_20_I_MEASURED_BAUDRATE_VALUE
            sb.AppendLogfileValue(model.MeasuredBaudrate.Min); //MDL_20_I_MEASURED_BAUDRATE_MIN
            sb.AppendLogfileValue(model.MeasuredBaudrate.Max); //MDL_20_I_MEASURED_BAUDRATE_MAX
            sb.AppendLogfileValue(model.BusloadAverage.Value); //MDL_20_I_BUSLOAD_AVERAGE_VALUE
            sb.AppendLogfileValue(model.BusloadAverage.Min); //MDL_20_I_BUSLOAD_AVERAGE_MIN
            sb.AppendLogfileValue(model.BusloadAverage.Max); //MDL_20_I_BUSLOAD_AVERAGE_MAX
            sb.AppendLogfileValue(model.BusloadMax.Value); //MDL_20_I_BUSLOAD_MAX_VALUE
            sb.AppendLogfileValue(model.BusloadMax.Min); //MDL_20_I_BUSLOAD_MAX_MIN
            sb.AppendLogfileValue(model.BusloadMax.Max); //MDL_20_I_BUSLOAD_MAX_MAX
            sb.AppendLogfileValue(model.FramesPerSecond.Value); //MDL_20_I_FRAMES_PER_SECOND_VALUE
            sb.AppendLogfileValue(model.FramesPerSecond.Min); //MDL_20_I_FRAMES_PER_SECOND_MIN
            sb.AppendLogfileValue(model.FramesPerSecond.Max); //MDL_20_I_FRAMES_PER_SECOND_MAX
            sb.AppendLogfileValue(model.CycleTime.Value); //MDL_20_I_CYCLE_TIME_VALUE
            sb.AppendLogfileValue(model.CycleTime.Min); //MDL_20_I_CYCLE_TIME_MIN
            sb.AppendLogfileValue(model.CycleTime.Max); //MDL_20_I_CYCLE_TIME_MAX
            sb.AppendLogfileValue(model.HeaderDuration.Value); //MDL_20_I_HEADER_DURATION_VALUE
            sb.AppendLogfileValue(model.HeaderDuration.Min); //MDL_20_I_HEADER_DURATION_MIN
            sb.AppendLogfileValue(model.HeaderDuration.Max); //MDL_20_I_HEADER_DURATION_MAX
            sb.AppendLogfileValue(model.HeaderTolerance.Value); //MDL_20_I_HEADER_TOLERANCE_VALUE
            sb.AppendLogfileValue(model.HeaderTolerance.Min); //MDL_20_I_HEADER_TOLERANCE_MIN
            sb.AppendLogfileValue(model.HeaderTolerance.Max); //MDL_20_I_HEADER_TOLERANCE_MAX
            sb.AppendLogfileValue(model.ResponseDuration.Value); //MDL_20_I_RESPONSE_DURATION_VALUE
            sb.AppendLogfileValue(model.ResponseDuration.Min); //MDL_20_I_RESPONSE_DURATION_MIN
            sb.AppendLogfileValue(model.ResponseDuration.Max); //MDL_20_I_RESPONSE_DURATION_MAX
            sb.AppendLogfileValue(model.ResponseSpaceDuration.Value); //MDL_20_I_RESPONSE_SPACE_DURATION_VALUE
            sb.AppendLogfileValue(model.ResponseSpaceDuration.Min); //MDL_20_I_RESPONSE_SPACE_DURATION_MIN
            sb.AppendLogfileValue(model.ResponseSpaceDuration.Max); //MDL_20_I_RESPONSE_SPACE_DURATION_MAX
            sb.AppendLogfileValue(model.WakeupDuration.Value); //MDL_20_I_WAKEUP_DURATION_VALUE
            sb.AppendLogfileValue(model.WakeupDuration.Min); //MDL_20_I_WAKEUP_DURATION_MIN
            sb.AppendLogfileValue(model.WakeupDuration.Max); //MDL_20_I_WAKEUP_DURATION_MAX
            sb.AppendLogfileValue(model.MasterInitDuration.Value); // MDL_20_I_WAKEUP_INIT_DURATION_VALUE
            sb.AppendLogfileValue(model.MasterInitDuration.Min); // MDL_20_I_WAKEUP_INIT_DURATION_MIN
            sb.AppendLogfileValue(model.MasterInitDuration.Max); // MDL_20_I_WAKEUP_INIT_DURATION_MAX
            sb.AppendLogfileValue(model.BusErrors.Value); //MDL_20_I_BUS_ERRORS_VALUE
            sb.AppendLogfileValue(model.DetectedResponseErrors.Value); //MDL_20_I_DETECTED_RESPONSE_ERRORS_VALUE
            sb.AppendLogfileValue(model.DiagNoResponse.Value); //MDL_20_I_DIAG_NO_RESPONSE_VALUE
            sb.AppendLogfileValue(model.EtfCollisions.Value); //MDL_20_I_ETF_COLLISIONS_VALUE
            sb.AppendLogfileValue(model.EtfRxResponseErrors.Value); //MDL_20_I_ETF_RX_RESPONSE_ERRORS_VALUE
            sb.AppendLogfileValue(model.EtfRxResponses.Value); //MDL_20_I_ETF_RX_RESPONSES_VALUE
            sb.AppendLogfileValue(model.EtfTxResponseErrors.Value); //MDL_20_I_ETF_TX_RESPONSE_ERRORS_VALUE
            sb.AppendLogfileValue(model.EtfTxResponses.Value); //MDL_20_I_ETF_TX_RESPONSES_VALUE
            sb.AppendLogfileValue(model.ResolvedEtfCollisions.Value); //MDL_20_I_RESOLVED_ETF_COLLISIONS_VALUE
            sb.AppendLogfileValue(model.RxBufferOverflows.Value); //MDL_20_I_RX_BUFFER_OVERFLOWS_VALUE
            sb.AppendLogfileValue(model.RxResponseErrors.Value); //MDL_20_I_RX_RESPONSE_ERRORS_VALUE
            sb.AppendLogfileValue(model.RxResponses.Value); //MDL_20_I_RX_RESPONSES_VALUE
            sb.AppendLogfileValue(model.SleepCommands.Value); //MDL_20_I_SLEEP_COMMANDS_VALUE
            sb.AppendLogfileValue(model.TxResponseErrors.Value); //MDL_20_I_TX_RESPONSE_ERRORS_VALUE
            sb.AppendLogfileValue(model.TxResponses.Value); //MDL_20_I_TX_RESPONSES_VALUE
            // The last LIN field is also written without a trailing separator.
            sb.AppendLogfileValue(model.WakeupCommands.Value, false); //MDL_20_I_WAKEUP_FRAMES_VALUE

            return sb.ToString();
        }

        /// <summary>
        /// Formats any nullable struct with its own ToString(), which uses the current culture. A
        /// null value writes an empty string but still adds the separator, so later columns keep
        /// their positions. When an argument is a double?, C# prefers the non-generic double?
        /// overload below over this generic one, because both have the same signature after
        /// inference.
        /// </summary>
        private static void AppendLogfileValue<T>(this StringBuilder sb, T? item, bool addSeperator = true) where T : struct
        {
            AppendLogfileValue(sb, item.HasValue ? item.Value.ToString() : string.Empty, addSeperator);
        }
        private static void AppendLogfileValue(this StringBuilder sb, double? item, bool addSeperator = true)
        {
            // Writes doubles rounded to two decimals with a dot separator, independent of regional
            // settings. For example, 45.678 becomes "45.68", and 3 becomes "3.00".
            AppendLogfileValue(sb, item.HasValue ? item.Value.ToString("F2", CultureInfo.InvariantCulture) : string.Empty, addSeperator);
        }
        /// <summary>
        /// The single point where text is appended. Both public overloads delegate here after
        /// turning their value into a string.
        /// </summary>
        private static void AppendLogfileValue(StringBuilder sb, string value, bool addSeperator)
        {
            sb.Append(value);
            if (addSeperator)
            {
                sb.Append(separator);
            }
        }
    }
}
