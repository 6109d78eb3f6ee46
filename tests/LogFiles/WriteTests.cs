/*
 * These tests write records from the sample files to CSV (V1.0, V2.0, V3.0) and to ASC through
 * LogFileTestBase.WriteFile, then read them back. Records are compared through Signature strings,
 * which leave out whatever the given version cannot store. The CSV test also appends a second
 * section and checks section and frame counts. For V3.0 it checks that appending with another bus
 * type is refused.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;
using Xunit;

namespace BusNavigator.Tests.LogFiles
{
    [Collection("ServiceRegistry")]
    public class WriteTests : LogFileTestBase
    {
        /// <summary>A record as text, with what the given version carries: V1.0 has no bus status, V2.0 no FD flags,
        /// only V3.0 and ASC the bus load.</summary>
        internal static string Signature(IGenericLogFileLineContainer r, LogFileVersion version = LogFileVersion.BNV_30) =>
            r.ContainsEventData ? $"{r.EventContainer.EventType}@{r.ApplicationTime:F6}" :
            r.ContainsStatisticData() ? $"Statistic@{r.ApplicationTime:F6}" :
            $"{r.FrameID:X}@{r.ApplicationTime:F6} ch{(r.BusType == LogFileBusType.LIN && r.FrameID == LogFileConstants.MagicFrameIdForLINEvent ? "-" : r.CANUniqueID.ToString())} {(r.DirectionRx ? "Rx" : "Tx")} x{r.ExtendedID} " +
            (version == LogFileVersion.BNV_20 ? "" : $"fd{r.IsCanFD} brs{r.IsFast} ") +
            $"{BitConverter.ToString(r.Payload.Take((int)r.DataLength).ToArray())} lin{r.LINChecksum}/{r.LINEvent}/{r.LINSubEvent} " +
            (version == LogFileVersion.BNV_10 ? "" : $"{r.CANBusStatus?.BusStatus}/{r.CANBusStatus?.NumTxErrors}") +
            (version is LogFileVersion.BNV_10 or LogFileVersion.BNV_20 ? "" : $"/{r.CANBusStatus?.BusLoad}");

        /// <summary>
        /// CAN combines can_dec.asc with s_v30.csv minus its first two records. LIN uses the V2.0
        /// LIN sample, and any other bus uses canfd.asc.
        /// </summary>
        private List<IGenericLogFileLineContainer> Source(LogFileBusType bus) => bus switch
        {
            LogFileBusType.CAN => Read(Sample("can_dec.asc")).Concat(Read(Sample("s_v30.csv")).Skip(2)).ToList(),
            LogFileBusType.LIN => Read(Sample("s_v20lin.csv")),
            _ => Read(Sample("canfd.asc")),
        };

        // CreateWriteCookie and Write, CSV V1.0/V2.0/V3.0, a new file and an appended section; the
        // sections read back the same (V1.0 carries no events or statistics, V2.0 no statistics).
        [Theory]
        [InlineData(LogFileVersion.BNV_10, LogFileBusType.CAN)]
        [InlineData(LogFileVersion.BNV_20, LogFileBusType.CAN)]
        [InlineData(LogFileVersion.BNV_30, LogFileBusType.CAN)]
        [InlineData(LogFileVersion.BNV_20, LogFileBusType.LIN)]
        [InlineData(LogFileVersion.BNV_30, LogFileBusType.LIN)]
        [InlineData(LogFileVersion.BNV_10, LogFileBusType.CANFD)]
        [InlineData(LogFileVersion.BNV_20, LogFileBusType.CANFD)]
        [InlineData(LogFileVersion.BNV_30, LogFileBusType.CANFD)]
        public void WritesCsvAndReadsBack(LogFileVersion version, LogFileBusType bus)
        {
            var items = Source(bus);
            var path = Path.Combine(Dir, "w.csv");
            WriteFile(path, version, bus, items);
            // The second write appends to the same file, so it ends up with two sections that hold
            // the same records.
            WriteFile(path, version, bus, items, append: true);
            // The written file has no blank lines, not even between sections.
            Assert.DoesNotContain(string.Empty, File.ReadAllLines(path));

            var cookie = LogFileHelper.CreateReadCookie(path);
            Assert.Empty(cookie.ErrorMessages);
            // A V1.0 file always reads back as CAN, even when CANFD records were written.
            Assert.Equal((version, version == LogFileVersion.BNV_10 ? LogFileBusType.CAN : bus, 2), (cookie.Version, cookie.BusType, cookie.NumSections));
            // Statistics survive only in V3.0, and events are dropped in V1.0.
            var expected = items.Where(r => !(r.ContainsStatisticData() && version != LogFileVersion.BNV_30) && !(r.ContainsEventData && version == LogFileVersion.BNV_10))
                                .Select(r => Signature(r, version)).ToList();
            for (var section = 0; section < 2; section++)
            {
                Assert.Equal(expected, LogFileHelper.LineIterator(cookie, section, 0).Select(r => Signature(r, version)));
                // Hex frame ids never start with "M", so this count leaves out only records whose
                // event type name begins with "M".
                Assert.Equal((ulong)expected.Count(s => !s.StartsWith("M")), cookie.SectionInfos[section].NumFrames);
            }

            // Appending needs the same version and bus type.
            if (version != LogFileVersion.BNV_30)
            {
                return;
            }

            // The bus is switched between CAN and LIN so it never matches the file's bus; a CANFD
            // file is checked against LIN.
            var other = LogFileHelper.CreateWriteCookie(path, true, bus == LogFileBusType.LIN ? LogFileBusType.CAN : LogFileBusType.LIN, null);
            Assert.Equal(LogFileCookie.LogFileCookieErrorEnum.BUSSYSTEM_MISMATCH, other.LastError);
        }

        // ASC hex and dec; what is written reads back the same.
        [Theory]
        [InlineData(LogFileVersion.ASC_HEX_BASED_ABS_TIME, LogFileBusType.CAN)]
        [InlineData(LogFileVersion.ASC_DEC_BASED_ABS_TIME, LogFileBusType.CAN)]
        [InlineData(LogFileVersion.ASC_HEX_BASED_ABS_TIME, LogFileBusType.LIN)]
        [InlineData(LogFileVersion.ASC_HEX_BASED_ABS_TIME, LogFileBusType.CANFD)]
        [InlineData(LogFileVersion.ASC_DEC_BASED_ABS_TIME, LogFileBusType.CANFD)]
        public void WritesAscAndReadsBack(LogFileVersion version, LogFileBusType bus)
        {
            var items = Source(bus);
            var path = Path.Combine(Dir, "w.asc");
            var cookie = WriteFile(path, version, bus, items);
            // After writing, the cookie's state is HEADER_ADDED.
            Assert.Equal(LogFileCookie.LogFileCookieStateEnum.HEADER_ADDED, cookie.State);

            var read = LogFileHelper.CreateReadCookie(path);
            Assert.Equal((version, bus), (read.Version, read.BusType));
            // ASC keeps every field, so the full V3.0 signature is compared.
            Assert.Equal(items.Select(r => Signature(r)), LogFileHelper.LineIterator(read, 0, 0).Select(r => Signature(r)));
        }
    }
}
