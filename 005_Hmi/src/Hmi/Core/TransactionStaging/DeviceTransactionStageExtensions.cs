/*
 * Extension methods on IStage that wrap an async delegate in a transaction object and hand it to
 * the stage. Each method builds a ValueTransaction, ArgumentTransaction or DefaultTransaction from
 * the id, the delegate and any extra values, then awaits stage.Add. Success yields a result whose
 * flag is false; an OperationCanceledException is logged through Trace and turned into a result
 * whose flag is true. Generic overloads also carry the T returned by stage.Add.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace HMI.Core.TransactionStaging
{
    public static class DeviceTransactionStageExtensions
    {
        /// <summary>
        /// The T inside the result is whatever stage.Add returns for the transaction. The K values
        /// go to the transaction unchanged, so T and K may differ, e.g. T = bool with K = int.
        /// </summary>
        public static async Task<StageResult<T>> AddValueTransaction<T, K>(this IStage stage, string id,Func<Task<T>> action,K initialValue, K currentValue)
        {
            try
            {
                var t = new ValueTransaction<T,K>(id, action, initialValue, currentValue);
                // stage.Add is awaited inside the try, so a cancellation raised while the stage
                // runs or queues the transaction is caught below.
                return new StageResult<T> (false, await stage.Add(t));
            }
            catch (OperationCanceledException ex)
            {
                // Only OperationCanceledException is handled. Any other exception from building or
                // adding the transaction reaches the caller.
                Trace.TraceError(typeof(DeviceTransactionStageExtensions).Name + " AddValueTransaction OperationCanceledException: " + ex.Message);
                // A cancelled result is built without a value, so callers should check the flag
                // before reading one.
                return new StageResult<T> (true);
            }
        }

        /// <summary>
        /// Overload for delegates that return no value, so the result holds only the flag.
        /// </summary>
        public static async Task<StageResult> AddValueTransaction<K>(
            this IStage stage, string id, Func<Task> action, K initialValue, K currentValue)
        {
            try
            {
                var t = new ValueTransaction<K>(id, action, initialValue, currentValue);
                await stage.Add(t);
                return new StageResult(false);
            }
            catch (OperationCanceledException ex)
            {
                Trace.TraceError(typeof(DeviceTransactionStageExtensions).Name + " AddCommandTransaction OperationCanceledException: " + ex.Message);
                return new StageResult(true);
            }
        }

        /// <summary>
        /// Same flow as the value overload, but the initial and current values are strings and the
        /// IArgument goes into the transaction too.
        /// </summary>
        public static async Task<StageResult<T>> AddArgumentTransaction<T>(this IStage stage, string id, Func<Task<T>> action,
           string initialValue, string currentValue, IArgument arg)
        {
            try
            {
                var t = new ArgumentTransaction<T>(id, action, initialValue, currentValue, arg);
                return new StageResult<T>(false, await stage.Add(t));
            }
            catch (OperationCanceledException ex)
            {
                Trace.TraceError(typeof(DeviceTransactionStageExtensions).Name + " AddArgumentTransaction OperationCanceledException: " + ex.Message);
                return new StageResult<T>(true);
            }
        }

        public static async Task<StageResult> AddArgumentTransaction(
            this IStage stage, string id, Func<Task> action, string initialValue, string currentValue, IArgument arg)
        {
            try
            {
                var t = new ArgumentTransaction(id, action, initialValue, currentValue, arg);
                await stage.Add(t);
                return new StageResult(false);
            }
            catch (OperationCanceledException ex)
            {
                Trace.TraceError(typeof(DeviceTransactionStageExtensions).Name + "AddArgumentTransaction OperationCanceledException: " + ex.Message);
                return new StageResult(true);
            }
        }

        /// <summary>
        /// Default transactions take only the id and the delegate, with no initial or current
        /// value.
        /// </summary>
        public static async Task<StageResult<T>> AddDefaultTransaction<T>(this IStage stage, string id,
            Func<Task<T>> action)
        {
            try
            {
                var t = new DefaultTransaction<T>(id, action);
                return new StageResult<T>(false, await stage.Add(t));
            }
            catch (OperationCanceledException ex)
            {
                Trace.TraceError(typeof(DeviceTransactionStageExtensions).Name + " AddDefaultTransaction OperationCanceledException: " + ex.Message);
                return new StageResult<T> (true);
            }
        }

        /// <summary>
        /// Untyped default overload that returns only the flag.
        /// </summary>
        public static async Task<StageResult> AddDefaultTransaction(this IStage stage, string id, Func<Task> action)
        {
            try
            {
                var t = new DefaultTransaction(id, action);
                await stage.Add(t);
                return new StageResult(false);
            }
            catch (OperationCanceledException ex)
            {
                Trace.TraceError(typeof(DeviceTransactionStageExtensions).Name + " AddDefaultTransaction OperationCanceledException: " + ex.Message);
                return new StageResult(true);
            }
        }
    }
}
