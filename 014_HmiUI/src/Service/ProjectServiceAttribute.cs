/*
 * Marks a service class or interface with its implementation. LServiceImpl creates
 * DefaultImplementation through its parameterless constructor on the first request.
 */
using System;

namespace Hmi.UI.Service
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
    public class ProjectServiceAttribute : System.Attribute
    {
        public ProjectServiceAttribute()
        {
        }
        public ProjectServiceAttribute(string insClsPath)
        {
            InstanceClassPath = insClsPath;
        }

        public string InstanceClassPath{ get; set;}
        public Type DefaultImplementation{ get; set;}
    }
}
