// Stands in for the enumerations of System.Windows.Forms.DataVisualization.Charting (MS Chart)
// that the web service's MSChartWrapper uses; only the members it names are declared.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Chart type of a series.
    /// </summary>
    public enum SeriesChartType
    {
        /// <summary>Points joined by a line.</summary>
        Line,

        /// <summary>One vertical bar per point.</summary>
        Column
    }

    /// <summary>
    /// Which Y axis a series is plotted against.
    /// </summary>
    public enum AxisType
    {
        /// <summary>The left Y axis.</summary>
        Primary,

        /// <summary>The right Y axis.</summary>
        Secondary
    }

    /// <summary>
    /// How X and Y values of a series are to be read.
    /// </summary>
    public enum ChartValueType
    {
        /// <summary>Chosen from the values.</summary>
        Auto,

        /// <summary>64-bit integers.</summary>
        Int64,

        /// <summary>Dates (OLE Automation dates), labelled with the date.</summary>
        DateTime,

        /// <summary>Dates (OLE Automation dates), labelled with the time of day.</summary>
        Time
    }

    /// <summary>
    /// Unit of an axis or tick-mark interval.
    /// </summary>
    public enum DateTimeIntervalType
    {
        /// <summary>Inherits the axis unit.</summary>
        Auto,

        /// <summary>Plain numbers.</summary>
        Number,

        /// <summary>Minutes.</summary>
        Minutes,

        /// <summary>Hours.</summary>
        Hours,

        /// <summary>Days.</summary>
        Days,

        /// <summary>Calendar months.</summary>
        Months
    }

    /// <summary>
    /// Image formats SaveImage writes.
    /// </summary>
    public enum ChartImageFormat
    {
        /// <summary>Portable Network Graphics.</summary>
        Png
    }

    /// <summary>
    /// Marker drawn on a data point.
    /// </summary>
    public enum MarkerStyle
    {
        /// <summary>No marker.</summary>
        None,

        /// <summary>A filled circle.</summary>
        Circle
    }

    /// <summary>
    /// Which chart elements are drawn anti-aliased.
    /// </summary>
    public enum AntiAliasingStyles
    {
        /// <summary>Lines and shapes.</summary>
        Graphics
    }

    /// <summary>
    /// Quality of text anti-aliasing.
    /// </summary>
    public enum TextAntiAliasingQuality
    {
        /// <summary>The system's setting.</summary>
        SystemDefault
    }

    /// <summary>
    /// How axis labels are fitted.
    /// </summary>
    [Flags]
    public enum LabelAutoFitStyles
    {
        /// <summary>The label font may shrink down to LabelAutoFitMinFontSize.</summary>
        DecreaseFont = 2
    }
}
