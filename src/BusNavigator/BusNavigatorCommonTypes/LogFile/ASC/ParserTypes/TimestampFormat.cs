using System.Linq;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.ParserTypes
{
    /// <summary>
    /// The timestamp format defines which timing format was set for logging. The format can be
    /// absolute or relative.
    /// </summary>
    public enum TimestampFormat
    {
        /// <summary>
        /// Each frame has an absolute timestamp independent from the logging start time.
        /// </summary>
        absolute = 0,
        // Timestamps are relative to th logging start time.
        relative
    }
}
