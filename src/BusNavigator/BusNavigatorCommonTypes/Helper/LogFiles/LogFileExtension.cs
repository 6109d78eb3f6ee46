/*
 * Lists the log file formats; each member's Description attribute holds its extension text without
 * a leading dot.
 */
using System.ComponentModel;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Helper.LogFiles
{
    public enum LogFileExtension
    {
        [Description("asc")]
        Asc,
        [Description("csv")]
        Csv,
        [Description("pcapng")]
        PcapNg,
        [Description("mf4")]
        Mf4
    }
}
