/*
 * Day abbreviations Sun=0 to Sat=6, the same numbering as System.DayOfWeek.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    public enum DayOfWeekForASC
    {
        Sun = 0,
        Mon,
        Tue,
        Wed,
        Thu,
        Fri,
        Sat
    }
}
