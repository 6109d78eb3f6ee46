/*
 * MF4 read contract: a support check, the last error code, bus type detection using a
 * LogFileCookie, and CAN frames streamed as line containers.
 */
using System.Collections.Generic;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.MF4
{
    public interface IMf4Reader
    {
        bool IsFileSupported();
        ulong GetLastErrorCode();
        LogFileBusType DetermineAndSetCookieBusTypeAndHasCanFdProperties(LogFileCookie logFileCookie);
        IEnumerable<IGenericLogFileLineContainer> ReadCanFrames();
    }
}
