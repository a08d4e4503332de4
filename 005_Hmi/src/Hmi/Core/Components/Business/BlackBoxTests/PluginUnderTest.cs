/*
 * Holds a plugin together with its contract, context and assembly name as one read-only bundle.
 * All four values are fixed in the constructor and are never changed afterwards.
 */
#pragma warning disable 1591
using HMI.Core.Infrastructure.Interfaces;

namespace HMI.Core.Components.Business.BlackBoxTests
{
    // ==============================================================================================
    public class PluginUnderTest
    {
        /// <summary>
        /// No argument is checked, so nulls are stored as given and surface only when a property is
        /// used.
        /// </summary>
        public PluginUnderTest(IPlugin plugin,
                               IHmiContract contract,
                               IContext context,
                               string pluginAssemblyName)
        {
            Plugin = plugin;
            Contract = contract;
            Context = context;
            PluginAssemblyName = pluginAssemblyName;
        }

        public IPlugin Plugin { get; }
        public IHmiContract Contract { get; }
        public IContext Context { get; }
        public string PluginAssemblyName { get; }
    }
}
