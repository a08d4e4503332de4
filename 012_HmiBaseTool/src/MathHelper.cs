using System;
using System.Globalization;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Numbers as the editor's number boxes show and read them (invariant culture, no exponent).
    /// </summary>
    public static class MathHelper
    {
        /// <summary>
        /// The value with the given decimals (rounded), or with as many as it needs when none are
        /// given; never in exponent form.
        /// </summary>
        public static string ToDoubleString(double value, int decimals = -1)
        {
            if (decimals >= 0) return value.ToString("F" + decimals, CultureInfo.InvariantCulture);
            return ((decimal)value).ToString(CultureInfo.InvariantCulture);
        }

        public static double ConvertoDouble(string text)
        {
            return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Rounds to the given decimals, held within the 0..15 that Math.Round takes.
        /// </summary>
        public static double RoundSafe(double value, int decimals)
        {
            return Math.Round(value, Math.Max(0, Math.Min(15, decimals)));
        }
    }
}
