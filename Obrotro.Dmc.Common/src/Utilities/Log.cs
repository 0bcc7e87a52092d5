using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;

namespace Obrotro.Dmc.Common.Utilities
{
    /// <summary>
    /// Writes the program's trace through <see cref="Trace"/>, so the listeners configured in
    /// the application's configuration file receive it.
    /// </summary>
    public static class Log
    {
        private const string EntryExitCategory = "EntryExit";
        private const string MessageCategory = "Information";
        private const string ErrorCategory = "Error";

        /// <summary>
        /// Gets or sets the formatter that prefixes each trace line; null for none.
        /// </summary>
        public static ITraceFormatter ExternalFormatter { get; set; }

        /// <summary>
        /// Traces the entry to or exit from a method.
        /// </summary>
        /// <param name="format">A composite format string, or the plain text when no arguments are given.</param>
        /// <param name="args">The format arguments.</param>
        public static void TraceEntryExit(string format, params object[] args)
        {
            Write(EntryExitCategory, format, args);
        }

        /// <summary>
        /// Traces an informational message.
        /// </summary>
        /// <param name="format">A composite format string, or the plain text when no arguments are given.</param>
        /// <param name="args">The format arguments.</param>
        public static void TraceMsg(string format, params object[] args)
        {
            Write(MessageCategory, format, args);
        }

        /// <summary>
        /// Traces an error.
        /// </summary>
        /// <param name="format">A composite format string, or the plain text when no arguments are given.</param>
        /// <param name="args">The format arguments.</param>
        public static void TraceErr(string format, params object[] args)
        {
            Write(ErrorCategory, format, args);
        }

        /// <summary>
        /// Traces an exception with its stack and inner exceptions.
        /// </summary>
        /// <param name="exception">The exception.</param>
        public static void TraceException(Exception exception)
        {
            Write(ErrorCategory, "{0}", new object[] { exception });
        }

        private static void Write(string category, string format, object[] args)
        {
            StringBuilder line = new StringBuilder();
            ITraceFormatter formatter = ExternalFormatter;
            if (formatter != null)
            {
                formatter.FormatTrace(line);
            }

            // Some callers pass a plain message (an exception's text, say) that may hold braces;
            // such a text is written as it is.
            if (args == null || args.Length == 0)
            {
                line.Append(format);
            }
            else
            {
                try
                {
                    line.AppendFormat(CultureInfo.InvariantCulture, format, args);
                }
                catch (FormatException)
                {
                    line.Append(format).Append(" | ").Append(string.Join(" | ", args));
                }
            }

            Trace.WriteLine(line.ToString(), category);
        }
    }
}
