using System.Linq;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Helper;
using torneTec.BusNavigator.Data.Model.Bus.Enums;
using System.Runtime.InteropServices;
using torneTec.BusNavigator.Automation.Internal;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    /// <summary>
    /// This class is used to check the ControlDesk platform for BusNavigator features and the appropriate licenses.
    /// To get an instance of this interface either use the 'typeof' keyword (if the namespace is known) or
    /// try to get it from the BusNavigator class factory.
    /// </summary>
    [ComVisible(false)]
    public interface IBusNavigatorFeatureAvailability
    {
        /// <summary>
        /// Checks the platform specific layout for features and the appropriate license.
        /// If no platform is available, the generic layout will be used.
        /// </summary>
        /// <param name="platformObject">If null, the generic layout is used.</param>
        /// <param name="busType">The needed license type</param>
        /// <returns>True, if the licence check was successful, false otherwise.</returns>
        bool CheckFeaturePlatformLayout(object platformObject, BusType busType);

        /// <summary>
        /// Should be called during the start of BusNavigator based functionality.
        /// </summary>
        /// <param name="supressFollowingErrors">Set this to true to suppress possible licence errors.</param>
        void CheckFeatureStart(bool supressFollowingErrors);


        /// <summary>
        /// Should be called at the end of BusNavigator based functionality.
        /// </summary>
        /// <param name="supressError">Set this to suppress possible licence error.</param>
        void CheckFeatureEnd(bool supressError);

        /// <summary>
        /// Reports support and licence results through the ref flags; each suppress flag hides its
        /// own error only.
        /// </summary>
        void CheckFeatureEnd(bool supressSupportedError, bool supressLicenseError, ref bool supported, ref bool license);

        bool IsScalexioPlatform(object platformObject);

        bool CheckFeatureExperimentalMessages(object platformObject, BusType busType, short rticanmmMajorVersion, short rticanmmMinorVersion);

        bool CheckFeaturePlatformLogging(IBnBusConfiguration cfg, BusType busType);

        bool CheckFeaturePlatformLoggingAtSystemLevel(IBnBusConfiguration cfg, BusType busType);

        bool CheckFeaturePlatformMonitoring(IBnBusConfiguration cfg, BusType busType);

        bool CheckFeaturePlatformMonitoringAtSystemLevel(IBnBusConfiguration cfg, BusType busType);

        bool CheckFeaturePlatformReplay(IBnBusConfiguration cfg, BusType busType);

        bool CheckFeaturePlatformReplayAtSystemLevel(IBnBusConfiguration cfg, BusType busType);

        bool RTMonitoringOptionsSupported();

        bool CheckFeatureAddLogging(IBnBusConfiguration cfg, BusType busType);

        bool CheckFeatureAddMonitor(IBnBusConfiguration cfg, BusType busType);

        bool CheckFeatureAddReplay(IBnBusConfiguration cfg, BusType busType);

        bool CheckFeatureAddFilter(IBnBusConfiguration cfg, BusType busType);

        bool CheckFeatureAddExperimentalMessage(IBnBusConfiguration cfg, BusType busType);

        bool CheckFeatureActivateExperimentalMessage(IBnBusConfiguration cfg, BusType busType);
    }
}
