/*
 * An exception type that carries only a message.
 */
using System;

namespace HMI.Core.Infrastructure.ContractGeneration
{
    public class ValidationException : Exception
    {
        public ValidationException(string message) : base(message)
        { }
    }
}
