/*
 * Tests TrendsSessionChart's PopulateChart output for the session trend. It covers CSV of the
 * chart series, CSV of the session table, nothing for None, and a spreadsheet workbook with both
 * tables and a line chart. Export builds three hourly trend points and one session and calls
 * PopulateChart through Internals.CallOn. The thread culture is set to en-US for each test and
 * restored in Dispose, so date and number text stays stable. Written times appear one hour later
 * than their UTC values.
 */
namespace Obrotro.Dmc.Tests.Trends
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using DocumentFormat.OpenXml.Drawing.Charts;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;
    using Obrotro.Dmc.WebService;
    using Xunit;
    using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;

    /// <summary>
    /// The session trend written as CSV (chart and table) and as an Excel workbook, in the
    /// operator's time zone (UTC+1 here).
    /// </summary>
    public class TrendExportTests : IDisposable
    {
        /// <summary>
        /// Ten is 10:00 UTC in epoch milliseconds and Hour is one hour in milliseconds, so the
        /// trend points fall at 10:00, 11:00 and 12:00 UTC.
        /// </summary>
        private static readonly long Ten = DateTimeHelper.ConvertToEpochMilliseconds(new DateTime(2026, 3, 5, 10, 0, 0, DateTimeKind.Utc)).Value;
        private const long Hour = 3600 * 1000;
        /// <summary>
        /// xUnit creates a new instance for each test, so each test saves and restores its own
        /// culture.
        /// </summary>
        private readonly CultureInfo previous = Thread.CurrentThread.CurrentCulture;

        public TrendExportTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = previous;
        }

        private static MemoryStream Export(ExportFormat format, ExportTrendsCsvDataType csv, string deliveryGroup = "DG")
        {
            var trend = new TrendData<SessionsTrendItem>
            {
                TrendItems = new List<SessionsTrendItem>
                {
                    new SessionsTrendItem { Date = Ten, NumberOfConnectedSessions = 2, NumberOfDisconnectedSessions = 1, NumberOfConcurrentSessions = 3 },
                    new SessionsTrendItem { Date = Ten + Hour, NumberOfConnectedSessions = 4, NumberOfDisconnectedSessions = 0, NumberOfConcurrentSessions = 4 },
                    new SessionsTrendItem { Date = Ten + 2 * Hour, NumberOfConnectedSessions = 1, NumberOfDisconnectedSessions = 2, NumberOfConcurrentSessions = 3 },
                },
            };
            var sessions = new Collection<HistoricalSessionData>
            {
                new HistoricalSessionData { AssociatedUserName = "ann", MachineName = "vda1", DeliveryGroupName = deliveryGroup, SessionStartTime = Ten, SessionEndTime = Ten + 62 * 60 * 1000 },
            };
            using (var chart = new TrendsSessionChart())
            {
                return Internals.CallOn<MemoryStream>(chart, "PopulateChart", trend, sessions, format, Ten + 3 * Hour, 60, "Delivery group: DG", 60, csv, new CultureInfo("en-US"));
            }
        }

        private static string[] Lines(MemoryStream stream)
        {
            // ToArray copies the bytes into a fresh stream, so reading starts at zero wherever the
            // writer left the position. Empty lines are dropped after splitting on the platform's
            // line break.
            return new StreamReader(new MemoryStream(stream.ToArray())).ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void CsvWritesTheChartSeriesOrTheSessionTableInLocalTime()
        {
            var chart = Lines(Export(ExportFormat.CSV, ExportTrendsCsvDataType.Chart));
            // There are two heading lines followed by one line for each of the three trend points.
            Assert.Equal(5, chart.Length);
            // The columns are the time, connected, disconnected and concurrent counts, with 10:00
            // UTC shown as 11:00 AM.
            Assert.Equal(new[] { "3/5/2026 11:00:00 AM,2,1,3", "3/5/2026 12:00:00 PM,4,0,4", "3/5/2026 1:00:00 PM,1,2,3" }, chart.Skip(2));

            var table = Lines(Export(ExportFormat.CSV, ExportTrendsCsvDataType.Table));
            Assert.Equal("Delivery group: DG", table[1]);
            // The range ends at Ten plus three hours, 13:00 UTC, shown as 2:00 PM.
            Assert.Equal("3/5/2026 11:00:00 AM - 3/5/2026 2:00:00 PM", table[2]);
            // The 62-minute duration is written as hours and minutes without padding, giving
            // "1:2".
            Assert.Equal("ann,vda1,DG,3/5/2026 11:00:00 AM,3/5/2026 12:02:00 PM,1:2", table.Last());
            // A delivery group name with a comma is quoted so that the row keeps its six columns.
            Assert.Equal("ann,vda1,\"Sales, EMEA\",3/5/2026 11:00:00 AM,3/5/2026 12:02:00 PM,1:2", Lines(Export(ExportFormat.CSV, ExportTrendsCsvDataType.Table, "Sales, EMEA")).Last());

            Assert.Empty(Lines(Export(ExportFormat.CSV, ExportTrendsCsvDataType.None)));
        }

        [Fact]
        public void ExcelWorkbookHoldsFiltersBothTablesAndALineChartOfTheThreeSeries()
        {
            // The workbook is read back read-only from a copy of the exported bytes.
            using (var document = SpreadsheetDocument.Open(new MemoryStream(Export(ExportFormat.Excel, ExportTrendsCsvDataType.None).ToArray()), false))
            {
                var workbook = document.WorkbookPart;
                var sheet = Assert.Single(workbook.Workbook.Descendants<Sheet>());
                var worksheetPart = (WorksheetPart)workbook.GetPartById(sheet.Id);
                var rows = worksheetPart.Worksheet.GetFirstChild<SheetData>().Elements<Row>()
                    .ToDictionary(r => r.RowIndex.Value, r => r.Elements<Cell>().Select(c => c.InnerText).ToArray());

                Assert.Contains("Delivery group: DG", rows[1][0]);
                var trendRow = rows.Values.Single(r => r[0] == "3/5/2026 11:00:00 AM");
                // In the workbook the counts come as concurrent, connected, disconnected (3, 2,
                // 1), an order that differs from the CSV chart lines.
                Assert.Equal(new[] { "3", "2", "1" }, trendRow.Skip(1));
                Assert.Equal(new[] { "ann", "vda1", "DG", "3/5/2026 11:00:00 AM", "3/5/2026 12:02:00 PM", "1:2" }, rows.Values.Last());

                var drawings = worksheetPart.DrawingsPart;
                // The worksheet's Drawing element must carry the relationship id of its drawings
                // part, or the chart is not linked to the sheet.
                Assert.Equal(worksheetPart.GetIdOfPart(drawings), worksheetPart.Worksheet.GetFirstChild<Drawing>().Id.Value);
                var anchor = Assert.Single(drawings.WorksheetDrawing.Elements<Xdr.TwoCellAnchor>());
                var chartPart = (ChartPart)drawings.GetPartById(anchor.Descendants<ChartReference>().Single().Id);
                // The chart has one line series for each of the connected, disconnected and
                // concurrent counts.
                Assert.Equal(3, chartPart.ChartSpace.Descendants<LineChartSeries>().Count());
            }
        }
    }
}
