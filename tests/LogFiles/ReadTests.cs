/*
 * Tests reading log files into records, choosing a section and a start time, and parsing and
 * formatting a single line. Most reads go through the base class Read helper. That helper creates
 * a read cookie and collects everything LineIterator yields for one section. The expected frame id
 * lists mix real ids with the magic ids the reader gives status and error frames, and use -1 for
 * events and statistics.
 */
using System.Linq;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor;
using torneTec.BusNavigator.Internal;
using Xunit;

namespace BusNavigator.Tests.LogFiles
{
    [Collection("ServiceRegistry")]
    public class ReadTests : LogFileTestBase
    {
        /// <summary>
        /// The frame ids the reader assigns to CAN status and error frames, so they can sit in the
        /// same expected list as real ids.
        /// </summary>
        private static readonly int Status = LogFileConstants.MagicFrameIdForCANBusStatusFrame;
        private static readonly int Error = LogFileConstants.MagicFrameIdForCANErrorFrame;

        // Every record kind, with DeltaTime (per id) and DeltaTimeLastFrame (per controller, NaN for status).
        [Fact]
        public void ReadsEveryRecordKind()
        {
            var asc = Read(Sample("can_dec.asc"));
            // can_dec.asc is decimal, so 291 and 2047 are the ids that hex files show as 123 and
            // 7FF.
            Assert.Equal(new[] { 291, 419369524, Status, Error, -1, 2047 }, asc.Select(r => r.ContainsEventData ? -1 : r.FrameID));
            Assert.Equal(new[] { 0x11, 0x22 }, asc[0].Payload.Take(2).Select(b => (int)b));
            Assert.True(asc[1].ExtendedID);
            Assert.False(asc[1].DirectionRx);
            // DeltaTimeLastFrame is measured from the previous frame on the same controller.
            Assert.Equal(0.001, asc[1].DeltaTimeLastFrame, 6);
            Assert.Equal(BusStatus.Passive, asc[2].CANBusStatus.BusStatus);
            Assert.Equal((ushort)3, asc[2].CANBusStatus.NumTxErrors);
            Assert.True(double.IsNaN(asc[2].DeltaTimeLastFrame));
            Assert.Equal(MonitoringEventType.MonitorStop, asc[4].EventContainer.EventType);
            // CANUniqueID carries the channel number, here 2.
            Assert.Equal(2u, asc[5].CANUniqueID);

            var v30 = Read(Sample("s_v30.csv"));
            Assert.Equal(MonitoringEventType.MonitorStart, v30[0].EventContainer.EventType);
            Assert.Equal(12.5, v30[2].CANBusStatus.BusLoad);
            // The bus load of 12.5 is read both from the status line and as the statistic's
            // average.
            Assert.Equal(12.5, v30[3].StatisticContainerCan.BusloadAverage.Value);

            var lin = Read(Sample("s_v20lin.csv"));
            Assert.Equal(LogFileBusType.LIN, lin[0].BusType);
            // 60 is the checksum 0x3c.
            Assert.Equal(60, lin[0].LINChecksum);
            // A LIN event record carries the magic event frame id with event 1 and sub-event 2.
            Assert.Equal(new[] { LogFileConstants.MagicFrameIdForLINEvent, 1, 2 }, new[] { lin[1].FrameID, lin[1].LINEvent, lin[1].LINSubEvent });
            Assert.Equal(new[] { 35, 16 }, Read(Sample("lin.asc")).Select(r => r.FrameID));
            // In this older line form the channel follows the lowercase l, so l8 gives channel 8;
            // id 150 is hex (0x150), and d 4 gives four bytes 4d 52 34 10 with checksum 3c.
            var legacyLin = Read(Write("legacy.asc", "date Mon Mar 4 09:05:07 2024", "base hex  timestamps absolute", "no internal events logged", "1.004000 l8 150 Rx d 4 4d 52 34 10 checksum = 3c"))[0];
            Assert.Equal((8u, 0x150, 4u, (byte)0x10, (byte)0x3c), (legacyLin.CANUniqueID, legacyLin.FrameID, legacyLin.DataLength, legacyLin.Payload[3], legacyLin.LINChecksum));

            var fd = Read(Sample("canfd.asc"));
            Assert.All(fd, r => Assert.True(r.IsCanFD));
            // DataLength is a byte count, so the first FD frame reports 12.
            Assert.Equal(new[] { 12u, 8u }, fd.Select(r => r.DataLength));
            Assert.True(fd[0].IsFast);

            var repeated = Read(Write("d.asc", "date Mon Mar 4 09:05:07 2024", "base hex  timestamps absolute", "no internal events logged",
                "0.001000 1 123 Rx d 0", "0.002000 1 124 Rx d 0", "0.004500 1 123 Rx d 0"));
            // Trace: 123 at 0.001 and 124 at 0.002 are each the first of their id, giving 0; 123
            // again at 0.0045 gives 0.0045 - 0.001 = 0.0035.
            Assert.Equal(new[] { 0, 0, 0.0035 }, repeated.Select(r => System.Math.Round(r.DeltaTime, 6)));
            // The third frame measured against the frame before it on the controller: 0.0045 -
            // 0.002 = 0.0025.
            Assert.Equal(0.0025, repeated[2].DeltaTimeLastFrame, 6);
        }

        // Sections (index, int.MaxValue = last) and a start time.
        [Fact]
        public void ReadsSectionsAndFromStartTime()
        {
            var path = System.IO.Path.Combine(Dir, "two.csv");
            // The second write appends, so the file holds two sections: s_v30 then s_v10.
            WriteFile(path, LogFileVersion.BNV_30, LogFileBusType.CAN, Read(Sample("s_v30.csv")));
            WriteFile(path, LogFileVersion.BNV_30, LogFileBusType.CAN, Read(Sample("s_v10.csv")), append: true);
            var cookie = LogFileHelper.CreateReadCookie(path);

            Assert.Equal(2, cookie.NumSections);
            Assert.Equal(3, LogFileHelper.LineIterator(cookie, 1, 0).Count());
            // int.MaxValue selects the last section, here the same as section 1; its second record
            // has the extended id 419369524.
            Assert.Equal(419369524, LogFileHelper.LineIterator(cookie, int.MaxValue, 0).ElementAt(1).FrameID);
            // From 0.0012 the result begins with frame 291, followed by the status and the
            // statistic.
            Assert.Equal(new[] { 291, Status, -1 }, LogFileHelper.LineIterator(cookie, 0, 0.0012).Select(r => r.ContainsStatisticData() ? -1 : r.FrameID));
            // A start time after every record yields nothing.
            Assert.Empty(LogFileHelper.LineIterator(cookie, 0, 0.5));
            Assert.Equal(new[] { 0.002, 0.003 }, Read(Sample("can.asc"), 0, 0.0021).Select(r => r.ApplicationTime));
            Assert.Empty(cookie.ErrorMessages);

            // "No frames" is told of the section read, not of the first one.
            var second = System.IO.Path.Combine(Dir, "second.csv");
            // The first section is written empty.
            WriteFile(second, LogFileVersion.BNV_30, LogFileBusType.CAN, new IGenericLogFileLineContainer[0]);
            WriteFile(second, LogFileVersion.BNV_30, LogFileBusType.CAN, Read(Sample("s_v10.csv")), append: true);
            Assert.Equal(3, Read(second, 1).Count);
            Assert.DoesNotContain(Errors.Messages, m => m.Code == 2056);

            // The guessed window holds only the trailing events: the section is scanned for the frame.
            var tail = System.IO.Path.Combine(Dir, "tail.csv");
            // Two frames at 1.0 and 2.0, then six events at times 3 to 8 from Enumerable.Range(3,
            // 6).
            WriteFile(tail, LogFileVersion.BNV_30, LogFileBusType.CAN, new[] { 1.0, 2.0 }.Select(t => new GenericLogFileLineContainer(RecordTests.Can(0x10, IdFormat.Standard, 0, t)))
                .Concat(Enumerable.Range(3, 6).Select(t => new GenericLogFileLineContainer(new MonitoringEvent(t, t, System.DateTime.Now, "Platform", MonitoringEventType.MonitorStart)))));
            // From 1.5 the frame at 2.0 is found and every trailing event follows it.
            Assert.Equal(new[] { 2.0, 3, 4, 5, 6, 7, 8 }, Read(tail, 0, 1.5).Select(r => r.ApplicationTime));
        }

        // ParseLine and IsParseable, and the text of a record in V1.0, V2.0, V3.0 and ASC.
        [Fact]
        public void ParsesAndFormatsOneLine()
        {
            // The cookie supplies only the V3.0 and CAN settings the parser needs.
            var cookie = new LogFileCookie("x.csv", false, LogFileVersion.BNV_30, LogFileBusType.CAN);
            var line = new LogFileLineContainer();
            // The parsed record stays in line and is formatted in each version below.
            Assert.Equal(LogFileLineType.Valid, LogFileHelper.ParseLine("000.0010000,000.0020000,000.0000000,1,291,1,2,AA-BB,S,-1", cookie, line, new LogFileFrameTiming()));
            Assert.Equal(LogFileLineType.ValidEvent, LogFileHelper.ParseLine("000.0005000,000.0005000,12:00:00:000500,04-Mar-24,EVENT,MonitorStop", cookie, new LogFileLineContainer(), new LogFileFrameTiming()));
            Assert.Equal(LogFileLineType.Invalid, LogFileHelper.ParseLine("", cookie, new LogFileLineContainer(), new LogFileFrameTiming()));
            Assert.False(LogFileHelper.IsParseable(LogFileConstants.LogFileHeaderV30, LogFileVersion.BNV_30));
            // An ASC header line is not a record line, while a frame line is.
            Assert.False(LogFileHelper.IsParseable("base hex  timestamps absolute", LogFileVersion.ASC_HEX_BASED_ABS_TIME));
            Assert.True(LogFileHelper.IsParseable("0.001000 1 123 Rx d 0", LogFileVersion.ASC_HEX_BASED_ABS_TIME));

            // V1.0 leaves out the first time column and keeps four decimals.
            Assert.Equal("000.0020,000.0000,1,291,1,2,AA-BB,S,-1", line.LogFileLine);
            Assert.Equal("000.001000,000.002000,000.000000,1,291,1,2,AA-BB,S,-1", line.LogFileLineV20);
            Assert.Equal("000.0010000,000.0020000,000.0000000,1,291,1,2,AA-BB,S,-1", line.LogFileLineV30);
            // With false the ASC time comes from the second column (0.002); in hex the id 291
            // becomes 123 and the payload AA BB, and the S flag comes out as Tx.
            Assert.Equal("000.0020000 1 123 Tx d 2 AA BB", line.LogFileLineASC(false, LogFileVersion.ASC_HEX_BASED_ABS_TIME));
            // With true the time is 0.001; the decimal form writes id 291 and bytes 170 187.
            Assert.Equal("000.0010000 1 291 Tx d 2 170 187", line.LogFileLineASC(true, LogFileVersion.ASC_DEC_BASED_ABS_TIME));
        }
    }
}
