/*
 * Lifecycle notifications for a logger: added, removed, activated, deactivated, started and
 * stopped, each taking the ILogging object and returning bool.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.MonitorService
{
    public interface ILoggerAccessService
    {
        bool LoggerAdded(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.ILogging logging);
        bool LoggerRemoved(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.ILogging logging);
        /// <summary>
        /// Activation and start are separate calls, as are deactivation and stop.
        /// </summary>
        bool LoggerActivated(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.ILogging logging);
        bool LoggerDeactivated(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.ILogging logging);
        bool LoggerStarted(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.ILogging logging);
        bool LoggerStopped(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.ILogging logging);
    }
}
