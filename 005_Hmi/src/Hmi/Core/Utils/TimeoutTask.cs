using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace HMI.Core.Utils
{
    /// <summary>
    /// Races a task against a delay and returns a fallback value if the delay finishes first.
    /// </summary>
    public class TimeoutTask
    {
        private const int timeoutDefaultVal = 3000;

        /// <summary>
        /// Exec timeout process on the task.
        /// </summary>
        /// <typeparam name="T">Returned TIMEOUT type</typeparam>
        /// <param name="tsk">Input task(RESTReq..)</param>
        /// <param name="failResult">Failed return</param>
        /// <param name="timeout">Input timeout in milliseconds</param>
        /// <returns>The successful result or fail result after the timeout.</returns>
        public static async Task<T> Run<T>(Task<T> tsk, T failResult, int timeout = timeoutDefaultVal)
        {
            var timeoutTask = Task.Delay(timeout);
            T result;

            try
            {
                // The input task is not cancelled on timeout; it keeps running and its result is
                // discarded.
                var firstTask = await Task.WhenAny(tsk, timeoutTask);
                // tsk is only awaited after it has completed, so it does not block; a faulted
                // tsk rethrows its exception here.
                result = firstTask == timeoutTask ? failResult : await tsk;
            }
            catch (TaskCanceledException e)
            {
                // Only cancellation falls back to failResult; other exceptions propagate to the
                // caller.
                Trace.TraceError(typeof(TimeoutTask).Name + e.Message);
                result = failResult;
            }

            return result;
        }
    }
}
