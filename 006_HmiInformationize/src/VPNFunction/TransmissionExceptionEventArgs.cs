/*
 * Carries the exception a transfer step caught to TransmissionHasExceptionEvent handlers.
 */
using System;

namespace Hmi.Informationize.VPNFunction
{
	public class TransmissionExceptionEventArgs : EventArgs
	{
		private Exception _exception;

		public Exception exception
		{
			get
			{
				return _exception;
			}
			set
			{
				_exception = value;
			}
		}
	}
}
