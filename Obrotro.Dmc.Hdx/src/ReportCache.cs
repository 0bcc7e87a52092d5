using System;
using System.Collections.Generic;
using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Hdx
{ 
    /// <summary>
    /// This class provide temporary storage of reports that are available for downloading.
    /// </summary>
    public sealed class ReportCache
    {
        #region constructors
        private ReportCache()
        {
        }
        #endregion

        #region methods
        /// <summary>
        /// Adds the report.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="content">The content.</param>
        public static void Add(Guid id, string content)
        {
            reportData.Add(id, content);
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="id">The reportId.</param>
        /// <returns></returns>
        public static string GetData(string id)
        {
            // The id must be in a Guid string format; a null id throws ArgumentNullException and a
            // malformed one throws FormatException before the cache is consulted.
            Guid reportId = new Guid(id);

            string data;

            // A report is removed as soon as it is read, so each id can be downloaded only once; a
            // second request gets null.
            if (reportData.TryGetValue(reportId, out data))
            {
                reportData.Remove(reportId);
            }
            return data;
        }
        #endregion

        #region fields
        static SafeCache<Guid, string> reportData = new SafeCache<Guid, string>();
        #endregion
    }

}
