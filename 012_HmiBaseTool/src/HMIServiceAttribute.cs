using System;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Marks a service interface with its service name and the class that implements it by default.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public class HMIServiceAttribute : Attribute
    {
        public HMIServiceAttribute(string serviceName)
        {
            ServiceName = serviceName;
        }

        public string ServiceName { get; }

        public Type DefaultImplementation { get; set; }
    }
}
