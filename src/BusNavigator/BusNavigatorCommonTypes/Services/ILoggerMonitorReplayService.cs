using torneTec.BusNavigator.Automation.Internal;
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    /// <summary>
    /// The ILoggerMonitorReplayService interface
    /// The third party application should implement this interface to handle all events related to logging, monitoring and replay.
    /// </summary>
    [ComVisible(false)]
    [Description("ILoggerMonitorReplayService interface")]
    public interface ILoggerMonitorReplayService
    {
        /// <summary>
        /// Called by the monitor assemblies to refresh the monitor data, when user changed the data filter.
        /// </summary>
        /// <param name="monitor">IBnMonitor object, which represents a logger in the BusNavigator application</param>
        /// <param name="filePath">File name to restore the monitor data of the data filter</param>
        /// <param name="sectionIndex">The section no.</param>
        /// <returns>True if the refresh was successful</returns>
        bool LoadMonitoringData(IBnMonitor monitor, string filePath, int sectionIndex);

        /// <summary>
        /// Called by the monitor assemblies to regenerate the monitor data before user changed the data filter.
        /// </summary>
        /// <param name="monitor">IBnMonitor object, which represents a logger in the BusNavigator application</param>
        /// <param name="filePath">File name to store monitor data</param>
        /// <returns>True if the monitor data regeneration was successful</returns>
        bool SaveMonitoringData(IBnMonitor monitor, string filePath);

        /// <summary>
        /// Called by the monitor assemblies to make the respective monitor view of the monitor node active.
        /// </summary>
        /// <param name="monitor">IBnMonitor object, which represents a logger in the BusNavigator application</param>
        /// <returns>True if the activation was successful</returns>
        bool HighlightMonitoringView(IBnMonitor monitor);

        /// <summary>
        /// Callback function called by the monitor view when it is being closed.
        /// This enable the third party application to know when the monitor view is clossed by user manually.
        /// </summary>
        /// <param name="platformName">Name of the platform</param>
        /// <param name="handle">Native handle of the object</param>
        /// <returns>True when the monitor is in use</returns>
        bool CloseMonitor(String platformName, IntPtr handle);

        /// <summary>
        /// Called when a new monitor is being added
        /// </summary>
        /// <param name="monitor">The new monitor.</param>
        /// <returns>True on success; otherwise false</returns>
        bool MonitorAdded(IBnMonitor monitor);

        /// <summary>
        /// Called when a monitor is being removed
        /// </summary>
        /// <param name="monitor">The monitor.</param>
        /// <returns>True on success; otherwise false</returns>
        bool MonitorRemoved(IBnMonitor monitor);

        /// <summary>
        /// Called when a monitor is being started (i.e. monitor view is active and user presses start)
        /// </summary>
        /// <param name="monitor">The monitor being started.</param>
        /// <returns>True on success; otherwise false</returns>
        bool MonitorStarted(IBnMonitor monitor);

        /// <summary>
        /// Called when a monitor is being stopped (i.e. monitor view is active and user presses stop)
        /// </summary>
        /// <param name="monitor">The monitor being stopped.</param>
        /// <returns>True on success; otherwise false</returns>
        bool MonitorStoped(IBnMonitor monitor);

        /// <summary>
        /// Resynchronises the given monitor from its control. It returns nothing, so unlike the
        /// other callbacks it cannot report failure to the caller.
        /// </summary>
        void ResyncFromControl(IBnMonitor monitor);

        /// <summary>
        /// Called when a new logger is being added
        /// </summary>
        /// <param name="logging">The new logger.</param>
        /// <returns>True on success; otherwise false.</returns>
        bool LoggerAdded(IBnLogging logging);

        /// <summary>
        /// Called when a logger is being removed
        /// </summary>
        /// <param name="logging">The logger being removed.</param>
        /// <returns>True on success; otherwise false.</returns>
        bool LoggerRemoved(IBnLogging logging);

        /// <summary>
        /// Called when a logger is being started (i.e. logger view is active and user presses start)
        /// </summary>
        /// <param name="logging">The logger being started.</param>
        /// <returns>True on success; otherwise false.</returns>
        bool LoggerStarted(IBnLogging logging);

        /// <summary>
        /// Called when a logger is being stopped (i.e. logger view is active and user presses stop)
        /// </summary>
        /// <param name="logging">The logger being stopped.</param>
        /// <returns>True on success; otherwise false.</returns>
        bool LoggerStoped(IBnLogging logging);

        /// <summary>
        /// Called when a logger is being activated.
        /// </summary>
        /// <param name="logging">The logger being activated.</param>
        /// <returns>True on success; otherwise false.</returns>
        bool LoggerActivated(IBnLogging logging);

        /// <summary>
        /// Called when a logger is being deactivated.
        /// </summary>
        /// <param name="logging">The logger being deactivated.</param>
        /// <returns>True on success; otherwise false.</returns>
        bool LoggerDeactivated(IBnLogging logging);

        /// <summary>
        /// Called when a new replay is being added.
        /// </summary>
        /// <param name="replay">The new replay.</param>
        /// <returns>True on success; otherwise false.</returns>
        bool ReplayAdded(IBnReplay replay);

        /// <summary>
        /// Called when a replay is being removed.
        /// </summary>
        /// <param name="replay">The replay being removed.</param>
        /// <returns>True on success; otherwise false.</returns>
        bool ReplayRemoved(IBnReplay replay);

        /// <summary>
        /// Called when a replay is being started.
        /// </summary>
        /// <param name="replay">The replay being started.</param>
        /// <returns>True on success; otherwise false.</returns>
        bool ReplayStarted(IBnReplay replay);

        /// <summary>
        /// Called when a replay is being stopped.
        /// </summary>
        /// <param name="replay">The replay being stopped.</param>
        /// <returns>True on success; otherwise false.</returns>
        bool ReplayStoped(IBnReplay replay);

        /// <summary>
        /// Called when a replay is being activated.
        /// </summary>
        /// <param name="replay">The replay being activated.</param>
        /// <returns>True on success; otherwise false.</returns>
        bool ReplayActivated(IBnReplay replay);

        /// <summary>
        /// Called when a replay is being deactivated.
        /// </summary>
        /// <param name="replay">The replay being deactivated.</param>
        /// <returns>True on success; otherwise false.</returns>
        bool ReplayDeactivated(IBnReplay replay);
    }
}
