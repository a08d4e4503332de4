using System;
using System.Threading.Tasks;

namespace HMI.Core.Utils
{
	/// <summary>
	/// Problem: The getter/setter for a property would have to await results, specifically the 'Get' part.
	/// Apart from being a bad design, this is not viable because we are dealing with device I/O (TouchPad requests, CAN), and these devices' queues can have unpredictable waiting times.
	/// Therefore the solution: the call to the device is made as an asynchronous function. It applies the new value and returns the previous one.
	/// When the change is disposed, the same function is called with the previous value so that it is restored.
	/// </summary>
	public class AsyncTransientChange<T> : IDisposable
	{
		private Func<T, Task<T>> _previousValue;
		private T _valueHandle;
		private bool _disposed;

		protected AsyncTransientChange() { }

		public static async Task<AsyncTransientChange<R>> Run<R>(R newVal, Func<R, Task<R>> changeValue)
		{
			var current = new AsyncTransientChange<R>
			{
				_previousValue = changeValue,
				_valueHandle = await Task.Run(async () => await changeValue(newVal))
			};
			return current;
		}
		/// <summary>
		/// To be used if the object is not disposed by a using block
		/// </summary>
		/// <param name="disposing">Whether the previous value is restored</param>
		public async Task DisposeAsync(bool disposing = true)
		{
			// A second disposal is a no-op, so the earlier value is restored at most once.
			if (_disposed)
				return;
			if (disposing && _previousValue != null)
			{
				// The restore reuses the change function, with the earlier value as the new one.
				await _previousValue(_valueHandle);
				_previousValue = null;
				_valueHandle = default(T);
			}
			_disposed = true;
		}

		/// <summary>
		/// It doesn't make sense to await for a baggage that you need to clean up after usage, so ignore any result from the backed Task
		/// </summary>
		public void Dispose()
		{
			// Fire-and-forget: the caller returns before the restore runs, and any exception from
			// the restore is never observed. ConfigureAwait on the discarded task has no effect.
			Task.Run(async () => await DisposeAsync(true)).ConfigureAwait(false);
		}
	}
}
