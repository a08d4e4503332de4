using System;
using System.Collections.Generic;
using HMI.Core.Infrastructure.Interfaces;
using HMI.Core.Infrastructure.Interfaces.DeviceAccess;
using HMI.Core.Infrastructure.Interfaces.StateMachine;
using HMI.Core.Infrastructure.Interfaces.StateMachine.Clock;
using HMI.Core.Infrastructure.Interfaces.StateMachine.Data;

namespace HMI.Core.Components.Business.StateMachine
{
    /// <summary>
    /// Simple implementation of a state pattern
    /// </summary>
    public class StateMachine : IStateMachine
    {
        #region Private data

        /// <summary>
        /// The default initialState of state machine
        /// </summary>
        private IState initialState;

        /// <summary>
        /// List of components attached to this state machine (one or more)
        /// </summary>
        private List<IDataProcessor> attachedComponents;
        #endregion Private data

        #region Event declaration

        /// <summary>
        /// Raised by OnProgressChanged with the current Status as the user state, so handlers can
        /// read the outcome alongside the percentage.
        /// </summary>
        public event System.ComponentModel.ProgressChangedEventHandler ProgressChanged;

        #endregion Event declaration

        #region IStateMachine implementation (Initialize, Attach, Detach, Run, Stop, Restart, CurrentState)

        /// <summary>
        /// List of components attached to this state machine (one or more)
        /// </summary>
        public IEnumerable<IDataProcessor> AttachedComponents
        {
            // Null until Initialize has run, since the list is only allocated there.
            get { return attachedComponents; }
        }

        /// <summary>
        /// Return a flag if the state machine is stopped
        /// </summary>
        public bool IsStopped { get; private set; }

        /// <summary>
        /// The state of the state machine
        /// </summary>
        public IState CurrentState
        {
            get { return currentState; }

            set
            {
                // Once stopped, assignments are dropped silently, so a state that sets the next
                // state after Stop cannot resume the machine; only Restart or Initialize clears
                // the flag.
                if (IsStopped)
                    return;

                // Assigned before the null check, so a null value is stored even though the setter
                // then throws.
                currentState = value;

                if (currentState == null)
                {
                    throw new Exception("The current state of the state machine shall never be null!");
                }

                // Reaching a state of the same type as the initial state ends a cycle: attached
                // components are notified and the clock is rearmed to fire the next Run.
                if (currentState.IsSimilar(initialState))
                {
                    UpdateAttachments();
                    Clock?.Start();
                }
                else
                {
                    // Any other state runs immediately and synchronously inside the setter, so a
                    // chain of states that set each other recurses on the same stack with the
                    // clock paused.
                    Clock?.Stop();
                    Run();
                }
            }
        }

        /// <summary>
        /// Data provided by state machine
        /// </summary>
        public IPayload Payload { get; set; }

        /// <summary>
        /// May be null; every clock use in this class is guarded, and without a clock the machine
        /// only advances when states assign CurrentState themselves.
        /// </summary>
        public IClock Clock { get; private set; }

        /// <summary>
        /// Indicates whether the state machine has succeeded
        /// </summary>
        public StateMachineStatus Status { get; set; }

        public string PluginId { get; private set; }

        /// <summary>
        /// Sets StateMachine initial state and start executing the current state
        /// </summary>
        /// <param name="initialState">The initial state</param>
        /// <param name="payload">Data that will be provided alongside the result of the state machine</param>
        /// <param name="clock"></param>
        /// <param name="pluginId"></param>
        public void Initialize(IState initialState, IPayload payload, IClock clock = null, string pluginId = null)
        {
            // Cleared here as well as in Restart because the CurrentState setter ignores
            // assignments while stopped.
            IsStopped = false;
            PluginId = pluginId;
            // Watch-out, I allocate a new list of components, since the new state might be attached with new visual components...
            attachedComponents = new List<IDataProcessor>();
            this.initialState = initialState;
            Payload = payload;

            if (Clock != null)
            {
                // Unsubscribe the old clock first so a reused or replaced clock never raises
                // OnClockTick twice per tick.
                Clock.OnTimeElapsed -= OnClockTick;
            }

            Clock = clock;

            if (Clock != null)
            {
                Clock.OnTimeElapsed += OnClockTick;
                // Started here and again by the setter when the initial state is assigned, which
                // rearms the one-shot timer from that point.
                Clock.Start();
            }

            // Assigning the initial state only notifies components and starts the clock; the
            // initial state's Act runs on the first clock tick, not now.
            CurrentState = this.initialState;
        }

        /// <summary>
        /// Attach one component to this state machine
        /// </summary>
        /// <param name="component">component that need to be attached to this state machine</param>
        public void Attach(IDataProcessor component)
        {
            // Remove then Add keeps each component at most once and moves a repeated component to
            // the end of the notification order.
            attachedComponents.Remove(component);
            attachedComponents.Add(component);
        }

        /// <summary>
        /// Get one component from the list of attached components
        /// </summary>
        /// <param name="component">component that need to be detached</param>
        public void Detach(IDataProcessor component)
        {
            attachedComponents.Remove(component);
        }

        /// <summary>
        /// Execute the logic for the current state
        /// </summary>
        public void Run()
        {
            if (CurrentState == null)
            {
                throw new Exception("The current state of the state machine shall never be null!");
            }

            CurrentState.Act();
        }

        /// <summary>
        /// Open the state machine from stopped state
        /// </summary>
        public void Restart()
        {
            IsStopped = false;
            // Reuses the stored initial state, payload, clock and plugin id; attached components
            // are lost because Initialize allocates a new list.
            Initialize(initialState, Payload, Clock, PluginId);
        }

        /// <summary>
        /// Stop the state machine execution
        /// </summary>
        public void Stop()
        {
            IsStopped = true;
            Clock?.Stop();
        }

        /// <summary>
        /// Low level mechanism for sending progress information to the state machine without sending entire payload.
        /// The description will eventually be deprecated, if it cannot be used for extensive lifetime action types of 
        /// DeviceCommands.
        /// </summary>
        /// <param name="percent">progress in percentages</param>
        public void OnProgressChanged(int percent)
        {
            ProgressChanged?.Invoke(this, new System.ComponentModel.ProgressChangedEventArgs(percent, Status));
        }

        #endregion IStateMachine implementation (Initialize, Attach, Detach, Run, Stop, Restart, CurrentState)

        #region Private secretes

        private IState currentState;

        /// <summary>
        /// Runs on the clock's thread-pool thread, so Act and any state changes it triggers run off
        /// the caller's thread.
        /// </summary>
        private void OnClockTick(object sender, EventArgs e)
        {
            if (IsStopped)
                return;

            if (CurrentState == null)
            {
                throw new Exception("The current state of the state machine shall never be null!");
            }

            Run();
        }

        #endregion Private secretes
#pragma warning disable 1591
        public void UpdateAttachments()
        {
            // Attach or Detach called from a component's notification would modify the list during
            // this loop and make the enumeration throw.
            foreach (var component in attachedComponents)
            {
                // Status is read per component, so a handler that changes Status affects the
                // components notified after it.
                if (Status == StateMachineStatus.Failed)
                {
                    component.NotifyFailure();
                }
                else
                {
                    component.NotifySuccess(Payload);
                }
            }
        }
    }
}
