using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    /// <summary>
    /// Interface for storing and getting service objects for reuse
    /// </summary>
    public interface IBusNavigatorServiceProvider
    {
        /// <summary>
        /// Returns an already registered service of the specified type
        /// </summary>
        /// <param name="serviceType">Type of the requested service - may not be null!</param>
        /// <returns>Requested service or null if service of requested type cannot be found</returns>
        /// <exception cref="ArgumentNullException">Thrown when service type is null</exception>

        object TryGetService(Type serviceType);

        /// <summary>
        /// Adds the service instance to the local service store
        /// </summary>
        /// <param name="serviceInstance">Added service instance; may not be null!</param>
        /// <param name="serviceType">Type of the service; may not be null! If no service of this type exists, the service instance is added; otherwise nothing is done.</param>
        /// <returns>True if the instance is added successfully (no instance of the requested type existed earlier), false if a service of the requested type already exists</returns>
        /// <exception cref="ArgumentNullException">Argument is null</exception>
        bool TryAddService(object serviceInstance, Type serviceType);

        /// <summary>
        /// Removes a service by its type
        /// </summary>
        /// <param name="serviceType">Type of the service to remove; may not be null!</param>
        /// <returns>True if the service is found and successfully removed; false if no service of the given type is found</returns>
        /// <exception cref="ArgumentNullException">Thrown when service type is null</exception>
        bool TryRemoveService(Type serviceType);

        /// <summary>
        /// Removes all services; may be used when the service provider is about to close
        /// </summary>
        void RemoveAllServices();

        /// <summary>
        /// Returns the number of registered unique services; this is for tests and debugging
        /// </summary>
        /// <returns></returns>
        int GetNumServices();

    }
}
