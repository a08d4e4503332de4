/*
 * Base for WPF-hosted plugins. Initialization stores the context, loads localized text tables from
 * embedded resources, and then lets the derived plugin initialize itself. Only after that does it
 * subscribe to data-model updates from external sources and to device connection changes. An
 * incoming data-model update either switches the text-table language and relabels the arguments,
 * or pushes new argument values into the context, and then calls the matching virtual hook.
 * PluginContext is set first and read by every later step.
 */
using HMI.Core.Infrastructure;
using HMI.Core.Infrastructure.DeviceAccess;
using HMI.Core.Infrastructure.Enumerations;
using HMI.Core.Infrastructure.Interfaces;
using HMI.Utils.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace HMI.Core.Components
{
    /// <summary>
    /// A base class that is used for writing plugins that are executing in Windows Presentation Foundation applications
    /// </summary>
    public abstract class UIPluginBase : IUIPlugin
    {
        /// <summary>
        /// A fresh GUID per instance, so two plugins of the same type still get different ids.
        /// </summary>
        public string PluginId { get; } = Guid.NewGuid().ToString();

        public IContext PluginContext
        {
            get;
            private set;
        }

        public abstract IPluginView PluginView { get; }
        public virtual Type GetRequiredContractType(BusType bus)
        {
            return null;
        }

        /// <summary>
        /// Handlers are attached only after InitializeInternal succeeds, so a plugin whose
        /// OnInitialize returns false receives no events.
        /// </summary>
        public bool Initialize(IContext context)
        {
            if (!InitializeInternal(context))
            {
                return false;
            }
            PluginContext.DeviceAccess.OfflineAccess.DataModelUpdatedFromExternalSource += this.OnDataModelUpdatedFromExternalSource;
            PluginContext.DeviceAccess.OnlineAccess.ConnectionState.DeviceConnectionStateChaged += OnDeviceConnectionStateChanged;

            return true;
        }

        /// <summary>
        /// Initializes against pluginContext only; otherContext is not used, and neither event
        /// handler is attached on this path.
        /// </summary>
        public bool InitializeInDifferentContext(IContext pluginContext, IContext otherContext)
        {
            return this.InitializeInternal(pluginContext);
        }

        /// <summary>
        /// PluginContext must be set before LoadInternationalization, which reads RunningHost and
        /// TextTable from it; OnInitialize runs last, so the derived plugin can already use
        /// translated text.
        /// </summary>
        private bool InitializeInternal(IContext context)
        {
            PluginContext = context;
            LoadInternationalization();
            if (!OnInitialize()) { return false; }
            return true;
        }

        /// <summary>
        /// Ignores the event arguments and passes the current Online flag read from the connection
        /// state.
        /// </summary>
        private void OnDeviceConnectionStateChanged(object sender, DeviceConnectionStateChangedEventArgs e)
        {
            OnConnectionStateChanged(this.PluginContext.DeviceAccess.OnlineAccess.ConnectionState.Online);
        }
        public virtual void Start() { }
        /// <summary>
        /// Returns false only when OnClosing vetoes, and the handlers then stay attached; an
        /// exception from OnClosing or from detaching is logged and swallowed, and true is
        /// returned.
        /// </summary>
        public bool Close()
        {
            try
            {
                if (!OnClosing()) { return false; }
                PluginContext.DeviceAccess.OfflineAccess.DataModelUpdatedFromExternalSource -= this.OnDataModelUpdatedFromExternalSource;
                PluginContext.DeviceAccess.OnlineAccess.ConnectionState.DeviceConnectionStateChaged -= OnDeviceConnectionStateChanged;
            }
            catch (Exception e)
            {
                Logger.Error("<---!!!---> Close ", e);
            }
            return true;
        }

        /// <summary>
        /// The two paths are exclusive: when the incoming language differs, only the language path
        /// runs, and the argument values are not passed to UpdateArguments in that call.
        /// </summary>
        private void OnDataModelUpdatedFromExternalSource(object sender, DataModelUpdatedEventArgs e)
        {
            Logger.Debug(string.Format("UpdatedFromExternalSource -> OldLanguage:{0}, NewLanguage:{1}, Me:{2}",
                PluginContext.TextTable.CurrentLanguage,
                e.CurrentLanguage,
                GetType().Assembly.GetName().Name));

            if (PluginContext.TextTable.CurrentLanguage != e.CurrentLanguage)
            {
                PluginContext.TextTable.CurrentLanguage = e.CurrentLanguage;
                UpdateArgumentsLanguage(e.Arguments.ToArray());
                OnLanguageChanged();
            }
            else
            {
                // OnContractUpdated fires only when the arguments pass the guards in
                // UpdateArguments and PluginContext.Arguments.Update returns true.
                if (UpdateArguments(e.Arguments.ToArray()))
                {
                    OnContractUpdated();
                }
            }
        }

        /// <summary>
        /// Same guards as UpdateArguments, but the array is forwarded to UpdateLanguage instead of
        /// Update.
        /// </summary>
        private bool UpdateArgumentsLanguage(IArgument[] arguments)
        {
            if (arguments == null) { return false; }
            if (PluginContext == null || PluginContext.Arguments == null) { return false; }
            if (arguments.Length != PluginContext.Arguments.Length) { return false; }

            Logger.Debug(String.Format("UpdateArgumentsLanguage -> Me:{0}, arguments.Length:{1}, PluginContext.Arguments.Length:{2}",
                GetType().Name,
                arguments.Length,
                PluginContext.Arguments.Length));

            return PluginContext.Arguments.UpdateLanguage(arguments);
        }

        /// <summary>
        /// Rejects input that does not match the context's argument count; for example, 3 incoming
        /// arguments against 4 existing ones returns false without calling Update.
        /// </summary>
        private bool UpdateArguments(IArgument[] arguments)
        {
            if (arguments == null) { return false; }
            if (PluginContext == null || PluginContext.Arguments == null) { return false; }
            if (arguments.Length != PluginContext.Arguments.Length) { return false; }

            return PluginContext.Arguments.Update(arguments);
        }

        /// <summary>
        /// Provides a chance for the plugin to do the controlled initialization
        /// </summary>
        protected abstract bool OnInitialize();

        /// <summary>
        /// Called when plugin is closed 
        /// </summary>
        protected abstract bool OnClosing();

        /// <summary>
        /// Called when contract has been updated
        /// </summary>
        protected virtual void OnContractUpdated() { }

        /// <summary>
        /// Called when device connection state changed
        /// </summary>
        protected virtual void OnConnectionStateChanged(bool isOn) { }

        /// <summary>
        /// Called when the language of the environment has been changed
        /// </summary>
        protected abstract void OnLanguageChanged();

        /// <summary>
        /// Gets a list of assembly resource streams for the given assembly
        /// </summary>
        protected List<Stream> GetAssemblyStreamResources(string assemblyName)
        {
            return AssemblyResourcesResolver.GetAssemblyStreamResources(assemblyName);
        }

        /// <summary>
        /// Assemblies whose resources are loaded into the text table in addition to the plugin's
        /// own assembly.
        /// </summary>
        private readonly string[] HMIComponents = { "HMI.Controls.WPF", "UnitHandling", "BDTInterlock.Business" };

        /// <summary>
        /// Reads and loads international resources for the plugin and its components
        /// The D.U. plugin/component has to have en.cult.resources file
        /// (where cult is a culture identifier string that identifies the plugin/component language)
        /// </summary>
        protected virtual void LoadInternationalization()
        {
            // Dependencies are force-loaded only when no host type is set and the process name
            // matches the remote runtime, and this happens before any resources are collected.
            if (this.PluginContext.RunningHost == HostType.None && IsRunningInRemoteProcess())
            {
                ForceLoadDependencies();
            }

            List<Stream> streams = new List<Stream>();
            // The plugin's own resources come first, then those of each name in HMIComponents, in
            // array order.
            streams.AddRange(this.GetAssemblyStreamResources(this.GetType().Assembly.GetName().Name));

            AppDomain.CurrentDomain.GetAssemblies();

            foreach (var component in HMIComponents)
            {
                streams.AddRange(this.GetAssemblyStreamResources(component));
            }

            Logger.Info(string.Format("LoadInternationalization resources count: {0}", streams.Count));

            this.PluginContext.TextTable.LoadFromResources(streams.ToArray());
        }

        private bool IsRunningInRemoteProcess()
        {
            // Matches on a substring of the current process name, so any process whose name
            // contains it counts.
            return Process.GetCurrentProcess().ProcessName.Contains("HMI.Runtime.FDT1.Remote");
        }

        /// <summary>
        /// Loads each DLL in the application base directory that is not already loaded from the
        /// same path.
        /// </summary>
        private void ForceLoadDependencies()
        {
            List<string> lstLocations = new List<string>();

            foreach (Assembly currentAssembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Dynamic assemblies throw NotSupportedException from Location and are skipped.
                try { lstLocations.Add(currentAssembly.Location); }
                catch (NotSupportedException) { continue; }
            }

            foreach (string location in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                // Files already loaded from the exact same path are skipped; a file that cannot be
                // read or loaded as an assembly is skipped silently.
                if (!lstLocations.Contains(location))
                {
                    try { AppDomain.CurrentDomain.Load(AssemblyName.GetAssemblyName(location)); }
                    catch (Exception) { continue; }
                }
            }
        }       
    }
}
