/*
 * Outcome of loading a log file; LogFileNotExists is 0, so it is the default value.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    public enum LogLoadResult
    {
        LogFileNotExists = 0,
        LogFileIncorrect,
        LogFileEmpty,
        LogFileLoaded,
        LogFileLodingCancelled,
        UnknownError
    }
}
