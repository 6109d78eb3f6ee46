/*
 * Message flag codes numbered 0 to 3, with None also tagged by a Write attribute.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.ParserTypes;

public enum MessageFlags
{
    [Write("")]
    None = 0,
    TE = 1,
    WU = 2,
    XX = 3
}
