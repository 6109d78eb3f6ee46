/*
 * Number formats invariant, dec and hex, with invariant as the zero default.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.ParserTypes
{
    public enum NumberFormat
    {
        invariant = 0,
        dec,
        hex
    }
}
