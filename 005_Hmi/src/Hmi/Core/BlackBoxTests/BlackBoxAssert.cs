/*
 * Static checks for black-box tests: each method throws BlackBoxAssertionException when its
 * condition fails and returns silently otherwise.
 */
namespace HMI.Core.BlackBoxTests
{
    public class BlackBoxAssert
    {
		public static void True(bool value, string assertMessage="")
		{
			if (value != true)
			{
				throw new BlackBoxAssertionException("Assert True failed ", assertMessage);
			}
		}

		public static void False(bool value, string assertMessage = "")
		{
			if (value == true)
			{
				throw new BlackBoxAssertionException("Assert False failed", assertMessage);
			}
		}

		public static void Equal<T>(T t1, T t2, string assertMessage = "")
		{
			// Uses static object.Equals, so two nulls count as equal and non-null values use their
			// own Equals override.
			if (!Equals(t1, t2))
			{
				throw new BlackBoxAssertionException();
			}
		}


	}
}
