/*
 * Builds the XML tree of an Office Open XML spreadsheet chart in memory and hands it to a
 * ChartPart from the Open XML SDK. The ExcelChart instance holds the root Chart plus up to two
 * line charts and two bar charts: a primary pair that uses axis ids 1 and 2, and a secondary pair
 * that uses ids 3 and 4. Calls must come in order. CreateChart comes first, then AddLineSeries or
 * AddBarSeries for each series, then SetChartAxis to build the axes and append the plot area, and
 * last CreateChartPart. Series data comes from a dictionary of category keys to value strings.
 * DateTime keys become either numeric date points or formatted text labels, depending on
 * ChartHelper.IsYearRange.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Compression;
using System.Linq;
using System.Web;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using Alignment = DocumentFormat.OpenXml.Spreadsheet.Alignment;
using BackgroundColor = DocumentFormat.OpenXml.Spreadsheet.BackgroundColor;
using BarDirectionValues = DocumentFormat.OpenXml.Drawing.Charts.BarDirectionValues;
using BarGrouping = DocumentFormat.OpenXml.Drawing.Charts.BarGrouping;
using BarGroupingValues = DocumentFormat.OpenXml.Drawing.Charts.BarGroupingValues;
using BaseTimeUnit = DocumentFormat.OpenXml.Drawing.Charts.BaseTimeUnit;
using Border = DocumentFormat.OpenXml.Spreadsheet.Border;
using Borders = DocumentFormat.OpenXml.Spreadsheet.Borders;
using CategoryAxis = DocumentFormat.OpenXml.Drawing.Charts.CategoryAxis;
using CategoryAxisData = DocumentFormat.OpenXml.Drawing.Charts.CategoryAxisData;
using CellValues = DocumentFormat.OpenXml.Spreadsheet.CellValues;
using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;
using CrossBetweenValues = DocumentFormat.OpenXml.Drawing.Charts.CrossBetweenValues;
using Crosses = DocumentFormat.OpenXml.Drawing.Charts.Crosses;
using Fonts = DocumentFormat.OpenXml.Spreadsheet.Fonts;
using GroupingValues = DocumentFormat.OpenXml.Drawing.Charts.GroupingValues;
using LabelAlignmentValues = DocumentFormat.OpenXml.Drawing.Charts.LabelAlignmentValues;
using Outline = DocumentFormat.OpenXml.Drawing.Outline;
using PatternFill = DocumentFormat.OpenXml.Spreadsheet.PatternFill;
using PatternValues = DocumentFormat.OpenXml.Spreadsheet.PatternValues;
using SolidFill = DocumentFormat.OpenXml.Drawing.SolidFill;
using Text = DocumentFormat.OpenXml.Drawing.Text;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Holds chart state between calls, so one instance describes exactly one chart and must not be
    /// shared between charts.
    /// </summary>
    class ExcelChart
    {
        /// <summary>
        /// Root chart element; every Set* and CreateChartPart call appends to it, so anything
        /// called before CreateChart throws a NullReferenceException.
        /// </summary>
        Chart chart;
        /// <summary>
        /// Each of these four stays null until the first series of that kind and side is added;
        /// SetChartAxis and SetPlotArea use null to mean "no such chart".
        /// </summary>
        private ExcelLineChart primaryLineChart;
        private ExcelLineChart secondaryLineChart;
        private ExcelBarChart primaryBarChart;
        private ExcelBarChart secondaryBarChart;

        #region 'Chart Creation' 
        /// <summary>
        /// Starts a fresh chart and appends, in this order, the title, the legend and the
        /// plot-visible-only flag; the plot area is appended later by SetChartAxis, so it ends up
        /// after these three.
        /// </summary>
        internal void CreateChart(string chartTitle)
        {
            chart = new Chart();
            SetTitle(chartTitle);
            SetLegend();
            SetVisibility();
        }

        /// <summary>
        /// Wraps the finished chart in a new ChartSpace, adds print settings after it, and assigns
        /// the result to the part; call this only after SetChartAxis, or the chart has no plot
        /// area.
        /// </summary>
        internal void CreateChartPart(ChartPart chartpart)
        { 
            ChartSpace chartSpace = new ChartSpace();
            chartSpace.Append(chart);
            SetPrintSettings(chartSpace);
            chartpart.ChartSpace = chartSpace;
        }
        #endregion

        #region 'Printing'

        /// <summary>
        /// Page margins here are in inches, as in the chart printSettings schema; the page setup
        /// and header/footer elements are left empty, so they carry no custom settings.
        /// </summary>
        private static void SetPrintSettings(ChartSpace chartSpace)
        {
            var headerFooters = new HeaderFooter();
            var pageMargins = new PageMargins() {Left = 0.7, Right = 0.7, Top = 0.75, Bottom = 0.75, Header = 0.3, Footer = 0.3};
            var printpageSetup = new PageSetup();
            var printSettings = new PrintSettings();

            printSettings.Append(printpageSetup);
            printSettings.Append(headerFooters);
            printSettings.Append(pageMargins);
            chartSpace.Append(printSettings);
        }
        #endregion

        #region 'Legend'

        /// <summary>
        /// Places the legend to the right of the plot, and Overlay false keeps it from being drawn
        /// on top of the plot area.
        /// </summary>
        private void SetLegend()
        {
            var legendPostion = new LegendPosition() {Val = LegendPositionValues.Right};
            var legendLayout = new Layout();
            var overlap = new Overlay() { Val = false };
            var legend = new Legend();
            legend.Append(legendPostion);
            legend.Append(legendLayout);
            legend.Append(overlap);
            chart.Append(legend);
        }
        #endregion

        #region 'Chart Hide Value For The Null Data'
        /// <summary>
        /// With PlotVisibleOnly false, Excel also plots data that sits in hidden rows or columns,
        /// instead of dropping it.
        /// </summary>
        private void SetVisibility()
        {
            var plotVisibleOnly = new PlotVisibleOnly() { Val = false };
            chart.Append(plotVisibleOnly);
        }
        #endregion

        #region 'Chart Title'
        /// <summary>
        /// Builds the title as rich text: a run holding the plain title string inside a paragraph,
        /// with empty body properties and list style. Overlay false reserves space for the title
        /// instead of drawing it over the plot.
        /// </summary>
        private void SetTitle(string title)
        {
            var runprop = new RunProperties();
            var titleText = new Text() { Text = title };
            var run = new Run();
            run.Append(runprop);
            run.Append(titleText);
            var paragraph = new Paragraph();
            paragraph.Append(run);
            var tbProp = new BodyProperties();
            var lstStyle = new ListStyle();
            var richText = new RichText();
            richText.Append(tbProp);
            richText.Append(lstStyle);
            richText.Append(paragraph);
            var chartText = new ChartText();
            chartText.Append(richText);
            var chartTitle = new Title();
            var layout = new Layout();
            var overlay = new Overlay() { Val = false };
            chartTitle.Append(chartText);
            chartTitle.Append(layout);
            chartTitle.Append(overlay);
           chart.Append(chartTitle);
        }
        #endregion

        #region 'Chart Plot'
        /// <summary>
        /// Assembles the plot area for category (text) x-axes. Bar charts go in before line charts.
        /// Each axis pair is appended once: with the bar chart if there is one, otherwise with the
        /// line chart. For example, a primary bar plus a primary line chart gives barChart,
        /// categoryAxis1, valueAxis1, lineChart, so the line chart reuses axes 1 and 2. A chart
        /// whose axes are null is left out entirely.
        /// </summary>
        private void SetPlotArea(CategoryAxis categoryAxis1, ValueAxis valueAxis1, CategoryAxis categoryAxis2, ValueAxis valueAxis2)
        {
            var plotArea = new PlotArea();
            if (primaryBarChart != null && categoryAxis1 != null && valueAxis1 != null)
            {
                plotArea.Append(primaryBarChart.barChart);
                plotArea.Append(categoryAxis1);
                plotArea.Append(valueAxis1);
            }

            if (secondaryBarChart != null && categoryAxis2 != null && valueAxis2 != null)
            {
                plotArea.Append(secondaryBarChart.barChart);
                plotArea.Append(categoryAxis2);
                plotArea.Append(valueAxis2);
            }

            if (primaryLineChart != null && categoryAxis1 != null && valueAxis1 != null)
            {
                plotArea.Append(primaryLineChart.lineChart);
                if (primaryBarChart == null)
                {
                    plotArea.Append(categoryAxis1);
                    plotArea.Append(valueAxis1);
                }
            }

            if (secondaryLineChart != null && categoryAxis2 != null && valueAxis2 != null)
            {
                plotArea.Append(secondaryLineChart.lineChart);
                if (secondaryBarChart == null)
                {
                    plotArea.Append(categoryAxis2);
                    plotArea.Append(valueAxis2);
                }
            }

            chart.Append(plotArea);
        }

        /// <summary>
        /// Same layout as the category-axis overload, with date axes as the x-axes; SetChartAxis
        /// chooses this overload whenever either date axis was built.
        /// </summary>
        private void SetPlotArea(DateAxis dateAxis1, ValueAxis valueAxis1, DateAxis dateAxis2, ValueAxis valueAxis2)
        {
            var plotArea = new PlotArea();
            if (primaryBarChart != null && dateAxis1 != null && valueAxis1 != null)
            {
                plotArea.Append(primaryBarChart.barChart);
                plotArea.Append(dateAxis1);
                plotArea.Append(valueAxis1);
            }

            if (secondaryBarChart != null && dateAxis2 != null && valueAxis2 != null)
            {
                plotArea.Append(secondaryBarChart.barChart);
                plotArea.Append(dateAxis2);
                plotArea.Append(valueAxis2);
            }

            if (primaryLineChart != null && dateAxis1 != null && valueAxis1 != null)
            {
                plotArea.Append(primaryLineChart.lineChart);
                if (primaryBarChart == null)
                {
                    plotArea.Append(dateAxis1);
                    plotArea.Append(valueAxis1);
                }
            }

            if (secondaryLineChart != null && dateAxis2 != null && valueAxis2 != null)
            {
                plotArea.Append(secondaryLineChart.lineChart);
                if (secondaryBarChart == null)
                {
                    plotArea.Append(dateAxis2);
                    plotArea.Append(valueAxis2);
                }
            }

            chart.Append(plotArea);
        }
        #endregion

        #region 'Chart Series'

        /// <summary>
        /// Creates the primary line chart with axis ids 1 and 2, or the secondary one with 3 and 4.
        /// The ids stored in xAxisId and yAxisId must match the AxisId elements appended here,
        /// because SetChartAxis builds axes from the stored ids. Calling it again replaces the
        /// earlier chart and drops its series.
        /// </summary>
        internal void CreateLineChart(bool isPrimary)
        {
            if (isPrimary)
            {
                // This chart-level Smooth is false, while AddLineSeries sets Smooth true on each
                // series.
                var smooth = new Smooth() { Val = false };
                var axisId1 = new AxisId() { Val = 1U };
                var axisId2 = new AxisId() { Val = 2U };
                var grouping = new Grouping() { Val = GroupingValues.Standard };
                var varyColors = new VaryColors() { Val = false };

                primaryLineChart = new ExcelLineChart();
                primaryLineChart.xAxisId = 1;
                primaryLineChart.yAxisId = 2;
                primaryLineChart.lineChart = new LineChart();
                primaryLineChart.lineChart.Append(grouping);
                primaryLineChart.lineChart.Append(varyColors);
                primaryLineChart.lineChart.Append(smooth);
                primaryLineChart.lineChart.Append(axisId1);
                primaryLineChart.lineChart.Append(axisId2);
            }
            else
            {
                var smooth2 = new Smooth() { Val = false };
                var axisId1 = new AxisId() { Val = 3U };
                var axisId2 = new AxisId() { Val = 4U };
                var grouping = new Grouping() { Val = GroupingValues.Standard };
                var varyColors = new VaryColors() { Val = false };

                secondaryLineChart = new ExcelLineChart();
                secondaryLineChart.xAxisId = 3;
                secondaryLineChart.yAxisId = 4;
                secondaryLineChart.lineChart = new LineChart();
                secondaryLineChart.lineChart.Append(grouping);
                secondaryLineChart.lineChart.Append(varyColors);
                secondaryLineChart.lineChart.Append(smooth2);
                secondaryLineChart.lineChart.Append(axisId1);
                secondaryLineChart.lineChart.Append(axisId2);
            }
        }

        /// <summary>
        /// Creates a clustered column chart, so bars are vertical and the series in one category
        /// sit side by side. It uses axis ids 1 and 2 for the primary side and 3 and 4 for the
        /// secondary. Calling it again replaces the stored chart.
        /// </summary>
        internal void CreateBarChart(bool isPrimary)
        {
            // These elements are created once and used by whichever branch runs, so each is
            // attached to only one bar chart.
            var barDir = new BarDirection() {Val = DocumentFormat.OpenXml.Drawing.Charts.BarDirectionValues.Column};
            var barGrp = new BarGrouping() { Val = BarGroupingValues.Clustered };
            var varyColors = new VaryColors() { Val = false };


            var smooth = new Smooth() { Val = false };
            if (isPrimary)
            {
                var axisId1 = new AxisId() { Val = 1U };
                var axisId2 = new AxisId() { Val = 2U };
                primaryBarChart = new ExcelBarChart();
                primaryBarChart.xAxisId = 1;
                primaryBarChart.yAxisId = 2;
                primaryBarChart.barChart = new BarChart();
                primaryBarChart.barChart.Append(barGrp);
                primaryBarChart.barChart.Append(varyColors);
                primaryBarChart.barChart.Append(barDir);
                primaryBarChart.barChart.Append(smooth);
                primaryBarChart.barChart.Append(axisId1);
                primaryBarChart.barChart.Append(axisId2);
            }
            else
            {
                var axisId1 = new AxisId() { Val = 3U };
                var axisId2 = new AxisId() { Val = 4U };

                secondaryBarChart = new ExcelBarChart();
                secondaryBarChart.xAxisId = 3;
                secondaryBarChart.yAxisId = 4;
                secondaryBarChart.barChart = new BarChart();
                secondaryBarChart.barChart.Append(barGrp);
                secondaryBarChart.barChart.Append(varyColors);
                secondaryBarChart.barChart.Append(barDir);
                secondaryBarChart.barChart.Append(smooth);
                secondaryBarChart.barChart.Append(axisId1);
                secondaryBarChart.barChart.Append(axisId2);
            }
        }

        /// <summary>
        /// Adds one line series, creating the matching line chart on its first use. index and order
        /// are written unchanged into the series, so callers must keep them distinct across the
        /// whole chart. The series title goes in as literal text. A null seriesTitle throws here,
        /// and axisData must be non-empty (see SetAxisData).
        /// </summary>
        internal void AddLineSeries(string seriesTitle, uint index, uint order, string color, Dictionary<object, string> axisData,bool isPrimary)
        {
            if (isPrimary)
            {
                if (primaryLineChart == null)
                {
                    CreateLineChart(isPrimary);
                }
            }
            else
            {
                if (secondaryLineChart == null)
                {
                    CreateLineChart(isPrimary);
                }
            }

            var lineChartSeries = new LineChartSeries();

            var index1 = new Index() { Val = index };

            //series order
            var order1 = new Order() { Val = order };

            var numericValue1 = new NumericValue();
            // Calling ToString with a culture on a string returns the same string; the title is
            // stored as the literal series name, not a cell reference.
            numericValue1.Text = seriesTitle.ToString(CultureInfo.CurrentCulture);
            var seriesText1 = new SeriesText();
            seriesText1.Append(numericValue1);

            var chartShapeProperties = SetColorToLineSeries(color);

            // The marker style is set to Picture, and no picture is supplied with it.
            var symbol = new Symbol() { Val = MarkerStyleValues.Picture };
            var marker = new Marker();
            marker.Append(symbol);

            //axis data
            CategoryAxisData axisData1;
            Values values1;
            SetAxisData(axisData, out axisData1, out values1);

            var smooth = new Smooth() { Val = true };

            lineChartSeries.Append(index1);
            lineChartSeries.Append(order1);
            lineChartSeries.Append(seriesText1);
            lineChartSeries.Append(marker);
            // Category labels and values are embedded as literals, so the chart carries its own
            // data and is not linked to worksheet cells.
            lineChartSeries.Append(axisData1);
            lineChartSeries.Append(values1);
            lineChartSeries.Append(smooth);
            lineChartSeries.Append(chartShapeProperties);
            // The chart exists at this point, since the check at the top created it if it was
            // missing.
            if (isPrimary)
            {
                primaryLineChart.lineChart.Append(lineChartSeries);
            }
            else
            {
                secondaryLineChart.lineChart.Append(lineChartSeries);
            }
        }

        /// <summary>
        /// Puts the color on the line outline, because a line series is drawn by its outline and
        /// not by a fill. The color is written as an srgbClr hex value, so it must be six hex
        /// digits with no leading '#'.
        /// </summary>
        private static ChartShapeProperties SetColorToLineSeries(string color)
        {
            //Series Color
            var chartSeriesColor = new SolidFill();
            var rgbColorModelhexLine = new RgbColorModelHex() { Val = color };
            chartSeriesColor.Append(rgbColorModelhexLine);

            var seriesLine = new Outline();
            seriesLine.Append(chartSeriesColor);

            var chartShapeProperties = new ChartShapeProperties();
            chartShapeProperties.Append(seriesLine);

            return chartShapeProperties;
        }

        /// <summary>
        /// Adds one bar series, creating the matching bar chart on its first use. isNewChart is
        /// true only for the first series of that chart. That is the only time the shared data
        /// labels and gap width are appended, so the isValueShownOnBar setting of later series is
        /// ignored. Those later series are appended after the labels and gap width.
        /// </summary>
        internal void AddBarSeries(string seriesTitle, uint index, uint order, string color, Dictionary<object, string> axisData, bool isPrimary, bool isValueShownOnBar)
        {
            var isNewChart = true;
            if (isPrimary)
            {
                if (primaryBarChart == null)
                {
                    CreateBarChart(isPrimary);
                }
                else
                {
                    isNewChart = false;
                }
            }
            else
            {
                if (secondaryBarChart == null)
                {
                    CreateBarChart(isPrimary);
                }
                else
                {
                    isNewChart = false;
                }
            }

            var barChartSeries = new BarChartSeries();

            var index1 = new Index() { Val = index };

            //series order
            var order1 = new Order() { Val = order };
            var invertIfNegative1 = new InvertIfNegative() { Val = false };

            var numericValue1 = new NumericValue();
            numericValue1.Text = seriesTitle.ToString(CultureInfo.CurrentCulture);
            var seriesText1 = new SeriesText();
            seriesText1.Append(numericValue1);

            //Series Color
            var chartSeriesColor = new SolidFill();
            var rgbColorModelhex = new RgbColorModelHex() { Val = color };
            chartSeriesColor.Append(rgbColorModelhex);

            // The width is in EMUs, 12700 per point, so 101600 is an 8 pt outline in the series
            // color. The miter limit 800000 means 800% in thousandths of a percent.
            var seriesLine = new Outline() { Width = 101600, CapType = LineCapValues.Square, CompoundLineType = CompoundLineValues.Single };
            var miter = new Miter() { Limit = 800000 };
            seriesLine.Append(chartSeriesColor);
            seriesLine.Append(miter);

            var chartShapeProperties = new ChartShapeProperties();
            chartShapeProperties.Append(seriesLine);

            //axis data
            CategoryAxisData axisData1;
            Values values1;
            SetAxisData(axisData, out axisData1, out values1);

            barChartSeries.Append(index1);
            barChartSeries.Append(order1);
            barChartSeries.Append(invertIfNegative1);
            barChartSeries.Append(seriesText1);
            barChartSeries.Append(axisData1);
            barChartSeries.Append(values1);
            barChartSeries.Append(chartShapeProperties);

            // The labels show only the value, and only when isValueShownOnBar is true; every other
            // label part is turned off.
            var dataLabels = new DataLabels();


            var showLegendKey1 = new ShowLegendKey() { Val = false };
            var showValue1 = new ShowValue() { Val = isValueShownOnBar };
            var showCategoryName1 = new ShowCategoryName() { Val = false };
            var showSeriesName1 = new ShowSeriesName() { Val = false };
            var showPercent1 = new ShowPercent() { Val = false };
            var showBubbleSize1 = new ShowBubbleSize() { Val = false };

            dataLabels.Append(showLegendKey1);
            dataLabels.Append(showValue1);
            dataLabels.Append(showCategoryName1);
            dataLabels.Append(showSeriesName1);
            dataLabels.Append(showPercent1);
            dataLabels.Append(showBubbleSize1);

            // The gap between clusters is a percentage of bar width; 500 is the largest the schema
            // allows, so bars come out narrow with wide gaps.
            var gapWidth = new GapWidth() { Val = (UInt16Value)500U };

            if (isPrimary)
            {
                primaryBarChart.barChart.Append(barChartSeries);

                if (isNewChart)
                {
                    primaryBarChart.barChart.Append(dataLabels);
                    primaryBarChart.barChart.Append(gapWidth);
                }
            }
            else
            {
                secondaryBarChart.barChart.Append(barChartSeries);
                if (isNewChart)
                {
                    secondaryBarChart.barChart.Append(dataLabels);
                    secondaryBarChart.barChart.Append(gapWidth);
                }
            }

        }

        /// <summary>
        /// Builds the axes for whatever charts exist and then appends the plot area, so call it
        /// once, after all series are added. The primary ids come from the line chart if there is
        /// one, otherwise the bar chart. The secondary side does the reverse, but both kinds share
        /// the same ids on a side. When no primary chart exists, categoryAxis and valueAxis stay
        /// empty, and SetPlotArea leaves them out because the primary charts are null.
        /// </summary>
        internal void SetChartAxis(int primaryAxisMaxValue, int primaryAxisMinValue, int primaryYaxisMajorUnit, DateTime? startDate, DateTime? endDate, int XaxisInterval, int secondaryAxisMaxValue, int secondaryAxisMinValue, int secondaryYaxisMajorUnit, bool isSecondary, string xAxisTitleName, string primaryYaxisTitleName, string secondaryYaxisTitleName)
        {
            var Xaxis = 0;
            var Yaxis = 0;
            if (primaryLineChart != null)
            {
                Xaxis = primaryLineChart.xAxisId;
                Yaxis = primaryLineChart.yAxisId;
            }
            else if (primaryBarChart != null)
            {
                Xaxis = primaryBarChart.xAxisId;
                Yaxis = primaryBarChart.yAxisId;
            }

            var categoryAxis = new CategoryAxis();
            DateAxis dateAxis = null;
            var valueAxis = new ValueAxis();
            // isSecondary is passed into the primary axis too: when it is true, the primary x-axis
            // gets Delete true and is hidden, so only the secondary x-axis shows.
            if (primaryLineChart != null || primaryBarChart != null)
                SetAxis(primaryAxisMaxValue, primaryAxisMinValue, primaryYaxisMajorUnit, startDate, endDate, XaxisInterval, isSecondary, xAxisTitleName, primaryYaxisTitleName, categoryAxis, ref dateAxis, valueAxis, Xaxis, Yaxis);

            CategoryAxis categoryAxis2 = null;
            ValueAxis valueAxis2 = null;
            DateAxis dateAxis2 = null;
            
            if (isSecondary)
            {
                if (secondaryBarChart != null)
                {
                    Xaxis = secondaryBarChart.xAxisId;
                    Yaxis = secondaryBarChart.yAxisId;
                }
                else if (secondaryLineChart != null)
                {
                    Xaxis = secondaryLineChart.xAxisId;
                    Yaxis = secondaryLineChart.yAxisId;
                }

                if (secondaryBarChart != null || secondaryLineChart != null)
                {
                    // Inside this branch !isSecondary is always false, so the secondary x-axis is
                    // built with Delete false and stays visible.
                    SetAxisForSecondaryChart(secondaryYaxisMajorUnit, XaxisInterval, out categoryAxis2, out valueAxis2, out dateAxis2, Xaxis, Yaxis, startDate, endDate, secondaryAxisMaxValue, secondaryAxisMinValue, xAxisTitleName, secondaryYaxisTitleName, !isSecondary);
                }
            }

            // Both sides use the same startDate and endDate, so both get date axes or both get
            // category axes; the date overload ignores the category axes.
            if (dateAxis != null || dateAxis2 != null)
            {
                SetPlotArea(dateAxis, valueAxis, dateAxis2, valueAxis2);
            }
            else
            {
                SetPlotArea(categoryAxis, valueAxis, categoryAxis2, valueAxis2);
            }
        }
        #endregion

        #region 'Chart Axis For Primary Les'

        /// <summary>
        /// Fills the primary axes in place. It builds a date axis when ChartHelper.IsYearRange
        /// accepts the dates, and fills categoryAxis otherwise; dateAxis is passed by ref so the
        /// caller can tell which case ran. The value axis is always filled.
        /// </summary>
        private static void SetAxis(int primaryAxisMaxValue, int primaryAxisMinValue, int primaryYaxisMajorUnit, DateTime? startDate, DateTime? endDate, int XaxisInterval, bool isSecondary, string xAxisTitleName, string primaryYaxisTitleName, CategoryAxis categoryAxis, ref DateAxis dateAxis, ValueAxis valueAxis, int xAxisId, int yAxisId)
        {

            if (ChartHelper.IsYearRange(startDate, endDate))
            {
                dateAxis = new DateAxis();
                SetDateAxis(dateAxis, xAxisId, yAxisId, startDate, endDate, isSecondary);
            }
            else
            {
                SetCategoryAxis(categoryAxis, xAxisId, yAxisId, XaxisInterval, xAxisTitleName, isSecondary);
            }

            
            SetValueAxis(valueAxis, xAxisId, yAxisId, primaryAxisMaxValue, primaryAxisMinValue, primaryYaxisMajorUnit, primaryYaxisTitleName);
        }

        /// <summary>
        /// Writes a value axis with fixed scaling. The maximum is raised to 10 when it is missing
        /// or below 10, so 7 becomes 10 and 250 stays 250; a missing minimum becomes 0. The shown
        /// callers pass plain ints, so only the raise to 10 actually comes into play. valueInterval
        /// becomes the major unit, so min 0, max 100, interval 20 gives gridlines at 0, 20, 40, 60,
        /// 80 and 100.
        /// </summary>
        private static void SetValueAxis(ValueAxis valueAxis, int Xaxis, int Yaxis, int? maxValue, int? minValue, int valueInterval, string titleName = "Y-Axis Title", CrossesValues _crossesval = CrossesValues.AutoZero)
        {
            if (!maxValue.HasValue || maxValue < 10)
            {
                maxValue = 10;
            }

            if (!minValue.HasValue)
            {
                minValue = 0;
            }

            var orientation = new Orientation() { Val = OrientationValues.MinMax };
            var maxAxisValue = new MaxAxisValue() { Val = maxValue.Value };
            var minAxisValue = new MinAxisValue() { Val = minValue.Value };

            var scaling = new Scaling();
            scaling.Append(orientation);
            scaling.Append(maxAxisValue);
            scaling.Append(minAxisValue);

            var deletedAxis = new Delete() { Val = false };
            // Both the primary and secondary value axes are placed on the left. The secondary axis
            // differs only by crossing at Maximum, which the caller passes in.
            var axisPosition = new AxisPosition() { Val = AxisPositionValues.Left };

            // Alpha is in thousandths of a percent, so 20000 draws the gridlines in the Text2
            // theme color at 20% opacity.
            var transparency = new Alpha() { Val = 20000 };

            var conversion = new SchemeColor() { Val = SchemeColorValues.Text2 };
            conversion.Append(transparency);
            var changeColor = new SolidFill();
            changeColor.Append(conversion);

            var lineColor = new Outline();
            lineColor.Append(changeColor);

            var chartShapeProperties = new ChartShapeProperties();
            chartShapeProperties.Append(lineColor);

            var majorGridlines = new MajorGridlines();
            majorGridlines.Append(chartShapeProperties);

            var majorTickMark = new MajorTickMark() { Val = TickMarkValues.Outside };
            var minorTickMark = new MinorTickMark() { Val = TickMarkValues.None };
            var tickLabelPosition = new TickLabelPosition() { Val = TickLabelPositionValues.NextTo };
            // The value axis crosses the x-axis of its own pair, so ids 1 and 2 pair with each
            // other, and so do 3 and 4.
            var crossesAxis = new CrossingAxis() { Val = (UInt32Value)(UInt32)Xaxis };
            var crosses = new Crosses() { Val = _crossesval };

            var crossBetween = new CrossBetween() { Val = CrossBetweenValues.Between };

            var majorUnit = new MajorUnit() { Val = valueInterval };
            var axis = new AxisId();
            axis.Val = (UInt32Value)(UInt32)Yaxis;

            // The true argument rotates the title text by -90 degrees, so it reads upward
            // alongside the vertical axis.
            var title = fetchTitleForAxis(titleName, true);
            valueAxis.Append(axis);
            valueAxis.Append(scaling);
            valueAxis.Append(deletedAxis);
            valueAxis.Append(title);
            valueAxis.Append(axisPosition);
            valueAxis.Append(majorGridlines);
            valueAxis.Append(majorTickMark);
            valueAxis.Append(minorTickMark);
            valueAxis.Append(tickLabelPosition);
            valueAxis.Append(crossesAxis);
            valueAxis.Append(crosses);
            valueAxis.Append(crossBetween);
            valueAxis.Append(majorUnit);
        }

        /// <summary>
        /// Writes a text category x-axis at the bottom, with gridlines in the same faint Text2
        /// color as the value axis. chartInterval sets both TickLabelSkip and TickMarkSkip, so 3
        /// labels and ticks every third category. Delete true hides the axis when isSecondary is
        /// set.
        /// </summary>
        private static void SetCategoryAxis(CategoryAxis categoryAxis, int XaxisId, int YaxisId, int chartInterval = 1, string titleName = "X-Axis Title", bool isSecondary = false, bool _NoMultiLevelLabels = true)
        {
            var orientation = new Orientation() {Val = OrientationValues.MinMax};
            var scaling = new Scaling();
            scaling.Append(orientation);
            Delete deletedAxis = null;
            var axisPosition = new AxisPosition() { Val = AxisPositionValues.Bottom };
            var majorTickMark = new MajorTickMark() {Val = TickMarkValues.Outside};
            var minorTickMark = new MinorTickMark() {Val = TickMarkValues.None};
            var tickLabelPosition = new TickLabelPosition() {Val = TickLabelPositionValues.NextTo};
            var crossesAxis = new CrossingAxis() {Val = (UInt32Value) (UInt32) YaxisId};
            var crosses = new Crosses() {Val = CrossesValues.AutoZero};
            var autoLabeled = new AutoLabeled() {Val = true};
            var labelAlignment = new LabelAlignment() {Val = LabelAlignmentValues.Center};
            var labelOffset = new LabelOffset() {Val = 10};
            var transparency = new Alpha() {Val = 20000};
            var conversion = new SchemeColor() {Val = SchemeColorValues.Text2};
            conversion.Append(transparency);
            var changeColor = new SolidFill();
            changeColor.Append(conversion);

            var lineColor = new Outline();
            lineColor.Append(changeColor);

            var chartShapeProperties = new ChartShapeProperties();
            chartShapeProperties.Append(lineColor);

            var majorGridlines = new MajorGridlines();
            majorGridlines.Append(chartShapeProperties);

            var tickLabelSkip = new TickLabelSkip() {Val = chartInterval};
            var tickMarkSkip = new TickMarkSkip() {Val = chartInterval};
            var axis = new AxisId();
            axis.Val = (UInt32Value) (UInt32) XaxisId;
            var title = fetchTitleForAxis(titleName);

            // NoMultiLevelLabels is added only when the argument is false, and then it carries
            // false. The shown callers all pass true, so the element is left out.
            if (!_NoMultiLevelLabels)
            {
                var NoMultiLevelLabels = new NoMultiLevelLabels() { Val = _NoMultiLevelLabels };
                categoryAxis.Append(NoMultiLevelLabels);
            }

            if (!isSecondary)
            {
                deletedAxis = new Delete() {Val = false};
            }
            else
            {
                deletedAxis = new Delete() {Val = true};
            }
            
            categoryAxis.Append(axis);
            categoryAxis.Append(scaling);
            categoryAxis.Append(deletedAxis);
            categoryAxis.Append(title);
            categoryAxis.Append(axisPosition);
            categoryAxis.Append(majorTickMark);
            categoryAxis.Append(minorTickMark);
            categoryAxis.Append(tickLabelPosition);
            categoryAxis.Append(crossesAxis);
            categoryAxis.Append(crosses);
            categoryAxis.Append(autoLabeled);
            categoryAxis.Append(labelAlignment);
            categoryAxis.Append(labelOffset);
            categoryAxis.Append(majorGridlines);
            categoryAxis.Append(tickLabelSkip);
            categoryAxis.Append(tickMarkSkip);
        }

        /// <summary>
        /// Writes a date x-axis. startDate and endDate must both have values, or .Value throws. The
        /// minimum is moved back to the first day of the start month: OADate counts whole days, so
        /// for 15 March, subtracting 15 and adding 1 gives 1 March at the same time of day. The
        /// maximum is the end date itself.
        /// </summary>
        private static void SetDateAxis(DateAxis dateAxis, int XaxisId, int YaxisId, DateTime? startDate, DateTime? endDate, bool isSecondary = false, bool _NoMultiLevelLabels = true)
        {
            
            var axis = new AxisId();
            axis.Val = (UInt32Value)(UInt32)XaxisId;

            var scaling = new Scaling();

            var orientation = new Orientation() { Val = OrientationValues.MinMax };

            var minAxisValue = new MinAxisValue {
                Val = startDate.Value.ToOADate() - startDate.Value.Day + 1d
            };

            var maxAxisValue = new MaxAxisValue() { Val = endDate.Value.ToOADate() };
            scaling.Append(maxAxisValue);
            scaling.Append(minAxisValue);
            scaling.Append(orientation);

            // The time-unit elements are appended to dateAxis here, before the AxisId and the
            // other children below.
            SetGridLineForDateAxis(dateAxis, startDate, endDate);

            Delete deletedAxis = null;
            if (!_NoMultiLevelLabels)
            {
                var NoMultiLevelLabels = new NoMultiLevelLabels() { Val = _NoMultiLevelLabels };
                dateAxis.Append(NoMultiLevelLabels);
            }

            if (!isSecondary)
            {
                deletedAxis = new Delete() { Val = false };
            }
            else
            {
                deletedAxis = new Delete() { Val = true };
            }

            var axisPosition = new AxisPosition() { Val = AxisPositionValues.Bottom };

            var majorGridlines = new MajorGridlines();

            var majorTickMark = new MajorTickMark() { Val = TickMarkValues.Outside };
            var minorTickMark = new MinorTickMark() { Val = TickMarkValues.Outside };
            var tickLabelPosition = new TickLabelPosition() { Val = TickLabelPositionValues.NextTo };
            var crossesAxis = new CrossingAxis() { Val = (UInt32Value)(UInt32)YaxisId };
            var crosses = new Crosses() { Val = CrossesValues.AutoZero };
            var autoLabeled = new AutoLabeled() { Val = true };
            // The label offset is a percentage of the default distance, so 100 keeps labels at
            // their normal distance from the axis.
            var labelOffset = new LabelOffset() { Val = 100 };

            dateAxis.Append(axis);
            dateAxis.Append(scaling);
            dateAxis.Append(axisPosition);
            dateAxis.Append(majorGridlines);
            dateAxis.Append(majorTickMark);
            dateAxis.Append(minorTickMark);
            dateAxis.Append(tickLabelPosition);
            dateAxis.Append(crossesAxis);
            dateAxis.Append(crosses);
            dateAxis.Append(autoLabeled);
            dateAxis.Append(labelOffset);
            dateAxis.Append(deletedAxis);
        }

        /// <summary>
        /// Both branches use a base unit of Days and a major unit of 1. When
        /// ChartHelper.IsYearRange accepts the range, ticks fall once a month; otherwise they fall
        /// once a day.
        /// </summary>
        private static void SetGridLineForDateAxis(DateAxis dateAxis, DateTime? startDate, DateTime? endDate)
        {
            TimeUnitValues timeUnit;
            double majorUnitValue;
            TimeUnitValues majorTimeUnit;
            if(ChartHelper.IsYearRange(startDate, endDate))
            {
                timeUnit = TimeUnitValues.Days;
                majorUnitValue = 1;
                majorTimeUnit = TimeUnitValues.Months;
            }
            else
            {
                timeUnit = TimeUnitValues.Days;
                majorUnitValue = 1;
                majorTimeUnit = TimeUnitValues.Days;
            }
        
            var baseTimeUnit = new BaseTimeUnit() { Val = timeUnit };

            var majorUnit = new MajorUnit() { Val = majorUnitValue };
            var majorTimeUnitElement = new MajorTimeUnit() { Val = majorTimeUnit };

            dateAxis.Append(baseTimeUnit);
            dateAxis.Append(majorTimeUnitElement);
            dateAxis.Append(majorUnit);

        }

        /// <summary>
        /// Builds the secondary axes from ids 3 and 4. It uses the same date-or-category test as
        /// the primary side, so the two sides always agree. All out values are set to null first,
        /// so the one not built comes back null. The value axis crosses at Maximum, which puts it
        /// on the far side of the plot.
        /// </summary>
        private static void SetAxisForSecondaryChart(int secondaryYaxisMajorUnit, int XaxisInterval, out CategoryAxis categoryAxis2, out ValueAxis valueAxis2, out DateAxis dateAxis, int lineChart2_AxisId1, int lineChart2_AxisId2, DateTime? startDate, DateTime? endDate, int secondaryAxisMaxValue, int secondaryAxisMinValue, string XTitleName, string YSecondaryTitleName,bool isSecondary = true)
        {
            var NoMultiLevelLabels = true;

            categoryAxis2 = null;
            valueAxis2 = null;
            dateAxis = null;

            if (ChartHelper.IsYearRange(startDate, endDate))
            {
                dateAxis = new DateAxis();
                SetDateAxis(dateAxis, lineChart2_AxisId1, lineChart2_AxisId2, startDate, endDate, isSecondary, NoMultiLevelLabels);
            }
            else
            {
                categoryAxis2 = new CategoryAxis();

                SetCategoryAxis(categoryAxis2, lineChart2_AxisId1, lineChart2_AxisId2, XaxisInterval,
                    XTitleName, isSecondary, NoMultiLevelLabels);
            }
            
            valueAxis2 = new ValueAxis();

            SetValueAxis(valueAxis2, lineChart2_AxisId1, lineChart2_AxisId2,
                secondaryAxisMaxValue, secondaryAxisMinValue, secondaryYaxisMajorUnit, YSecondaryTitleName, CrossesValues.Maximum);
        }

        #endregion

        /// <summary>
        /// Builds an axis title as rich text. The rotation is in 60000ths of a degree, so -5400000
        /// is -90 degrees. The font size is in hundredths of a point, so 1000 is 10 pt. The +mn-*
        /// typefaces refer to the theme's minor fonts. The text color is Text1 at 65% luminance
        /// with a 35% offset, which lightens it to grey.
        /// </summary>
        private static Title fetchTitleForAxis(string titleName, bool rotateForYAxis = false)
        {
            Int32Value degree = 0;
            if (rotateForYAxis)
            {
                degree = -5400000;
            }

            var title = new Title();
            var chartText = new ChartText();
            var richText = new RichText();
            var bodyProperties = new DocumentFormat.OpenXml.Drawing.BodyProperties() { Rotation = degree, UseParagraphSpacing = true, VerticalOverflow = TextVerticalOverflowValues.Ellipsis, Vertical = TextVerticalValues.Horizontal, Wrap = TextWrappingValues.Square, Anchor = TextAnchoringTypeValues.Center, AnchorCenter = true };
            var listStyle = new DocumentFormat.OpenXml.Drawing.ListStyle();
            var paragraph = new DocumentFormat.OpenXml.Drawing.Paragraph();
            var paragraphProperties = new DocumentFormat.OpenXml.Drawing.ParagraphProperties();
            var defaultRunProperties = new DefaultRunProperties() { FontSize = 1000, Bold = false, Italic = false, Underline = TextUnderlineValues.None, Strike = TextStrikeValues.NoStrike, Kerning = 1200, Baseline = 0 };
            var solidFill = new SolidFill();
            var schemeColor = new SchemeColor() { Val = SchemeColorValues.Text1 };
            var luminanceModulation2 = new LuminanceModulation() { Val = 65000 };
            var luminanceOffset1 = new LuminanceOffset() { Val = 35000 };
            schemeColor.Append(luminanceModulation2);
            schemeColor.Append(luminanceOffset1);
            solidFill.Append(schemeColor);
            var latinFont = new LatinFont() { Typeface = "+mn-lt" };
            var eastAsianFont = new EastAsianFont() { Typeface = "+mn-ea" };
            var complexScriptFont = new ComplexScriptFont() { Typeface = "+mn-cs" };

            defaultRunProperties.Append(solidFill);
            defaultRunProperties.Append(latinFont);
            defaultRunProperties.Append(eastAsianFont);
            defaultRunProperties.Append(complexScriptFont);
            paragraphProperties.Append(defaultRunProperties);

            var run = new DocumentFormat.OpenXml.Drawing.Run();
            // The run language is fixed to en-IN, whatever the current culture is.
            var runProperties = new DocumentFormat.OpenXml.Drawing.RunProperties() { Language = "en-IN" };
            var text = new DocumentFormat.OpenXml.Drawing.Text() { Text = titleName };

            run.Append(runProperties);
            run.Append(text);

            paragraph.Append(paragraphProperties);
            paragraph.Append(run);

            richText.Append(bodyProperties);
            richText.Append(listStyle);
            richText.Append(paragraph);

            chartText.Append(richText);
            title.Append(chartText);

            var layout = new Layout();
            title.Append(layout);

            var overlay1 = new Overlay() { Val = false };
            title.Append(overlay1);
            return title;
        }

        /// <summary>
        /// Turns the dictionary into the category literal and the value literal of one series. The
        /// keys are taken in the dictionary's enumeration order, which sets the point order. The
        /// first and last keys are treated as the start and end dates. An empty dictionary throws
        /// at axisKeys[0].
        /// </summary>
        private static void SetAxisData(Dictionary<object, string> axisData, out CategoryAxisData categoryAxisData, out Values values)
        {
            //Inorder catagory Literal too know the ValuesAxisLiteralCout
            var stringLiteral1 = new StringLiteral();
            var pointCount1 = new PointCount() { Val = (uint)axisData.Count };
            stringLiteral1.Append(pointCount1);

            var numberLiteral1 = new NumberLiteral();
            var pointCount3 = new PointCount() { Val = (uint)axisData.Count };
            numberLiteral1.Append(pointCount3);

            NumberLiteral dateLiteral = null;

            object[] axisKeys = axisData.Keys.ToArray();
            // Only the first key's type is checked. If it is DateTime, every key must be a
            // DateTime, and if it is not, every key must be a string, or the foreach casts below
            // throw InvalidCastException.
            if (axisKeys[0] is DateTime)
            {
                var startDate = (DateTime)axisKeys[0];
                var endDate = (DateTime)axisKeys[axisData.Count - 1];
                // When the range passes the year test, categories become a number literal of
                // OADate values so a date axis can scale them; otherwise each date becomes a
                // formatted text label.
                if (ChartHelper.IsYearRange(startDate, endDate))
                {
                    dateLiteral = new NumberLiteral();
                    SetDateValueAxisData(axisData, numberLiteral1, dateLiteral);
                }
                else
                {
                    SetCategoryValueAxisData(axisData, stringLiteral1, numberLiteral1, startDate, endDate);
                }
            }
            else
            {
                int valueInt = 0;
                foreach (string key in axisData.Keys)
                {
                    SetValueAxisData(axisData, numberLiteral1, valueInt, key);
                    SetCategoryAxisData(stringLiteral1, valueInt, key);
                    valueInt++;
                }
            }

            // Exactly one of the two literals becomes the category data: the date literal when it
            // was built, otherwise the string literal.
            categoryAxisData = new CategoryAxisData();
            if (dateLiteral != null)
            {
                categoryAxisData.Append(dateLiteral);
            }
            else
            {
                categoryAxisData.Append(stringLiteral1);
            }

            values = new Values();
            values.Append(numberLiteral1);
        }

        /// <summary>
        /// Writes each value point and a text label for each date. Labels are enabled only where
        /// the point index is a multiple of the interval from ChartHelper, so an interval of 4
        /// enables them at indexes 0, 4 and 8. An interval of 0 would throw DivideByZeroException.
        /// Total hours are truncated, so a span of 2 days 5.5 hours gives 53.
        /// </summary>
        private static void SetCategoryValueAxisData(Dictionary<object, string> axisData, 
            StringLiteral catAxisData, NumberLiteral valueAxisData, DateTime startDate, DateTime endDate)
        {
            var xAxisInterval = ChartHelper.GetXaxisInterval(startDate, endDate);
            var timeSpan = endDate - startDate;
            var hours = (int)timeSpan.TotalHours;
            var dateFormat = ChartHelper.GetDateFormat(hours);

            var valueInt = 0;
            foreach (DateTime key in axisData.Keys)
            {
                SetValueAxisData(axisData, valueAxisData, valueInt, key);

                var enableLabel = valueInt%xAxisInterval == 0;
                var formattedDate = ChartHelper.GetFormattedDate(key, hours, dateFormat, enableLabel);
                SetCategoryAxisData(catAxisData, valueInt, formattedDate);

                valueInt++;
            }
        }

        /// <summary>
        /// Gives the date literal a point count and a format code taken from ChartHelper, then
        /// writes one numeric point per key. Each key is written as its OADate in invariant
        /// culture, so midnight on 1 January 2020 becomes "43831", with a dot for any fraction of a
        /// day.
        /// </summary>
        private static void SetDateValueAxisData(Dictionary<object, string> axisData,
            NumberLiteral valueAxisData, NumberLiteral dateAxisdata)
        {
            var point = new PointCount {Val = (uint) axisData.Count};
            dateAxisdata.Append(point);

            var fm = new FormatCode();

            string formats = ChartHelper.GetDateFormatForCulture();
            fm.Text = formats;
            dateAxisdata.Append(fm);

            var valueInt = 0;
            foreach (DateTime key in axisData.Keys)
            {
                SetValueAxisData(axisData, valueAxisData, valueInt, key);
                var formatedKey = key.ToOADate().ToString(CultureInfo.InvariantCulture);
                SetDateAxisData(dateAxisdata, valueInt, formatedKey);
                valueInt++;
            }
        }

        /// <summary>
        /// Adds one text category point at index i. Indexes follow the loop counters, so they run
        /// 0, 1, 2 and match the value points at the same positions.
        /// </summary>
        private static void SetCategoryAxisData(StringLiteral strLiteral, int i, string formatedKey)
        {
            var stringPoint = new StringPoint() { Index = (UInt32Value)((uint)i) };
            var symbol1 = new NumericValue();
            symbol1.Text = formatedKey;
            stringPoint.Append(symbol1);
            strLiteral.Append(stringPoint);
        }

        /// <summary>
        /// Same as SetCategoryAxisData, except that the point goes into a number literal, so the
        /// text must parse as a number.
        /// </summary>
        private static void SetDateAxisData(NumberLiteral numLiteral, int i, string formatedKey)
        {
            var numericPoint = new NumericPoint() { Index = (UInt32Value)((uint)i) };
            var symbol1 = new NumericValue();
            symbol1.Text = formatedKey;
            numericPoint.Append(symbol1);
            numLiteral.Append(numericPoint);
        }

        /// <summary>
        /// Copies the dictionary value for key into value point i unchanged; the string must
        /// already be a number in invariant format, because it is written as-is into the XML.
        /// </summary>
        private static void SetValueAxisData(Dictionary<object, string> axisData, NumberLiteral numberLiteral, int i, object key)
        {
            var numericPoint1 = new NumericPoint() { Index = (UInt32Value)((uint)i) };
            var symbol2 = new NumericValue();
            symbol2.Text = axisData[key];
            numericPoint1.Append(symbol2);
            numberLiteral.Append(numericPoint1);
        }
    }
}
