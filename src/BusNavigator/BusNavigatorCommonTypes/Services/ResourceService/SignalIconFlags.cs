using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ResourceService
{
    /// <summary>
    /// Enum that holds the flags for the signal icons in the view.
    /// </summary>
    [Flags]
    public enum SignalIconFlags : byte
    {
        /// <summary>
        /// No icon flag is set; with Flags, a value can combine several icons, so test bits rather
        /// than compare equality.
        /// </summary>
        None = 0,
        /// <summary>
        /// indicates that the signal is new in the project and not saved yet
        /// </summary>
        Unread = 1,
        /// <summary>
        /// indicates that the signal is currently influenced by the mode manager
        /// </summary>
        ModeManager = 2,
        /// <summary>
        /// Displays the mode icon
        /// </summary>
        ModeDependent = 4,
        /// <summary>
        /// indicates that the signal has a value set that will be written into the hardware channel when ControlDesk starts monitoring
        /// </summary>
        StartUp = 8,
        /// <summary>
        /// Displays a sync icon
        /// </summary>
        Sync = 16,
        /// <summary>
        /// indicates that the signal is currently part of a monitor that was already sent to hardware.
        /// </summary>
        Monitored = 32,
        /// <summary>
        /// Highest bit in use; the byte base type leaves only 128 free for one more flag before the
        /// range is exhausted.
        /// </summary>
        Sub = 64,
    }
}
