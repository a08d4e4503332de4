/*
 * Keeps registries of conversion and equality delegates with one slot per closed generic type, so
 * EnumFieldConverter<int> and EnumFieldConverter<string> hold separate functions. Every setter is
 * write-once: the first non-null value sticks, and any later assignment is silently ignored.
 */
namespace HMI.Core.ContractGeneration
{
    public class EnumFieldConverter<T>
    {
        private static EnumFieldConverter.EnumFieldConverterFunction<T> ConvertFunction;

        public static EnumFieldConverter.EnumFieldConverterFunction<T> Convert
        {
            get => ConvertFunction;
            set
            {
                if (ConvertFunction is null)
                    ConvertFunction = value;
            }
        }

        /// <summary>
        /// Uses the comparer registered for the pair (T, T2). If none was ever set, the delegate is
        /// null and invoking it throws.
        /// </summary>
        public static bool Equality<T2>(T value, T2 value2) =>
            EqualityComparer<T2>.Equality(value, value2);

        /// <summary>
        /// The lookup is reversed: converting a string into T reads the converter stored under
        /// EnumFieldConverter&lt;string&gt;.EqualityComparer&lt;T&gt;, not under this type.
        /// </summary>
        public static T ConvertFrom<TSource>(TSource value) =>
            EnumFieldConverter<TSource>.EqualityComparer<T>.ConvertFrom(value);

        public class EqualityComparer<TTarget>
        {
            private static EnumFieldConverter.ValueFieldEqualityComparer<T, TTarget> EqualityByFieldFunction;
            private static EnumFieldConverter.ValueConverter<T, TTarget> ConvertFromFunction;

            public static EnumFieldConverter.ValueFieldEqualityComparer<T, TTarget> Equality
            {
                get => EqualityByFieldFunction;
                set
                {
                    if (EqualityByFieldFunction is null)
                        EqualityByFieldFunction = value;
                }
            }

            public static EnumFieldConverter.ValueConverter<T, TTarget> ConvertFrom
            {
                get => ConvertFromFunction;
                set
                {
                    if (ConvertFromFunction is null)
                        ConvertFromFunction = value;
                }
            }
        };
    }
}
