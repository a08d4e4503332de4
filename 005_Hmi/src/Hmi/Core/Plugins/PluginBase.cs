using HMI.Core.DeviceAccess;
using HMI.Core.Utils;
using LogLibrary;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TextResources;

namespace HMI.Core.Plugins
{
    /// <summary>
    /// Base class for controls that require common behavior such as keeping track of incubator bindins.
    /// </summary>
    public abstract class PluginBase : IPlugin
    {
        
        private const int DefaultCloseTimeoutMilliseconds = 5000;
        private readonly Dictionary<string, IArgument> paths = new Dictionary<string, IArgument>();
        private readonly LanguageChangedListener languageChangedListener = new LanguageChangedListener(LanguageChangePriority.First);
        private List<IArgument> argumentByIndex;
        private IContext context;

        /// <summary>
        /// Each instance gets a new random id when it is constructed, so the id is not stable
        /// across runs.
        /// </summary>
        private readonly string pluginId = Guid.NewGuid().ToString();
        #region Implementation of IPlugin

        /// <summary>
        /// Called by Incubator after the IContext has been made available for the plugin.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public virtual bool Initialize(IContext context)
        {
            Context = context;
            // The listener is registered with the environment before the handler is attached, and
            // both are undone in UnsubscribeEvents.
            context.Environment.AddLanguageChangedListener(languageChangedListener);
            languageChangedListener.LanguageChanged += languageChangedListener_LanguageChanged;

            if (context.HmiContract != null && context.HmiContract.ClassArguments != null)
                PopulateArgumentsDictionary(context.HmiContract.ClassArguments);

            // If either step returns false, the language listener stays registered while the
            // data-model and connection handlers are never attached.
            if (!InitializeInternal(context) || !OnInitialize())
                return false;

            // These subscriptions come after a successful OnInitialize, so overrides are not
            // called back before the plugin reports itself ready.
            context.DataModelBackend.DataModelUpdatedFromExternalSource += DataModelBackend_DataModelUpdatedFromExternalSource;
            if (context.DeviceAccess != null)
                context.DeviceAccess.ConnectionState.DeviceConnectionStateChanged += HandleDeviceConnectionStateChanged;

            return true;
        }

        private void languageChangedListener_LanguageChanged(object sender, EventArgs e)
        {
            HandleLanguageChange(Context.Environment.Language);
        }

        /// <summary>
        /// Called by Incubator after the IContext has been made available for the plugin.
        /// This overload is used in the rare case where you need to access the information
        /// in the contract for the other context, e.g. the currently open view context
        /// when starting a Dialog or other part of the process is shutting down and the
        /// default process context has already been closed.
        /// </summary>
        /// <param name="pluginContext">The context of this object.</param>
        /// <param name="otherContext">The context of the other object.</param>
        /// <returns>For now, always ignores otherContext and expects the context to be manually set to any other form of the correct value</returns>
        public virtual bool InitializeInDifferentContext(IContext pluginContext, IContext otherContext)
        {
            return Initialize(pluginContext);
        }

        /// <summary>
        /// Called by Incubator to signal that the plugin should start running
        /// until further notice.
        /// </summary>
        public abstract void Start();

        /// <summary>
        /// Called by the Incubator when the plugin is shutting down. OnClosing runs first;
        /// when it agrees to close, the event subscriptions are released and OnClose runs,
        /// after which actionCompleted is invoked.
        /// </summary>
        /// <param name="actionCompleted"></param>
        /// <param name="timeoutMilliseconds"></param>
        /// <returns></returns>
        public virtual bool Close(Action<bool> actionCompleted = null, int timeoutMilliseconds = 0)
        {
            try
            {
                // The task is never awaited, so Close returns at once while the shutdown steps run
                // on the thread pool. OnClosing's Task<bool> is wrapped in Task.Run, which unwraps
                // it, so t.Result is the plugin's own answer.
                Task<bool> task =
                    Task.Run(() => OnClosing())
                    .ContinueWith(t =>
                    {
                        if (!t.IsFaulted)
                        {
                            if (t.Result)
                            {
                                // Subscriptions are released before OnClose so no language, data
                                // or connection callback reaches a plugin that is tearing down.
                                UnsubscribeEvents();
                                //Starting to close
                                Logger.Debug(string.Format("Plugin {0} starting to close.", GetType()), "Close", 67, "");
                                // OnClose is not awaited by the continuation, so the bool from the
                                // outer task only says whether OnClosing agreed, not whether
                                // OnClose succeeded.
                                var delegateTask = Task.Run(() => OnClose(timeoutMilliseconds));
                                // The continuation fires whether OnClose ran to completion,
                                // faulted or was canceled, and actionCompleted always receives
                                // true.
                                delegateTask.ContinueWith(delegateCompletedTask =>
                                {
                                    Logger.Debug(string.Format("Plugin {0} completed close", GetType()), "Close", 70, "Status completed");
                                    
                                    if (actionCompleted != null)
                                        actionCompleted(true);
                                });
                                
                                    
                            }
                            else
                                Logger.Error(string.Format("Plugin {0} is denied to close!", GetType()), null, "Close", 78);
                            return t.Result;
                        }
                        else
                        {
                            // A faulted OnClosing still detaches the handlers, but OnClose is
                            // skipped and actionCompleted is never called.
                            UnsubscribeEvents();
                            foreach (Exception ex in t.Exception.Flatten().InnerExceptions)
                            {
                                Logger.Error("Plugin closing failed or was canceled by exception", ex, "Close", 87);
                            }
                            return false;
                        }
                    });
              
                
            }
            catch (Exception ex)
            {
                Logger.Error("Exception handling base for Close method", ex, "Close", 95);
            }
            // Exceptions inside the tasks never reach this catch, so the caller gets true even
            // when closing is later denied or fails.
            return true;
        }

        /// <summary>
        /// Must be implemented by derived classes where closing operations will execute. Called when all the plugins are about to close.
        /// This method is called for all plugins before OnClose()
        /// </summary>
        /// <returns></returns>
        protected abstract Task<bool> OnClosing();
        protected abstract Task<bool> OnClose(int timeoutMilliseconds);

        /// <summary>
        /// Derived plugins can override this to report a longer close time than the 5000 ms
        /// default.
        /// </summary>
        public virtual int ExpectedCloseTimeoutMilliseconds { get { return DefaultCloseTimeoutMilliseconds; } }

        /// <summary>
        /// IContext for the plugin.
        /// </summary>
        public IContext Context
        {
            get
            {
                return this.context;
            }
            protected set
            {
                this.context = value;
                // Without a contract, argumentByIndex keeps its previous value, which is null if
                // no contract was ever set.
                if (this.context.HmiContract == null)
                    return;
                // This is a snapshot of ClassArguments. Later contract updates do not refresh it;
                // only another Context assignment does.
                argumentByIndex = new List<IArgument>(context.HmiContract.ClassArguments);
            }
        }

        /// <summary>
        /// Logger reads through Context, so it throws if used before Initialize has set the
        /// context.
        /// </summary>
        protected ILogger Logger => Context.Logger;

        public string PluginId => pluginId;

        #endregion

        private void UnsubscribeEvents()
        {
            languageChangedListener.LanguageChanged -= languageChangedListener_LanguageChanged;
            // The context field and the Context property name the same object here.
            context.Environment.RemoveLanguageChangedListener(languageChangedListener);
            Context.DataModelBackend.DataModelUpdatedFromExternalSource -= DataModelBackend_DataModelUpdatedFromExternalSource;
            if (Context.DeviceAccess != null)
                Context.DeviceAccess.ConnectionState.DeviceConnectionStateChanged -= HandleDeviceConnectionStateChanged;
        }

        protected virtual bool InitializeInternal(IContext context)
        {
            return true;
        }

        private void HandleDeviceConnectionStateChanged(object sender, DeviceConnectionStateChangedEventArgs e)
        {
            OnConnectionStateChanged(e.Online);
        }

        private void HandleLanguageChange(string newLanguage)
        {
            string language = newLanguage;
            ITextResourceManager textResourceManager = Context.TextResourceManager;
            // When no text resource manager exists, the text table supplies the current language.
            // One of the two must be non-null.
            string currentLanguage = textResourceManager == null ? Context.TextTable.CurrentLanguage : Context.TextResourceManager.CurrentLanguage;
            // A null language falls back to the text table's value.
            if (language == null)
            {
                Logger.Warn("Language is changing to a different language than previous, usually only indicative of a failed dependency injection context resolution.", "HandleLanguageChange", 184);
                language = Context.TextTable.CurrentLanguage;
            }
            // If the language is unchanged, nothing is set and OnLanguageChanged is not raised.
            if (currentLanguage == language)
                return;
            if (Context.TextTable != null)
                Context.TextTable.CurrentLanguage = language;
            if (textResourceManager != null)
                textResourceManager.CurrentLanguage = language;
            // Both stores are updated before derived classes are notified, so overrides read the
            // new language.
            OnLanguageChanged();
        }

        protected void PopulateArgumentsDictionary(IEnumerable<IArgument> arguments)
        {
            // The dictionary is rebuilt from scratch. Arguments with a null or empty Id are
            // skipped, and for a duplicate Id the last one wins.
            paths.Clear();
            foreach (IArgument arg in arguments)
                if (!string.IsNullOrEmpty(arg.Id))
                    paths[arg.Id] = arg;
        }

        private IArgument GetArgumentForIndex(int index)
        {
            IContext context = Context;
            // A null HmiContract here throws instead of returning null.
            IEnumerable<IArgument> enumerable = context == null ? null : context.HmiContract.ClassArguments;
            if (enumerable == null)
                return null;
            // Only an upper bound is checked, so the caller must pass a non-negative index.
            if (index < argumentByIndex.Count && !string.IsNullOrEmpty(argumentByIndex[index].Id))
                return argumentByIndex[index];
            return null;
        }


        #region Private Event Handlers
        protected virtual void DataModelBackend_DataModelUpdatedFromExternalSource(object sender, DataModelUpdatedEventArgs e)
        {
            switch (e.UpdateReason)
            {
                case DataModelUpdateReason.ContractChanged:
                    OnContractUpdated(e.Arguments);
                    break;
                case DataModelUpdateReason.ApplyChangesSucceeded:
                    OnApplyUpdated(e.Arguments);
                    break;
            }
            // Every external data-model update also rechecks the language, whatever the update
            // reason.
            HandleLanguageChange(e.CurrentLanguage);
        }
        #endregion

        #region Methods to override
        /// <summary>
        /// Invoked if the CurrentLanguage property is changed in the IContext.
        /// </summary>
        protected virtual void OnLanguageChanged()
        {
        }

        /// <summary>
        /// Invoked if the connection state changes for the connection to the device.
        /// </summary>
        /// <param name="online"></param>
        protected virtual void OnConnectionStateChanged(bool online)
        {
        }

        /// <summary>
        /// Invoked after the instance has initialized, i.e. called after Initialize has been called.
        /// </summary>
        /// <returns></returns>
        protected virtual bool OnInitialize()
        {
            return true;
        }

        protected virtual void OnStarting()
        {
        }

        /// <summary>
        /// Called when a subscribe is completed and contains the list of IArguments each
        /// time though, so the implementer can cache the arguments for faster performance.
        /// </summary>
        /// <param name="updatedArguments">List of IArguments</param>
        protected virtual void OnContractUpdated(IEnumerable<IArgument> updatedArguments)
        {
        }

        /// <summary>
        /// Called with a list of the IArguments that have an update in them
        /// for the controls that just after their values to show on the screen,
        /// but don't care about sub-setting. Which is likely the majority of
        /// the controls requiring this information.
        /// </summary>
        /// <param name="updatedArguments">List of IArguments</param>
        protected virtual void OnApplyUpdated(IEnumerable<IArgument> updatedArguments)
        {
        }

        #endregion
    }
}
