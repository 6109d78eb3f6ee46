/*
 * Classification of a parsed log line; Invalid is 0, so an unset value counts as invalid.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    public enum LogFileLineType
    {
        Invalid = 0,
        SectionInfo,
        Header,
        Valid,
        ValidEvent
    }
}
