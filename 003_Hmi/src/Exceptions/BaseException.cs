/*
 * Defines a serializable exception base that adds no members of its own. Each constructor forwards
 * its arguments unchanged to the matching System.Exception constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Hmi.Exceptions
{
    [Serializable]
    public class BaseException : Exception
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseException()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseException(string message) : base(message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Rebuilds an instance from serialized data, so that subclasses marked Serializable can
        /// deserialize through this base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
