/*
 * Exercises PCAPNG log-file support from end to end: version checks in the read cookie, reading a
 * sample file from another tool, write-then-read round trips, the block writers and readers, FCS
 * trimming on loopback interfaces, and keeping start and stop events when converting to CSV and
 * ASC. Tests build ETHDatagram records by hand as a 32-byte raw header followed by Ethernet bytes.
 * They write these through LogFileHelper write cookies to fresh files under Dir and read them back
 * with ReadAll, which fails the test if the cookie collects any error message. The constructor
 * registers an application access provider with a known version string, which ends up in the
 * section header.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using torneTec.BusNavigator.BusNavigatorCommonTypes;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Ethernet;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.PCAPNG;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using torneTec.BusNavigator.Internal;
using torneTec.BusNavigator.Services;
using BusNavigator.Tests.LogFiles;
using Xunit;

namespace BusNavigator.Tests.Pcapng;

[Collection("ServiceRegistry")]
public class PcapngTests : LogFileTestBase
{
    /// <summary>
    /// Offset where the Ethernet bytes start in every raw frame; tests skip this many bytes when
    /// comparing payloads.
    /// </summary>
    const int Hdr = 32; // sizeof(EthernetApiRawFrameHeader)
    /// <summary>
    /// Checked against the section header's user-application option in Blocks_WriteAndReadBack.
    /// </summary>
    const string AppVersion = "BusLib Test 1.2.3";

    public PcapngTests()
    {
        var provider = new BusNavigatorServiceProvider();
        // Removing first means the provider added next is the registered one, even if an earlier
        // test instance already registered a provider.
        provider.TryRemoveService(typeof(IApplicationAccessProvider));
        provider.TryAddService(new ApplicationAccessProvider(AppVersion), typeof(IApplicationAccessProvider));
    }

    /// <summary>
    /// A new GUID name on each call keeps tests from sharing or overwriting each other's files.
    /// </summary>
    string Temp(string ext = ".pcapng") => Path.Combine(Dir, Guid.NewGuid() + ext);

    /// <summary>
    /// Bytes count up from seed and wrap at 256 through the byte cast; for example, Payload(3, 254)
    /// gives 254, 255, 0.
    /// </summary>
    static byte[] Payload(int n, byte seed) => Enumerable.Range(0, n).Select(i => (byte)(seed + i)).ToArray();

    // raw frame = header (frame type, flags, time stamps, RawDataLength, Reserved) + Ethernet bytes
    static GenericLogFileLineContainer Eth(double app, double sync, byte[] data, EthernetApiFrameType type = EthernetApiFrameType.EthernetFrame, uint flags = 0)
    {
        // Header layout used here: byte 0 is the frame type, bytes 4..7 are the flags, bytes
        // 24..27 are the data length, and the Ethernet data starts at byte 32.
        var raw = new byte[Hdr + data.Length];
        raw[0] = (byte)type;
        BitConverter.GetBytes(flags).CopyTo(raw, 4);
        BitConverter.GetBytes((uint)data.Length).CopyTo(raw, 24);
        data.CopyTo(raw, Hdr);
        // The sync time is given in seconds and turned into Stopwatch ticks. Every frame uses
        // controller 1.
        return new GenericLogFileLineContainer(new ETHDatagram(raw, 1, sync * Stopwatch.Frequency, app, 0.001, 0));
    }

    /// <summary>
    /// Application time and target time are both t, so tests can check TargetTime against the value
    /// passed in.
    /// </summary>
    static GenericLogFileLineContainer Event(MonitoringEventType type, double t) =>
        new(new MonitoringEvent(t, t, new DateTime(2024, 3, 4, 12, 0, 0), "Platform", type), LogFileBusType.Ethernet);

    static List<IGenericLogFileLineContainer> ReadAll(string path)
    {
        var cookie = LogFileHelper.CreateReadCookie(path);
        // Errors are checked both after analysing the file and after iterating it, because reading
        // lines can add messages too.
        Assert.Empty(cookie.ErrorMessages);
        var items = LogFileHelper.LineIterator(cookie, 0, 0).ToList();
        Assert.Empty(cookie.ErrorMessages);
        return items;
    }

    [Fact]
    public void Analyse_AcceptsVersion10_RejectsOthers()
    {
        var ms = new MemoryStream();
        // A bare section header is written with no other blocks, and the reader still has to
        // recognise it.
        SectionHeaderBlock.Write(new BinaryWriter(ms));
        var good = Temp();
        File.WriteAllBytes(good, ms.ToArray());
        var cookie = LogFileHelper.CreateReadCookie(good);
        Assert.Empty(cookie.ErrorMessages);
        Assert.Equal(LogFileVersion.PCAPNG_10, cookie.Version);
        Assert.Equal(LogFileBusType.Ethernet, cookie.BusType);

        var bytes = ms.ToArray();
        // In a PCAPNG section header, bytes 8..11 are the byte-order magic, 12..13 the major
        // version and 14..15 the minor version, so this turns version 1.0 into 1.1.
        bytes[14] = 1; // minor version 1
        var bad = Temp();
        File.WriteAllBytes(bad, bytes);
        cookie = LogFileHelper.CreateReadCookie(bad);
        // The format is still recognised, but the version is refused, with a single message naming
        // the minor version.
        Assert.Equal(LogFileCookie.LogFileCookieErrorEnum.NO_READ_FOR_LOGFILEVERSION, cookie.LastError);
        Assert.Contains("minor", cookie.ErrorMessages.Single());

        // With the magic broken, the file is no longer recognised as PCAPNG at all, which gives a
        // different error from the version refusal.
        bytes[8] = 0; // byte-order magic broken
        File.WriteAllBytes(bad, bytes);
        Assert.Equal(LogFileCookie.LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT, LogFileHelper.CreateReadCookie(bad).LastError);
    }

    [Fact]
    public void Read_ForeignFile_GivesStartFramesStop()
    {
        var items = ReadAll(Sample("ext.pcapng"));
        // The sample's two frames come back wrapped in a Start and a Stop event.
        Assert.Equal(4, items.Count);
        Assert.Equal(MonitoringEventType.Start, items[0].EventContainer.EventType);
        Assert.Equal(MonitoringEventType.Stop, items[3].EventContainer.EventType);
        var eth = items.Skip(1).Take(2).Select(i => i.EthDatagram).ToList();
        Assert.Equal(new[] { 1700000000.0, 1700000000.25 }, eth.Select(e => e.ApplicationTimestamp));
        Assert.All(eth, e =>
        {
            Assert.Equal(1, e.ControllerId);
            Assert.Equal(EthernetApiFrameType.EthernetFrameWithoutFcs, e.FrameType);
            Assert.Equal(60u, e.DataLength);
            // The first 12 bytes are the destination MAC (broadcast) followed by the source MAC.
            Assert.Equal(new byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 2, 0, 0, 0, 0, 1 }, e.RawFrame.Skip(Hdr).Take(12));
        });
        // The Stop event's target time equals the last frame's timestamp.
        Assert.Equal(1700000000.25, items[3].EventContainer.TargetTime);
    }

    [Fact]
    public void Write_ThenRead_GivesSameFramesAndEvents()
    {
        var path = Temp();
        // no adapter capabilities: the frame type comes from the first frame, whose sync time must stay intact
        var cookie = LogFileHelper.CreateWriteCookie(path, false, LogFileBusType.Ethernet, null);
        // Each sync time is the application time plus 0.0001 s.
        var written = new List<IGenericLogFileLineContainer>
        {
            Event(MonitoringEventType.MonitorStart, 0.0005),
            Eth(0.001, 0.0011, Payload(60, 1), flags: 0x4000),
            Eth(0.002, 0.0021, Payload(61, 2)),
            Eth(0.003, 0.0031, Payload(64, 3)),
        };
        Assert.True(LogFileHelper.Write(cookie, false, written, false, CancellationToken.None), string.Join(";", cookie.ErrorMessages));

        var back = ReadAll(path);
        Assert.Equal(4, back.Count);
        Assert.Equal(MonitoringEventType.MonitorStart, back[0].EventContainer.EventType);
        Assert.Equal(0.0005, back[0].EventContainer.TargetTime);
        for (int i = 1; i < 4; i++)
        {
            ETHDatagram w = written[i].EthDatagram, r = back[i].EthDatagram;
            // Only the bytes after the header are compared; the header fields are checked one by
            // one below.
            Assert.Equal(w.RawFrame.Skip(Hdr), r.RawFrame.Skip(Hdr));
            Assert.Equal(w.ApplicationTimestamp, r.ApplicationTimestamp, 9);
            // For example, i = 2 expects 0.0021, the sync time written for the third item.
            Assert.Equal(i * 0.001 + 0.0001, r.RawSyncTimeStamp, 9);
            Assert.Equal(0.001, r.Deltatime);
            // Every frame reads back as EthernetFrame, including the two that were written with
            // the default type.
            Assert.Equal(EthernetApiFrameType.EthernetFrame, r.FrameType);
        }
        // The flags stored in bytes 4..7 of the first frame survive the round trip.
        Assert.Equal(0x4000u, BitConverter.ToUInt32(back[1].EthDatagram.RawFrame, 4));

        // SHB options OS (3), application (4), hardware (2), version (custom); then one IDB, one custom block per event, one EPB per frame
        using var reader = new BinaryReader(File.OpenRead(path));
        var type = Definitions.PcapngBlockType.UnknownBlockType;
        int length = 0;
        Block.Read(reader, ref type, ref length);
        // Skips the byte-order magic (4 bytes), the major and minor versions (4) and the section
        // length (8).
        reader.ReadBytes(16);
        // Block length minus type, length and those 16 bytes leaves the options plus the trailing
        // length field.
        int rest = length - 24;
        short code = 0, len = 0, pad = 0;
        var codes = new List<short>();
        // The end-of-options entry is itself recorded before ReadOption returns 0.
        while (Options.ReadOption(reader, ref rest, ref code, ref len, ref pad) != 0) { codes.Add(code); reader.ReadBytes(len + pad); rest -= len + pad; }
        Assert.Equal(new short[] { Definitions.ShbOs, Definitions.ShbUsrAppl, Definitions.ShbHardware, Definitions.CustomBinaryNonCopy, Definitions.EndOfOpt }, codes);
        // Skips whatever is left of the section header, including the trailing block length.
        reader.ReadBytes(rest);
        var types = new List<Definitions.PcapngBlockType>();
        // Block.Read returns 0 at the end of the stream; each body is skipped as length minus the
        // 8 bytes Read already consumed.
        while (Block.Read(reader, ref type, ref length) != 0) { types.Add(type); reader.ReadBytes(length - 8); }
        Assert.Equal(new[] { Definitions.PcapngBlockType.InterfaceDescriptionBlock, Definitions.PcapngBlockType.TornetecCustomBlock }
            .Concat(Enumerable.Repeat(Definitions.PcapngBlockType.EnhancedPacketBlock, 3)), types);
    }

    [Fact]
    public void Write_EventsOnly_ReadsBack_UntypedFrame_LeavesOnlySectionHeader()
    {
        var path = Temp();
        var cookie = LogFileHelper.CreateWriteCookie(path, false, LogFileBusType.Ethernet, null);
        // A file holding only one event is valid and reads back as that single event.
        Assert.True(LogFileHelper.Write(cookie, false, new[] { Event(MonitoringEventType.MonitorStop, 2.5) }, false, CancellationToken.None));
        var back = ReadAll(path).Single();
        Assert.Equal(MonitoringEventType.MonitorStop, back.EventContainer.EventType);
        Assert.Equal(2.5, back.EventContainer.TargetTime);

        cookie = LogFileHelper.CreateWriteCookie(path, false, LogFileBusType.Ethernet, null);
        // A frame typed None makes the write fail.
        Assert.False(LogFileHelper.Write(cookie, false, new[] { Eth(1, 1, Payload(60, 0), EthernetApiFrameType.None) }, false, CancellationToken.None));
        var shb = new MemoryStream();
        SectionHeaderBlock.Write(new BinaryWriter(shb));
        // After the failed write, the file is no longer than a bare section header, so nothing
        // past it was kept.
        Assert.Equal(shb.Length, new FileInfo(path).Length);
    }

    [Fact]
    public void Blocks_WriteAndReadBack()
    {
        var ms = new MemoryStream();
        var w = new BinaryWriter(ms);
        var frame = Eth(1.5, 1.25, Payload(61, 9));
        var sizes = new[]
        {
            SectionHeaderBlock.Write(w),
            InterfaceDescriptionBlock.Write(w, EthernetApiFrameType.EthernetFrameWithoutFcs),
            EnhancedPacketBlock.Write(w, frame, 1_000_000_000UL, false), // reference time 10 s in 10 ns units
            CustomBlock.Write(w, Event(MonitoringEventType.SyncStart, 0.75)),
            InterfaceStatisticsBlock.Write(w, frame, 0),
        };
        // Each Write returns the number of bytes it emitted, so the returned sizes add up to the
        // stream length.
        Assert.Equal(ms.Length, sizes.Sum());

        ms.Position = 0;
        var r = new BinaryReader(ms);
        var type = Definitions.PcapngBlockType.UnknownBlockType;
        int length = 0, rest;
        long start = 0;
        // Records where the block starts, checks its 8-byte type and length, and sets rest to the
        // remaining body, including the trailing length.
        void Next(Definitions.PcapngBlockType expected, int size)
        {
            start = ms.Position;
            Assert.Equal(8, Block.Read(r, ref type, ref length));
            Assert.Equal(expected, type);
            Assert.Equal(size, length);
            rest = length - 8;
        }

        Next(Definitions.PcapngBlockType.SectionHeaderBlock, sizes[0]);
        var shb = new SectionHeaderBlock(0);
        shb.ReadSectionHeader(r, length, ref rest);
        Assert.Equal((1, 0, 1, 0), (shb.PcapngMajorVersion, shb.PcapngMinorVersion, shb.PcapngTornetecMajorVersion, shb.PcapngTornetecMinorVersion));
        Assert.Equal(AppVersion, shb.UserAppl);
        // The section header reader stops exactly at the end of the block.
        Assert.Equal(start + length, ms.Position);

        Next(Definitions.PcapngBlockType.InterfaceDescriptionBlock, sizes[1]);
        var idb = new InterfaceDescriptionBlock(1, 0);
        idb.ReadInterfaceDescription(r, length, ref rest);
        // Link type 1 is Ethernet, and a time resolution of 8 means units of 10^-8 s, the 10 ns
        // units passed to the packet writer. The FCS length is 0 for a frame type without FCS.
        Assert.Equal((1, 8, (byte)0, 1), (idb.LinkLayerType, idb.TimeResolution, idb.FCSLength.Value, idb.BlockIdent));
        Assert.Equal(start + length, ms.Position);

        Next(Definitions.PcapngBlockType.EnhancedPacketBlock, sizes[2]);
        int ifId = -1;
        double time = 0;
        EnhancedPacketBlock.ReadInterfaceID(r, ref ifId);
        EnhancedPacketBlock.ReadTimeStamp(r, ref time, idb.TimeResolution);
        // Reference time of 1,000,000,000 × 10 ns = 10 s, plus the frame's application time of
        // 1.5, gives 11.5 s.
        Assert.Equal((0, 11.5), (ifId, time));
        // The timestamp is read as seconds since the Unix epoch.
        Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 11, 500), EnhancedPacketBlock.ConvertPcapngTimeToDateTime(time));
        Assert.Equal(61, r.ReadInt32());
        // The original packet length is skipped.
        r.ReadInt32();
        byte[] data = null;
        // Interface id (4), timestamp (8), captured length (4) and original length (4) make 20
        // bytes.
        rest -= 20;
        rest -= Block.ReadPacketData(r, ref data, 61);
        Assert.Equal(Payload(61, 9), data);
        short code = 0, len = 0, pad = 0;
        int sub = 0;
        // ReadOption consumes the 4-byte option header and ReadCustomOption consumes the PEN and
        // custom code, 8 bytes.
        Assert.Equal(4, Options.ReadOption(r, ref rest, ref code, ref len, ref pad));
        Assert.Equal(8, Options.ReadCustomOption(r, ref rest, ref len, ref sub));
        Assert.Equal((Definitions.CustomBinaryNonCopy, Definitions.CustomEpbFrameType, (int)EthernetApiFrameType.EthernetFrame), (code, (short)sub, r.ReadInt32()));
        // The extra 4 is the frame-type value read directly, which rest does not yet include.
        Assert.True(Block.AdvanceStream(r, rest - 4));
        Assert.Equal(start + length, ms.Position);

        Next(Definitions.PcapngBlockType.TornetecCustomBlock, sizes[3]);
        // A custom block body starts with the private enterprise number.
        Assert.Equal(Definitions.PrivateEnterpriseNumber, r.ReadInt32());
        rest -= 4;
        Options.ReadOption(r, ref rest, ref code, ref len, ref pad);
        Options.ReadCustomOption(r, ref rest, ref len, ref sub);
        Assert.Equal((Definitions.CustomDcbMonevTargettime, 0.75), ((short)sub, r.ReadDouble()));
        // Minus 8 for the double just read.
        Assert.True(Block.AdvanceStream(r, rest - 8));

        Next(Definitions.PcapngBlockType.InterfaceStatisticsBlock, sizes[4]);
        // The statistics block body is skipped whole.
        Assert.True(Block.AdvanceStream(r, rest));
        Assert.Equal(0, Block.Read(r, ref type, ref length)); // end of stream

        // Strings go out as their UTF-8 bytes ("µs" is 3), padded to 4; a custom string option's
        // length also counts the PEN and the custom code.
        var options = new MemoryStream();
        var ow = new BinaryWriter(options);
        // "µs" is 3 UTF-8 bytes, padded to 4.
        Assert.Equal((4, 4L), (Block.WriteString(ow, "µs"), options.Length));
        // 4-byte option header + length 11 (3 string bytes + 4 PEN + 4 custom code) + 1 padding
        // byte = 16.
        Assert.Equal(16, Block.WriteCustomOptionString(ow, Definitions.CustomUtf8NonCopy, Definitions.CustomDcbMonevVersion, "µs"));
        // Moves past the plain string to the custom option.
        options.Position = 4;
        rest = 16;
        Options.ReadOption(new BinaryReader(options), ref rest, ref code, ref len, ref pad);
        Assert.Equal((Definitions.CustomUtf8NonCopy, (short)11, (short)1), (code, len, pad));
    }

    [Fact]
    public void Read_LoopbackWithFcs_TrimsFcsAndLength()
    {
        var ms = new MemoryStream();
        var w = new BinaryWriter(ms);
        SectionHeaderBlock.Write(w);
        // IDB: type 1, length 32, link type 0 (loopback) + reserved, snap length 0, FCS length 32 bits
        foreach (var v in new[] { 1, 32, 0, 0 }) w.Write(v);
        // 32 bits of FCS means 4 bytes per frame. The IDB length works out as 16 + this option (4
        // + 1 + 3 padding) + end of options (4) + trailing length (4) = 32.
        Block.WriteOptionUByte(w, Definitions.IfFcslen, 32);
        Block.WriteOptionEndOfOpt(w);
        w.Write(32);
        EnhancedPacketBlock.Write(w, Eth(0.5, 0.5, Payload(64, 7)), 0, true);
        foreach (var data in new[] { Payload(64, 20), Payload(62, 40) }) // simple packet blocks, aligned and padded
        {
            // Rounds up to a multiple of 4; for example, 62 becomes 64.
            int padded = (data.Length + 3) / 4 * 4;
            // Simple packet block: type 3, total length (four 4-byte fields + padded data),
            // original length, data, padding, then the total length repeated.
            w.Write(3); w.Write(16 + padded); w.Write(data.Length); w.Write(data); w.Write(new byte[padded - data.Length]); w.Write(16 + padded);
        }
        EnhancedPacketBlock.Write(w, Eth(0.75, 0.75, Payload(64, 60)), 0, true);
        var path = Temp();
        File.WriteAllBytes(path, ms.ToArray());

        // Only frames are kept; events are skipped.
        var eth = ReadAll(path).Where(i => !i.ContainsEventData).Select(i => i.EthDatagram).ToList();
        Assert.Equal(4, eth.Count);
        Assert.All(eth, e => Assert.Equal(EthernetApiFrameType.LoopbackFrame, e.FrameType));
        // Each frame loses its 4 FCS bytes, whether it came from an enhanced or a simple block: 64
        // becomes 60 and 62 becomes 58.
        Assert.Equal(new uint[] { 60, 60, 58, 60 }, eth.Select(e => e.DataLength));
        Assert.Equal(new[] { Payload(60, 7), Payload(60, 20), Payload(58, 40), Payload(60, 60) }, eth.Select(e => e.RawFrame.Skip(Hdr).ToArray()));
    }

    [Fact]
    public void Write_ExternalSource_WithAdapterCapabilities_ReadsAsForeign()
    {
        var path = Temp();
        // Adapter capabilities are supplied this time, unlike the round-trip tests.
        var cookie = LogFileHelper.CreateWriteCookie(path, false, LogFileBusType.Ethernet, new Adapter());
        // Both frames have sync time 0.
        Assert.True(LogFileHelper.Write(cookie, false, new[] { Eth(3.5, 0, Payload(60, 1)), Eth(4.25, 0, Payload(60, 2)) }, true, CancellationToken.None));

        var readCookie = LogFileHelper.CreateReadCookie(path);
        var back = LogFileHelper.LineIterator(readCookie, 0, 0).ToList();
        Assert.True(readCookie.IsExternalDataSource);
        // Start and Stop events surround the frames on reading, as with the sample file.
        Assert.Equal(new MonitoringEventType?[] { MonitoringEventType.Start, null, null, MonitoringEventType.Stop }, back.Select(b => b.EventContainer?.EventType));
        Assert.Equal(new[] { 3.5, 4.25 }, back.Skip(1).Take(2).Select(b => b.EthDatagram.ApplicationTimestamp));
        // no frame options: the frame type comes from the interface, written from the adapter's
        Assert.All(back.Skip(1).Take(2), b => Assert.Equal(EthernetApiFrameType.EthernetFrameWithoutFcs, b.EthDatagram.FrameType));
    }

    /// <summary>
    /// Reports only EthernetFrameWithoutFcs as supported.
    /// </summary>
    class Adapter : IEthernetAdapterCapabilities
    {
        public EthernetApiFrameType SupportedFrameTypes => EthernetApiFrameType.EthernetFrameWithoutFcs;
    }

    [Fact]
    public void Read_StoppedEarly_ReleasesFile()
    {
        var path = Sample("ext.pcapng");
        // Taking one item stops the iteration early.
        Assert.Single(LogFileHelper.LineIterator(LogFileHelper.CreateReadCookie(path), 0, 0).Take(1));
        // An exclusive open throws if the reader still holds the file.
        File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
    }

    [Theory]
    [InlineData(".csv")]
    [InlineData(".asc")]
    public void ForeignStartStop_SurviveCsvAndAsc(string ext)
    {
        // Only the Start and Stop events from the sample are kept.
        var events = ReadAll(Sample("ext.pcapng")).Where(i => i.ContainsEventData).ToList();
        // a CAN frame between them: an ASC file takes its bus from its frames
        events.Insert(1, new GenericLogFileLineContainer(RecordTests.Can(0x123, IdFormat.Standard, 1, 1700000000.1)));
        var path = Temp(ext);
        WriteFile(path, ext == ".csv" ? LogFileVersion.BNV_30 : LogFileVersion.ASC_HEX_BASED_ABS_TIME, LogFileBusType.CAN, events);
        var back = Read(path).Select(b => b.EventContainer?.EventType);
        // In CSV and ASC, the start and stop events come back as MeasurementStart and
        // MeasurementStop.
        Assert.Equal(new MonitoringEventType?[] { MonitoringEventType.MeasurementStart, null, MonitoringEventType.MeasurementStop }, back);
    }
}
