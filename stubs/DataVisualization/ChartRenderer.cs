// Part of the stand-in for System.Windows.Forms.DataVisualization (MS Chart): draws a Chart with
// System.Drawing. Each chart area gets its plot box, grid, axes with ticks and labels, axis titles
// and its line and column series; then the legends and the titles are drawn where their positions
// put them.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Draws one chart onto a Graphics.
    /// </summary>
    internal sealed class ChartRenderer
    {
        private const float LeftMargin = 58f;
        private const float RightMargin = 58f;
        private const float TopMargin = 24f;
        private const float BottomMargin = 38f;

        private readonly Chart chart;
        private readonly Graphics graphics;

        internal ChartRenderer(Chart chart, Graphics graphics)
        {
            this.chart = chart;
            this.graphics = graphics;
        }

        internal void Draw()
        {
            // Smoothing is turned on only when AntiAliasing is exactly Graphics, so All leaves
            // lines unsmoothed, and TextAntiAliasingQuality is not read at all: text always gets
            // the system default hint. MS Chart treats All as including graphics anti-aliasing and
            // applies the text quality setting to text.
            graphics.SmoothingMode = chart.AntiAliasing == AntiAliasingStyles.Graphics ? SmoothingMode.AntiAlias : SmoothingMode.None;
            graphics.TextRenderingHint = TextRenderingHint.SystemDefault;
            graphics.Clear(Color.White);

            int index = 0;
            int areaCount = chart.ChartAreas.Count;
            foreach (ChartArea area in chart.ChartAreas)
            {
                DrawArea(area, AreaRectangle(area, index++, areaCount));
            }

            index = 0;
            foreach (Legend legend in chart.Legends)
            {
                DrawLegend(legend, index++);
            }

            float nextAutoTitleY = 4f;
            foreach (Title title in chart.Titles)
            {
                nextAutoTitleY = DrawTitle(title, nextAutoTitleY);
            }
        }

        private RectangleF AreaRectangle(ChartArea area, int index, int count)
        {
            if (!area.Position.Auto)
            {
                return area.Position.ToPixels(chart.Width, chart.Height);
            }

            // Auto-positioned areas are stacked in equal horizontal bands below a 30-pixel strip
            // and take the left 80% of the width. For example, two areas in a 300 by 300 chart get
            // bands 135 pixels high at y 30 and y 165, each 240 pixels wide. MS Chart instead
            // sizes auto areas around the docked titles and legends.
            float band = (chart.Height - 30f) / Math.Max(1, count);
            return new RectangleF(0, 30f + band * index, chart.Width * 0.8f, band);
        }

        private void DrawArea(ChartArea area, RectangleF bounds)
        {
            List<Series> series = chart.Series.Where(s => s.ChartArea == area.Name).ToList();
            bool hasSecondary = series.Any(s => s.YAxisType == AxisType.Secondary);
            RectangleF plot = RectangleF.FromLTRB(
                bounds.Left + LeftMargin,
                bounds.Top + TopMargin,
                bounds.Right - (hasSecondary ? RightMargin : 10f),
                bounds.Bottom - BottomMargin);
            if (plot.Width <= 1 || plot.Height <= 1)
            {
                return;
            }

            bool dateAxis = series.Any(s => s.XValueType == ChartValueType.DateTime || s.XValueType == ChartValueType.Time);
            double xMin, xMax;
            XRange(area.AxisX, series, dateAxis, out xMin, out xMax);
            Scale y1 = YScale(area.AxisY, series.Where(s => s.YAxisType == AxisType.Primary));
            Scale y2 = YScale(area.AxisY2, series.Where(s => s.YAxisType == AxisType.Secondary));

            Func<double, float> toX = x => plot.Left + (float)((x - xMin) / (xMax - xMin) * plot.Width);

            // Y grid and labels.
            using (Font labelFont = LabelFont(area.AxisY))
            using (Pen gridPen = new Pen(area.AxisY.MajorGrid.LineColor))
            using (Brush textBrush = new SolidBrush(Color.Black))
            {
                for (double v = y1.Min; v <= y1.Max + y1.Step / 1000; v += y1.Step)
                {
                    float py = y1.ToY(v, plot);
                    if (area.AxisY.MajorGrid.Enabled)
                    {
                        graphics.DrawLine(gridPen, plot.Left, py, plot.Right, py);
                    }

                    graphics.DrawLine(Pens.Black, plot.Left - TickLength(area.AxisY.MajorTickMark, chart.Width), py, plot.Left, py);
                    DrawText(FormatNumber(v, area.AxisY.LabelStyle.Format), labelFont, textBrush, new PointF(plot.Left - 4, py), ContentAlignment.MiddleRight);
                }

                if (hasSecondary)
                {
                    using (Pen gridPen2 = new Pen(area.AxisY2.MajorGrid.LineColor))
                    {
                        for (double v = y2.Min; v <= y2.Max + y2.Step / 1000; v += y2.Step)
                        {
                            float py = y2.ToY(v, plot);
                            if (area.AxisY2.MajorGrid.Enabled)
                            {
                                graphics.DrawLine(gridPen2, plot.Left, py, plot.Right, py);
                            }

                            graphics.DrawLine(Pens.Black, plot.Right, py, plot.Right + TickLength(area.AxisY2.MajorTickMark, chart.Width), py);
                            DrawText(FormatNumber(v, area.AxisY2.LabelStyle.Format), labelFont, textBrush, new PointF(plot.Right + 4, py), ContentAlignment.MiddleLeft);
                        }
                    }
                }
            }

            DrawXAxis(area, series, plot, dateAxis, xMin, xMax, toX);

            // Axis lines and titles.
            graphics.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);
            using (Font titleFont = new Font(FontFamily.GenericSansSerif, 8f))
            {
                DrawVerticalText(area.AxisY.Title, titleFont, bounds.Left + 2, plot);
                if (hasSecondary)
                {
                    DrawVerticalText(area.AxisY2.Title, titleFont, plot.Right + RightMargin - 14, plot);
                }
            }

            // Series: columns first so lines stay visible on top.
            List<Series> columns = series.Where(s => s.ChartType == SeriesChartType.Column).ToList();
            GraphicsState state = graphics.Save();
            graphics.SetClip(RectangleF.Inflate(plot, 1, 1));
            for (int i = 0; i < columns.Count; i++)
            {
                DrawColumns(columns[i], i, columns.Count, plot, dateAxis, toX, columns[i].YAxisType == AxisType.Secondary ? y2 : y1);
            }

            // Only Column and Line series are drawn, with columns drawn before lines. A series of
            // any other SeriesChartType is passed over without error, whereas MS Chart draws each
            // chart type.
            foreach (Series line in series.Where(s => s.ChartType == SeriesChartType.Line))
            {
                DrawLine(line, plot, dateAxis, toX, line.YAxisType == AxisType.Secondary ? y2 : y1);
            }

            graphics.Restore(state);

            // Value labels are drawn unclipped, so a label above the highest column shows.
            for (int i = 0; i < columns.Count; i++)
            {
                if (columns[i].IsValueShownAsLabel)
                {
                    DrawColumnValues(columns[i], i, columns.Count, plot, dateAxis, toX, columns[i].YAxisType == AxisType.Secondary ? y2 : y1);
                }
            }
        }

        private void DrawXAxis(ChartArea area, List<Series> series, RectangleF plot, bool dateAxis, double xMin, double xMax, Func<double, float> toX)
        {
            Axis axis = area.AxisX;
            List<DataPoint> labelled = series.SelectMany(s => s.Points).Where(p => !string.IsNullOrEmpty(p.AxisLabel)).ToList();
            bool timeLabels = series.Any(s => s.XValueType == ChartValueType.Time);

            using (Font labelFont = LabelFont(axis))
            using (Pen gridPen = new Pen(axis.MajorGrid.LineColor))
            using (Brush textBrush = new SolidBrush(Color.Black))
            {
                if (!dateAxis)
                {
                    // Category axis: one slot per point index, labelled by the points' AxisLabel.
                    Series first = series.FirstOrDefault();
                    int count = first == null ? 0 : first.Points.Count;
                    for (int i = 0; i < count; i++)
                    {
                        float px = toX(i + 1);
                        graphics.DrawLine(Pens.Black, px, plot.Bottom, px, plot.Bottom + TickLength(axis.MajorTickMark, chart.Height));
                        DrawText(first.Points[i].AxisLabel, labelFont, textBrush, new PointF(px, plot.Bottom + 4), ContentAlignment.TopCenter);
                    }

                    return;
                }

                if (axis.MinorTickMark.Enabled)
                {
                    foreach (double x in Ticks(axis, axis.MinorTickMark, xMin, xMax))
                    {
                        float px = toX(x);
                        graphics.DrawLine(Pens.Black, px, plot.Bottom, px, plot.Bottom + TickLength(axis.MinorTickMark, chart.Height));
                    }
                }

                double step = StepInDays(axis.Interval, axis.IntervalType, xMin);
                foreach (double x in Ticks(axis, axis.MajorTickMark, xMin, xMax))
                {
                    float px = toX(x);
                    if (axis.MajorGrid.Enabled)
                    {
                        graphics.DrawLine(gridPen, px, plot.Top, px, plot.Bottom);
                    }

                    if (axis.MajorTickMark.Enabled)
                    {
                        graphics.DrawLine(Pens.Black, px, plot.Bottom, px, plot.Bottom + TickLength(axis.MajorTickMark, chart.Height));
                    }
                }

                foreach (double x in LabelPositions(axis, xMin, xMax))
                {
                    // A point on this label position that carries its own AxisLabel replaces the
                    // formatted value.
                    DataPoint point = labelled.FirstOrDefault(p => Math.Abs(p.XValue - x) < step / 2);
                    string text = point != null ? point.AxisLabel : FormatDate(DateTime.FromOADate(x), axis.LabelStyle.Format, timeLabels);
                    DrawText(text, labelFont, textBrush, new PointF(toX(x), plot.Bottom + 4), ContentAlignment.TopCenter);
                }
            }
        }

        private static float ColumnWidth(Series series, int count, RectangleF plot)
        {
            float width;
            string pixelWidth = series.GetCustomProperty("PixelPointWidth");
            if (pixelWidth == null || !float.TryParse(pixelWidth, NumberStyles.Float, CultureInfo.InvariantCulture, out width))
            {
                width = Math.Max(2f, plot.Width / Math.Max(1, series.Points.Count) * 0.8f / count);
            }

            return width;
        }

        private void DrawColumnValues(Series series, int index, int count, RectangleF plot, bool dateAxis, Func<double, float> toX, Scale scale)
        {
            float width = ColumnWidth(series, count, plot);
            float zeroY = scale.ToY(Math.Max(scale.Min, 0), plot);
            using (Font valueFont = new Font(FontFamily.GenericSansSerif, 7f))
            {
                for (int i = 0; i < series.Points.Count; i++)
                {
                    DataPoint point = series.Points[i];
                    if (!point.IsEmpty)
                    {
                        float centre = toX(dateAxis ? point.XValue : i + 1) + (index - (count - 1) / 2f) * width;
                        float top = scale.ToY(point.YValues[0], plot);
                        DrawText(FormatNumber(point.YValues[0], string.Empty), valueFont, Brushes.Black, new PointF(centre, Math.Min(top, zeroY) - 2), ContentAlignment.BottomCenter);
                    }
                }
            }
        }

        private void DrawColumns(Series series, int index, int count, RectangleF plot, bool dateAxis, Func<double, float> toX, Scale scale)
        {
            float width = ColumnWidth(series, count, plot);
            float zeroY = scale.ToY(Math.Max(scale.Min, 0), plot);
            using (Brush brush = new SolidBrush(series.Color))
            {
                for (int i = 0; i < series.Points.Count; i++)
                {
                    DataPoint point = series.Points[i];
                    if (point.IsEmpty)
                    {
                        continue;
                    }

                    float centre = toX(dateAxis ? point.XValue : i + 1) + (index - (count - 1) / 2f) * width;
                    float top = scale.ToY(point.YValues[0], plot);
                    graphics.FillRectangle(brush, centre - width / 2, Math.Min(top, zeroY), width, Math.Abs(zeroY - top));
                }
            }
        }

        private void DrawLine(Series series, RectangleF plot, bool dateAxis, Func<double, float> toX, Scale scale)
        {
            using (Pen pen = new Pen(series.Color, 2f))
            using (Brush brush = new SolidBrush(series.Color))
            {
                PointF? previous = null;
                for (int i = 0; i < series.Points.Count; i++)
                {
                    DataPoint point = series.Points[i];
                    if (point.IsEmpty)
                    {
                        // An empty point breaks the line.
                        previous = null;
                        continue;
                    }

                    PointF current = new PointF(toX(dateAxis ? point.XValue : i + 1), scale.ToY(point.YValues[0], plot));
                    if (previous.HasValue)
                    {
                        graphics.DrawLine(pen, previous.Value, current);
                    }

                    if (point.MarkerStyle == MarkerStyle.Circle)
                    {
                        graphics.FillEllipse(brush, current.X - 3, current.Y - 3, 6, 6);
                    }

                    previous = current;
                }
            }
        }

        private void DrawLegend(Legend legend, int index)
        {
            List<Series> series = chart.Series.Where(s => s.Legend == legend.Name).ToList();
            if (series.Count == 0)
            {
                return;
            }

            RectangleF box = legend.Position.Auto
                ? new RectangleF(chart.Width * 0.8f, 30f + index * 60f, chart.Width * 0.2f - 4, 50f)
                : legend.Position.ToPixels(chart.Width, chart.Height);
            using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(7, legend.AutoFitMinFontSize)))
            {
                float y = box.Top + 2;
                float lineHeight = font.GetHeight(graphics) + 2;
                foreach (Series s in series)
                {
                    using (Brush swatch = new SolidBrush(s.Color))
                    {
                        graphics.FillRectangle(swatch, box.Left + 2, y + lineHeight / 2 - 4, 14, 8);
                    }

                    graphics.DrawString(s.LegendText ?? s.Name, font, Brushes.Black, new RectangleF(box.Left + 20, y, Math.Max(10, box.Width - 20), lineHeight * 2));
                    y += lineHeight;
                }
            }
        }

        private float DrawTitle(Title title, float nextAutoY)
        {
            if (string.IsNullOrEmpty(title.Text))
            {
                return nextAutoY;
            }

            if (title.Position.Auto)
            {
                SizeF size = graphics.MeasureString(title.Text, title.Font, chart.Width);
                graphics.DrawString(title.Text, title.Font, Brushes.Black, new RectangleF(0, nextAutoY, chart.Width, size.Height), Format(ContentAlignment.TopCenter));
                return nextAutoY + size.Height + 2;
            }

            // A zero width or height means as large as the text, starting at the position.
            RectangleF box = title.Position.ToPixels(chart.Width, chart.Height);
            float width = box.Width > 0 ? box.Width : graphics.MeasureString(title.Text, title.Font).Width + 1;
            SizeF textSize = graphics.MeasureString(title.Text, title.Font, (int)Math.Max(1, width));
            float height = box.Height > 0 ? box.Height : textSize.Height;
            graphics.DrawString(title.Text, title.Font, Brushes.Black, new RectangleF(box.Left, box.Top, width, height), Format(title.Alignment));
            return nextAutoY;
        }

        private void XRange(Axis axis, List<Series> series, bool dateAxis, out double min, out double max)
        {
            if (!dateAxis)
            {
                int count = series.Count == 0 ? 0 : series.Max(s => s.Points.Count);
                min = 0.5;
                max = count + 0.5;
                return;
            }

            List<double> xs = series.SelectMany(s => s.Points).Select(p => p.XValue).ToList();
            min = !double.IsNaN(axis.Minimum) ? axis.Minimum : (xs.Count > 0 ? xs.Min() : 0);
            max = !double.IsNaN(axis.Maximum) ? axis.Maximum : (xs.Count > 0 ? xs.Max() : 1);
            if (max <= min)
            {
                max = min + 1;
            }
        }

        private static Scale YScale(Axis axis, IEnumerable<Series> series)
        {
            List<double> values = series.SelectMany(s => s.Points).Where(p => !p.IsEmpty).Select(p => p.YValues[0]).ToList();
            double dataMin = values.Count > 0 ? values.Min() : 0;
            double dataMax = values.Count > 0 ? values.Max() : 0;
            double min = !double.IsNaN(axis.Minimum) ? axis.Minimum : (axis.IsStartedFromZero ? Math.Min(0, dataMin) : dataMin);
            double max = !double.IsNaN(axis.Maximum) ? axis.Maximum : dataMax;
            if (max <= min)
            {
                max = min + 1;
            }

            double step = NiceStep((max - min) / 5);
            if (double.IsNaN(axis.Minimum))
            {
                min = Math.Floor(min / step) * step;
            }

            if (double.IsNaN(axis.Maximum))
            {
                max = Math.Ceiling(max / step) * step;
            }

            return new Scale { Min = min, Max = max, Step = step };
        }

        private static double NiceStep(double rough)
        {
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            double fraction = rough / magnitude;
            double nice = fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10;
            return nice * magnitude;
        }

        /// <summary>
        /// Positions of major labels: the axis interval from the aligned start, shifted by the
        /// interval offset.
        /// </summary>
        private static IEnumerable<double> LabelPositions(Axis axis, double min, double max)
        {
            return Positions(axis.Interval, axis.IntervalType, axis.IntervalOffset, axis.IntervalOffsetType, min, max);
        }

        private static IEnumerable<double> Ticks(Axis axis, TickMark mark, double min, double max)
        {
            double interval = mark.Interval > 0 ? mark.Interval : axis.Interval;
            DateTimeIntervalType type = mark.IntervalType != DateTimeIntervalType.Auto ? mark.IntervalType : axis.IntervalType;
            return Positions(interval, type, axis.IntervalOffset, axis.IntervalOffsetType, min, max);
        }

        private static IEnumerable<double> Positions(double interval, DateTimeIntervalType type, double offset, DateTimeIntervalType offsetType, double min, double max)
        {
            if (interval <= 0)
            {
                interval = 1;
            }

            double offsetDays = offset == 0 ? 0 : StepInDays(offset, offsetType == DateTimeIntervalType.Auto ? type : offsetType, min);
            if (type == DateTimeIntervalType.Months)
            {
                DateTime start = DateTime.FromOADate(min);
                DateTime month = new DateTime(start.Year, start.Month, 1);
                if (month < start)
                {
                    month = month.AddMonths(1);
                }

                for (int guard = 0; month.ToOADate() <= max && guard < 1000; guard++)
                {
                    yield return month.ToOADate() + offsetDays;
                    month = month.AddMonths((int)Math.Max(1, interval));
                }

                yield break;
            }

            double step = StepInDays(interval, type, min);
            double first = Math.Ceiling((min - offsetDays) / step - 1e-9) * step + offsetDays;
            int limit = 2000;
            for (double x = first; x <= max + step / 1000 && limit-- > 0; x += step)
            {
                yield return x;
            }
        }

        /// <summary>
        /// Only Minutes, Hours and Months are converted here, and a month counts as 30 days. Every
        /// other interval type, such as Years, Weeks or Seconds, is taken as a count of days,
        /// unlike MS Chart, which steps by the named calendar unit. Month label positions are not
        /// affected, because Positions steps real calendar months itself. The 30-day step is used
        /// only for interval offsets and for matching a point's AxisLabel to a label position.
        /// </summary>
        private static double StepInDays(double interval, DateTimeIntervalType type, double at)
        {
            switch (type)
            {
                case DateTimeIntervalType.Minutes:
                    return interval / 1440.0;
                case DateTimeIntervalType.Hours:
                    return interval / 24.0;
                case DateTimeIntervalType.Months:
                    return interval * 30.0;
                default:
                    return interval <= 0 ? 1 : interval;
            }
        }

        private static float TickLength(TickMark mark, int chartSize)
        {
            return Math.Max(2f, mark.Size * chartSize / 100f);
        }

        private static Font LabelFont(Axis axis)
        {
            // Label fonts do not auto-fit. The size is 8 points, raised to LabelAutoFitMinFontSize
            // or lowered to LabelAutoFitMaxFontSize where those bounds require it. MS Chart
            // instead shrinks or grows auto-fitted labels between those bounds so that they fit.
            return new Font(FontFamily.GenericSansSerif, Math.Max(axis.LabelAutoFitMinFontSize, Math.Min(axis.LabelAutoFitMaxFontSize, 8)));
        }

        private static string FormatNumber(double value, string format)
        {
            return value.ToString(string.IsNullOrEmpty(format) ? "G6" : format, CultureInfo.CurrentCulture);
        }

        private static string FormatDate(DateTime value, string format, bool timeLabels)
        {
            if (string.IsNullOrEmpty(format))
            {
                format = timeLabels ? "t" : "d";
            }

            return value.ToString(format, CultureInfo.CurrentCulture);
        }

        private void DrawText(string text, Font font, Brush brush, PointF anchor, ContentAlignment alignment)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            SizeF size = graphics.MeasureString(text, font);
            float x = anchor.X, y = anchor.Y;
            switch (alignment)
            {
                case ContentAlignment.MiddleRight:
                    x -= size.Width;
                    y -= size.Height / 2;
                    break;
                case ContentAlignment.MiddleLeft:
                    y -= size.Height / 2;
                    break;
                case ContentAlignment.TopCenter:
                    x -= size.Width / 2;
                    break;
                case ContentAlignment.BottomCenter:
                    x -= size.Width / 2;
                    y -= size.Height;
                    break;
            }

            graphics.DrawString(text, font, brush, x, y);
        }

        private void DrawVerticalText(string text, Font font, float left, RectangleF plot)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            SizeF size = graphics.MeasureString(text, font);
            GraphicsState state = graphics.Save();
            graphics.TranslateTransform(left, plot.Top + plot.Height / 2 + size.Width / 2);
            graphics.RotateTransform(-90);
            graphics.DrawString(text, font, Brushes.Black, 0, 0);
            graphics.Restore(state);
        }

        private static StringFormat Format(ContentAlignment alignment)
        {
            StringFormat format = new StringFormat();
            string name = alignment.ToString();
            format.LineAlignment = name.StartsWith("Top", StringComparison.Ordinal) ? StringAlignment.Near : name.StartsWith("Bottom", StringComparison.Ordinal) ? StringAlignment.Far : StringAlignment.Center;
            format.Alignment = name.EndsWith("Left", StringComparison.Ordinal) ? StringAlignment.Near : name.EndsWith("Right", StringComparison.Ordinal) ? StringAlignment.Far : StringAlignment.Center;
            return format;
        }

        /// <summary>
        /// Value range of a Y axis and its label step.
        /// </summary>
        private sealed class Scale
        {
            internal double Min;
            internal double Max;
            internal double Step;

            internal float ToY(double value, RectangleF plot)
            {
                // Values outside the scale fall outside the plot and are clipped there.
                return plot.Bottom - (float)((value - Min) / (Max - Min) * plot.Height);
            }
        }
    }
}
