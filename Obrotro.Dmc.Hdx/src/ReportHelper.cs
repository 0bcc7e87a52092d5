using System;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.WebService;

namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// This class contains all logic for generating the hdx report and storing it in cache.
    /// </summary>
    public class ReportHelper : System.Web.UI.Page
    {
        #region methods
        /// <summary>
        /// Gets the report.
        /// </summary>
        /// <param name="id">The viewId.</param>
        /// <returns></returns>
        public static string GetReport(string id)
        {
            // Null and empty content are both treated as missing, including a report already taken
            // by an earlier download.
            string data = ReportCache.GetData(id);

            if (string.IsNullOrEmpty(data))
            {
                throw new NotFoundException("Report content is not available");
            }

            return data;
        }

        /// <summary>
        /// Records the error.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="message">The message.</param>
        public static void RecordError(Exception ex, string message)
        {
            // Records the exception with ErrorHandler and also writes the message to the trace
            // log, so one failure shows up in both places.
            ErrorHandler.RecordEvent(ex, message);
            Log.TraceErr(message);
        }
        #endregion
    }
}
