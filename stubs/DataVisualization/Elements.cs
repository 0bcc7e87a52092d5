// Stands in for the chart elements of System.Windows.Forms.DataVisualization.Charting (MS Chart):
// ElementPosition, Title, Legend, ChartArea, Axis, Grid, TickMark and LabelStyle, with only the
// members the web service's MSChartWrapper sets or reads. Positions are percentages of the chart size, as in
// MS Chart.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Position and size of an element in percent of the chart's width and height.
    /// </summary>
    public class ElementPosition
    {
        private float x, y, width, height;

        /// <summary>
        /// True while the element is laid out by the chart; setting a coordinate clears it.
        /// </summary>
        public bool Auto { get; set; } = true;

        /// <summary>Left edge, in percent of the chart width.</summary>
        public float X { get { return x; } set { x = value; Auto = false; } }

        /// <summary>Top edge, in percent of the chart height.</summary>
        public float Y { get { return y; } set { y = value; Auto = false; } }

        /// <summary>Width, in percent of the chart width (0: as wide as the content).</summary>
        public float Width { get { return width; } set { width = value; Auto = false; } }

        /// <summary>Height, in percent of the chart height (0: as high as the content).</summary>
        public float Height { get { return height; } set { height = value; Auto = false; } }

        internal RectangleF ToPixels(int chartWidth, int chartHeight)
        {
            return new RectangleF(x * chartWidth / 100f, y * chartHeight / 100f, width * chartWidth / 100f, height * chartHeight / 100f);
        }
    }

    /// <summary>
    /// Base of the elements a collection finds by name.
    /// </summary>
    public abstract class ChartNamedElement
    {
        /// <summary>Name the element is found by.</summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// A text drawn on the chart.
    /// </summary>
    public class Title : ChartNamedElement
    {
        /// <summary>
        /// Creates a title showing the given text.
        /// </summary>
        public Title(string text)
        {
            Name = text;
            Text = text;
        }

        /// <summary>The text shown.</summary>
        public string Text { get; set; }

        /// <summary>Where the title is drawn.</summary>
        public ElementPosition Position { get; } = new ElementPosition();

        /// <summary>Alignment of the text inside the title's box.</summary>
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;

        /// <summary>Font of the text.</summary>
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 9.0f, FontStyle.Bold);
    }

    /// <summary>
    /// A box listing the series linked to it (by Series.Legend) with their colours.
    /// </summary>
    public class Legend : ChartNamedElement
    {
        /// <summary>
        /// Creates a legend with the given name.
        /// </summary>
        public Legend(string name)
        {
            Name = name;
        }

        /// <summary>Chart area the legend belongs to.</summary>
        public string DockedToChartArea { get; set; }

        /// <summary>Whether the legend sits inside its chart area.</summary>
        public bool IsDockedInsideChartArea { get; set; }

        /// <summary>Smallest font size (points) the legend text may use.</summary>
        public int AutoFitMinFontSize { get; set; } = 7;

        /// <summary>Where the legend is drawn.</summary>
        public ElementPosition Position { get; } = new ElementPosition();
    }

    /// <summary>
    /// A plotting area with a category/date X axis and two Y axes.
    /// </summary>
    public class ChartArea : ChartNamedElement
    {
        /// <summary>
        /// Creates a chart area with the given name.
        /// </summary>
        public ChartArea(string name)
        {
            Name = name;
        }

        /// <summary>Name of the area this one is aligned with.</summary>
        public string AlignWithChartArea { get; set; }

        /// <summary>Where the area is drawn.</summary>
        public ElementPosition Position { get; } = new ElementPosition();

        /// <summary>The horizontal axis.</summary>
        public Axis AxisX { get; } = new Axis();

        /// <summary>The left vertical axis.</summary>
        public Axis AxisY { get; } = new Axis();

        /// <summary>The right vertical axis, drawn when a series uses it.</summary>
        public Axis AxisY2 { get; } = new Axis();
    }

    /// <summary>
    /// An axis: its scale, interval, tick marks, grid and labels.
    /// </summary>
    public class Axis
    {
        /// <summary>Whether an automatic scale includes zero.</summary>
        public bool IsStartedFromZero { get; set; } = true;

        /// <summary>Lines across the plot at each major interval.</summary>
        public Grid MajorGrid { get; } = new Grid();

        /// <summary>Long tick marks, at each label.</summary>
        public TickMark MajorTickMark { get; } = new TickMark { Enabled = true };

        /// <summary>Short tick marks between labels.</summary>
        public TickMark MinorTickMark { get; } = new TickMark { Enabled = false };

        /// <summary>How labels are fitted.</summary>
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; } = LabelAutoFitStyles.DecreaseFont;

        /// <summary>Smallest label font size, in points.</summary>
        public int LabelAutoFitMinFontSize { get; set; } = 6;

        /// <summary>Largest label font size, in points.</summary>
        public int LabelAutoFitMaxFontSize { get; set; } = 10;

        /// <summary>Axis title, drawn beside the axis.</summary>
        public string Title { get; set; } = string.Empty;

        /// <summary>Unit of Interval.</summary>
        public DateTimeIntervalType IntervalType { get; set; } = DateTimeIntervalType.Auto;

        /// <summary>Distance between labels (0: automatic).</summary>
        public double Interval { get; set; }

        /// <summary>Shift of the label grid, in IntervalOffsetType units.</summary>
        public double IntervalOffset { get; set; }

        /// <summary>Unit of IntervalOffset.</summary>
        public DateTimeIntervalType IntervalOffsetType { get; set; } = DateTimeIntervalType.Auto;

        /// <summary>Lowest value shown (NaN: automatic).</summary>
        public double Minimum { get; set; } = double.NaN;

        /// <summary>Highest value shown (NaN: automatic).</summary>
        public double Maximum { get; set; } = double.NaN;

        /// <summary>Label format.</summary>
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    /// <summary>
    /// Grid lines of an axis.
    /// </summary>
    public class Grid
    {
        /// <summary>Whether the grid is drawn.</summary>
        public bool Enabled { get; set; } = true;

        /// <summary>Colour of the grid lines.</summary>
        public Color LineColor { get; set; } = Color.Black;
    }

    /// <summary>
    /// Tick marks of an axis.
    /// </summary>
    public class TickMark
    {
        /// <summary>Whether the tick marks are drawn.</summary>
        public bool Enabled { get; set; }

        /// <summary>Length, in percent of the chart size across the axis.</summary>
        public float Size { get; set; } = 1f;

        /// <summary>Distance between marks (0: the axis interval).</summary>
        public double Interval { get; set; }

        /// <summary>Unit of Interval (Auto: the axis unit).</summary>
        public DateTimeIntervalType IntervalType { get; set; } = DateTimeIntervalType.Auto;
    }

    /// <summary>
    /// Format of axis labels.
    /// </summary>
    public class LabelStyle
    {
        /// <summary>.NET format string for the label values (empty: by value type).</summary>
        public string Format { get; set; } = string.Empty;
    }
}
