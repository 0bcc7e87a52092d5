/*
 * Exports desktop VM usage statistics as a PDF, CSV or Excel stream, picked by the requested
 * format. PopulateChart rejects empty input and then takes one branch. The PDF branch draws a
 * column chart through an ITrendsChart and renders the table page by page as images with PdfSharp.
 * The CSV branch writes a title, the filters, and then either table rows or label/value pairs. The
 * Excel branch fills one worksheet with the filter lines, a one-row chart table, a bar chart and
 * the full table. Every chart uses only the first statistics item, and the tables use all items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;

using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Keeps the chart object created during a PDF export in a field. Dispose only clears that
    /// reference.
    /// </summary>
    public class TrendsDesktopVMUsageChart :IDisposable
    {
        /// <summary>
        /// Trends Desktop VM Usage chart
        /// </summary>
        private ITrendsChart desktopOsVmUsageChart;

        /// <summary>
        /// Populate the chart based on input arguments.
        /// The generic caller of chart does not care what to populate. 
        /// The chart on its behalf based on the input arguments populates the chart.
        /// </summary>
        /// <param name="desktopOsVmUsageStats">desktopOsVmUsage Statistics</param>
        /// <param name="format">Format</param>
        /// <param name="filters">Applied filters</param>
        /// <param name="exportTrendsDataType">Export trends csv file data type</param>
        /// <returns>Populated Chart memory stream if success. Otherwise, NULL</returns>
        internal MemoryStream PopulateChart(PagingResult<DesktopOSVMUsageStatisticsData> desktopOsVmUsageStats, ExportFormat format, string filters, ExportTrendsCsvDataType exportTrendsDataType, CultureInfo defaultCulture)
        {
            Log.TraceEntryExit("TrendsDesktopOSVMUsageChart:PopulateChart() Called...");

            // Stays null when the input is rejected, so callers must expect a null result and not
            // only an exception.
            MemoryStream trendsAndTableStream = null;

            // A null page, null Items or an empty list returns null. Every branch below reads
            // Items[0], so it needs this guarantee of at least one item.
            if (null == desktopOsVmUsageStats || null == desktopOsVmUsageStats.Items || desktopOsVmUsageStats.Items.Count < 1)
            {
                Log.TraceMsg("Input arguments should not be NULL. Invalid arguments {desktopOsVmUsageStats}");
                return trendsAndTableStream;
            }

            // The position of each header matters: index 0 is the delivery group and 1 to 6 are
            // the counts. CreateTable and GetTablePdfStream add cells in this same order.
            var headers = new[]
                              {
                                    Resources.Service.WebServiceStrings.XDConsoleDao_ExportTrend_DeliverGroup,
                                    Resources.Service.WebServiceStrings.XDConsoleDao_Export_Connected,
                                    Resources.Service.WebServiceStrings.XDConsoleDao_Export_Disconnected,
                                    Resources.Service.WebServiceStrings.XDConsoleDao_Export_Available,
                                    Resources.Service.WebServiceStrings.XDConsoleDao_Export_Unavailable,
                                    Resources.Service.WebServiceStrings.XDConsoleDao_Export_Unregistered,
                                    Resources.Service.WebServiceStrings.XDConsoleDao_Export_Preparing
                              };

            // The PDF is the chart stream followed by the table stream, merged into one document.
            if (format == ExportFormat.PDF)
            {
                Log.TraceMsg("TrendsDesktopOSVMUsageChart:PopulateChart() Export as PDF");

                // Keyed by the localized labels, so two equal resource strings would make Add
                // throw ArgumentException.
                var valuesMapping = new Dictionary<string, int?>();
                valuesMapping.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Export_Connected, desktopOsVmUsageStats.Items[0].Connected);
                valuesMapping.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Export_Disconnected, desktopOsVmUsageStats.Items[0].Disconnected);
                valuesMapping.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Export_Available, desktopOsVmUsageStats.Items[0].Available);
                valuesMapping.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Export_Unavailable, desktopOsVmUsageStats.Items[0].Unavailable);
                valuesMapping.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Export_Unregistered, desktopOsVmUsageStats.Items[0].Unregistered);
                valuesMapping.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Export_Preparing, desktopOsVmUsageStats.Items[0].Preparing);

                // Chart Width & Height value based on MSChart -> desktopOsVmUsageStatsChart                       
                // Width 1200
                // Height 225
                desktopOsVmUsageChart = TrendsChartFactory.GetChart();
                // The chart title is the same resource string used below as the chart area name.
                desktopOsVmUsageChart.CreateChart(1200, 225, 1, Resources.Service.WebServiceStrings.XDConsoleDao_Export_DesktopOSVMUsage);
                var desktopOsVmUsageStatsChartArea = Resources.Service.WebServiceStrings.XDConsoleDao_Export_DesktopOSVMUsage;
                // Later calls find the area by this name, so each of them must pass the same
                // string.
                desktopOsVmUsageChart.CreateChartArea(desktopOsVmUsageStatsChartArea, string.Empty, null);
                // The HTML-style hex string is parsed into a System.Drawing.Color for the single
                // column series.
                var subhexColor = ColorTranslator.FromHtml("#217cc0");
                desktopOsVmUsageChart.AddColumnSeries(desktopOsVmUsageStatsChartArea, Resources.Service.WebServiceStrings.VMUsageChart_Desktop, subhexColor, valuesMapping, false, true);
                // The largest of the six counts sets the top of the y axis; for counts 5, 2, 40,
                // 0, 1, 3 it is 40.
                var maxValue = valuesMapping.Values.Max();
                desktopOsVmUsageChart.SetYAxisDefault(desktopOsVmUsageStatsChartArea, maxValue, true);
                desktopOsVmUsageChart.SetFilterNames(desktopOsVmUsageStatsChartArea, filters);
                // The chart goes first in the collection, so it comes before the table pages in
                // the merged PDF.
                var stream1 = desktopOsVmUsageChart.GetGraphPdfStream();

                // Populate Table
                var stream2 = GetTablePdfStream(desktopOsVmUsageStats.Items, headers, defaultCulture); 

                // Only the merged stream is returned; stream1 and stream2 are handed over as
                // inputs to GeneratePdfStream.
                trendsAndTableStream = desktopOsVmUsageChart.GeneratePdfStream(new Collection<MemoryStream>() { stream1, stream2 });
            }
            else if (format == ExportFormat.CSV)
            {
                Log.TraceMsg("TrendsDesktopOSVMUsageChart:PopulateChart() Export as CSV...");
                // Encoding.UTF8 makes the StreamWriter write a byte-order mark first. The writer
                // is flushed and never disposed, because disposing it would close the MemoryStream
                // that is returned.
                var csvFileData = new MemoryStream();
                var csvFileWriter = new StreamWriter(csvFileData, Encoding.UTF8);

                // Add right up corner name & filters
                // export message and filters
                csvFileWriter.WriteLine(Resources.Service.WebServiceStrings.XDConsoleDao_Export_DesktopOSVMUsage);
                // Written as-is, so a filter text with embedded newlines spans several CSV lines.
                csvFileWriter.WriteLine(filters);

                // Table writes a header row and one row per item. Chart writes the six label/value
                // pairs of the first item. Any other data type leaves only the title and filter
                // lines.
                if (exportTrendsDataType == ExportTrendsCsvDataType.Table)
                {
                    WriteCSVTableData(csvFileWriter, desktopOsVmUsageStats.Items);
                }
                else if (exportTrendsDataType == ExportTrendsCsvDataType.Chart)
                {
                    csvFileWriter.WriteLine(Resources.Service.WebServiceStrings.VmUsage_Chart_CSV);
                    csvFileWriter.WriteLine("{0},{1}", Resources.Service.WebServiceStrings.XDConsoleDao_Export_Connected, desktopOsVmUsageStats.Items[0].Connected);
                    csvFileWriter.WriteLine("{0},{1}", Resources.Service.WebServiceStrings.XDConsoleDao_Export_Disconnected, desktopOsVmUsageStats.Items[0].Disconnected);
                    csvFileWriter.WriteLine("{0},{1}", Resources.Service.WebServiceStrings.XDConsoleDao_Export_Available, desktopOsVmUsageStats.Items[0].Available);
                    csvFileWriter.WriteLine("{0},{1}", Resources.Service.WebServiceStrings.XDConsoleDao_Export_Unavailable, desktopOsVmUsageStats.Items[0].Unavailable);
                    csvFileWriter.WriteLine("{0},{1}", Resources.Service.WebServiceStrings.XDConsoleDao_Export_Unregistered, desktopOsVmUsageStats.Items[0].Unregistered);
                    csvFileWriter.WriteLine("{0},{1}", Resources.Service.WebServiceStrings.XDConsoleDao_Export_Preparing, desktopOsVmUsageStats.Items[0].Preparing);
                }

                // Without Flush, buffered text would never reach csvFileData. The returned
                // stream's position is left at its end.
                csvFileWriter.Flush();
                trendsAndTableStream = csvFileData;
            }
            else if (format == ExportFormat.Excel)
            {
                Log.TraceMsg("TrendsDesktopOSVMUsageChart:PopulateChart() Export as Excel ");
                // The Excel file is disposed when the using block ends, so the stream must be
                // saved inside the block.
                using (IExcelFile excelFile = new ExcelFile())
                {
                    // Add Sheet 
                    var sheetName = Resources.Service.WebServiceStrings.XDConsoleDao_Export_DesktopOSVMUsage;

                    // The worksheet and the chart share the same localized title.
                    var sheetId = excelFile.AddWorksheet(sheetName);

                    // Insert Filter Name
                    var filterStrings = filters.Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
                    excelFile.InsertDataInWorksheet(filterStrings, sheetId);

                    // Populate Chart Table and Values
                    var chartDataTable = CreateChartTable(desktopOsVmUsageStats.Items[0]);
                    // The chart data is a single row of six integer columns taken from the first
                    // item.
                    excelFile.InsertDataInWorksheet(chartDataTable, sheetId);
                    // The chart is anchored to the right of the six chart-table columns, below the
                    // filter lines.
                    InsertChartInWorksheet(desktopOsVmUsageStats.Items[0], excelFile, sheetId, filterStrings);

                    // Populate Table
                    var dataTable = CreateTable(desktopOsVmUsageStats.Items, headers);
                    // The full table has one row per delivery group and uses the seven headers in
                    // order.
                    excelFile.InsertDataInWorksheet(dataTable, sheetId);

                    trendsAndTableStream = excelFile.SaveAsMemoryStream();
                }

                // Returns straight away, so the exit trace at the end of the method is skipped for
                // Excel.
                return trendsAndTableStream;
            }
            else
            {
                // Export format is not supported.
                Log.TraceMsg("TrendsDesktopOSVMUsageChart:PopulateChart() Unknown format={0}", format);
                // An unknown format throws ArgumentException, while invalid data gets null
                // instead.
                throw new System.ArgumentException("Unknown export format");
            }

            // Reached only by the PDF and CSV branches.
            Log.TraceEntryExit("TrendsDesktopOSVMUsageChart:PopulateChart() exiting...");
            return trendsAndTableStream;
        }

        /// <summary>
        /// Insert chart generated based on input values to the worksheet
        /// </summary>
        /// <param name="statisticsData">desktopOsVmUsage Statistics</param>
        /// <param name="excelFile">Excel File</param>
        /// <param name="sheetId">Worksheet ID</param>
        private static void InsertChartInWorksheet(DesktopOSVMUsageStatisticsData statisticsData, IExcelFile excelFile, uint sheetId, string[] filtersName)
        {
            // Insert Bar Chart
            var yaxisValuesMapping = new Dictionary<object, string>();
            // Values are invariant-culture strings, so the chart series never depends on the
            // server's current culture.
            yaxisValuesMapping.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Export_Connected, statisticsData.Connected.ToString(CultureInfo.InvariantCulture));
            yaxisValuesMapping.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Export_Disconnected, statisticsData.Disconnected.ToString(CultureInfo.InvariantCulture));
            yaxisValuesMapping.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Export_Available, statisticsData.Available.ToString(CultureInfo.InvariantCulture));
            yaxisValuesMapping.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Export_Unavailable, statisticsData.Unavailable.ToString(CultureInfo.InvariantCulture));
            yaxisValuesMapping.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Export_Unregistered, statisticsData.Unregistered.ToString(CultureInfo.InvariantCulture));
            yaxisValuesMapping.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Export_Preparing, statisticsData.Preparing.ToString(CultureInfo.InvariantCulture));

            // Nested Math.Max over the same six counts gives the raw top value, before ChartHelper
            // adjusts it.
            var maxValue = Math.Max(
                statisticsData.Available,
                Math.Max(
                    statisticsData.Connected,
                    Math.Max(
                        statisticsData.Unavailable,
                        Math.Max(
                            statisticsData.Unregistered,
                            Math.Max(
                                statisticsData.Preparing,
                                statisticsData.Disconnected)))));
            // The axis maximum is recomputed first, and the major unit is then derived from that
            // adjusted value.
            maxValue = ChartHelper.GetYaxisMax(maxValue);
            var yaxisInterval = ChartHelper.GetYaxisMajorUnit(maxValue);
            // With one category per group, the width below divides the value count by 1.
            int nXaxisCategoryGroupingValue = 1;
            // The mapping always holds six entries, so the chart starts at column 7, just past the
            // chart-table columns.
            var nXaxisFromColumnIndex = yaxisValuesMapping.Keys.Count + 1;
            // The chart's first row is the filter line count plus 4; with two filter lines it is
            // row 6.
            var xaxisFirstRow = filtersName.Count() + 4;
            // Height is max divided by interval, but never below 16. For example, 200 / 10 gives
            // 20, while 50 / 10 gives 5 and is raised to 16.
            var chartHeight = maxValue / yaxisInterval > 16 ? maxValue / yaxisInterval : 16;
            // Six values divided by 1 is 6, which is below 26, so the width here is always 26.
            var chartWidth = yaxisValuesMapping.Values.Count / nXaxisCategoryGroupingValue > 26 ? yaxisValuesMapping.Values.Count / nXaxisCategoryGroupingValue : 26;
            var chartName = Resources.Service.WebServiceStrings.XDConsoleDao_Export_DesktopOSVMUsage;

            var chartId = excelFile.CreateChart(
                chartName,
                sheetId,
                nXaxisFromColumnIndex,
                xaxisFirstRow,
                chartHeight,
                chartWidth);

            // Adds one dark-blue bar series, named like the PDF series, from the invariant-string
            // mapping.
            excelFile.AddBarChartSeries(
                chartId,
                Resources.Service.WebServiceStrings.VMUsageChart_Desktop,
                yaxisValuesMapping,
                0u,
                0u,
                ChartHelper.DarkBlue,
                true,
                true);

            // Zero or empty settings leave the y-axis minimum, the secondary axis and the axis
            // titles at their defaults.
            int yaxisMin = default(int);
            var xaxisTitle = string.Empty;
            var yaxisTitle = string.Empty;
            int secondaryYaxisMax = 0;
            int secondaryYaxisMajorUnit = default(int);

            // Applies the computed maximum and interval to the primary axis, with the defaults
            // above for everything else.
            excelFile.SetChartAxis(chartId, maxValue, yaxisMin, yaxisInterval, nXaxisCategoryGroupingValue, secondaryYaxisMax, 0, secondaryYaxisMajorUnit, null, null, false, xaxisTitle, yaxisTitle, string.Empty);
        }

        /// <summary>
        /// Create and return data table to be added to Excel spreadsheet 
        /// </summary>
        /// <param name="statisticsData">desktopOsVmUsage Statistics</param>
        /// <returns></returns>
        private static DataTable CreateChartTable(DesktopOSVMUsageStatisticsData statisticsData)
        {
            // The columns and the single row follow the same order as the chart labels. DataTable
            // rejects duplicate column names, so the six resource strings must differ.
            return new DataTable
            {
                TableName = Resources.Service.WebServiceStrings.XDConsoleDao_Export_DesktopOSVMUsage,
                Columns = 
                {
                    {Resources.Service.WebServiceStrings.XDConsoleDao_Export_Connected, typeof(int)},
                    {Resources.Service.WebServiceStrings.XDConsoleDao_Export_Disconnected, typeof(int)},
                    {Resources.Service.WebServiceStrings.XDConsoleDao_Export_Available, typeof(int)},
                    {Resources.Service.WebServiceStrings.XDConsoleDao_Export_Unavailable, typeof(int)},
                    {Resources.Service.WebServiceStrings.XDConsoleDao_Export_Unregistered, typeof(int)},
                    {Resources.Service.WebServiceStrings.XDConsoleDao_Export_Preparing, typeof(int)}
                },
                Rows = 
                {
                    new object[] {
                        statisticsData.Connected, 
                        statisticsData.Disconnected, 
                        statisticsData.Available, 
                        statisticsData.Unavailable, 
                        statisticsData.Unregistered, 
                        statisticsData.Preparing}
                }
            };
        }

        /// <summary>
        /// Create a DataTable using the given desktopOsVmUsageStats and column headers.
        /// </summary>
        /// <param name="desktopOsVmUsageStats">DesktopOSVMUsage Statistics.</param>
        /// <param name="columnHeaders">Column names.</param>
        /// <returns>DataTable for input values</returns>
        private static DataTable CreateTable(IEnumerable<DesktopOSVMUsageStatisticsData> desktopOsVmUsageStats, string[] columnHeaders)
        {
            // Named after the table resource string, which the PDF table images also use as their
            // title.
            var statisticsTable = new DataTable();
            statisticsTable.TableName = Resources.Service.WebServiceStrings.XDConsoleDao_Export_Table_VMUsage;

            //// Add Columns
            statisticsTable.Columns.Add(columnHeaders[0], typeof(string));
            // Columns 1 to 6 are typed int, so the counts stay numeric in the worksheet.
            // columnHeaders must hold at least seven entries.
            statisticsTable.Columns.Add(columnHeaders[1], typeof(int));
            statisticsTable.Columns.Add(columnHeaders[2], typeof(int));
            statisticsTable.Columns.Add(columnHeaders[3], typeof(int));
            statisticsTable.Columns.Add(columnHeaders[4], typeof(int));
            statisticsTable.Columns.Add(columnHeaders[5], typeof(int));
            statisticsTable.Columns.Add(columnHeaders[6], typeof(int));

            //// Add Rows  
            foreach (var statsitics in desktopOsVmUsageStats)
            {
                // Rows.Add is positional, so its values must match the order of the header
                // columns. Delivery group names pass through VerifyAndReturnString first.
                statisticsTable.Rows.Add(ChartHelper.VerifyAndReturnString(statsitics.DeliveryGroupName), statsitics.Connected, statsitics.Disconnected, statsitics.Available,
                statsitics.Unavailable, statsitics.Unregistered, statsitics.Preparing);
            }

            // Returns the filled table.
            return statisticsTable;
        }

        /// <summary>
        /// Populate the pdf table 
        /// </summary>
        /// <param name="desktopOsVmUsageStats">desktopOsVmUsage Statistics</param>
        /// <param name="columnHeaders">Column Headers</param>
        /// <returns>Return Table Pdf Stream</returns>
        private static MemoryStream GetTablePdfStream(IEnumerable<DesktopOSVMUsageStatisticsData> desktopOsVmUsageStats, string[] columnHeaders, CultureInfo defaultCulture)
        {
            // Stays null when the sequence is empty. PopulateChart's guard prevents that case for
            // its own call.
            MemoryStream stream = null;

            // Count() enumerates the sequence once here, and the loop below enumerates it again.
            if (desktopOsVmUsageStats.Count() >= 1)
            {
                stream = new MemoryStream();
                PdfDocument document = new PdfDocument();
                XGraphics graphics = null;
                PdfPage page = new PdfPage();

                // The per-column character allowance depends only on how many columns there are.
                // It is used to estimate how many lines each row wraps into.
                int nMaxHorizontalPdfCharAlloc = WPFTable.GetColumnMaxChar(columnHeaders.Count());

                // Initialized for every table.
                int availableLines = 32;
                bool bFirstPage = true;
                ICollection<Dictionary<string, string>> desktopOsVmUsageStatsPageWise = null;

                // Each pass measures the row, starts a new page if it must, then adds the row to
                // the current page's collection.
                foreach (var vmsandAppsStats in desktopOsVmUsageStats)
                {
                    string[] columns = { ChartHelper.VerifyAndReturnString(vmsandAppsStats.DeliveryGroupName), 
                                           vmsandAppsStats.Connected.ToString(CultureInfo.InvariantCulture), 
                                           vmsandAppsStats.Disconnected.ToString(CultureInfo.InvariantCulture), 
                                           vmsandAppsStats.Available.ToString(CultureInfo.InvariantCulture), 
                                           vmsandAppsStats.Unavailable.ToString(CultureInfo.InvariantCulture), 
                                           vmsandAppsStats.Unregistered.ToString(CultureInfo.InvariantCulture), 
                                           vmsandAppsStats.Preparing.ToString(CultureInfo.InvariantCulture)};
                    // The longest cell sets the row's height, measured on the invariant-culture
                    // strings.
                    int charCountMax = columns.Max(col => col.Length);
                    // Lines per row are the longest cell length divided by the allowance, plus 1.
                    // With an allowance of 20, a 45-character name costs 45 / 20 + 1 = 3 lines,
                    // and a short row costs 1.
                    int numberOfLinesWithinColumn = (charCountMax / nMaxHorizontalPdfCharAlloc) + 1;

                    // The first row always opens the first page. After that, a new page opens only
                    // when the row does not fit in what is left of the budget.
                    if (bFirstPage || (availableLines - numberOfLinesWithinColumn) < 0)
                    {
                        // Before switching pages, the rows collected so far are rendered as an
                        // image and drawn on the page being left.
                        if ((availableLines - numberOfLinesWithinColumn) < 0)
                        {
                            string path = CreateAndSaveImageOfWPFTable(desktopOsVmUsageStatsPageWise, columnHeaders, Resources.Service.WebServiceStrings.XDConsoleDao_Export_Table_VMUsage, defaultCulture);
                            XImage img = XImage.FromFile(path);
                            // The x offset is half the image's pixel width divided by its
                            // horizontal resolution; y is fixed at 20.
                            double x = (img.PixelWidth / img.HorizontalResolution) / 2;
                            graphics.DrawImage(img, x, 20);
                        }

                        // Resets the budget for the new page.
                        availableLines = 32;

                        // Each page is A4 landscape.
                        page = document.AddPage();
                        page.Size = PdfSharp.PageSize.A4;
                        page.Orientation = PdfSharp.PageOrientation.Landscape;

                        // Create a collection object as for every new page table, one collection
                        desktopOsVmUsageStatsPageWise = new Collection<Dictionary<string, string>>();
                        // Graphics is re-bound to the new page, so the next page-switch or final
                        // draw lands on it.
                        graphics = XGraphics.FromPdfPage(page);
                        bFirstPage = false;
                    }

                    // Keys are the same header strings as columnHeaders. Unlike the measured
                    // strings, the values are formatted with the current culture.
                    var deliveryGroupUsageTrends = new Dictionary<string, string>
                    {
                        [Resources.Service.WebServiceStrings.XDConsoleDao_ExportTrend_DeliverGroup] = ChartHelper.VerifyAndReturnString(vmsandAppsStats.DeliveryGroupName),
                        [Resources.Service.WebServiceStrings.XDConsoleDao_Export_Connected] = vmsandAppsStats.Connected.ToString(CultureInfo.CurrentCulture),
                        [Resources.Service.WebServiceStrings.XDConsoleDao_Export_Disconnected] = vmsandAppsStats.Disconnected.ToString(CultureInfo.CurrentCulture),
                        [Resources.Service.WebServiceStrings.XDConsoleDao_Export_Available] = vmsandAppsStats.Available.ToString(CultureInfo.CurrentCulture),
                        [Resources.Service.WebServiceStrings.XDConsoleDao_Export_Unavailable] = vmsandAppsStats.Unavailable.ToString(CultureInfo.CurrentCulture),
                        [Resources.Service.WebServiceStrings.XDConsoleDao_Export_Unregistered] = vmsandAppsStats.Unregistered.ToString(CultureInfo.CurrentCulture),
                        [Resources.Service.WebServiceStrings.XDConsoleDao_Export_Preparing] = vmsandAppsStats.Preparing.ToString(CultureInfo.CurrentCulture),
                    };
                    desktopOsVmUsageStatsPageWise.Add(deliveryGroupUsageTrends);
                    // Only rows that fit are charged, so the budget never drops below zero for
                    // rows needing at most 32 lines.
                    availableLines = availableLines - numberOfLinesWithinColumn;
                }

                // last page logic...
                if (availableLines >= 0)
                {
                    var path = CreateAndSaveImageOfWPFTable(desktopOsVmUsageStatsPageWise, columnHeaders, Resources.Service.WebServiceStrings.XDConsoleDao_Export_Table_VMUsage, defaultCulture);
                    XImage img = XImage.FromFile(path);
                    double x = (img.PixelWidth / img.HorizontalResolution) / 2;
                    graphics.DrawImage(img, x, 20);
                }

                // Passing false keeps the MemoryStream open after saving, so it can be returned
                // and merged.
                document.Save(stream, false);
            }
            return stream;
        }

        /// <summary>
        /// Write Table Data in CSV Format
        /// </summary>
        /// <param name="csvWriter">CSV Writer</param>
        /// <param name="desktopOsVmUsageStats">DesktopOSVMUsage Statistics</param>
        private static void WriteCSVTableData(StreamWriter csvWriter, IEnumerable<DesktopOSVMUsageStatisticsData> desktopOsVmUsageStats)
        {
            // The header row always uses the same label order as the data rows below.
            csvWriter.WriteLine("{0},{1},{2},{3},{4},{5},{6}",
                Resources.Service.WebServiceStrings.XDConsoleDao_ExportTrend_DeliverGroup,
                Resources.Service.WebServiceStrings.XDConsoleDao_Export_Connected,
                Resources.Service.WebServiceStrings.XDConsoleDao_Export_Disconnected,
                Resources.Service.WebServiceStrings.XDConsoleDao_Export_Available,
                Resources.Service.WebServiceStrings.XDConsoleDao_Export_Unavailable,
                Resources.Service.WebServiceStrings.XDConsoleDao_Export_Unregistered,
                Resources.Service.WebServiceStrings.XDConsoleDao_Export_Preparing
            );

            // A null sequence still leaves the header row written and only logs a trace.
            if (null != desktopOsVmUsageStats)
            {
                foreach (var appUsage in desktopOsVmUsageStats)
                {
                    // Only the delivery group name goes through CsvField; the six counts are
                    // written as plain integers.
                    csvWriter.WriteLine("{0},{1},{2},{3},{4},{5},{6}",
                        ChartHelper.CsvField(ChartHelper.VerifyAndReturnString(appUsage.DeliveryGroupName)),
                        appUsage.Connected,
                        appUsage.Disconnected,
                        appUsage.Available,
                        appUsage.Unavailable,
                        appUsage.Unregistered,
                        appUsage.Preparing
                    );
                }
            }
            else
            {
                Log.TraceMsg("TrendsDesktopOSVMUsageChart:PopulateTable() Export as CSV appUsageTrends is NULL");
            }
        }

        /// <summary>
        /// Renders one page's rows as a table image and returns its file path, which callers load
        /// with XImage.FromFile.
        /// </summary>
        private static string CreateAndSaveImageOfWPFTable(ICollection<Dictionary<string, string>> desktopOsVmUsageStatsPageWise, 
                                                           string[] columnHeaders,
                                                           string title,
                                                           CultureInfo defaultCulture)
        {
			// Set culture informations
            CultureInfo applicationCulture = ChartHelper.SetCurrentCulture(defaultCulture);
            
			// The table is built and saved while the current culture is switched to
			// defaultCulture.
			WPFTable table = new WPFTable();
            table.FillData(desktopOsVmUsageStatsPageWise, columnHeaders, title);
            // The path is returned after the culture is switched back.
            string path = table.SaveAsImage();

            // Change back to original culture information
            ChartHelper.SetCurrentCulture(applicationCulture);
			
            // Returns the image path.
            return path;
        }


        /// <summary>
        /// Standard dispose pattern without a finalizer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // we don't have a finalizer
        }

        /// <summary>
        /// Managed cleanup only drops the chart reference; nothing is closed or disposed through
        /// it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                desktopOsVmUsageChart = null;
            }
        }
    }
}
