using System;
using System.Configuration;
using System.Globalization;
using Obrotro.Console.HDXMonitor.Models.Helper;
using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.Hdx
{
	/// <summary>
	/// Implementation of <see cref="IMonitorLog"/> interface for HDX monitor.
	/// </summary>
	public class HdxLogger : IMonitorLog
	{
		/// <summary>
		/// Format string for logging exceptions.
		/// </summary>
		public const string ExceptionText = "{0} caught: {1}"; // Logging exception.

		/// <summary>
		/// Format string for logging inner exceptions.
		/// </summary>
		public const string InnerExceptionText = "{0} caught as inner exception: {1}"; // Logging inner exception as exception.

		/// <summary>
		/// Initializes a new instance of the <see cref="HdxLogger" /> class.
		/// </summary>
		public HdxLogger()
		{
		}

		/// <summary>
		/// Initialize log configuration.
		/// </summary>
		/// <param name="logConfig">Log configuration.</param>
		/// <param name="LogToFileName">Log file name.</param>
		public void Init(Configuration logConfig, string LogToFileName)
		{
		}

		/// <summary>
		/// Log an error message.
		/// </summary>
		/// <param name="message">Error message.</param>
		/// <param name="e">Exception to log.</param>
		public void LogError(string message, Exception e)
		{
			if (message == null)
			{
				// With no message, the exception type and message go to the log as two formatted
				// values, and one inner level is logged on its own line.
				Log.TraceErr(ExceptionText, e.GetType(), e.Message);
				if (e.InnerException != null)
				{
					Log.TraceErr(InnerExceptionText, e.InnerException.GetType(), e.InnerException.Message);
				}
			}
			else
			{
				// When a message is given, only the outer exception is logged, prefixed by the
				// message; any inner exception is not written.
				Log.TraceErr(string.Format(CultureInfo.CurrentCulture, "{0}: {1}", message, string.Format(CultureInfo.CurrentCulture, ExceptionText, e.GetType(), e.Message)));
			}
		}

		/// <summary>
		/// Log a message, optionally with substitution values.
		/// </summary>
		/// <param name="message">Message.</param>
		/// <param name="args">Replacement values, if any.</param>
		public void LogMessage(string message, params object[] args)
		{
			// The message is passed as a format string, so literal braces in it must be doubled
			// when args are supplied.
			Log.TraceMsg(message, args);
		}
	}
}
