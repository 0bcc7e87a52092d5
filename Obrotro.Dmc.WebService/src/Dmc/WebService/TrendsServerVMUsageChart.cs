/*
 * Builds a server OS VM usage export as a PDF, CSV or Excel MemoryStream from a paging result of
 * usage statistics. PopulateChart picks the path by format. PDF draws a column chart from the
 * first item's four counts, adds a table of every item drawn as images on landscape A4 pages, and
 * merges the two PDF streams. CSV writes the title and filters, then either the per-group table or
 * the first item's counts. Excel fills one worksheet with filter lines, a one-row table, a bar
 * chart and the full table. The only instance state is the chart object created on the PDF path,
 * which Dispose drops.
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
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Resources.Service;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Obrotro.Dmc.WebService
{
    public class TrendsServerVMUsageChart : IDisposable
    {
        /// <summary>
        /// Chart builder obtained from TrendsChartFactory; assigned only on the PDF path, so it
        /// stays null after CSV or Excel exports until Dispose clears it.
        /// </summary>
        private ITrendsChart serverOsVmUsageChart;

        /// <summary>
        /// Returns null when there are no items and throws ArgumentException for an unrecognised
        /// format; otherwise the caller receives a new stream holding the whole export.
        /// </summary>
        internal MemoryStream PopulateChart(
            PagingResult<ServerOSVMUsageStatisticsData> serverOsVmUsageStats,
            ExportFormat format,
            string filters,
            ExportTrendsCsvDataType exportTrendsDataType,
            CultureInfo defaultCulture)
        {
            Log.TraceEntryExit("TrendsServerOSVMUsageChart:PopulateChart() Called...");

            MemoryStream returnPackage = null;
            // A null result, a null item list or an empty list all end here before any format
            // work, so every branch below can index Items[0].
            if (serverOsVmUsageStats == null || serverOsVmUsageStats.Items == null || serverOsVmUsageStats.Items.Count < 1)
            {
                Log.TraceMsg("Input arguments should not be NULL. Invalid arguments {serverOsVmUsageStats}");
                return returnPackage;
            }

            // The order here is shared by the PDF table and the full Excel table: index 0 is the
            // group name (a string column), indexes 1 to 4 are the counts.
            string[] columnsHeaderName =
            {
                WebServiceStrings.XDConsoleDao_ExportTrend_DeliverGroup,
                WebServiceStrings.XDConsoleDao_Export_InUse,
                WebServiceStrings.XDConsoleDao_Export_Available,
                WebServiceStrings.XDConsoleDao_Export_Unavailable,
                WebServiceStrings.XDConsoleDao_Export_Unregistered
            };

            switch (format)
            {
                case ExportFormat.PDF:
                    {
                        Log.TraceMsg("TrendsServerOSVMUsageChart:PopulateChart() Export as PDF");
                        // Only the first item feeds the chart. The four keys must be distinct
                        // resource strings, since Dictionary.Add throws on a duplicate key.
                        Dictionary<string, int?> seriesData = new Dictionary<string, int?>();
                        seriesData.Add(WebServiceStrings.XDConsoleDao_Export_InUse, serverOsVmUsageStats.Items[0].InUse);
                        seriesData.Add(WebServiceStrings.XDConsoleDao_Export_Available, serverOsVmUsageStats.Items[0].Available);
                        seriesData.Add(WebServiceStrings.XDConsoleDao_Export_Unavailable, serverOsVmUsageStats.Items[0].Unavailable);
                        seriesData.Add(WebServiceStrings.XDConsoleDao_Export_Unregistered, serverOsVmUsageStats.Items[0].Unregistered);
                        this.serverOsVmUsageChart = TrendsChartFactory.GetChart();
                        this.serverOsVmUsageChart.CreateChart(1200, 225, 1, WebServiceStrings.XDConsoleDao_Export_ServerOSVMUsage);
                        string chartName = WebServiceStrings.XDConsoleDao_Export_ServerOSVMUsage;
                        this.serverOsVmUsageChart.CreateChartArea(chartName, string.Empty, null);
                        this.serverOsVmUsageChart.AddColumnSeries(chartName, WebServiceStrings.VMUsageChart_Server, ColorTranslator.FromHtml("#217cc0"), seriesData, false, true);

                        // LINQ Max over int? ignores null values and returns null only if all four
                        // are null; that maximum scales the Y axis.
                        int? maxValue = seriesData.Values.Max();
                        this.serverOsVmUsageChart.SetYAxisDefault(chartName, maxValue, true);

                        this.serverOsVmUsageChart.SetFilterNames(chartName, filters);
                        var chartPdfStream = this.serverOsVmUsageChart.GetGraphPdfStream();
                        var tablePdfStream = GetTablePdfStream(serverOsVmUsageStats.Items, columnsHeaderName, defaultCulture);
                        // The chart stream is listed before the table stream, so the chart comes
                        // ahead of the table pages in the merged PDF.
                        returnPackage = this.serverOsVmUsageChart.GeneratePdfStream(new Collection<MemoryStream> { chartPdfStream, tablePdfStream });
                    }

                    break;

                case ExportFormat.CSV:
                    {
                        Log.TraceMsg("TrendsServerOSVMUsageChart:PopulateChart() Export as CSV...");
                        returnPackage = new MemoryStream();
                        // Disposing a StreamWriter also closes its underlying stream, so this
                        // writer is only flushed and returnPackage stays usable by the caller.
                        StreamWriter csvWriter = new StreamWriter(returnPackage, Encoding.UTF8);
                        csvWriter.WriteLine(WebServiceStrings.XDConsoleDao_Export_ServerOSVMUsage);
                        csvWriter.WriteLine(filters);
                        // Any data type other than Table or Chart leaves just the title and filter
                        // lines in the output.
                        if (ExportTrendsCsvDataType.Table == exportTrendsDataType)
                        {
                            WriteCSVTableData(csvWriter, serverOsVmUsageStats.Items);
                        }
                        else if (ExportTrendsCsvDataType.Chart == exportTrendsDataType)
                        {
                            csvWriter.WriteLine(WebServiceStrings.VmUsage_Chart_CSV);
                            csvWriter.WriteLine("{0},{1}", WebServiceStrings.XDConsoleDao_Export_InUse, serverOsVmUsageStats.Items[0].InUse);
                            csvWriter.WriteLine("{0},{1}", WebServiceStrings.XDConsoleDao_Export_Available, serverOsVmUsageStats.Items[0].Available);
                            csvWriter.WriteLine(
                                "{0},{1}",
                                WebServiceStrings.XDConsoleDao_Export_Unavailable,
                                serverOsVmUsageStats.Items[0].Unavailable);
                            csvWriter.WriteLine(
                                "{0},{1}",
                                WebServiceStrings.XDConsoleDao_Export_Unregistered,
                                serverOsVmUsageStats.Items[0].Unregistered);
                        }

                        // Pushes buffered text into returnPackage; without it the returned stream
                        // could be missing its last lines.
                        csvWriter.Flush();
                    }

                    break;

                case ExportFormat.Excel:
                    {
                        Log.TraceMsg("TrendsServerOSVMUsageChart:PopulateChart() Export as Excel ");
                        // The using block disposes the workbook after SaveAsMemoryStream has
                        // produced the stream that is returned.
                        using (IExcelFile excelFile = new ExcelFile())
                        {
                            // Worksheet name should be less than 32
                            string worksheetName = WebServiceStrings.XDConsoleDao_Export_ServerOSVMUsage;
                            uint sheetId = excelFile.AddWorksheet(worksheetName);
                            // Filters arrive as newline-separated text; empty entries are dropped,
                            // so "a\n\nb" gives two lines. Their count also sets the chart's row.
                            string[] filtersName = filters.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                            excelFile.InsertDataInWorksheet(filtersName, sheetId);
                            // Worksheet content is inserted in this order: filter lines, the
                            // one-row summary table, the chart, then the per-group table.
                            DataTable dataTable = CreateTable(serverOsVmUsageStats.Items[0]);
                            excelFile.InsertDataInWorksheet(dataTable, sheetId);
                            InsertChartInWorksheet(serverOsVmUsageStats.Items[0], excelFile, sheetId, filtersName);

                            DataTable vmUsageStatsDT = CreateTable(serverOsVmUsageStats.Items, columnsHeaderName);
                            excelFile.InsertDataInWorksheet(vmUsageStatsDT, sheetId);
                            returnPackage = excelFile.SaveAsMemoryStream();
                        }

                        // Returns from inside the case, so the exit trace at the end of the method
                        // is not logged for Excel exports.
                        return returnPackage;
                    }
                default:
                    {
                        Log.TraceMsg("TrendsServerOSVMUsageChart:PopulateChart() Unknown format={0}", format);
                        throw new ArgumentException("Unknown export format");
                    }
            }

            Log.TraceEntryExit("TrendsServerOSVMUsageChart:PopulateChart() exiting...");
            return returnPackage;
        }

        /// <summary>
        /// Adds a single-series bar chart of one item's four counts, placed beside the data and
        /// sized from the Y-axis scale, with the secondary axis zeroed and no axis titles.
        /// </summary>
        private static void InsertChartInWorksheet(ServerOSVMUsageStatisticsData statisticsData, IExcelFile excelFile, uint sheetId, string[] filtersName)
        {
            // 'Create chart in sheet for VM Usage data'
            Dictionary<object, string> seriesData = new Dictionary<object, string>();
            seriesData.Add(WebServiceStrings.XDConsoleDao_Export_InUse, statisticsData.InUse.ToString(CultureInfo.InvariantCulture));
            seriesData.Add(WebServiceStrings.XDConsoleDao_Export_Available, statisticsData.Available.ToString(CultureInfo.InvariantCulture));
            seriesData.Add(WebServiceStrings.XDConsoleDao_Export_Unavailable, statisticsData.Unavailable.ToString(CultureInfo.InvariantCulture));
            seriesData.Add(WebServiceStrings.XDConsoleDao_Export_Unregistered, statisticsData.Unregistered.ToString(CultureInfo.InvariantCulture));

            // Takes the largest of the four counts, which ChartHelper then turns into the axis
            // maximum and its major tick unit.
            int yAxisMax = Math.Max(statisticsData.InUse, Math.Max(statisticsData.Available, Math.Max(statisticsData.Unavailable, statisticsData.Unregistered)));
            yAxisMax = ChartHelper.GetYaxisMax(yAxisMax);
            int yAxisMajorUnit = ChartHelper.GetYaxisMajorUnit(yAxisMax);
            const int seriesCount = 1;
            const int secondaryYMin = 0;
            // The chart starts one column past the series values. With four values that is column
            // 5.
            int chartColumn = seriesData.Keys.Count + 1;
            // The chart starts four rows below the filter lines. For example, 3 filter lines give
            // row 7.
            int chartRow = filtersName.Count() + 4;
            // Height is the number of major units, but at least 16. For example, a maximum of 100
            // with unit 10 gives 10, so 16 is used.
            int chartHeight = (yAxisMax / yAxisMajorUnit) > 16 ? (yAxisMax / yAxisMajorUnit) : 16;
            // With four values and one series the quotient is 4, below the floor, so the width
            // becomes 26.
            int plotAreaChartWidth = ((seriesData.Values.Count / seriesCount) > 26) ? (seriesData.Values.Count / seriesCount) : 26;
            string chartName = WebServiceStrings.XDConsoleDao_Export_ServerOSVMUsage;
            int chartId = excelFile.CreateChart(chartName, sheetId, chartColumn, chartRow, chartHeight, plotAreaChartWidth);
            excelFile.AddBarChartSeries(chartId, WebServiceStrings.VMUsageChart_Server, seriesData, 0, 0, ChartHelper.DarkBlue, true, true);
            int yMin = 0;
            string xTitle = string.Empty;
            string yTitle = string.Empty;
            int secondaryYMax = 0;
            int secondaryYMajorUnit = 0;
            // Passes zero for the secondary axis values and empty titles, so only the primary axis
            // is scaled, from 0 to yAxisMax in yAxisMajorUnit steps.
            excelFile.SetChartAxis(chartId, yAxisMax, yMin, yAxisMajorUnit, seriesCount, secondaryYMax, secondaryYMin, secondaryYMajorUnit, null, null, false, xTitle, yTitle, string.Empty);
        }

        /// <summary>
        /// Builds a one-row table of integer counts for a single item, titled with the export name,
        /// for the Excel summary.
        /// </summary>
        private static DataTable CreateTable(ServerOSVMUsageStatisticsData statisticsData)
        {
            return new DataTable
            {
                TableName = WebServiceStrings.XDConsoleDao_Export_ServerOSVMUsage,
                Columns =
                {
                    { WebServiceStrings.XDConsoleDao_Export_InUse, typeof(int) },
                    { WebServiceStrings.XDConsoleDao_Export_Available, typeof(int) },
                    { WebServiceStrings.XDConsoleDao_Export_Unavailable, typeof(int) },
                    { WebServiceStrings.XDConsoleDao_Export_Unregistered, typeof(int) }
                },
                Rows =
                {
                    new object[]
                    {
                        statisticsData.InUse,
                        statisticsData.Available,
                        statisticsData.Unavailable,
                        statisticsData.Unregistered
                    }
                }
            };
        }

        /// <summary>
        /// Builds the per-group table: one row per item, with the group name passed through
        /// ChartHelper.VerifyAndReturnString and four integer counts, using the given headers in
        /// order.
        /// </summary>
        private static DataTable CreateTable(IEnumerable<ServerOSVMUsageStatisticsData> serverOsVmUsageStats, string[] columnHeaders)
        {
            DataTable vmUsageStatsDT = new DataTable();
            vmUsageStatsDT.TableName = WebServiceStrings.XDConsoleDao_Export_Table_VMUsage;
            vmUsageStatsDT.Columns.Add(columnHeaders[0], typeof(string));
            vmUsageStatsDT.Columns.Add(columnHeaders[1], typeof(int));
            vmUsageStatsDT.Columns.Add(columnHeaders[2], typeof(int));
            vmUsageStatsDT.Columns.Add(columnHeaders[3], typeof(int));
            vmUsageStatsDT.Columns.Add(columnHeaders[4], typeof(int));

            foreach (var usageData in serverOsVmUsageStats)
            {
                vmUsageStatsDT.Rows.Add(
                    ChartHelper.VerifyAndReturnString(usageData.DeliveryGroupName),
                    usageData.InUse,
                    usageData.Available,
                    usageData.Unavailable,
                    usageData.Unregistered);
            }

            return vmUsageStatsDT;
        }

        /// <summary>
        /// Lays the items out into landscape A4 PDF pages, each page's rows rendered as one table
        /// image. Returns null for an empty sequence.
        /// </summary>
        private static MemoryStream GetTablePdfStream(
            IEnumerable<ServerOSVMUsageStatisticsData> serverOsVmUsageStats,
            string[] columnHeaders,
            CultureInfo defaultCulture)
        {
            MemoryStream tablePdfStream = null;

            if (serverOsVmUsageStats.Count() >= 1)
            {
                tablePdfStream = new MemoryStream();

                PdfDocument doc = new PdfDocument();
                XGraphics xgraphics = null;
                PdfPage page = new PdfPage();

                // We assume fix column width for all the columns
                int maxNumberOfCharInRow = WPFTable.GetColumnMaxChar(columnHeaders.Count());
                // Line budget for one page; each record uses up the number of lines its longest
                // cell wraps to.
                const int MaxCharInNewPage = 32;

                var rowSpaceLeftInPage = MaxCharInNewPage;
                bool isNewPage = true;
                ICollection<Dictionary<string, string>> serverOsVmUsageStatsPageWise = null;
                foreach (var usageData in serverOsVmUsageStats)
                {
                    // Only used to measure how many lines the record needs; the page holds the
                    // separate record dictionary built below.
                    var serverOsVmUsageStatsArray =
                    new[]
                    {
                        ChartHelper.VerifyAndReturnString(usageData.DeliveryGroupName),
                        usageData.Available.ToString(CultureInfo.InvariantCulture),
                        usageData.InUse.ToString(CultureInfo.InvariantCulture),
                        usageData.Available.ToString(CultureInfo.InvariantCulture),
                        usageData.Unavailable.ToString(CultureInfo.InvariantCulture),
                        usageData.Unregistered.ToString(CultureInfo.InvariantCulture)
                    };

                    // Integer division plus one: a longest cell of 45 characters with a capacity
                    // of 20 gives 45 / 20 + 1 = 3 lines.
                    var rowCount =
                        (serverOsVmUsageStatsArray.Max(col => col.Length)
                         / maxNumberOfCharInRow) + 1;

                    // Starts a page for the first record, or when the current record would push
                    // the line budget below zero.
                    if (isNewPage || (rowSpaceLeftInPage - rowCount) < 0)
                    {
                        // Before opening the next page, the records gathered so far are drawn as
                        // an image onto the page being closed.
                        if ((rowSpaceLeftInPage - rowCount) < 0)
                        {
                            string imagePath = CreateAndSaveImageOfWPFTable(serverOsVmUsageStatsPageWise, columnHeaders, WebServiceStrings.XDConsoleDao_Export_Table_VMUsage, defaultCulture);
                            XImage image = XImage.FromFile(imagePath);

                            // Image width in inches halved, used as the left offset; for example
                            // 1920 pixels at 96 dpi gives 1920 / 96 / 2 = 10.
                            double xPosition = (image.PixelWidth / image.HorizontalResolution) / 2;
                            xgraphics.DrawImage(image, xPosition, 20);
                        }

                        rowSpaceLeftInPage = MaxCharInNewPage;
                        page = doc.AddPage();
                        page.Size = PageSize.A4;
                        page.Orientation = PageOrientation.Landscape;
                        // Each page gets a fresh record collection, so an image only ever holds
                        // that page's rows.
                        serverOsVmUsageStatsPageWise = new Collection<Dictionary<string, string>>();
                        xgraphics = XGraphics.FromPdfPage(page);
                        isNewPage = false;
                    }

                    // Keys match the column headers so the table can look cells up by header;
                    // counts here are formatted with the current culture.
                    var record = new Dictionary<string, string>();
                    record[WebServiceStrings.XDConsoleDao_ExportTrend_DeliverGroup] = ChartHelper.VerifyAndReturnString(usageData.DeliveryGroupName);
                    record[WebServiceStrings.XDConsoleDao_Export_InUse] = usageData.InUse.ToString(CultureInfo.CurrentCulture);
                    record[WebServiceStrings.XDConsoleDao_Export_Available] = usageData.Available.ToString(CultureInfo.CurrentCulture);
                    record[WebServiceStrings.XDConsoleDao_Export_Unavailable] = usageData.Unavailable.ToString(CultureInfo.CurrentCulture);
                    record[WebServiceStrings.XDConsoleDao_Export_Unregistered] = usageData.Unregistered.ToString(CultureInfo.CurrentCulture);

                    serverOsVmUsageStatsPageWise.Add(record);

                    rowSpaceLeftInPage = rowSpaceLeftInPage - rowCount;
                }

                // Draws the last page's records, which the loop never draws because no later
                // record forces a page break.
                if (rowSpaceLeftInPage >= 0)
                {
                    string imagePath = CreateAndSaveImageOfWPFTable(serverOsVmUsageStatsPageWise, columnHeaders, WebServiceStrings.XDConsoleDao_Export_Table_VMUsage, defaultCulture);
                    XImage image = XImage.FromFile(imagePath);
                    double xPosition = (image.PixelWidth / image.HorizontalResolution) / 2;
                    xgraphics.DrawImage(image, xPosition, 20);
                }

                // The false argument keeps tablePdfStream open after saving so it can be returned.
                doc.Save(tablePdfStream, false);
            }

            return tablePdfStream;
        }

        /// <summary>
        /// Writes a header line, then one line per delivery group. Values are joined with commas;
        /// a group name holding a comma, quote or line break is quoted.
        /// </summary>
        private static void WriteCSVTableData(StreamWriter csvWriter, IEnumerable<ServerOSVMUsageStatisticsData> serverOsVmUsageStats)
        {
            // The header row is written even when no data follows.
            csvWriter.WriteLine(
                "{0},{1},{2},{3},{4}",
                WebServiceStrings.XDConsoleDao_ExportTrend_DeliverGroup,
                WebServiceStrings.XDConsoleDao_Export_InUse,
                WebServiceStrings.XDConsoleDao_Export_Available,
                WebServiceStrings.XDConsoleDao_Export_Unavailable,
                WebServiceStrings.XDConsoleDao_Export_Unregistered);

            // A null sequence leaves only the header row and a trace message.
            if (serverOsVmUsageStats != null)
            {
                foreach (var usageData in serverOsVmUsageStats)
                {
                    csvWriter.WriteLine(
                                    "{0},{1},{2},{3},{4}",
                                    ChartHelper.CsvField(ChartHelper.VerifyAndReturnString(usageData.DeliveryGroupName)),
                                    usageData.InUse,
                                    usageData.Available,
                                    usageData.Unavailable,
                                    usageData.Unregistered);
                }
            }
            else
            {
                Log.TraceMsg("TrendsServerOSVMUsageChart:PopulateTable() Export as CSV appUsageTrends is NULL");
            }
        }

        /// <summary>
        /// Switches the current culture to defaultCulture while the table image is rendered and
        /// saved, then restores the culture that SetCurrentCulture returned, and gives back the
        /// saved image path.
        /// </summary>
        private static string CreateAndSaveImageOfWPFTable(
            ICollection<Dictionary<string, string>> serverOsVmUsageStatsPageWise,
            string[] columnHeaders,
            string title,
            CultureInfo defaultCulture)
        {
            CultureInfo currentCultureInfo = ChartHelper.SetCurrentCulture(defaultCulture);
            var table = new WPFTable();
            table.FillData(serverOsVmUsageStatsPageWise, columnHeaders, title);
            string imagePath = table.SaveAsImage();
            ChartHelper.SetCurrentCulture(currentCultureInfo);
            return imagePath;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing only drops the reference to the chart builder; the class holds no other state
        /// to release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.serverOsVmUsageChart = null;
            }
        }
    }
}
