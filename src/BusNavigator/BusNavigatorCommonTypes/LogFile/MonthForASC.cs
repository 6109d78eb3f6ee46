/*
 * Month abbreviations Jan=1 to Dec=12, matching DateTime.Month; no member has the value 0.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    public enum MonthForASC
    {
        Jan = 1,
        Feb,
        Mar,
        Apr,
        May,
        Jun,
        Jul,
        Aug,
        Sep,
        Oct,
        Nov,
        Dec
    }
}
