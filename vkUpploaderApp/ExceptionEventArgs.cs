/*
 * Event data that wraps an exception and exposes only its Message text to handlers.
 */
using System;

namespace vkUpploaderApp
{
    internal class ExceptionEventArgs : EventArgs
    {
        private readonly Exception _exception;

        public ExceptionEventArgs(Exception exception)
        {
            _exception = exception;
        }

        public string Message
        {
            get { return _exception.Message; }
        }
    }
}
