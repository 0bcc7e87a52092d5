/*
 * Exports a user-based application usage report as a PDF, CSV or Excel stream. It takes a series
 * of peak concurrent instance counts over time and a set of per-user usage statistics.
 * PopulateChart shifts every epoch timestamp by the caller's UTC offset, then branches on the
 * format. The PDF path draws a line chart through the shared chart field and appends paged table
 * images. The CSV path writes either the trend rows or the statistics rows. The Excel path writes
 * header lines, a trend table, a line chart placed beside it, and the statistics table into one
 * worksheet.
 */
namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Resources.Service;
    using PdfSharp.Drawing;
    using PdfSharp.Pdf;

    /// <summary>
    /// Provides Trends Application Usage base chart additional methods.
    /// </summary>
    public class TrendsUserApplicationUsageChart : IDisposable
    {
        /// <summary>
        /// Chart builder created by the PDF branch of PopulateChart and kept until Dispose clears
        /// the reference; the CSV and Excel branches never touch it.
        /// </summary>
        private ITrendsChart appsUsageChart;

        /// <summary>
        /// Create session line and bar combined chart.
        /// </summary>
        internal MemoryStream PopulateChart(string reportName, IEnumerable<HostedAppUsageTrendItem> appUsageTrends, IEnumerable<UserBasedHostedAppUsageStatisticsData> appUsageStats, ExportFormat format, long startTime, long endTime, int interval, string filters, int utcOffset, ExportTrendsCsvDataType exportTrendsDataType, CultureInfo defaultCulture)
        {
            // Returns null when both inputs are null in the PDF, CSV or Excel branch. With only
            // one of them null, the export still runs and that part comes out empty or is skipped.
            Log.TraceEntryExit("TrendsUserApplicationUsageChart:PopulateChart() Called...");
            MemoryStream result = null;
            // utcOffset is in minutes and is turned into milliseconds, so it can be added to epoch
            // values; for example -300 gives -18,000,000 ms, five hours earlier.
            var localTimeOffset = utcOffset * 60L * 1000L;
            var start = DateTimeHelper.ConvertEpochMillisecondsToDateTime(startTime + localTimeOffset);
            var end = DateTimeHelper.ConvertEpochMillisecondsToDateTime(endTime + localTimeOffset);
            // Header order must match the order of values in every statistics row. It is shared by
            // the PDF table and the Excel statistics table.
            string[] columnHeaders = 
                {
                    WebServiceStrings.XDConsoleDao_Export_UserName,
                    WebServiceStrings.XDConsoleDao_Export_TotalInstances,
                    WebServiceStrings.XDConsoleDao_Export_TotalLaunches,
                    WebServiceStrings.XDConsoleDao_Export_TotalUsageDuration,
                    WebServiceStrings.XDConsoleDao_Export_AverageUsageDuration
                };

            if (format == ExportFormat.PDF)
            {
                Log.TraceMsg("TrendsUserApplicationUsageChart:PopulateChart() Export as PDF interval={0}", interval);

                if (appUsageTrends == null && appUsageStats == null)
                {
                    Log.TraceMsg("Input arguments should not be NULL. Invalid arguments {appsUsageTrends}");
                    return result;
                }

                // Keys are the shifted trend dates. Two trends with the same timestamp make Add
                // throw an ArgumentException.
                var appUsageTrendsDictionary = new Dictionary<DateTime, int?>();

                if (appUsageTrends != null)
                {
                    foreach (var trend in appUsageTrends)
                    {
                        var date = DateTimeHelper.ConvertEpochMillisecondsToDateTime(trend.Date + localTimeOffset);
                        appUsageTrendsDictionary.Add(date, trend.MaxConcurrentAppInstances);
                    }
                }
                else
                {
                    Log.TraceMsg("TrendsUserApplicationUsageChart:PopulateChart() Export as PDF appUsageTrends is NULL");
                }

                // The chart must be created, then given an area, then a series, then axis and
                // filter settings, before GetGraphPdfStream renders it. Each later call refers to
                // the area by the same title string.
                appsUsageChart = TrendsChartFactory.GetChart();

                appsUsageChart.CreateChart(1200, 225, 1, WebServiceStrings.TrendsSessionChart_AppUsage_Single_Application);

                var sessionChartArea = WebServiceStrings.TrendsSessionChart_AppUsage_Single_Application;
                appsUsageChart.CreateChartArea(sessionChartArea, string.Empty, null);

                appsUsageChart.AddLineSeries<int>(
                    sessionChartArea,
                    WebServiceStrings.TrendsSessionChart_PopulateChart_Peak_Concurrent_Applications_Instances,
                    ColorTranslator.FromHtml("#217cc0"),
                    appUsageTrendsDictionary,
                    start,
                    end,
                    false);

                // The y-axis upper bound is the largest peak instance count in the series; null
                // counts are ignored by Max over nullable ints.
                var yAxisMax = appUsageTrendsDictionary.Values.Max();

                appsUsageChart.SetYAxisDefault(sessionChartArea, yAxisMax, true);

                appsUsageChart.SetFilterNames(sessionChartArea, filters, start, end);

                var appsUsageWebChart = appsUsageChart.GetGraphPdfStream();

                // Returns null when there are no statistics, so the collection passed to
                // GeneratePdfStream can hold a null second entry.
                var appsUsageStatsTable = GetTablePdfStream(appUsageStats, columnHeaders, defaultCulture);

                result = appsUsageChart.GeneratePdfStream(new Collection<MemoryStream>() { appsUsageWebChart, appsUsageStatsTable });
            }
            else if (format == ExportFormat.CSV)
            {
                Log.TraceMsg("TrendsUserApplicationUsageChart:PopulateChart() Export as CSV...");

                if (appUsageTrends == null && appUsageStats == null)
                {
                    Log.TraceMsg("Input arguments should not be NULL. Invalid arguments {appsUsageTrends, appsUsageStats}");
                    return result;
                }

                // The StreamWriter is flushed but not disposed, so the MemoryStream stays open and
                // can be returned to the caller.
                var stream = new MemoryStream();
                var csvWriter = new StreamWriter(stream, Encoding.UTF8);

                // Chart mode writes report name, filters, the date range and a header, then one
                // "date,count" line per trend. Table mode writes the statistics instead. Any other
                // value leaves the stream empty.
                if (exportTrendsDataType == ExportTrendsCsvDataType.Chart)
                {
                    csvWriter.WriteLine(reportName);
                    csvWriter.WriteLine(filters);
                    csvWriter.WriteLine(start.ToString() + " - " + end.ToString());
                    csvWriter.WriteLine(WebServiceStrings.TrendsSessionChart_UserApplicationUsageChart_Trends_CSV);

                    if (appUsageTrends != null)
                    {
                        foreach (var trend in appUsageTrends)
                        {
                            // The date is formatted with the current culture, so its text can
                            // differ between servers.
                            csvWriter.WriteLine(
                                "{0},{1}",
                                DateTimeHelper.ConvertEpochMillisecondsToDateTime(trend.Date + localTimeOffset).ToString(CultureInfo.CurrentCulture),
                                trend.MaxConcurrentAppInstances);
                        }
                    }
                    else
                    {
                        Log.TraceMsg("TrendsUserApplicationUsageChart:PopulateChart() Export as CSV appUsageTrends is NULL");
                    }
                }
                else if (exportTrendsDataType == ExportTrendsCsvDataType.Table)
                {
                    csvWriter.WriteLine(WebServiceStrings.XDConsoleDao_Export_UserBasedAppUsage);
                    csvWriter.WriteLine(filters);
                    csvWriter.WriteLine(start.ToString() + " - " + end.ToString());
                    WriteCSVTableData(csvWriter, appUsageStats);
                }

                csvWriter.Flush();
                result = stream;
            }
            else if (format == ExportFormat.Excel)
            {
                if (appUsageTrends == null && appUsageStats == null)
                {
                    Log.TraceMsg("Input arguments should not be NULL. Invalid arguments {appsUsageTrends, appsUsageStats}");
                    return result;
                }

                Log.TraceMsg("TrendsUserApplicationUsageChart:PopulateChart() Export as Excel interval={0}", interval);

                // Disposed in the finally block whether or not saving succeeds; the bytes survive
                // only through the stream returned by SaveAsMemoryStream.
                IExcelFile excelFile = new ExcelFile();

                try
                {
                    var chartTitle = WebServiceStrings.TrendsSessionChart_AppUsage_Single_Application;

                    // Add the new worksheet to create the excel file.
                    var sheetId = excelFile.AddWorksheet(chartTitle);

                    // Filter names and the time period are written at the top of the worksheet.
                    var timePeriod = start.ToString() + " - " + end.ToString();
                    // The localized template combines filters and time period. It is split on
                    // newlines with empty entries removed, so each non-blank line becomes its own
                    // header line in the sheet. The line count later positions the chart.
                    var filtersName = string.Format(CultureInfo.CurrentCulture, WebServiceStrings.MSChartWrapper_SetFilterNames_TimePeriod, filters, timePeriod).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    excelFile.InsertDataInWorksheet(filtersName, sheetId);

                    // Generating the DataTable from the collection of Application instances.
                    var appUsageTrendsTable = CreateTableFromTrends(appUsageTrends, localTimeOffset);

                    // Buffer the datatable before chart insertion. Chart data can be filled directly from the datatable.
                    excelFile.InsertDataInWorksheet(appUsageTrendsTable, sheetId);

                    // Read the datatable and add the datas as series to the specified chart based on the interval.
                    InsertChartIntoWorksheet(appUsageTrends, localTimeOffset, start, end, appUsageTrendsTable, excelFile, chartTitle, sheetId, filtersName);

                    // Generating the DataTable from the collection of user based usage statistics.
                    var appUsageStatsDataTable = CreateTableFromCollection(appUsageStats, columnHeaders);

                    // Insert the usage statistics table into the worksheet.
                    excelFile.InsertDataInWorksheet(appUsageStatsDataTable, sheetId);

                    result = excelFile.SaveAsMemoryStream();
                }
                finally
                {
                    if (excelFile != null)
                    {
                        excelFile.Dispose();
                    }
                }
            }
            else
            {
                Log.TraceMsg("TrendsUserApplicationUsageChart:PopulateChart() Unknown format={0}", format);
                // Any format other than PDF, CSV or Excel ends the export with an
                // ArgumentException after logging.
                throw new ArgumentException("Unknown export format");
            }

            Log.TraceEntryExit("TrendsUserApplicationUsageChart:PopulateChart() exiting...");
            return result;
        }

        /// <summary>
        /// Does nothing when there are no trends, so the worksheet then holds only the header lines
        /// and the tables. Otherwise it sizes the chart, anchors it to the right of the trend
        /// table, adds one line series and configures both axes.
        /// </summary>
        private static void InsertChartIntoWorksheet(
            IEnumerable<HostedAppUsageTrendItem> appUsageTrends, 
            long localTimeOffset, 
            DateTime startDate, 
            DateTime endDate, 
            DataTable appUsageTrendsTable, 
            IExcelFile excelFile, 
            string chartTitle,
            uint sheetId, 
            string[] filtersName)
        {
            if (appUsageTrends == null || !appUsageTrends.Any())
            {
                return;
            }

            // Find the max value of DataTable to set the y axis.
            int yAxisMax = appUsageTrends.Max(t => t.MaxConcurrentAppInstances);
            // The raw maximum is passed through ChartHelper to get the axis top and then its major
            // unit; the major unit is derived from the adjusted maximum, not the raw one.
            yAxisMax = ChartHelper.GetYaxisMax(yAxisMax);
            int yAxisMajorUnit = ChartHelper.GetYaxisMajorUnit(yAxisMax);

            int xAxisInterval = ChartHelper.GetXaxisInterval(startDate, endDate);

            const int yAxisMin = 0;

            // The height is the number of major y steps, but never less than 16. For example, a
            // maximum of 100 with unit 10 gives 10 steps, so the height becomes 16.
            var chartHeight = (yAxisMax / yAxisMajorUnit) > 16 ? (yAxisMax / yAxisMajorUnit) : 16;
            // The width is the table rows per x interval, but never less than 26. For example, 60
            // rows at interval 2 gives 30; 40 rows at interval 2 gives 20, so the width becomes
            // 26.
            var chartWidth = (appUsageTrendsTable.Rows.Count / xAxisInterval) > 26 ? (appUsageTrendsTable.Rows.Count / xAxisInterval) : 26;

            // Anchoring one column past the trend table's column count keeps the chart from
            // covering the date and count columns.
            var fromCol = appUsageTrendsTable.Columns.Count + 1;
            // Starts the chart four rows below the header lines written from filtersName.
            var fromRow = filtersName.Count() + 4;

            // Insert chart into Worksheet
            var chartId = excelFile.CreateChart(chartTitle, sheetId, fromCol, fromRow, chartHeight, chartWidth);

            // Get axis data for chart insertion.
            var axisData = GetAxisData(appUsageTrends, localTimeOffset);

            excelFile.AddLineChartSeries(
                chartId,
                WebServiceStrings.TrendsSessionChart_PopulateChart_Peak_Concurrent_Applications_Instances,
                axisData,
                0,
                0,
                ChartHelper.SkyBlue,
                true);

            // Axis titles.
            string xAxisTitle = string.Empty;
            // Both axis titles are left empty; SetChartAxis receives empty strings rather than
            // labels.
            string yAxisTitle = string.Empty;

            // Set the defaul configuration of the chart.
            excelFile.SetChartAxis(
                chartId,
                yAxisMax,
                yAxisMin,
                yAxisMajorUnit,
                xAxisInterval,
                0,
                0,
                0,
                startDate,
                endDate,
                false,
                xAxisTitle,
                yAxisTitle,
                string.Empty);
        }

        /// <summary>
        /// This method returns the axis Data from the Applications collection
        /// </summary>
        private static Dictionary<object, string> GetAxisData(IEnumerable<HostedAppUsageTrendItem> appUsageTrends, long localTimeOffset)
        {
            // Keys are boxed DateTime values and values are the counts as current-culture strings.
            // A repeated trend date makes Add throw.
            var axisData = new Dictionary<object, string>();

            if (appUsageTrends != null)
            {
                foreach (var trend in appUsageTrends)
                {
                    var time = DateTimeHelper.ConvertEpochMillisecondsToDateTime(trend.Date + localTimeOffset);
                    axisData.Add(time, trend.MaxConcurrentAppInstances.ToString(CultureInfo.CurrentCulture));
                }
            }
            else
            {
                Log.TraceMsg("TrendsUserApplicationUsageChart:PopulateChart() Export as Excel appsUsageTrends is NULL");
            }

            return axisData;
        }

        /// <summary>
        /// Always returns a table whose columns come from columnHeaders, with every column typed as
        /// string. The integer totals are converted to text when each row is added. With null
        /// statistics the table has headers but no rows.
        /// </summary>
        private static DataTable CreateTableFromCollection(IEnumerable<UserBasedHostedAppUsageStatisticsData> appUsageStats, string[] columnHeaders)
        {
            DataTable dt = new DataTable();

            dt.TableName = WebServiceStrings.XDConsoleDao_Export_UserBasedAppUsage;

            foreach (var str in columnHeaders)
            {
                // ToString with a format provider on a string returns the same text, so the column
                // name equals the header.
                dt.Columns.Add(str.ToString(CultureInfo.CurrentCulture), typeof(string));
            }

            if (appUsageStats == null)
            {
                return dt;
            }

            foreach (var appUsage in appUsageStats)
            {
                string totalDuration = ConvertToHourMin(appUsage.TotalAppUsageDurationInMinutes);

                string averageDuration = ConvertToHourMin(appUsage.AverageAppUsageDurationInMinutes);
                dt.Rows.Add(ChartHelper.VerifyAndReturnString(appUsage.UserName), appUsage.TotalAppInstances, appUsage.TotalAppLaunches, totalDuration, averageDuration);
            }

            return dt;
        }

        /// <summary>
        /// Formats whole minutes as hours:minutes, with hours not wrapping at 24. For example, 135
        /// gives "2:15" and 1500 gives "25:00".
        /// </summary>
        private static string ConvertToHourMin(int timeInMinutes)
        {
            var timeSpan = TimeSpan.FromMinutes(timeInMinutes);
            var result = string.Format(CultureInfo.CurrentCulture, "{0}:{1:00}", (int)timeSpan.TotalHours, timeSpan.Minutes);
            return result;
        }

        /// <summary>
        /// A null trend collection yields a table with no name and no columns, only a log entry.
        /// </summary>
        private static DataTable CreateTableFromTrends(IEnumerable<HostedAppUsageTrendItem> appUsageTrends, long localTimeOffset)
        {
            // Generating the DataTable from the collection of Application instances.
            var dt = new DataTable();

            if (appUsageTrends != null)
            {
                dt.TableName = WebServiceStrings.TrendsSessionChart_AppUsage_Single_Application;
                dt.Columns.Add(WebServiceStrings.XDConsoleDao_Date, typeof(string));
                dt.Columns.Add(WebServiceStrings.TrendsSessionChart_PopulateChart_Peak_Concurrent_Applications_Instances, typeof(int));

                foreach (var appUsageTrend in appUsageTrends)
                {
                    var time = DateTimeHelper.ConvertEpochMillisecondsToDateTime(appUsageTrend.Date + localTimeOffset);

                    // The DateTime is stored in a string-typed column, so DataTable converts it to
                    // text on insert.
                    dt.Rows.Add(time, appUsageTrend.MaxConcurrentAppInstances);
                }
            }
            else
            {
                Log.TraceMsg("TrendsUserApplicationUsageChart:PopulateChart() Export as Excel appsUsageTrends is NULL");
            }

            return dt;
        }

        /// <summary>
        /// Get the Pdf of the Stream, Conversion of WPF to PDF.
        /// </summary>
        private static MemoryStream GetTablePdfStream(IEnumerable<UserBasedHostedAppUsageStatisticsData> appUsageStats, string[] columnHeaders, CultureInfo defaultCulture)
        {
            // Returns null unless there is at least one statistics row. Otherwise the stream holds
            // a PDF with one landscape A4 page per group of rows that fits the height budget.
            MemoryStream resultStream = null;

            if (appUsageStats != null && appUsageStats.Count() >= 1)
            {
                resultStream = new MemoryStream();

                // Create a New PDF
                PdfDocument document = new PdfDocument();
                XGraphics gfx = null;
                PdfPage page = new PdfPage();
                // columnMaxChar is the per-column character width that WPFTable allows for this
                // column count. A cell longer than that is counted as needing more line units.
                int noOfColumns = columnHeaders.Count();
                int columnMaxChar = WPFTable.GetColumnMaxChar(noOfColumns);
                // Each page has a budget of 32 line units. Each row consumes (longest cell length
                // / columnMaxChar) + 1 units.
                int heightLeft = 32;
                bool isFirstPage = true;
                // Rows collected for the page being built, keyed by column header. They are
                // rendered as one table image when the page is closed.
                ICollection<Dictionary<string, string>> appUsageStatsPageWise = null;

                foreach (var appUsage in appUsageStats)
                {
                    // Calculate the appInstances Row Height.
                    var totalDuration = TimeSpan.FromMinutes(appUsage.TotalAppUsageDurationInMinutes);
                    var averageDuration = TimeSpan.FromMinutes(appUsage.AverageAppUsageDurationInMinutes);

                    var totalDurationHourDuration = string.Format(CultureInfo.CurrentCulture, "{0}:{1:00}", (int)totalDuration.TotalHours, totalDuration.Minutes);
                    var averageDurationHourDuration = string.Format(CultureInfo.CurrentCulture, "{0}:{1:00}", (int)averageDuration.TotalHours, averageDuration.Minutes);

                    var appUsageStatsData = new string[]
                    {
                        appUsage.UserName ?? string.Empty,
                        appUsage.TotalAppInstances.ToString(CultureInfo.CurrentCulture),
                        appUsage.TotalAppLaunches.ToString(CultureInfo.CurrentCulture),
                        totalDurationHourDuration,
                        averageDurationHourDuration
                    };

                    var maxChars = appUsageStatsData.Max(col => col.Length);
                    // Example: with columnMaxChar 20 and a longest cell of 45 characters, 45/20 =
                    // 2, so the row needs 3 units.
                    var heightNeeded = (maxChars / columnMaxChar) + 1;

                    // If heightLeft is leass than Total height needed for the AppInstance then move to the next page.
                    if (isFirstPage || (heightLeft - heightNeeded) < 0)
                    {
                        // Print the Data of the Table once the page reached to the end.
                        if ((heightLeft - heightNeeded) < 0)
                        {
                            // The finished page's rows are drawn through the old gfx before gfx is
                            // rebound to the new page below. Reordering these steps would draw the
                            // table on the wrong page.
                            var imageName = CreateAndSaveImageOfWPFTable(appUsageStatsPageWise, columnHeaders, WebServiceStrings.XDConsoleDao_Export_UserBasedAppUsage, defaultCulture);

                            var img = XImage.FromFile(imageName);
                            // Horizontal offset is half the image width in inches (pixels divided
                            // by resolution), drawn 20 units from the top.
                            var xval = (img.PixelWidth / img.HorizontalResolution) / 2;
                            gfx.DrawImage(img, xval, 20);
                        }

                        // Reinitialize for new page.
                        heightLeft = 32;

                        // AddPage puts the page into the document; page and gfx then point at it
                        // for the rows that follow.
                        page = document.AddPage();
                        page.Size = PdfSharp.PageSize.A4;
                        page.Orientation = PdfSharp.PageOrientation.Landscape;

                        appUsageStatsPageWise = new Collection<Dictionary<string, string>>();

                        gfx = XGraphics.FromPdfPage(page);

                        // Set the flag as false.
                        isFirstPage = false;
                    }

                    var record = new System.Collections.Generic.Dictionary<string, string>();

                    record[WebServiceStrings.XDConsoleDao_Export_UserName] = ChartHelper.VerifyAndReturnString(appUsage.UserName);
                    record[WebServiceStrings.XDConsoleDao_Export_TotalInstances] = appUsage.TotalAppInstances.ToString(CultureInfo.CurrentCulture);
                    record[WebServiceStrings.XDConsoleDao_Export_TotalLaunches] = appUsage.TotalAppLaunches.ToString(CultureInfo.CurrentCulture);
                    record[WebServiceStrings.XDConsoleDao_Export_TotalUsageDuration] = totalDurationHourDuration;
                    record[WebServiceStrings.XDConsoleDao_Export_AverageUsageDuration] = averageDurationHourDuration;

                    // Result Collection to store the temporary result to print
                    appUsageStatsPageWise.Add(record);

                    // The budget is reduced only after the row is added, so the row belongs to the
                    // page that was current when it was checked.
                    heightLeft = heightLeft - heightNeeded;
                }

                // Write the last data.
                if (heightLeft >= 0)
                {
                    var imageName = CreateAndSaveImageOfWPFTable(appUsageStatsPageWise, columnHeaders, WebServiceStrings.XDConsoleDao_Export_UserBasedAppUsage, defaultCulture);

                    var img = XImage.FromFile(imageName);
                    var xval = (img.PixelWidth / img.HorizontalResolution) / 2;
                    gfx.DrawImage(img, xval, 20);
                }

                // The false argument leaves resultStream open after saving, so it can be returned.
                document.Save(resultStream, false);
            }

            return resultStream;
        }

        /// <summary>
        /// Write csv data from Collection parameter
        /// </summary>
        private static void WriteCSVTableData(StreamWriter csvWriter, IEnumerable<UserBasedHostedAppUsageStatisticsData> appUsageStats)
        {
            // A column header line is always written first, even when there are no statistics
            // rows.
            csvWriter.WriteLine(WebServiceStrings.TrendsSessionChart_UserApplicationUsageChart_Table_CSV);

            if (appUsageStats != null)
            {
                foreach (var appUsage in appUsageStats)
                {
                    // Only the user name goes through ChartHelper.CsvField. The counts and the
                    // h:mm durations are written as they are.
                    csvWriter.WriteLine(
                        "{0},{1},{2},{3},{4}",
                        ChartHelper.CsvField(ChartHelper.VerifyAndReturnString(appUsage.UserName)),
                        appUsage.TotalAppInstances,
                        appUsage.TotalAppLaunches,
                        ConvertToHourMin(appUsage.TotalAppUsageDurationInMinutes),
                        ConvertToHourMin(appUsage.AverageAppUsageDurationInMinutes));
                }
            }
            else
            {
                Log.TraceMsg("TrendsUserApplicationUsageChart:PopulateTable() Export as CSV appUsageTrends is NULL");
            }
        }

        /// <summary>
        /// Renders one page of rows as a table image under defaultCulture and returns what
        /// SaveAsImage produces, which callers load with XImage.FromFile. The value returned by the
        /// first SetCurrentCulture call is handed back after rendering.
        /// </summary>
        private static string CreateAndSaveImageOfWPFTable(ICollection<Dictionary<string, string>> appUsageStatsPageWise, string[] columnHeaders, string title, CultureInfo defaultCulture)
        {
            var chartCulture = ChartHelper.SetCurrentCulture(defaultCulture);

            var wpfTable = new WPFTable();

            wpfTable.FillData(appUsageStatsPageWise, columnHeaders, title);

            var resultImage = wpfTable.SaveAsImage();

            ChartHelper.SetCurrentCulture(chartCulture);

            return resultImage;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only drops the reference to the chart builder; nothing is released beyond that.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                appsUsageChart = null;
            }
        }
    }
}
