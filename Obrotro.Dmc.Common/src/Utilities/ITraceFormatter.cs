using System.Text;

namespace Obrotro.Dmc.Common.Utilities
{
    /// <summary>
    /// Adds text, such as a thread or session id, to the start of each trace line.
    /// </summary>
    public interface ITraceFormatter
    {
        /// <summary>
        /// Appends the formatter's text to the trace line being built.
        /// </summary>
        /// <param name="message">The trace line, empty when called.</param>
        void FormatTrace(StringBuilder message);
    }
}
