using System.Collections.Generic;
using HMI.Core.Infrastructure.Interfaces;
using HMI.Core.Infrastructure.Interfaces.DeviceAccess;
using HMI.Core.Infrastructure.Interfaces.StateMachine;

namespace HMI.Core.Components.Business.StateMachine
{
    /// <summary>
    /// This is an abstract class which defines a state within a state machine.
    /// A typical use of this class has to follow one of the following rules:
    /// - Inherit this class, if you defined your own specific behavior for a state
    /// - Inherit this class, if you need to check for the purposes of a StateMachine if a certain state is type-compliant with this state(IsSimilar())
    /// - Use proper methods for initializing properties, rather than passing them on a common constructor 
    /// 
    /// Some advice:
    /// - Every new state type should inherit this class
    /// - Private members shall be initialized through properties rather than constructors.
    /// </summary>
    public abstract class State : IState
    {
        /// <summary>
        /// Constructor shall be accessible from any other classes that might derive this class
        /// This class shall not be instantiated directly, but only via derived classes.
        /// </summary>
        /// <param name="arguments"></param>
        /// <param name="deviceAccess"></param>
        /// <param name="parentStateMachine"></param>
        protected State(IArgumentGroups arguments, IDeviceAccess deviceAccess, IStateMachine parentStateMachine)
        {
            Arguments = arguments;
            DeviceAccess = deviceAccess;
            ParentStateMachine = parentStateMachine;
        }

        public IArgumentGroups Arguments{ get; private set; }
        public IDeviceAccess DeviceAccess { get; private set; }
        public IStateMachine ParentStateMachine { get; private set; }

        /// <summary>
        /// This method can be inherited and every state that needs to be executed, shall implement it.
        /// </summary>
        public abstract void Act();

        /// <summary>
        /// Check if this state is type-similar with the given one.
        /// </summary>
        /// <param name="state">the state to be checked</param>
        /// <returns>true if same type, false if not</returns>
        public bool IsSimilar(IState state)
        {
            // Exact runtime type comparison: a derived state is not similar to its base type, and
            // a null argument throws.
            return GetType() == state.GetType();
        }

        /// <summary>
        /// List of arguments used for onlineComunnication
        /// </summary>
        protected List<IArgument> communicationArguments;

        /// <summary>
        /// Reads arguments online
        /// </summary>
        /// <param name="incomingArgs">Argument list which are requested to be read online</param>
        /// <remarks>In the end, will call OnOnlineReadSucceeded or OnOnlineReadFailed</remarks>
        protected void ReadOnline(IArgument[] incomingArgs, int maxAge = -1)
        {
            // When offline or without device access, the failure callback runs synchronously
            // before ReadOnline returns, so overrides must allow that re-entry.
            if (DeviceAccess == null || !DeviceAccess.OnlineAccess.ConnectionState.Online)
            {
                OnOnlineReadFailed();
                return;
            }

            // A copy of the requested arguments; results are matched back to it by
            // CommunicationId.
            communicationArguments = new List<IArgument>(incomingArgs);
            // Requires ParentStateMachine to be set, because its PluginId is passed with the
            // request.
            DeviceAccess.OnlineAccess.DeviceCommunication.ReadAsync(incomingArgs,
                                                                    OnOnlineReadDone,
                                                                    maxAge,
                                                                    ParentStateMachine.PluginId);
        }

        /// <summary>
        /// This is called if the read has failed. Hence there is no need to be declared i baseState as virtual
        /// </summary>
        protected virtual void OnOnlineReadFailed()
        {
        }

        /// <summary>
        /// This is called if the read succeeded. Hence there is no need to be declared i baseState as virtual
        /// </summary>
        protected virtual void OnOnlineReadSucceeded()
        {
        }

        /// <summary>
        /// This event handler is invoked as a confirmation of reading from CE asynchronously
        /// </summary>
        /// <param name="readResults"></param>
        /// <param name="requestStatus"></param>
        private void OnOnlineReadDone(
            IEnumerable<HMI.Core.Infrastructure.DeviceAccess.ArgumentResult> readResults,
            HMI.Core.Infrastructure.DeviceAccess.RequestStatus requestStatus)
        {
            if (requestStatus != HMI.Core.Infrastructure.DeviceAccess.RequestStatus.Success)
            {
                OnOnlineReadFailed();
                return;
            }

            // Results with no matching argument or marked invalid are skipped, yet the read still
            // reports success, so unchanged arguments keep their previous values.
            foreach (var argumentReadResult in readResults)
            {
                var argument =
                    communicationArguments.Find(elem => elem.CommunicationId == argumentReadResult.CommunicationId);

                // Values are stored as strings through ToString.
                if (argument != null && argumentReadResult.IsValid)
                    argument.Value = argumentReadResult.Data.Value.ToString();
            }

            OnOnlineReadSucceeded();
        }

        /// <summary>
        /// Write arguments online
        /// </summary>
        /// <param name="argToWrite">Argument list which are requested to be written online</param>
        protected void WriteOnline(IArgument[] argToWrite)
        {
            if (DeviceAccess == null || !DeviceAccess.OnlineAccess.ConnectionState.Online)
            {
                OnOnlineWriteFailed();
                return;
            }

            // Unlike a read, written arguments are not recorded, and results are ignored apart
            // from the overall request status.
            DeviceAccess.OnlineAccess.DeviceCommunication.WriteAsync(argToWrite, OnOnlineWriteDone, ParentStateMachine.PluginId);
        }

        /// <summary>
        /// This is called if the write has failed. Hence there is no need to be declared i baseState as virtual
        /// </summary>
        protected virtual void OnOnlineWriteFailed()
        {
        }

        /// <summary>
        /// This is called if the write succeeded. Hence there is no need to be declared i baseState as virtual
        /// </summary>
        protected virtual void OnOnlineWriteSucceeded()
        {
        }

        /// <summary>
        /// This event handler is invoked as a confirmation of writing to CE asynchronously
        /// </summary>
        /// <param name="writeResults"></param>
        /// <param name="requestStatus"></param>
        private void OnOnlineWriteDone(
            IEnumerable<HMI.Core.Infrastructure.DeviceAccess.ArgumentResult> writeResults,
            HMI.Core.Infrastructure.DeviceAccess.RequestStatus requestStatus)
        {
            // Any status other than Success counts as failure; individual write results are not
            // inspected.
            if (requestStatus != HMI.Core.Infrastructure.DeviceAccess.RequestStatus.Success)
            {
                OnOnlineWriteFailed();
                return;
            }

            OnOnlineWriteSucceeded();
        }
    }
}
