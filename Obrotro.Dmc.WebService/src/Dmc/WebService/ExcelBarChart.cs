/*
 * Holds an Open XML bar chart together with the ids of its two axes.
 */
using DocumentFormat.OpenXml.Drawing.Charts;

namespace Obrotro.Dmc.WebService
{
    public class ExcelBarChart
    {
        internal BarChart barChart;
        internal int xAxisId;
        internal int yAxisId;
    }
}
