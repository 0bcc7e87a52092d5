/*
 * Turns session trend data and a list of historical sessions into an export returned as a
 * MemoryStream in PDF, CSV or Excel form. PopulateChart first shifts each epoch-millisecond
 * timestamp by the caller's UTC offset. It also converts each raw session into a
 * HistoricalSessionDataItem of preformatted strings, which all three formats then reuse. The PDF
 * path draws two line charts through an ITrendsChart kept in a field and appends a paginated table
 * rendered as images. The CSV path writes either the per-interval counts or the session rows. The
 * Excel path puts filter lines, a count table, a native chart and the session table on one
 * worksheet.
 */
namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using PdfSharp.Drawing;
    using PdfSharp.Pdf;
    using DirectorVdaPlugin;
    using Obrotro.Dmc.Common.Utilities;
    using System.Globalization;
    using Obrotro.Dmc.Resources.Service;

    /// <summary>
    /// Disposable only so the chart built on the PDF path can be released; every other helper is
    /// static and works only on its arguments.
    /// </summary>
    public class TrendsSessionChart : System.IDisposable
    {
        /// <summary>
        /// Assigned only in the PDF branch of PopulateChart; Dispose clears it.
        /// </summary>
        private ITrendsChart sessionChart = null;

        /// <summary>
        /// Builds the session trends chart in the requested export format
        /// </summary>
        internal MemoryStream PopulateChart(TrendData<SessionsTrendItem> sessionTrends, Collection<HistoricalSessionData> items, ExportFormat format, long endTime, int interval, string filters, int utcOffset, ExportTrendsCsvDataType exportTrendsDataType, CultureInfo defaultCulture)
        {
            Log.TraceEntryExit("TrendsSessionChart:PopulateChart() Called...");
            MemoryStream streamToReturn = null;
            // utcOffset is in minutes; multiplying by 60L and 1000L turns it into milliseconds in
            // long arithmetic so it can be added to epoch-millisecond values, e.g. an offset of
            // 330 becomes 19,800,000 ms, and a negative offset moves times earlier.
            long localTimeOffset = utcOffset * 60L * 1000L;
            // The reporting window starts at the first trend item's date, so TrendItems must hold
            // at least one entry; indexing an empty list throws before any format is handled.
            DateTime startDate = DateTimeHelper.ConvertEpochMillisecondsToDateTime(sessionTrends.TrendItems[0].Date + localTimeOffset);
            // The window ends at the caller's endTime rather than at the last trend item's date.
            DateTime endDate = DateTimeHelper.ConvertEpochMillisecondsToDateTime(endTime + localTimeOffset);

            // Headers follow the field order of HistoricalSessionDataItem; the Excel details table
            // fills cells by position, and the PDF table keys each cell by these same strings.
            var headers = new []{ WebServiceStrings.XDConsoleDao_ExportTrend_AssociatedUser,
                                      WebServiceStrings.XDConsoleDao_ExportTrend_MachineName,
                                      WebServiceStrings.XDConsoleDao_ExportTrend_DeliverGroup,
                                      WebServiceStrings.XDConsoleDao_ExportSessionTrend_SessionStartTime,
                                      WebServiceStrings.XDConsoleDao_ExportSessionTrend_SessionEndTime,
                                      WebServiceStrings.XDConsoleDao_ExportSessionTrend_SessionDuration};

            // Each raw session is formatted once here and shared by all formats. A SessionEndTime
            // of -1 marks a session still running: its end column shows the localized running text
            // and its duration is measured up to the current UTC time. Durations use the raw epoch
            // values, so the local offset does not change them.
            var historicalSessions = new Collection<HistoricalSessionDataItem>(items.Select(
                                                                                    sessionObject => new HistoricalSessionDataItem
                                                                                        {
                                                                                            AssociatedUserName = sessionObject.AssociatedUserName,
                                                                                            DeliveryGroupName = sessionObject.DeliveryGroupName,
                                                                                            MachineName = sessionObject.MachineName,
                                                                                            SessionStartTime = ChartHelper.ReturnLanguageFullDateTimeString(DateTimeHelper.ConvertEpochMillisecondsToDateTime(sessionObject.SessionStartTime + localTimeOffset)),
                                                                                            SessionEndTime =
                                                                                                sessionObject.SessionEndTime == -1
                                                                                                    ? WebServiceStrings.XDConsoleDao_ExportSessionTrend_Running
                                                                                                    : ChartHelper.ReturnLanguageFullDateTimeString(DateTimeHelper.ConvertEpochMillisecondsToDateTime(sessionObject.SessionEndTime + localTimeOffset)),
                                                                                            SessionDuration =
                                                                                                sessionObject.SessionEndTime == -1
                                                                                                    ? GetSessionDuration(sessionObject.SessionStartTime, DateTimeHelper.ConvertToEpochMilliseconds(DateTime.UtcNow).Value)
                                                                                                    : GetSessionDuration(sessionObject.SessionStartTime, sessionObject.SessionEndTime)
                                                                                        }).ToList()); 
            // PDF: two chart areas, each comparing one session kind with the concurrent count,
            // followed by the session table.
            if (format == ExportFormat.PDF)
            {
                Log.TraceMsg("TrendsSessionChart:PopulateChart() Export as PDF interval={0}", interval);
                Dictionary<DateTime, int?> dictConnectedMaxSessions = new Dictionary<DateTime, int?>();
                Dictionary<DateTime, int?> dictDisConnectedMaxSessions = new Dictionary<DateTime, int?>();
                Dictionary<DateTime, int?> dictConCurrentsessions = new Dictionary<DateTime, int?>();

                // add to dictionaries
                foreach (SessionsTrendItem stitem in sessionTrends.TrendItems)
                {
                    // The keys are local DateTimes; Dictionary.Add throws if two trend items map
                    // to the same time, so trend dates must be distinct.
                    var xValueAxis = DateTimeHelper.ConvertEpochMillisecondsToDateTime(stitem.Date + localTimeOffset);
                    dictConnectedMaxSessions.Add(xValueAxis, stitem.NumberOfConnectedSessions);
                    dictDisConnectedMaxSessions.Add(xValueAxis, stitem.NumberOfDisconnectedSessions);
                    dictConCurrentsessions.Add(xValueAxis, stitem.NumberOfConcurrentSessions);
                }

                // The chart is kept in the field so Dispose can release it; CreateChart has to run
                // before areas and series are added.
                sessionChart = TrendsChartFactory.GetChart();
                sessionChart.CreateChart(1200, 1000, 4, WebServiceStrings.TrendsSessionChart_PopulateChart_Number_of_Concurrent_Sessions);

                string chartArea = WebServiceStrings.TrendsSessionChart_PopulateChart_Connected_Session;
                sessionChart.CreateChartArea(chartArea, WebServiceStrings.TrendsSessionChart_PopulateChart_Number_of_sessions, null);

                // add series
                sessionChart.AddLineSeries(chartArea, WebServiceStrings.TrendsSessionChart_PopulateChart_MaxCS, ColorTranslator.FromHtml("#666"), dictConnectedMaxSessions, startDate, endDate, false);
                // The concurrent series is drawn in both areas, so each session kind can be read
                // against the same total.
                sessionChart.AddLineSeries(chartArea, WebServiceStrings.TrendsSessionChart_PopulateChart_Max_Concurrent_Sessions, ColorTranslator.FromHtml("#217cc0"), dictConCurrentsessions, startDate, endDate, false);
                // The y-axis ceiling is the larger of the two plotted maxima, e.g. a concurrent
                // peak of 40 and a connected peak of 35 give 40, so neither line is cut off.
                int? maxValue = (dictConCurrentsessions.Values.Max() > dictConnectedMaxSessions.Values.Max()) ? dictConCurrentsessions.Values.Max() : dictConnectedMaxSessions.Values.Max();
                sessionChart.SetYAxisDefault(chartArea, maxValue, true);

                // Reassigning chartArea names the second area; the first one is already registered
                // with the chart under its own name.
                chartArea = WebServiceStrings.TrendsSessionChart_PopulateChart_Disconnected_Session;
                sessionChart.CreateChartArea(chartArea, WebServiceStrings.TrendsSessionChart_PopulateChart_Number_of_sessions, null);
                // add series
                sessionChart.AddLineSeries(chartArea, WebServiceStrings.TrendsSessionChart_PopulateChart_MaxDS, ColorTranslator.FromHtml("#666"), dictDisConnectedMaxSessions, startDate, endDate, false);
                sessionChart.AddLineSeries(chartArea, WebServiceStrings.TrendsSessionChart_PopulateChart_Max_Concurrent_Sessions, ColorTranslator.FromHtml("#217cc0"), dictConCurrentsessions, startDate, endDate, false);
                // Same ceiling rule as the first area, now against the disconnected series.
                maxValue = (dictConCurrentsessions.Values.Max() > dictDisConnectedMaxSessions.Values.Max()) ? dictConCurrentsessions.Values.Max() : dictDisConnectedMaxSessions.Values.Max();
                sessionChart.SetYAxisDefault(chartArea, maxValue, true);
                // Filter names and the time window are attached only to the second area.
                sessionChart.SetFilterNames(chartArea, filters, startDate, endDate);

                // The chart and the table are built as separate PDF streams and then passed to
                // GeneratePdfStream in that order.
                var chartStream = sessionChart.GetGraphPdfStream();
                // This is null when there are no historical sessions, because GetTablePdfStream
                // builds nothing in that case.
                var gridPDf = GetTablePdfStream(historicalSessions, headers, defaultCulture);

                streamToReturn = sessionChart.GeneratePdfStream(new Collection<MemoryStream> { chartStream, gridPDf });
            }
            else if (format == ExportFormat.CSV)
            {
                Log.TraceMsg("TrendsSessionChart:PopulateChart() Export as CSV...");
                
                MemoryStream csvStream = new MemoryStream();
                // Encoding.UTF8 emits a byte-order mark before the first text. The writer is not
                // disposed, because disposing it would also close the MemoryStream that is
                // returned.
                StreamWriter csvWriter = new StreamWriter(csvStream, Encoding.UTF8);

                // Chart data: a title line, a fixed header line, then one comma-separated row per
                // trend item with local time and the connected, disconnected and concurrent
                // counts, in that order.
                if (exportTrendsDataType == ExportTrendsCsvDataType.Chart)
                {
                    csvWriter.WriteLine(WebServiceStrings.TrendsSessionChart_PopulateChart_Number_of_Concurrent_Sessions);
                    csvWriter.WriteLine(WebServiceStrings.TrendsSessionChart_PopulateChart_CSV);
                    foreach (var item in sessionTrends.TrendItems)
                    {
                        var xValueAxis = DateTimeHelper.ConvertEpochMillisecondsToDateTime(item.Date + localTimeOffset);
                        csvWriter.WriteLine("{0},{1},{2},{3}", ChartHelper.ReturnLanguageFullDateTimeString(xValueAxis), item.NumberOfConnectedSessions, item.NumberOfDisconnectedSessions, item.NumberOfConcurrentSessions);
                    }
                }
                else if(exportTrendsDataType == ExportTrendsCsvDataType.Table)
                {
                    csvWriter.WriteLine(WebServiceStrings.XDConsoleDao_ExportSessionTrend_SessionDetails);
                    csvWriter.WriteLine(filters);
                    csvWriter.WriteLine(ChartHelper.ReturnLanguageFullDateTimeString(startDate) + " - " + ChartHelper.ReturnLanguageFullDateTimeString(endDate));
                    WriteCSVTableData(csvWriter, historicalSessions);
                }
                // Flush pushes buffered text into csvStream; without it the end of the output
                // could still sit in the writer. The stream position is left at its end.
                csvWriter.Flush();
                streamToReturn = csvStream;
            }
            else if (format == ExportFormat.Excel)
            {
                Log.TraceMsg("TrendsSessionChart:PopulateChart() Export as Excel...");
                // The workbook is built entirely by GetExcelData from the trend data and the
                // already formatted session rows.
                streamToReturn = GetExcelData(sessionTrends, historicalSessions, startDate, endDate, localTimeOffset, filters, headers);
            }
            else
            {
                Log.TraceMsg("TrendsSessionChart:PopulateChart() Unknown format={0}", format);
                // Any other format value ends the call with an ArgumentException and no stream.
                throw new ArgumentException("Unknown export format");
            }
            Log.TraceEntryExit("TrendsSessionChart:PopulateChart() exiting...");
            return streamToReturn;
        }

        /// <summary>
        /// Builds one worksheet in a fixed order: filter lines, the per-interval count table, a
        /// chart placed beside that table, then the session details table. The workbook is saved to
        /// a MemoryStream inside the using block, before the excel file is disposed, so the
        /// returned stream outlives it.
        /// </summary>
        private static MemoryStream GetExcelData(TrendData<SessionsTrendItem> sessionTrends, Collection<HistoricalSessionDataItem> historicalSessions, DateTime startDate, DateTime endDate, long localTimeOffset, string filters, string[] headers)
        {
            MemoryStream excelMemoryStream = null;

            using (IExcelFile excelFile = new ExcelFile())
            {
                // Create a sheet in excel file for charts and table.
                var sheetName = WebServiceStrings.TrendsSessionChart_PopulateChart_Number_of_Concurrent_Sessions;
                var sheetId = excelFile.AddWorksheet(sheetName);

                string timePeriod = ChartHelper.ReturnLanguageFullDateTimeString(startDate) + " - " + ChartHelper.ReturnLanguageFullDateTimeString(endDate);
                // The localized template combines the filter text with the time window. Splitting
                // on newline with empty entries removed gives one worksheet row per non-blank
                // line, and this line count later positions the chart.
                string filterValue = string.Format(CultureInfo.CurrentCulture, WebServiceStrings.MSChartWrapper_SetFilterNames_TimePeriod, filters, timePeriod);
                var filtersName = filterValue.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                excelFile.InsertDataInWorksheet(filtersName, sheetId);

                // Create table data and insert in data to Sheet.
                DataTable sessionTrendTable = CreateTable(sessionTrends, localTimeOffset);
                excelFile.InsertDataInWorksheet(sessionTrendTable, sheetId);

                // Insert chart on right hand side of the Worksheet.
                InsertChartInWorksheet(sessionTrends, startDate, endDate, localTimeOffset, sessionTrendTable, excelFile, sheetId, filtersName);

                // Create table data and insert in data to Sheet.
                DataTable sessionDetailsTable = CreateTable(historicalSessions, headers);
                // The details table reuses the headers from PopulateChart, so its columns follow
                // their order.
                excelFile.InsertDataInWorksheet(sessionDetailsTable, sheetId);

                excelMemoryStream = excelFile.SaveAsMemoryStream();
            }

            return excelMemoryStream;
        }

        /// <summary>
        /// Sizes and positions a line chart, then adds the three session series. The y range comes
        /// from the largest count in any series, rounded by ChartHelper, and the chart's footprint
        /// grows with the data but never drops below 16 by 26.
        /// </summary>
        private static void InsertChartInWorksheet(TrendData<SessionsTrendItem> sessionTrends, DateTime startDate, DateTime endDate, long localTimeOffset, DataTable sessionTrendTable, IExcelFile excelFile, uint sheetId, string[] filtersName)
        {
            // Get maximum y-axis value.
            var MaxConnectedSessions = sessionTrends.TrendItems.Max(t => t.NumberOfConnectedSessions);
            var MaxDisconnectedSessions = sessionTrends.TrendItems.Max(t => t.NumberOfDisconnectedSessions);
            var MaxConcurrentSessions = sessionTrends.TrendItems.Max(t => t.NumberOfConcurrentSessions);
            // Largest value across all three counts, e.g. peaks of 35, 12 and 40 give 40.
            var maxSessions = Math.Max(MaxConnectedSessions, Math.Max(MaxDisconnectedSessions, MaxConcurrentSessions));
            int minYValue = 0;

            maxSessions = ChartHelper.GetYaxisMax(maxSessions);
            int yMajorUnit = ChartHelper.GetYaxisMajorUnit(maxSessions);
            // The secondary axis unit is derived from the zero minimum.
            int secondaryYMajorUnit = ChartHelper.GetYaxisMajorUnit(minYValue);
            int xIntervalMajorUnit = ChartHelper.GetXaxisInterval(startDate, endDate);

            // Place the chart to the right of the trend table, below the filter lines.
            int column = sessionTrendTable.Columns.Count + 1;
            int row = filtersName.Count() + 4;
            // These are integer divisions. A rounded maximum of 400 with a major unit of 20 gives
            // a height of 20, while smaller ratios fall back to 16. Width works the same way from
            // the row count over the x interval, e.g. 24 rows at an interval of 1 stay at the
            // minimum of 26.
            int height = maxSessions / yMajorUnit > 16 ? maxSessions / yMajorUnit : 16;   // Min height value = 16.
            int width = sessionTrendTable.Rows.Count / xIntervalMajorUnit > 26 ? sessionTrendTable.Rows.Count / xIntervalMajorUnit : 26;    // Min width value = 26.

            var chartTitle = WebServiceStrings.TrendsSessionChart_PopulateChart_Number_of_Concurrent_Sessions;
            var chartId = excelFile.CreateChart(chartTitle, sheetId, column, row, height, width);

            // Each series maps local time to the count as text in the current culture and is built
            // by one of the three helpers below.
            var concurrentSessionData = GetAxisDataForConcurrentSession(sessionTrends, localTimeOffset);
            var connectedSessionData = GetAxisDataForConnectedSession(sessionTrends, localTimeOffset);
            var disconnectedSessionData = GetAxisDataFordDisconnectedSession(sessionTrends, localTimeOffset);

            //set series for the chart

            excelFile.AddLineChartSeries(chartId, 
                WebServiceStrings.TrendsSessionChart_PopulateChart_MaxCS,
                connectedSessionData, 
                2, 
                2, 
                ChartHelper.Gray, 
                true);
            excelFile.AddLineChartSeries(chartId, 
                WebServiceStrings.TrendsSessionChart_PopulateChart_MaxDS, 
                disconnectedSessionData,
                1, 
                1, 
                ChartHelper.Green, 
                true);
            excelFile.AddLineChartSeries(chartId, 
                WebServiceStrings.TrendsSessionChart_PopulateChart_Max_Concurrent_Sessions,
                concurrentSessionData, 
                0, 
                0, 
                ChartHelper.SkyBlue, 
                true);

            //set the axes for the chart
            var xAxisTitle = "";
            var yAxisTitle = "";
            var secondaryYAxisTitle = "";
            // All three axis titles are empty strings. The y range runs from 0 to the rounded
            // maximum in steps of yMajorUnit, and the x axis spans the report window at the
            // interval computed above.
            excelFile.SetChartAxis(chartId,
                maxSessions,
                minYValue,
                yMajorUnit,
                xIntervalMajorUnit,
                0,
                0,
                secondaryYMajorUnit,
                startDate,
                endDate,
                false,
                xAxisTitle,
                yAxisTitle,
                secondaryYAxisTitle);
        }

        /// <summary>
        /// Maps each trend item's local time to its disconnected-session count, formatted with the
        /// current culture; two items with the same date make Dictionary.Add throw.
        /// </summary>
        private static Dictionary<object, string> GetAxisDataFordDisconnectedSession(TrendData<SessionsTrendItem> sessionTrends, long localTimeOffset)
        {
            // Get date/time axis title and data
            var disconnectedSessionData = new Dictionary<object, string>();

            foreach (var item in sessionTrends.TrendItems)
            {
                var xValueAxis = DateTimeHelper.ConvertEpochMillisecondsToDateTime(item.Date + localTimeOffset);
                disconnectedSessionData.Add(xValueAxis, item.NumberOfDisconnectedSessions.ToString(CultureInfo.CurrentCulture));
            }

            return disconnectedSessionData;
        }

        /// <summary>
        /// Same mapping as the disconnected helper, for connected-session counts.
        /// </summary>
        private static Dictionary<object, string> GetAxisDataForConnectedSession(TrendData<SessionsTrendItem> sessionTrends, long localTimeOffset)
        {
            // Get date/time axis title and data
            var connectedSessionData = new Dictionary<object, string>();

            foreach (var item in sessionTrends.TrendItems)
            {
                var xValueAxis = DateTimeHelper.ConvertEpochMillisecondsToDateTime(item.Date + localTimeOffset);
                connectedSessionData.Add(xValueAxis, item.NumberOfConnectedSessions.ToString(CultureInfo.CurrentCulture));
            }

            return connectedSessionData;
        }

        /// <summary>
        /// Same mapping again, for concurrent-session counts.
        /// </summary>
        private static Dictionary<object, string> GetAxisDataForConcurrentSession(TrendData<SessionsTrendItem> sessionTrends, long localTimeOffset)
        {
            // Get date/time axis title and data
            var concurrentSessionData = new Dictionary<object, string>();

            foreach (var item in sessionTrends.TrendItems)
            {
                var xValueAxis = DateTimeHelper.ConvertEpochMillisecondsToDateTime(item.Date + localTimeOffset);
                concurrentSessionData.Add(xValueAxis, item.NumberOfConcurrentSessions.ToString(CultureInfo.CurrentCulture));
            }

            return concurrentSessionData;
        }

        /// <summary>
        /// Per-interval count table for the worksheet. Rows are added by position, so values must
        /// follow the column order: date text, concurrent, connected, disconnected. This differs
        /// from the CSV column order.
        /// </summary>
        private static DataTable CreateTable(TrendData<SessionsTrendItem> sessionTrends, long localTimeOffset)
        {
            var sessionTrendTable = new DataTable();
            sessionTrendTable.TableName = WebServiceStrings.TrendsSessionChart_PopulateChart_Number_of_Concurrent_Sessions;

            sessionTrendTable.Columns.Add(WebServiceStrings.XDConsoleDao_Date, typeof(string));
            sessionTrendTable.Columns.Add(WebServiceStrings.TrendsSessionChart_PopulateChart_Max_Concurrent_Sessions, typeof(int));
            sessionTrendTable.Columns.Add(WebServiceStrings.TrendsSessionChart_PopulateChart_MaxCS, typeof(int));
            sessionTrendTable.Columns.Add(WebServiceStrings.TrendsSessionChart_PopulateChart_MaxDS, typeof(int));

            foreach (var item in sessionTrends.TrendItems)
            {
                var xValueAxis = DateTimeHelper.ConvertEpochMillisecondsToDateTime(item.Date + localTimeOffset);

                sessionTrendTable.Rows.Add(
                            ChartHelper.ReturnLanguageFullDateTimeString(xValueAxis),
                            item.NumberOfConcurrentSessions,
                            item.NumberOfConnectedSessions,
                            item.NumberOfDisconnectedSessions);
            }
            return sessionTrendTable;
        }

        /// <summary>
        /// Although generic, this casts each element with as to HistoricalSessionDataItem, so any
        /// other element type gives a null row and the property access throws. Values are placed by
        /// position and must follow the order of headers. The name fields go through
        /// VerifyAndReturnString, while the time and duration strings are used as already
        /// formatted.
        /// </summary>
        private static DataTable CreateTable<T>(Collection<T> historicalSessions, string[] headers) where T:class
        {
            var historicalSessionTable = new DataTable();
            historicalSessionTable.TableName = WebServiceStrings.XDConsoleDao_ExportSessionTrend_SessionDetails;

            foreach (var item in headers)
            {
                historicalSessionTable.Columns.Add(item.ToString(CultureInfo.CurrentCulture), typeof(string));
            }
            foreach (var item in historicalSessions)
            {
                var row = item as HistoricalSessionDataItem;

                historicalSessionTable.Rows.Add(
                            ChartHelper.VerifyAndReturnString(row.AssociatedUserName),
                            ChartHelper.VerifyAndReturnString(row.MachineName),
                            ChartHelper.VerifyAndReturnString(row.DeliveryGroupName),
                            row.SessionStartTime,
                            row.SessionEndTime,
                            row.SessionDuration);
            }
            return historicalSessionTable;
        }

        /// <summary>
        /// Display-ready row for one session: every field is a string, with times already localized
        /// and the duration already in hours and minutes.
        /// </summary>
        internal class HistoricalSessionDataItem
        {
            public string AssociatedUserName { get; set; }
            public string MachineName { get; set; }
            public string DeliveryGroupName { get; set; }
            public string SessionStartTime { get; set; }
            public string SessionEndTime { get; set; }
            public string SessionDuration { get; set; }
        }

        /// <summary>
        /// Takes two epoch-millisecond values, truncates their difference to whole minutes and
        /// joins hours and minutes with a colon, without zero padding. For example 5,430,000 ms is
        /// 90 minutes and gives "1:30", and 7,500,000 ms is 125 minutes and gives "2:5". Hours are
        /// not capped at 24.
        /// </summary>
        private static string GetSessionDuration(long startTime, long endTime)
        {
            var sessionDuration = (endTime - startTime) / (60 * 1000);
            var hh = sessionDuration / 60;
            var mm = sessionDuration % 60;
            return hh + ":" + mm;
        }

        /// <summary>
        /// Splits the session rows across landscape A4 pages, each holding one table image rendered
        /// by WPFTable. Returns null when the collection is empty.
        /// </summary>
        private static MemoryStream GetTablePdfStream(Collection<HistoricalSessionDataItem> historicalSessions, string[] columnHeaders, CultureInfo defaultCulture)
        {
            MemoryStream streamToReturn = null;

            if (historicalSessions.Count >= 1)
            {
                streamToReturn = new MemoryStream();

                PdfDocument _PDFDocument = new PdfDocument();
                XGraphics gfxPDF = null;
                PdfPage _Page = new PdfPage();

                // Per-column character width that WPFTable allows for this many columns; used to
                // estimate how many lines a wrapped cell takes.
                int tableChars = WPFTable.GetColumnMaxChar(columnHeaders.Count());

                // Remaining line budget of the current page, reset to 32 for every new page.
                int chars = 32;
                bool firstPage = true;


                ICollection<Dictionary<string, string>> sessionDetailsStatsPageWise = null;
                foreach (var item in historicalSessions)
                {
                    string[] columns = new[] { item.AssociatedUserName ?? string.Empty, item.MachineName ?? string.Empty, item.DeliveryGroupName ?? string.Empty, item.SessionStartTime.ToString(), item.SessionEndTime.ToString(), item.SessionDuration.ToString() };
                    // A row costs one line plus one more per full tableChars in its longest cell,
                    // e.g. with tableChars of 20, a 45-character cell costs 45 / 20 + 1 = 3.
                    var requiredChars = (columns.Max(col => col.Length) / tableChars) + 1;

                    // A new page starts on the first row, and again whenever this row would
                    // overdraw the budget. Before moving on, the rows collected so far are
                    // rendered as an image and drawn on the page being left.
                    if (firstPage || chars - requiredChars < 0)
                    {
                        if (!firstPage)
                        {
                            string imagePath = CreateAndSaveImageOfWPFTable(sessionDetailsStatsPageWise, columnHeaders, WebServiceStrings.XDConsoleDao_ExportSessionTrend_SessionDetails, defaultCulture);
                            XImage tableImage = XImage.FromFile(imagePath);
                            // The horizontal offset is the image width in inches (pixels over
                            // resolution) halved; the image is drawn 20 points from the top.
                            var xr = tableImage.PixelWidth / tableImage.HorizontalResolution / 2;
                            gfxPDF.DrawImage(tableImage, xr, 20);
                        }

                        chars = 32;
                        _Page = _PDFDocument.AddPage();
                        _Page.Size = PdfSharp.PageSize.A4;
                        _Page.Orientation = PdfSharp.PageOrientation.Landscape;

                        // A fresh collection for each page, so each image holds only that page's
                        // rows.
                        sessionDetailsStatsPageWise = new Collection<Dictionary<string, string>>();
                        gfxPDF = XGraphics.FromPdfPage(_Page);
                        firstPage = false;
                    }

                    // The keys are the same header strings as PopulateChart's headers array, so
                    // each value sits under the header with matching text.
                    var dictForPdf = new Dictionary<string, string>();
                    dictForPdf[WebServiceStrings.XDConsoleDao_ExportTrend_AssociatedUser] = ChartHelper.VerifyAndReturnString(item.AssociatedUserName);
                    dictForPdf[WebServiceStrings.XDConsoleDao_ExportTrend_MachineName] = ChartHelper.VerifyAndReturnString(item.MachineName);
                    dictForPdf[WebServiceStrings.XDConsoleDao_ExportTrend_DeliverGroup] = ChartHelper.VerifyAndReturnString(item.DeliveryGroupName);
                    dictForPdf[WebServiceStrings.XDConsoleDao_ExportSessionTrend_SessionStartTime] = item.SessionStartTime.ToString(CultureInfo.CurrentCulture);
                    dictForPdf[WebServiceStrings.XDConsoleDao_ExportSessionTrend_SessionEndTime] = item.SessionEndTime.ToString(System.Globalization.CultureInfo.CurrentCulture);
                    dictForPdf[WebServiceStrings.XDConsoleDao_ExportSessionTrend_SessionDuration] = item.SessionDuration.ToString(System.Globalization.CultureInfo.CurrentCulture);

                    sessionDetailsStatsPageWise.Add(dictForPdf);
                    chars -= requiredChars;
                }

                // The last page's rows have not been drawn yet; they are rendered here when the
                // remaining budget is not negative.
                if (chars >= 0)
                {
                    string imagePath = CreateAndSaveImageOfWPFTable(sessionDetailsStatsPageWise, columnHeaders, WebServiceStrings.XDConsoleDao_ExportSessionTrend_SessionDetails, defaultCulture);
                    XImage tableImage = XImage.FromFile(imagePath);
                    var xr = tableImage.PixelWidth / tableImage.HorizontalResolution / 2;
                    gfxPDF.DrawImage(tableImage, xr, 20);
                }
                // Passing false leaves streamToReturn open, so the caller can still read it.
                _PDFDocument.Save(streamToReturn, false);
            }

            return streamToReturn;
        }

        /// <summary>
        /// Writes the fixed header line, then one row per session. Only the three name fields pass
        /// through CsvField; the time and duration strings are written as already formatted.
        /// </summary>
        private static void WriteCSVTableData(StreamWriter csvWriter, IEnumerable<HistoricalSessionDataItem> historicalSessions)
        {
            csvWriter.WriteLine(WebServiceStrings.TrendsSessionChart_PopulateTable_CSV);
            foreach (var item in historicalSessions)
            {
                csvWriter.WriteLine("{0},{1},{2},{3},{4},{5}",
                    ChartHelper.CsvField(ChartHelper.VerifyAndReturnString(item.AssociatedUserName)),
                    ChartHelper.CsvField(ChartHelper.VerifyAndReturnString(item.MachineName)),
                    ChartHelper.CsvField(ChartHelper.VerifyAndReturnString(item.DeliveryGroupName)),
                    item.SessionStartTime,
                    item.SessionEndTime,
                    item.SessionDuration);
            }
        }

        /// <summary>
        /// Switches the current culture to defaultCulture while the table is filled and saved, then
        /// restores the earlier culture. Returns the saved image's path, which the caller loads
        /// with XImage.FromFile.
        /// </summary>
        private static string CreateAndSaveImageOfWPFTable(ICollection<Dictionary<string, string>> sessionDetailsStatsPageWise, string[] columnHeaders, string title, CultureInfo defaultCulture)
        {
            var oldCulture = ChartHelper.SetCurrentCulture(defaultCulture);

            WPFTable wpfTable = new WPFTable();
            wpfTable.FillData(sessionDetailsStatsPageWise, columnHeaders, title);
            var imagePath = wpfTable.SaveAsImage();
            ChartHelper.SetCurrentCulture(oldCulture);
            return imagePath;
        }

        /// <summary>
        /// Standard dispose pattern: the work happens in Dispose(bool), and finalization is
        /// suppressed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only drops the chart reference; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                sessionChart = null;
            }
        }
    }
}
