using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
#if !mm1
namespace HMI.Core.Utils
{
    public class PeriodicTask
    {
        public static async Task Run(Action<TimeSpan> action, TimeSpan period, CancellationToken cancellationToken)
        {
            var elapsed = TimeSpan.FromSeconds(0);

            while (!cancellationToken.IsCancellationRequested)
            {
                try
                {
                    await Task.Delay(period, cancellationToken);
                }
                catch (TaskCanceledException tce)
                {
                    Trace.TraceError(nameof(PeriodicTask) + ": " + tce.Message);
                }

                if (!cancellationToken.IsCancellationRequested)
                {
                    elapsed = elapsed.Add(period);
                    action(elapsed);
                }
            }
        }

        public static async Task Run(Func<Task> action, TimeSpan period, CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                try
                {
                    await Task.Delay(period, cancellationToken);
                }
                catch (TaskCanceledException tce)
                {
                    Trace.TraceError(nameof(PeriodicTask) + ": " + tce.Message);
                }

                if (!cancellationToken.IsCancellationRequested)
                {
                    await action();
                }
            }
        }

        public static async Task Run(Func<CancellationToken, Task> action, TimeSpan period, CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                try
                {
                    await Task.Delay(period, cancellationToken);
                }
                catch (TaskCanceledException tce)
                {
                    Trace.TraceError(nameof(PeriodicTask) + ": " + tce.Message);
                }

                if (!cancellationToken.IsCancellationRequested)
                {
                    await action(cancellationToken);
                }
            }
        }

        public static async Task RunOnce(Func<Task> action, TimeSpan period, CancellationToken cancellationToken)
        {
            await Task.Delay(period, cancellationToken);

            if (!cancellationToken.IsCancellationRequested)
            {
                await action();
            }
        }
    }
}
#endif
