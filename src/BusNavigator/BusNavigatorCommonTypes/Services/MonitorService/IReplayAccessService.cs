/*
 * Lifecycle notifications for a replay: added, removed, activated, deactivated, started and
 * stopped, each taking the IReplay and returning bool.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.MonitorService
{
    public interface IReplayAccessService
    {
        bool ReplayAdded(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IReplay replay);
        bool ReplayRemoved(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IReplay replay);
        /// <summary>
        /// Activation and start are distinct notifications.
        /// </summary>
        bool ReplayActivated(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IReplay replay);
        bool ReplayDeactivated(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IReplay replay);
        bool ReplayStarted(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IReplay replay);
        bool ReplayStopped(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IReplay replay);
    }
}
