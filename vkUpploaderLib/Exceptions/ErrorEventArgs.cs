/*
 * Carries the exception AuthHelper builds when sign-in fails to the handlers of its LoginError
 * event.
 */
using System;

namespace vkUpploaderLib.Exceptions
{
	public class ErrorEventArgs:EventArgs
	{
		public ErrorEventArgs(Exception exception)
		{
			Exception = exception;
		}

		Exception _exception;
		public Exception Exception 
		{
			get { return _exception; }
			set { _exception = value; }
		}
	}
}
