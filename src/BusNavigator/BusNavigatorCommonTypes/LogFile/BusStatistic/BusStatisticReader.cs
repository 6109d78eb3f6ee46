/*
 * Turns one line of a bus statistic event log into a CAN or LIN statistic value model. Two public
 * entry points accept either a comma-separated CSV line or an ASC text line, which may start with
 * "// ". Each checks the bus type, the field count and a "V1" version marker, then hands an
 * aligned field array to the CAN or LIN payload parser. The CSV entry drops its first field, so
 * both formats reach the payload parsers with the timestamp at index 0. The payload parsers fill
 * the freshly created model in place: only the timestamp is mandatory, and every other field is
 * left unset or null when it does not parse.
 */
using System;
using System.Globalization;
using System.Linq;

using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Can;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Lin;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.BusStatistic;

/// <summary>
/// Bus Statistic event log file parser to get statistic meta and value instances.
/// </summary>
public static class BusStatisticReader
{
    /// <summary>
    /// Parse optimized and reduced event log files.
    /// </summary>
    public static IBusStatisticValueModel ParseLineCsv(string eventLogFileLine, LogFileBusType busType)
    {
        // Splitting on a plain comma means no field may contain a comma itself; such a field would
        // be cut in two and shift every later index by one.
        var splitV2 = eventLogFileLine.Split(',');

        switch (busType)
        {
            case LogFileBusType.CAN:
            case LogFileBusType.CANFD:
                // A CSV CAN line needs 33 fields because the CAN payload parser reads indices 0 to
                // 31 after the leading field is dropped, so 32 plus 1. The marker is checked at
                // raw index 6, which becomes index 5 after the skip. string.Equals is ordinal and
                // case-sensitive, so "v1" or " V1" is rejected.
                const int MIN_FIELD_CAN = 33;
                if (splitV2.Length >= MIN_FIELD_CAN && splitV2[6].Equals("V1"))
                {
                    var statisticModel = new BusStatisticValueModelCan();
                    // Skip(1) shifts every index down by one. For example, raw field 1 becomes
                    // fields[0], the timestamp, and raw field 14 becomes fields[13], the error
                    // frame count. The model is created before parsing, so a bad timestamp still
                    // throws from inside the payload parser.
                    ParsePayloadCanV1(statisticModel, splitV2.AsEnumerable().Skip(1).ToArray()!);
                    return statisticModel;
                }
                break;
            case LogFileBusType.LIN:
                // 57 is the 56 fields the LIN payload parser reads (indices 0 to 55) plus the
                // dropped leading field.
                const int MIN_FIELD_LIN = 57;
                if (splitV2.Length >= MIN_FIELD_LIN && splitV2[6].Equals("V1"))
                {
                    var statisticModel = new BusStatisticValueModelLin();
                    ParsePayloadLinV1(statisticModel, splitV2.AsEnumerable().Skip(1).ToArray()!);
                    return statisticModel;
                }
                break;
            // Any other value, including an undefined number cast to the enum, throws before the
            // line content is looked at.
            default:
                throw new ArgumentOutOfRangeException(nameof(busType), busType, null);
        }

        // Reached when the line has too few fields or the marker is not exactly "V1". The
        // exception message carries only the parameter name, not the offending line.
        throw new FormatException(nameof(eventLogFileLine));
    }

    /// <summary>
    /// Parse text based ASC file event log entry.
    /// </summary>
    public static IBusStatisticValueModel ParseLineAsc(string eventLogFileLine, LogFileBusType busType)
    {
        const string commentHint = "// ";

        // Only one leading "// " is removed, and only with its trailing space. A line such as
        // "//1.5,..." keeps the slashes, so fields[0] later fails double.Parse with a
        // FormatException.
        if (eventLogFileLine.StartsWith(commentHint))
        {
            eventLogFileLine = eventLogFileLine.Substring(commentHint.Length);
        }

        const char optimizedSeparator = ',';

        var splitV2 = eventLogFileLine.Split(optimizedSeparator);

        switch (busType)
        {
            case LogFileBusType.CAN:
            case LogFileBusType.CANFD:
                // ASC lines have no extra leading field, so each minimum is exactly the highest
                // index read plus one: 32 for CAN (0 to 31) and 56 for LIN (0 to 55). The version
                // marker therefore sits at index 5 here, and the split array is passed on
                // unchanged.
                const int MIN_FIELD_CAN = 32;
                if (splitV2.Length >= MIN_FIELD_CAN && splitV2[5].Equals("V1"))
                {
                    var statisticModel = new BusStatisticValueModelCan();
                    ParsePayloadCanV1(statisticModel, splitV2);
                    return statisticModel;
                }
                break;
            case LogFileBusType.LIN:
                const int MIN_FIELD_LIN = 56;
                if (splitV2.Length >= MIN_FIELD_LIN && splitV2[5].Equals("V1"))
                {
                    var statisticModel = new BusStatisticValueModelLin();
                    ParsePayloadLinV1(statisticModel, splitV2);
                    return statisticModel;
                }
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(busType), busType, null);
        }

        throw new FormatException(nameof(eventLogFileLine));
    }

    /// <summary>
    /// Parse CAN V1 static and dynamic values from event log file entry
    /// </summary>
    private static void ParsePayloadCanV1(BusStatisticValueModelCan statisticModel, string[] fields)
    {
        // The invariant culture fixes '.' as the decimal separator whatever the machine locale is.
        // NumberStyles.Any also accepts leading and trailing whitespace, a sign and exponent
        // notation, so " 1.5e3" parses as 1500.
        var culture = CultureInfo.InvariantCulture;
        var numberStyles = NumberStyles.Any;

        // The timestamp is the only field read with Parse instead of TryParse. An empty or
        // malformed timestamp throws FormatException and rejects the whole line, while every other
        // bad field is tolerated.
        statisticModel.Timestamp.SetValue(double.Parse(fields[0], numberStyles, culture));

        // Indices 1 to 5 are not read here; index 5 only holds the version marker the callers
        // check. Each three-part metric takes three consecutive fields as nullable values. A field
        // that fails, such as an empty string between two commas, becomes null while its
        // neighbours are still set.
        var busload = statisticModel.BusloadAverage;
        busload.SetValue(
            double.TryParse(fields[6], numberStyles, culture, out var a) ? a : null,
            double.TryParse(fields[7], numberStyles, culture, out var b) ? b : null,
            double.TryParse(fields[8], numberStyles, culture, out var c) ? c : null);

        var loadMax = statisticModel.BusloadMax;
        loadMax.SetValue(
            double.TryParse(fields[9], numberStyles, culture, out var d) ? d : null,
            double.TryParse(fields[10], numberStyles, culture, out var e) ? e : null,
            double.TryParse(fields[11], numberStyles, culture, out var f) ? f : null);

        // The controller state must fit in a byte. "300" fails TryParse, the SetValue call is
        // skipped, and the property keeps whatever the new model started with instead of becoming
        // null.
        if (byte.TryParse(fields[12], numberStyles, culture, out var controllerState))
        {
            statisticModel.ControllerState.SetValue(controllerState);
        }

        // Single-value counters are set only when parsing succeeds; there is no null path for them
        // as there is for the three-part metrics.
        if (uint.TryParse(fields[13], numberStyles, culture, out var errorFrames))
        {
            statisticModel.ErrorFrames.SetValue(errorFrames);
        }

        var framesPerSecond = statisticModel.FramesPerSecond;
        framesPerSecond.SetValue(
            uint.TryParse(fields[14], numberStyles, culture, out var g) ? g : null,
            uint.TryParse(fields[15], numberStyles, culture, out var h) ? h : null,
            uint.TryParse(fields[16], numberStyles, culture, out var i) ? i : null);

        var numberRxErrors = statisticModel.NumberRxErrors;
        // The receive and transmit error counters parse as ushort, so any count above 65535 turns
        // that slot into null.
        numberRxErrors.SetValue(
            ushort.TryParse(fields[17], numberStyles, culture, out var j) ? j : null,
            ushort.TryParse(fields[18], numberStyles, culture, out var k) ? k : null,
            ushort.TryParse(fields[19], numberStyles, culture, out var l) ? l : null);
        var numberTxErrors = statisticModel.NumberTxErrors;
        numberTxErrors.SetValue(
            ushort.TryParse(fields[20], numberStyles, culture, out var m) ? m : null,
            ushort.TryParse(fields[21], numberStyles, culture, out var n) ? n : null,
            ushort.TryParse(fields[22], numberStyles, culture, out var o) ? o : null);

        // Indices 23 to 31 are nine single frame counters in a fixed column order. Reordering
        // these blocks changes which column lands in which property. The callers' minimum field
        // counts also assume index 31 is the last one read.
        if (uint.TryParse(fields[23], numberStyles, culture, out var p))
        {
            statisticModel.RxExtFdFrames.SetValue(p);
        }

        if (uint.TryParse(fields[24], numberStyles, culture, out var q))
        {
            statisticModel.RxExtFrames.SetValue(q);
        }

        if (uint.TryParse(fields[25], numberStyles, culture, out var r))
        {
            statisticModel.RxStdFdFrames.SetValue(r);
        }

        if (uint.TryParse(fields[26], numberStyles, culture, out var s))
        {
            statisticModel.RxStdFrames.SetValue(s);
        }

        if (uint.TryParse(fields[27], numberStyles, culture, out var t))
        {
            statisticModel.TotalFrames.SetValue(t);
        }

        if (uint.TryParse(fields[28], numberStyles, culture, out var u))
        {
            statisticModel.TxExtFdFrames.SetValue(u);
        }

        if (uint.TryParse(fields[29], numberStyles, culture, out var v))
        {
            statisticModel.TxExtFrames.SetValue(v);
        }

        if (uint.TryParse(fields[30], numberStyles, culture, out var w))
        {
            statisticModel.TxStdFdFrames.SetValue(w);
        }

        if (uint.TryParse(fields[31], numberStyles, culture, out var x))
        {
            statisticModel.TxStdFrames.SetValue(x);
        }
    }

    /// <summary>
    /// Parse LIN V1 static and dynamic values from event log file entry
    /// </summary>
    private static void ParsePayloadLinV1(BusStatisticValueModelLin statisticModel, string[] fields)
    {
        var culture = CultureInfo.InvariantCulture;
        var numberStyles = NumberStyles.Any;

        // The same rule as for CAN applies here: a timestamp that does not parse throws and
        // rejects the line, and every later field is optional.
        statisticModel.Timestamp.SetValue(double.Parse(fields[0], numberStyles, culture));

        // After index 5 the LIN layout differs from CAN. The total frame count comes first at
        // index 6, and eleven three-part metrics follow at indices 7 to 39, three fields each,
        // starting with the measured baudrate at 7 to 9.
        if (uint.TryParse(fields[6], numberStyles, culture, out var a))
        {
            statisticModel.TotalFrames.SetValue(a);
        }

        var measuredBaudrate = statisticModel.MeasuredBaudrate;
        measuredBaudrate.SetValue(
            uint.TryParse(fields[7], numberStyles, culture, out var b) ? b : null,
            uint.TryParse(fields[8], numberStyles, culture, out var c) ? c : null,
            uint.TryParse(fields[9], numberStyles, culture, out var d) ? d : null);
        // Only the two busload metrics parse as double. The other three-part metrics parse as
        // uint, so a value such as "-1" or "12.5" becomes null in its slot.
        var busloadAverage = statisticModel.BusloadAverage;
        busloadAverage.SetValue(
            double.TryParse(fields[10], numberStyles, culture, out var e) ? e : null,
            double.TryParse(fields[11], numberStyles, culture, out var f) ? f : null,
            double.TryParse(fields[12], numberStyles, culture, out var g) ? g : null);
        var busloadMax = statisticModel.BusloadMax;
        busloadMax.SetValue(
            double.TryParse(fields[13], numberStyles, culture, out var h) ? h : null,
            double.TryParse(fields[14], numberStyles, culture, out var i) ? i : null,
            double.TryParse(fields[15], numberStyles, culture, out var j) ? j : null);

        var framesPerSecond = statisticModel.FramesPerSecond;
        framesPerSecond.SetValue(
            uint.TryParse(fields[16], numberStyles, culture, out var k) ? k : null,
            uint.TryParse(fields[17], numberStyles, culture, out var l) ? l : null,
            uint.TryParse(fields[18], numberStyles, culture, out var m) ? m : null);

        // The timing metrics run in fixed order: cycle time at 19 to 21, header duration 22 to 24,
        // header tolerance 25 to 27, response 28 to 30, response space 31 to 33, wakeup 34 to 36
        // and master init 37 to 39.
        var cycleTime = statisticModel.CycleTime;
        cycleTime.SetValue(
            uint.TryParse(fields[19], numberStyles, culture, out var n) ? n : null,
            uint.TryParse(fields[20], numberStyles, culture, out var o) ? o : null,
            uint.TryParse(fields[21], numberStyles, culture, out var p) ? p : null);

        var headerDuration = statisticModel.HeaderDuration;
        headerDuration.SetValue(
            uint.TryParse(fields[22], numberStyles, culture, out var q) ? q : null,
            uint.TryParse(fields[23], numberStyles, culture, out var r) ? r : null,
            uint.TryParse(fields[24], numberStyles, culture, out var s) ? s : null);
        var headerTolerance = statisticModel.HeaderTolerance;
        headerTolerance.SetValue(
            uint.TryParse(fields[25], numberStyles, culture, out var t) ? t : null,
            uint.TryParse(fields[26], numberStyles, culture, out var u) ? u : null,
            uint.TryParse(fields[27], numberStyles, culture, out var v) ? v : null);

        var responseDuration = statisticModel.ResponseDuration;
        responseDuration.SetValue(
            uint.TryParse(fields[28], numberStyles, culture, out var w) ? w : null,
            uint.TryParse(fields[29], numberStyles, culture, out var x) ? x : null,
            uint.TryParse(fields[30], numberStyles, culture, out var y) ? y : null);
        var responseSpaceDuration = statisticModel.ResponseSpaceDuration;
        responseSpaceDuration.SetValue(
            uint.TryParse(fields[31], numberStyles, culture, out var z) ? z : null,
            uint.TryParse(fields[32], numberStyles, culture, out var aa) ? aa : null,
            uint.TryParse(fields[33], numberStyles, culture, out var ab) ? ab : null);

        var wakeupDuration = statisticModel.WakeupDuration;
        wakeupDuration.SetValue(
            uint.TryParse(fields[34], numberStyles, culture, out var ac) ? ac : null,
            uint.TryParse(fields[35], numberStyles, culture, out var ad) ? ad : null,
            uint.TryParse(fields[36], numberStyles, culture, out var ae) ? ae : null);
        var masterInitDuration = statisticModel.MasterInitDuration;
        masterInitDuration.SetValue(
            uint.TryParse(fields[37], numberStyles, culture, out var af) ? af : null,
            uint.TryParse(fields[38], numberStyles, culture, out var ag) ? ag : null,
            uint.TryParse(fields[39], numberStyles, culture, out var ah) ? ah : null);

        // Indices 40 to 55 hold sixteen single counters, each set only when it parses. Index 55 is
        // the last one read, which is why the ASC caller requires 56 fields and the CSV caller 57.
        if (uint.TryParse(fields[40], numberStyles, culture, out var busErrors))
        {
            statisticModel.BusErrors.SetValue(busErrors);
        }

        if (uint.TryParse(fields[41], numberStyles, culture, out var detectedResponseErrors))
        {
            statisticModel.DetectedResponseErrors.SetValue(detectedResponseErrors);
        }

        if (uint.TryParse(fields[42], numberStyles, culture, out var diagNoResponse))
        {
            statisticModel.DiagNoResponse.SetValue(diagNoResponse);
        }

        if (uint.TryParse(fields[43], numberStyles, culture, out var etfCollisions))
        {
            statisticModel.EtfCollisions.SetValue(etfCollisions);
        }

        if (uint.TryParse(fields[44], numberStyles, culture, out var etfRxResponseErrors))
        {
            statisticModel.EtfRxResponseErrors.SetValue(etfRxResponseErrors);
        }

        if (uint.TryParse(fields[45], numberStyles, culture, out var etfRxResponses))
        {
            statisticModel.EtfRxResponses.SetValue(etfRxResponses);
        }

        if (uint.TryParse(fields[46], numberStyles, culture, out var etfTxResponseErrors))
        {
            statisticModel.EtfTxResponseErrors.SetValue(etfTxResponseErrors);
        }

        if (uint.TryParse(fields[47], numberStyles, culture, out var etfTxResponses))
        {
            statisticModel.EtfTxResponses.SetValue(etfTxResponses);
        }

        if (uint.TryParse(fields[48], numberStyles, culture, out var resolvedEtfCollisions))
        {
            statisticModel.ResolvedEtfCollisions.SetValue(resolvedEtfCollisions);
        }

        if (uint.TryParse(fields[49], numberStyles, culture, out var rxBufferOverflows))
        {
            statisticModel.RxBufferOverflows.SetValue(rxBufferOverflows);
        }

        if (uint.TryParse(fields[50], numberStyles, culture, out var rxResponseErrors))
        {
            statisticModel.RxResponseErrors.SetValue(rxResponseErrors);
        }

        if (uint.TryParse(fields[51], numberStyles, culture, out var rxResponses))
        {
            statisticModel.RxResponses.SetValue(rxResponses);
        }

        if (uint.TryParse(fields[52], numberStyles, culture, out var sleepCommands))
        {
            statisticModel.SleepCommands.SetValue(sleepCommands);
        }

        if (uint.TryParse(fields[53], numberStyles, culture, out var txResponseErrors))
        {
            statisticModel.TxResponseErrors.SetValue(txResponseErrors);
        }

        if (uint.TryParse(fields[54], numberStyles, culture, out var txResponses))
        {
            statisticModel.TxResponses.SetValue(txResponses);
        }

        if (uint.TryParse(fields[55], numberStyles, culture, out var wakeupCommands))
        {
            statisticModel.WakeupCommands.SetValue(wakeupCommands);
        }
    }
}
