/*
 * Round-trip tests for the MF4 CAN log writer and reader. Frames built by small factories are
 * written to a file under Dir through the base class's WriteFile, then read back with
 * LogFileHelper and compared as formatted strings. Other tests check that truncated,
 * non-measurement and locked files each set their own cookie error. The rest convert MF4 input to
 * the V10 CSV format, once whole and once through an id whitelist.
 */
using System;
using System.IO;
using System.Linq;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;
using torneTec.BusNavigator.Data.Model.UserObjects.Enums;
using BusNavigator.Tests.LogFiles;
using Xunit;
using BusDirection = torneTec.BusNavigator.Data.Model.Bus.Enums.Direction;

namespace BusNavigator.Tests.Mf4
{
    /// <summary>
    /// xUnit runs the tests of one named collection one after another, never in parallel with each
    /// other.
    /// </summary>
    [Collection("ServiceRegistry")]
    public class Mf4Tests : LogFileTestBase
    {
        /// <summary>
        /// The DLC is the index of the payload length in the CAN FD length table. For example, 8
        /// bytes give 8 and 12 bytes give 9; the tests only pass lengths found in the table.
        /// </summary>
        private static GenericLogFileLineContainer Frame(double time, uint id, IdFormat format, BitRateSwitch brs, byte channel,
            params byte[] data) => new(new CANDatagram
        {
            ApplicationTimestamp = time, Id = id, IdFormat = format, BitRateSwitch = brs, ControllerId = channel,
            FrameType = CANFrameType.Data, Direction = Direction.Rx, RawBytes = data,
            DataLengthCode = (byte)Array.IndexOf(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 12, 16, 20, 24, 32, 48, 64 }, data.Length),
        });

        /// <summary>
        /// An error frame has no id and no payload; the reader reports it with
        /// LogFileConstants.MagicFrameIdForCANErrorFrame as its id.
        /// </summary>
        private static GenericLogFileLineContainer ErrorFrame(double time, byte channel) => new(new CANDatagram
        {
            ApplicationTimestamp = time, ControllerId = channel, FrameType = CANFrameType.Error, DataLengthCode = 0,
        });

        /// <summary>
        /// The file is written as MF4 version 10 with bus type CAN, and the returned path is what
        /// the tests build cookies from.
        /// </summary>
        private string WriteMf4(string name, params IGenericLogFileLineContainer[] frames)
        {
            var path = Path.Combine(Dir, name);
            WriteFile(path, LogFileVersion.MF4_10, LogFileBusType.CAN, frames);
            return path;
        }

        /// <summary>
        /// Three classic frames: an 8-byte standard frame, a 2-byte extended frame, and an empty
        /// standard frame on channel 2. The line counts and id checks in the conversion tests
        /// depend on exactly this set.
        /// </summary>
        private static IGenericLogFileLineContainer[] CanFrames() =>
        [
            Frame(0.001, 0x123, IdFormat.Standard, BitRateSwitch.None, 1, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88),
            Frame(0.002, 0x18FF1234, IdFormat.Extended, BitRateSwitch.None, 1, 0xAA, 0xBB),
            Frame(0.003, 0x7FF, IdFormat.Standard, BitRateSwitch.None, 2),
        ];

        [Fact]
        public void WrittenFramesComeBackTheSame()
        {
            // Twelve bytes 1..12, a length only CAN FD allows, so the DLC becomes 9.
            var fd = Enumerable.Range(1, 12).Select(i => (byte)i).ToArray();
            var path = this.WriteMf4("x.mf4",
            [
                ..CanFrames(),
                // an extended id of 0x7FF or less stays extended
                Frame(0.004, 0x7F, IdFormat.Extended, BitRateSwitch.None, 2, 0x01),
                Frame(0.005, 0x456, IdFormat.FDStandard, BitRateSwitch.Fast, 1, fd),
                Frame(0.006, 0x1ABCDEF, IdFormat.FDExtended, BitRateSwitch.Slow, 2, fd),
                ErrorFrame(0.007, 1),
            ]);

            var cookie = LogFileHelper.CreateReadCookie(path);
            Assert.Empty(cookie.ErrorMessages);
            Assert.Equal(LogFileVersion.MF4_10, cookie.Version);
            Assert.Equal(LogFileBusType.CAN, cookie.BusType);
            Assert.True(cookie.HasCANFDFrames);

            // Each frame becomes time, channel, hex id, extended flag, FD flag, fast flag and the
            // payload cut to DataLength.
            var read = LogFileHelper.LineIterator(cookie, 0, 0)
                .Select(f => $"{f.ApplicationTime:0.000} {f.CANUniqueID} {f.FrameID:X} {f.ExtendedID} {f.IsCanFD} {f.IsFast} "
                             + BitConverter.ToString(f.Payload, 0, (int)f.DataLength))
                .ToArray();
            // BitRateSwitch.Fast reads back as IsFast True and Slow as False. FDExtended keeps the
            // extended flag, and the error frame carries the magic id.
            Assert.Equal(new[]
            {
                "0.001 1 123 False False False 11-22-33-44-55-66-77-88",
                "0.002 1 18FF1234 True False False AA-BB",
                "0.003 2 7FF False False False ",
                "0.004 2 7F True False False 01",
                "0.005 1 456 False True True " + BitConverter.ToString(fd),
                "0.006 2 1ABCDEF True True False " + BitConverter.ToString(fd),
                $"0.007 1 {LogFileConstants.MagicFrameIdForCANErrorFrame:X} False False False ",
            }, read);
            // The error frame is counted as well, so all 7 written frames are in the first
            // section.
            Assert.Equal(7UL, cookie.SectionInfos[0].NumFrames);
        }

        [Fact]
        public void RefusedFilesGiveTheirCookieError()
        {
            var good = File.ReadAllBytes(this.WriteMf4("good.mf4", CanFrames()));
            var notFinalised = Path.Combine(Dir, "open.mf4");
            // Cutting the last 5 bytes leaves a file the reader reports as not finalized, while
            // plain text is reported as inconsistent.
            File.WriteAllBytes(notFinalised, good.Take(good.Length - 5).ToArray());
            var inconsistent = Path.Combine(Dir, "text.mf4");
            File.WriteAllText(inconsistent, "not a measurement file");

            var cookie = LogFileHelper.CreateReadCookie(notFinalised);
            Assert.Equal(LogFileCookie.LogFileCookieErrorEnum.MF4_NOT_FINALIZED, cookie.LastError);
            cookie = LogFileHelper.CreateReadCookie(inconsistent);
            Assert.Equal(LogFileCookie.LogFileCookieErrorEnum.MF4_INCONSISTENT, cookie.LastError);
            // Holding the file open with FileShare.None makes the reader's open fail, and the
            // cookie keeps that error after the stream is closed.
            using (new FileStream(notFinalised, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                // an operating-system error (the file is in use) is logged with the library's text
                cookie = LogFileHelper.CreateReadCookie(notFinalised);
            }
            Assert.Equal(LogFileCookie.LogFileCookieErrorEnum.MF4_OPERATING_SYSTEM_ERROR, cookie.LastError);
            // Message 2083 must carry "32" as its second parameter and a non-empty text as its
            // third.
            Assert.Contains(Errors.Messages, m => m.Code == 2083 && m.Parameters[1] == "32" && m.Parameters[2].Length > 0);
        }

        [Fact]
        public void Mf4ConvertsToV10()
        {
            var src = this.WriteMf4("src.mf4", CanFrames());
            var dest = Path.Combine(Dir, "all.csv");
            var srcCookie = new LogFileCookie(src);
            // The source cookie's error messages are joined into the assert message so a failed
            // conversion shows why.
            Assert.True(LogFileHelper.LogFileToV10(srcCookie, new LogFileCookie(dest)), string.Join("; ", srcCookie.ErrorMessages));
            Assert.False(srcCookie.HasCANFDFrames);
            var lines = File.ReadAllLines(dest);
            // Two lines come before the frames, so 3 frames give 5 lines and lines[2] is the first
            // frame.
            Assert.Equal(5, lines.Length);
            // The first frame, written at 0.001, appears with time 000.0000.
            Assert.StartsWith("000.0000,", lines[2]);
            // The channel precedes the decimal id: 0x123 is 291 and 0x7FF is 2047.
            Assert.Contains(",1,291,", lines[2]);
            Assert.Contains(",2,2047,", lines[4]);
        }

        /// <summary>
        /// Accepts every controller and both directions, so only the id range and the filter
        /// behavior decide.
        /// </summary>
        private class Condition : ILogFileFilterCondition
        {
            public int ControllerMaxId => int.MaxValue;
            public int ControllerMinId => 0;
            public int FrameMaxId { get; set; }
            public int FrameMinId { get; set; }
            public BusDirection FrameDirection => BusDirection.Both;
            public FilterConditionBehavior FilterBehavior { get; set; }
        }

        [Fact]
        public void FilteredMf4ConvertsToV10()
        {
            var srcCookie = LogFileHelper.CreateReadCookie(this.WriteMf4("src.mf4", CanFrames()));
            var dest = Path.Combine(Dir, "filtered.csv");
            // The whitelist 0x100..0x200 keeps only 0x123; 0x18FF1234 and 0x7FF fall outside it.
            var pass = new Condition { FrameMinId = 0x100, FrameMaxId = 0x200, FilterBehavior = FilterConditionBehavior.Whitelist };
            Assert.True(LogFileHelper.FilteredLogFileSingleSectionToV10(srcCookie, new LogFileCookie(dest), 0, [pass]));
            var lines = File.ReadAllLines(dest);
            // Two leading lines plus the one frame that passes the whitelist.
            Assert.Equal(3, lines.Length);
            Assert.Contains(",1,291,", lines[2]);
        }
    }
}
