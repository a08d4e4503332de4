using System.Text.RegularExpressions;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Patterns that input boxes check their text against.
    /// </summary>
    public static class RegexValidator
    {
        /// <summary>A dotted IPv4 address, each part 0 to 255.</summary>
        public static readonly Regex IPv4 = new Regex(@"^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)$");
    }
}
