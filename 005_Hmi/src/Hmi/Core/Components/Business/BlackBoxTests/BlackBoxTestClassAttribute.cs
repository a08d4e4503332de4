/*
 * Attaches two strings to a class, an assembly name and an interface name, which are set once
 * through the constructor and exposed as get-only properties; as attribute arguments they must be
 * compile-time constants.
 */
#pragma warning disable 1591
using System;

namespace HMI.Core.Components.Business.BlackBoxTests
{
    // ==============================================================================================
    /// <summary>
    /// Used by the test runner to signify plugin name & interface tested
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BlackBoxTestClassAttribute : Attribute
    {
        public string PluginAssemblyName { get; }

        public string PluginInterface { get; }

        /// <summary>
        /// Neither argument is checked, so null or empty strings are stored as given.
        /// </summary>
        public BlackBoxTestClassAttribute(string pluginAssemblyName,
                                          string pluginInterface)
        {
            PluginAssemblyName = pluginAssemblyName;
            PluginInterface = pluginInterface;
        }
    }
}
