/*
 * Tests three LogFileHelper paths: converting a log-file section to V1.0, converting it through
 * replay filter conditions, and the replay sorter. Each test builds its input in the temp folder
 * from LogFileTestBase and runs the conversion into a destination cookie. It then reads the result
 * back, and Times also checks the section's stored first time stamp. SortsForReplay drives the
 * sorter through reflection and counts the warnings that reach the error service, which the base
 * class installs in the shared registry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor;
using torneTec.BusNavigator.Data.Model.Bus.Enums;
using torneTec.BusNavigator.Data.Model.UserObjects.Enums;
using torneTec.BusNavigator.Internal;
using Xunit;

namespace BusNavigator.Tests.LogFiles
{
    [Collection("ServiceRegistry")]
    public class ConvertTests : LogFileTestBase
    {
        /// <summary>
        /// A settable filter condition whose defaults cover controller ids from 0 upward; the frame
        /// id range defaults to the single value int.MaxValue and the direction to Both.
        /// </summary>
        private class Condition : ILogFileFilterCondition
        {
            public int ControllerMaxId { get; set; } = int.MaxValue;
            public int ControllerMinId { get; set; }
            public int FrameMaxId { get; set; } = int.MaxValue;
            public int FrameMinId { get; set; } = int.MaxValue;
            public torneTec.BusNavigator.Data.Model.Bus.Enums.Direction FrameDirection { get; set; } = torneTec.BusNavigator.Data.Model.Bus.Enums.Direction.Both;
            public FilterConditionBehavior FilterBehavior { get; set; }
        }

        /// <summary>The times of a file's records; the section's first time stamp is the first record's.</summary>
        private static List<double> Times(string path)
        {
            // Rounding to six decimals lets the expected lists use exact literals such as 0.0005
            // without floating-point noise; an empty file makes times[0] throw.
            var times = Read(path).Select(r => Math.Round(r.ApplicationTime, 6)).ToList();
            Assert.Equal(times[0], LogFileHelper.CreateReadCookie(path).SectionInfos[0].FirstTimeStamp, 6);
            return times;
        }

        /// <summary>
        /// Only the path is given, so the same destination can be written by several conversions in
        /// one test, each replacing the last.
        /// </summary>
        private LogFileCookie Dest(string name) => new LogFileCookie(Path.Combine(Dir, name));

        // A section out of time order to V1.0, sorted and rebased; events, statistics, status and
        // error frames dropped; removeCanFd drops the CAN FD frames.
        [Fact]
        public void ConvertsSectionToV10Sorted()
        {
            // Three samples in one list give events, statistics, status, error and CAN FD frames
            // in a single section.
            var frames = Read(Sample("can_dec.asc")).Concat(Read(Sample("s_v30.csv"))).Concat(Read(Sample("canfd.asc"))).ToList();
            // The last record, from canfd.asc, is moved back to 0.0005, so the written section is
            // no longer in time order.
            frames.Last().ApplicationTime = 0.0005;
            var src = Path.Combine(Dir, "src.csv");
            WriteFile(src, LogFileVersion.BNV_30, LogFileBusType.CAN, frames);

            var dest = Dest("v10.csv");
            // Section 0 with removeCanFd false, so only the non-frame records are dropped.
            Assert.True(LogFileHelper.ConvertLogFileSectionToV10(LogFileHelper.CreateReadCookie(src), dest, 0, false));
            // Six records remain, ascending and starting at 0, so the moved frame was sorted in
            // rather than left last.
            Assert.Equal(new[] { 0, 0.0005, 0.0005, 0.0015, 0.0025, 0.0095 }, Times(dest.LogFilePath));
            Assert.Equal(LogFileVersion.BNV_10, LogFileHelper.CreateReadCookie(dest.LogFilePath).Version);

            // With removeCanFd true the same source yields four records, the CAN FD frames gone.
            Assert.True(LogFileHelper.ConvertLogFileSectionToV10(LogFileHelper.CreateReadCookie(src), dest, 0, true));
            Assert.Equal(new[] { 0, 0, 0.001, 0.002 }, Times(dest.LogFilePath));

            var ascSrc = Path.Combine(Dir, "src.asc");
            WriteFile(ascSrc, LogFileVersion.ASC_HEX_BASED_ABS_TIME, LogFileBusType.CAN, frames);
            // The whole-file conversion of the same frames written as hex ASC must match the CSV
            // section result.
            Assert.True(LogFileHelper.LogFileToV10(LogFileHelper.CreateReadCookie(ascSrc), dest, true));
            Assert.Equal(new[] { 0, 0, 0.001, 0.002 }, Times(dest.LogFilePath));
            // A LIN source does not convert, and the call reports false.
            Assert.False(LogFileHelper.LogFileToV10(LogFileHelper.CreateReadCookie(Sample("lin.asc")), dest));
        }

        // FilteredLogFileSingleSectionToV10 with pass and block conditions (ReplayFilterFactory: direction,
        // controller and frame id ranges; block wins).
        [Fact]
        public void FiltersSectionToV10()
        {
            var can = Sample("can.asc");
            var pass = new Condition { FrameMinId = 0x100, FrameMaxId = 0x200, FilterBehavior = FilterConditionBehavior.Whitelist };
            var dest = Dest("f.csv");
            // Only frames inside the whitelisted range pass, which leaves 0x123 alone.
            Assert.True(LogFileHelper.FilteredLogFileSingleSectionToV10(LogFileHelper.CreateReadCookie(can), dest, 0, new[] { pass }));
            Assert.Equal(new[] { 0x123 }, Read(dest.LogFilePath).Select(r => r.FrameID));

            var blockTx = new Condition { FrameDirection = torneTec.BusNavigator.Data.Model.Bus.Enums.Direction.Tx, FilterBehavior = FilterConditionBehavior.Blacklist };
            Assert.True(LogFileHelper.FilteredLogFileSingleSectionToV10(LogFileHelper.CreateReadCookie(can), dest, 0, new[] { blockTx }));
            // Blocking Tx leaves two records, with times rebased to start at 0.
            Assert.Equal(new[] { 0, 0.002 }, Times(dest.LogFilePath));

            var channel2 = new Condition { ControllerMinId = 2, ControllerMaxId = 2, FilterBehavior = FilterConditionBehavior.Whitelist };
            var block = new Condition { FrameMinId = 0x100, FrameMaxId = 0x200, FilterBehavior = FilterConditionBehavior.Blacklist };
            var srcCookie = LogFileHelper.CreateReadCookie(can);
            // A frame passed by one condition and blocked by another is dropped; with nothing left
            // the call fails and the reason is set on the source cookie, which is therefore kept
            // in a variable.
            Assert.False(LogFileHelper.FilteredLogFileSingleSectionToV10(srcCookie, dest, 0, new[] { pass, block }));
            Assert.Equal(LogFileCookie.LogFileCookieErrorEnum.LOGFILE_CONTAINS_NO_DATA, srcCookie.LastError);
            Assert.True(LogFileHelper.FilteredLogFileSingleSectionToV10(LogFileHelper.CreateReadCookie(can), dest, 0, new[] { pass, channel2 }));
            // Two whitelists pass a frame that matches either: 0x123 by its id range, 0x7FF only
            // by controller 2.
            Assert.Equal(new[] { 0x123, 0x7FF }, Read(dest.LogFilePath).Select(r => r.FrameID));
        }

        // The replay sorter sorts the first chunk and fine-sorts later items; an item older than the buffer
        // head but newer than the last emitted one is kept, older ones are dropped with one warning, and
        // neither dropped items nor null elements end the replay before the source does.
        [Fact]
        public void SortsForReplay()
        {
            IEnumerable<IGenericLogFileLineContainer> Source()
            {
                var date = DateTime.Now;
                // A leading null must not end the replay.
                yield return null;
                // One million events with times 1000000 down to 1 fill the first chunk, which is
                // sorted so that time 1 comes out first.
                for (var i = 0; i < 1000000; i++)
                {
                    yield return new GenericLogFileLineContainer(new MonitoringEvent(0, 1000000 - i, date, null, MonitoringEventType.SyncStart));
                }

                foreach (var t in new[] { 2000000, 1.5, 0.5, 1.2 })
                {
                    yield return new GenericLogFileLineContainer(new MonitoringEvent(0, t, date, null, MonitoringEventType.SyncStart));
                }

                var late = new GenericLogFileLineContainer(new MonitoringEvent(0, 0, date, null, MonitoringEventType.SyncStart));
                for (var i = 0; i < 1000000; i++)
                {
                    // One instance repeated a million times gives enough dropped items to show
                    // dropping does not stop the replay early.
                    yield return late;
                }

                yield return new GenericLogFileLineContainer(new MonitoringEvent(0, 3000000, date, null, MonitoringEventType.SyncStart));
            }

            var sorterType = typeof(LogFileHelper).Assembly.GetType("torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.LogFileReplaySorter");
            // The sorter is built over the source sequence; ToList below drains it completely.
            var sorter = Activator.CreateInstance(sorterType, Source());
            var sorted = ((IEnumerable<IGenericLogFileLineContainer>)sorterType.GetMethod("FetchAndProcessItems").Invoke(sorter, null)).Select(r => r.ApplicationTime).ToList();
            Assert.Equal(new[] { 1, 1.5, 2, 3 }, sorted.Take(4));
            // Count trace: 1000000 first events plus 2000000, 1.5 and 3000000 gives 1000003, so
            // 0.5, 1.2 and every time-0 item were dropped.
            Assert.Equal(1000003, sorted.Count);
            Assert.Equal(3000000, sorted.Last());
            // All the drops raise only one warning.
            Assert.Single(Errors.Messages, m => m.Code == torneTec.BusNavigator.Services.ErrorService.ErrorCode.LogFileEditor_DataInFileIsNotMonotonic);
        }
    }
}
