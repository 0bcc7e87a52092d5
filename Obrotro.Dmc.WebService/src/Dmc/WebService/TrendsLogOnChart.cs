/*
 * Turns a list of logon performance trend items into an export stream, which is a PDF chart, a CSV
 * text table or an Excel workbook with a data table and an embedded chart. PopulateChart shifts
 * every epoch-millisecond timestamp by the caller's UTC offset and picks a baseline label from the
 * optional baseline range. It then branches on the format. The Excel branch builds its rows with
 * CreateTableFromTrends and its chart with InsertChartInToWorksheet, which gets its points from
 * the three GetAxisData helpers. Only the PDF branch keeps state, storing its chart object in a
 * field that Dispose clears. Durations arrive in milliseconds and are shown in seconds: truncated
 * in the PDF, rounded up in the Excel chart, and as unrounded decimal text in the CSV and the
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Resources.Service;

namespace Obrotro.Dmc.WebService
{
    public class TrendsLogOnChart : IDisposable
    {
        /// <summary>
        /// Set only by the PDF branch of PopulateChart, from TrendsChartFactory; the CSV and Excel
        /// branches leave it untouched, and Dispose drops the reference.
        /// </summary>
        private ITrendsChart logOnChart; 

        #region PopulateChart       

        /// <summary>
        /// Returns the export as a MemoryStream and throws ArgumentException for any format other
        /// than PDF, CSV or Excel. utcOffset is in minutes, endTime is in epoch milliseconds, and
        /// interval is only logged. The start of the reported period is read from the first trend
        /// item, so TrendItems must hold at least one entry.
        /// </summary>
        internal MemoryStream PopulateChart(TrendData<LogonPerformanceTrendItem> logOnTrends, ExportFormat format,
            long endTime, int interval, LogonPerformanceBaselineTimeRange? baselineTimeRange, string filters, int utcOffset)
        {
            MemoryStream result = null;
            Log.TraceEntryExit("TrendsLogonChart:PopulateChart() Called...");
            // Converts minutes to milliseconds in long arithmetic: an offset of -300 gives
            // -18,000,000 ms, which moves each epoch value back five hours before it is converted.
            long localTimeOffset = utcOffset * 60L * 1000L;

            DateTime startDate = DateTimeHelper.ConvertEpochMillisecondsToDateTime(logOnTrends.TrendItems[0].Date + localTimeOffset);
            DateTime endDate = DateTimeHelper.ConvertEpochMillisecondsToDateTime(endTime + localTimeOffset);
            var avgString = string.Empty;

            if (baselineTimeRange.HasValue)
            {
                // Maps the chosen range to a baseline label: 24 hours to the 2-hour average, 7 days
                // to 24 hours, 4 weeks to 7 days, 1 year to monthly. Any other range leaves the
                // label empty, so the CSV drops its baseline column.
                avgString = baselineTimeRange.Value == LogonPerformanceBaselineTimeRange.Last24Hours ?
                    WebServiceStrings.TrendsLogOnChart_PopulateChart_Previous2HrAvg :
                    (baselineTimeRange.Value == LogonPerformanceBaselineTimeRange.Last7Days ?
                    WebServiceStrings.TrendsLogOnChart_PopulateChart_Previous24HrAvg :
                    (baselineTimeRange.Value == LogonPerformanceBaselineTimeRange.Last4Weeks ?
                    WebServiceStrings.TrendsLogOnChart_PopulateChart_Previous7DAvg :
                    (baselineTimeRange.Value == LogonPerformanceBaselineTimeRange.Last1Year ?
                    WebServiceStrings.TrendsLogOnChart_PopulateChart_PreviousMAvg : "")));
            }

            // The PDF and Excel branches choose whether to draw a baseline series by
            // baselineTimeRange.HasValue, not by avgString, so a range outside the four mapped
            // values still gets a baseline series with an empty name.
            if (format == ExportFormat.PDF)
            {
                Log.TraceMsg("TrendsLogonChart:PopulateChart() Export as PDF interval={0}", interval);
                Dictionary<DateTime, int?> logOnData = new Dictionary<DateTime, int?>();
                Dictionary<DateTime, int?> baselineData = new Dictionary<DateTime, int?>();
                Dictionary<DateTime, int?> numLogOns = new Dictionary<DateTime, int?>();
                foreach (LogonPerformanceTrendItem row in logOnTrends.TrendItems)
                {
                    DateTime rowDate = DateTimeHelper.ConvertEpochMillisecondsToDateTime(row.Date + localTimeOffset);
                    // Zero averages are left out of the duration series, while the count series
                    // below takes every row. Integer division truncates to whole seconds: 2,900 ms
                    // becomes 2.
                    if (row.AverageDurationInMS != 0)
                    {
                        logOnData.Add(rowDate, row.AverageDurationInMS / 1000);
                    }
                    // Only positive baselines are plotted.
                    if (row.BaselineDurationInMS > 0)
                    {
                        baselineData.Add(rowDate, row.BaselineDurationInMS / 1000);
                    }

                    // Dictionary.Add throws ArgumentException when two items map to the same local
                    // time, so trend dates must be distinct.
                    numLogOns.Add(rowDate, row.NumberOfLogons);
                }

                // no data present add default
                if (logOnData.Count == 0 && baselineData.Count == 0)
                {
                    // The placeholder sits at the first item's date, the same instant as
                    // startDate, so the chart keeps one in-range point and the Max below yields 0
                    // instead of null.
                    logOnData.Add(DateTimeHelper.ConvertEpochMillisecondsToDateTime(logOnTrends.TrendItems.First().Date + localTimeOffset), 0);
                }

                // A new chart is made for each PDF export and kept in the field, so Dispose can
                // release it.
                logOnChart = TrendsChartFactory.GetChart();
                logOnChart.CreateChart(1200, 225, 1, WebServiceStrings.TrendsLogOnChart_PopulateChart_Logon_Performance);
                string chartAreaName = WebServiceStrings.TrendsLogOnChart_PopulateChart_Logon;
                logOnChart.CreateChartArea(chartAreaName, WebServiceStrings.TrendsLogOnChart_PopulateChart_AvgLogonDuration,
                                           WebServiceStrings.TrendsLogOnChart_PopulateChart_Number_Of_Logons);

                logOnChart.AddLineSeries(chartAreaName, WebServiceStrings.TrendsLogOnChart_PopulateChart_Number_Of_Logons,
                                         ColorTranslator.FromHtml("#666"), numLogOns, startDate, endDate, true);

                logOnChart.AddColumnSeries(chartAreaName, WebServiceStrings.TrendsLogOnChart_PopulateChart_AvgLogonDuration,
                                           ColorTranslator.FromHtml("#217cc0"), logOnData, startDate, endDate, false);

                // Max over int? values skips nulls and returns null for an empty set, which
                // happens when only baseline data exists.
                int? avgServerLogonMax = logOnData.Values.Max();

                if (baselineTimeRange.HasValue)
                {
                    logOnChart.AddColumnSeries(chartAreaName, avgString, ColorTranslator.FromHtml("#66ccff"), baselineData, startDate, endDate, false);

                    // The duration axis must fit both column series: with an average maximum of 12
                    // and a baseline maximum of 15, the axis is sized for 15. Comparing against a
                    // null baseline maximum gives false, so the average maximum is kept.
                    avgServerLogonMax = !avgServerLogonMax.HasValue || avgServerLogonMax < baselineData.Values.Max()
                                            ? baselineData.Values.Max()
                                            : avgServerLogonMax;
                }

                int? loginsMax = numLogOns.Values.Max();

                // A missing maximum is passed on as a null double rather than as zero.
                logOnChart.SetYAxisDefault(chartAreaName, avgServerLogonMax.HasValue ? avgServerLogonMax.Value : (double?)null, true);
                logOnChart.SetYAxisDefault(chartAreaName, loginsMax.HasValue ? loginsMax.Value : (double?)null, false);
                logOnChart.SetFilterNames(chartAreaName, filters, startDate, endDate);

                result = logOnChart.GetGraphPdfStream();
            }
            // For exporting logon performance
            else if (format == ExportFormat.CSV)
            {
                // For CSV
                Log.TraceMsg("TrendsLogonChart:PopulateChart() Export as CSV...");

                //Use memory stream to return
                MemoryStream memoryStream = new MemoryStream();

                // Encoding.UTF8 writes a byte-order mark at the start of the stream. The writer is
                // flushed below instead of disposed, because disposing a StreamWriter also closes
                // the MemoryStream being returned.
                StreamWriter writer = new StreamWriter(memoryStream, Encoding.UTF8);

                writer.WriteLine(WebServiceStrings.TrendsLogOnChart_PopulateChart_Logon_Performance);
                writer.WriteLine(filters);
                writer.WriteLine(startDate.ToString() + " - " + endDate.ToString());
                if (!String.IsNullOrEmpty(avgString))
                {
                    // This header variant takes avgString as its format argument for the baseline
                    // column, and the row layout below must match whichever header is written.
                    writer.WriteLine(WebServiceStrings.TrendsLogOnChart_PopulateChart_CSV1, avgString);
                }
                else
                {
                    writer.WriteLine(WebServiceStrings.TrendsLogOnChart_PopulateChart_CSV);
                }

                foreach (LogonPerformanceTrendItem row in logOnTrends.TrendItems)
                {
                    DateTime rowDate = DateTimeHelper.ConvertEpochMillisecondsToDateTime(row.Date + localTimeOffset);
                    // With a label each row is date, average, baseline, count; without one it is
                    // date, average, count. Durations use the invariant culture, so the decimal
                    // separator is a period and does not clash with the commas, while the date
                    // follows the current culture. The values are already strings, so the 0.0
                    // format items leave them as they are: 2,500 ms is written as 2.5 and 2,000 ms
                    // as 2.
                    if (!String.IsNullOrEmpty(avgString))
                    {
                        writer.WriteLine("{0},{1:0.0},{2:0.0},{3}", rowDate.ToString(CultureInfo.CurrentCulture),
                            (row.AverageDurationInMS / 1000.0).ToString(CultureInfo.InvariantCulture),
                            (row.BaselineDurationInMS / 1000.0).ToString(CultureInfo.InvariantCulture),
                            row.NumberOfLogons);
                    }
                    else
                    {
                        writer.WriteLine("{0},{1:0.0},{2}", rowDate.ToString(CultureInfo.CurrentCulture),
                            (row.AverageDurationInMS / 1000.0).ToString(CultureInfo.InvariantCulture),
                            row.NumberOfLogons);
                    }
                }

                // Flush pushes the buffered text into memoryStream, which is returned with its
                // position at the end of the written data.
                writer.Flush();
                result = memoryStream;
            }   // end of csv
            else if (format == ExportFormat.Excel)
            {
                Log.TraceMsg("TrendsLogonChart:PopulateChart() Export as Excel interval={0}", interval);
                // The workbook is disposed when the block ends, after SaveAsMemoryStream has
                // produced the stream that is returned.
                using (IExcelFile excelFile = new ExcelFile())
                {
                    String name = WebServiceStrings.TrendsLogOnChart_PopulateChart_Logon_Performance;
                    uint logOnTrendWorkSheetID = excelFile.AddWorksheet(name);
                    string dateRange = startDate.ToString() + " - " + endDate.ToString();
                    string messageToWrite = string.Format(CultureInfo.CurrentCulture, WebServiceStrings.MSChartWrapper_SetFilterNames_TimePeriod, filters, dateRange);

                    // The time-period text can span several lines. Splitting on newlines with
                    // empty entries removed gives one worksheet row per line, and their count
                    // later sets how far down the chart is placed.
                    string[] filtersName = messageToWrite.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    excelFile.InsertDataInWorksheet(filtersName, logOnTrendWorkSheetID);
                    // The table rows follow the filter lines on the same worksheet.
                    DataTable logOnTrendTable = CreateTableFromTrends(logOnTrends, baselineTimeRange, avgString, localTimeOffset);
                    excelFile.InsertDataInWorksheet(logOnTrendTable, logOnTrendWorkSheetID);

                    InsertChartInToWorksheet(logOnTrends, baselineTimeRange, localTimeOffset, startDate, endDate,
                        avgString, logOnTrendTable, excelFile, logOnTrendWorkSheetID, filtersName);

                    result = excelFile.SaveAsMemoryStream();
                }
            }
            else
            {
                Log.TraceMsg("TrendsLogonChart:PopulateChart() Unknown format={0}", format);
                throw new ArgumentException("Unknown export format");
            }

            Log.TraceEntryExit("TrendsLogonChart:PopulateChart() exiting...");
            return result;
        }

        /// <summary>
        /// Sizes and places the Excel chart from the trend data, then adds an average-duration bar
        /// series, a logon-count line series and, when a range is set, a baseline bar series, all
        /// keyed by local time. The duration maximum feeds the primary axis and the logon-count
        /// maximum the secondary axis parameters.
        /// </summary>
        private static void InsertChartInToWorksheet(TrendData<LogonPerformanceTrendItem> logOnTrends, LogonPerformanceBaselineTimeRange? baselineTimeRange, long localTimeOffset, DateTime startDate, DateTime endDate,
            string avgString, DataTable logOnTrendTable, IExcelFile excelFile, uint sheetId, string[] filtersName)
        {
            // Milliseconds are rounded up to whole seconds before the comparison: a 2,300 ms peak
            // gives 3. The baseline maximum is taken even when no baseline series is drawn, so it
            // alone can raise the axis.
            int avgMaxY = (int)Math.Ceiling(logOnTrends.TrendItems.Max((t) => { return t.AverageDurationInMS; }) / 1000.0);
            int baseLineMaxY = (int)Math.Ceiling(logOnTrends.TrendItems.Max((t) => { return t.BaselineDurationInMS; }) / 1000.0);
            int numberOfLogonsMax = logOnTrends.TrendItems.Max((t) => { return t.NumberOfLogons; });

            var maxValueOfYAxis = avgMaxY > baseLineMaxY ? avgMaxY : baseLineMaxY;
            var maxValueOfSecondaryYAxis = numberOfLogonsMax;

            // ChartHelper adjusts the axis maximum first, and the tick unit is then derived from
            // that adjusted value, so the order of these two calls matters.
            maxValueOfYAxis = ChartHelper.GetYaxisMax(maxValueOfYAxis);
            var yAxisMajorUnit = ChartHelper.GetYaxisMajorUnit(maxValueOfYAxis);
            maxValueOfSecondaryYAxis = ChartHelper.GetYaxisMax(maxValueOfSecondaryYAxis);
            var xAxisInterval = ChartHelper.GetXaxisInterval(startDate, endDate);

            // The chart starts one column to the right of the table's last column.
            var left = logOnTrendTable.Columns.Count + 1;
            var top = filtersName.Count() + 4;     // 2 roles for chart data heading, 2 rows for empty and date range
            // Height and width grow with the tick count and the label count but never drop below
            // 16 and 26. With a maximum of 40 and a unit of 5 the ratio is 8, so height stays 16.
            // With 60 rows at an interval of 2 the ratio is 30, so width becomes 30.
            int height = maxValueOfYAxis / yAxisMajorUnit > 16 ? maxValueOfYAxis / yAxisMajorUnit :
                16;
            int width = logOnTrendTable.Rows.Count / xAxisInterval > 26 ? logOnTrendTable.Rows.Count / xAxisInterval :
                26;

            String chartName = WebServiceStrings.TrendsLogOnChart_PopulateChart_Logon_Performance;
            var chartId = excelFile.CreateChart(chartName, sheetId, left, top, height, width);
            var logons = GetAxisDataForLogons(logOnTrends, localTimeOffset);
            var avg = GetAxisDataForAvgDuration(logOnTrends, localTimeOffset);
            excelFile.AddBarChartSeries(chartId, WebServiceStrings.TrendsLogOnChart_PopulateChart_AvgLogonDuration, avg, 0, 0, ChartHelper.DarkBlue, true, false);
            excelFile.AddLineChartSeries(chartId, WebServiceStrings.TrendsLogOnChart_PopulateChart_Number_Of_Logons, logons, 1, 1, ChartHelper.Gray, false);

            // The baseline series is named by avgString and is added only when a range was given.
            if (baselineTimeRange.HasValue)
            {
                var baselineData = GetAxisDataForBaseLine(logOnTrends, localTimeOffset);
                excelFile.AddBarChartSeries(chartId, avgString, baselineData, 2, 2, ChartHelper.SkyBlue, true, false);
            }

            // The secondary tick unit comes from the already rounded logon-count maximum.
            var secondaryYAxisMajorUnit = ChartHelper.GetYaxisMajorUnit(maxValueOfSecondaryYAxis);
            var xAxisTitle="";
            var y_axisTitle = WebServiceStrings.TrendsLogOnChart_PopulateChart_AvgLogonDurationInSec;
            var y_axis2Title = WebServiceStrings.TrendsLogOnChart_PopulateChart_Number_Of_Logons;
            // Both axes start at zero, and the x axis has no title.
            var yAxisMin = 0;
            var yAxis2Min = 0;
            
            excelFile.SetChartAxis(chartId, maxValueOfYAxis, yAxisMin, yAxisMajorUnit, xAxisInterval,
                maxValueOfSecondaryYAxis, yAxis2Min, secondaryYAxisMajorUnit,startDate,endDate,true,xAxisTitle,y_axisTitle,y_axis2Title); 
        }

        /// <summary>
        /// Builds the logon-count points, keyed by local DateTime and valued as invariant-culture
        /// text. Duplicate dates throw on Add.
        /// </summary>
        private static Dictionary<object, string> GetAxisDataForLogons(TrendData<LogonPerformanceTrendItem> logOnTrends, long localTimeOffset)
        {
            Dictionary<object, string> ChartPoints = new Dictionary<object, string>();
            foreach (LogonPerformanceTrendItem row in logOnTrends.TrendItems)
            {
                var x = DateTimeHelper.ConvertEpochMillisecondsToDateTime(row.Date + localTimeOffset);
                ChartPoints.Add(x, row.NumberOfLogons.ToString(CultureInfo.InvariantCulture));
            }
            return ChartPoints;
        }

        /// <summary>
        /// Baseline values are rounded up to whole seconds, so 1,001 ms becomes 2 and 0 stays 0.
        /// Unlike in the PDF branch, zero baselines are kept as points.
        /// </summary>
        private static Dictionary<object, string> GetAxisDataForBaseLine(TrendData<LogonPerformanceTrendItem> logOnTrends, long localTimeOffset)
        {
            Dictionary<object, string> ChartPoints = new Dictionary<object, string>();
            foreach (LogonPerformanceTrendItem row in logOnTrends.TrendItems)
            {
                var x = DateTimeHelper.ConvertEpochMillisecondsToDateTime(row.Date + localTimeOffset);
                ChartPoints.Add(x, ((int)Math.Ceiling(row.BaselineDurationInMS / 1000.0)).ToString(CultureInfo.InvariantCulture));
            }
            return ChartPoints;
        }

        /// <summary>
        /// Averages are rounded up the same way as the axis maximum in InsertChartInToWorksheet, so
        /// no bar is taller than that maximum before ChartHelper adjusts it.
        /// </summary>
        private static Dictionary<object, string> GetAxisDataForAvgDuration(TrendData<LogonPerformanceTrendItem> logOnTrends, long localTimeOffset)
        {
            Dictionary<object, string> ChartPoints = new Dictionary<object, string>();
            foreach (LogonPerformanceTrendItem row in logOnTrends.TrendItems)
            {
                var x = DateTimeHelper.ConvertEpochMillisecondsToDateTime(row.Date + localTimeOffset);
                ChartPoints.Add(x, ((int)Math.Ceiling(row.AverageDurationInMS / 1000.0)).ToString(CultureInfo.InvariantCulture));
            }
            return ChartPoints;
        }

        /// <summary>
        /// Builds the worksheet table with the date and average as text and the logon count as int,
        /// plus a baseline column named avgString only when a range is set. Durations are unrounded
        /// seconds in the invariant culture, so 2,345 ms gives 2.345. The baseline column comes
        /// last here, whereas in the CSV it comes before the count.
        /// </summary>
        private static DataTable CreateTableFromTrends(TrendData<LogonPerformanceTrendItem> logOnTrends, LogonPerformanceBaselineTimeRange? baselineTimeRange, string avgString, long localTimeOffset)
        {
            DataTable logOnTrendTable = new DataTable();
            logOnTrendTable.TableName = WebServiceStrings.TrendsLogOnChart_PopulateChart_Logon_Performance;
            logOnTrendTable.Columns.Add(WebServiceStrings.XDConsoleDao_Export_Date, typeof(string));
            logOnTrendTable.Columns.Add(WebServiceStrings.TrendsLogOnChart_PopulateChart_AvgLogonDuration, typeof(string));
            logOnTrendTable.Columns.Add(WebServiceStrings.TrendsLogOnChart_PopulateChart_Number_Of_Logons, typeof(int));

            if (baselineTimeRange.HasValue)
            {
                logOnTrendTable.Columns.Add(avgString, typeof(string));
            }


            foreach (LogonPerformanceTrendItem row in logOnTrends.TrendItems)
            {
                var x = DateTimeHelper.ConvertEpochMillisecondsToDateTime(row.Date + localTimeOffset);
                if (baselineTimeRange.HasValue)
                {
                    // The order of the values must match the order of the columns added above,
                    // with the baseline last.
                    logOnTrendTable.Rows.Add(x.ToString(), (row.AverageDurationInMS / 1000.0).ToString(CultureInfo.InvariantCulture), row.NumberOfLogons,
                        (row.BaselineDurationInMS / 1000.0).ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    logOnTrendTable.Rows.Add(x.ToString(), (row.AverageDurationInMS / 1000.0).ToString(CultureInfo.InvariantCulture), row.NumberOfLogons);
                }
            }
            return logOnTrendTable;
        }
        #endregion        

        /// <summary>
        /// Runs the shared cleanup and tells the garbage collector that no finalizer call is
        /// needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the chart reference is cleared. Nothing else is released, and repeat calls just set
        /// it to null again, including when no PDF was ever built.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                logOnChart = null;
            }
        }
    }
}
