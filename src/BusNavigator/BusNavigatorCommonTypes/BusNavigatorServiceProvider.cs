using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    /// <summary>
    /// Service provider for registering and getting services of the BusNavigator
    /// </summary>
    public class BusNavigatorServiceProvider : IBusNavigatorServiceProvider
    {
        /// <summary>
        /// This static shortcut creates a throwaway provider. Every instance forwards to the shared
        /// BusNavigatorServiceProviderSingleton, so it sees all registered services.
        /// </summary>
        public static T GetService<T>()
        {
            // When nothing is registered, a reference-type T yields null. For a value-type T the
            // cast throws instead.
            return (T)new BusNavigatorServiceProvider().TryGetService(typeof(T));
        }

        /// <summary>
        /// Gets the number of services that are currently added in the service provider.
        /// </summary>
        public int GetNumServices()
        {
            // The count is shared by all instances, not kept per provider.
            return BusNavigatorServiceProviderSingleton.Count;
        }

        /// <summary>
        /// Gets a service of the specified type.
        /// </summary>
        /// <param name="serviceType">The type of the service to search for.</param>
        /// <returns>The service.</returns>
        public object? TryGetService(Type serviceType)
        {
            return BusNavigatorServiceProviderSingleton.TryGetService(serviceType);
        }

        /// <summary>
        /// Adds a service to the service provider.
        /// </summary>
        /// <param name="serviceInstance">The service to add to the service provider.</param>
        /// <param name="serviceType">The type to add to the service provider.</param>
        /// <returns>Returns whether the service was added.</returns>
        public bool TryAddService(object serviceInstance, Type serviceType)
        {
            // A service added through any instance is visible through every other instance.
            return BusNavigatorServiceProviderSingleton.TryAddService(serviceInstance, serviceType);
        }

        /// <summary>
        /// Removes a service from the service provider.
        /// </summary>
        /// <param name="serviceType">The type to remove from the service provider.</param>
        public bool TryRemoveService(Type serviceType)
        {
            return BusNavigatorServiceProviderSingleton.TryRemoveService(serviceType);
        }

        /// <summary>
        /// Removes all services from the service provider.
        /// </summary>
        public void RemoveAllServices()
        {
            BusNavigatorServiceProviderSingleton.RemoveAllServices();
        }
    }
}
