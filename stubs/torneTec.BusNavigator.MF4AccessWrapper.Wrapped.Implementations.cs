// Stands in for the managed wrappers of the outside library MF4Access
// (namespace torneTec.BusNavigator.MF4AccessWrapper.Wrapped.Implementations): CanWriterWrapper writes the frames in the
// stand-in's own format (not MF4), CanReaderWrapper reads them back and reports what it refuses by the library's codes:
// operating-system codes 1..15840 (2 file not found, 3 path not found, 5 access denied, 32 in use), 0x0FFFFFFD
// inconsistent, 0x0FFFFFFC not finalised, 0x0FFFFFFA channel not registered, 0x0FFFFFF9 not CAN (records are kept in
// the order written, so 0x0FFFFFFB, not sorted, does not occur).
//
// Format (little endian): "SMF4", int32 format version, string writer version, double time resolution, uint32 writer
// flags, uint64 start time (ns), int16 UTC offset (min), int16 DST offset (min), byte bus type (1 = CAN), int32 channel
// count + uint32 channels; records: byte kind (1 = data, 2 = error), uint64 timestamp, uint32 id (29 bits), byte flags
// (1 = IDE, 2 = EDL), byte BRS, uint32 bus channel, byte length, byte payload count, payload; end marker (written when
// the writer is disposed): byte 0xFF, int32 record count.
using System.Text;
using MF4Access;

namespace torneTec.BusNavigator.MF4AccessWrapper.Wrapped.Implementations
{
    internal static class StandInFormat
    {
        public static readonly byte[] Magic = Encoding.ASCII.GetBytes("SMF4");
        public const int Version = 1;
        public const byte BusCan = 1;
        public const byte KindData = 1;
        public const byte KindError = 2;
        public const byte KindEnd = 0xFF;
        public const byte FlagIde = 1;
        public const byte FlagEdl = 2;
        public const uint IdeBit = 0x80000000;
        public const uint IdMask = 0x1FFFFFFF;

        public const ulong BusTypeError = 0x0FFFFFF9;
        public const ulong RequiredChannelsMissing = 0x0FFFFFFA;
        public const ulong NotFinalised = 0x0FFFFFFC;
        public const ulong Inconsistent = 0x0FFFFFFD;
    }

    public class CanWriterWrapper : IDisposable
    {
        private readonly BinaryWriter writer;
        private readonly string writerVersion;
        private readonly double timeResolution;
        private readonly WriterFlags flags;
        private ulong startTime;
        private short utcOffsetMinutes;
        private short dstMinutes;
        private bool prepared;
        private int recordCount;

        public CanWriterWrapper(string path, double timeResolution, string writerVersion, WriterFlags flags)
        {
            this.writer = new BinaryWriter(new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None), Encoding.UTF8);
            this.timeResolution = timeResolution;
            this.writerVersion = writerVersion ?? "";
            this.flags = flags;
        }

        public void SetStartTime(ulong startTimeNs, short utcOffsetMinutes, short dstMinutes)
        {
            this.startTime = startTimeNs;
            this.utcOffsetMinutes = utcOffsetMinutes;
            this.dstMinutes = dstMinutes;
        }

        public void RegisterChannelsAndPrepareForWriting(List<uint> channels)
        {
            if (this.prepared)
                throw new InvalidOperationException("The channels are already registered.");
            this.writer.Write(StandInFormat.Magic);
            this.writer.Write(StandInFormat.Version);
            this.writer.Write(this.writerVersion);
            this.writer.Write(this.timeResolution);
            this.writer.Write((uint)this.flags);
            this.writer.Write(this.startTime);
            this.writer.Write(this.utcOffsetMinutes);
            this.writer.Write(this.dstMinutes);
            this.writer.Write(StandInFormat.BusCan);
            this.writer.Write(channels.Count);
            foreach (var channel in channels)
                this.writer.Write(channel);
            this.prepared = true;
        }

        /// <param name="option">not used by the stand-in (the callers pass false)</param>
        public void WriteCanFrame(CANEventType eventType, bool option, CanDataFrame frame)
        {
            if (!this.prepared)
                throw new InvalidOperationException("Register the channels before writing frames.");
            var payload = frame.payload ?? new VectorUInt8();
            if (payload.Count > 255)
                throw new ArgumentException("The payload is longer than 255 bytes.");
            bool ide = frame.IDE || (frame.id & StandInFormat.IdeBit) != 0;
            this.writer.Write(eventType == CANEventType.ErrorFrame ? StandInFormat.KindError : StandInFormat.KindData);
            this.writer.Write(frame.timestamp);
            this.writer.Write(frame.id & StandInFormat.IdMask);
            this.writer.Write((byte)((ide ? StandInFormat.FlagIde : 0) | (frame.EDL ? StandInFormat.FlagEdl : 0)));
            this.writer.Write((byte)frame.BRS);
            this.writer.Write(frame.busChannel);
            this.writer.Write(frame.dataLength);
            this.writer.Write((byte)payload.Count);
            this.writer.Write(payload.ToArray());
            this.recordCount++;
        }

        /// <summary>Finalises the file: writes the end marker and closes it.</summary>
        public void Dispose()
        {
            if (this.prepared)
            {
                this.writer.Write(StandInFormat.KindEnd);
                this.writer.Write(this.recordCount);
                this.prepared = false;
            }
            this.writer.Dispose();
        }
    }

    public class CanReaderWrapper : IDisposable
    {
        private sealed class Record
        {
            public bool IsError;
            public ulong Timestamp;
            public uint Id;
            public byte Flags;
            public Brs Brs;
            public uint Channel;
            public byte Length;
            public byte[] Payload;
        }

        private readonly List<Record> records = new List<Record>();
        private ulong lastErrorCode;
        private int position;

        /// <summary>Reads and checks the whole file; a failure is kept for GetLastErrorCode, nothing throws.</summary>
        public CanReaderWrapper(string path)
        {
            try
            {
                using (var reader = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.UTF8))
                    this.lastErrorCode = this.Load(reader);
            }
            catch (FileNotFoundException) { this.lastErrorCode = 2; }
            catch (DirectoryNotFoundException) { this.lastErrorCode = 3; }
            catch (UnauthorizedAccessException) { this.lastErrorCode = 5; }
            catch (EndOfStreamException) { this.lastErrorCode = StandInFormat.Inconsistent; }
            catch (IOException ex)
            {
                ulong code = (ulong)(ex.HResult & 0xFFFF);
                this.lastErrorCode = code > 0 && code < 15841 ? code : 32;
            }
            if (this.lastErrorCode != 0)
                this.records.Clear();
        }

        private ulong Load(BinaryReader reader)
        {
            if (!reader.ReadBytes(4).SequenceEqual(StandInFormat.Magic) || reader.ReadInt32() != StandInFormat.Version)
                return StandInFormat.Inconsistent;
            reader.ReadString();
            reader.ReadDouble();
            reader.ReadUInt32();
            reader.ReadUInt64();
            reader.ReadInt16();
            reader.ReadInt16();
            if (reader.ReadByte() != StandInFormat.BusCan)
                return StandInFormat.BusTypeError;
            var channels = new HashSet<uint>();
            int channelCount = reader.ReadInt32();
            for (int i = 0; i < channelCount; i++)
                channels.Add(reader.ReadUInt32());

            var stream = reader.BaseStream;
            while (true)
            {
                if (stream.Position == stream.Length)
                    return StandInFormat.NotFinalised;
                byte kind = reader.ReadByte();
                if (kind == StandInFormat.KindEnd)
                {
                    bool complete = reader.ReadInt32() == this.records.Count && stream.Position == stream.Length;
                    return complete ? 0 : StandInFormat.Inconsistent;
                }
                if (kind != StandInFormat.KindData && kind != StandInFormat.KindError)
                    return StandInFormat.Inconsistent;
                var record = new Record
                {
                    IsError = kind == StandInFormat.KindError,
                    Timestamp = reader.ReadUInt64(),
                    Id = reader.ReadUInt32(),
                    Flags = reader.ReadByte(),
                    Brs = (Brs)reader.ReadByte(),
                    Channel = reader.ReadUInt32(),
                    Length = reader.ReadByte(),
                };
                int count = reader.ReadByte();
                record.Payload = reader.ReadBytes(count);
                if (record.Payload.Length != count)
                    return StandInFormat.Inconsistent;
                if (!channels.Contains(record.Channel))
                    return StandInFormat.RequiredChannelsMissing;
                this.records.Add(record);
            }
        }

        public bool IsFileSupported() => this.lastErrorCode == 0;

        public ulong GetLastErrorCode() => this.lastErrorCode;

        public bool IsRecordAvailable() => this.position < this.records.Count;

        public bool IsDataFrame() => this.IsRecordAvailable() && !this.records[this.position].IsError;

        public bool IsErrorFrame() => this.IsRecordAvailable() && this.records[this.position].IsError;

        public CanDataFrame GetDataFrame()
        {
            var record = this.Current(false);
            bool ide = (record.Flags & StandInFormat.FlagIde) != 0;
            var frame = new CanDataFrame
            {
                timestamp = record.Timestamp,
                id = record.Id | (ide ? StandInFormat.IdeBit : 0),
                busChannel = record.Channel,
                dataLength = record.Length,
                EDL = (record.Flags & StandInFormat.FlagEdl) != 0,
                IDE = ide,
                BRS = record.Brs,
            };
            frame.payload.AddRange(record.Payload);
            return frame;
        }

        public CanErrorFrame GetErrorFrame()
        {
            var record = this.Current(true);
            var frame = new CanErrorFrame
            {
                timestamp = record.Timestamp,
                id = record.Id | ((record.Flags & StandInFormat.FlagIde) != 0 ? StandInFormat.IdeBit : 0),
                busChannel = record.Channel,
                dataLengthCode = record.Length,
            };
            frame.payload.AddRange(record.Payload);
            return frame;
        }

        public void MoveToNextRecord()
        {
            if (this.IsRecordAvailable())
                this.position++;
        }

        private Record Current(bool error)
        {
            if (!this.IsRecordAvailable() || this.records[this.position].IsError != error)
                throw new InvalidOperationException(error ? "The current record is not an error frame." : "The current record is not a data frame.");
            return this.records[this.position];
        }

        public void Dispose()
        {
            this.records.Clear();
            this.position = 0;
        }
    }
}
