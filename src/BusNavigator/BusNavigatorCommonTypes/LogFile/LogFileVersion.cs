/*
 * Log format codes with explicit gaps between them; UNKNOWN is 0, so an unset value reads as
 * unknown.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    public enum LogFileVersion
    {
        UNKNOWN = 0,
        ASC_HEX_BASED_ABS_TIME = 2,
        ASC_DEC_BASED_ABS_TIME = 4,
        BNV_10 = 10,
        BNV_CD_37 = 15,
        BNV_20 = 20,
        BNV_30 = 30,
        PCAPNG_10 = 100,
        MF4_10 = 200
    }
}
