/*
 * Event data type with a parameterless constructor and two properties, TaskException and
 * ExMessage, declared for reporting a task's failure.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Hmi.Link.Units.Exceptions
{
	public class TaskExceptionEventArgs : EventArgs
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Exception taskException;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string exMessage;

		public Exception TaskException
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return default(Exception);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public string ExMessage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return default(string);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TaskExceptionEventArgs()
		{
		}
	}
}
