using HMI.Base.Communication;
using HMI.Core.Plugins;
using HMI.Core.Utils;
using LogLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace HMI.Core.DeviceAccess
{
    public static class DeviceCommunicationExtensions
    {
        public static async Task<RequestStatus> ReadAsync(this IDeviceCommunication devCom, IDirectDeviceAccessRequest request, byte[] data)
        {
            RequestStatus retVal = RequestStatus.Serverstate;
            await Task.Run(async () =>
            {
                // RunContinuationsAsynchronously keeps the awaiting code from running inline on
                // the thread that invokes the device callback.
                var tcs = new TaskCompletionSource<RequestStatus>(TaskCreationOptions.RunContinuationsAsynchronously);
                devCom.ReadAsync(request, (d, status) =>
                {
                    // Bytes are copied only on success, and data must be at least as long as the
                    // returned array or CopyTo throws, which faults the returned task.
                    try
                    {
                        if (status == RequestStatus.Success)
                            d.CopyTo(data, 0);
                    }
                    catch (Exception ex)
                    {
                        tcs.TrySetException(ex);
                    }
                    // Without this guard, a callback invoked a second time would make SetResult
                    // throw InvalidOperationException. The first status wins.
                    if (!tcs.Task.IsCompleted)
                        tcs.SetResult(status);
                });
                retVal = await tcs.Task;
            });
            return retVal;
        }

        /// <summary>
        /// Requests to read all devices of the device communication instance that have the specified plugin id.
        /// </summary>
        /// <param name="devCom">Device communication proxy instance</param>
        /// <param name="pluginId">Plugin identifier module tag</param>
        /// <returns>A task that returns RequestStatus when read request completed</returns>
        public static Task<RequestStatus> ReadAllAsync(this IDeviceCommunication devCom, string pluginId)
        {
            var log = devCom.Logger;
            if (!devCom.IsEnabled)
            {
                log.Debug(TextResourceLoader.GetText("textDeviceCommunicationDisabled", "en", out _));
                return Task.FromResult(RequestStatus.Serverstate);
            }
            // This completion source is completed only from the callback, so the returned task
            // stays pending until the device answers.
            var tcs = new TaskCompletionSource<RequestStatus>(TaskCreationOptions.RunContinuationsAsynchronously);
            // use myLock to prevent different threads reading on the same device at the same time
            lock (_myLock)
            {
                // The false argument is passed straight to the device communication.
                devCom.ReadAllAsync((result) =>
                {
                    if (result == RequestStatus.Serverstate)
                    {
                        log.Debug(TextResourceLoader.GetText("textReadAllSuccessful", "en", out _));
                    }
                    if (!tcs.Task.IsCompleted)
                        tcs.SetResult(result);
                }, pluginId, false);
            }
            // return task and void lock context
            return tcs.Task;
        }

        /// <summary>
        /// Requests to read the specified arguments from device communication.
        /// </summary>
        /// <param name="devCom">Device communication proxy instance</param>
        /// <param name="arguments">Enumeration argument values</param>
        /// <param name="maxAge">Maximum age to return cached data</param>
        /// <param name="pluginId">Plugin identifier module tag</param>
        /// <param name="transactionIds">Request transaction identifier list</param>
        /// <param name="forceValidate">Force to validate data on Retrieve</param>
        /// <returns>A task that returns RequestStatus when read request completed</returns>
        public static Task<RequestStatus> ReadAsync(this IDeviceCommunication devCom, IEnumerable<IArgument> arguments, int maxAge, string pluginId, IList<Guid> transactionIds = null, bool forceValidate = false)
        {
            var log = devCom.Logger;
            // The enabled check comes first, so a disabled instance returns Serverstate even for
            // null or empty arguments, and the device is never called.
            if (!devCom.IsEnabled)
            {
                // Only the first argument's id is logged, as a hint to which request was dropped.
                log.Debug(TextResourceLoader.GetText("textDeviceCommunicationDisabled", "en", out _)+arguments?.FirstOrDefault()?.Id+TextResourceLoader.GetText("textAfter", "en", out _));
                return Task.FromResult(RequestStatus.Serverstate);
            }
            // Null or empty arguments return Invalid without issuing a request or touching
            // transactionIds.
            if (arguments == null || !arguments.Any())
            {
                log.Debug(TextResourceLoader.GetText("textArgumentsNullPluginID","en",out _));
                return Task.FromResult(RequestStatus.Invalid);
            }
            var tcs = new TaskCompletionSource<RequestStatus>(TaskCreationOptions.RunContinuationsAsynchronously);
            // use myLock to prevent different threads reading on the same device at the same time
            lock (_myLock)
            {
                // create local transaction
                var transactionId = Guid.Empty;
                var completed = false;
                log.Debug(TextResourceLoader.GetText("textReadingPluginId", "en", out _)+arguments?.FirstOrDefault()?.CommunicationId+TextResourceLoader.GetText("textandArgumentIdBefore", "en", out _)+ arguments?.FirstOrDefault()?.Id);
                // The callback removes the id that this call returns, so an id put into
                // transactionIds below is taken out again when the request completes.
                transactionId = devCom.ReadAsync(arguments, (completedArguments, result) =>
                {
                    if (result == RequestStatus.Serverstate)
                    {
                        log.Debug(TextResourceLoader.GetText("textDeviceCommunicationDisabled", "en", out _) + arguments?.FirstOrDefault()?.CommunicationId + TextResourceLoader.GetText("textandArgumentIdBefore", "en", out _) + arguments?.FirstOrDefault()?.Id);
                    }
                    else
                    {
                        log.Debug(string.Format(TextResourceLoader.GetText("textDeviceCommunication", "en", out _), result, arguments?.FirstOrDefault()?.CommunicationId, arguments?.FirstOrDefault()?.Id));
                    }
                    // remove transaction id from the list of active transactions (if exists)
                    lock (_myLock)
                    {
                        completed = true;
                        transactionIds?.Remove(transactionId);
                    }
                    // HACK: look, lets pretend arguments are in a dictionary. we need to analyze the individual
                    // argument results and forward to the arguments passed in so they are correct again.
                    arguments.WriteArgumentResults(completedArguments);
                    if (!tcs.Task.IsCompleted)
                        tcs.SetResult(result);
                }, maxAge, pluginId, forceValidate);
                // add transaction id to the list of active transactions (if exists)
                if (!completed)
                    transactionIds?.Add(transactionId);
            }
            // return task and void lock context
            return tcs.Task;
        }

        /// <summary>
        /// Requests to write the specified arguments to device communication.
        /// </summary>
        /// <param name="devCom">Device communication proxy instance</param>
        /// <param name="arguments">Enumeration argument values</param>
        /// <param name="pluginId">Plugin identifier module tag</param>
        /// <param name="transactionIds">Request transaction identifier list</param>
        /// <param name="forceValidate">Force to validate data depending on DataType</param>
        /// <returns>A task that returns RequestStatus when write request completed</returns>
        public static Task<RequestStatus> WriteAsync(this IDeviceCommunication devCom, IEnumerable<IArgument> arguments, string pluginId, IList<Guid> transactionIds = null, bool forceValidate = false)
        {
            var log = devCom.Logger;
            // Same order as the read: disabled gives Serverstate before empty arguments give
            // Invalid.
            if (!devCom.IsEnabled)
            {
                log.Debug(TextResourceLoader.GetText("textDeviceCommunicationDisabled", "en", out _)+arguments?.FirstOrDefault()?.Id+TextResourceLoader.GetText("textAfter", "en", out _));
                return Task.FromResult(RequestStatus.Serverstate);
            }
            if (arguments == null || !arguments.Any())
            {
                log.Debug(TextResourceLoader.GetText("textArgumentsNullPluginID","en",out _));
                return Task.FromResult(RequestStatus.Invalid);
            }
            var tcs = new TaskCompletionSource<RequestStatus>(TaskCreationOptions.RunContinuationsAsynchronously);
            // use myLock to prevent different threads writng on the same device at the same time
            lock (_myLock)
            {
                // create local transaction
                var transactionId = Guid.Empty;
                var completed = false;
                transactionId = devCom.WriteAsync(arguments, (completedArguments, result) =>
                {
                    if (result == RequestStatus.Serverstate)
                    {
                        log.Debug(TextResourceLoader.GetText("textDeviceCommunicationDisabled", "en", out _) + arguments?.FirstOrDefault()?.Id);
                    }
                    // remove transaction id from the list of active transactions (if exists)
                    lock (_myLock)
                    {
                        completed = true;
                        transactionIds?.Remove(transactionId);
                    }
                    // HACK: look, lets pretend arguments are in a dictionary. we need to analyze the individual
                    // argument results and forward to the arguments passed in so they are correct again.
                    arguments.ToArray().WriteArgumentResults(completedArguments);
                    if (!tcs.Task.IsCompleted)
                        tcs.SetResult(result);
                }, pluginId, forceValidate);
                // add transaction id to the list of active transactions (if exists)
                if (!completed)
                    transactionIds?.Add(transactionId);
            }
            // return task and void lock context
            return tcs.Task;
        }

        /// <summary>
        /// Read data from a data provider asynchronously.
        /// </summary>
        /// <param name="devCom">Device communication proxy instance</param>
        /// <param name="objectId">Device object identifier</param>
        /// <param name="data">The byte array passed with the request</param>
        /// <param name="maxAge">Maximum age in milliseconds of the returned data. (-1 for unspecified)</param>
        /// <param name="pluginId">Plugin identifier module tag</param>
        /// <param name="forceValidate">Force to validate data on Retrieve</param>
        /// <returns>Tuple item 1: RequestStatus and item2: completed byte array</returns>
        public static async Task<Tuple<RequestStatus, byte[]>> ReadAsync(this IDeviceCommunication devCom,
            IDeviceObject objectId, byte[] data = null, int maxAge =-1,string pluginId = null,
            IList<Guid> transactionIds = null, bool forceValidate = false)
        {
            // When communication is disabled this default is returned as is: Serverstate with an
            // empty array, never null.
            Tuple<RequestStatus, byte[]> retVal = new Tuple<RequestStatus, byte[]>(RequestStatus.Serverstate, new byte[0]);
            if (!devCom.IsEnabled)
            {
                devCom.Logger.Debug(TextResourceLoader.GetText("textDeviceCommunicationDisabled", "en", out _) + objectId.ToString() + TextResourceLoader.GetText("textAfter", "en", out _));
                return retVal;
            }
            // The request is issued from a thread-pool thread, and the caller awaits the
            // callback's result through the completion source.
            retVal = await Task.Run<Tuple<RequestStatus, byte[]>>(async () =>
            {
                TaskCompletionSource<Tuple<RequestStatus, byte[]>> tcs =
                    new TaskCompletionSource<Tuple<RequestStatus, byte[]>>(TaskCreationOptions.RunContinuationsAsynchronously);
                devCom.ReadAsync(objectId, (d, status) =>
                {
                    switch (status)
                    {
                        case RequestStatus.Error:
                            devCom.Logger.Debug(TextResourceLoader.GetText("TextDeviceCommunicationReadingValidation","en",out _) + objectId.ToString());
                            break;
                        case RequestStatus.Invalid:
                            devCom.Logger.Debug(TextResourceLoader.GetText("TextDeviceCommunicationInvalid","en",out _) + objectId.ToString());
                            break;
                        case RequestStatus.Serverstate:
                            devCom.Logger.Debug(TextResourceLoader.GetText("TextDeviceCommunicationEmptyResult","en",out _) + objectId.ToString());
                            break;
                        default:
                            break;
                    }
                    // The array is returned exactly as the callback supplied it, and the status is
                    // returned whatever it is; the switch above only logs. TrySetResult ignores
                    // any later callback.
                    tcs.TrySetResult(new Tuple<RequestStatus, byte[]>(status, d));
                },data,maxAge,pluginId,forceValidate);
                return await tcs.Task;
            });
            return retVal;
        }

        /// <summary>
        /// Write data to a data provider asynchronously.
        /// </summary>
        /// <param name="devCom">Device communication proxy instance</param>
        /// <param name="objectId">Device object identifier</param>
        /// <param name="data">The byte array to write</param>
        /// <param name="pluginId">Plugin identifier module tag</param>
        /// <param name="forceValidate">Force to validate data depending on DataType</param>
        public static async Task<RequestStatus> WriteAsync(this IDeviceCommunication devCom, IDeviceObject objectId, byte[] data, string pluginId, IList<Guid> transactionIds = null, bool forceValidate = false)
        {
            // The single object is wrapped in a one-item list so the multi-object overload does
            // the work, with no request parameters.
            var dos = new List<KeyValuePair<IDeviceObject, byte[]>>();
            dos.Add(new KeyValuePair<IDeviceObject, byte[]>(objectId, data));
            RequestStatus res = await devCom.WriteAsync(dos, pluginId, Enumerable.Empty<IArgument>(), transactionIds, forceValidate);
            return res;
        }

        /// <summary>
        /// Write data to multiple data provider objects, which are part of the same data provider instance asynchronously.
        /// </summary>
        /// <param name="devCom">Device communication proxy instance</param>
        /// <param name="deviceObjects">Enumeration of device objects including their data</param>
        /// <param name="pluginId">Plugin identifier module tag</param>
        /// <param name="parameters">Enumeration of argument values for request parameters (e.g. PluginID, ProfileID)</param>
        /// <param name="transactionIds">Transaction identifier list</param>
        /// <param name="forceValidate">Force to validate data on Retrieve</param>
        /// <returns>RequestStatus</returns>
        public static async Task<RequestStatus> WriteAsync(this IDeviceCommunication devCom,
            IEnumerable<KeyValuePair<IDeviceObject, byte[]>> deviceObjects, string pluginId,
            IEnumerable<IArgument> parameters=null, IList<Guid> transactionIds = null, bool forceValidate = false)
        {
            RequestStatus retVal = RequestStatus.Serverstate;
            if (!devCom.IsEnabled)
            {
                // deviceObjects is enumerated here and again in the callback, so a lazy sequence
                // is evaluated more than once.
                foreach (var devObj in deviceObjects)
                {
                    devCom.Logger.Debug(string.Format(TextResourceLoader.GetText("TextNothingWritten","en",out _),devObj.Key));
                }
                return retVal;
            }
            retVal = await Task.Run<RequestStatus>(async () =>
            {
                var tcs = new TaskCompletionSource<RequestStatus>(TaskCreationOptions.RunContinuationsAsynchronously);
                devCom.WriteAsync(deviceObjects, parameters, (status) =>
                {
                    // A Serverstate status logs every object as not written, the same message used
                    // when communication is disabled.
                    if (status == RequestStatus.Serverstate)
                    {
                        foreach (var devObj in deviceObjects)
                        {
                            devCom.Logger.Debug(string.Format(TextResourceLoader.GetText("TextNothingWritten","en",out _),devObj.Key));
                        }
                    }
                    // TrySetResult keeps a repeated callback from throwing; only the first status
                    // is returned.
                    tcs.TrySetResult(status);
                }, pluginId, forceValidate);
                return await tcs.Task;
            });
            return retVal;
        }

        /// <summary>
        /// Broadcast specified communication request
        /// </summary>
        /// <param name="devCom">Device communication proxy instance</param>
        /// <param name="request">Specified communication request</param>
        public static async Task<RequestStatus> BroadcastAsync(this IDeviceCommunication devCom, BroadcastRequest request)
        {
            RequestStatus retVal = RequestStatus.Serverstate;
            // A disabled instance logs the broadcast type and returns Serverstate without sending
            // anything.
            if (!devCom.IsEnabled)
            {
                devCom.Logger.Debug(TextResourceLoader.GetText("textPerformBroadcast", "en", out _) + request.Type.ToString() + TextResourceLoader.GetText("textWithWaitTillComplete", "en", out _));
                return retVal;
            }
            await Task.Run(async () =>
            {
                var tcs = new TaskCompletionSource<RequestStatus>(TaskCreationOptions.RunContinuationsAsynchronously);
                devCom.BroadcastAsync(request, status =>
                {
                    if(status == RequestStatus.Serverstate)
                    {
                        // A Serverstate status from the broadcast is logged with the broadcast
                        // type before it is returned.
                        devCom.Logger.Debug(TextResourceLoader.GetText("textBroadcastTimeout","en",out _) + request.Type.ToString());
                    }
                    tcs.TrySetResult(status);
                });
               // retVal is set inside the Task.Run delegate, which is awaited before returning, so
               // the returned value is the callback's status.
               retVal= await tcs.Task;
            });
            return retVal;
        }

        /// <summary>
        /// Write specified values if there isn't an error(invalid).
        /// </summary>
        private static void WriteArgumentResults(this IEnumerable<IArgument> args, IEnumerable<ArgumentResult> argResults)
        {
            // A null result set leaves the arguments untouched, but an empty set does the same by
            // simply not looping.
            if (argResults == null)
            {
                return;
            }
            foreach (var argResult in argResults)
            {
                // Every argument with the same CommunicationId receives the same result, so
                // duplicates are all updated. Results without a matching argument are ignored.
                // Where is lazy and runs over args once per result.
                var filteredArgs = args.Where(v => v.CommunicationId == argResult.CommunicationId);
                foreach (var arg in filteredArgs)
                {
                    // The response code is stored even for invalid results, while the values below
                    // change only when the result is valid. An invalid result therefore keeps the
                    // previous DeviceValue alongside the new response code.
                    arg.ResponseCodeInfo = new ResponseCodeInfo(argResult);
                    if (argResult.IsValid)
                    {
                        arg.DeviceValue = argResult.Data.Value.ToString();
                        // A null unit leaves the argument's previous Unit in place rather than
                        // clearing it.
                        if (argResult.Data.Unit != null)
                            arg.Unit = argResult.Data.Unit.ToString();
                        arg.IsValid = argResult.Data.Valid;
                    }
                }
            }
        }

        /// <summary>
        /// Write specified values if there isn't an error(invalid).
        /// </summary>
        private static void WriteArgumentResults(this IArgument[] args, IEnumerable<ArgumentResult> argResults)
        {
            if (argResults == null)
            {
                return;
            }
            foreach (var argResult in argResults)
            {
                var filteredArgs = args.Where(argument => argument.CommunicationId == argResult.CommunicationId);
                foreach (var arg in filteredArgs)
                {
                    arg.ResponseCodeInfo = new ResponseCodeInfo(argResult);
                    if (argResult.IsValid)
                    {
                        // Valid results mirror the written Value into DeviceValue. Invalid ones
                        // leave DeviceValue as it was.
                        arg.DeviceValue = arg.Value;
                    }
                }
            }
        }

        /// <summary>
        /// One static lock is shared by every device communication instance and by the
        /// ReadAllAsync, ReadAsync and WriteAsync helpers that take it. It covers issuing the
        /// request and the removal of completed transaction ids; the rest of each callback runs outside it.
        /// </summary>
        static object _myLock = new object();
    }
}
