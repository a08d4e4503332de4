using HMI.Core.Infrastructure.Interfaces;

namespace HMI.Core
{
    /// <summary>
    /// A helper class as the string to number convert has internal state, so it's instantiating it for every thread or every method call is unreasonable from the performance point of view.<br />
    /// This class should be initialized on application level.
    /// </summary>
    public class StringToNumberConverterHelper
    {
        /// <summary>
        /// Null until Initialize is called. Every method below dereferences it, so a call made
        /// before initialization throws NullReferenceException.
        /// </summary>
        public static IStringToNumberConverter converter;

        /// <summary>
        /// Initializes the correct string to number converter.
        /// </summary>
        public static void Initialize(IStringToNumberConverter converterService)
        {
            // Not null-checked. Replacing the converter affects every later call in the process.
            converter = converterService;
        }

        /// <summary>
        /// All methods pass their arguments through unchanged. Parsing, truncation and error
        /// behaviour belong to the installed converter.
        /// </summary>
        public static double StringToDoubleIgnoreCulture(string d)
        {
            return converter.StringToDoubleIgnoreCulture(d);
        }

        public static float StringToFloatIgnoreCulture(string d)
        {
            return converter.StringToFloatIgnoreCulture(d);
        }

        public static string CurrentCultureNumberToInvariantNumber(string value)
        {
            return converter.CurrentCultureNumberToInvariantNumber(value);
        }

        public static int StringToIntIgnoreCulture(string d)
        {
            return converter.StringToIntIgnoreCulture(d);
        }

        public static ushort StringToUInt16IgnoreCulture(string d)
        {
            return converter.StringToUInt16IgnoreCulture(d);
        }

        public static double StringToTruncateDoubleIgnoreCulture(string d, int decimalCount)
        {
            return converter.StringToTruncateDoubleIgnoreCulture(d, decimalCount);
        }

        public static byte StringToByteIgnoreCulture(string d)
        {
            return converter.StringToByteIgnoreCulture(d);
        }

        public static double TruncateDouble(double d, int decimalCount)
        {
            return converter.TruncateDouble(d, decimalCount);
        }

        public static string InvariantNumberToCurrentCultureNumber(string value)
        {
            return converter.InvariantNumberToCurrentCultureNumber(value);
        }
    }
}
