/*
 * Holds an Open XML line chart together with the ids of its two axes.
 */
using DocumentFormat.OpenXml.Drawing.Charts;

namespace Obrotro.Dmc.WebService
{
    internal class ExcelLineChart
    {
        public LineChart lineChart;
        public int xAxisId;
        public int yAxisId;
    }
}
