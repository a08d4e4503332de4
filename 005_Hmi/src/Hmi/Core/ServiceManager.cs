using System;
using System.Collections.Generic;
using HMI.Core.Infrastructure.Interfaces.Components.Services;

namespace HMI.Core
{
    /// <summary>
    /// Process-wide registry of services, reached through Instance.
    /// </summary>
    public class ServiceManager : IServiceManager
    {
        /// <summary>
        /// Volatile lets the unlocked check in Instance see only a fully constructed object.
        /// </summary>
        private static volatile IServiceManager instance = null;
        /// <summary>
        /// This one lock guards both the singleton creation and the service list.
        /// </summary>
        private static readonly object sync = new Object();

        private ServiceManager()
        {
        }

        /// <summary>
        /// Gets the ServiceManager singleton object
        /// </summary>
        public static IServiceManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (sync)
                    {
                        // Checked again inside the lock so that two threads racing past the first
                        // check create only one instance.
                        if (instance == null)
                        {
                            instance = new ServiceManager();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// List of registered services
        /// </summary>
        private readonly List<IService> services = new List<IService>();

        /// <summary>
        /// Gets all registered services
        /// </summary>
        public IEnumerable<IService> GetServices()
        {
            lock (sync)
            {
                // Callers get a snapshot, so they can iterate without holding the lock while
                // services register or unregister.
                var copy = new List<IService>();
                foreach (var service in services)
                {
                    copy.Add(service);
                }
                return copy;
            }
        }

        /// <summary>
        /// Gets a registered service by its identifier.
        /// </summary>
        /// <param name="id">The service identifier</param>
        public IService GetService(string id)
        {
            lock (sync)
            {
                return services.Find(delegate (IService service)
                {
                    return service.Id == id;
                });
            }
        }

        /// <summary>
        /// Gets a registered service by its type.
        /// </summary>
        /// <typeparam name="TService">The service type</typeparam>
        public TService GetService<TService>() where TService : IService
        {
            lock (sync)
            {
                // Returns the first registered service assignable to TService, or null if none
                // matches.
                return (TService)services.Find(delegate (IService service) { return service is TService; });
            }
        }

        /// <summary>
        /// Registers a service.
        /// </summary>
        /// <param name="service">The service</param>
        public bool RegisterService(IService service)
        {
            lock (sync)
            {
                // The same instance is rejected by reference and false is returned.
                if (services.Find(delegate (IService match) { return match == service; }) == null)
                {
                    services.Add(service);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Unregisters a service.
        /// </summary>
        /// <param name="service">The service</param>
        public bool UnregisterService(IService service)
        {
            lock (sync)
            {
                return services.Remove(service);
            }
        }

        /// <summary>
        /// Closes all services.
        /// </summary>
        public void Reset()
        {
            // This iterates a copy because Close on a service may call UnregisterService, and that
            // would change the list during enumeration.
            foreach (var service in GetServices())
            {
                service.Close();
            }
            lock (sync)
            {
                // Also drops services whose Close did not unregister them.
                services.Clear();
            }
        }

    }
}
