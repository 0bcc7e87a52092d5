// Stands in for System.Windows.Forms.DataVisualization.Charting.Chart (MS Chart). Mono's copy is
// a WinForms control that needs an X display and whose SaveImage throws; this one is a plain
// object holding the chart's titles, areas, series and legends, and SaveImage draws them with
// System.Drawing (see ChartRenderer). Only the members the web service's MSChartWrapper calls are declared.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A chart: titles, chart areas with their axes, series and legends, rendered to an image.
    /// </summary>
    public class Chart : IDisposable
    {
        /// <summary>Image width in pixels.</summary>
        public int Width { get; set; } = 300;

        /// <summary>Image height in pixels.</summary>
        public int Height { get; set; } = 300;

        /// <summary>Texts drawn on the chart.</summary>
        public TitleCollection Titles { get; } = new TitleCollection();

        /// <summary>Plotting areas.</summary>
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();

        /// <summary>Data series.</summary>
        public SeriesCollection Series { get; } = new SeriesCollection();

        /// <summary>Legends.</summary>
        public LegendCollection Legends { get; } = new LegendCollection();

        /// <summary>Which elements are drawn anti-aliased.</summary>
        public AntiAliasingStyles AntiAliasing { get; set; } = AntiAliasingStyles.Graphics;

        /// <summary>Quality of text anti-aliasing.</summary>
        public TextAntiAliasingQuality TextAntiAliasingQuality { get; set; } = TextAntiAliasingQuality.SystemDefault;

        /// <summary>
        /// Draws the chart and writes it to the stream in the given format.
        /// </summary>
        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            if (imageStream == null)
            {
                throw new ArgumentNullException("imageStream");
            }

            using (Bitmap bitmap = new Bitmap(Width, Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    new ChartRenderer(this, graphics).Draw();
                }

                bitmap.Save(imageStream, ToImageFormat(format));
            }
        }

        /// <summary>
        /// Releases the chart. It holds no unmanaged resources between renderings.
        /// </summary>
        public void Dispose()
        {
            Series.Clear();
            ChartAreas.Clear();
            Legends.Clear();
            Titles.Clear();
        }

        private static ImageFormat ToImageFormat(ChartImageFormat format)
        {
            switch (format)
            {
                case ChartImageFormat.Png:
                    return ImageFormat.Png;
                default:
                    throw new ArgumentOutOfRangeException("format");
            }
        }
    }
}
