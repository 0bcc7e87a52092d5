using System;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// The requested object does not exist in the data source.
    /// </summary>
    [Serializable]
    public class NotFoundException : Exception
    {
        /// <summary>
        /// Creates an instance of NotFoundException.
        /// </summary>
        public NotFoundException()
        {
        }

        /// <summary>
        /// Creates an instance of NotFoundException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public NotFoundException(string message)
            : base(message)
        {
        }
    }
}
