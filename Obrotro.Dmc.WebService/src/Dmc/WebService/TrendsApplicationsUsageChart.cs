/*
 * Turns hosted-application usage data into a downloadable export stream in PDF, CSV or Excel form.
 * PopulateChart is the single entry point: it shifts every epoch-millisecond time by the caller's
 * UTC offset, then branches on the format. The PDF path draws a line chart of peak concurrent
 * instances through an ITrendsChart and pages the per-application statistics into table images,
 * merging both into one document. The CSV path writes either the trend rows or the statistics
 * rows, and the Excel path writes filter lines, a trend table, a line chart and a statistics table
 * into one worksheet. The only instance state is the chart kept in appsUsageChart, which Dispose
 * clears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;
using System.Globalization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.Data;
using System.Web;
using System.Drawing;
using Obrotro.Dmc.Resources.Service;
using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.WebService
{
    public class TrendsApplicationsUsageChart : IDisposable
    {
        #region Variable Declarations
        /// <summary>
        /// Set only by the PDF branch of PopulateChart and set back to null by Dispose; the CSV and
        /// Excel branches never touch it.
        /// </summary>
        ITrendsChart appsUsageChart;
        #endregion

        /// <summary>
        /// Returns null when both appsUsageTrends and appsUsageStats are null, and throws
        /// ArgumentException for a format other than PDF, CSV or Excel. startTime, endTime and
        /// every trend Date are epoch milliseconds, while utcOffset is in minutes. The CSV result
        /// is returned with its position at the end of the written data.
        /// </summary>
        internal MemoryStream PopulateChart(string reportName,
            IEnumerable<HostedAppsUsageTrendItem> appsUsageTrends,
            IEnumerable<HostedAppsUsageStatisticsData> appsUsageStats,
            ExportFormat format,
            long startTime,
            long endTime,
            int interval,
            string filters,
            int utcOffset,
            ExportTrendsCsvDataType exportTrendsDataType,
            System.Globalization.CultureInfo defaultCulture)
        {
            Obrotro.Dmc.Common.Utilities.Log.TraceEntryExit("TrendsApplicationsUsageChart:PopulateChart() Called...");
            MemoryStream result = null;
            // Converts minutes to milliseconds in long arithmetic; for example, 330 becomes 330 *
            // 60 * 1000 = 19,800,000 ms. This amount is added to each epoch value so that every
            // DateTime below shows local wall time.
            long localTimeOffset = utcOffset * 60L * 1000L;
            DateTime startDate = DateTimeHelper.ConvertEpochMillisecondsToDateTime(startTime + localTimeOffset);
            DateTime endDate = DateTimeHelper.ConvertEpochMillisecondsToDateTime(endTime + localTimeOffset);
            // The seven headers are in the same order as the seven values written for each
            // statistics row in the PDF records, the CSV lines and the Excel table.
            string[] columnHeaders = new string[]{WebServiceStrings.XDConsoleDao_Export_AppName,
                    WebServiceStrings.XDConsoleDao_Export_FolderPath,
                    WebServiceStrings.XDConsoleDao_Export_PeakInstances,
                    WebServiceStrings.XDConsoleDao_Export_TotalInstances,
                    WebServiceStrings.XDConsoleDao_Export_TotalLaunches,
                    WebServiceStrings.XDConsoleDao_Export_TotalUsageDuration,
                    WebServiceStrings.XDConsoleDao_Export_TotalDistinctUsers
                };
           
            if (format == ExportFormat.PDF)
            {
                // Either input may be null on its own; the method gives up with a null result only
                // when both are null.
                if (appsUsageTrends == null && appsUsageStats == null)
                {
                    Obrotro.Dmc.Common.Utilities.Log.TraceMsg("Input arguments should not be NULL. Invalid arguments {appsUsageTrends, appsUsageStats}");
                    return result;
                }
                Obrotro.Dmc.Common.Utilities.Log.TraceMsg("TrendsApplicationsUsageChart:PopulateChart() Export as PDF interval={0}", interval);
                // Keyed by local time, so Add throws ArgumentException when two trend items
                // convert to the same DateTime.
                Dictionary<DateTime, int?> appsUsageTrendsForChart = new Dictionary<DateTime, int?>();
                if (appsUsageTrends != null)
                {
                    foreach (HostedAppsUsageTrendItem appsUsageTrend in appsUsageTrends)
                    {
                        DateTime date = DateTimeHelper.ConvertEpochMillisecondsToDateTime(appsUsageTrend.Date + localTimeOffset);
                        appsUsageTrendsForChart.Add(date, appsUsageTrend.MaxConcurrentAppsInstances);
                    }
                }
                else
                {
                    Obrotro.Dmc.Common.Utilities.Log.TraceMsg("TrendsApplicationsUsageChart:PopulateChart() Export as PDF appsUsageTrends is NULL");
                }
                appsUsageChart = TrendsChartFactory.GetChart();
                // The region name is the same localized title used for the chart, and every later
                // call addresses the series, y-axis and filter text through that name.
                appsUsageChart.CreateChart(1200, 225, 1, WebServiceStrings.TrendsSessionChart_AppUsage_All_Hosted_Applications);
                string appsUsageChartRegionName = WebServiceStrings.TrendsSessionChart_AppUsage_All_Hosted_Applications;
                appsUsageChart.CreateChartArea(appsUsageChartRegionName, string.Empty, null);
                appsUsageChart.AddLineSeries<int>(appsUsageChartRegionName, WebServiceStrings.TrendsSessionChart_PopulateChart_Peak_Concurrent_Applications_Instances, ColorTranslator.FromHtml("#217cc0"), appsUsageTrendsForChart, startDate, endDate, false);
                // Max over int? values skips nulls and returns null for an empty dictionary, so
                // with no trend items the y-axis default is given null.
                int? appsUsageMax = appsUsageTrendsForChart.Values.Max();
                appsUsageChart.SetYAxisDefault(appsUsageChartRegionName, appsUsageMax == null ? (double?)null : (double)appsUsageMax.GetValueOrDefault(), true);
                appsUsageChart.SetFilterNames(appsUsageChartRegionName, filters, startDate, endDate);

                // The graph stream comes before the table stream in the merged document.
                // tablePdfStream is null when there are no statistics rows, and it is added to the
                // list as is.
                MemoryStream graphPdfStream = appsUsageChart.GetGraphPdfStream();
                MemoryStream tablePdfStream = GetTablePdfStream(appsUsageStats, columnHeaders, defaultCulture);
                Collection<MemoryStream> pdfStreams = new Collection<MemoryStream>();
                pdfStreams.Add(graphPdfStream);
                pdfStreams.Add(tablePdfStream);
                result = appsUsageChart.GeneratePdfStream(pdfStreams);
            }
            else if (format == ExportFormat.CSV)
            {
                if (appsUsageStats == null && appsUsageTrends==null)
                {
                    Obrotro.Dmc.Common.Utilities.Log.TraceMsg("Input arguments should not be NULL. Invalid arguments {appsUsageTrends, appsUsageStats}");
                    return result;
                }
                Obrotro.Dmc.Common.Utilities.Log.TraceMsg("TrendsApplicationsUsageChart:PopulateChart() Export as CSV...");

                // The writer is left open because disposing it would also close csvStream, which
                // becomes the result. Encoding.UTF8 makes the writer emit a byte-order mark before
                // the text.
                MemoryStream csvStream = new MemoryStream();
                StreamWriter csvWriter = new StreamWriter(csvStream, System.Text.Encoding.UTF8);
                // Chart mode writes a four-line header followed by one "date,peak" line for each
                // trend item. Table mode writes a three-line header followed by the statistics,
                // and any other data type writes no text.
                if (exportTrendsDataType == ExportTrendsCsvDataType.Chart)
                {
                    csvWriter.WriteLine(reportName);
                    csvWriter.WriteLine(filters);
                    csvWriter.WriteLine(startDate.ToString() + " - " + endDate.ToString());
                    csvWriter.WriteLine(WebServiceStrings.TrendsSessionChart_AppsUsageChart_Trends_CSV);
                    if (appsUsageTrends != null)
                    {
                        foreach (HostedAppsUsageTrendItem appsUsageTrend in appsUsageTrends)
                        {
                            // Each line holds the local date in CurrentCulture format, then the
                            // peak concurrent instance count.
                            csvWriter.WriteLine("{0},{1}",
                                DateTimeHelper.ConvertEpochMillisecondsToDateTime(appsUsageTrend.Date + localTimeOffset).ToString(System.Globalization.CultureInfo.CurrentCulture),
                                appsUsageTrend.MaxConcurrentAppsInstances);
                        }
                    }
                    else
                    {
                        Obrotro.Dmc.Common.Utilities.Log.TraceMsg("TrendsApplicationsUsageChart:PopulateChart() Export as CSV appsUsageTrends is NULL");
                    }
                }
                else if (exportTrendsDataType == ExportTrendsCsvDataType.Table)
                {
                    csvWriter.WriteLine(WebServiceStrings.XDConsoleDao_Export_AppBasedUsage);
                    csvWriter.WriteLine(filters);
                    csvWriter.WriteLine(startDate.ToString() + " - " + endDate.ToString());  
                    // WriteCSVTableData writes its own heading line and tolerates null statistics.
                    WriteCSVTableData(csvWriter, appsUsageStats);
                }
                csvWriter.Flush();
                result = csvStream;
            }
            else if (format == ExportFormat.Excel)
            {
                if (appsUsageTrends == null && appsUsageStats == null)
                {
                    Obrotro.Dmc.Common.Utilities.Log.TraceMsg("Input arguments should not be NULL. Invalid arguments {appsUsageTrends, appsUsageStats}");
                    return result;
                }
                Obrotro.Dmc.Common.Utilities.Log.TraceMsg("TrendsApplicationsUsageChart:PopulateChart() Export as Excel interval={0}", interval);

                // InsertChartIntoWorksheet computes the chart anchor from the filter line count
                // and the trend table's column count, so the inserts below rely on this order:
                // filter lines, trend table, chart, statistics table.
                using (IExcelFile excelFile = new ExcelFile())
                {
                    string sheetName = WebServiceStrings.TrendsSessionChart_AppUsage_All_Hosted_Applications;

                    uint sheetId = excelFile.AddWorksheet(sheetName);

                    string dateRange = startDate.ToString() + " - " + endDate.ToString();
                    string filterAndDateRange = String.Format(System.Globalization.CultureInfo.CurrentCulture, WebServiceStrings.MSChartWrapper_SetFilterNames_TimePeriod, filters, dateRange);
                    // The localized time-period format merges filters and date range into one
                    // text. Splitting on newline with RemoveEmptyEntries gives one worksheet line
                    // for each non-empty line of that text.
                    string[] filtersName = filterAndDateRange.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

                    excelFile.InsertDataInWorksheet(filtersName, sheetId);

                    // Returns a table with no columns when appsUsageTrends is null, so an empty
                    // table is inserted.
                    DataTable appsUsageTrendsTable = CreateTableFromTrends(appsUsageTrends, localTimeOffset);

                    excelFile.InsertDataInWorksheet(appsUsageTrendsTable, sheetId);
                    
                    InsertChartIntoWorksheet(appsUsageTrends, localTimeOffset, startDate, endDate, appsUsageTrendsTable, excelFile, sheetName, sheetId, filtersName);
                    
                    // A null appsUsageStats still yields a header-only table.
                    DataTable appsUsageTable = CreateTableFromCollection(appsUsageStats, columnHeaders);
                     
                    excelFile.InsertDataInWorksheet(appsUsageTable, sheetId);

                    result = excelFile.SaveAsMemoryStream();
                }
            }
            else
            {
                Obrotro.Dmc.Common.Utilities.Log.TraceMsg("TrendsApplicationsUsageChart:PopulateChart() Unknown format={0}", format);
                throw new ArgumentException("Unknown export format");
            }
            Obrotro.Dmc.Common.Utilities.Log.TraceEntryExit("TrendsApplicationsUsageChart:PopulateChart() exiting...");
            return result;
        }

        /// <summary>
        /// Places and sizes the Excel line chart from the data range. No chart is added when
        /// appsUsageTrends is null or empty.
        /// </summary>
        private static void InsertChartIntoWorksheet(IEnumerable<HostedAppsUsageTrendItem> appsUsageTrends, long localTimeOffset, DateTime startDate, DateTime endDate, DataTable appsUsageTrendsTable, IExcelFile excelFile, string sheetName, uint sheetId, string[] filtersName)
        {
            // Both the null check and Any are needed, because Max below throws on an empty
            // sequence.
            if (appsUsageTrends == null || !appsUsageTrends.Any())
            {
                return;
            }
            int yaxisMax = appsUsageTrends.Max(t => t.MaxConcurrentAppsInstances);

            // The raw peak is adjusted by ChartHelper, and the adjusted value drives both the axis
            // maximum and the chart height.
            yaxisMax = ChartHelper.GetYaxisMax(yaxisMax);

            int yaxisMajorUnit = ChartHelper.GetYaxisMajorUnit(yaxisMax);

            int xAxisInterval = ChartHelper.GetXaxisInterval(startDate, endDate);

            // Chart height in rows is the number of major-unit steps, with a minimum of 16. For
            // example, yaxisMax 100 with unit 5 gives 20 rows, while 40 with unit 10 gives 4 and
            // so uses 16.
            int chartRowCount = (yaxisMax / yaxisMajorUnit) > 16 ? (yaxisMax / yaxisMajorUnit) : 16;                       

            // Chart width is one column per x-axis label step, with a minimum of 26. For example,
            // 720 trend rows at interval 24 give 30 columns, while 100 rows give 4 and so use 26.
            int chartColumnCount = (appsUsageTrendsTable.Rows.Count / xAxisInterval) > 26 ? (appsUsageTrendsTable.Rows.Count / xAxisInterval) : 26;

            // The chart starts one column to the right of the trend table's last column; a
            // two-column table puts it at column 3.
            int chartColumn = appsUsageTrendsTable.Columns.Count + 1;

            // The vertical anchor is the filter line count plus 4, so three filter lines put the
            // chart at row 7.
            int chartRow = filtersName.Count() + 4;

            int chartID = excelFile.CreateChart(sheetName, sheetId, chartColumn, chartRow, chartRowCount, chartColumnCount);

            // The series values are the peak counts as CurrentCulture strings, keyed by local
            // date.
            Dictionary<object, string> chartData = GetAxisData(appsUsageTrends, localTimeOffset);

            excelFile.AddLineChartSeries(chartID, WebServiceStrings.TrendsSessionChart_PopulateChart_Peak_Concurrent_Applications_Instances, chartData, 0, 0, ChartHelper.SkyBlue, true);

            string horizontalAxisTitle = String.Empty;
            string verticleAxisTitle = String.Empty;
            int verticleAxisMin = 0;
            // The vertical axis runs from 0 to the adjusted yaxisMax in yaxisMajorUnit steps, and
            // both axis titles are left empty.
            excelFile.SetChartAxis(chartID, yaxisMax, verticleAxisMin, yaxisMajorUnit, xAxisInterval, 0, 0, 0, startDate, endDate, false, horizontalAxisTitle, verticleAxisTitle, string.Empty);
        }

        /// <summary>
        /// Keys are boxed DateTime values, so Add throws when two items convert to the same local
        /// time. A null input produces an empty dictionary and a log line.
        /// </summary>
        private static Dictionary<object, string> GetAxisData(IEnumerable<HostedAppsUsageTrendItem> appsUsageTrends, long localTimeOffset)
        {
            Dictionary<object, string> data = new Dictionary<object, string>();

            if (appsUsageTrends != null)
            {                
                foreach (HostedAppsUsageTrendItem appsUsageTrend in appsUsageTrends)
                {
                    DateTime date = DateTimeHelper.ConvertEpochMillisecondsToDateTime(appsUsageTrend.Date + localTimeOffset);
                    data.Add(date, appsUsageTrend.MaxConcurrentAppsInstances.ToString(CultureInfo.CurrentCulture));
                }                
            }
            else
            {
                Obrotro.Dmc.Common.Utilities.Log.TraceMsg("TrendsUserApplicationUsageChart:PopulateChart() Export as Excel appsUsageTrends is NULL");
            }

            return data;
        }

        /// <summary>
        /// Builds two columns, a string date column and an int peak column. Each row passes a
        /// DateTime into the string column, which the DataTable converts to text. A null input
        /// returns a table with no columns, no rows and no TableName.
        /// </summary>
        private static DataTable CreateTableFromTrends(IEnumerable<HostedAppsUsageTrendItem> appsUsageTrends, long localTimeOffset)
        {
            DataTable table = new DataTable();
            if (appsUsageTrends != null)
            {
                table.TableName = WebServiceStrings.TrendsSessionChart_AppUsage_All_Hosted_Applications;
                table.Columns.Add(WebServiceStrings.XDConsoleDao_Date, typeof(string));
                table.Columns.Add(WebServiceStrings.TrendsSessionChart_PopulateChart_Peak_Concurrent_Applications_Instances, typeof(int));

                foreach (HostedAppsUsageTrendItem appsUsageTrend in appsUsageTrends)
                {
                    DateTime date = DateTimeHelper.ConvertEpochMillisecondsToDateTime(appsUsageTrend.Date + localTimeOffset);

                    table.Rows.Add(date, appsUsageTrend.MaxConcurrentAppsInstances);
                }
            }
            else
            {
                Obrotro.Dmc.Common.Utilities.Log.TraceMsg("TrendsApplicationsUsageChart:PopulateChart() Export as Excel appsUsageTrends is NULL");
            }
            return table;
        }

        /// <summary>
        /// Creates one string column per header, in header order. Numeric values passed to Rows.Add
        /// are converted to text by the DataTable, and null statistics leave only the header row.
        /// </summary>
        private static DataTable CreateTableFromCollection(IEnumerable<HostedAppsUsageStatisticsData> appsUsageStats, string[] columnHeaders)
        {
            DataTable table = new DataTable();
            table.TableName = WebServiceStrings.XDConsoleDao_Export_AppBasedUsage;
            foreach (string header in columnHeaders)
            {
                table.Columns.Add(header.ToString(CultureInfo.CurrentCulture), typeof(string));
            }
            
            foreach (HostedAppsUsageStatisticsData appUsage in appsUsageStats ?? Enumerable.Empty<HostedAppsUsageStatisticsData>())
            {
                // The duration is formatted as hours:minutes with padded minutes before it is
                // stored.
                string totalUsageDuration = ConvertToHourMin(appUsage.TotalUsageDurationInMinutes);

                table.Rows.Add(ChartHelper.VerifyAndReturnString(appUsage.AppName),
                    ChartHelper.VerifyAndReturnString(appUsage.FolderPath),
                    appUsage.MaxConcurrentInstances,
                    appUsage.TotalInstances,
                    appUsage.TotalLaunches,
                    totalUsageDuration,
                    appUsage.TotalDistinctUsers
                    );
            }
            return table;
        }

        /// <summary>
        /// Hours are whole total hours and are not capped at 24, while minutes are padded to two
        /// digits. For example, 1505 minutes gives "25:05" and 59 gives "0:59".
        /// </summary>
        private static string ConvertToHourMin(int timeInMinutes)
        {
            TimeSpan span = TimeSpan.FromMinutes(timeInMinutes);
            string totalUsageDuration = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}:{1:00}", (int)span.TotalHours, span.Minutes);
            return totalUsageDuration;
        }

        #region export to PDF methods
        /// <summary>
        /// Pages the statistics onto A4 landscape pages, each carrying one table image rendered by
        /// WPFTable. Every page has a budget of 32 lines. Each row uses its longest cell length
        /// divided by columnMaxChar, plus one. Returns null when the statistics are null or empty.
        /// </summary>
        private static MemoryStream GetTablePdfStream(IEnumerable<HostedAppsUsageStatisticsData> hostedAppsUsageStats,string[] columnHeaders, System.Globalization.CultureInfo defaultCulture)
        {
            MemoryStream tablePdfStream = null;
            if (hostedAppsUsageStats != null && hostedAppsUsageStats.Count()>=1)
            {
                tablePdfStream = new MemoryStream();

                PdfSharp.Pdf.PdfDocument pdfDocument = new PdfSharp.Pdf.PdfDocument();
                PdfSharp.Drawing.XGraphics graphics = null;
                PdfSharp.Pdf.PdfPage page = new PdfSharp.Pdf.PdfPage();

                // This is the character width per column that WPFTable allows for the seven
                // headers, and it is the divisor in the line cost of each row.
                int columnMaxChar = WPFTable.GetColumnMaxChar(columnHeaders.Count());

                int pageHeight = 32;

                bool first = true;
                ICollection<Dictionary<string, string>> hostedAppUsageStatsPageWise=null;
                foreach (HostedAppsUsageStatisticsData hostedAppUsage in hostedAppsUsageStats)
                {
                    TimeSpan totalUsageDuration = TimeSpan.FromMinutes(hostedAppUsage.TotalUsageDurationInMinutes);
                    string usageDuration = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}:{1:00}", (int)totalUsageDuration.TotalHours, totalUsageDuration.Minutes);
                    // Integer division gives the wrapped line count. For example, with
                    // columnMaxChar 20, a 45-character folder path costs 45 / 20 + 1 = 3 lines.
                    int row = new[]
                    {
                        hostedAppUsage.AppName ?? string.Empty,
                        hostedAppUsage.FolderPath ?? string.Empty,
                        hostedAppUsage.MaxConcurrentInstances.ToString(CultureInfo.CurrentCulture),
                        hostedAppUsage.TotalInstances.ToString(CultureInfo.CurrentCulture),
                        hostedAppUsage.TotalLaunches.ToString(CultureInfo.CurrentCulture),
                        usageDuration,
                        hostedAppUsage.TotalDistinctUsers.ToString(CultureInfo.CurrentCulture)
                }.Max(col => col.Length) / columnMaxChar + 1;

                    // A new page starts on the first record, or when this row would push the
                    // remaining budget below zero. A row that leaves exactly 0 lines stays on the
                    // current page.
                    if (first || pageHeight-row < 0)
                    {
                        //If this is not first page
                        if (!first)
                        {
                            // Before switching pages, the records gathered so far are rendered and
                            // drawn onto the page that is ending, through the graphics object
                            // still bound to it.
                            string imagePath = CreateAndSaveImageOfWPFTable(hostedAppUsageStatsPageWise, columnHeaders, WebServiceStrings.XDConsoleDao_Export_AppBasedUsage, defaultCulture);
                            PdfSharp.Drawing.XImage image = PdfSharp.Drawing.XImage.FromFile(imagePath);
                            // The horizontal offset is half of the pixel width divided by the
                            // resolution. For example, 1600 pixels at 96 dpi gives 1600 / 96 / 2 ≈
                            // 8.33, and the top offset is fixed at 20.
                            double point = (image.PixelWidth / image.HorizontalResolution) / 2;
                            graphics.DrawImage(image, point, 20);
                        }
                        // Each new page resets the 32-line budget and starts a fresh record
                        // collection and a fresh XGraphics bound to that page.
                        pageHeight = 32;
                        page = pdfDocument.AddPage();
                        page.Size = PdfSharp.PageSize.A4;
                        page.Orientation = PdfSharp.PageOrientation.Landscape;
                        hostedAppUsageStatsPageWise = new Collection<Dictionary<string, string>>();                        
                        graphics = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
                        first = false;                        
                    }

                    // The dictionary keys are the same localized strings as the columnHeaders
                    // entries handed to WPFTable. The duration reuses the padded hours:minutes
                    // text computed above.
                    Dictionary<string, string> record = new Dictionary<string, string>();
                    record[WebServiceStrings.XDConsoleDao_Export_AppName] = ChartHelper.VerifyAndReturnString(hostedAppUsage.AppName);
                    record[WebServiceStrings.XDConsoleDao_Export_FolderPath] = ChartHelper.VerifyAndReturnString(hostedAppUsage.FolderPath);
                    record[WebServiceStrings.XDConsoleDao_Export_PeakInstances] = hostedAppUsage.MaxConcurrentInstances.ToString(CultureInfo.CurrentCulture);
                    record[WebServiceStrings.XDConsoleDao_Export_TotalInstances] = hostedAppUsage.TotalInstances.ToString(CultureInfo.CurrentCulture);
                    record[WebServiceStrings.XDConsoleDao_Export_TotalLaunches] = hostedAppUsage.TotalLaunches.ToString(CultureInfo.CurrentCulture);
                    record[WebServiceStrings.XDConsoleDao_Export_TotalUsageDuration] = usageDuration;
                    record[WebServiceStrings.XDConsoleDao_Export_TotalDistinctUsers] = hostedAppUsage.TotalDistinctUsers.ToString(CultureInfo.CurrentCulture);

                    hostedAppUsageStatsPageWise.Add(record);
                    pageHeight -= row;
                }
                // Draws the records gathered for the last page, provided that its remaining budget
                // is zero or more.
                if (pageHeight >= 0)
                {
                    string imagePath = CreateAndSaveImageOfWPFTable(hostedAppUsageStatsPageWise, columnHeaders, WebServiceStrings.XDConsoleDao_Export_AppBasedUsage, defaultCulture);
                    PdfSharp.Drawing.XImage image = PdfSharp.Drawing.XImage.FromFile(imagePath);
                    double point = (image.PixelWidth / image.HorizontalResolution) / 2;
                    graphics.DrawImage(image, point, 20);
                }
                // The false argument keeps tablePdfStream open after saving, so that
                // GeneratePdfStream can still read it.
                pdfDocument.Save(tablePdfStream, false);
            }
           return tablePdfStream;
        }
        #endregion

        #region export to CSV methods
        /// <summary>
        /// Writes a heading line, then one line per application. Only the name and folder path go
        /// through CsvField. The duration is written as hours:minutes without padding, so 125
        /// minutes becomes "2:5".
        /// </summary>
        private static void WriteCSVTableData(StreamWriter csvWriter, IEnumerable<HostedAppsUsageStatisticsData> appUsageStats)
        {
             csvWriter.WriteLine(WebServiceStrings.TrendsSessionChart_AppsUsageChart_Table_CSV);
             if (appUsageStats != null)
             {
                 foreach (HostedAppsUsageStatisticsData appUsage in appUsageStats)
                 {                    
                     csvWriter.WriteLine("{0},{1},{2},{3},{4},{5},{6}",
                         ChartHelper.CsvField(ChartHelper.VerifyAndReturnString(appUsage.AppName)),
                         ChartHelper.CsvField(ChartHelper.VerifyAndReturnString(appUsage.FolderPath)),
                         appUsage.MaxConcurrentInstances,
                         appUsage.TotalInstances,
                         appUsage.TotalLaunches,
                         appUsage.TotalUsageDurationInMinutes / 60 + ":" + appUsage.TotalUsageDurationInMinutes % 60,
                         appUsage.TotalDistinctUsers);
                 }
             }
             else
             {
                 Obrotro.Dmc.Common.Utilities.Log.TraceMsg("TrendsUserApplicationUsageChart:PopulateTable() Export as CSV appUsageTrends is NULL");
             }
        }
        #endregion

        /// <summary>
        /// Switches to defaultCulture while WPFTable fills and saves the table, then restores the
        /// culture with the value SetCurrentCulture returned. Returns the path of the saved image,
        /// which the caller loads with XImage.FromFile.
        /// </summary>
        private static string CreateAndSaveImageOfWPFTable(ICollection<Dictionary<string, string>> hostedAppUsageStatsPageWise, string[] columnHeaders,string title, System.Globalization.CultureInfo defaultCulture)
        {
            //Set Culture
            System.Globalization.CultureInfo culture = ChartHelper.SetCurrentCulture(defaultCulture);

            WPFTable wpfTable = new WPFTable();
            wpfTable.FillData(hostedAppUsageStatsPageWise, columnHeaders, title);
            string imagePath = wpfTable.SaveAsImage();

            //Reset Culture
            ChartHelper.SetCurrentCulture(culture);
            return imagePath;
        }

        #region IDisposable
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// For both Dispose(true) and Dispose(false), the only effect is that appsUsageChart is set
        /// to null when disposing is true; nothing is released beyond dropping that reference.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                appsUsageChart = null;
            }
        }
        #endregion
    }
}
