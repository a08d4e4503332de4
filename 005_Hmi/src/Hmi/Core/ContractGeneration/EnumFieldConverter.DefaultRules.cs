/*
 * Fills a table of conversion and comparison rules for field values of type string, ITextResource,
 * byte, Int16, Int32, long, double, float, decimal and bool. Each rule is a lambda stored in a
 * static slot of the generic EnumFieldConverter<T> or of its nested EqualityComparer<T2>. Because
 * static fields of a generic class are separate for each closed type, every assignment fills its
 * own slot. Convert turns a looked-up text into T, Equality compares a T with a T2, and
 * ConvertFrom turns a T into a T2. The slots hold these rules only after Default has run.
 */
using System;
using System.Globalization;
using TextResources;

namespace HMI.Core.ContractGeneration {
	/// <summary>
	/// The non-generic class supplies the delegate shapes and the Default setup. The rules
	/// themselves live in the generic EnumFieldConverter&lt;T&gt;, whose static slots Default
	/// fills.
	/// </summary>
	public class EnumFieldConverter {
		/// <summary>
		/// Reads a typed value: the getter is asked for the text stored under an id and column, and
		/// the function returns that text as T.
		/// </summary>
		public delegate T EnumFieldConverterFunction<T>(ValuesGetter values, string id, string column);
		/// <summary>
		/// Parses one text into T. Make lifts this form into the three-argument form above.
		/// </summary>
		public delegate T SimpleConverter<T>(string value);
		/// <summary>
		/// Turns a value of one type into another, as the ConvertFrom lambdas below do.
		/// </summary>
		public delegate T2 ValueConverter<T1, T2>(T1 value1);
		/// <summary>
		/// Compares two values whose types may differ, as the Equality lambdas below do.
		/// </summary>
		public delegate bool ValueFieldEqualityComparer<T1, T2>(T1 value1, T2 value2);
		/// <summary>
		/// Returns the raw text stored for an id and column.
		/// </summary>
		public delegate string ValuesGetter(string id, string column);
		/// <summary>
		/// Assigns every slot in one pass. Calling it again reassigns the same lambdas, so repeated
		/// calls leave the table unchanged. Each block starts with the Convert rule for one source
		/// type, then sets Equality and ConvertFrom for each target type.
		/// </summary>
		public static void Default() {
			// For string, the looked-up text is returned unchanged.
			EnumFieldConverter<string>.Convert = Make<string>(x => x);
			// A string is compared with any other type by turning the other value into text, so
			// "5" equals Int32 5, but "05" does not, because the comparison is textual.
			EnumFieldConverter<string>.EqualityComparer<string>.Equality = (x, y) => x == y.ToString();
			EnumFieldConverter<string>.EqualityComparer<ITextResource>.Equality = (x, y) => x == y.Value;
			EnumFieldConverter<string>.EqualityComparer<byte>.Equality = (x, y) => x == y.ToString();
			EnumFieldConverter<string>.EqualityComparer<Int16>.Equality = (x, y) => x == y.ToString();
			EnumFieldConverter<string>.EqualityComparer<Int32>.Equality = (x, y) => x == y.ToString();
			EnumFieldConverter<string>.EqualityComparer<double>.Equality = (x, y) => x == y.ToString();
			EnumFieldConverter<string>.EqualityComparer<float>.Equality = (x, y) => x == y.ToString();
			EnumFieldConverter<string>.EqualityComparer<decimal>.Equality = (x, y) => x == y.ToString();
			EnumFieldConverter<string>.EqualityComparer<bool>.Equality = (x, y) => x == y.ToString();
			// String-to-number ConvertFrom rules parse the text, so text that is not a number
			// makes the Parse call throw a FormatException.
			EnumFieldConverter<string>.EqualityComparer<string>.ConvertFrom = x => x;
			// No type can be turned into an ITextResource: every ConvertFrom that targets
			// ITextResource throws NotSupportedException, except the identity rule for
			// ITextResource itself.
			EnumFieldConverter<string>.EqualityComparer<ITextResource>.ConvertFrom = x => { throw new NotSupportedException(); };
			// Like the Convert slots, these parsers use the invariant culture, so a text that
			// Convert reads on one machine reads the same way on any other.
			EnumFieldConverter<string>.EqualityComparer<byte>.ConvertFrom = x => byte.Parse(x, CultureInfo.InvariantCulture);
			EnumFieldConverter<string>.EqualityComparer<Int16>.ConvertFrom = x => Int16.Parse(x, CultureInfo.InvariantCulture);
			EnumFieldConverter<string>.EqualityComparer<Int32>.ConvertFrom = x => Int32.Parse(x, CultureInfo.InvariantCulture);
			EnumFieldConverter<string>.EqualityComparer<double>.ConvertFrom = x => double.Parse(x, CultureInfo.InvariantCulture);
			EnumFieldConverter<string>.EqualityComparer<float>.ConvertFrom = x => float.Parse(x, CultureInfo.InvariantCulture);
			EnumFieldConverter<string>.EqualityComparer<decimal>.ConvertFrom = x => decimal.Parse(x, CultureInfo.InvariantCulture);
			EnumFieldConverter<string>.EqualityComparer<bool>.ConvertFrom = x => bool.Parse(x);
			// The getter call is captured in a closure and not made here. The resource receives a
			// function that looks up the text, not the text itself.
			EnumFieldConverter<ITextResource>.Convert = (values, id, column) => new TextResources.ResourceManager.DelegateTextResource(() => values(id, column));
			// ITextResource rules read Value at the moment each comparison or conversion runs, so
			// they see the text the resource returns at that time.
			EnumFieldConverter<ITextResource>.EqualityComparer<string>.Equality = (x, y) => x.Value == y;
			EnumFieldConverter<ITextResource>.EqualityComparer<ITextResource>.Equality = (x, y) => x.Value == y.Value;
			EnumFieldConverter<ITextResource>.EqualityComparer<byte>.Equality = (x, y) => x.Value == y.ToString();
			EnumFieldConverter<ITextResource>.EqualityComparer<Int16>.Equality = (x, y) => x.Value == y.ToString();
			EnumFieldConverter<ITextResource>.EqualityComparer<Int32>.Equality = (x, y) => x.Value == y.ToString();
			EnumFieldConverter<ITextResource>.EqualityComparer<double>.Equality = (x, y) => x.Value == y.ToString();
			EnumFieldConverter<ITextResource>.EqualityComparer<float>.Equality = (x, y) => x.Value == y.ToString();
			EnumFieldConverter<ITextResource>.EqualityComparer<decimal>.Equality = (x, y) => x.Value == y.ToString();
			EnumFieldConverter<ITextResource>.EqualityComparer<bool>.Equality = (x, y) => x.Value == y.ToString();
			// Returns the resource's current text.
			EnumFieldConverter<ITextResource>.EqualityComparer<string>.ConvertFrom = x => x.Value;
			EnumFieldConverter<ITextResource>.EqualityComparer<ITextResource>.ConvertFrom = x => x;
			// Unlike the string parsers above, these Parse calls take no culture argument.
			EnumFieldConverter<ITextResource>.EqualityComparer<byte>.ConvertFrom = x => byte.Parse(x.Value);
			EnumFieldConverter<ITextResource>.EqualityComparer<Int16>.ConvertFrom = x => Int16.Parse(x.Value);
			EnumFieldConverter<ITextResource>.EqualityComparer<Int32>.ConvertFrom = x => Int32.Parse(x.Value);
			EnumFieldConverter<ITextResource>.EqualityComparer<double>.ConvertFrom = x => double.Parse(x.Value);
			EnumFieldConverter<ITextResource>.EqualityComparer<float>.ConvertFrom = x => float.Parse(x.Value);
			EnumFieldConverter<ITextResource>.EqualityComparer<decimal>.ConvertFrom = x => decimal.Parse(x.Value);
			EnumFieldConverter<ITextResource>.EqualityComparer<bool>.ConvertFrom = x => bool.Parse(x.Value);
			// Make wraps the parser. If the getter returns "12", the result is 12. "300" is
			// outside byte's range, so byte.Parse throws an OverflowException.
			EnumFieldConverter<byte>.Convert = Make<byte>(x => byte.Parse(x, CultureInfo.InvariantCulture));
			// A number is compared with text through its ToString form.
			EnumFieldConverter<byte>.EqualityComparer<string>.Equality = (x, y) => x.ToString() == y;
			EnumFieldConverter<byte>.EqualityComparer<ITextResource>.Equality = (x, y) => x.ToString() == y.Value;
			// Numeric pairs compare after C# promotes both operands to a common type. Byte 7 and
			// double 7.0 compare as 7.0 == 7.0, which is true.
			EnumFieldConverter<byte>.EqualityComparer<byte>.Equality = (x, y) => x == y;
			EnumFieldConverter<byte>.EqualityComparer<Int16>.Equality = (x, y) => x == y;
			EnumFieldConverter<byte>.EqualityComparer<Int32>.Equality = (x, y) => x == y;
			EnumFieldConverter<byte>.EqualityComparer<double>.Equality = (x, y) => x == y;
			EnumFieldConverter<byte>.EqualityComparer<float>.Equality = (x, y) => x == y;
			EnumFieldConverter<byte>.EqualityComparer<decimal>.Equality = (x, y) => x == y;
			// Numbers and bools map with zero as true. Byte 0 against true gives (true) == true,
			// which is true. Byte 1 against false gives false == false, which is also true.
			EnumFieldConverter<byte>.EqualityComparer<bool>.Equality = (x, y) => (x == 0) == y;
			// Turning a number into string uses ToString with no culture argument.
			EnumFieldConverter<byte>.EqualityComparer<string>.ConvertFrom = x => x.ToString();
			EnumFieldConverter<byte>.EqualityComparer<ITextResource>.ConvertFrom = x => { throw new NotSupportedException(); };
			EnumFieldConverter<byte>.EqualityComparer<byte>.ConvertFrom = x => x;
			EnumFieldConverter<byte>.EqualityComparer<Int16>.ConvertFrom = x => x;
			EnumFieldConverter<byte>.EqualityComparer<Int32>.ConvertFrom = x => x;
			EnumFieldConverter<byte>.EqualityComparer<double>.ConvertFrom = x => x;
			EnumFieldConverter<byte>.EqualityComparer<float>.ConvertFrom = x => x;
			EnumFieldConverter<byte>.EqualityComparer<decimal>.ConvertFrom = x => x;
			// Matches the Equality rule: zero becomes true and any other value becomes false.
			EnumFieldConverter<byte>.EqualityComparer<bool>.ConvertFrom = x => x == 0;
			// Same pattern as the byte block: Parse with the invariant culture, then the same set
			// of Equality and ConvertFrom rules.
			EnumFieldConverter<Int16>.Convert = Make<Int16>(x => Int16.Parse(x, CultureInfo.InvariantCulture));
			EnumFieldConverter<Int16>.EqualityComparer<string>.Equality = (x, y) => x.ToString() == y;
			EnumFieldConverter<Int16>.EqualityComparer<ITextResource>.Equality = (x, y) => x.ToString() == y.Value;
			EnumFieldConverter<Int16>.EqualityComparer<byte>.Equality = (x, y) => x == y;
			EnumFieldConverter<Int16>.EqualityComparer<Int16>.Equality = (x, y) => x == y;
			EnumFieldConverter<Int16>.EqualityComparer<Int32>.Equality = (x, y) => x == y;
			EnumFieldConverter<Int16>.EqualityComparer<double>.Equality = (x, y) => x == y;
			EnumFieldConverter<Int16>.EqualityComparer<float>.Equality = (x, y) => x == y;
			EnumFieldConverter<Int16>.EqualityComparer<decimal>.Equality = (x, y) => x == y;
			EnumFieldConverter<Int16>.EqualityComparer<bool>.Equality = (x, y) => (x == 0) == y;
			EnumFieldConverter<Int16>.EqualityComparer<string>.ConvertFrom = x => x.ToString();
			EnumFieldConverter<Int16>.EqualityComparer<ITextResource>.ConvertFrom = x => { throw new NotSupportedException(); };
			// Narrowing to a smaller type needs an explicit cast. Widening, as in the lines below,
			// converts implicitly.
			EnumFieldConverter<Int16>.EqualityComparer<byte>.ConvertFrom = x => (byte)x;
			EnumFieldConverter<Int16>.EqualityComparer<Int16>.ConvertFrom = x => x;
			EnumFieldConverter<Int16>.EqualityComparer<Int32>.ConvertFrom = x => x;
			EnumFieldConverter<Int16>.EqualityComparer<double>.ConvertFrom = x => x;
			EnumFieldConverter<Int16>.EqualityComparer<float>.ConvertFrom = x => x;
			EnumFieldConverter<Int16>.EqualityComparer<decimal>.ConvertFrom = x => x;
			EnumFieldConverter<Int16>.EqualityComparer<bool>.ConvertFrom = x => x == 0;
			// Same pattern for Int32. Its ConvertFrom rules narrow to byte and Int16 with casts
			// and widen to the other numeric types.
			EnumFieldConverter<Int32>.Convert = Make<Int32>(x => Int32.Parse(x, CultureInfo.InvariantCulture));
			EnumFieldConverter<Int32>.EqualityComparer<string>.Equality = (x, y) => x.ToString() == y;
			EnumFieldConverter<Int32>.EqualityComparer<ITextResource>.Equality = (x, y) => x.ToString() == y.Value;
			EnumFieldConverter<Int32>.EqualityComparer<byte>.Equality = (x, y) => x == y;
			EnumFieldConverter<Int32>.EqualityComparer<Int16>.Equality = (x, y) => x == y;
			EnumFieldConverter<Int32>.EqualityComparer<Int32>.Equality = (x, y) => x == y;
			EnumFieldConverter<Int32>.EqualityComparer<double>.Equality = (x, y) => x == y;
			EnumFieldConverter<Int32>.EqualityComparer<float>.Equality = (x, y) => x == y;
			EnumFieldConverter<Int32>.EqualityComparer<decimal>.Equality = (x, y) => x == y;
			EnumFieldConverter<Int32>.EqualityComparer<bool>.Equality = (x, y) => (x == 0) == y;
			EnumFieldConverter<Int32>.EqualityComparer<string>.ConvertFrom = x => x.ToString();
			EnumFieldConverter<Int32>.EqualityComparer<ITextResource>.ConvertFrom = x => { throw new NotSupportedException(); };
			// The value is cast, not range-checked here. The result for values outside byte's
			// range follows the project's checked or unchecked setting.
			EnumFieldConverter<Int32>.EqualityComparer<byte>.ConvertFrom = x => (byte)x;
			EnumFieldConverter<Int32>.EqualityComparer<Int16>.ConvertFrom = x => (Int16)x;
			EnumFieldConverter<Int32>.EqualityComparer<Int32>.ConvertFrom = x => x;
			EnumFieldConverter<Int32>.EqualityComparer<float>.ConvertFrom = x => x;
			EnumFieldConverter<Int32>.EqualityComparer<double>.ConvertFrom = x => x;
			EnumFieldConverter<Int32>.EqualityComparer<decimal>.ConvertFrom = x => x;
			EnumFieldConverter<Int32>.EqualityComparer<bool>.ConvertFrom = x => x == 0;
			// The long block also has an Equality and a ConvertFrom rule for long itself. In this
			// block, the rules that target byte, Int16 and Int32 all narrow with casts.
			EnumFieldConverter<long>.Convert = Make<long>(x => long.Parse(x, CultureInfo.InvariantCulture));
			EnumFieldConverter<long>.EqualityComparer<string>.Equality = (x, y) => x.ToString() == y;
			EnumFieldConverter<long>.EqualityComparer<ITextResource>.Equality = (x, y) => x.ToString() == y.Value;
			EnumFieldConverter<long>.EqualityComparer<byte>.Equality = (x, y) => x == y;
			EnumFieldConverter<long>.EqualityComparer<Int16>.Equality = (x, y) => x == y;
			EnumFieldConverter<long>.EqualityComparer<Int32>.Equality = (x, y) => x == y;
			EnumFieldConverter<long>.EqualityComparer<long>.Equality = (x, y) => x == y;
			EnumFieldConverter<long>.EqualityComparer<double>.Equality = (x, y) => x == y;
			EnumFieldConverter<long>.EqualityComparer<float>.Equality = (x, y) => x == y;
			EnumFieldConverter<long>.EqualityComparer<decimal>.Equality = (x, y) => x == y;
			EnumFieldConverter<long>.EqualityComparer<bool>.Equality = (x, y) => (x == 0) == y;
			EnumFieldConverter<long>.EqualityComparer<string>.ConvertFrom = x => x.ToString();
			EnumFieldConverter<long>.EqualityComparer<ITextResource>.ConvertFrom = x => { throw new NotSupportedException(); };
			// Narrowing from long needs explicit casts to byte, Int16 and Int32.
			EnumFieldConverter<long>.EqualityComparer<byte>.ConvertFrom = x => (byte)x;
			EnumFieldConverter<long>.EqualityComparer<Int16>.ConvertFrom = x => (Int16)x;
			EnumFieldConverter<long>.EqualityComparer<Int32>.ConvertFrom = x => (Int32)x;
			EnumFieldConverter<long>.EqualityComparer<long>.ConvertFrom = x => x;
			EnumFieldConverter<long>.EqualityComparer<float>.ConvertFrom = x => x;
			EnumFieldConverter<long>.EqualityComparer<double>.ConvertFrom = x => x;
			EnumFieldConverter<long>.EqualityComparer<decimal>.ConvertFrom = x => x;
			EnumFieldConverter<long>.EqualityComparer<bool>.ConvertFrom = x => x == 0;
			// Parses with the invariant culture, so "2.5" reads as 2.5 on any machine.
			EnumFieldConverter<double>.Convert = Make<double>(x => double.Parse(x, CultureInfo.InvariantCulture));
			EnumFieldConverter<double>.EqualityComparer<string>.Equality = (x, y) => x.ToString() == y;
			EnumFieldConverter<double>.EqualityComparer<ITextResource>.Equality = (x, y) => x.ToString() == y.Value;
			EnumFieldConverter<double>.EqualityComparer<byte>.Equality = (x, y) => x == y;
			EnumFieldConverter<double>.EqualityComparer<Int16>.Equality = (x, y) => x == y;
			EnumFieldConverter<double>.EqualityComparer<Int32>.Equality = (x, y) => x == y;
			EnumFieldConverter<double>.EqualityComparer<double>.Equality = (x, y) => x == y;
			EnumFieldConverter<double>.EqualityComparer<float>.Equality = (x, y) => x == y;
			// C# has no implicit conversion between double and decimal, so the double is cast to
			// decimal before comparing. A cast of NaN, an infinity or a value beyond decimal's
			// range throws an OverflowException.
			EnumFieldConverter<double>.EqualityComparer<decimal>.Equality = (x, y) => (decimal)x == y;
			EnumFieldConverter<double>.EqualityComparer<bool>.Equality = (x, y) => (x == 0) == y;
			EnumFieldConverter<double>.EqualityComparer<string>.ConvertFrom = x => x.ToString();
			EnumFieldConverter<double>.EqualityComparer<ITextResource>.ConvertFrom = x => { throw new NotSupportedException(); };
			// Casting a double to an integer type drops the fraction toward zero: 2.7 becomes 2
			// and -2.7 becomes -2.
			EnumFieldConverter<double>.EqualityComparer<byte>.ConvertFrom = x => (byte)x;
			EnumFieldConverter<double>.EqualityComparer<Int16>.ConvertFrom = x => (Int16)x;
			EnumFieldConverter<double>.EqualityComparer<Int32>.ConvertFrom = x => (Int32)x;
			EnumFieldConverter<double>.EqualityComparer<double>.ConvertFrom = x => x;
			// double to float needs an explicit cast and rounds to the nearest float.
			EnumFieldConverter<double>.EqualityComparer<float>.ConvertFrom = x => (float)x;
			// An explicit cast is required here too. It throws for NaN, infinities and values
			// outside decimal's range.
			EnumFieldConverter<double>.EqualityComparer<decimal>.ConvertFrom = x => (decimal)x;
			EnumFieldConverter<double>.EqualityComparer<bool>.ConvertFrom = x => x == 0;
			// Same pattern for float: invariant-culture Parse, then rules that mirror the double
			// block.
			EnumFieldConverter<float>.Convert = Make<float>(x => float.Parse(x, CultureInfo.InvariantCulture));
			EnumFieldConverter<float>.EqualityComparer<string>.Equality = (x, y) => x.ToString() == y;
			EnumFieldConverter<float>.EqualityComparer<ITextResource>.Equality = (x, y) => x.ToString() == y.Value;
			EnumFieldConverter<float>.EqualityComparer<byte>.Equality = (x, y) => x == y;
			EnumFieldConverter<float>.EqualityComparer<Int16>.Equality = (x, y) => x == y;
			EnumFieldConverter<float>.EqualityComparer<Int32>.Equality = (x, y) => x == y;
			EnumFieldConverter<float>.EqualityComparer<double>.Equality = (x, y) => x == y;
			EnumFieldConverter<float>.EqualityComparer<float>.Equality = (x, y) => x == y;
			// float has no implicit conversion to decimal either, so it is cast first. The
			// OverflowException cases of the double block apply.
			EnumFieldConverter<float>.EqualityComparer<decimal>.Equality = (x, y) => (decimal)x == y;
			EnumFieldConverter<float>.EqualityComparer<bool>.Equality = (x, y) => (x == 0) == y;
			EnumFieldConverter<float>.EqualityComparer<string>.ConvertFrom = x => x.ToString();
			EnumFieldConverter<float>.EqualityComparer<ITextResource>.ConvertFrom = x => { throw new NotSupportedException(); };
			EnumFieldConverter<float>.EqualityComparer<byte>.ConvertFrom = x => (byte)x;
			EnumFieldConverter<float>.EqualityComparer<Int16>.ConvertFrom = x => (Int16)x;
			EnumFieldConverter<float>.EqualityComparer<Int32>.ConvertFrom = x => (Int32)x;
			EnumFieldConverter<float>.EqualityComparer<double>.ConvertFrom = x => x;
			EnumFieldConverter<float>.EqualityComparer<float>.ConvertFrom = x => (float)x;
			EnumFieldConverter<float>.EqualityComparer<decimal>.ConvertFrom = x => (decimal)x;
			EnumFieldConverter<float>.EqualityComparer<bool>.ConvertFrom = x => x == 0;
			// Parses with the invariant culture, so "1.25" gives 1.25m on any machine.
			EnumFieldConverter<decimal>.Convert = Make<decimal>(x => decimal.Parse(x, CultureInfo.InvariantCulture));
			EnumFieldConverter<decimal>.EqualityComparer<string>.Equality = (x, y) => x.ToString() == y;
			EnumFieldConverter<decimal>.EqualityComparer<ITextResource>.Equality = (x, y) => x.ToString() == y.Value;
			EnumFieldConverter<decimal>.EqualityComparer<byte>.Equality = (x, y) => x == y;
			EnumFieldConverter<decimal>.EqualityComparer<Int16>.Equality = (x, y) => x == y;
			EnumFieldConverter<decimal>.EqualityComparer<Int32>.Equality = (x, y) => x == y;
			// The double and float operands are cast to decimal, because C# does not promote
			// decimal and floating types to a common type.
			EnumFieldConverter<decimal>.EqualityComparer<double>.Equality = (x, y) => x == (decimal)y;
			EnumFieldConverter<decimal>.EqualityComparer<float>.Equality = (x, y) => x == (decimal)y;
			EnumFieldConverter<decimal>.EqualityComparer<decimal>.Equality = (x, y) => x == y;
			EnumFieldConverter<decimal>.EqualityComparer<bool>.Equality = (x, y) => (x == 0) == y;
			EnumFieldConverter<decimal>.EqualityComparer<string>.ConvertFrom = x => x.ToString();
			EnumFieldConverter<decimal>.EqualityComparer<ITextResource>.ConvertFrom = x => { throw new NotSupportedException(); };
			// Casting a decimal to an integer type truncates toward zero. Values outside the
			// target's range throw an OverflowException.
			EnumFieldConverter<decimal>.EqualityComparer<byte>.ConvertFrom = x => (byte)x;
			EnumFieldConverter<decimal>.EqualityComparer<Int16>.ConvertFrom = x => (Int16)x;
			EnumFieldConverter<decimal>.EqualityComparer<Int32>.ConvertFrom = x => (Int32)x;
			// decimal converts to double and float only by an explicit cast, which may round the
			// value.
			EnumFieldConverter<decimal>.EqualityComparer<double>.ConvertFrom = x => (double)x;
			EnumFieldConverter<decimal>.EqualityComparer<float>.ConvertFrom = x => (float)x;
			EnumFieldConverter<decimal>.EqualityComparer<decimal>.ConvertFrom = x => x;
			EnumFieldConverter<decimal>.EqualityComparer<bool>.ConvertFrom = x => x == 0;
			// bool.Parse has no culture parameter. It accepts "True" or "false" in any letter
			// case, and text that is neither makes it throw a FormatException.
			EnumFieldConverter<bool>.Convert = Make<bool>(bool.Parse);
			EnumFieldConverter<bool>.EqualityComparer<string>.Equality = (x, y) => x.ToString() == y;
			EnumFieldConverter<bool>.EqualityComparer<ITextResource>.Equality = (x, y) => x.ToString() == y.Value;
			// The inverse of the number-to-bool rule above: true matches zero and false matches
			// any non-zero value. True against Int32 0 gives true == (0 == 0), which is true.
			EnumFieldConverter<bool>.EqualityComparer<byte>.Equality = (x, y) => x == (y == 0);
			EnumFieldConverter<bool>.EqualityComparer<Int16>.Equality = (x, y) => x == (y == 0);
			EnumFieldConverter<bool>.EqualityComparer<Int32>.Equality = (x, y) => x == (y == 0);
			EnumFieldConverter<bool>.EqualityComparer<double>.Equality = (x, y) => x == (y == 0);
			EnumFieldConverter<bool>.EqualityComparer<float>.Equality = (x, y) => x == (y == 0);
			EnumFieldConverter<bool>.EqualityComparer<decimal>.Equality = (x, y) => x == (y == 0);
			EnumFieldConverter<bool>.EqualityComparer<bool>.Equality = (x, y) => x == y;
			// ToString gives "True" or "False", which bool.Parse reads back.
			EnumFieldConverter<bool>.EqualityComparer<string>.ConvertFrom = x => x.ToString();
			EnumFieldConverter<bool>.EqualityComparer<ITextResource>.ConvertFrom = x => { throw new NotSupportedException(); };
			// false becomes 1 and true becomes 0. The round trip holds: true gives 0, and 0 gives
			// (0 == 0), which is true.
			EnumFieldConverter<bool>.EqualityComparer<byte>.ConvertFrom = x => (byte)(!x ? 1 : 0);
			EnumFieldConverter<bool>.EqualityComparer<Int16>.ConvertFrom = x => (Int16)(!x ? 1 : 0);
			EnumFieldConverter<bool>.EqualityComparer<Int32>.ConvertFrom = x => (Int32)(!x ? 1 : 0);
			// The int from the conditional converts implicitly to double, float or decimal, so
			// these lines need no cast.
			EnumFieldConverter<bool>.EqualityComparer<double>.ConvertFrom = x => (!x ? 1 : 0);
			EnumFieldConverter<bool>.EqualityComparer<float>.ConvertFrom = x => (!x ? 1 : 0);
			EnumFieldConverter<bool>.EqualityComparer<decimal>.ConvertFrom = x => (!x ? 1 : 0);
			EnumFieldConverter<bool>.EqualityComparer<bool>.ConvertFrom = x => x;
		}

		/// <summary>
		/// Adapts a one-text parser to the getter form: it calls the getter with id and column,
		/// then passes the returned text to the parser. With a getter that returns "42",
		/// Make&lt;Int32&gt; over Int32.Parse yields 42. Nothing is cached, so every call looks the
		/// text up again.
		/// </summary>
		internal static EnumFieldConverterFunction<T> Make<T>(SimpleConverter<T> converter) => (values, id, column) => converter(values(id, column));
	}
}
