using HMI.Core.Infrastructure;
using HMI.Core.Infrastructure.Enumerations;
using HMI.Core.Infrastructure.Interfaces;
using HMI.Core.Infrastructure.Interfaces.Components.Services;
using HMI.Core.Infrastructure.Interfaces.Components.Services.Endpoints;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;


namespace HMI.Core.Components
{
    /// <summary>
    /// A base class that is used for for writing services
    /// </summary>
    public abstract class ServiceBase : IService
    {
        /// <summary>
        /// One lock guards observers, endpoints and endpointsStatus together.
        /// </summary>
        private readonly object sync = new object();
        private readonly List<IServiceObserver> observers = new List<IServiceObserver>();

        // Contains the endpoint type and the endpoint itself
        // is to be overriden in derived service class
        private readonly Dictionary<Type, IServiceEndpoint> endpoints = new Dictionary<Type, IServiceEndpoint>();

        // This relates endpoints to their acquisition status
        private readonly Dictionary<Type, bool> endpointsStatus = new Dictionary<Type, bool>();

        /// <summary>
        /// The service status
        /// </summary>
        public ServiceStatus Status { get; private set; }

        /// <summary>
        /// Service ID
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// The context
        /// </summary>
        public IContext Context { get; private set; }

        /// <summary>
        /// The unique plugin id
        /// </summary>
        public string PluginId { get; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Called by the environment to determine the expected contract type
        /// </summary>
        /// <param name="bus">A bus type</param>
        /// <returns>Null by default.</returns>
        public virtual Type GetRequiredContractType(BusType bus)
        {
            return null;
        }

        /// <summary>
        /// Initializes the service.
        /// The service gets registered to the service manager.<br />
        /// Attaches to the CommunicationStarted, CommunicationEnded and StagedTransactionsChanged events.
        /// </summary>
        /// <param name="context">The service context</param>
        /// <param name="id">The service ID</param>
        public bool Initialize(IContext context, string id)
        {
            // Id is set before registration, so lookup by id works as soon as Initialize succeeds.
            Id = id;
            return Initialize(context);
        }

        /// <summary>
        /// Initializes the service.
        /// The service gets registered to the service manager.<br />
        /// Attaches to the CommunicationStarted, CommunicationEnded and StagedTransactionsChanged events.
        /// </summary>
        public bool Initialize(IContext context)
        {
            Context = context;

            // A second Initialize on the same instance fails here before subscribing, so event
            // handlers are never attached twice.
            if (!ServiceManager.Instance.RegisterService(this))
            {
                return false;
            }

            context.DeviceAccess.OnlineAccess.DeviceCommunication.CommunicationStarted += DeviceCommunication_CommunicationStarted;
            context.DeviceAccess.OnlineAccess.DeviceCommunication.CommunicationEnded += DeviceCommunication_CommunicationEnded;
            context.DeviceAccess.OnlineAccess.DeviceCommunication.StagedTransactionsChanged += DeviceCommunication_StagedTransactionsChanged;

            return true;
        }

        /// <summary>
        /// Calls the Initialize function with the plugin context.
        /// </summary>
        /// <param name="pluginContext">The context that was created for that service by the environment.</param>
        public bool InitializeInDifferentContext(IContext pluginContext, IContext otherContext)
        {
            // otherContext is ignored; the service registers and subscribes with pluginContext.
            return Initialize(pluginContext);
        }

        /// <summary>
        /// Called when the service is started.
        /// The service status is set to ServiceStatus.Starting and then
        /// calls OnStarted, ConfigureEndpoints and finally sets the
        /// service status to ServiceStatus.Running.
        /// </summary>
        public void Start()
        {
            // Start is ignored unless the service is Stopped, so calling it twice does not
            // configure endpoints twice.
            if (Status != ServiceStatus.Stopped)
            {
                return;
            }
            Status = ServiceStatus.Starting;
            // OnStarted runs before the endpoints exist, so AquireEndpoint fails during OnStarted.
            // If OnStarted or ConfigureEndpoints throws, the status stays Starting and later Start
            // calls return early.
            OnStarted();
            ConfigureEndpoints(endpoints);
            Status = ServiceStatus.Running;
        }

        /// <summary>
        /// Called when the service is closed.
        /// Calls close on all endpoints, unregisters the service from the ServiceManager
        /// and calls the inheriting class OnClosed function.
        /// </summary>
        public bool Close()
        {
            // Endpoints are closed and forgotten under the lock. Consumers that still hold one
            // keep a closed instance, and later acquisitions fail.
            lock (sync)
            {
                foreach (var endpoint in endpoints.Values)
                {
                    endpoint.Close();
                }
                endpoints.Clear();
                endpointsStatus.Clear();
            }

            // Context is used unconditionally, so Close before Initialize throws
            // NullReferenceException.
            Context.DeviceAccess.OnlineAccess.DeviceCommunication.CommunicationStarted -= DeviceCommunication_CommunicationStarted;
            Context.DeviceAccess.OnlineAccess.DeviceCommunication.CommunicationEnded -= DeviceCommunication_CommunicationEnded;
            Context.DeviceAccess.OnlineAccess.DeviceCommunication.StagedTransactionsChanged -= DeviceCommunication_StagedTransactionsChanged;

            ServiceManager.Instance.UnregisterService(this);
            // The status becomes Stopped whatever OnClosed returns.
            Status = ServiceStatus.Stopped;

            return OnClosed();
        }

        /// <summary>
        /// Pauses the service.
        /// Calls the OnPause method.
        /// </summary>
        public bool Pause()
        {
            // The default OnPause returns false, so pausing fails until a derived class overrides
            // it.
            if (Status == ServiceStatus.Running)
            {
                if (OnPause())
                {
                    Status = ServiceStatus.Paused;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Resumes the service (after it has been paused).
        /// Calls the OnResume method.
        /// </summary>
        public bool Resume()
        {
            if (Status == ServiceStatus.Paused)
            {
                if (OnResume())
                {
                    Status = ServiceStatus.Running;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Waits for the service status to match the specified value.
        /// A timeout parameter is used to avoid infinite loops.
        /// </summary>
        /// <param name="status">The service status</param>
        /// <param name="timeout">The wait timeout</param>
        public bool WaitForStatus(ServiceStatus status, TimeSpan timeout)
        {
            // Polls every 10 ms. With a zero timeout it returns true only if the status already
            // matches, otherwise false after one check.
            Stopwatch watch = Stopwatch.StartNew();
            while (Status != status)
            {
                if (watch.Elapsed >= timeout)
                {
                    watch.Stop();
                    return false;
                }
                Thread.Sleep(10); // 10 ms
            }
            return true;
        }

        /// <summary>
        /// Called after the service is started and is used to configure the endpoints.
        /// Override this function to add endpoints.
        /// </summary>
        protected virtual void ConfigureEndpoints(IDictionary<Type, IServiceEndpoint> endpoints)
        {
        }

        /// <summary>
        /// Aquires the specified endpoint.
        /// The endpoint can not be aquired more than once. To release the endpoint,
        /// use ReleaseEndpoint function.
        /// </summary>
        /// <typeparam name="T">The endpoint type</typeparam>
        /// <param name="endpoint">The endpoint</param>
        public bool AquireEndpoint<T>(out T endpoint) where T : IServiceEndpoint
        {
            lock (sync)
            {
                // The out value is default(T) on every failing path.
                endpoint = default(T);

                bool consumed;
                // Only one consumer at a time may hold an endpoint of a given type.
                if (endpointsStatus.TryGetValue(typeof(T), out consumed) && consumed)
                {
                    return false;
                }

                IServiceEndpoint result;
                if (endpoints.TryGetValue(typeof(T), out result))
                {
                    // The lookup uses exactly typeof(T), so asking for a base or derived endpoint
                    // type does not match the registered key.
                    endpointsStatus[typeof(T)] = true;
                    endpoint = (T)result;
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Releases the endpoint that was previously aquired using
        /// the AquireEndpoint function. Once the endpoint is released
        /// it can be aquired by another consumer.
        /// </summary>
        public void ReleaseEndpoint<T>() where T : IServiceEndpoint
        {
            lock (sync)
            {
                bool consumed;
                // Releasing an endpoint that is not held does nothing. There is no owner check, so
                // any caller can release it.
                if (endpointsStatus.TryGetValue(typeof(T), out consumed) && consumed)
                {
                    endpointsStatus[typeof(T)] = false;
                }
            }
        }

        /// <summary>
        /// Temporarily suspends service execution.
        /// </summary>
        protected virtual bool OnPause()
        {
            return false;
        }

        /// <summary>
        /// Resumes paused service execution.
        /// </summary>
        protected virtual bool OnResume()
        {
            return false;
        }

        #region Observers

        /// <summary>
        /// Registers a service observer observer.
        /// Observers recieve notifications from the service.
        /// </summary>
        /// <typeparam name="T">The service observer type</typeparam>
        /// <param name="observer">The observer</param>
        public bool RegisterObserver<T>(T observer) where T : class, IServiceObserver
        {
            if (observer == null)
            {
                // Null throws, while a duplicate only returns false.
                throw new ArgumentNullException("observer");
            }
            lock (sync)
            {
                // Duplicates are compared by reference.
                if (observers.Find(delegate (IServiceObserver match) { return match == observer; }) == null)
                {
                    observers.Add(observer);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Removes a service observer observer from the list of observers.
        /// </summary>
        /// <typeparam name="T">The service observer type</typeparam>
        /// <param name="observer">The observer</param>
        public bool RemoveObserver<T>(T observer) where T : class, IServiceObserver
        {
            if (observer == null)
            {
                throw new ArgumentNullException("observer");
            }
            lock (sync)
            {
                return observers.Remove(observer);
            }
        }

        /// <summary>
        /// Notifies all registered observers.
        /// This function uses an action for performing the notification
        /// on every observer. Calls are issued in ThreadPool threads.
        /// </summary>
        /// <typeparam name="T">The service observer type</typeparam>
        /// <param name="notify">The action to call on each observer</param>
        protected void NotifyObservers<T>(Action<T> notify) where T : IServiceObserver
        {
            lock (sync)
            {
                foreach (var registeredObserver in observers)
                {
                    IServiceObserver target = registeredObserver;
                    // Each observer is notified on its own pool thread, with no ordering and no
                    // waiting for completion. notify must not throw: an unhandled exception on a
                    // pool thread terminates the process in .NET Framework.
                    ThreadPool.QueueUserWorkItem(delegate (object rawObserver)
                    {
                        if (!(rawObserver is T observer))
                        {
                            Logger.Warn($"Cannot cast {rawObserver.GetType().Name} to {typeof(T).Name}");
                            return;
                        }
                        notify.Invoke(observer);
                    }, target);
                }
            }
        }
        #endregion

        #region communication event handler
        private void DeviceCommunication_CommunicationStarted(object sender, PluginEventArgs e)
        {
            // The device communication events are shared by all plugins, so only events tagged
            // with this service's PluginId are forwarded.
            if (PluginId != e.PluginId)
            {
                return;
            }

            NotifyObservers<IServiceObserver>(observer => { observer.OnCommunicationStarted(); });
        }

        private void DeviceCommunication_CommunicationEnded(object sender, PluginEventArgs e)
        {
            if (PluginId != e.PluginId)
            {
                return;
            }

            NotifyObservers<IServiceObserver>(observer => { observer.OnCommunicationEnded(); });
        }

        private void DeviceCommunication_StagedTransactionsChanged(object sender, PluginEventArgs e)
        {
            if (PluginId != e.PluginId)
            {
                return;
            }

            NotifyObservers<IServiceObserver>(observer => { observer.OnStagedTransactionsChanged(e.StagedTransactionsCount, e.TransactionsWritten); });
        }
        #endregion


        public void SaveUnwrittenData()
        {
            // Staged writes are tracked per PluginId, so committing, counting and discarding touch
            // only this service's transactions.
            Context.DeviceAccess.OnlineAccess.DeviceCommunication.CommitStagedTransactions(PluginId);
        }

        public bool HasUnwrittenData => Context.DeviceAccess.OnlineAccess.DeviceCommunication.GetPendingTransactionsCount(PluginId) != 0;

        public void DiscardUnwrittenData(bool allowNotifications)
        {
            Context.DeviceAccess.OnlineAccess.DeviceCommunication.DiscardTransactions(PluginId, allowNotifications);
        }

        /// <summary>
        /// Called when the service is started.
        /// </summary>
        protected abstract void OnStarted();

        /// <summary>
        /// Called when the service is closed.
        /// </summary>
        protected abstract bool OnClosed();
    }
}
