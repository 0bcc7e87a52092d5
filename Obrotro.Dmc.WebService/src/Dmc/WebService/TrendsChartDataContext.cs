using System.IO;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Used for exporting pdf and png for Trends Chart
    /// </summary>
    public class TrendsChartDataContext
    {
        /// <summary>
        /// Holds one export payload as given. The stream is kept and returned as the same instance,
        /// so this holder and its callers share its position and lifetime.
        /// </summary>
        private MemoryStream chartStream;

        private ExportFormat format;

        private string reportName;

        /// <summary>
        /// Gets the copy of chart memory stream.
        /// </summary>
        /// <value>The chart memory stream.</value>
        public MemoryStream ChartStream
        {
            get { return this.chartStream; }
        }

        /// <summary>
        /// Gets the copy of format.
        /// </summary>
        /// <value>The format.</value>
        public ExportFormat Format
        {
            get { return this.format; }
        }

        /// <summary>
        /// Gets the report name
        /// </summary>
        public string ReportName
        {
            get { return this.reportName; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrendsChartDataContext"/> class.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <param name="format">The format.</param>
        public TrendsChartDataContext(MemoryStream stream, ExportFormat format, string reportName)
        {
            // There are no null checks, so any argument may be stored as null.
            this.chartStream = stream;
            this.format = format;
            this.reportName = reportName;
        }
    }
}
