using System;

namespace Hmi.Core
{
    /// <summary>
    /// The time the compiles of this session took together.
    /// </summary>
    public class CompileTime
    {
        public static CompileTime Instance { get; } = new CompileTime();

        public TimeSpan Total { get; private set; }

        /// <summary>
        /// Adds one compile's time and returns that time, to be shown.
        /// </summary>
        public TimeSpan GetTotalTime(TimeSpan span)
        {
            Total += span;
            return span;
        }
    }
}
