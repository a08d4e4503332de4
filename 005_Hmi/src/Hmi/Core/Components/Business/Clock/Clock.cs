using System;
using System.Threading;
using HMI.Core.Infrastructure.Interfaces.StateMachine.Clock;

namespace HMI.Core.Components.Business.Clock
{
    /// <summary>
    /// A very simple IClock implementation, registers a timer on it's thread pool
    /// and the client can subscribe to events triggered based on the timer 
    /// 
    /// Warning, this Clock implementation runs on a separate thread; the events published by 
    /// it are sent on the same thread, so if they are related to UI operations they need to 
    /// be dispatched via web dispatcher.
    /// </summary>
    public class Clock : IClock, IDisposable
    {
        /// <summary>
        /// Raised on a thread-pool thread by System.Threading.Timer, not on the thread that called
        /// Start.
        /// </summary>
        public event EventHandler OnTimeElapsed;

        public IClockConfig Config { get; private set; }

        private Timer timer;

        /// <summary>
        /// Constructs an instance of this class
        /// </summary>
        /// <param name="config">Clock configuration</param>
        public Clock(IClockConfig config)
        {
            Config = config;
        }

        private void OnCountCompleted(object state)
        {
            OnTimeElapsed?.Invoke(this, new EventArgs());
        }

        public void Start()
        {
            if (Config == null)
                return;

            // Period -1 makes the timer one-shot: it fires once after CycleRestartMs and must be
            // started again for each further tick.
            if (timer == null)
                timer = new Timer(OnCountCompleted, null, Config.CycleRestartMs, -1);
            else
            {
                Stop();
                // Re-arming restarts the countdown from now, e.g. Start at 0 ms and again at 300
                // ms with 1000 ms configured fires at 1300 ms.
                timer.Change(Config.CycleRestartMs, -1);
            }
        }

        public void Stop()
        {
            if (timer == null)
                return;

            // Do not fire timer callback anymore by requesting a negative interval
            timer.Change(-1, -1);
        }

        /// <summary>
        /// A callback already queued can still run after Dispose.
        /// </summary>
        public void Dispose()
        {
            timer?.Dispose();
        }
    }

    /// <summary>
    /// A very simple IClockConfig implementation
    /// </summary>
    public class ClockConfig : IClockConfig
    {
        public ClockConfig(int cycleRestartMs)
        {
            CycleRestartMs = cycleRestartMs;
        }

        public int CycleRestartMs { get; private set; }
    }
}
