using System;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="CommandException" /> a command throws when it cannot be parsed or run
    /// </summary>
    [Serializable]
    public class CommandException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommandException"/> class.
        /// </summary>
        /// <param name="message">The <see cref="string"/> shown to the user</param>
        public CommandException (string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor used for de-serialization.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        protected CommandException (SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
