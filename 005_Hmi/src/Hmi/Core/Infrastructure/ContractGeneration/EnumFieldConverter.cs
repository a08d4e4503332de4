/*
 * Keeps one string-to-T parse delegate per type T in a generic static field; Default fills this in
 * for string, byte, short, int, double, float, decimal and bool.
 */
using System;
using System.Globalization;

namespace HMI.Core.Infrastructure.ContractGeneration
{
    public class EnumFieldConverter<T>
    {
        /// <summary>
        /// Stays null for any T that Default does not cover, until other code assigns it.
        /// </summary>
        public static EnumFieldConverter.EnumFieldConverterFunction<T> Convert;
    }

    public class EnumFieldConverter
    {
        public delegate T EnumFieldConverterFunction<out T>(string value);

        public static void Default()
        {
            EnumFieldConverter<string>.Convert = v => v;
            // Numeric parsers use the invariant culture, so "1.5" becomes 1.5 as a double under
            // any current culture, while int.Parse on "1.5" throws FormatException.
            EnumFieldConverter<byte>.Convert = s => byte.Parse(s, CultureInfo.InvariantCulture);
            EnumFieldConverter<short>.Convert = s => short.Parse(s, CultureInfo.InvariantCulture);
            EnumFieldConverter<int>.Convert = s => int.Parse(s, CultureInfo.InvariantCulture);
            EnumFieldConverter<double>.Convert = s => double.Parse(s, CultureInfo.InvariantCulture);
            EnumFieldConverter<float>.Convert = s => float.Parse(s, CultureInfo.InvariantCulture);
            EnumFieldConverter<decimal>.Convert = s => decimal.Parse(s, CultureInfo.InvariantCulture);
            EnumFieldConverter<bool>.Convert = bool.Parse;
        }
    }
}
