/*
 * Exception that carries only a message, adding nothing beyond the base Exception.
 */
using System;

namespace HMI.Core.ContractGeneration
{
    public class ValidationException : Exception
    {
        /// <summary>
        ///     ctor
        /// </summary>
        public ValidationException(string message) : base(message)
        {
        }
    }
}
