using System;

namespace Core.Exceptions
{
    /// <summary>
    /// Adds information about the exception in the updater
    /// </summary>
    public class UpdaterException : Exception
    {

        /// <summary>
        /// Default constructor: calls to the parent constructor
        /// </summary>
        public UpdaterException() : base()
        {
        }

        /// <summary>
        /// Constructor that accepts an exception message
        /// </summary>
        /// <param name="message">Exception message</param>
        public UpdaterException(string message) : base(message)
        {
        }

    }
}
