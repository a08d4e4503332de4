using System;

namespace HMI.Core.BlackBoxTests
{
    /// <summary>
    ///     Mark a class that is being used for Black Box testing.
    ///     either the service type has to be provided or take a combination of
    ///     the assembly name and the derived interface name
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BlackBoxTestClassAttribute : BlackBoxFilteredTestAttribute
    {
        /// <summary>
        /// Only one constructor pair is set, so either ServiceType is null or both plugin names are
        /// null.
        /// </summary>
        private readonly string _assemblyName;
        private readonly string _pluginInterface;
        private readonly Type _serviceType;

        public BlackBoxTestClassAttribute(Type serviceType)
        {
            _serviceType = serviceType;
        }

        public BlackBoxTestClassAttribute(string pluginAssemblyName, string pluginInterface)
        {
            _assemblyName = pluginAssemblyName;
            _pluginInterface = pluginInterface;
        }

        public string PluginAssemblyName => _assemblyName;

        public string PluginInterface => _pluginInterface;

        public Type ServiceType => _serviceType;
    }
}
