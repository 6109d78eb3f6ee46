using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using torneTec.BusNavigator.BusNavigatorCommonTypes;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using torneTec.BusNavigator.Services.ErrorService;

namespace BusNavigator.Tests.LogFiles
{
    /// <summary>
    /// The host's error service is registered in the shared service registry, so these tests run in the
    /// registry's collection; each test gets a fresh service and a temp folder.
    /// </summary>
    public abstract class LogFileTestBase : IDisposable
    {
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "lf" + Guid.NewGuid().ToString("N"));
        protected readonly ErrorMessageService Errors = new ErrorMessageService();

        protected LogFileTestBase()
        {
            Directory.CreateDirectory(Dir);
            var provider = new BusNavigatorServiceProvider();
            provider.TryRemoveService(typeof(IErrorMessageService));
            provider.TryAddService(Errors, typeof(IErrorMessageService));
        }

        public void Dispose() => Directory.Delete(Dir, true);

        /// <summary>A sample file of tests/LogFiles/Samples, copied to the temp folder.</summary>
        protected string Sample(string name, [CallerFilePath] string here = "")
        {
            var path = Path.Combine(Dir, name);
            File.Copy(Path.Combine(Path.GetDirectoryName(here), "Samples", name), path, true);
            return path;
        }

        /// <summary>Writes lines ended by CR LF; CSV files get the UTF-8 byte order mark.</summary>
        protected string Write(string name, params string[] lines)
        {
            var path = Path.Combine(Dir, name);
            File.WriteAllText(path, string.Concat(lines.Select(l => l + "\r\n")), new UTF8Encoding(name.EndsWith(".csv")));
            return path;
        }

        protected static List<IGenericLogFileLineContainer> Read(string path, int section = 0, double start = 0) =>
            LogFileHelper.LineIterator(LogFileHelper.CreateReadCookie(path), section, start).ToList();

        protected static LogFileCookie WriteFile(string path, LogFileVersion version, LogFileBusType bus, IEnumerable<IGenericLogFileLineContainer> items, bool append = false)
        {
            // CreateWriteCookie prepares V3.0 (and checks an append against it); V1.0 and V2.0 set the version.
            var cookie = append && version != LogFileVersion.BNV_30
                ? new LogFileCookie(path, true, version, version == LogFileVersion.BNV_10 ? LogFileBusType.CAN : bus)
                : LogFileHelper.CreateWriteCookie(path, append, bus, null);
            cookie.Version = version;
            Xunit.Assert.True(LogFileHelper.Write(cookie, false, items, false, default), string.Join("; ", cookie.ErrorMessages));
            return cookie;
        }
    }
}
