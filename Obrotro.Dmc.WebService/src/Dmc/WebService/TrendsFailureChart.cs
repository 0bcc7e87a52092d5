/*
 * Turns a failure trend (time buckets with failure counts) and a list of individual failure
 * records into an export stream in PDF, CSV or Excel form. PopulateChart is the entry point: it
 * gathers the non-null records, picks column headers by the generic type (six for connection
 * failures, five otherwise), shifts every epoch time by the caller's UTC offset, and then branches
 * on the format. The PDF branch draws the trend through the chart held in connectionChart and
 * appends a paged record table built by GetTablePdfStream. The CSV branch writes either the trend
 * or the record table, and the Excel branch fills one worksheet with filter lines, a trend table,
 * a line chart and the record table. Records are read through dynamic, so their property names are
 * resolved only at run time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Globalization;
using System.IO;
using System.Collections.ObjectModel;
using System.Data;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Resources.Service;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// T is never instantiated or read as a value; the code only compares typeof(T) with the known
    /// failure types to choose headers, titles and row layouts.
    /// </summary>
    public class TrendsFailureChart<T> : IDisposable
    {
        /// <summary>
        /// Set only on the PDF path, where each call replaces it with a fresh chart from the
        /// factory; Dispose drops the reference.
        /// </summary>
        ITrendsChart connectionChart;

        /// <summary>
        /// Returns a stream holding the export, or throws ArgumentException for a format other than
        /// PDF, CSV or Excel. failureData.TrendItems must contain at least one item, because its
        /// first date becomes the start of the reported range and PDF and Excel take a maximum over
        /// it. endTime and every item time are epoch milliseconds in UTC, and utcOffset is in
        /// minutes.
        /// </summary>
        internal MemoryStream PopulateChart(FailuresTrendData<T> failureData, object items,
                                    ExportFormat format, string seriesName, long endTime, int interval,
                                    string filters, int utcOffset,
                                    ExportTrendsCsvDataType exportTrendsDataType,
                                    CultureInfo defaultCulture)
        {
            MemoryStream result = null;
            Log.TraceEntryExit("TrendsFailureChart:PopulateChart() Called...");
            Type failureType = typeof(T);
            // Null entries are dropped here, so the later dynamic reads of each record never see
            // null; a non-enumerable items argument simply yields an empty record list.
            Collection<object> historicalFailures = new Collection<object>();

            IEnumerable failureItems = items as IEnumerable;
            if (failureItems != null)
            {
                foreach (object failureItem in failureItems)
                {
                    if (failureItem != null)
                    {
                        historicalFailures.Add(failureItem);
                    }
                }
            }
            // The header order must match the field order used when rows are written in
            // CreateTable, GetTablePdfStream and WriteCSVTableData. WriteCSVTableData indexes
            // headers by position: indexes 0 to 5 for connection failures and 0 to 4 otherwise.
            string[] headers;
            if (failureType == typeof(ConnectionFailureType))
            {
                headers = new string[] { WebServiceStrings.XDConsoleDao_ExportTrend_AssociatedUser, //0
                                         WebServiceStrings.XDConsoleDao_ExportTrend_MachineName,    //1
                                         WebServiceStrings.XDConsoleDao_ExportTrend_DeliverGroup,   //2
                                         WebServiceStrings.XDConsoleDao_Export_FailureTrend_FailureTime,    //3
                                         WebServiceStrings.XDConsoleDao_Export_FailureTrend_FailureType,    //4
                                         WebServiceStrings.XDConsoleDao_Export_FailureTrend_FailureReason}; //5
            }
            else
            {
                headers = new string[] { WebServiceStrings.XDConsoleDao_ExportTrend_MachineName,    //0
                                         WebServiceStrings.XDConsoleDao_ExportTrend_DeliverGroup,   //1
                                         WebServiceStrings.XDConsoleDao_Export_FailureTrend_FailureTime,    //2
                                         WebServiceStrings.XDConsoleDao_Export_FailureTrend_FailureType,    //3
                                         WebServiceStrings.XDConsoleDao_Export_FailureTrend_FailureReason}; //4
            }
            // Minutes to milliseconds, widened to long before multiplying. For example, utcOffset
            // 330 gives 330 * 60 * 1000 = 19,800,000 ms, and -300 gives -18,000,000 ms. The offset
            // is added to each epoch value before conversion, so the DateTimes that come out are
            // already local.
            long offsetInMillis = utcOffset * 60L * 1000L;
            // The range starts at the first trend item rather than at a separate start parameter,
            // so the order of TrendItems decides the label.
            DateTime localStartDate = DateTimeHelper.ConvertEpochMillisecondsToDateTime(failureData.TrendItems[0].Date + offsetInMillis);
            DateTime localEndDate = DateTimeHelper.ConvertEpochMillisecondsToDateTime(endTime + offsetInMillis);
            if (format == ExportFormat.PDF)
            {
                Log.TraceMsg("TrendsFailureChart:PopulateChart() Export as PDF seriesName={0} interval={1}", seriesName, interval);

                // Keys are local bucket times. Dictionary.Add throws on a repeated key, so two
                // trend items that map to the same time would stop the export.
                Dictionary<DateTime, int?> axisValues = new Dictionary<DateTime, int?>();
                foreach (FailuresTrendItem failuresTrendItem in failureData.TrendItems)
                {
                    DateTime localItemTime = DateTimeHelper.ConvertEpochMillisecondsToDateTime(failuresTrendItem.Date + offsetInMillis);
                    axisValues.Add(localItemTime, failuresTrendItem.NumberOfFailures);
                }
                string chartAreaName = WebServiceStrings.TrendsFailureChart_PopulateChart_FailureTrends;
                connectionChart = TrendsChartFactory.GetChart();
                connectionChart.CreateChart(1200, 225, 1, seriesName);
                connectionChart.CreateChartArea(chartAreaName, WebServiceStrings.TrendsFailureChart_PopulateChart_Number_of_failures, null);        
               

                connectionChart.AddLineSeries<int>(chartAreaName, seriesName,
                        System.Drawing.ColorTranslator.FromHtml("#217cc0"),
                        axisValues, localStartDate, localEndDate, false);               

                // Max over nullable ints skips nulls and returns null only when there is no value.
                // In that case the y-axis default is passed as null instead of a number.
                int? maxYAxisValue = axisValues.Values.Max();

                connectionChart.SetYAxisDefault(chartAreaName, (maxYAxisValue.HasValue ? (double)maxYAxisValue : (double?)null), true);

                connectionChart.SetFilterNames(chartAreaName, filters, localStartDate, localEndDate);

                // The chart is rendered to its own PDF stream first. GeneratePdfStream then
                // combines it with the table stream, in that order.
                System.IO.MemoryStream chartPdfStream = connectionChart.GetGraphPdfStream();

                // This is null when no records survived filtering, so the collection passed on may
                // hold a null second stream.
                System.IO.MemoryStream tablePdfStream = GetTablePdfStream(historicalFailures, headers, failureType, offsetInMillis, defaultCulture);

                result = connectionChart.GeneratePdfStream(new Collection<MemoryStream>() { chartPdfStream, tablePdfStream });
            }
            else if (format == ExportFormat.CSV)
            {
                Log.TraceMsg("TrendsFailureChart:PopulateChart() Export as CSV...");
                // The MemoryStream is returned to the caller, so neither it nor the writer is
                // disposed here; disposing the StreamWriter would also close the stream.
                MemoryStream csvStreamWriter = new MemoryStream();
                // StreamWriter with Encoding.UTF8 emits the UTF-8 byte order mark before the first
                // text written.
                StreamWriter writer = new StreamWriter(csvStreamWriter, System.Text.Encoding.UTF8);


                // Chart mode writes four heading lines (series name, filters, date range and a
                // column header line formatted with the series name), then one "date,count" line
                // per trend bucket.
                if (ExportTrendsCsvDataType.Chart == exportTrendsDataType)
                {
                    writer.WriteLine("{0}", seriesName);
                    writer.WriteLine(filters);
                    writer.WriteLine(ChartHelper.ReturnLanguageFullDateTimeString(localStartDate) + " - " + ChartHelper.ReturnLanguageFullDateTimeString(localEndDate));
                    writer.WriteLine(WebServiceStrings.TrendsFailureChart_PopulateChart_csv, seriesName);
                    foreach (FailuresTrendItem failuresTrendItem in failureData.TrendItems)
                    {
                        DateTime localItemTime = DateTimeHelper.ConvertEpochMillisecondsToDateTime(failuresTrendItem.Date + offsetInMillis);
                        writer.WriteLine("{0},{1}", ChartHelper.ReturnLanguageFullDateTimeString(localItemTime), failuresTrendItem.NumberOfFailures);
                    }
                }
                else if (exportTrendsDataType == ExportTrendsCsvDataType.Table)
                {
                    // Table mode writes a title chosen by failure type, the filter and range
                    // lines, and then the record table. A data type that is neither Chart nor
                    // Table writes nothing, and the stream comes back empty apart from any
                    // preamble.
                    if (failureType == typeof(ConnectionFailureType))
                    {
                        writer.WriteLine(WebServiceStrings.XDConsoleDao_ExportFailureTrend_ConnectionFailure);
                    }
                    else
                    {
                        writer.WriteLine(WebServiceStrings.XDConsoleDao_ExportFailureTrend_MachineFailure);
                    }
                    writer.WriteLine(filters);
                    writer.WriteLine(ChartHelper.ReturnLanguageFullDateTimeString(localStartDate) + " - " + ChartHelper.ReturnLanguageFullDateTimeString(localEndDate));
                    WriteCSVTableData(writer, failureType, headers, historicalFailures, offsetInMillis);
                }
                // Flush is required because the writer buffers text. Without it, bytes would be
                // missing from the returned MemoryStream.
                writer.Flush();
                result = csvStreamWriter;
            }
            else if (format == ExportFormat.Excel)
            {
                Log.TraceMsg("TrendsFailureChart:PopulateChart() Export as Excel seriesName={0} interval={1}", seriesName, interval);
                // The worksheet is laid out top to bottom: filter lines, the trend table, the
                // chart anchored beside it, and then the detailed record table.
                IExcelFile excelFile = new ExcelFile();
                try
                {
                    uint sheetId = excelFile.AddWorksheet(seriesName);

                    string rangetext = ChartHelper.ReturnLanguageFullDateTimeString(localStartDate) + " - " + ChartHelper.ReturnLanguageFullDateTimeString(localEndDate);
                    // The localised template receives the filters and the date range. Its output
                    // may span several lines, and it is split on '\n' so that each line lands in
                    // its own worksheet row.
                    string filterString = string.Format(System.Globalization.CultureInfo.CurrentCulture, WebServiceStrings.MSChartWrapper_SetFilterNames_TimePeriod, filters, rangetext);
                    // RemoveEmptyEntries drops blank lines. The resulting count also sets how far
                    // down the chart is placed in InsertChartIntoWorksheet.
                    string[] filters_Name = filterString.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    excelFile.InsertDataInWorksheet(filters_Name, sheetId);

                    DataTable failureTrendTable = CreateTableFromTrends(failureData, failureType, offsetInMillis);

                    excelFile.InsertDataInWorksheet(failureTrendTable, sheetId);

                    // The trend table is passed in only so that its column and row counts can set
                    // the chart's position and width.
                    InsertChartIntoWorksheet(failureData, seriesName, offsetInMillis, localStartDate, localEndDate, failureTrendTable, excelFile, sheetId, filters_Name);

                    DataTable detailedTrendTable = CreateTable(historicalFailures, headers, failureType, offsetInMillis);
           
                    excelFile.InsertDataInWorksheet(detailedTrendTable, sheetId);

                    // The workbook is serialised to a stream before the finally block disposes the
                    // Excel object, so the returned stream does not depend on it.
                    result = excelFile.SaveAsMemoryStream();
                }
                finally
                {
                    if (excelFile != null)
                        excelFile.Dispose();
                }
            }
            else
            {
                Log.TraceMsg("TrendsFailureChart:PopulateChart() Unknown format={0}", format);
                // Any ExportFormat value without a branch above ends here, after the unknown value
                // is logged.
                throw new ArgumentException("Unknown export format");
            }
            Log.TraceEntryExit("TrendsFailureChart:PopulateChart() exiting...");
            return result;
        }

        #region Private methods

        /// <summary>
        /// Sizes and places an Excel line chart for the trend and configures its axes. Chart height
        /// and width are measured in the units that CreateChart takes, with floors of 16 and 26.
        /// </summary>
        private static void InsertChartIntoWorksheet(FailuresTrendData<T> failureData, string seriesName, long localTimeOffset, DateTime startDate, DateTime endDate, DataTable failureTrendTable, IExcelFile excelFile, uint sheetId, string[] filtersName)
        {
            // Max throws on an empty TrendItems, which PopulateChart already requires to be
            // non-empty.
            int maxValue = failureData.TrendItems.Max(t => t.NumberOfFailures);
            int minValue = 0;

            maxValue = ChartHelper.GetYaxisMax(maxValue);
            int majorUnit = ChartHelper.GetYaxisMajorUnit(maxValue);

            // The secondary axis has no data here, so its maximum is derived from zero and its
            // unit from that maximum. Both are only passed on to SetChartAxis.
            int maxCountValue = 0;
            maxCountValue = ChartHelper.GetYaxisMax(maxCountValue);
            int rightMajorUnit = ChartHelper.GetYaxisMajorUnit(maxCountValue);

            // xMajorUnit is the step between x-axis labels for the range. It also divides the row
            // count below, so it must be non-zero, as must majorUnit.
            int xMajorUnit = ChartHelper.GetXaxisInterval(startDate, endDate);

            string chartTitle = seriesName;
            // With the two trend columns (date and count), the chart starts at column 3. Its top edge
            // sits below the filter lines plus a fixed margin of 4 rows.
            int chartColumn = failureTrendTable.Columns.Count + 1;
            int chartRow = filtersName.Count() + 4;
            // Integer division with a floor of 16. For example, if the helpers give a maximum of
            // 100 and a unit of 5, then 100 / 5 = 20 > 16 and the height is 20; with a unit of 10,
            // 10 is not above 16, so 16 is used.
            int chartHeight = (maxValue / majorUnit > 16) ? maxValue / majorUnit : 16;
            // Same rule with a floor of 26. For example, 168 rows with an x unit of 4 gives 42,
            // while 24 rows with a unit of 1 gives 24, so 26 is used.
            int chartWidth = (failureTrendTable.Rows.Count / xMajorUnit > 26) ? failureTrendTable.Rows.Count / xMajorUnit : 26;
            int chartID = excelFile.CreateChart(chartTitle, sheetId, chartColumn, chartRow, chartHeight, chartWidth);

            // Keys are local DateTimes and values are counts already formatted as text. This is
            // the same time shift used for the table, so the chart points line up with its rows.
            Dictionary<object, string> originalAxisValues = GetAxisDataForFailure(failureData, localTimeOffset);

            excelFile.AddLineChartSeries(chartID, chartTitle, originalAxisValues, 0, 0, ChartHelper.SkyBlue, true);

            string chartXTitle = "";
            string chartYTitle = WebServiceStrings.TrendsFailureChart_PopulateChart_Number_of_failures;

            // The left axis gets the rounded failure maximum, a minimum of 0 and its unit. The
            // right axis gets the zero-based values, with the same minimum. The x axis spans
            // startDate to endDate with labels every xMajorUnit.
            excelFile.SetChartAxis(chartID, maxValue, minValue, majorUnit, xMajorUnit, maxCountValue, minValue, rightMajorUnit, startDate, endDate, false, chartXTitle, chartYTitle, "");
        }

        /// <summary>
        /// Builds one chart point per trend bucket. A repeated local time makes Dictionary.Add
        /// throw, as on the PDF path.
        /// </summary>
        private static Dictionary<object, string> GetAxisDataForFailure(FailuresTrendData<T> failureData, long localTimeOffset)
        {
            Dictionary<object, string> results = new Dictionary<object, string>();
            foreach (FailuresTrendItem trendItem in failureData.TrendItems)
            {
                DateTime localItemTime = DateTimeHelper.ConvertEpochMillisecondsToDateTime(trendItem.Date + localTimeOffset);
                results.Add(localItemTime, trendItem.NumberOfFailures.ToString(System.Globalization.CultureInfo.CurrentCulture));
            }
            return results;
        }

        /// <summary>
        /// Builds the detailed record table for Excel, with every column typed as string and named
        /// after the headers. Rows are written only for the RDS machine, VDI machine and connection
        /// failure types; any other T produces a table with headers and no rows.
        /// </summary>
        private static DataTable CreateTable(Collection<object> historicalFailures, string[] columnHeaders, Type failureType, long localTimeOffset)
        {
            DataTable failureTable = new DataTable();
            failureTable.TableName = failureType == typeof(ConnectionFailureType) ? WebServiceStrings.XDConsoleDao_ExportFailureTrend_ConnectionFailure : WebServiceStrings.XDConsoleDao_ExportFailureTrend_MachineFailure;
            foreach (string columnHeader in columnHeaders)
            {
                failureTable.Columns.Add(columnHeader.ToString(System.Globalization.CultureInfo.CurrentCulture), typeof(string));
            }
            // dynamic means FailureTime, MachineName and the other members are bound per record at
            // run time, and a record without them throws when read. FailureTime + offset must give
            // epoch milliseconds.
            foreach (dynamic failureStatistic in historicalFailures)
            {
                string dateTimeLocal = ChartHelper.ReturnLanguageFullDateTimeString(DateTimeHelper.ConvertEpochMillisecondsToDateTime(failureStatistic.FailureTime + localTimeOffset));
                // Both machine failure types share the five-column layout. The connection layout
                // adds the user name in front, matching the six headers.
                if (failureType == typeof(RDSMachineFailureType) || failureType == typeof(VDIMachineFailureType))
                {
                    failureTable.Rows.Add(ChartHelper.VerifyAndReturnString(failureStatistic.MachineName),
                                   ChartHelper.VerifyAndReturnString(failureStatistic.DeliveryGroupName),
                                   dateTimeLocal,
                                   failureStatistic.FailureType,
                                   failureStatistic.FailureReason);                    
                }
                else if (failureType == typeof(ConnectionFailureType))
                {
                    failureTable.Rows.Add(ChartHelper.VerifyAndReturnString(failureStatistic.AssociatedUserName),
                                   ChartHelper.VerifyAndReturnString(failureStatistic.MachineName),
                                   ChartHelper.VerifyAndReturnString(failureStatistic.DeliveryGroupName),
                                   dateTimeLocal,
                                   failureStatistic.FailureType,
                                   failureStatistic.FailureReason);
                }
            }
            return failureTable;
        }

        /// <summary>
        /// Builds the two-column trend table (formatted local date, integer count) that feeds the
        /// worksheet. Any type other than connection or RDS machine is titled as desktop machine
        /// failures.
        /// </summary>
        private static DataTable CreateTableFromTrends(FailuresTrendData<T> failureData, Type failureType, long localTimeOffset)
        {
            string tblName = "";
            if (failureType == typeof(ConnectionFailureType))
                tblName = WebServiceStrings.FailureType_ConnectionFailures;
            else if (failureType == typeof(RDSMachineFailureType))
                tblName = WebServiceStrings.FailureType_FailedServerOSMachines;
            else
                tblName = WebServiceStrings.FailureType_FailedDesktopOSMachines;

            DataTable failureTable = new DataTable();
            failureTable.TableName = tblName;
            failureTable.Columns.Add(WebServiceStrings.XDConsoleDao_Date, typeof(string));
            failureTable.Columns.Add(WebServiceStrings.TrendsFailureChart_PopulateChart_Number_of_failures, typeof(int));
            foreach (FailuresTrendItem trendItem in failureData.TrendItems)
            {
                DateTime localItemTime = DateTimeHelper.ConvertEpochMillisecondsToDateTime(trendItem.Date + localTimeOffset);
                failureTable.Rows.Add(new object[]{ChartHelper.ReturnLanguageFullDateTimeString(localItemTime), trendItem.NumberOfFailures});
            }
            return failureTable;
        }

        /// <summary>
        /// Renders the records as a landscape A4 PDF. Each page shows one table image, and rows are
        /// packed by an estimated line budget of 32 per page. Returns null when there are no
        /// records, so callers get no table stream at all in that case.
        /// </summary>
        private static MemoryStream GetTablePdfStream(Collection<object> historicalFailures, string[] columnHeaders, Type failureType, long localTimeOffset, CultureInfo defaultCulture)
        {
            MemoryStream result = null;
            if (historicalFailures.Count >= 1)
            {
                result = new MemoryStream();
                PdfDocument pdfDocument = new PdfDocument();

                XGraphics xGraphics = null;
                PdfPage pdfPage = new PdfPage();
                // columnMaxChar is the character width allowed per cell for this column count. It
                // is used to estimate how many text lines a row will wrap to.
                int columnMaxChar = WPFTable.GetColumnMaxChar(columnHeaders.Count());
                // Remaining line budget on the current page. It starts at 32 for each new page and
                // is reduced by each row's estimated line count.
                int currentYAPosition = 32;
                // createNew forces a page for the first record without flushing anything, since no
                // rows have been gathered yet.
                bool createNew = true;
                ICollection<Dictionary<string, string>> FailureStatsPageWise = null;
                string title = "";
                if (failureType == typeof(ConnectionFailureType))
                {
                    title = WebServiceStrings.XDConsoleDao_ExportFailureTrend_ConnectionFailure;
                }
                else
                {
                    title = WebServiceStrings.XDConsoleDao_ExportFailureTrend_MachineFailure;
                }
                foreach (dynamic failuresStatistic in historicalFailures)
                {
                    string failuresTime = ChartHelper.ReturnLanguageFullDateTimeString(DateTimeHelper.ConvertEpochMillisecondsToDateTime(
                                failuresStatistic.FailureTime + localTimeOffset));
                    int rowLines;
                    if (failureType == typeof(ConnectionFailureType))
                    {
                        string[] columnsData = new string[] {
                                        failuresStatistic.AssociatedUserName ?? string.Empty,
                                        failuresStatistic.MachineName ?? string.Empty,
                                        failuresStatistic.DeliveryGroupName ?? string.Empty ,
                                        failuresTime ,
                                        failuresStatistic.FailureType.ToString() ,
                                        failuresStatistic.FailureReason == null ? string.Empty :failuresStatistic.FailureReason .ToString()
                                   };
                        // Estimated wrapped height, set by the longest cell. For example, with
                        // columnMaxChar 20 a 45-character reason gives 45 / 20 + 1 = 3 lines, and
                        // short cells give 1.
                        rowLines = ((columnsData.Max(col => col.Length) / columnMaxChar) + 1);
                    }
                    else
                    {
                        string[] columnsData = new string[] {
                                       failuresStatistic.MachineName ?? string.Empty,
                                       failuresStatistic.DeliveryGroupName ?? string.Empty,
                                       failuresTime ,
                                       failuresStatistic.FailureType.ToString() ,
                                       failuresStatistic.FailureReason == null? string.Empty : failuresStatistic.FailureReason.ToString()
                                        };
                        rowLines = ((columnsData.Max(col => col.Length) / columnMaxChar) + 1);
                    }
                    // A new page is started when the row would push the budget below zero. A row
                    // that exactly uses up the remaining lines still fits on the current page.
                    if (createNew || currentYAPosition - rowLines < 0)
                    {
                        // Before switching pages, the rows gathered so far are rendered to an
                        // image and drawn on the page that is ending. Only then are the page,
                        // graphics and row list replaced.
                        if (!createNew)
                        {

                            string imagePath = CreateAndSaveImageOfWPFTable(FailureStatsPageWise, columnHeaders, title, defaultCulture);
                            XImage image = XImage.FromFile(imagePath);
                            // The horizontal position is the image's pixel width divided by its
                            // horizontal resolution, halved. The image is drawn at that x and 20
                            // down the page.
                            double x = (image.PixelWidth / image.HorizontalResolution) / 2;
                            xGraphics.DrawImage(image, x, 20);
                        }
                        currentYAPosition = 32;
                        // Every page is A4 landscape, and a fresh XGraphics is bound to it, so the
                        // next flush draws onto this page.
                        pdfPage = pdfDocument.AddPage();
                        pdfPage.Size = PdfSharp.PageSize.A4;
                        pdfPage.Orientation = PdfSharp.PageOrientation.Landscape;
                        FailureStatsPageWise = new Collection<Dictionary<string, string>>();
                        xGraphics = XGraphics.FromPdfPage(pdfPage);
                        createNew = false;
                    }

                    // Keys are the same localised header texts passed as columnHeaders, so the
                    // table renderer can match cells to columns by name.
                    Dictionary<string, string> columns = new Dictionary<string, string>();
                    if (failureType == typeof(ConnectionFailureType))
                    {
                        columns[WebServiceStrings.XDConsoleDao_ExportTrend_AssociatedUser] =
                                      ChartHelper.VerifyAndReturnString(failuresStatistic.AssociatedUserName);
                        columns[WebServiceStrings.XDConsoleDao_ExportTrend_MachineName] =
                                      ChartHelper.VerifyAndReturnString(failuresStatistic.MachineName);
                        columns[WebServiceStrings.XDConsoleDao_ExportTrend_DeliverGroup] =
                                      ChartHelper.VerifyAndReturnString(failuresStatistic.DeliveryGroupName);
                        columns[WebServiceStrings.XDConsoleDao_Export_FailureTrend_FailureTime] =
                                      failuresTime;
                        columns[WebServiceStrings.XDConsoleDao_Export_FailureTrend_FailureType] =
                                      failuresStatistic.FailureType.ToString(System.Globalization.CultureInfo.CurrentCulture);
                        columns[WebServiceStrings.XDConsoleDao_Export_FailureTrend_FailureReason] =
                                      failuresStatistic.FailureReason == null ? string.Empty : failuresStatistic.FailureReason.ToString(System.Globalization.CultureInfo.CurrentCulture);
                    }
                    else
                    {
                        columns[WebServiceStrings.XDConsoleDao_ExportTrend_MachineName] =
                                      ChartHelper.VerifyAndReturnString(failuresStatistic.MachineName);
                        columns[WebServiceStrings.XDConsoleDao_ExportTrend_DeliverGroup] =
                                      ChartHelper.VerifyAndReturnString(failuresStatistic.DeliveryGroupName);
                        columns[WebServiceStrings.XDConsoleDao_Export_FailureTrend_FailureTime] =
                                      failuresTime;
                        columns[WebServiceStrings.XDConsoleDao_Export_FailureTrend_FailureType] =
                                      failuresStatistic.FailureType.ToString(System.Globalization.CultureInfo.CurrentCulture);
                        columns[WebServiceStrings.XDConsoleDao_Export_FailureTrend_FailureReason] =
                                      failuresStatistic.FailureReason == null ? string.Empty : failuresStatistic.FailureReason.ToString(System.Globalization.CultureInfo.CurrentCulture);
                    }
                    FailureStatsPageWise.Add(columns);
                    // The budget can go negative only when one row needs more than 32 lines on a
                    // fresh page; the next record then always starts a new page.
                    currentYAPosition -= rowLines;
                }
                // This draws the last page's rows. It is skipped only when the budget is negative,
                // which happens only after a single oversized row as described above.
                if (currentYAPosition >= 0)
                {
                    string imagePath = CreateAndSaveImageOfWPFTable(FailureStatsPageWise, columnHeaders, title, defaultCulture);
                    XImage image = XImage.FromFile(imagePath);
                    double x = (image.PixelWidth / image.HorizontalResolution) / 2;
                    xGraphics.DrawImage(image, x, 20);
                }
                // Passing false keeps the MemoryStream open after saving, so it can be returned
                // and read.
                pdfDocument.Save(result, false);
            }
            return result;
        }

        /// <summary>
        /// Writes a header line and then one comma-joined line per record. columnHeaders must hold
        /// at least six entries for connection failures and five otherwise, since they are indexed
        /// directly.
        /// </summary>
        private static void WriteCSVTableData(StreamWriter csvWriter, Type failureType, string[] columnHeaders, Collection<object> historicalFailures, long localTimeOffset)
        {
            if (failureType == typeof(ConnectionFailureType))
            {
                csvWriter.WriteLine("{0},{1},{2},{3},{4},{5}", columnHeaders[0], columnHeaders[1], columnHeaders[2],
                                    columnHeaders[3], columnHeaders[4], columnHeaders[5]);
            }
            else
            {
                csvWriter.WriteLine("{0},{1},{2},{3},{4}", columnHeaders[0], columnHeaders[1], columnHeaders[2],
                                    columnHeaders[3], columnHeaders[4]);
            }

            foreach (dynamic failureStatistic in historicalFailures)
            {
                // The record's epoch time is shifted by the same offset as the trend times, so
                // both tables show the same local clock.
                string dateTimeLocal = ChartHelper.ReturnLanguageFullDateTimeString(DateTimeHelper.ConvertEpochMillisecondsToDateTime(failureStatistic.FailureTime + localTimeOffset));
                if (failureType == typeof(ConnectionFailureType))
                {
                    // Fields are joined with commas; name and reason fields are quoted when they
                    // contain a comma, quote or line break.
                    csvWriter.WriteLine("{0},{1},{2},{3},{4},{5}",
                                               ChartHelper.CsvField(ChartHelper.VerifyAndReturnString(failureStatistic.AssociatedUserName)),
                                               ChartHelper.CsvField(ChartHelper.VerifyAndReturnString(failureStatistic.MachineName)),
                                               ChartHelper.CsvField(ChartHelper.VerifyAndReturnString(failureStatistic.DeliveryGroupName)),
                                               dateTimeLocal,
                                               failureStatistic.FailureType.ToString(),
                                               ChartHelper.CsvField(failureStatistic.FailureReason == null ? string.Empty : failureStatistic.FailureReason.ToString()));

                }
                else
                {
                    csvWriter.WriteLine("{0},{1},{2},{3},{4}",
                                               ChartHelper.CsvField(ChartHelper.VerifyAndReturnString(failureStatistic.MachineName)),
                                              ChartHelper.CsvField(ChartHelper.VerifyAndReturnString(failureStatistic.DeliveryGroupName)),
                                               dateTimeLocal,
                                               failureStatistic.FailureType.ToString(),
                                               ChartHelper.CsvField((failureStatistic.FailureReason == null) ? string.Empty : failureStatistic.FailureReason.ToString()));
                }
            }
        }

        /// <summary>
        /// Renders one page of rows as a table image on disk and returns its path. The current
        /// culture is switched to defaultCulture while rendering, so text formatting follows that
        /// culture, and the previous culture is restored afterwards.
        /// </summary>
        private static string CreateAndSaveImageOfWPFTable(ICollection<Dictionary<string, string>> FailureStatsPageWise, string[] columnHeaders, string title, CultureInfo defaultCulture)
        {
            // SetCurrentCulture returns the culture that was active before the switch, and that
            // value is kept for the restore call below.
            CultureInfo tempCulture = ChartHelper.SetCurrentCulture(defaultCulture);
            WPFTable wpfTable = new WPFTable();
            wpfTable.FillData(FailureStatsPageWise, columnHeaders, title);
            string imagePath = wpfTable.SaveAsImage();
            ChartHelper.SetCurrentCulture(tempCulture);
            return imagePath;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Standard dispose pattern: the work is done in Dispose(bool), and finalization is
        /// suppressed for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When disposing is true, only the chart reference is cleared. No other members are
        /// released here, and derived classes can override to add their own cleanup.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                connectionChart = null;
            }
        }
        #endregion  
    }
}
