namespace HMI.Core.BlackBoxTests
{


    /// <summary>
    /// Plugin handle needed for all black box plugin tests. 
    /// </summary>
    public class PluginUnderTest
    {
        /// <summary>
        /// Plugin instance (created with IPluginLoader.InstantiatePlugin)
        /// </summary>
        public IPlugin Plugin => this.plugin;

        /// <summary>
        /// Hmi Contract used to create plugin instance
        /// </summary>
        public IHmiContract Contract => this.contract;

        /// <summary>
        /// Plugin arguments used for creation
        /// </summary>
        public IArgument[] Arguments => this.arguments;

        /// <summary>
        /// Context used for plugin creation
        /// </summary>
        public IContext Context => this.context;

        /// <summary>
        /// Assembly name used for  IPluginCacheProvider.GetPluginAssembly and IPluginLoader.InstantiatePlugin
        /// </summary>
        public string PluginAssemblyName => this.pluginAssemblyName;


        /// <summary>
        /// Constructor
        /// </summary>
        public PluginUnderTest(IPlugin plugin, IHmiContract contract, IArgument[] arguments, IContext context, string pluginAssemblyName)
        {
            this.plugin = plugin;

            this.contract = contract;
            this.arguments = arguments;
            this.context = context;
            this.pluginAssemblyName = pluginAssemblyName;
        }

        /// <summary>
        /// All fields are readonly and set once; the handle only carries what the plugin was
        /// created with and does not create, reload or dispose the plugin.
        /// </summary>
        private readonly IPlugin plugin;

        private readonly IHmiContract contract;

        private readonly IArgument[] arguments;

        private readonly IContext context;

        private readonly string pluginAssemblyName;
    }
}
