using System;
using torneTec.BusNavigator.Automation;
using torneTec.BusNavigator.Automation.Internal;
using torneTec.BusNavigator.Internal;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using torneTec.BusNavigator.Data.Model.Bus.Enums;


namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    /// <summary>
    /// Provides API calls to check the availability of certain Bus Navigator Features.
    /// </summary>
    public class FeatureInfoCommon: IBusNavigatorFeatureAvailability
	{
		/// <summary> The serviceprovider wich is used to get the feature-lock service.</summary>
		private IBusNavigatorServiceProvider serviceProvider = new BusNavigatorServiceProvider();

		#region IBusNavigatorFeatureAvailability Members

		/// <summary>
		/// Looks the service up anew on every call, so a service registered after this object was
		/// created is still found. Returns null both when no service is registered and when the
		/// registered object does not implement the interface.
		/// </summary>
		private IBusNavigatorFeatureAvailability TryGetBusNavigatorFeatureAvailabilityService()
		{
			object bnFeatureAvailabilityService = serviceProvider.TryGetService(typeof(IBusNavigatorFeatureAvailability));
			if (bnFeatureAvailabilityService != null)
			{
				return bnFeatureAvailabilityService as IBusNavigatorFeatureAvailability;
			}
			return null;
		}

		public bool IsScalexioPlatform(object platformObject)
        {
            // Unlike the other checks, a missing service reports false here, so without the
            // service no platform is treated as this platform.
            IBusNavigatorFeatureAvailability FeatureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
            if (FeatureAvailability == null)
            {
                return false;
            }
            return FeatureAvailability.IsScalexioPlatform(platformObject);
        }

		/// <summary>
		/// Method which checks the availability of the runtime feature counter with all settings.
		/// </summary>
		/// <param name="supressFollowingErrors">If set to <c>true</c> supress all following errors.</param>
		public void CheckFeatureStart(bool supressFollowingErrors)
		{
			// Without the service the call does nothing, so no check runs and no error is raised
			// whatever supressFollowingErrors says.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability != null)
			{
				featureAvailability.CheckFeatureStart(supressFollowingErrors);
			}
		}

		/// <summary>
		/// Method which checks the availability of the runtime feature counter with all settings.
		/// </summary>
		/// <param name="supressError">If set to <c>true</c> supress all following errors.</param>
		public void CheckFeatureEnd(bool supressError)
		{
			// Does nothing without the service; the caller gets no error either way.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability != null)
			{
				featureAvailability.CheckFeatureEnd(supressError);
			}
		}

		/// <summary>
		/// Gets the availability of the runtime feature counter with all settings.
		/// </summary>
		/// <param name="supressSupportedError">Supresses the exceptions of the are not supported.</param>
		/// <param name="supressLicenseError">Supresses the exceptionb if the feature is no licensed.</param>
		/// <param name="supported">If set to <c>false</c> the functionality is not supported.</param>
		/// <param name="license">If set to <c>false</c> there is no license against the functionality.</param>
        public void CheckFeatureEnd(bool supressSupportedError, bool supressLicenseError, ref bool supported, ref bool license)
		{
			// Without the service, supported and license are left exactly as the caller passed
			// them in, so the caller's initial values act as the defaults.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability != null)
			{
				featureAvailability.CheckFeatureEnd(supressSupportedError, supressLicenseError, ref supported, ref license);
			}
		}

		/// <summary>
		/// Gets the availability to show the experimental messages within the filter configurator.
		/// </summary>
		/// <param name="platformObject">The platform object.</param>
		/// <param name="busType">Type of the bus.</param>
		/// <param name="rticanmmMajorVersion">Major version of the rticanmm driver.</param>
		/// <param name="rticanmmMinorVersion">Minor version of the rticanmm driver.</param>
		/// <returns>True if available, False if not.</returns>
        public bool CheckFeatureExperimentalMessages(object platformObject, BusType busType, short rticanmmMajorVersion, short rticanmmMinorVersion)
		{
			// A missing service means the feature counts as available, so everything is allowed.
			// This holds for every CheckFeature method below that returns bool.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability == null)
			{
				return true;
			}
            return featureAvailability.CheckFeatureExperimentalMessages(platformObject, busType, rticanmmMajorVersion, rticanmmMinorVersion);
		}

		/// <summary>
		/// Gets the availability of the platform layout feature.
		/// </summary>
		/// <param name="platformObject">The platform object.</param>
		/// <param name="busType">Type of the bus.</param>
		/// <returns>True if available,False if not</returns>
        public bool CheckFeaturePlatformLayout(object platformObject, BusType busType)
		{
			// Fails open like the other availability checks: without the service this returns
			// true.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability == null)
			{
				return true;
			}
            return featureAvailability.CheckFeaturePlatformLayout(platformObject, busType);
		}

		/// <summary>
		/// Gets the availability of the platform logging feature.
		/// </summary>
		/// <param name="cfg">The configuration.</param>
		/// <param name="busType">Type of the bus.</param>
		/// <returns>True if available,False if not</returns>
        public bool CheckFeaturePlatformLogging(IBnBusConfiguration cfg, BusType busType)
		{
			// Returns true when no service is registered.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability == null)
			{
				return true;
			}
            return featureAvailability.CheckFeaturePlatformLogging(cfg, busType);
		}

		/// <summary>
		/// Gets the availability of the platform logging feature.
		/// </summary>
		/// <param name="cfg">The configuration.</param>
		/// <param name="busType">Type of the bus.</param>
		/// <returns>True if available,False if not</returns>
        public bool CheckFeaturePlatformLoggingAtSystemLevel(IBnBusConfiguration cfg, BusType busType)
		{
			// Returns true when no service is registered.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability == null)
			{
				return true;
			}
            return featureAvailability.CheckFeaturePlatformLoggingAtSystemLevel(cfg, busType);
		}

		/// <summary>
		/// Gets the availability of the platform monitoring feature.
		/// </summary>
		/// <param name="cfg">The configuration.</param>
		/// <param name="busType">Type of the bus.</param>
		/// <returns>True if available,False if not</returns>
        public bool CheckFeaturePlatformMonitoring(IBnBusConfiguration cfg, BusType busType)
		{
			// Returns true when no service is registered.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability == null)
			{
				return true;
			}
            return featureAvailability.CheckFeaturePlatformMonitoring(cfg, busType);
		}

		/// <summary>
		/// Gets the availability of the platform monitoring feature.
		/// </summary>
		/// <param name="cfg">The configuration.</param>
		/// <param name="busType">Type of the bus.</param>
		/// <returns>True if available,False if not</returns>
        public bool CheckFeaturePlatformMonitoringAtSystemLevel(IBnBusConfiguration cfg, BusType busType)
		{
			// Returns true when no service is registered.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability == null)
			{
				return true;
			}
            return featureAvailability.CheckFeaturePlatformMonitoringAtSystemLevel(cfg, busType);
		}

		/// <summary>
		/// Gets the availability of the platform replay feature.
		/// </summary>
		/// <param name="cfg">The configuration.</param>
		/// <param name="busType">Type of the bus.</param>
		/// <returns>True if available,False if not</returns>
        public bool CheckFeaturePlatformReplay(IBnBusConfiguration cfg, BusType busType)
		{
			// Returns true when no service is registered.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability == null)
			{
				return true;
			}
            return featureAvailability.CheckFeaturePlatformReplay(cfg, busType);
		}

		/// <summary>
		/// Gets the availability of the platform replay feature.
		/// </summary>
		/// <param name="cfg">The configuration.</param>
		/// <param name="busType">Type of the bus.</param>
		/// <returns>True if available,False if not</returns>
        public bool CheckFeaturePlatformReplayAtSystemLevel(IBnBusConfiguration cfg, BusType busType)
		{
			// Returns true when no service is registered.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability == null)
			{
				return true;
			}
            return featureAvailability.CheckFeaturePlatformReplayAtSystemLevel(cfg, busType);
		}

		/// <summary>
		/// Gets the availability of the additional functionality of rt monitoring capabilities
		/// </summary>
		/// <returns>True if available,False if not</returns>
		public bool RTMonitoringOptionsSupported()
		{
			// Without the service the extra monitoring options are reported as supported.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability == null)
			{
				return true;
			}
			return featureAvailability.RTMonitoringOptionsSupported();
		}

		/// <summary>
		/// Gets the availability of the add logging button in frame and explicit message configurator
		/// </summary>
		/// <param name="cfg">The configuration.</param>
		/// <param name="busType">Type of the bus.</param>
		/// <returns>True if available,False if not</returns>
        public bool CheckFeatureAddLogging(IBnBusConfiguration cfg, BusType busType)
		{
			// Returns true when no service is registered, so the button stays available.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability == null)
			{
				return true;
			}
            return featureAvailability.CheckFeatureAddLogging(cfg, busType);
		}

		/// <summary>
		/// Gets the availability of the add monitor button in frame and explicit message configurator
		/// </summary>
		/// <param name="cfg">The configuration.</param>
		/// <param name="busType">Type of the bus.</param>
		/// <returns>True if available,False if not</returns>
        public bool CheckFeatureAddMonitor(IBnBusConfiguration cfg, BusType busType)
		{
			// Returns true when no service is registered.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability == null)
			{
				return true;
			}
            return featureAvailability.CheckFeatureAddMonitor(cfg, busType);
		}

		/// <summary>
		/// Gets the availability of the add replay button in frame and explicit message configurator
		/// </summary>
		/// <param name="cfg">The configuration.</param>
		/// <param name="busType">Type of the bus.</param>
		/// <returns>True if available,False if not</returns>
        public bool CheckFeatureAddReplay(IBnBusConfiguration cfg, BusType busType)
		{
			// Returns true when no service is registered.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability == null)
			{
				return true;
			}
            return featureAvailability.CheckFeatureAddReplay(cfg, busType);
		}


		/// <summary>
		/// Gets the availability of the add filter button in frame and explicit message configurator
		/// </summary>
		/// <param name="cfg">The configuration.</param>
		/// <param name="busType">Type of the bus.</param>
		/// <returns>True if available,False if not</returns>
        public bool CheckFeatureAddFilter(IBnBusConfiguration cfg, BusType busType)
		{
			// Returns true when no service is registered.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability == null)
			{
				return true;
			}
            return featureAvailability.CheckFeatureAddFilter(cfg, busType);
		}

		/// <summary>
		/// Gets the availability of adding experimental messages in frame and explicit message configurator
		/// </summary>
		/// <param name="cfg">The configuration.</param>
		/// <param name="busType">Type of the bus.</param>
		/// <returns>True if available,False if not</returns>
        public bool CheckFeatureAddExperimentalMessage(IBnBusConfiguration cfg, BusType busType)
		{
			// Returns true when no service is registered.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability == null)
			{
				return true;
			}
            return featureAvailability.CheckFeatureAddExperimentalMessage(cfg, busType);
		}

		/// <summary>
		/// Gets the availability of activating experimental messages
		/// </summary>
		/// <param name="cfg">The configuration.</param>
		/// <param name="busType">Type of the bus.</param>
		/// <returns>True if available,False if not</returns>
        public bool CheckFeatureActivateExperimentalMessage(IBnBusConfiguration cfg, BusType busType)
		{
			// Returns true when no service is registered.
			IBusNavigatorFeatureAvailability featureAvailability = TryGetBusNavigatorFeatureAvailabilityService();
			if (featureAvailability == null)
			{
				return true;
			}
            return featureAvailability.CheckFeatureActivateExperimentalMessage(cfg, busType);
		}
		#endregion

	}
}
