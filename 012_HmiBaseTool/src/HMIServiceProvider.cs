using System;
using System.Collections.Generic;
using System.Reflection;

namespace Hmi.BaseTool
{
    /// <summary>
    /// The program's service provider: a service interface marked with HMIServiceAttribute gets one
    /// shared instance of its DefaultImplementation; any other type is asked of the provider it
    /// replaces.
    /// </summary>
    public class HMIServiceProvider : IServiceProvider
    {
        private readonly IServiceProvider fallback;
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public HMIServiceProvider(IServiceProvider fallback)
        {
            this.fallback = fallback;
        }

        public object GetService(Type serviceType)
        {
            lock (services)
            {
                if (services.TryGetValue(serviceType, out var service)) return service;
                service = fallback?.GetService(serviceType);
                var attribute = serviceType.GetCustomAttribute<HMIServiceAttribute>();
                if (service == null && attribute?.DefaultImplementation != null)
                    service = Activator.CreateInstance(attribute.DefaultImplementation, true);
                if (service != null) services[serviceType] = service;
                return service;
            }
        }
    }
}
