/*
 * Switches time-synchronized monitoring on or off and registers or unregisters a monitoring
 * configuration provider.
 */
using torneTec.BusNavigator.Internal;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.MonitorService
{
    public interface ITimeSynchronizationProvider
    {
        /// <summary>
        /// Enable or disable time synchronization
        /// </summary>
        bool EnableTimeSyncMonitoring { get; set; }

        /// <summary>
        /// Both methods take the same provider type, so one instance can be registered and later
        /// removed.
        /// </summary>
        void UnadviseTimeSynchronization(Internal.IMonitoringConfigurationProvider monitoringConfigurationProvider);
        void AdviseTimeSynchronization(Internal.IMonitoringConfigurationProvider monitoringConfigurationProvider);
    }
}
