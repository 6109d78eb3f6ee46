using torneTec.Common.Visualization;
using System.Linq;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    /// <summary>
    /// This event represent an event handler to provide information if the
    /// yellow cursor position in monitoring panel has been changed or not
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="isEnabled">if set to <c>true</c> time synchronization is enabled.</param>
    public delegate void TimeCursorStateChangedEventHandler(object sender, bool isEnabled);

    /// <summary>
    /// This interface provides access to the yellow cursor position in the monitoring view
    /// with respect to the monitor time.
    /// </summary>
    public interface ITimeCursorService
    {
        /// <summary>
        /// Gets a value indicating whether this time cursor service functionality is enabled.
        /// </summary>
        /// <value><c>true</c> if this time cursor service functionality is enabled; otherwise, <c>false</c>.</value>
        bool IsTimeCursorEnabled { get; }
        /// <summary>
        /// Determines whether the given measurement time is valid for this time cursor service.
        /// </summary>
        /// <param name="measurementTime">The measurement time.</param>
        /// <returns></returns>
        bool IsTimeCursorPosValid(double measurementTime);

        /// <summary>
        /// Gets or sets the time cursor position.
        /// </summary>
        /// <value>The time cursor position.</value>
        double TimeCursorPosition { get; set; }

        /// <summary>
        /// Occurs when the time cursor position was changed.
        /// </summary>
        event SyncCursorPosEventHandler TimeCursorPositionChanged;

        /// <summary>
        /// Occurs when the sync cursor functionality changes its state 
        /// (e.g. from enabled to disabled or from disabled to enable).
        /// </summary>
        event TimeCursorStateChangedEventHandler TimeCursorStateChanged;

    }
}
