/*
 * Wraps another exception with an empty message, keeping it as the inner exception.
 */
using System;

namespace Core.Exceptions
{
    public class AsyncException : Exception
    {
        public AsyncException(Exception innerException)
            : base(string.Empty, innerException)
        {
        }
    }
}
