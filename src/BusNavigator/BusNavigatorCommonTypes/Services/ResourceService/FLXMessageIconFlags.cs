using System;


namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ResourceService
{
    /// <summary>
    /// Flags combine bitwise; values 0x2 and 0x4 are unused.
    /// </summary>
    [Flags]
    public enum FLXMessageIconFlags : byte
    {
        None = 0x0,

        /// <summary>
        /// Message contains unread signals
        /// </summary>
        Unread = 0x1,

        /// <summary>
        /// All signals have the same startup value.
        /// </summary>
        StartUp = 0x8,

        /// <summary>
        /// Message contains signals which
        /// are in sync(icon)
        /// </summary>
        Sync = 0x10,

        /// <summary>
        /// All signals are monitored
        /// </summary>
        Monitored = 0x20,

        /// <summary>
        /// Message contains subsignals.
        /// </summary>
        Sub = 0x40
    }
}
