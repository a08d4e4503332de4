using System;

namespace Hmi.BaseTool.Extend
{
    /// <summary>
    /// 参数检查辅助工具
    /// </summary>
    public static class ArgExceptionUtility
    {
        /// <summary>
        /// Throws ArgumentNullException when value is null.
        /// </summary>
        public static void ThrowIfNull(object value, string paramName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(paramName);
            }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when value lies outside min..max (both included).
        /// </summary>
        public static void ThrowIfOutOfRange<T>(T value, T min, T max, string paramName) where T : IComparable<T>
        {
            if (value.CompareTo(min) < 0 || value.CompareTo(max) > 0)
            {
                throw new ArgumentOutOfRangeException(paramName, value, $"{paramName} must lie between {min} and {max}.");
            }
        }
    }
}
