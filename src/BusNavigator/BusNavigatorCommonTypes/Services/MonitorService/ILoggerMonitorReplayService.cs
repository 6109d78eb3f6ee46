/*
 * Bundles the monitor, logger and replay access services behind one entry point. It also hands out
 * a context validator factory and receives add and remove notifications for user objects, each
 * with its UserObject kind.
 */
using torneTec.BusNavigatorBusNavigatorCommonTypes.Services.MonitorService.Validators;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.MonitorService
{
    [ComVisible(false)]
    [Description("ILoggerMonitorReplayService interface")]
    public interface ILoggerMonitorReplayService
    {
        /// <summary>
        /// Monitor access.
        /// </summary>
        IMonitorAccessService MonitorAccessService { get; }

        /// <summary>
        /// Logger access.
        /// </summary>
        ILoggerAccessService LoggerAccessService { get; }

        /// <summary>
        /// Replay access.
        /// </summary>
        IReplayAccessService ReplayAccessService { get; }

        IContextValidatorFactory GetFeatureValidatorFactory();
        /// <summary>
        /// The UserObject argument names the kind, such as Monitor or Filter, separately from the
        /// object itself.
        /// </summary>
        void UserObjectAdded(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IUserObject userObject, UserObject type);
        void UserObjectRemoved(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IUserObject userObject, UserObject type);
    }
}
