using System;
using System.Globalization;
using System.Text;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;

/// <summary>
/// Class to handle transformation from and to log file format version 1.0.
/// </summary>
internal class LogFileLineHandlerCsv10
{
    /// <summary>
    /// Parses the log file line V10.
    /// </summary>
    /// <param name="logFileLine">The log file line.</param>
    /// <param name="cookie">The cookie.</param>
    /// <param name="destination">The destination.</param>
    /// <param name="frameDeltaTiming">A calculator for delta time calculation. Caller has to ensure that previous received frame is used to calculate the delta time of newly received frame.</param>
    /// <returns>Type of parsed line</returns>
    internal static LogFileLineType ParseLogFileLineV10(string logFileLine, LogFileCookie cookie, ILogFileLineContainer destination, ILogFileFrameTiming frameDeltaTiming)
    {
        // Line separators are trimmed so the last column does not keep a trailing newline.
        logFileLine = logFileLine.Trim(LogFileConstants.LogFileLineSeparators);
        string[] lineColumns = logFileLine.Split(LogFileConstants.LogFileColSeparator);

        // V10 has no sync time; NaN marks it as absent.
        destination.SyncTime = double.NaN;
        destination.ApplicationTime = double.Parse(lineColumns[0], LogFileLineHandlerCsv10.LogFileNumberInfoV10);
        destination.DeltaTime = double.Parse(lineColumns[1], LogFileLineHandlerCsv10.LogFileNumberInfoV10);

        destination.CANUniqueID = uint.Parse(lineColumns[2], NumberFormatInfo.InvariantInfo);
        destination.FrameID = int.Parse(lineColumns[3], NumberFormatInfo.InvariantInfo);
        sbyte outDir = sbyte.Parse(lineColumns[4], NumberFormatInfo.InvariantInfo);
        // DeltaTimeLastFrame is computed before direction, length and payload are set, so the
        // timing may only use the time and id fields.
        frameDeltaTiming.CalculateAndSetDeltaTimeLastFrame(destination);
        // 0 means Rx and any other value Tx, mirroring the writer.
        if (outDir == 0)
        {
            destination.DirectionRx = true;
        }
        else
        {
            destination.DirectionRx = false;
        }

        destination.DataLength = byte.Parse(lineColumns[5], NumberFormatInfo.InvariantInfo);
        string[] payloadBytes = lineColumns[6].Split(LogFileConstants.LogFileDataByteSeperator);
        for (int payloadIdx = 0; payloadIdx < destination.DataLength; payloadIdx++)
        {
            // Payload bytes are hex while all other V10 columns are decimal.
            destination.Payload[payloadIdx] = byte.Parse(
                payloadBytes[payloadIdx], NumberStyles.AllowHexSpecifier, NumberFormatInfo.InvariantInfo);
        }

        // evaluate column "E", "S", "ES","SS","EF","SF" etc
        MessageFieldEvaluatorCan.EvaluateCanMessageField(lineColumns[7], cookie, destination);

        // The database id is set last, after the frame type column has been evaluated.
        destination.DatabaseID = int.Parse(lineColumns[8], NumberFormatInfo.InvariantInfo);

        return LogFileLineType.Valid;
    }

    /// <summary>
    /// Creates the log file line v10.
    /// </summary>
    /// <param name="applicationTime">The application time.</param>
    /// <param name="deltaTime">The delta time.</param>
    /// <param name="canUniqueId">The unique CAN identifier.</param>
    /// <param name="databaseId">The database identifier.</param>
    /// <param name="extendedId">if set to <c>true</c> [extended identifier].</param>
    /// <param name="isCanFd">if set to <c>true</c> [is can fd].</param>
    /// <param name="isBrs">if set to <c>true</c> [bit rate switch].</param>
    /// <param name="frameId">The frame identifier.</param>
    /// <param name="directionRx">if set to <c>true</c> [direction receive].</param>
    /// <param name="dataLength">Length of the data.</param>
    /// <param name="payload">The payload.</param>
    /// <returns>CSV line formatted according to LogFileFormatV10</returns>
    internal static string CreateLogFileLineV10(
        double applicationTime,
        double deltaTime,
        uint canUniqueId,
        int databaseId,
        bool extendedId,
        bool isCanFd,
        bool isBrs,
        int frameId,
        bool directionRx,
        uint dataLength,
        byte[] payload)
    {
        StringBuilder csvLine = new StringBuilder();

        // Both times use "000.0000", so 1.5 is written as "001.5000"; larger values still print
        // all integer digits.
        csvLine.Append(applicationTime.ToString(LogFileLineHandlerCsv10.NumberFormatV10, LogFileLineHandlerCsv10.LogFileNumberInfoV10) + LogFileConstants.LogFileColSeparator.ToString());
        csvLine.Append(deltaTime.ToString(LogFileLineHandlerCsv10.NumberFormatV10, LogFileLineHandlerCsv10.LogFileNumberInfoV10) + LogFileConstants.LogFileColSeparator.ToString());
        csvLine.Append(LogFileLineBuilder.CreateLogFileLineCSVCommon(canUniqueId, databaseId, extendedId, isCanFd, isBrs, frameId, directionRx, dataLength, payload));

        return csvLine.ToString();
    }

    #region Public Properties (Version 1.0 of log file)

    /// <summary>
    /// Gets the number format of the log file V10.
    /// </summary>
    /// <value>
    /// The number format of log file V10.
    /// </value>
    public static string NumberFormatV10 => "000.0000";

    /// <summary>
    /// Gets the NumberFormatInfo of the log file V10.
    /// </summary>
    /// <value>
    /// The number format information of log file V10.
    /// </value>
    public static NumberFormatInfo LogFileNumberInfoV10 => new NumberFormatInfo() { NumberDecimalSeparator = ".", NumberDecimalDigits = 4 };

    #endregion
}
