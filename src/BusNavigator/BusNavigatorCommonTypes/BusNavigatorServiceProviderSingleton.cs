/*
 * Keeps one process-wide map from service type to instance and serializes every read and change
 * through one lock. Each type holds at most one instance, and the first registration stays until
 * it is removed. Lookups use the exact Type as key, so a service added under an interface is found
 * only through that interface.
 */
using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    /// <summary>
    /// The one service store shared by every BusNavigatorServiceProvider; keyed by service type, thread-safe.
    /// </summary>
    internal static class BusNavigatorServiceProviderSingleton
    {
        private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        private static readonly object syncRoot = new object();

        public static int Count
        {
            get { lock (syncRoot) return services.Count; }
        }

        public static object TryGetService(Type serviceType)
        {
            if (serviceType == null) throw new ArgumentNullException(nameof(serviceType));
            lock (syncRoot)
            {
                // An unregistered type yields null rather than an exception.
                return services.TryGetValue(serviceType, out object service) ? service : null;
            }
        }

        public static bool TryAddService(object serviceInstance, Type serviceType)
        {
            if (serviceInstance == null) throw new ArgumentNullException(nameof(serviceInstance));
            if (serviceType == null) throw new ArgumentNullException(nameof(serviceType));
            lock (syncRoot)
            {
                // Checking and adding under the same lock stops two threads from both passing the
                // check. Without it, Dictionary.Add would throw on the second one.
                if (services.ContainsKey(serviceType))
                    return false;
                services.Add(serviceType, serviceInstance);
                return true;
            }
        }

        public static bool TryRemoveService(Type serviceType)
        {
            if (serviceType == null) throw new ArgumentNullException(nameof(serviceType));
            lock (syncRoot)
            {
                return services.Remove(serviceType);
            }
        }

        public static void RemoveAllServices()
        {
            lock (syncRoot)
            {
                services.Clear();
            }
        }
    }
}
