/*
 * Feeds bus-statistic updates into controllers built by BusStatisticControllerFactory and reads
 * the shown rows back by their Type label. A controller is first configured for a bus type, which
 * fixes its set of rows. It then receives timestamped CAN or LIN update models through
 * AddStatisticFrame. ShowLatestStatistics or ShowStatisticsAtTimestamp chooses which stored
 * snapshot the rows show. Other tests cover pausing, reset, reloading stored frames, updates with
 * missing parts and the unsupported FlexRay bus.
 */
using System.Globalization;
using System.Linq;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Can;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Factory;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Lin;
using Xunit;

namespace BusNavigator.Tests.CommonTypes
{
    public class BusStatisticTests
    {
        /// <summary>
        /// Single throws unless exactly one row carries the label.
        /// </summary>
        private static IBusStatisticBinding Row(IBusStatisticController c, string type) => c.BindingValues.Single(b => b.Type == type);
        /// <summary>
        /// Turns a percent figure into the invariant P2 text the rows use, so 14.5 becomes "14.50
        /// %".
        /// </summary>
        private static string Percent(double v) => (v / 100).ToString("P2", CultureInfo.InvariantCulture);

        // 10 standard frames every 0.5 s from 10.0 s to 13.0 s, bus load 10, 11, 12, ... percent.
        private static IBusStatisticController FeedCan(LogFileBusType bus)
        {
            var c = new BusStatisticControllerFactory().CreateBusStatisticController(100);
            Assert.True(c.ConfigureIfNeeded(bus));
            for (int i = 0; i <= 6; i++)
            {
                // i runs from 0 to 6, giving seven updates and 70 frames in all; the fourth
                // BusStatusInformation argument is the bus load.
                var update = new BusStatisticUpdateModelCan(10 + i * 0.5, new BusStatusInformation(BusStatus.Active, 1, 2, 10 + i),
                    new BusStatisticCanApi { RxStdFrames = 10 });
                Assert.True(c.AddStatisticFrame(10 + i * 0.5, update, out var frame));
                Assert.NotNull(frame);
            }
            return c;
        }

        [Fact]
        public void CanStatisticsCountRateLoadAndStatus()
        {
            var c = FeedCan(LogFileBusType.CAN);
            c.ShowLatestStatistics();
            Assert.Equal("70", Row(c, "Total frames").Value);
            Assert.Equal("70", Row(c, "Rx standard frames").Value);
            Assert.Equal("13.0000000", Row(c, "Statistic time").Value);
            // first interval (10.0 and 10.5 s) counts both updates: 20 frames per second
            var fps = Row(c, "Frames per second");
            // Each update adds 10 frames every 0.5 s, so every interval gives 20.
            Assert.Equal(("20", "20", "20"), (fps.Value, fps.Min, fps.Max));
            var load = Row(c, "Busload average");
            // Loads 10 to 16 arrive two per second: 10 and 11 average 10.5, and 14 and 15 average
            // 14.5; the load of 16 at 13.0 s enters neither these figures nor the maximum of 15.
            Assert.Equal((Percent(14.5), Percent(10.5), Percent(14.5)), (load.Value, load.Min, load.Max));
            Assert.Equal(Percent(15), Row(c, "Busload max").Value);
            Assert.Equal("Bus Active", Row(c, "Controller state").Value);
            // Rx errors come from the third BusStatusInformation argument, 2 in each update.
            Assert.Equal(("2", "2", "2"), (Row(c, "Number Rx errors").Value, Row(c, "Number Rx errors").Min, Row(c, "Number Rx errors").Max));
            // A CAN controller shows 13 rows; the CAN FD one below shows 17.
            Assert.Equal(13, c.BindingValues.Count);
        }

        [Fact]
        public void TimeCursorShowsTheSnapshotAtOrBeforeIt()
        {
            var c = FeedCan(LogFileBusType.CAN);
            // 11.2 falls between the updates at 11.0 and 11.5, so the earlier one, the third, is
            // shown with 30 frames.
            c.ShowStatisticsAtTimestamp(11.2);
            Assert.Equal("11.0000000", Row(c, "Statistic time").Value);
            Assert.Equal("30", Row(c, "Total frames").Value);
            c.ShowStatisticsAtTimestamp(11.5);
            Assert.Equal("40", Row(c, "Total frames").Value);
            // A time before the first update shows the first snapshot rather than none.
            c.ShowStatisticsAtTimestamp(1);
            Assert.Equal("10", Row(c, "Total frames").Value);
        }

        [Fact]
        public void PauseResetAndLoadFromLogfile()
        {
            var c = FeedCan(LogFileBusType.CANFD);
            Assert.Equal(17, c.BindingValues.Count);
            var frames = c.StatisticFrames.ToList();
            c.ShowLatestStatistics();
            // While paused, Reset leaves the shown 70 in place; the cleared state appears only
            // after resuming and refreshing.
            c.IsPaused = true;
            c.Reset();
            Assert.Equal("70", Row(c, "Total frames").Value);
            c.IsPaused = false;
            c.ShowLatestStatistics();
            Assert.Equal("n/a", Row(c, "Total frames").Value);
            Assert.Empty(c.StatisticFrames);

            // Reloading the first three stored frames rebuilds both history and display, ending at
            // 30 frames.
            c.LoadFromLogfile(frames.Take(3));
            Assert.Equal("30", Row(c, "Total frames").Value);
            Assert.Equal(3, c.StatisticFrames.Count);
        }

        [Fact]
        public void LinStatistics()
        {
            var c = new BusStatisticControllerFactory().CreateBusStatisticController(10);
            c.ConfigureIfNeeded(LogFileBusType.LIN);
            for (int i = 0; i < 3; i++)
                c.AddStatisticFrame(i * 0.5, new BusStatisticUpdateModelLin(i * 0.5,
                    new BusStatisticLinApi { RxResponses = 4, TxResponses = 1, BusLoad = 20, AvgCycleTime = 7, MinCycleTime = 5, MaxCycleTime = 9 }), out _);
            c.ShowLatestStatistics();
            Assert.Equal("15", Row(c, "Total frames").Value);
            Assert.Equal("12", Row(c, "Rx responses").Value);
            Assert.Equal("10", Row(c, "Frames per second").Value);
            Assert.Equal(Percent(20), Row(c, "Busload average").Value);
            var cycle = Row(c, "Cycle time");
            // Cycle time shows the fed average 7 with the fed min 5 and max 9.
            Assert.Equal(("7", "5", "9"), (cycle.Value, cycle.Min, cycle.Max));
        }

        [Fact]
        public void MissingPartsAreNoData()
        {
            var can = new BusStatisticControllerFactory().CreateBusStatisticController(10);
            can.ConfigureIfNeeded(LogFileBusType.CAN);
            // Without bus status the controller state reads n/a for this snapshot, while its
            // counters still count.
            Assert.True(can.AddStatisticFrame(1, new BusStatisticUpdateModelCan(1, null, new BusStatisticCanApi { TxExtFrames = 3 }), out _));
            // Without API counters the total stays 3 while the state shows Bus Off.
            Assert.True(can.AddStatisticFrame(2, new BusStatisticUpdateModelCan(2, new BusStatusInformation(BusStatus.Off)), out _));
            can.ShowStatisticsAtTimestamp(1);
            Assert.Equal("n/a", Row(can, "Controller state").Value);
            can.ShowLatestStatistics();
            Assert.Equal(("3", "Bus Off"), (Row(can, "Total frames").Value, Row(can, "Controller state").Value));

            var lin = new BusStatisticControllerFactory().CreateBusStatisticController(10);
            lin.ConfigureIfNeeded(LogFileBusType.LIN);
            // A LIN update with no counters is still accepted.
            Assert.True(lin.AddStatisticFrame(1, new BusStatisticUpdateModelLin(1), out _));
        }

        [Fact]
        public void FlexRayIsNotSupported()
        {
            var fresh = new BusStatisticControllerFactory().CreateBusStatisticController(10);
            fresh.ConfigureIfNeeded(LogFileBusType.FlexRay);
            // A controller configured for FlexRay rejects updates.
            Assert.False(fresh.AddStatisticFrame(1, new BusStatisticUpdateModelCan(1), out _));

            var c = FeedCan(LogFileBusType.CAN);
            // Reconfiguring to the same bus type reports no change; switching to FlexRay clears
            // the rows and refuses further updates.
            Assert.False(c.ReconfigureIfNeeded(LogFileBusType.CAN));
            c.ReconfigureIfNeeded(LogFileBusType.FlexRay);
            Assert.Empty(c.BindingValues);
            Assert.False(c.AddStatisticFrame(20, new BusStatisticUpdateModelCan(20, null, new BusStatisticCanApi { RxStdFrames = 1 }), out _));
            // Showing statistics with no rows completes without an exception.
            c.ShowLatestStatistics();
        }
    }
}
