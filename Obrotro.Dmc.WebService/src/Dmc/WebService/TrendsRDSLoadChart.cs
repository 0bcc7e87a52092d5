/*
 * Turns a list of RDS load-evaluation trend items into an export: a two-page PDF of charts, a CSV
 * text file, or an Excel workbook with one sheet and one chart per load measure. PopulateChart is
 * the single entry point. It converts each item's epoch-millisecond date to local time using the
 * caller's UTC offset, then branches on the format. The PDF branch collects its series in
 * date-keyed dictionaries and draws them through a chart object from TrendsChartFactory. The Excel
 * branch uses CreateTableFromTrends for the sheet tables, GetAxisData for the chart series, and
 * CreateChart for each sheet's chart. Each export branch leaves its result in the memoryStream
 * field, which PopulateChart returns and Dispose does not touch.
 */
using System;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using Obrotro.Dmc.Common.Utilities;
using System.Globalization;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Holds the chart object used by the PDF path and the stream produced by the last export. A
    /// second PopulateChart call on the same instance replaces the stream field, and in the PDF
    /// case the chart field too.
    /// </summary>
    public class TrendsRDSLoadChart : IDisposable
    {
        #region Private Member Variables

        /// <summary>
        /// Assigned from TrendsChartFactory only in the PDF branch and reused for both chart pages;
        /// the CSV and Excel branches never assign it.
        /// </summary>
        private ITrendsChart rdsLoadChart;
        /// <summary>
        /// Starts as an empty stream and is replaced by whichever branch runs. The method returns
        /// this field itself, so the caller and the instance hold the same stream.
        /// </summary>
        private MemoryStream memoryStream = new MemoryStream();

        #endregion

        /// <summary>
        /// Needs at least one trend item, because the start date is read from the first one.
        /// endTime is in epoch milliseconds and utcOffset is in minutes. interval is only written
        /// to the trace log. Any format other than PDF, CSV or Excel ends in an ArgumentException.
        /// </summary>
        internal MemoryStream PopulateChart(TrendData<RDSLoadEvaluationTrendItem> rdsLoadTrends, ExportFormat format, long endTime, int interval, string filters, int utcOffset)
        {
            Log.TraceEntryExit("TrendsRDSLoadChart:PopulateChart() Called...");

            // Converts the offset from minutes to milliseconds so it can be added to epoch times:
            // an offset of 120 gives 120 * 60 * 1000 = 7,200,000 ms. The 60L literal makes the
            // multiplication use long arithmetic.
            long localTimeOffset = utcOffset * 60L * 1000L;

            // The range starts at the first item's date rather than at a start time from the
            // caller, so the first item is treated as the earliest.
            DateTime startDate = DateTimeHelper.ConvertEpochMillisecondsToDateTime(rdsLoadTrends.TrendItems[0].Date + localTimeOffset);
            DateTime endDate = DateTimeHelper.ConvertEpochMillisecondsToDateTime(endTime + localTimeOffset);

            // The PDF has two chart pages. Total, CPU and Memory go on the first page, Disk and
            // Session Count on the second, and the two are then merged into one document.
            if (format == ExportFormat.PDF)
            {
                Log.TraceMsg("TrendsRDSLoadChart:PopulateChart() Export as PDF interval={0}", interval);

                //generate pdf Chart
                int pdfWidth = 1100;
                int pdfHeigth = 1000;
                // One dictionary per plotted series, keyed by local date. Dictionary.Add throws on
                // a repeated key, so two items that map to the same local date stop the export.
                Dictionary<DateTime, int?> connectedUsers = new Dictionary<DateTime, int?>();
                Dictionary<DateTime, double?> totalLoads = new Dictionary<DateTime, double?>();
                Dictionary<DateTime, double?> cpuLoads = new Dictionary<DateTime, double?>();
                Dictionary<DateTime, double?> memoryLoads = new Dictionary<DateTime, double?>();
                Dictionary<DateTime, double?> sessionCountLoads = new Dictionary<DateTime, double?>();
                Dictionary<DateTime, double?> diskLoads = new Dictionary<DateTime, double?>();

                // Every item adds a connected-users point. The five load series get a point only
                // when LoadEvaluatorData is present, so dates without it have no column at all
                // rather than a zero.
                foreach (RDSLoadEvaluationTrendItem trendItem in rdsLoadTrends.TrendItems)
                {
                    DateTime date = DateTimeHelper.ConvertEpochMillisecondsToDateTime(trendItem.Date + localTimeOffset);
                    connectedUsers.Add(date, trendItem.NumberOfConnectedUsers);

                    if (trendItem.LoadEvaluatorData != null)
                    {
                        totalLoads.Add(date, trendItem.LoadEvaluatorData.TotalLoad);
                        cpuLoads.Add(date, trendItem.LoadEvaluatorData.CPULoad);
                        memoryLoads.Add(date, trendItem.LoadEvaluatorData.MemoryLoad);
                        sessionCountLoads.Add(date, trendItem.LoadEvaluatorData.SessionCountLoad);
                        diskLoads.Add(date, trendItem.LoadEvaluatorData.DiskLoad);
                    }
                }

                // Max over nullable values skips nulls and yields null when no value is present.
                // The int? result widens to double? and sets the connected-users axis in every
                // area on both pages.
                double? maxConnectedUsers = connectedUsers.Values.Max();

                // CreateChart starts a new page with the given size and title. Each
                // CreateChartArea call below adds an area named by chartTitle, and the later
                // series and axis calls address that area by the same name.
                rdsLoadChart = TrendsChartFactory.GetChart();
                rdsLoadChart.CreateChart(pdfWidth, pdfHeigth, 4, Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_LEI);

                //TotalLoad chart
                string chartTitle = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Total;
                // Each area pairs a gray line of connected users with blue columns for one load
                // measure, over the same start-to-end range.
                rdsLoadChart.CreateChartArea(chartTitle, Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_LEI1, Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users);
                rdsLoadChart.AddLineSeries(chartTitle, 
                    Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users, 
                    ColorTranslator.FromHtml("#666"),
                    connectedUsers, 
                    startDate, endDate, true);
                rdsLoadChart.AddColumnSeries(chartTitle, 
                    Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Total, 
                    ColorTranslator.FromHtml("#217cc0"), 
                    totalLoads, 
                    startDate, endDate, false);
                // Null if no item had load data, because Max over an empty nullable sequence
                // returns null.
                double? maxTotalLoad = totalLoads.Values.Max();

                // The area's load maximum goes into the call flagged true and the shared user
                // maximum into the call flagged false; every area repeats this pattern.
                rdsLoadChart.SetYAxisDefault(chartTitle, maxTotalLoad, true);
                rdsLoadChart.SetYAxisDefault(chartTitle, maxConnectedUsers, false);

                //CPU load chart
                chartTitle = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_CPU;
                rdsLoadChart.CreateChartArea(chartTitle, Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_LEI1, Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users);
                rdsLoadChart.AddLineSeries(chartTitle, 
                    Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users, 
                    ColorTranslator.FromHtml("#666"),
                    connectedUsers, 
                    startDate, endDate, true);
                rdsLoadChart.AddColumnSeries(chartTitle, 
                    Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_CPU_Load, 
                    ColorTranslator.FromHtml("#217cc0"), 
                    cpuLoads, 
                    startDate, endDate, false);
                double? maxCPULoad = cpuLoads.Values.Max();

                rdsLoadChart.SetYAxisDefault(chartTitle, maxCPULoad, true);
                rdsLoadChart.SetYAxisDefault(chartTitle, maxConnectedUsers, false);
                // On the first page, only the CPU area gets the filter text and date range.
                rdsLoadChart.SetFilterNames(chartTitle, filters, startDate, endDate);

                //Memory Load chart
                chartTitle = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Memory;
                rdsLoadChart.CreateChartArea(chartTitle, Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_LEI1, Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users);
                rdsLoadChart.AddLineSeries(chartTitle, 
                    Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users, 
                    ColorTranslator.FromHtml("#666"),
                    connectedUsers,
                    startDate, endDate, true);
                rdsLoadChart.AddColumnSeries(chartTitle, 
                    Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Memory_Load, 
                    ColorTranslator.FromHtml("#217cc0"), 
                    memoryLoads, 
                    startDate, endDate, false);
                double? maxMemoryLoad = memoryLoads.Values.Max();

                rdsLoadChart.SetYAxisDefault(chartTitle, maxMemoryLoad, true);
                rdsLoadChart.SetYAxisDefault(chartTitle, maxConnectedUsers, false);

                // Renders the three areas built so far as the first page. The next CreateChart
                // call starts a fresh chart on the same object, so this stream must be taken
                // before that call.
                MemoryStream graph1 = rdsLoadChart.GetGraphPdfStream();

                // Starts the second page with the same arguments as the first.
                rdsLoadChart.CreateChart(pdfWidth, pdfHeigth, 4, Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_LEI);
                rdsLoadChart.SetFilterNames(chartTitle, filters, startDate, endDate);

                //Disk Load chart
                chartTitle = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Disk;
                rdsLoadChart.CreateChartArea(chartTitle, Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_LEI1, Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users);
                rdsLoadChart.AddLineSeries(chartTitle, 
                    Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users, 
                    ColorTranslator.FromHtml("#666"),
                    connectedUsers,
                    startDate, endDate, true);
                rdsLoadChart.AddColumnSeries(chartTitle, 
                    Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Disk_Load, 
                    ColorTranslator.FromHtml("#217cc0"), 
                    diskLoads, 
                    startDate, endDate, false);
                double? maxDiskLoad = diskLoads.Values.Max();

                rdsLoadChart.SetYAxisDefault(chartTitle, maxDiskLoad, true);
                rdsLoadChart.SetYAxisDefault(chartTitle, maxConnectedUsers, false);

                //Session Count Load Chart
                chartTitle = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Session;
                rdsLoadChart.CreateChartArea(chartTitle, Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_LEI1, Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users);
                rdsLoadChart.AddLineSeries(chartTitle, 
                    Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users, 
                    ColorTranslator.FromHtml("#666"),
                    connectedUsers,
                    startDate, endDate, true);
                rdsLoadChart.AddColumnSeries(chartTitle, 
                    Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Session_Count_Load, 
                    ColorTranslator.FromHtml("#217cc0"), 
                    sessionCountLoads, 
                    startDate, endDate, false);
                double? maxSessionCountLoad = sessionCountLoads.Values.Max();

                rdsLoadChart.SetYAxisDefault(chartTitle, maxSessionCountLoad, true);
                rdsLoadChart.SetYAxisDefault(chartTitle, maxConnectedUsers, false);

                // Second page, holding the Disk and Session Count areas.
                MemoryStream graph2 = rdsLoadChart.GetGraphPdfStream();

                // Merges both pages, in order, into the stream the method returns.
                memoryStream = rdsLoadChart.GeneratePdfStream(new Collection<MemoryStream> { graph1, graph2 });
            }
            else if (format == ExportFormat.CSV)
            {
                // Writes four header lines (title, filters, date range, column header text), then
                // one row per item in the items' order.
                Log.TraceMsg("TrendsRDSLoadChart:PopulateChart() Export as CSV...");

                //export to CSV
                MemoryStream ms = new MemoryStream();
                // Encoding.UTF8 makes the writer emit a byte-order mark first. The writer is not
                // disposed, because disposing it would also close ms.
                StreamWriter sw = new StreamWriter(ms, Encoding.UTF8);
                sw.WriteLine(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_LEI);
                sw.WriteLine(filters);
                // The range line uses the current culture's default date format.
                sw.WriteLine(startDate.ToString() + " - " + endDate.ToString());
                sw.WriteLine(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_CSV);

                foreach (RDSLoadEvaluationTrendItem item in rdsLoadTrends.TrendItems)
                {
                    DateTime date = DateTimeHelper.ConvertEpochMillisecondsToDateTime(item.Date + localTimeOffset);

                    // Rows without load data still have seven fields: the date, five empty load
                    // fields and the user count. This keeps their columns aligned with full rows.
                    if (item.LoadEvaluatorData == null)
                    {
                        sw.WriteLine("{0},,,,,,{1}",
                            date.ToString(CultureInfo.CurrentCulture),
                            item.NumberOfConnectedUsers
                            );
                    }
                    else
                    {
                        // Load values use the invariant culture so a decimal separator is always a
                        // point, never a comma that would split a field. The date uses the current
                        // culture.
                        sw.WriteLine("{0},{1},{2},{3},{4},{5},{6}",
                            date.ToString(CultureInfo.CurrentCulture),
                            item.LoadEvaluatorData.TotalLoad.ToString(CultureInfo.InvariantCulture),
                            item.LoadEvaluatorData.CPULoad.ToString(CultureInfo.InvariantCulture),
                            item.LoadEvaluatorData.MemoryLoad.ToString(CultureInfo.InvariantCulture),
                            item.LoadEvaluatorData.SessionCountLoad.ToString(CultureInfo.InvariantCulture),
                            item.LoadEvaluatorData.DiskLoad.ToString(CultureInfo.InvariantCulture),
                            item.NumberOfConnectedUsers
                           );
                    }
                }

                // Pushes the writer's buffered text into ms; without this the returned stream
                // could be missing the end of the file.
                sw.Flush();
                memoryStream  = ms;
            }
            else if (format == ExportFormat.Excel)
            {
                Log.TraceMsg("TrendsRDSLoadChart:PopulateChart() Export as Excel interval={0}", interval);

                //generate Excel data table
                DataTable totalTable = new DataTable();
                totalTable.TableName = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Total;
                DataTable memoryLoadTable = new DataTable();
                memoryLoadTable.TableName = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Memory_Load;
                DataTable diskLoadTable = new DataTable();
                diskLoadTable.TableName = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Disk_Load;
                DataTable cpuLoadTable = new DataTable();
                cpuLoadTable.TableName = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_CPU_Load;
                DataTable sessionCountLoadTable = new DataTable();
                sessionCountLoadTable.TableName = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Session_Count_Load;

                // Fills all five tables in a single pass over the items.
                CreateTableFromTrends(totalTable, memoryLoadTable, diskLoadTable, cpuLoadTable, sessionCountLoadTable, rdsLoadTrends, localTimeOffset);

                using (IExcelFile excelFile = new ExcelFile())
                {

                    //generate Excel Chart
                    string rangeStr = startDate.ToString() + " - " + endDate.ToString();
                    // Builds the header block from the filters and the date range. The resource
                    // format string decides how many lines it has.
                    string filterNames = string.Format(CultureInfo.CurrentCulture, Resources.Service.WebServiceStrings.MSChartWrapper_SetFilterNames_TimePeriod, filters, rangeStr);
                    string[] filterStrings = filterNames.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    // Row offset for every chart: one row per non-empty header line, plus 4. For
                    // example, three header lines give 7.
                    int offset = filterStrings.Count() + 4;
                    string worksheetName = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Total;
                    // Each sheet gets the same header lines, then its table, then a chart placed
                    // beside the table. Sheets are added in this order: Total, Session Count, CPU,
                    // Memory, Disk.
                    uint sheetId = excelFile.AddWorksheet(worksheetName);
                    excelFile.InsertDataInWorksheet(filterStrings, sheetId);
                    excelFile.InsertDataInWorksheet(totalTable, sheetId);

                    //create Axis data
                    Dictionary<object, string> totalLoadAxisData = null;
                    Dictionary<object, string> memoryLoadAxisData = null;
                    Dictionary<object, string> connectedUserAxisData = null;
                    Dictionary<object, string> diskLoadAxisData = null;
                    Dictionary<object, string> SessionCountLoadAxisData = null;
                    Dictionary<object, string> cpuLoadAxisData = null;
                    // Axis data is built once and shared. The connected-users series is identical
                    // on all five charts.
                    GetAxisData(rdsLoadTrends, out totalLoadAxisData, out memoryLoadAxisData, out connectedUserAxisData,
                                out diskLoadAxisData, out SessionCountLoadAxisData, out cpuLoadAxisData, localTimeOffset);

                    // The user maximum is computed once and drives the secondary axis of all five
                    // charts; a null item counts as 0.
                    double maxValue = rdsLoadTrends.TrendItems.Max(t => t == null ? 0 : t.NumberOfConnectedUsers);
                    // Items without load data count as 0 toward each load maximum.
                    double totalLoadMax = rdsLoadTrends.TrendItems.Max(t => t.LoadEvaluatorData == null ? 0 : t.LoadEvaluatorData.TotalLoad);
                    // Every sheet's chart uses the same overall title; only the table, the load
                    // maximum and the axis data change from sheet to sheet.
                    string chartTitle = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_LEI;
                    CreateChart(chartTitle, startDate, endDate, totalTable, excelFile, sheetId,
                        totalLoadMax, maxValue, offset, totalLoadAxisData, connectedUserAxisData);

                    // Repeats the Total sheet's pattern: headers, table, the measure's maximum,
                    // then the chart.
                    sheetId = excelFile.AddWorksheet(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Session_Count_Load);
                    excelFile.InsertDataInWorksheet(filterStrings, sheetId);
                    excelFile.InsertDataInWorksheet(sessionCountLoadTable, sheetId);
                    double sessionCountLoadMax = rdsLoadTrends.TrendItems.Max(t => t.LoadEvaluatorData == null ? 0 : t.LoadEvaluatorData.SessionCountLoad);
                    chartTitle = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_LEI;
                    CreateChart(chartTitle, startDate, endDate, sessionCountLoadTable, excelFile, sheetId,
                        sessionCountLoadMax, maxValue, offset, SessionCountLoadAxisData, connectedUserAxisData);

                    sheetId = excelFile.AddWorksheet(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_CPU_Load);
                    excelFile.InsertDataInWorksheet(filterStrings, sheetId);
                    excelFile.InsertDataInWorksheet(cpuLoadTable, sheetId);
                    double cpuLoadDataMax = rdsLoadTrends.TrendItems.Max(t => t.LoadEvaluatorData == null ? 0 : t.LoadEvaluatorData.CPULoad);
                    chartTitle = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_LEI;
                    CreateChart(chartTitle, startDate, endDate, cpuLoadTable, excelFile, sheetId,
                        cpuLoadDataMax, maxValue, offset, cpuLoadAxisData, connectedUserAxisData);

                    sheetId = excelFile.AddWorksheet(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Memory_Load);
                    excelFile.InsertDataInWorksheet(filterStrings, sheetId);
                    excelFile.InsertDataInWorksheet(memoryLoadTable, sheetId);
                    double memLoadDataMax = rdsLoadTrends.TrendItems.Max(t => t.LoadEvaluatorData == null ? 0 : t.LoadEvaluatorData.MemoryLoad);
                    chartTitle = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_LEI;
                    CreateChart(chartTitle, startDate, endDate, memoryLoadTable, excelFile, sheetId,
                        memLoadDataMax, maxValue, offset, memoryLoadAxisData, connectedUserAxisData);
                
                    sheetId = excelFile.AddWorksheet(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Disk_Load);
                    excelFile.InsertDataInWorksheet(filterStrings, sheetId);
                    excelFile.InsertDataInWorksheet(diskLoadTable, sheetId);
                    double diskLoadDataMax = rdsLoadTrends.TrendItems.Max(t => t.LoadEvaluatorData == null ? 0 : t.LoadEvaluatorData.DiskLoad);
                    chartTitle = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_LEI;
                    CreateChart(chartTitle, startDate, endDate, diskLoadTable, excelFile, sheetId,
                        diskLoadDataMax, maxValue, offset, diskLoadAxisData, connectedUserAxisData);

                    // Saved inside the using block, so the bytes are captured before the workbook
                    // object is disposed.
                    memoryStream = excelFile.SaveAsMemoryStream();
                }
            }
            else
            {
                // This path throws, so memoryStream keeps whatever it held before the call.
                Log.TraceMsg("TrendsLogonChart:PopulateChart() Unknown format={0}", format);
                throw new ArgumentException("Unknown export format");
            }

            Log.TraceEntryExit("TrendsRDSLoadChart:PopulateChart() exiting...");
            // Returns the field itself, not a copy.
            return memoryStream;
        }

        #region Private Methods

        /// <summary>
        /// Builds six date-keyed series for the Excel charts, with values formatted as
        /// invariant-culture strings. Keys are boxed DateTime values, and Add throws if two items
        /// share a local date. Unlike the sheet tables, an item without load data gets "0" in each
        /// load series, so the chart shows a zero bar where the table cell is blank.
        /// </summary>
        private static void GetAxisData(TrendData<RDSLoadEvaluationTrendItem> rdsLoadTrends,
                                        out Dictionary<object, string> axisDataForTotalLoad, out Dictionary<object, string> axisDataForMemoryLoad,
                                        out Dictionary<object, string> axisDataForConnectedUser, out Dictionary<object, string> axisDataForDiskLoad,
                                        out Dictionary<object, string> axisDataForSessionCountLoad, out Dictionary<object, string> axisDataForCPULoad, long localTimeOffset)
        {
            axisDataForTotalLoad = new Dictionary<object, string>();
            axisDataForMemoryLoad = new Dictionary<object, string>();
            axisDataForConnectedUser = new Dictionary<object, string>();
            axisDataForDiskLoad = new Dictionary<object, string>();
            axisDataForCPULoad = new Dictionary<object, string>();
            axisDataForSessionCountLoad = new Dictionary<object, string>();
            foreach (RDSLoadEvaluationTrendItem item in rdsLoadTrends.TrendItems)
            {
                DateTime date = DateTimeHelper.ConvertEpochMillisecondsToDateTime(item.Date + localTimeOffset);
                // Every item adds a connected-users point, so this series has one point per table
                // row.
                axisDataForConnectedUser.Add(date, item.NumberOfConnectedUsers.ToString(CultureInfo.InvariantCulture));
                if (item.LoadEvaluatorData != null)
                {
                    axisDataForCPULoad.Add(date, item.LoadEvaluatorData.CPULoad.ToString(CultureInfo.InvariantCulture));
                    axisDataForMemoryLoad.Add(date, item.LoadEvaluatorData.MemoryLoad.ToString(CultureInfo.InvariantCulture));
                    axisDataForSessionCountLoad.Add(date, item.LoadEvaluatorData.SessionCountLoad.ToString(CultureInfo.InvariantCulture));
                    axisDataForDiskLoad.Add(date, item.LoadEvaluatorData.DiskLoad.ToString(CultureInfo.InvariantCulture));
                    axisDataForTotalLoad.Add(date, item.LoadEvaluatorData.TotalLoad.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    axisDataForCPULoad.Add(date, "0");
                    axisDataForMemoryLoad.Add(date, "0");
                    axisDataForSessionCountLoad.Add(date, "0");
                    axisDataForDiskLoad.Add(date, "0");
                    axisDataForTotalLoad.Add(date, "0");
                }
            }
        }

        /// <summary>
        /// Gives each table three columns: the date as text, the measure as text, and connected
        /// users as int. It then adds one row per item in the items' order, so all five tables have
        /// the same row count. Dates use DateTime.ToString in the current culture, and load values
        /// use the invariant culture. A missing LoadEvaluatorData gives an empty string in the
        /// measure column. Call it once per set of new tables, because adding a column name that a
        /// table already has throws.
        /// </summary>
        private static void CreateTableFromTrends(DataTable loadEvaluationIndexTrendTable, DataTable memoryLoadTable,
            DataTable diskLoadTable, DataTable cpuLoadTable, DataTable sessionCountLoadTrendTable, TrendData<RDSLoadEvaluationTrendItem> rdsLoadTrends, long localTimeOffset)
        {
            loadEvaluationIndexTrendTable.Columns.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Date, typeof(string));
            loadEvaluationIndexTrendTable.Columns.Add(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Total, typeof(string));
            loadEvaluationIndexTrendTable.Columns.Add(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users, typeof(int));
            sessionCountLoadTrendTable.Columns.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Date, typeof(string));
            sessionCountLoadTrendTable.Columns.Add(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Session_Count_Load, typeof(string));
            sessionCountLoadTrendTable.Columns.Add(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users, typeof(int));
            diskLoadTable.Columns.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Date, typeof(string));
            diskLoadTable.Columns.Add(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Disk_Load, typeof(string));
            diskLoadTable.Columns.Add(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users, typeof(int));
            cpuLoadTable.Columns.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Date, typeof(string));
            cpuLoadTable.Columns.Add(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_CPU_Load, typeof(string));
            cpuLoadTable.Columns.Add(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users, typeof(int));
            memoryLoadTable.Columns.Add(Resources.Service.WebServiceStrings.XDConsoleDao_Date, typeof(string));
            memoryLoadTable.Columns.Add(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Memory_Load, typeof(string));
            memoryLoadTable.Columns.Add(Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users, typeof(int));

            foreach (RDSLoadEvaluationTrendItem item in rdsLoadTrends.TrendItems)
            {
                DateTime date = DateTimeHelper.ConvertEpochMillisecondsToDateTime(item.Date + localTimeOffset);
                if (item.LoadEvaluatorData != null)
                {
                    sessionCountLoadTrendTable.Rows.Add(date.ToString(), item.LoadEvaluatorData.SessionCountLoad.ToString(CultureInfo.InvariantCulture), item.NumberOfConnectedUsers);
                    memoryLoadTable.Rows.Add(date.ToString(), item.LoadEvaluatorData.MemoryLoad.ToString(CultureInfo.InvariantCulture), item.NumberOfConnectedUsers);
                    diskLoadTable.Rows.Add(date.ToString(), item.LoadEvaluatorData.DiskLoad.ToString(CultureInfo.InvariantCulture), item.NumberOfConnectedUsers);
                    cpuLoadTable.Rows.Add(date.ToString(), item.LoadEvaluatorData.CPULoad.ToString(CultureInfo.InvariantCulture), item.NumberOfConnectedUsers);
                    loadEvaluationIndexTrendTable.Rows.Add(date.ToString(), item.LoadEvaluatorData.TotalLoad.ToString(CultureInfo.InvariantCulture), item.NumberOfConnectedUsers);
                }
                else
                {    
                    sessionCountLoadTrendTable.Rows.Add(date.ToString(), "", item.NumberOfConnectedUsers);
                    memoryLoadTable.Rows.Add(date.ToString(), "", item.NumberOfConnectedUsers);
                    diskLoadTable.Rows.Add(date.ToString(), "", item.NumberOfConnectedUsers);
                    cpuLoadTable.Rows.Add(date.ToString(), "", item.NumberOfConnectedUsers);
                    loadEvaluationIndexTrendTable.Rows.Add(date.ToString(), "", item.NumberOfConnectedUsers);
                }
            }

        }

        /// <summary>
        /// Draws one combined chart on a sheet: bars for the sheet's measure on the first y axis
        /// and a line of connected users on the second. Both maxima are truncated to int and then
        /// passed through ChartHelper to get each axis's top value and step.
        /// </summary>
        private static void CreateChart(string chartTitle, DateTime startDate, DateTime endDate, DataTable trendTable, IExcelFile excelFile, uint sheetId, double TotalLoadMax,
            double connectedUserMax, int tableOffset, Dictionary<object, string> axisData, Dictionary<object, string> connectedUserAxisData)
        {
            // The cast drops any fraction, so a maximum of 87.9 becomes 87 before ChartHelper sets
            // the axis top.
            int yAxisMaxConnectedUsers = (int)connectedUserMax;
            int yAxisMaxTotalLoad = (int)TotalLoadMax;
            yAxisMaxTotalLoad = ChartHelper.GetYaxisMax(yAxisMaxTotalLoad);
            int yAxisMajorUnitTotalLoad = ChartHelper.GetYaxisMajorUnit(yAxisMaxTotalLoad);
            yAxisMaxConnectedUsers = ChartHelper.GetYaxisMax(yAxisMaxConnectedUsers);
            int yAxisMajorUnitConnectedUsers = ChartHelper.GetYaxisMajorUnit(yAxisMaxConnectedUsers);
            // The x-axis label interval depends only on the date range.
            int interval = ChartHelper.GetXaxisInterval(startDate, endDate);
            // One column past the table, so the three-column tables give 4.
            int chartColumn = (trendTable.Columns.Count) + 1;
            // The height is the number of steps on the load axis, with a floor of 16. A top of 100
            // with a step of 5 gives 20; with a step of 10 it gives 10, which is raised to 16.
            int height = yAxisMaxTotalLoad/yAxisMajorUnitTotalLoad >16? yAxisMaxTotalLoad/yAxisMajorUnitTotalLoad : 16;
            // The chart starts at the row offset computed from the header lines.
            int chartRowOffset = tableOffset;

            // The returned id addresses this chart in the series and axis calls that follow.
            int chartId = excelFile.CreateChart(chartTitle, sheetId, chartColumn, chartRowOffset, height, 26);
            // The bar series is named after the table, so its legend shows the measure's name.
            excelFile.AddBarChartSeries(chartId, trendTable.TableName, axisData, 0, 0, ChartHelper.DarkBlue, true, false);
            excelFile.AddLineChartSeries(chartId, Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users, connectedUserAxisData, 2, 2, ChartHelper.Gray, false);
            string xAxisTitle = "";
            string yOneAxisTitle = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_LEI1;
            string yTwoAxisTitle = Resources.Service.WebServiceStrings.TrendsRDSLoadChart_PopulateChart_Connected_Users;
            // Both y axes start at 0. The empty title leaves the x axis unlabeled.
            excelFile.SetChartAxis(chartId, yAxisMaxTotalLoad, 0, yAxisMajorUnitTotalLoad, interval, yAxisMaxConnectedUsers, 0, yAxisMajorUnitConnectedUsers, startDate, endDate, true, xAxisTitle, yOneAxisTitle, yTwoAxisTitle);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Uses the standard dispose pattern. It clears the chart reference but leaves memoryStream
        /// open, since the caller already holds it from PopulateChart.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Derived classes can override this to release their own resources. Only the disposing
        /// path does any work here: it drops the chart reference.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                rdsLoadChart = null;
            }
        }

        #endregion
    }
}
