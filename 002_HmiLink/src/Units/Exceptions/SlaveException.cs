/*
 * Wraps an exception reply from the panel so that callers can catch it and inspect the reply
 * through Response.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Hmi.Link.Units.Extensions;

namespace Hmi.Link.Units.Exceptions
{
	public class SlaveException : Exception
	{
		public SlaveExceptionResponse Response;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SlaveException(SlaveExceptionResponse exceptionResponse) : base("Slave exception response, function code " + exceptionResponse.FunctionCode)
		{
			Response = exceptionResponse;
		}
	}
}
