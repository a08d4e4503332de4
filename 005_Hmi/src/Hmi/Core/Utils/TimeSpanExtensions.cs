/*
 * Multiplies a TimeSpan by a double through its total milliseconds and clamps the product to the
 * TimeSpan range. Divide reuses Multiply with the reciprocal of the divisor.
 */
using System;

namespace HMI.Core.Utils
{
    public static class TimeSpanExtensions
    {
        public static TimeSpan Multiply(this TimeSpan timeSpan, double factor)
        {
            var result = timeSpan.TotalMilliseconds * factor;

            if (result > TimeSpan.MaxValue.TotalMilliseconds)
            {
                result = TimeSpan.MaxValue.TotalMilliseconds;
            }
            else
            if (result < TimeSpan.MinValue.TotalMilliseconds)
            {
                result = TimeSpan.MinValue.TotalMilliseconds;
            }

            return TimeSpan.FromMilliseconds(result);
        }

        public static TimeSpan Divide(this TimeSpan timeSpan, double factor)
        {
            // A zero divisor leaves the span unchanged. Otherwise dividing 2 s by 4 multiplies by
            // 0.25, giving 500 ms.
            return timeSpan.Multiply(factor != 0 ? 1 / (factor) : 1);
        }
    }
}
