// Stands in for the managed wrappers of the outside library MF4Access
// (namespace torneTec.BusNavigator.MF4AccessWrapper.Wrapped.Implementations): they write and read the
// stand-in's own text format (see MF4Access.cs), one record per line:
// "D|E <time ns> <id> <channel> <length> <EDL 0|1> <IDE 0|1> <BRS> <payload hex>".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using MF4Access;

namespace torneTec.BusNavigator.MF4AccessWrapper.Wrapped.Implementations
{
    internal static class Mf4StandInFormat
    {
        internal const string Header = "MF4ACCESS-STANDIN 1";
        internal const ulong FileNotFound = 2;
        internal const ulong Inconsistent = 0x0FFFFFFD;
    }

    /// <summary>Reads the records of a file one by one.</summary>
    public class CanReaderWrapper : IDisposable
    {
        private readonly List<string[]> records = new List<string[]>();
        private readonly bool supported;
        private readonly ulong lastErrorCode;
        private int index;

        public CanReaderWrapper(string path)
        {
            if (!File.Exists(path))
            {
                lastErrorCode = Mf4StandInFormat.FileNotFound;
                return;
            }

            var lines = File.ReadAllLines(path);
            if (lines.Length < 2 || lines[0] != Mf4StandInFormat.Header)
            {
                lastErrorCode = Mf4StandInFormat.Inconsistent;
                return;
            }

            // lines[1] holds the start time; the records follow.
            records.AddRange(lines.Skip(2).Where(line => line.Length > 0).Select(line => line.Split(' ')));
            supported = records.All(fields => fields.Length == 9 && (fields[0] == "D" || fields[0] == "E"));
            if (!supported)
            {
                records.Clear();
                lastErrorCode = Mf4StandInFormat.Inconsistent;
            }
        }

        public bool IsFileSupported() => supported;

        public ulong GetLastErrorCode() => lastErrorCode;

        public bool IsRecordAvailable() => index < records.Count;

        public bool IsDataFrame() => IsRecordAvailable() && records[index][0] == "D";

        public bool IsErrorFrame() => IsRecordAvailable() && records[index][0] == "E";

        public CanDataFrame GetDataFrame()
        {
            var fields = records[index];
            var frame = new CanDataFrame
            {
                timestamp = ulong.Parse(fields[1], CultureInfo.InvariantCulture),
                id = uint.Parse(fields[2], CultureInfo.InvariantCulture),
                busChannel = uint.Parse(fields[3], CultureInfo.InvariantCulture),
                dataLength = byte.Parse(fields[4], CultureInfo.InvariantCulture),
                EDL = fields[5] == "1",
                IDE = fields[6] == "1",
                BRS = (Brs)int.Parse(fields[7], CultureInfo.InvariantCulture),
            };
            frame.payload.AddRange(ParseHex(fields[8]));
            return frame;
        }

        public CanErrorFrame GetErrorFrame()
        {
            var fields = records[index];
            var frame = new CanErrorFrame
            {
                timestamp = ulong.Parse(fields[1], CultureInfo.InvariantCulture),
                id = uint.Parse(fields[2], CultureInfo.InvariantCulture),
                busChannel = uint.Parse(fields[3], CultureInfo.InvariantCulture),
                dataLengthCode = byte.Parse(fields[4], CultureInfo.InvariantCulture),
            };
            frame.payload.AddRange(ParseHex(fields[8]));
            return frame;
        }

        public void MoveToNextRecord() => index++;

        public void Dispose()
        {
        }

        private static IEnumerable<byte> ParseHex(string hex) =>
            hex == "-" ? Enumerable.Empty<byte>() : Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16));
    }

    /// <summary>Collects the frames and writes the file when disposed.</summary>
    public class CanWriterWrapper : IDisposable
    {
        private readonly string path;
        private readonly List<string> lines = new List<string> { Mf4StandInFormat.Header, "0 0 0" };
        private List<uint> channels = new List<uint>();

        public CanWriterWrapper(string path, double timeResolution, string writerVersion, WriterFlags flags)
        {
            this.path = path;
        }

        public void SetStartTime(ulong startNs, short utcOffsetMin, short dstMin) =>
            lines[1] = string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", startNs, utcOffsetMin, dstMin);

        public void RegisterChannelsAndPrepareForWriting(List<uint> channels) => this.channels = new List<uint>(channels);

        public void WriteCanFrame(CANEventType eventType, bool unused, CanDataFrame frame)
        {
            if (!channels.Contains(frame.busChannel))
            {
                throw new InvalidOperationException($"Channel {frame.busChannel} was not registered.");
            }

            var payload = frame.payload.Count == 0 ? "-" : string.Concat(frame.payload.Select(b => b.ToString("X2")));
            lines.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4} {5} {6} {7} {8}",
                eventType == CANEventType.ErrorFrame ? "E" : "D", frame.timestamp, frame.id, frame.busChannel, frame.dataLength,
                frame.EDL ? 1 : 0, frame.IDE ? 1 : 0, (int)frame.BRS, payload));
        }

        public void Dispose() => File.WriteAllLines(path, lines);
    }
}
