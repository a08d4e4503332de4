/*
 * Derives a serializable exception from BaseException. Its message, inner-exception and
 * serialization constructors pass their arguments straight through to the base constructors.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Hmi.Exceptions
{
    [Serializable]
    public class ServiceNotFoundException : BaseException
    {
        /// <summary>
        /// Runs BaseException's parameterless constructor, so Message falls back to the runtime's
        /// default exception text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceNotFoundException()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceNotFoundException(Type serviceType)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceNotFoundException(string message) : base(message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Passes the serialized state up the chain, so deserialization restores the fields that
        /// Exception keeps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ServiceNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
