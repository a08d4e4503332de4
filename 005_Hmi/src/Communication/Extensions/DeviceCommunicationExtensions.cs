using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HMI.Base.Logging;
using HMI.Core;
using HMI.Core.Compat.DeviceAccess;
using HMI.Core.DeviceAccess;
using HMI.Base.Communication;

namespace Communication.Extensions
{
    /// <summary>
    /// Class is used to extend the device communication by some additional
    /// convenience methods.
    /// </summary>
    public static class DeviceCommunicationExtensions
    {
        #region attributes
        /// <summary>
        /// Lock object.
        /// </summary>
        private static object readWriteLockObject = new object();
        #endregion methods
        #region methods
        /// <summary>
        /// Triggers a asynchronous read operation using the local object id.
        /// </summary>
        /// <param name="devCom">IDeviceCommunication instance reference to access the objects capabilities.</param>
        /// <param name="objectId">The IDeviceObjectId instance reference contains identification information of a device object.</param>
        /// <param name="data">Some additional data that is passed to the device. Can be null.</param>
        /// <param name="maxAge">The maxAge parameter defines the age of the cached data that can be returned by this method.
        ///                      If the value is '-1' the protocol software always request new data from the desired device instance.</param>
        /// <param name="pluginId">The Plugin owner id.</param>
        /// <param name="transactionIds">Not used by this operation.</param>
        /// <param name="forceValidate">Force to validate all protocol arguments inside the ProtocolDriverXMLInterface file.</param>
        /// <returns>Returns the status of the requested read operation and the received data.</returns>
        public static async Task<Tuple<RequestStatus, byte[]>> ReadAsync(this IDeviceCommunication devCom, 
                                                                         IDeviceObjectId objectId, 
                                                                         byte[] data = null, 
                                                                         int maxAge = -1, 
                                                                         string pluginId = null, 
                                                                         IList<Guid> transactionIds = null, 
                                                                         bool forceValidate = false)
        {
            var logger = devCom.Logger;
            // Default returned when the link is disabled: AccessDenied with an empty array, never
            // null, so callers can read the data length without a null check.
            Tuple<RequestStatus, byte[]> result = new Tuple<RequestStatus, byte[]>(RequestStatus.AccessDenied, new byte[0]);

            // When disabled the device is never contacted and no callback will run; the default
            // result is returned immediately.
            if (!devCom.IsEnabled)
            {
                logger.Debug("Skipped ReadAsync() because DeviceCommunication.IsEnabled is false. Device object: " + objectId.ToString() + ".",
                             "DeviceCommunicationExtensions.cs",
                             161,
                             "Communication.Extensions");
                return result;
            }

            // The callback-based call is started on a thread-pool thread, and the outer method
            // resumes only after the callback has supplied a result.
            await Task.Run(async () =>
                                     {
                                        // RunContinuationsAsynchronously keeps the awaiting code
                                        // off the thread that delivers the device callback, so the
                                        // caller's continuation cannot block or re-enter the
                                        // device link.
                                        TaskCompletionSource<Tuple<RequestStatus, byte[]>> completedRead =
                                            new TaskCompletionSource<Tuple<RequestStatus, byte[]>>
                                            (TaskCreationOptions.RunContinuationsAsynchronously);

                                        devCom.ReadAsync(objectId,
                                                         (readData, status) =>
                                                         {
                                                             if (status == RequestStatus.AccessDenied)
                                                             {
                                                                 logger.Debug("DeviceCommunication.ReadAsync() Data received from device object: " + objectId.ToString(),
                                                                              "DeviceCommunicationExtensions.cs",
                                                                              174,
                                                                              "Communication.Extensions");
                                                             }
                                                             else if (status == RequestStatus.Failed)
                                                             {
                                                                 logger.Debug("DeviceCommunication.ReadAsync() Request successfull for device object: " + objectId.ToString(),
                                                                              "DeviceCommunicationExtensions.cs",
                                                                              178,
                                                                              "Communication.Extensions");
                                                             }
                                                             else if (status == RequestStatus.Timeout)
                                                             {
                                                                 logger.Debug("DeviceCommunication.ReadAsync() No access to device object: " + objectId.ToString(),
                                                                              "DeviceCommunicationExtensions.cs",
                                                                              182,
                                                                              "Communication.Extensions");
                                                             }

                                                             // TrySetResult keeps the first result and silently
                                                             // ignores any further callback instead of throwing.
                                                             completedRead.TrySetResult(new Tuple<RequestStatus, byte[]>(status, readData));
                                                         },
                                                         data,
                                                         maxAge,
                                                         pluginId,
                                                         forceValidate);

                                        // The captured result is overwritten here. The value
                                        // assigned before the call is returned only when the link
                                        // is disabled.
                                        result = await completedRead.Task;
                                     });

            return result;
        }

        /// <summary>
        /// Triggers a asynchronous read operation for all objects using the local device configuration.
        /// </summary>
        /// <param name="devCom">The instance of IDeviceCommunication.</param>
        /// <param name="pluginId">The Plugin owner id.</param>
        /// <returns>Returns the status of the request.</returns>
        public static Task<RequestStatus> ReadAllAsync(this IDeviceCommunication devCom, String pluginId)
        {
            var logger = devCom.Logger;
            if (!devCom.IsEnabled)
            {
                logger.Debug("Skipped ReadAllAsync() because DeviceCommunication.IsEnabled is false.", "DeviceCommunicationExtensions",49, "ReadAllAsync");
                // An already completed task is returned, so awaiting it does not wait and no read
                // is issued.
                return Task.FromResult(RequestStatus.AccessDenied);
            }

            // the task
            TaskCompletionSource<RequestStatus> tcs = new TaskCompletionSource<RequestStatus>(TaskCreationOptions.RunContinuationsAsynchronously);

            // avoid multiple threads accessing the method
            lock (readWriteLockObject)
            {
                // read the argument from device
                Guid             transactionId = Guid.Empty;
                // This handler sets the returned task once and is also where an AccessDenied
                // status is logged.
                ReadAllCompleted handler = (staus) => 
                {
                    if (staus == RequestStatus.AccessDenied)
                    {
                        logger.Debug("Todo...",
                                     "DeviceCommunicationExtensions.cs",
                                     61,
                                     "Communication.Extensions");
                    } 
                    
                    // Only the first reported status is kept; later callbacks must not call
                    // SetResult a second time.
                    if (tcs.Task.IsCompleted == false)
                    {
                        tcs.SetResult(staus);
                    }
                };
            // The id returned here is not added to any list, so a ReadAll cannot be tracked
            // through transaction ids.
            transactionId = devCom.ReadAllAsync(handler,
                                                    pluginId,
                                                    false);
            }           
            return tcs.Task;
        }

        /// <summary>
        /// Triggers a <b>asynchronous</b> read operation for the arguments. The processing
        /// of the command is done inside of the worker-thread.
        /// </summary>
        /// <param name="devCom">The instance of <see cref="IDeviceCommunication"/>.</param>
        /// <param name="arguments">A list of arguments which should be processed.</param>
        /// <param name="maxAge">The maxAge parameter defines the age of the cached data (in ms) that can be
        /// returned by this method. If the value is <c>-1</c> the protocol software always
        /// request new data from the desired device. Some devices does not support to send
        /// value changed via data events. If the value is <c>0</c> the protocol software always request new 
        /// data from the device which can be performance critical for the whole runtime system.</param>
        /// <param name="pluginId">The Plugin owner id.</param>
        /// <param name="transactionIds">A out variable provides all transaction id(s) that have
        /// been created for the requested read-operation. The list is getting
        /// filled during run-time according to the number of defined transaction id(s). Can be an empty list.
        /// </param>
        /// <param name="forceValidate">Force to validate all protocol arguments inside the ProtocolDriverXMLInterface file.</param>
        /// <returns>Returns the status of the request.</returns>
        public static Task<RequestStatus> ReadAsync(this IDeviceCommunication devCom, IEnumerable<IArgument> arguments, int maxAge, string pluginId, IList<Guid> transactionIds = null, bool forceValidate = false)
        {
            // we have to do a direct read from the device
            var logger = devCom.Logger;
            if (!devCom.IsEnabled)
            {                
                    // FirstOrDefault with a null-conditional keeps the log call working when the
                    // argument sequence is empty.
                    logger.Debug("Skipped OperationGetValuesByReadAsync() because DeviceCommunication.IsEnabled is false. " + arguments.FirstOrDefault()?.Id + " ", "DeviceCommunicationExtensions.cs", 79, "Communication.Extensions");
                // Same as the other skips: AccessDenied is returned and the arguments keep their
                // current values.
                return Task.FromResult(RequestStatus.AccessDenied);
            }

            // the task
            TaskCompletionSource<RequestStatus> tcs = new TaskCompletionSource<RequestStatus>(TaskCreationOptions.RunContinuationsAsynchronously);

            // avoid multiple threads accessing the method
            lock (readWriteLockObject)
            {
                // This is assigned from the read call's return value before the id is added to the
                // caller's list.
                Guid tId = Guid.Empty;
                bool done = false;

                // read the argument from device
                logger.Debug("DeviceCommunication.ReadAsync() sent. CommunicationId: " + arguments.FirstOrDefault()?.CommunicationId + " Id: " + arguments.FirstOrDefault()?.Id, "DeviceCommunicationExtensions.cs", 87, "Communication.Extensions");
                // The transaction id is only known once this call returns, which is why it is
                // added to the caller's list after the call rather than before.
                tId = devCom.ReadAsync(arguments, (result, status) =>
                {
                    if (status == RequestStatus.AccessDenied)
                    {
                        logger.Debug("DeviceCommunicationExtensions: OnOperationGetValuesByReadCompleted AccessDenied for CommunicationId: " + arguments.FirstOrDefault()?.CommunicationId + " Id: " + arguments.FirstOrDefault()?.Id, "DeviceCommunicationExtensions.cs", 92, "Communication.Extensions");
                    }
                    else
                    {
                        logger.Debug(String.Format("DeviceCommunicationExtensions: OnOperationGetValuesByReadCompleted callback completed with status <{0}> for Id <{1}> Id <{2}> .", status, arguments.FirstOrDefault()?.CommunicationId, arguments.FirstOrDefault()?.Id), "DeviceCommunicationExtensions.cs", 96, "Communication.Extensions");
                    }
                    
                    //remove transactionId from transactionIds list
                    lock (readWriteLockObject)
                    {
                        done = true;
                        transactionIds?.Remove(tId);
                    }

                    // update value of arguments 
                    UpdateArguments(arguments, result, status);
                    
                    // SetResult throws if the task is already completed, so a repeated callback
                    // for the same transaction is ignored rather than raising inside the device
                    // link.
                    if (tcs.Task.IsCompleted == false)
                    {
                        tcs.SetResult(status);
                    }
                }, maxAge, pluginId, forceValidate);

                // if not empty fill transaction-id list
                if (!done)
                    transactionIds?.Add(tId);
            }

            return tcs.Task;
        }

        /// <summary>
        /// Triggers a read operation for a direct device access request.
        /// </summary>
        /// <param name="devCom">IDeviceCommunication instance reference to access the objects capabilities.</param>
        /// <param name="request">Read request. holds read request specific information (data to read, device data object)</param>
        /// <param name="data">Out value which is used to read data from device. The real data is copied into the 
        ///                    parameter and can be accessed directly after the operation has completed.</param>
        /// <returns>Returns the status of the request.</returns>
        public static async Task<RequestStatus> ReadAsync(this IDeviceCommunication devCom, IDirectDeviceAccessRequest request, byte[] data)
        {
            // Only returned if the task below never assigns it; normally the status reported by
            // the callback replaces it.
            RequestStatus ret = RequestStatus.AccessDenied;

            await Task.Run(async () =>
            {
                TaskCompletionSource<RequestStatus> completed = new TaskCompletionSource<RequestStatus>(TaskCreationOptions.RunContinuationsAsynchronously);                

                devCom.ReadAsync(request, (requestData, status) =>
                {
                    if (status == RequestStatus.Success)
                    {
                        // The received bytes are copied into the caller's buffer starting at index
                        // 0. The buffer must be at least as long as the received data or CopyTo
                        // throws, which faults the task. On any other status the buffer is left
                        // unchanged.
                        try
                        {
                            requestData.CopyTo(data, 0);
                        }
                        catch (Exception ex)
                        {
                            completed.TrySetException(ex);
                        }
                    }

                    if (completed.Task.IsCompleted == false)
                    {
                        completed.SetResult(status);
                    }
                });

                // The caller's buffer is filled before this await resumes, because the copy
                // happens before the status is set.
                ret = await completed.Task;
            });
             
            return ret;
        }

        /// <summary>
        /// Triggers a <b>asynchronous</b> write operation. The processing
        /// of the command is done inside of the worker-thread.
        /// </summary>
        /// <param name="devCom">The instance of <see cref="IDeviceCommunication"/>.</param>
        /// <param name="arguments">A list of arguments which should be processed and the expected values which
        /// should be written.</param>
        /// <param name="pluginId">The Plugin owner id.</param>
        /// <param name="transactionIds">A out variable provides all transaction id(s) that have
        ///                      been created for the requested write-operation. The list is getting
        ///                      filled during run-time according to the number of
        ///                      defined transaction id(s). Can be an empty list.</param>
        /// <param name="forceValidate">Force to validate all protocol arguments inside the ProtocolDriverXMLInterface file.</param>
        /// <returns>Returns the status of the request.</returns>
        public static Task<RequestStatus> WriteAsync(this IDeviceCommunication devCom, IEnumerable<IArgument> arguments, string pluginId, IList<Guid> transactionIds = null, bool forceValidate = false)
        {
            // we have to do a direct write to the device
            var logger = devCom.Logger;
            if (!devCom.IsEnabled)
            {
                    // An empty argument list logs an empty id instead of throwing.
                    logger.Debug("Skipped OperationSetValuesByWriteAsync() because DeviceCommunication.IsEnabled is false. " + arguments.FirstOrDefault()?.Id + " ", "DeviceCommunicationExtensions.cs", 118, "Communication.Extensions");
                // No write is sent, and the arguments are not updated.
                return Task.FromResult(RequestStatus.AccessDenied);
            }

            // the task
            TaskCompletionSource<RequestStatus> tcs = new TaskCompletionSource<RequestStatus>(TaskCreationOptions.RunContinuationsAsynchronously);

            // avoid multiple threads accessing the method
            lock (readWriteLockObject)
            {
                // Like the read path, this holds the id returned by WriteAsync, which is added to
                // the list once the call returns.
                Guid tId = Guid.Empty;
                bool done = false;

                // write the argument to device
                tId = devCom.WriteAsync(arguments, (result, status) =>
                {
                    if (status == RequestStatus.AccessDenied)
                    {
                        logger.Debug("DeviceCommunicationExtensions: OnOperationSetValuesByWriteCompleted callback completed with status AccessDenied for Id " + arguments.FirstOrDefault()?.Id, "DeviceCommunicationExtensions.cs", 130, "Communication.Extensions");
                    }
                    
                    //remove transactionId from transactionIds list
                    lock (readWriteLockObject)
                    {
                        done = true;
                        transactionIds?.Remove(tId);
                    }

                    // update value of arguments 
                    UpdateArguments(arguments.ToArray(), result, status);

                    if (tcs.Task.IsCompleted == false)
                    {
                        tcs.SetResult(status);
                    }
                }, pluginId, forceValidate);

                // if not empty fill transaction-id list
                if (!done)
                    transactionIds?.Add(tId);
            }

            return tcs.Task;
        }

        /// <summary>
        /// Triggers a <b>asynchronous</b> write operation for a single device object.
        /// </summary>
        /// <param name="devCom">IDeviceCommunication instance reference to access the objects capabilities.</param>
        /// <param name="objectId">The IDeviceObjectId instance reference contains identification information of a device object.</param>
        /// <param name="data">Some additional data that is passed to the device.</param>
        /// <param name="pluginId">The Plugin owner id.</param>
        /// <param name="transactionIds">Passed on to the write operation.</param>
        /// <param name="forceValidate">Force to validate all protocol arguments inside the ProtocolDriverXMLInterface file.</param>
        /// <returns>Returns the status of the requested write operation.</returns>
        public static async Task<RequestStatus> WriteAsync(this IDeviceCommunication devCom, 
                                                           IDeviceObjectId objectId, 
                                                           byte[] data, 
                                                           string pluginId, 
                                                           IList<Guid> transactionIds = null, 
                                                           bool forceValidate = false)
        {
            // A single object is wrapped in a one-element list so that it goes through the same
            // enabled check, logging and completion handling as a multi-object write.
            List<KeyValuePair<IDeviceObjectId, byte[]>> parameters = new List<KeyValuePair<IDeviceObjectId, byte[]>>
            {
                new KeyValuePair<IDeviceObjectId, byte[]>(objectId, data)
            };

            RequestStatus returnStatus = await WriteAsync(devCom, parameters, pluginId, transactionIds, forceValidate);

            return returnStatus;
        }

        /// <summary>
        /// Triggers a <b> asynchronous</b> write operation. The processing
        /// of the command is done inside of the worker-thread.
        /// </summary>
        /// <param name="devCom">IDeviceCommunication instance reference to access the objects capabilities.</param>
        /// <param name="parameters">Key || Value with all device object id(s) and values to be written to the data access interface.  </param>
        /// <param name="pluginId">The Plugin owner id.</param>
        /// <param name="transactionIds">Not used by this operation.</param>
        /// <param name="forceValidate">Force to validate all protocol arguments inside the ProtocolDriverXMLInterface file.</param>
        /// <returns>Returns the status of the request.</returns>
        public static async Task<RequestStatus> WriteAsync(this IDeviceCommunication devCom, 
                                                           IEnumerable<KeyValuePair<IDeviceObjectId, byte[]>> parameters, 
                                                           string pluginId, 
                                                           IList<Guid> transactionIds = null, 
                                                           bool forceValidate = false)
        {
            var logger = devCom.Logger;
            // AccessDenied is returned when the link is disabled; otherwise it is replaced by the
            // status from the callback.
            RequestStatus returnStatus = RequestStatus.AccessDenied;

            if (!devCom.IsEnabled)
            {
                // One log entry is written per device object, so a large skipped write produces
                // one line for each key.
                foreach (KeyValuePair<IDeviceObjectId, byte[]> obj in parameters)
                {
                    logger.Debug("Skipped WriteAsync() because DeviceCommunication.IsEnabled is false. Device object: " 
                                 + obj.Key.ToString() + ".", 
                                 "DeviceCommunicationExtensions.cs", 224, "Communication.Extensions");
                }
                return returnStatus;
            }

            await Task.Run(async () =>
            {
                TaskCompletionSource<RequestStatus> completedWrite = 
                    new TaskCompletionSource<RequestStatus>(TaskCreationOptions.RunContinuationsAsynchronously);

                devCom.WriteAsync(parameters,
                                  (RequestStatus status) =>
                                  {
                                      if(status == RequestStatus.AccessDenied)
                                      {
                                          // Every object in the request is logged on denial,
                                          // because the callback reports one status for the whole
                                          // batch.
                                          foreach(KeyValuePair<IDeviceObjectId,byte[]> obj in parameters)
                                          {
                                            logger.Debug("DeviceCommunicationExtensions.WriteAsync() AccessDenied to device object: " 
                                                            + obj.Key.ToString(), 
                                                            "DeviceCommunicationExtensions.cs", 240, "Communication.Extensions");
                                          }
                                      }
                                      // The single status covers all objects in the request; there
                                      // is no per-object result here.
                                      completedWrite.TrySetResult(status);
                                  },
                                  pluginId,
                                  forceValidate);

                returnStatus = await completedWrite.Task;
            });

            return returnStatus;
        }

        /// <summary>
        /// Broadcast messages <b> asynchronous</b>.
        /// </summary>
        /// <param name="devCom">IDeviceCommunication instance reference to access the objects capabilities.</param>
        /// <param name="request">A broadcast request that contains the necessary parameters</param>
        /// <returns>Returns the status of the request.</returns>
        public static async Task<RequestStatus> BroadcastAsync(this IDeviceCommunication devCom, BroadcastRequest request)
        {
            var logger = devCom.Logger;
            // Returned unchanged only when the link is disabled and no broadcast is sent.
            RequestStatus ret = RequestStatus.AccessDenied;

            if (!devCom.IsEnabled)
            {
                logger.Debug("Skipped BroadcastAsync() because DeviceCommunication.IsEnabled is false. Type: " 
                             + request.Type.ToString() + ".", 
                             "DeviceCommunicationExtensions.cs", 262, "Communication.Extensions");
                return ret;
            }

            await Task.Run(async () =>
            {
                TaskCompletionSource<RequestStatus> waitForCompleted = new TaskCompletionSource<RequestStatus>(TaskCreationOptions.RunContinuationsAsynchronously);

                // Broadcasts carry no object ids or transaction ids, so the request Type is the
                // only detail that gets logged.
                devCom.BroadcastAsync(request, (RequestStatus st) =>
                {   
                    if(st == RequestStatus.AccessDenied)
                    {
                        logger.Debug("DeviceCommunicationExtensions.BroadcastAsync() AccessDenied to device. Type: " 
                                              + request.Type.ToString(), 
                                              "DeviceCommunicationExtensions.cs", 275, "Communication.Extensions");
                    }

                    // TrySetResult lets a repeated status callback pass without an exception; the
                    // first status wins.
                    waitForCompleted.TrySetResult(st);
                });

                ret = await waitForCompleted.Task;
            });

            return ret;
        }

        /// <summary>
        /// Update the method based on the <b> LocalProtocolArgumentId </b> to map 
        /// between input and output list.
        /// <b> Update parameters are
        /// ''input.DeviceValue'' = output.Value
        /// ''input.Unit''   = output.Unit
        /// ''input.Valid''  = output.Valid </b></summary>
        /// <param name="input"> IEnumerable list of IArgument type </param>
        /// <param name="output"> Collection of ArgumentResult type for mapping with
        /// IEnumaerble list </param>
        /// <param name="status"> Provide a status of the trigger</param>
        private static void UpdateArguments(IEnumerable<IArgument> input, IEnumerable<ArgumentResult> output, RequestStatus status)
        {
            // On any status other than Success no argument is touched, so callers must check the
            // returned status before trusting argument values.
            if (status == RequestStatus.Success)
            {
                foreach (var iEle in output)
                {
                    // Results flagged invalid are skipped, so their arguments keep their previous
                    // DeviceValue, Unit and IsValid.
                    if (iEle.IsValid)
                    {
                        foreach (var arg in input.Where(c => c.CommunicationId == iEle.CommunicationId))
                        {
                            // Every argument sharing the result's CommunicationId is updated, so
                            // duplicates in the input all get the same value. Data.Value is stored
                            // as its string form.
                            arg.DeviceValue = iEle.Data.Value.ToString();

                            // A result without a unit leaves the argument's current Unit unchanged
                            // instead of clearing it.
                            if (iEle.Data.Unit != null)
                            {
                                arg.Unit = iEle.Data.Unit.ToString();
                            }

                            arg.IsValid = iEle.Data.Valid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update the method based on the <b> LocalProtocolArgumentId </b> to map 
        /// between input and output list.
        /// <b> Update parameters are
        /// ''input.DeviceValue'' = input.Value</b></summary>
        /// <param name="input"> Array of IArgument type </param>
        /// <param name="output"> Collection of ArgumentResult type for mapping with
        /// the array </param>
        /// <param name="status"> Provide a status of the trigger</param>
        private static void UpdateArguments(IArgument[] input, IEnumerable<ArgumentResult> output, RequestStatus status)
        {           
            // Same rule as the read overload: nothing is updated unless the whole request
            // succeeded and the individual result is valid.
            if (status == RequestStatus.Success)
            {
                foreach (var iEle in output)
                {
                    if (iEle.IsValid)
                    {
                        foreach (var arg in input.Where(c => c.CommunicationId == iEle.CommunicationId))
                        {
                            // The device returns no value for a write, so the value that was
                            // requested is taken as the value now on the device.
                            arg.DeviceValue = arg.Value;
                        }
                    }
                }
            }
        }
        #endregion method
    }
}
