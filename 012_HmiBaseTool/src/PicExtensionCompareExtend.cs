using System;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Compares file extensions without regard to letter case.
    /// </summary>
    public static class PicExtensionCompareExtend
    {
        public static bool ExtEqual(this string extension, string other)
        {
            return string.Equals(extension, other, StringComparison.OrdinalIgnoreCase);
        }
    }
}
