// Stands in for Series, DataPoint and DataPointCollection of
// System.Windows.Forms.DataVisualization.Charting (MS Chart), with only the members the web service's
// MSChartWrapper uses.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A set of data points drawn in one colour and chart type.
    /// </summary>
    public class Series : ChartNamedElement
    {
        /// <summary>
        /// Creates a series with the given name.
        /// </summary>
        public Series(string name)
        {
            Name = name;
        }

        /// <summary>How the points are drawn.</summary>
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;

        /// <summary>Y axis the series is plotted against.</summary>
        public AxisType YAxisType { get; set; } = AxisType.Primary;

        /// <summary>How Y values are read.</summary>
        public ChartValueType YValueType { get; set; } = ChartValueType.Auto;

        /// <summary>How X values are read; DateTime and Time make the X axis a date axis.</summary>
        public ChartValueType XValueType { get; set; } = ChartValueType.Auto;

        /// <summary>Colour of the series.</summary>
        public Color Color { get; set; } = Color.SteelBlue;

        /// <summary>Name of the chart area the series is drawn in.</summary>
        public string ChartArea { get; set; }

        /// <summary>Name of the legend listing the series.</summary>
        public string Legend { get; set; }

        /// <summary>Text shown for the series in its legend.</summary>
        public string LegendText { get; set; }

        /// <summary>The points.</summary>
        public DataPointCollection Points { get; } = new DataPointCollection();

        /// <summary>
        /// Comma-separated "Name = Value" settings; PixelPointWidth sets the column width in pixels.
        /// </summary>
        public string CustomProperties { get; set; } = string.Empty;

        /// <summary>Whether each point's value is written beside it.</summary>
        public bool IsValueShownAsLabel { get; set; }

        internal string GetCustomProperty(string name)
        {
            foreach (string part in (CustomProperties ?? string.Empty).Split(','))
            {
                string[] pair = part.Split('=');
                if (pair.Length == 2 && string.Equals(pair[0].Trim(), name, StringComparison.OrdinalIgnoreCase))
                {
                    return pair[1].Trim();
                }
            }

            return null;
        }
    }

    /// <summary>
    /// One point of a series.
    /// </summary>
    public class DataPoint
    {
        /// <summary>X value (an OLE Automation date for date series; 0 for points added by AddY).</summary>
        public double XValue { get; set; }

        /// <summary>Y values; the first one is plotted.</summary>
        public double[] YValues { get; set; } = new double[] { 0 };

        /// <summary>Text shown on the X axis at this point instead of the formatted value.</summary>
        public string AxisLabel { get; set; } = string.Empty;

        /// <summary>Marker drawn on the point.</summary>
        public MarkerStyle MarkerStyle { get; set; } = MarkerStyle.None;

        /// <summary>True when the point was added with a null value: it is not drawn.</summary>
        internal bool IsEmpty { get; set; }
    }

    /// <summary>
    /// The points of a series, in the order added.
    /// </summary>
    public class DataPointCollection : IEnumerable<DataPoint>
    {
        private readonly List<DataPoint> points = new List<DataPoint>();

        /// <summary>Number of points.</summary>
        public int Count { get { return points.Count; } }

        /// <summary>The point at the given index.</summary>
        public DataPoint this[int index] { get { return points[index]; } }

        /// <summary>
        /// Adds a point with an X value and Y value(s); a null Y makes an empty point.
        /// </summary>
        /// <returns>Index of the new point.</returns>
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = CreatePoint(yValue);
            point.XValue = xValue is DateTime ? ((DateTime)xValue).ToOADate() : Convert.ToDouble(xValue, global::System.Globalization.CultureInfo.InvariantCulture);
            points.Add(point);
            return points.Count - 1;
        }

        /// <summary>
        /// Adds a point with Y value(s) only; it is placed by its index.
        /// </summary>
        /// <returns>Index of the new point.</returns>
        public int AddY(params object[] yValue)
        {
            points.Add(CreatePoint(yValue));
            return points.Count - 1;
        }

        /// <summary>Enumerates the points.</summary>
        public IEnumerator<DataPoint> GetEnumerator()
        {
            return points.GetEnumerator();
        }

        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
        {
            return points.GetEnumerator();
        }

        private static DataPoint CreatePoint(object[] yValue)
        {
            DataPoint point = new DataPoint();
            if (yValue == null || yValue.Length == 0 || yValue[0] == null)
            {
                point.IsEmpty = true;
                return point;
            }

            point.YValues = new double[yValue.Length];
            for (int i = 0; i < yValue.Length; i++)
            {
                point.YValues[i] = yValue[i] == null ? 0 : Convert.ToDouble(yValue[i], global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return point;
        }
    }
}
