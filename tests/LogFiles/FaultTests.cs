using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Can;
using Xunit;

namespace BusNavigator.Tests.LogFiles
{
    /// <summary>Log-file cases that once gave wrong results.</summary>
    [Collection("ServiceRegistry")]
    public class FaultTests : LogFileTestBase
    {
        private static readonly string[] AscHeader = { "date Mon Mar 4 09:05:07 2024", "base hex  timestamps absolute", "no internal events logged" };

        // ASC: CAN FD frames on a CAN bus, status and error frames on channels above 9, the status with a bus
        // load, round trip through the writer; the FD flag is hex in decimal files too.
        [Fact]
        public void AscKeepsFdFramesChannelsAndStatus()
        {
            var fd = RecordTests.Can(0x123, IdFormat.FDStandard, 9, 0.001, BitRateSwitch.Fast, 12);
            var status = new CANDatagram(0, IdFormat.Standard, BitRateSwitch.None, 11, 0, 0, Direction.Rx, 0, 0.002, 0, new byte[0], new BusStatusInformation(BusStatus.Passive, 3, 4, 12.5), CANFrameType.Status);
            var error = new CANDatagram(0, IdFormat.Standard, BitRateSwitch.None, 10, 0, 0, Direction.Rx, 0, 0.003, 0, new byte[0], new BusStatusInformation(), CANFrameType.Error);
            var items = new[] { RecordTests.Can(0x7FF, IdFormat.Standard, 1, 0.0005), fd, status, error }.Select(d => new GenericLogFileLineContainer(d)).ToList();
            var path = Path.Combine(Dir, "mix.asc");
            WriteFile(path, LogFileVersion.ASC_HEX_BASED_ABS_TIME, LogFileBusType.CAN, items);

            var read = Read(path);
            Assert.Equal(items.Select(r => WriteTests.Signature(r)), read.Select(r => WriteTests.Signature(r)));
            Assert.Equal((12u, 12u, 11u, 10u), (read[1].DataLength, read[1].CANUniqueID, read[2].CANUniqueID, read[3].CANUniqueID));

            var dec = Read(Write("dec.asc", "date Mon Mar 4 09:05:07 2024", "base dec  timestamps absolute", "no internal events logged",
                "0.010000 CANFD 1 Rx 291 1 0 9 12 1 2 3 4 5 6 7 8 9 10 11 12 120000 300 3000 0 0 0 0 0"));
            Assert.True(dec.Single().IsCanFD);
        }

        // Numbers in status lines, bus loads and LIN event times are read the same under any culture.
        [Fact]
        public void ReadsNumbersWhateverTheCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(12.5, Read(Sample("s_v30.csv"))[2].CANBusStatus.BusLoad);
                var v20 = new LogFileLineContainer();
                LogFileHelper.ParseLine("000.001500,000.001500,000.000000,1,2147483646,0,0,,S,-1,2-3-4-12.50", new LogFileCookie("x.csv", false, LogFileVersion.BNV_20, LogFileBusType.CAN), v20, new LogFileFrameTiming());
                Assert.Equal(12.5, v20.CANBusStatus.BusLoad);
                foreach (var status in new[] { "0.002500 CAN 1 Status:chip status error active - TxErr: 3 RxErr: 4 // BusStatus: 0x02, Busload: 12.50", "// 0.002500 CAN Bus Status = 0x02, TX Errors = 3, RX Errors = 4, Busload = 12.50" })
                {
                    var statusOnly = Write("s.asc", AscHeader.Concat(new[] { status }).ToArray());
                    var asc = Read(statusOnly);
                    Assert.Equal((0.0025, 0.0025, 12.5, BusStatus.Passive), (LogFileHelper.CreateReadCookie(statusOnly).SectionInfos[0].FirstTimeStamp, asc[0].ApplicationTime, asc[0].CANBusStatus.BusLoad.Value, asc[0].CANBusStatus.BusStatus));
                }
                var lin = Read(Write("l.asc", AscHeader.Concat(new[] { "// version 8.2.0", "1.004000 L1 23 Rx 2 4d 52 checksum = 3c", "// 1.500000 LINMM Event DSEventId = 0x01 DSSubEventId = 0x02" }).ToArray()));
                Assert.Equal(1.5, lin[1].ApplicationTime);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        // Event and statistic records answer the frame members with defaults; a datagram is counted once
        // however often it is asked for; CAN FD DLC 9 is 12 bytes both ways; statistic lines carry the time of day.
        [Fact]
        public void RecordsKeepTheirValues()
        {
            var statistic = new GenericLogFileLineContainer(new BusStatisticValueModelCan(), LogFileBusType.CAN);
            Assert.Equal((LogFileBusType.CAN, -1, 0u, null, (string)null), (statistic.BusType, statistic.FrameID, statistic.DataLength, statistic.Payload, statistic.LogFileLineV20));
            Assert.NotEqual("00:00:00:000000", statistic.LogFileLineV30.Split(',')[2]);

            var record = new GenericLogFileLineContainer(RecordTests.Can(0x42, IdFormat.FDExtended, 9, 1));
            record.InitFrameCount();
            Assert.Equal(12u, record.DataLength);
            Assert.Equal((byte)9, ((CANDatagram)record.AsDatagram()).DataLengthCode);
            Assert.Equal(1ul, ((CANDatagram)record.AsDatagram()).FrameCount);
            Assert.Equal(2ul, ((CANDatagram)new GenericLogFileLineContainer(RecordTests.Can(0x42, IdFormat.FDExtended, 9, 2)).AsDatagram()).FrameCount);
        }

        // ASC reading: the first frames after the header (status lines first too), a malformed event comment
        // skipped, a FlexRay file reported as not supported; CSV: an unknown event skipped, written files give
        // the first frame's time.
        [Fact]
        public void ReadsFilesWhole()
        {
            var statusFirst = Read(Write("st.asc", AscHeader.Concat(new[] { "0.001000 CAN 1 Status:chip status error active - TxErr: 0 RxErr: 0 // BusStatus: 0x04", "0.002000 1 123 Rx d 0",
                "// 0.002500,99:99,04-Mar-24,EVENT,MonitorStop", "0.003000 1 124 Rx d 0" }).ToArray()));
            Assert.Equal(new[] { 0.001, 0.002, 0.003 }, statusFirst.Select(r => r.ApplicationTime));

            var flexRay = LogFileHelper.CreateReadCookie(Write("fr.asc", AscHeader.Concat(new[] { "0.001000 Fr 1 A 5 0 Rx 8 1 2 3 4 5 6 7 8" }).ToArray()));
            Assert.Equal(LogFileCookie.LogFileCookieErrorEnum.BUSSYSTEM_MISMATCH, flexRay.LastError);
            Assert.Empty(LogFileHelper.LineIterator(flexRay, 0, 0));

            var unknownEvent = Path.Combine(Dir, "u.csv");
            File.WriteAllText(unknownEvent, File.ReadAllText(Sample("s_v30.csv")).Replace("MonitorStart", "UnknownEvent"), new System.Text.UTF8Encoding(true));
            Assert.Equal(new[] { 0.001, 0.0015, 0.0025 }, Read(unknownEvent).Select(r => r.ApplicationTime));

            var path = Path.Combine(Dir, "w.csv");
            WriteFile(path, LogFileVersion.BNV_10, LogFileBusType.CAN, Read(Sample("can.asc")));
            Assert.Equal(0.001, LogFileHelper.CreateReadCookie(path).SectionInfos[0].FirstTimeStamp);
        }
    }
}
