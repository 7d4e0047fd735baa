using System;

namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// Thrown when the microscope implementation cannot be loaded or created.
    /// </summary>
    public class SALLoadException : Exception
    {
        /// <summary>
        /// Create the exception with its message and the failure that caused it.
        /// </summary>
        /// <param name="message">What could not be done</param>
        /// <param name="innerException">The load or construction failure</param>
        public SALLoadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
