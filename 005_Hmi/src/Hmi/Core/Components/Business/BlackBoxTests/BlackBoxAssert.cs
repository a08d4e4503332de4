using System;
using System.Collections.Generic;

namespace HMI.Core.Components.Business.BlackBoxTests
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Exception thrown when an assertion is false
    /// </summary>
    public class BlackBoxAssertionException : SystemException
    {
        /// <summary>
        /// Construct BlackboxAssertionException, with the line number (-1 if unknown or inapplicable),
        /// the file path (empty if unknown) and the assertion method name  (empty if unknown)
        /// </summary>
        private int LineNumber { get; } = -1;
        /// <summary>
        /// Empty means unknown; ToString skips empty parts and a line number that is not positive.
        /// </summary>
        private string FilePath { get; } = "";
        private string MethodName { get; } = "";
        private string AssertMessage { get; } = "";

        public BlackBoxAssertionException()
        {
        }

        public BlackBoxAssertionException(string message, string assertMessage) : base(message)
        {
            AssertMessage = assertMessage;
        }

        public BlackBoxAssertionException(string message,
                                          string assertMessage,
                                          string methodName,
                                          int lineNumber,
                                          string filePath) : base(message)
        {
            LineNumber = lineNumber;
            FilePath = filePath;
            MethodName = methodName;
            AssertMessage = assertMessage;
        }

        /// <summary>
        /// Provide a string representation of the exception, including the line of code triggering it
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Example: message "expected true", assert message "x", method "M", file "f.cs", line
            // 12 gives "expected true, x, M, f.cs:12".
            string val = Message;
            if (!string.IsNullOrEmpty(AssertMessage))
                val += string.Format(", {0}", AssertMessage);

            if (!string.IsNullOrEmpty(MethodName))
                val += string.Format(", {0}", MethodName);

            if (!string.IsNullOrEmpty(FilePath))
                val += string.Format(", {0}", FilePath);

            if (LineNumber > 0)
                val += string.Format(":{0}", LineNumber);

            return val;
        }
    }

    /// <summary>
    /// Assertion helper class
    /// </summary>
    public class BlackBoxAssert
    {
        /// <summary>
        /// Assert that some value is true
        /// </summary>
        /// <param name="value"></param>
        /// <param name="assertMessage"></param>
        /// <exception cref="BlackBoxAssertionException">If the assertion is false</exception>
        public static void True(bool value,
                                string assertMessage = "")
        {
            if (!value)
            {
                throw new BlackBoxAssertionException("expected true", assertMessage);
            }
        }

        /// <summary>
        /// Assert that some value is false
        /// </summary>
        /// <param name="value"></param>
        /// <param name="assertMessage"></param>
        /// <exception cref="BlackBoxAssertionException">If the assertion is false</exception>
        public static void False(bool value,
                                 string assertMessage = "")
        {
            if (value)
            {
                throw new BlackBoxAssertionException("expected false", assertMessage);
            }
        }

        /// <summary>
        /// Assert that two values are equals
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <param name="assertMessage"></param>
        /// <exception cref="BlackBoxAssertionException">If the assertion is false</exception>
        public static void Equal<T>(T t1,
                                    T t2,
                                    string assertMessage = "")
        {
            // The parameterless exception carries neither a message nor assertMessage.
            if (!EqualityComparer<T>.Default.Equals(t1, t2))
            {
                throw new BlackBoxAssertionException();
            }
        }

        /// <summary>
        /// Assert that two collections are equals, and have relatively equal values
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <param name="assertMessage"></param>
        /// <param name="comparer">allow providing of a custom comparer</param>
        /// <exception cref="BlackBoxAssertionException">If the assertion is false</exception>
        public static void CollectionsEqual<T>(IEnumerable<T> c1,
                                               IEnumerable<T> c2,
                                               string assertMessage = "",
                                               IComparer<T> comparer = null)
        {
            // Two null collections count as equal; one null and one not is a failure.
            if (c1 == null && c2 == null)
                return;

            if (c1 == null || c2 == null)
            {
                throw new BlackBoxAssertionException("one collection is null and the other is not",
                                                     assertMessage);
            }

            // Enumerators are not disposed, so iterator blocks in the collections do not run their
            // finally code when a mismatch throws.
            IEnumerator<T> enumeratorFirst = c1.GetEnumerator();
            IEnumerator<T> enumeratorSecond = c2.GetEnumerator();

            bool hasNextFirst = enumeratorFirst.MoveNext();
            bool hasNextSecond = enumeratorSecond.MoveNext();

            // Zero-based index of the element pair being compared, reported in the failure
            // message.
            int crt = 0;
            while (hasNextFirst && hasNextSecond)
            {
                // If I have a custom comparer
                if (comparer != null)
                {
                    // With a comparer only a result of zero counts as equal, so ordering comparers
                    // work as equality checks.
                    if (comparer.Compare(enumeratorFirst.Current, enumeratorSecond.Current) != 0)
                    {
                        throw new BlackBoxAssertionException(string.Format("Element: {0} it is different, ", crt) +
                                                             string.Format("{0}, {1}",
                                                                           enumeratorFirst.Current,
                                                                           enumeratorSecond.Current), assertMessage);
                    }
                }
                else
                {
                    // Without a comparer a null element in the first collection throws
                    // NullReferenceException instead of an assertion.
                    if (!enumeratorFirst.Current.Equals(enumeratorSecond.Current))
                    {
                        throw new BlackBoxAssertionException(string.Format("Element: {0} it is different, ", crt) +
                                                             string.Format("{0}, {1}",
                                                                           enumeratorFirst.Current,
                                                                           enumeratorSecond.Current), assertMessage);
                    }
                }

                crt++;

                hasNextFirst = enumeratorFirst.MoveNext();
                hasNextSecond = enumeratorSecond.MoveNext();
            }

            // Reached after one sequence ends; elements left in either one mean the lengths
            // differ, e.g. {1,2} against {1,2,3}.
            if (hasNextFirst || hasNextSecond)
            {
                throw new BlackBoxAssertionException("Collections size is different", assertMessage);
            }
        }
    }
}
