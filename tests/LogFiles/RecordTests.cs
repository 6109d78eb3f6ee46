/*
 * These tests cover GenericLogFileLineContainer's conversions between CAN and LIN datagrams,
 * monitoring events, bus statistics and text lines. They also check that BusStatisticReader and
 * MonitoringEvent round-trip their CSV and ASC line forms. The Can helper builds CAN data frames
 * for these tests and for FaultTests.
 */
using System;
using System.Diagnostics;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.BusStatistic;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Can;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Lin;
using torneTec.BusNavigator.Internal;
using Xunit;

namespace BusNavigator.Tests.LogFiles
{
    /// <summary>
    /// Sharing the collection keeps this class from running in parallel with others that
    /// re-register the error service.
    /// </summary>
    [Collection("ServiceRegistry")]
    public class RecordTests : LogFileTestBase
    {
        internal static CANDatagram Can(uint id, IdFormat format, byte dlc, double time, BitRateSwitch brs = BitRateSwitch.None, byte channel = 1) =>
            new CANDatagram(id, format, brs, channel, 0, dlc, Direction.Tx, time * Stopwatch.Frequency, time, 0, new byte[64], new BusStatusInformation(BusStatus.None), CANFrameType.Data);

        // Datagrams to records and back; what a record holds.
        [Fact]
        public void ConvertsRecordsAndDatagrams()
        {
            var record = new GenericLogFileLineContainer(Can(0x18FF1234, IdFormat.Extended, 2, 0.5));
            // A CAN frame record holds bus data only: no event data and no statistic data.
            Assert.True(record.ContainsBusData(BusType.CAN) && !record.ContainsEventData && !record.ContainsStatisticData());
            // InitFrameCount is called before AsDatagram, and the datagram then reports FrameCount
            // 1.
            record.InitFrameCount();
            var back = (CANDatagram)record.AsDatagram();
            Assert.Equal((0x18FF1234u, IdFormat.Extended, Direction.Tx, (byte)2, 0.5, 1ul), (back.Id, back.IdFormat, back.Direction, back.DataLengthCode, back.ApplicationTimestamp, back.FrameCount));
            // For example, a time of 0.5 s becomes 0.5 * Frequency ticks, and dividing by
            // Frequency gives 0.5 again to six decimals.
            Assert.Equal(0.5, back.RawSyncTimeStamp / Stopwatch.Frequency, 6);

            var lin = new GenericLogFileLineContainer(new LINDatagram(0x23, 1, 0, 2, Direction.Rx, 0, 1.0, 0, new byte[] { 1, 2 }, FrameStatus.ChecksumError, LINFrameType.Data, EventID.None, EventIDDetail.None, 0x3C, ChecksumModel.EnhancedLoopback));
            var linBack = (LINDatagram)lin.AsDatagram();
            Assert.Equal((FrameStatus.ChecksumError, ChecksumModel.EnhancedLoopback, (byte)0x3C), (linBack.FrameStatus, linBack.ChecksumModel, linBack.Checksum));
            Assert.True(lin.ContainsBusData(BusType.LIN));

            var monitorEvent = new GenericLogFileLineContainer(new MonitoringEvent(1, 2, DateTime.Now, "P", MonitoringEventType.MonitorStart));
            Assert.True(monitorEvent.ContainsEventData && !monitorEvent.ContainsBusData(BusType.CAN));
            var statistic = new GenericLogFileLineContainer(new BusStatisticValueModelLin(), LogFileBusType.LIN);
            Assert.True(statistic.ContainsStatisticData(LogFileBusType.LIN));
            Assert.IsType<BusStatisticValueModelLin>(statistic.GetStatisticContainer());
            // A line of plain text without a recognized format becomes anonymous event data.
            var anonymous = new GenericLogFileLineContainer("Begin Triggerblock", LogFileBusType.CAN, LogFileVersion.ASC_HEX_BASED_ABS_TIME);
            Assert.True(anonymous.ContainsAnonymousEventData);
            // The container's own self-check must complete without throwing.
            GenericLogFileLineContainer.SelfTest();
        }

        // Bus statistic records from and to CSV and ASC lines, CAN and LIN.
        [Theory]
        [InlineData(LogFileBusType.CAN, 26)]
        [InlineData(LogFileBusType.LIN, 50)]
        public void RoundTripsStatisticLines(LogFileBusType bus, int emptyFields)
        {
            // The model's concrete type picks the ToLogfileLine to call; anything that is not the
            // CAN model is cast to the LIN model.
            string Line(object model, LogFileVersion version) => model is BusStatisticValueModelCan can ? can.ToLogfileLine(version) : ((BusStatisticValueModelLin)model).ToLogfileLine(version);
            // Only the text from "EVENT" onward is compared; the time fields in front of it are
            // left out.
            string Payload(string line) => line.Substring(line.IndexOf("EVENT"));
            // The number of trailing empty fields differs per bus: 26 for CAN, 50 for LIN.
            var model = BusStatisticReader.ParseLineAsc("// 000.0025000,00:00:00:000000,04-Mar-24,EVENT,Statistic,V1,12.50,1.00,20.00" + new string(',', emptyFields), bus);
            // The time stamp comes from the first field, 0.0025 s.
            Assert.Equal(0.0025, model.Timestamp.Value);

            var csvLine = Line(model, LogFileVersion.BNV_30);
            var ascLine = Line(model, LogFileVersion.ASC_HEX_BASED_ABS_TIME);
            // A CSV line parsed and written again as V3.0 has the same text from EVENT onward.
            Assert.Equal(Payload(csvLine), Payload(Line(BusStatisticReader.ParseLineCsv(csvLine, bus), LogFileVersion.BNV_30)));
            // An ASC line parsed and written again in the dec-based ASC form has the same text
            // from EVENT onward.
            Assert.Equal(Payload(ascLine), Payload(Line(BusStatisticReader.ParseLineAsc(ascLine, bus), LogFileVersion.ASC_DEC_BASED_ABS_TIME)));
            // A line of this shape is rejected with FormatException instead of giving a partial
            // model.
            Assert.Throws<FormatException>(() => BusStatisticReader.ParseLineCsv("0,1,2,3,4,5,V2", bus));
        }

        // Monitoring events to and from V2.0, V3.0 and ASC lines.
        [Fact]
        public void RoundTripsMonitoringEvents()
        {
            var time = new DateTime(2024, 3, 4, 12, 0, 1, 500);
            var start = new MonitoringEvent(0.25, 0.5, time, "Platform", MonitoringEventType.MonitorStart);
            // The V3.0 line carries both times, 0.25 and 0.5, with seven decimals. The time of day
            // shows 500 ms as 500000.
            Assert.Equal("000.2500000,000.5000000,12:00:01:500000,04-Mar-24,EVENT,MonitorStart,Platform", start.LogFileLineV30);
            // The V2.0 line carries only the first time, 0.25, with six decimals.
            Assert.Equal("000.250000,12:00:01:500000,04-Mar-24,EVENT,MonitorStart,Platform", start.LogFileLineV20);
            // With false the ASC line carries the 0.5 time after "// ".
            Assert.Equal("// 000.5000000,12:00:01:500000,04-Mar-24,EVENT,MonitorStart,Platform", start.GetLogFileLineASC(false));

            var v30 = (MonitoringEvent)MonitoringEvent.ConstructV30(start.LogFileLineV30);
            Assert.Equal((MonitoringEventType.MonitorStart, 0.25, 0.5, time, "Platform"), (v30.EventType, v30.SyncTime, v30.TargetTime, v30.OnlineDateTime, v30.PlatformTypeDescription));
            var stop = new MonitoringEvent(0.25, 0.5, time, null, MonitoringEventType.MeasurementStop);
            Assert.Equal(MonitoringEventType.MeasurementStop, MonitoringEvent.ConstructV20_ASC(stop.LogFileLineV20).EventType);
            // With true the ASC line reads back with TargetTime 0.25, whereas the false form above
            // shows 0.5.
            var fromAsc = new GenericLogFileLineContainer(stop.GetLogFileLineASC(true), LogFileBusType.CAN, LogFileVersion.ASC_HEX_BASED_ABS_TIME);
            Assert.Equal((MonitoringEventType.MeasurementStop, 0.25), (fromAsc.EventContainer.EventType, fromAsc.EventContainer.TargetTime));
            // An unknown event type makes ConstructV30 return null rather than throw.
            Assert.Null(MonitoringEvent.ConstructV30("000.1,000.1,12:00:00:000000,04-Mar-24,EVENT,unknown"));
        }
    }
}
