/*
 * These tests check that LogFileHelper.CreateReadCookie and LogFileAnalyser.AnalyzeLogFile
 * recognize sample CSV and ASC log files. A recognized file reports its version, bus type, one
 * section and its first and last time stamps. Bad input sets an error code on the cookie. Samples
 * and written files live in the temporary folder that LogFileTestBase creates per test.
 */
using System.IO;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;
using Xunit;
using static torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.LogFileCookie;

namespace BusNavigator.Tests.LogFiles
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so each one's replacement of the
    /// registered error service is not disturbed by another.
    /// </summary>
    [Collection("ServiceRegistry")]
    public class AnalyseTests : LogFileTestBase
    {
        // Version, bus, sections, frame counts, first and last time stamps of each sample format.
        [Theory]
        [InlineData("s_v10.csv", LogFileVersion.BNV_10, LogFileBusType.CAN, 3UL, 0.001, 0.003)]
        [InlineData("s_cd37.csv", LogFileVersion.BNV_CD_37, LogFileBusType.CAN, 1UL, 0.001, 0.001)]
        [InlineData("s_v20lin.csv", LogFileVersion.BNV_20, LogFileBusType.LIN, 2UL, 1.004, 1.014)]
        [InlineData("s_v30.csv", LogFileVersion.BNV_30, LogFileBusType.CAN, 4UL, 0.001, 0.0015)]
        [InlineData("can.asc", LogFileVersion.ASC_HEX_BASED_ABS_TIME, LogFileBusType.CAN, 0UL, 0.001, 0.003)]
        [InlineData("canfd.asc", LogFileVersion.ASC_HEX_BASED_ABS_TIME, LogFileBusType.CANFD, 0UL, 0.01, 0.02)]
        [InlineData("can_dec.asc", LogFileVersion.ASC_DEC_BASED_ABS_TIME, LogFileBusType.CAN, 0UL, 0.001, 0.003)]
        [InlineData("lin.asc", LogFileVersion.ASC_HEX_BASED_ABS_TIME, LogFileBusType.LIN, 0UL, 1.004, 1.014)]
        public void AnalysesSamples(string file, LogFileVersion version, LogFileBusType bus, ulong frames, double first, double last)
        {
            // Creating the read cookie analyses the file right away; the assertions only read the
            // cookie's results.
            var cookie = LogFileHelper.CreateReadCookie(Sample(file));

            Assert.Empty(cookie.ErrorMessages);
            Assert.Equal(version, cookie.Version);
            Assert.Equal(bus, cookie.BusType);
            Assert.Equal(1, cookie.NumSections);
            // Frame counts are checked only for CSV files. The ASC rows pass 0, which is never
            // compared.
            if (cookie.IsCsv)
            {
                Assert.Equal(frames, cookie.SectionInfos[0].NumFrames);
            }
            // Time stamps are compared to six decimal places.
            Assert.Equal(first, cookie.SectionInfos[0].FirstTimeStamp, 6);
            Assert.Equal(last, cookie.SectionInfos[0].LastTimeStamp, 6);
        }

        // The same analysis through LogFileAnalyser.AnalyzeLogFile, which picks the analysis by the supported extensions.
        [Fact]
        public void AnalysesByExtension()
        {
            var csv = new LogFileCookie(Sample("s_v10.csv"));
            var asc = new LogFileCookie(Sample("lin.asc"));
            // Both analyses must return true; the && stops at the first failure.
            Assert.True(LogFileAnalyser.AnalyzeLogFile(csv) && LogFileAnalyser.AnalyzeLogFile(asc));
            // The ASC analysis also fills AscFileVersion, which is 8.2.0 for this sample.
            Assert.Equal((LogFileVersion.BNV_10, LogFileVersion.ASC_HEX_BASED_ABS_TIME, new System.Version(8, 2, 0)), (csv.Version, asc.Version, asc.AscFileVersion));
            // An unsupported extension makes AnalyzeLogFile return false rather than throw.
            Assert.False(LogFileAnalyser.AnalyzeLogFile(new LogFileCookie(Write("a.txt", "x"))));
        }

        // Analysis errors: unknown extension, empty file, a file without its header.
        [Fact]
        public void ReportsCookieErrors()
        {
            Assert.Equal(LogFileCookieErrorEnum.INVALID_FILE_EXTENSION, LogFileHelper.CreateReadCookie(Write("a.txt", "x")).LastError);
            // The failure also reaches the error service registered by the base class, as a
            // message with code 2045.
            Assert.Contains(Errors.Messages, m => m.Code == 2045);
            // Write with no lines creates an empty file.
            Assert.Equal(LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT, LogFileHelper.CreateReadCookie(Write("e.csv")).LastError);
            // A valid-looking data line without the header is not recognized, in CSV or in ASC.
            Assert.Equal(LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT, LogFileHelper.CreateReadCookie(Write("h.csv", "000.0010,000.0000,1,291,0,0,,S,-1")).LastError);
            Assert.Equal(LogFileCookieErrorEnum.UNRECOGNIZED_LOGFILEFORMAT, LogFileHelper.CreateReadCookie(Write("h.asc", "0.001000 1 123 Rx d 0")).LastError);
            // This path is never created, so the cookie reports FILE_NOT_FOUND.
            Assert.Equal(LogFileCookieErrorEnum.FILE_NOT_FOUND, LogFileHelper.CreateReadCookie(Path.Combine(Dir, "none.csv")).LastError);
        }
    }
}
