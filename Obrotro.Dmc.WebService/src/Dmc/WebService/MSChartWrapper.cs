using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using Obrotro.Dmc.Resources.Service;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Chart Wrapper for Microsoft Chart Controls
    /// </summary>
    public class MSChartWrapper : ITrendsChart, IDisposable
    {
        /// <summary>
        /// Set by CreateChart. Every other member except GeneratePdfStream and the two static
        /// helpers reads this field, so CreateChart must run first.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart;

        /// <summary>
        /// Number of equal vertical bands the chart is split into. It is used as an integer
        /// divisor, so it must be at least 1 before CreateChartArea runs. With 3, each band is 100
        /// / 3 = 33 percent.
        /// </summary>
        private int maxAreas;

        #region Public functions

        /// <summary>
        /// Creates the chart.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="maxChartAreas">The maximum chart areas.</param>
        /// <param name="title">The title.</param>
        public void CreateChart(int width, int height, int maxChartAreas, string title)
        {
            chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            chart.Width = width;
            chart.Height = height;

            Title chartTitle = chart.Titles.Add(title);
            // Manual positioning is needed for X and Y below to take effect. Chart element
            // positions are percentages of the chart size.
            chartTitle.Position.Auto = false;
            chartTitle.Position.X = 45.0f;
            // A fixed pixel offset converted to a percentage: at a height of 600, 14.5 / 600 * 100
            // gives about 2.42 percent.
            chartTitle.Position.Y = GetPercentageFromPosition(14.5f, chart.Height);

            maxAreas = maxChartAreas;

            chart.AntiAliasing = AntiAliasingStyles.Graphics;
            chart.TextAntiAliasingQuality = TextAntiAliasingQuality.SystemDefault;

            chart.Series.Clear();
        }

        /// <summary>
        /// Creates the chart area.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="primaryYAxisName">Name of the primary y axis.</param>
        /// <param name="secondaryYAxisName">Name of the secondary y axis.</param>
        public void CreateChartArea(string name, string primaryYAxisName, string secondaryYAxisName)
        {
            ChartArea area = new ChartArea(name);
            area.AlignWithChartArea = name;

            area.Position.X = 0;
            // Integer division gives each area an equal band. With maxAreas 4 and a height of 800,
            // the third area (Count 2) starts at 25 * 2 + 2.5 = 52.5 percent. Count is read before
            // this area is added, so it is the new area's zero-based index.
            area.Position.Y = (100 / maxAreas) * chart.ChartAreas.Count + GetPercentageFromPosition(20.0f, chart.Height);
            // This is 70 percent of the width plus 75 pixels. At a width of 1000 that is 77.5
            // percent, leaving the right side for legends and filter captions.
            area.Position.Width = 70.0f + GetPercentageFromPosition(75.0f, chart.Width);
            // The band height minus 22 pixels, so areas in adjacent bands do not touch. With 4
            // areas at a height of 800 that is 25 - 2.75 = 22.25 percent.
            area.Position.Height = (100 / maxAreas) - GetPercentageFromPosition(22.0f, chart.Height);

            // Use primary Axis
            area.AxisX.IsStartedFromZero = true;

            // Only the primary Y axis draws grid lines, so two axes with different scales do not
            // produce two overlapping grids.
            area.AxisY2.MajorGrid.Enabled = false;

            // X tick lengths are fixed in pixels and converted, so they keep their size when the
            // chart height changes. The Y tick sizes below are plain percentages instead.
            area.AxisX.MinorTickMark.Size = GetPercentageFromPosition(1.5f, chart.Height);
            area.AxisX.MajorTickMark.Size = GetPercentageFromPosition(3.0f, chart.Height);

            area.AxisX.MajorGrid.LineColor = Color.LightGray;
            area.AxisY.MajorGrid.LineColor = Color.LightGray;

            area.AxisY.MinorTickMark.Size = 0.4f;
            area.AxisY.MajorTickMark.Size = 0.4f;
            area.AxisY2.MinorTickMark.Size = 0.4f;
            area.AxisY2.MajorTickMark.Size = 0.4f;

            area.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont;

            // A null or empty name leaves the axis without a title.
            if (!string.IsNullOrEmpty(primaryYAxisName))
            {
                area.AxisY.Title = primaryYAxisName;
            }

            if (!string.IsNullOrEmpty(secondaryYAxisName))
            {
                area.AxisY2.Title = secondaryYAxisName;
            }

            // There is one legend per area, named after it. Series link to it through
            // series.Legend, so the area name and the legend name must stay equal.
            Legend legend = new Legend(name);
            legend.DockedToChartArea = name;
            legend.IsDockedInsideChartArea = false;
            chart.Legends.Add(legend);
            chart.Legends[name].AutoFitMinFontSize = 7;
            chart.Legends[name].Position.Auto = false;
            // Legends sit right of the area, at 74.5 percent plus 40 pixels. They step down 250
            // pixels per existing area, counted before this area is added, so the first legend
            // gets no step.
            chart.Legends[name].Position.X = 74.5f + GetPercentageFromPosition(40.0f, chart.Width);
            chart.Legends[name].Position.Y = GetPercentageFromPosition(20.0f, chart.Height) + (chart.ChartAreas.Count * GetPercentageFromPosition(250.0f, chart.Height));
            chart.Legends[name].Position.Width = GetPercentageFromPosition(200.0f, chart.Width);
            chart.Legends[name].Position.Height = GetPercentageFromPosition(50.0f, chart.Height);

            // Added last, because the position math above uses ChartAreas.Count as the index of
            // this area.
            chart.ChartAreas.Add(area);
        }

        /// <summary>
        /// Adds series data.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="series">The series.</param>
        /// <param name="chartAreaName">Name of the chart area.</param>
        /// <param name="seriesName">Name of the series.</param>
        /// <param name="color">The color.</param>
        /// <param name="coordinates">The coordinates.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="isSecondaryYAxis">if set to <c>true</c> [is secondary y axis].</param>
        /// <param name="chartType">Type of the chart.</param>
        private void AddSeriesData<T>(Series series, string chartAreaName, string seriesName, Color color, Dictionary<DateTime, T?> coordinates, DateTime startDate, DateTime endDate, bool isSecondaryYAxis, SeriesChartType chartType) where T : struct
        {
            series.ChartType = chartType;

            series.YAxisType = isSecondaryYAxis ? AxisType.Secondary : AxisType.Primary;

            // Y values are marked as 64-bit integers regardless of T.
            series.YValueType = ChartValueType.Int64;

            series.Color = color;
            series.ChartArea = chartAreaName;
            series.Legend = chartAreaName;
            series.LegendText = seriesName;

            // Points follow the dictionary's enumeration order; nothing here sorts them by date.
            foreach (KeyValuePair<DateTime, T?> entry in coordinates)
            {
                // OLE Automation date: whole days as a double, with the time of day as the
                // fraction, so 06:00 adds 0.25. SetSeriesInterval converts back with FromOADate.
                double x = entry.Key.ToOADate();

                T? y = entry.Value;

                series.Points.AddXY(x, y);
            }

            // Runs after the points exist, because the date rules rewrite axis labels point by
            // point.
            this.SetSeriesInterval(chartAreaName, series, startDate, endDate);
        }

        /// <summary>
        /// Adds series data.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="series">The series.</param>
        /// <param name="chartAreaName">Name of the chart area.</param>
        /// <param name="seriesName">Name of the series.</param>
        /// <param name="color">The color.</param>
        /// <param name="coordinates">The coordinates.</param>
        /// <param name="isSecondaryYAxis">if set to <c>true</c> [is secondary y axis].</param>
        /// <param name="chartType">Type of the chart.</param>
        /// <param name="isValueShownOnBar">if set to <c>true</c> [is value shown on bar].</param>
        private void AddSeriesData<T>(Series series, string chartAreaName, string seriesName, Color color, Dictionary<string, T?> coordinates, bool isSecondaryYAxis, SeriesChartType chartType, bool isValueShownOnBar) where T : struct
        {
            series.ChartType = chartType;

            series.YAxisType = isSecondaryYAxis ? AxisType.Secondary : AxisType.Primary;

            series.YValueType = ChartValueType.Int64;

            series.Color = color;
            series.ChartArea = chartAreaName;
            series.Legend = chartAreaName;
            series.LegendText = seriesName;

            int count = coordinates.Count;

            // Index i matches each new point only because the series starts empty; AddColumnSeries
            // always passes a freshly added series.
            for (int i = 0; i < count; i++)
            {
                // Category labels come from the key's ToString, shown in dictionary enumeration
                // order.
                string axisLable = coordinates.ElementAt(i).Key.ToString();
                T? value = coordinates.ElementAt(i).Value;
                series.Points.AddY(new object[] { value });
                series.Points[i].AxisLabel = axisLable;
            }           

            this.SetSeriesInterval(chartAreaName, series, isValueShownOnBar);
        }

        /// <summary>
        /// Adds the column series.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="chartAreaName">Name of the chart area.</param>
        /// <param name="seriesName">Name of the series.</param>
        /// <param name="color">The color.</param>
        /// <param name="coordinates">The coordinates.</param>
        /// <param name="isSecondaryYAxis">if set to <c>true</c> [is secondary y axis].</param>
        /// <param name="isValueShownOnBar">if set to <c>true</c> [is value shown on bar].</param>
        public void AddColumnSeries<T>(string chartAreaName, string seriesName, Color color, Dictionary<string, T?> coordinates, bool isSecondaryYAxis, bool isValueShownOnBar) where T : struct
        {
            Series series = chart.Series.Add(string.Empty);
            this.AddSeriesData(series, chartAreaName, seriesName, color, coordinates, isSecondaryYAxis, SeriesChartType.Column, isValueShownOnBar);

            // Assigning CustomProperties replaces any earlier custom properties. Columns here are
            // a fixed 20 pixels wide whatever the number of categories.
            series.CustomProperties = "DrawingStyle = Default,PixelPointWidth = 20";
        }

        /// <summary>
        /// Adds the column series.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="chartAreaName">Name of the chart area.</param>
        /// <param name="seriesName">Name of the series.</param>
        /// <param name="color">The color.</param>
        /// <param name="coordinates">The coordinates.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="isSecondaryYAxis">if set to <c>true</c> [is secondary y axis].</param>
        public void AddColumnSeries<T>(string chartAreaName, string seriesName, Color color, Dictionary<DateTime, T?> coordinates, DateTime startDate, DateTime endDate, bool isSecondaryYAxis) where T : struct
        {
            Series series = chart.Series.Add(string.Empty);
            this.AddSeriesData(series, chartAreaName, seriesName, color, coordinates, startDate, endDate, isSecondaryYAxis, SeriesChartType.Column);

            // Use custom values.
            series.CustomProperties = "DrawingStyle = Default,PixelPointWidth = 6";
        }

        /// <summary>
        /// Adds the line series.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="chartAreaName">Name of the chart area.</param>
        /// <param name="seriesName">Name of the series.</param>
        /// <param name="color">The color.</param>
        /// <param name="coordinates">The coordinates.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="isSecondaryYAxis">if set to <c>true</c> [is secondary y axis].</param>
        public void AddLineSeries<T>(string chartAreaName, string seriesName, Color color, Dictionary<DateTime, T?> coordinates, DateTime startDate, DateTime endDate, bool isSecondaryYAxis) where T : struct
        {
            Series series = chart.Series.Add(string.Empty);
            this.AddSeriesData(series, chartAreaName, seriesName, color, coordinates, startDate, endDate, isSecondaryYAxis, SeriesChartType.Line);
        }

        /// <summary>
        /// Adds the line series.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="chartAreaName">Name of the chart area.</param>
        /// <param name="seriesName">Name of the series.</param>
        /// <param name="color">The color.</param>
        /// <param name="coordinates">The coordinates.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="isSecondaryYAxis">if set to <c>true</c> [is secondary y axis].</param>
        /// <param name="markNonzeroPoints">if set to <c>true</c> [mark nonzero points].</param>
        public void AddLineSeries<T>(string chartAreaName, string seriesName, Color color, Dictionary<DateTime, T?> coordinates, DateTime startDate, DateTime endDate, bool isSecondaryYAxis, bool markNonzeroPoints) where T : struct
        {
            Series series = chart.Series.Add(string.Empty);
            this.AddSeriesData(series, chartAreaName, seriesName, color, coordinates, startDate, endDate, isSecondaryYAxis, SeriesChartType.Line);

            if (markNonzeroPoints)
            {
                foreach (DataPoint point in series.Points)
                {
                    // Only points whose first Y value is not exactly zero get a circle marker;
                    // zero points stay as plain line.
                    if (point.YValues.First() != 0)
                    {
                        point.MarkerStyle = MarkerStyle.Circle;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the series interval.
        /// </summary>
        /// <param name="chartAreaName">Name of the chart area.</param>
        /// <param name="series">The series.</param>
        /// <param name="isValueShownOnBar">if set to <c>true</c> [is value shown on bar].</param>
        private void SetSeriesInterval(string chartAreaName, Series series, bool isValueShownOnBar)
        {
            // chartAreaName must name an area already added by CreateChartArea.
            ChartArea area = chart.ChartAreas[chartAreaName];

            area.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont;
            area.AxisX.LabelAutoFitMinFontSize = 7;
            area.AxisY.LabelAutoFitMaxFontSize = 7;
            area.AxisY2.LabelAutoFitMaxFontSize = 7;
            area.AxisY2.LabelAutoFitMinFontSize = 7;
            area.AxisX.LabelAutoFitMaxFontSize = 7;
            // A numeric interval of 1 puts a label on every category rather than letting the chart
            // thin them out.
            area.AxisX.IntervalType = DateTimeIntervalType.Number;
            area.AxisX.Interval = 1;
            series.IsValueShownAsLabel = isValueShownOnBar;
        }

        /// <summary>
        /// Sets the series interval.
        /// </summary>
        /// <param name="chartAreaName">Name of the chart area.</param>
        /// <param name="series">The series.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        private void SetSeriesInterval(string chartAreaName, Series series, DateTime startDate, DateTime endDate)
        {
            ChartArea area = chart.ChartAreas[chartAreaName];

            area.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont;
            area.AxisX.LabelAutoFitMinFontSize = 7;
            area.AxisY.LabelAutoFitMaxFontSize = 7;
            area.AxisY2.LabelAutoFitMaxFontSize = 7;
            area.AxisY2.LabelAutoFitMinFontSize = 7;

            // The axis spans exactly the requested range, so an empty or sparse series still shows
            // the full period.
            area.AxisX.Minimum = startDate.ToOADate();
            area.AxisX.Maximum = endDate.ToOADate();
            area.AxisX.LabelAutoFitMaxFontSize = 7;
            area.AxisX.MinorTickMark.Enabled = true;

            // Set day display
            area.AxisX.IntervalType = DateTimeIntervalType.Days;
            // Day-based defaults. Later branches keep them unless they override them: a label
            // every day, with minor ticks counted in hours.
            series.XValueType = ChartValueType.DateTime;
            area.AxisX.Interval = 1;
            area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Days;
            area.AxisX.MajorTickMark.Interval = 1;
            // Because minor ticks count hours, later minor intervals read as hours: 1 is hourly,
            // 12 is twice a day, 48 is every two days.
            area.AxisX.MinorTickMark.IntervalType = DateTimeIntervalType.Hours;

            TimeSpan timeSpan = endDate - startDate;
            // Truncated to whole hours, so 2 hours 59 minutes gives 2. The branches cover every
            // int value: a negative span, from an end before the start, takes the first branch,
            // and anything from 4296 hours up takes the last.
            int diffHours = (int)timeSpan.TotalHours;

            // Default value for "Last 2 hours" and "Last hour" selections
            if (2 >= diffHours)
            {
                // Time-only values, with a label and major tick every 10 minutes and no minor
                // ticks.
                series.XValueType = ChartValueType.Time;
                area.AxisX.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.Interval = 10;
                area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.MajorTickMark.Interval = 10;
                area.AxisX.MinorTickMark.Enabled = false;

                if (ChartHelper.IsChineseCulture())
                {
                    // tt is the AM/PM designator and h the 12-hour clock hour.
                    area.AxisX.LabelStyle.Format = "tth:mm";
                }
            }

            // Default value for "Last 24 hours" and "Last 48 hours" selections
            else if (2 < diffHours && 47 >= diffHours)
            {
                // Spans of 3 to 47 hours get two-hour labels and major ticks with hourly minor
                // ticks.
                series.XValueType = ChartValueType.Time;
                area.AxisX.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.Interval = 120;
                area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.MajorTickMark.Interval = 120;
                area.AxisX.MinorTickMark.Interval = 1;
                
                if (series.Points.Count > 0)
                {
                    // When the first point falls on an odd hour, the two-hour grid is shifted by
                    // 60 minutes so labelled positions follow the points' own hours.
                    if (DateTime.FromOADate(series.Points.First().XValue).Hour % 2 == 1)
                    {
                        area.AxisX.IntervalOffset = 60.0;
                        area.AxisX.IntervalOffsetType = DateTimeIntervalType.Minutes;
                    }
                }

                foreach (DataPoint point in series.Points)
                {
                    if (ChartHelper.IsChineseCulture())
                    {
                        string labelText = string.Empty;
                        // Both hour 0 and hour 1 get a second line with the date, so the day
                        // boundary is marked whichever of the two lands on a two-hour label.
                        if (DateTime.FromOADate(point.XValue).Hour == 0 || DateTime.FromOADate(point.XValue).Hour == 1)
                        {
                            labelText = DateTime.FromOADate(point.XValue).ToString("tth:mm", CultureInfo.CurrentCulture) + " \n" + DateTime.FromOADate(point.XValue).ToString("yyyy-MM-dd", CultureInfo.CurrentCulture);
                        }
                        else
                        {
                            // Other hours show only the time in the same AM/PM format.
                            labelText = DateTime.FromOADate(point.XValue).ToString("tth:mm", CultureInfo.CurrentCulture);
                        }

                        point.AxisLabel = labelText;
                    }
                    else
                    {
                        // Outside Chinese culture only hours 0 and 1 get a custom label; other
                        // points keep the axis's default time label.
                        if (DateTime.FromOADate(point.XValue).Hour == 0 || DateTime.FromOADate(point.XValue).Hour == 1)
                        {
                            // Need an extra title since date format might vary. Thus, customized - set the label to be w/ short time and date
                            point.AxisLabel = DateTime.FromOADate(point.XValue).ToShortTimeString() + " \n" + DateTime.FromOADate(point.XValue).Date.ToString("d", CultureInfo.CurrentCulture);
                        }
                    }
                }
            }

            // For display purpose for last 3-7 days - display no space between day and date
            else if (47 < diffHours && 167 >= diffHours)
            {
                // Filters out the other bars. We want to show
                // all the main vals between but not the bottom text
                area.AxisX.MinorTickMark.Interval = 1;

                // The culture's date, then the full weekday name on a second line. In Chinese
                // culture the date is forced to year-month-day.
                string dateFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                if (ChartHelper.IsChineseCulture())
                {
                    dateFormat = "yyyy-MM-dd";
                }

                area.AxisX.LabelStyle.Format = dateFormat + "\ndddd";
            }
            else if (168 <= diffHours && 191 >= diffHours)
            {
                // Filters out the other bars. We want to show
                // all the main vals between but not the bottom text
                area.AxisX.MinorTickMark.Interval = 2;

                // Spans of 168 to 191 hours, which includes exactly seven days, use the culture's
                // short date for every culture, with minor ticks every 2 hours.
                area.AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + "\ndddd";
            }
            else if (191 < diffHours && 334 >= diffHours)
            {
                area.AxisX.MinorTickMark.Interval = 2;
                // The % makes d the custom day-of-month specifier; a lone d would be read as the
                // standard short date pattern.
                area.AxisX.LabelStyle.Format = "%d";

                foreach (DataPoint point in series.Points)
                {
                    // The first day of each month adds the month name and year on a second line;
                    // other days show only their number.
                    if (DateTime.FromOADate(point.XValue).Day == 1)
                    {
                        point.AxisLabel = DateTime.FromOADate(point.XValue).Day + "\n" + DateTime.FromOADate(point.XValue).ToString("MMM", CultureInfo.CurrentCulture) + " " + DateTime.FromOADate(point.XValue).Year;
                    }
                }
            }
            else if (334 < diffHours && 371 >= diffHours)
            {
                // Same day-number labels as the previous range, with minor ticks every 12 hours.
                area.AxisX.MinorTickMark.Interval = 12;
                area.AxisX.LabelStyle.Format = "%d";

                foreach (DataPoint point in series.Points)
                {
                    if (DateTime.FromOADate(point.XValue).Day == 1)
                    {
                        point.AxisLabel = DateTime.FromOADate(point.XValue).Day + "\n"
                                          + DateTime.FromOADate(point.XValue).ToString("MMM", CultureInfo.CurrentCulture)
                                          + " " + DateTime.FromOADate(point.XValue).Year;
                    }
                }
            }
            else if (371 < diffHours && 719 >= diffHours)
            {
                // Display no space between day and date - & Filters out
                // the other bars. We want to show all the main vals between
                // but not the bottom text
                area.AxisX.Interval = 2;
                // Labels and major ticks every 2 days.
                area.AxisX.MajorTickMark.Interval = 2;
                area.AxisX.MinorTickMark.Interval = 12;

                // For Japanese culture, show full month name
                string monthFormat = ChartHelper.IsJapaneseCulture() ? "MMMM" : ChartHelper.IsChineseCulture() ? "M月" : "MMM";

                foreach (DataPoint point in series.Points)
                {
                    // Days 1 and 2 both carry month and year, because with a two-day interval
                    // either one may be the labelled day.
                    if (DateTime.FromOADate(point.XValue).Day == 1
                        || DateTime.FromOADate(point.XValue).Day == 2)
                    {
                        point.AxisLabel = DateTime.FromOADate(point.XValue).Day
                                          + " " + "\n"
                                          +
                                          DateTime.FromOADate(point.XValue).ToString(monthFormat,
                                                                                     CultureInfo.CurrentCulture)
                                          + " "
                                          + DateTime.FromOADate(point.XValue).Year;
                    }
                    else
                    {
                        // All other days get an explicit day-number label.
                        point.AxisLabel = DateTime.FromOADate(point.XValue).ToString("%d", CultureInfo.CurrentCulture);
                    }
                }
            }
            else if (719 < diffHours && 743 >= diffHours)
            {
                // Display no space between day and date - & Filters out the other bars. We want to show
                // all the main vals between but not the bottom text
                area.AxisX.Interval = 2;
                area.AxisX.MajorTickMark.Interval = 2;
                // Minor ticks daily.
                area.AxisX.MinorTickMark.Interval = 24;
                area.AxisX.LabelStyle.Format = "%d";

                foreach (DataPoint point in series.Points)
                {
                    if (DateTime.FromOADate(point.XValue).Day == 1
                        || DateTime.FromOADate(point.XValue).Day == 2)
                    {
                        point.AxisLabel = DateTime.FromOADate(point.XValue).Day
                                          + "\n"
                                          + DateTime.FromOADate(point.XValue).ToString("MMM", CultureInfo.CurrentCulture)
                                          + " "
                                          + DateTime.FromOADate(point.XValue).Year;
                    }
                }
            }
            else if (743 < diffHours && 2160 >= diffHours)
            {
                // Display no space between day and date - & Filters out the other bars.
                // We want to show all the main vals between but not the bottom text
                area.AxisX.Interval = 7;
                // Labels and major ticks weekly.
                area.AxisX.MajorTickMark.Interval = 7;
                area.AxisX.MinorTickMark.Interval = 24;
                area.AxisX.LabelStyle.Format = "%d";

                foreach (DataPoint point in series.Points)
                {
                    // Any of days 1 to 7 carries month and year, so whichever day of the month's
                    // first week falls on the weekly grid shows them.
                    if (DateTime.FromOADate(point.XValue).Day == 1
                        || DateTime.FromOADate(point.XValue).Day == 2
                        || DateTime.FromOADate(point.XValue).Day == 3
                        || DateTime.FromOADate(point.XValue).Day == 4
                        || DateTime.FromOADate(point.XValue).Day == 5
                        || DateTime.FromOADate(point.XValue).Day == 6
                        || DateTime.FromOADate(point.XValue).Day == 7)
                    {
                        point.AxisLabel =
                            DateTime.FromOADate(point.XValue).Day +
                            "\n" +
                            DateTime.FromOADate(point.XValue).ToString("MMM", CultureInfo.CurrentCulture)
                            + " " + DateTime.FromOADate(point.XValue).Year;
                    }
                    else
                    {
                        point.AxisLabel = DateTime.FromOADate(point.XValue).ToString("%d", CultureInfo.CurrentCulture);
                    }
                }
            }
            else if (2160 < diffHours && 4296 > diffHours)
            {
                // Display no space between day and date - & Filters out the other bars. We want to show
                // all the main vals between but not the bottom text
                area.AxisX.IntervalType = DateTimeIntervalType.Months;
                // Axis and major ticks switch to months. Interval stays 1 from the defaults, so
                // there is one label per month.
                area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Months;
                area.AxisX.MinorTickMark.Interval = 24;
                area.AxisX.LabelStyle.Format = "MMM";

                foreach (DataPoint point in series.Points)
                {
                    // January points add the year. yyy prints the year with at least three digits,
                    // so a four-digit year shows in full.
                    if (DateTime.FromOADate(point.XValue).Month == 1)
                    {
                        point.AxisLabel = DateTime.FromOADate(point.XValue).ToString("MMM", CultureInfo.CurrentCulture)
                                          + "\n" + DateTime.FromOADate(point.XValue).ToString("yyy", CultureInfo.CurrentCulture);
                    }
                }
            }
            else
            {
                // Same culture-dependent month text as the 372 to 719 hour range.
                string monthFormat = ChartHelper.IsJapaneseCulture() ? "MMMM" : ChartHelper.IsChineseCulture() ? "M月" : "MMM";

                area.AxisX.IntervalType = DateTimeIntervalType.Months;
                area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Months;
                // Minor ticks every 48 hours.
                area.AxisX.MinorTickMark.Interval = 48;
                area.AxisX.LabelStyle.Format = monthFormat;

                foreach (DataPoint point in series.Points)
                {
                    if (DateTime.FromOADate(point.XValue).Month == 1)
                    {
                        point.AxisLabel = DateTime.FromOADate(point.XValue).ToString(monthFormat, CultureInfo.CurrentCulture)
                            + " \n" + DateTime.FromOADate(point.XValue).ToString("yyy", CultureInfo.CurrentCulture);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the y axis default.
        /// </summary>
        /// <param name="chartAreaName">Name of the chart area.</param>
        /// <param name="maxValue">The max value.</param>
        /// <param name="isPrimaryAxis">if set to <c>true</c> [is primary axis].</param>
        public void SetYAxisDefault(string chartAreaName, double? maxValue, bool isPrimaryAxis)
        {
            // chartAreaName must name an existing area.
            ChartArea area = chart.ChartAreas[chartAreaName];

            // No maximum, or a maximum of 0, fixes the axis at 0 to 10, so an empty or all-zero
            // series still shows a scale.
            if (!maxValue.HasValue || 0 == maxValue)
            {
                // Show 10 for y axis.
                if (isPrimaryAxis)
                {
                    area.AxisY.Minimum = 0;
                    area.AxisY.Maximum = 10;
                }
                else
                {
                    area.AxisY2.Minimum = 0;
                    area.AxisY2.Maximum = 10;
                }
            }
            else
            {
                // A maximum below 10 raises only the upper bound to 10 and leaves the minimum
                // automatic. A maximum of 10 or more leaves both bounds to the chart: maximum 3
                // gives an upper bound of 10, while 250 keeps the automatic scale.
                if (maxValue.Value < 10)
                {
                    if (isPrimaryAxis)
                    {
                        area.AxisY.Maximum = 10;
                    }
                    else
                    {
                        area.AxisY2.Maximum = 10;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the filter names.
        /// </summary>
        /// <param name="chartAreaName">Name of the chart area.</param>
        /// <param name="filterNames">The filter names.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        public void SetFilterNames(string chartAreaName, string filterNames, DateTime startDate, DateTime endDate)
        {
            string timeDuration = ChartHelper.ReturnLanguageFullDateTimeString(startDate) + " - " + ChartHelper.ReturnLanguageFullDateTimeString(endDate);
            // The resource string gets the filter names as argument 0 and the joined start and end
            // text as argument 1.
            var filtersTitle = chart.Titles.Add(string.Format(CultureInfo.CurrentCulture, WebServiceStrings.MSChartWrapper_SetFilterNames_TimePeriod, filterNames, timeDuration));
            
            this.SetFilterProperties(filtersTitle); 
        }

       public void SetFilterNames(string chartAreaName, string filterNames)
       {
           // filterNames itself is the format string, with no arguments. Any brace in it must be
           // doubled or string.Format throws FormatException.
           var filtersTitle = chart.Titles.Add(string.Format(CultureInfo.CurrentCulture, filterNames));
           
           this.SetFilterProperties(filtersTitle); 
       }

        private void SetFilterProperties(Title filters)
        {
            System.Drawing.Font resultFont = new System.Drawing.Font(FontFamily.GenericSansSerif, 8.0f);

            filters.Alignment = ContentAlignment.TopLeft;
            filters.Font = resultFont;
            filters.Position.Auto = false;
            // Captions are pinned right of the areas: X is 75.5 percent plus 52 pixels, Y is 80
            // pixels down, and the width is 150 pixels.
            filters.Position.X = 75.5f + GetPercentageFromPosition(52.0f, chart.Width);
            filters.Position.Y = GetPercentageFromPosition(80.0f, chart.Height);
            filters.Position.Width = GetPercentageFromPosition(150.0f, chart.Width);
        }

        /// <summary>
        /// Gets the graph PDF stream.
        /// </summary>
        /// <returns>The graph PDF Stream</returns>
        public MemoryStream GetGraphPdfStream()
        {
            // The chart is rendered to PNG in memory first, then re-saved to a temporary file,
            // because the page image is loaded with XImage.FromFile.
            MemoryStream chartStream = new MemoryStream();
            ChartImageFormat pdfImageFormat = ChartImageFormat.Png;
            chart.SaveImage(chartStream, pdfImageFormat);
            chartStream.Position = 0;

            MemoryStream pdfStream = new MemoryStream();
            PdfDocument pdfDocument = new PdfDocument();
            string tempPath = Path.GetTempPath();

            PdfPage pdfPage = pdfDocument.AddPage();
            pdfPage.Size = PageSize.A4;
            pdfPage.Orientation = PageOrientation.Landscape;

            XGraphics xgraphics = XGraphics.FromPdfPage(pdfPage);
            DateTime currentTime = DateTime.Now;
            // The name carries the time down to ten-thousandths of a second so separate calls use
            // different files; hh is the 12-hour clock.
            string fileName = tempPath + "TrendsChart_" + currentTime.ToString("hh_mm_ss_ffff_", CultureInfo.InvariantCulture) + ".jpg";

            SaveStreamImage(fileName, chartStream);

            XImage xImage = XImage.FromFile(fileName);

            // Draw the image in the middle of page.
            double x = ((xImage.PixelWidth / xImage.HorizontalResolution) / 2);
            // PdfSharp draws in points from the page's top-left corner, so the image top sits 20
            // points below the top edge.
            xgraphics.DrawImage(xImage, x, 20);

            // false keeps pdfStream open so it can be returned; the caller owns it.
            pdfDocument.Save(pdfStream, false);
            xImage.Dispose();
            File.Delete(fileName);
            return pdfStream;
        }

        /// <summary>
        /// Generates the PDF stream.
        /// </summary>
        /// <param name="streams">The streams.</param>
        /// <returns>The PDF Stream</returns>
        public MemoryStream GeneratePdfStream(Collection<MemoryStream> streams)
        {
            PdfDocument outPdf = new PdfDocument();

            // Pages are appended in collection order; null entries are skipped.
            foreach (MemoryStream stream in streams) 
            {
                if (stream != null)
                {
                    // PdfSharp only lets pages be added to another document from a document opened
                    // in Import mode.
                    PdfDocument inputPdf = PdfReader.Open(stream, PdfDocumentOpenMode.Import);

                    foreach (PdfPage page in inputPdf.Pages)
                    {
                        outPdf.AddPage(page);
                    }
                }
            }

            MemoryStream pdfStream = new MemoryStream();
            outPdf.Save(pdfStream, false);
            return pdfStream;
        }

        /// <summary>
        /// Gets the percentage from position.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <param name="maximum">The maximum.</param>
        /// <returns>The value of percentage</returns>
        private static float GetPercentageFromPosition(float position, float maximum)
        {
            // Chart positions are percentages of the chart size, so this converts a pixel amount:
            // 75 pixels on a 1000-pixel width gives 7.5. A maximum of 0 gives infinity in float
            // arithmetic, not an exception.
            return position / maximum * 100;
        }

        /// <summary>
        /// Saves the stream image.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="chartStream">The chart stream.</param>
        private static void SaveStreamImage(string filePath, MemoryStream chartStream)
        {
            var newImage = Image.FromStream(chartStream);
            // The Bitmap copy holds its own pixels, so the saved file does not depend on the
            // stream behind newImage.
            Bitmap bitmapImg = new Bitmap(newImage);

            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmapImg);

            // Fix a bug that image contains part of text
            graphics.DrawImage(newImage, 0, 0, newImage.Width, newImage.Height);
            bitmapImg.Save(filePath);

            newImage.Dispose();
            bitmapImg.Dispose();
            graphics.Dispose();
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // if called by Dispose and Dispose not already called
            if (disposing && chart != null)
            {
                // Setting chart to null makes a second Dispose call do nothing.
                chart.Dispose();
                chart = null;
            }
        }
         #endregion
    }
}    
