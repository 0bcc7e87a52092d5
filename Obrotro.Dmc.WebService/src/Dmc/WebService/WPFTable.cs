/*
 * Builds a bordered WPF table from rows of string dictionaries and renders it to a JPEG file in
 * the temp folder. The constructor sets up one row group. FillData then adds a title row spanning
 * all columns, a bold header row, and one row per dictionary, reading each value by its column
 * header. SaveAsImage wraps the table in a flow document 1200 units wide, renders the first page
 * to a 1200 by 900 bitmap, and returns the path of the saved file. FillData must run before
 * SaveAsImage for the image to contain data.
 */
using System;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Globalization;
using System.IO;

namespace Obrotro.Dmc.WebService
{
    public class WPFTable
    {
        private Table table;

        public WPFTable()
        {
            table = new Table();
            table.RowGroups.Add(new TableRowGroup());
            table.BorderThickness = (Thickness)new ThicknessConverter().ConvertFromInvariantString("0.05cm");
            table.BorderBrush = Brushes.Black;
            table.CellSpacing = 0.0;
        }

        /// <summary>
        /// Maps a column count to a character limit: 7 columns give 11, 6 give 12, 5 give 15, and
        /// any other count gives 100.
        /// </summary>
        public static int GetColumnMaxChar(int numberOfColumn)
        {
            switch (numberOfColumn)
            {
                case 7:
                    return 11;
                case 6:
                    return 12;
                case 5:
                    return 15;
            }

            return 100;
        }

        public void FillData(IEnumerable<Dictionary<string, string>> dataDictionary, string[] columnHeaders, string title)
        {
            var totalColumn = Enumerable.Count(columnHeaders);

            var tableRow = new TableRow();
            tableRow.FontSize = 20;
            tableRow.FontWeight = FontWeights.Bold;
            FillRowData(tableRow, new[] { title });
            // The title is a single cell, so it is stretched across every column.
            tableRow.Cells[0].ColumnSpan = totalColumn;
            table.RowGroups[0].Rows.Add(tableRow);

            for (var i = 0; i < totalColumn; i++)
            {
                table.Columns.Add(new TableColumn());
                // The columns share 1070 units equally. For example, with 5 columns each one is
                // 214 wide.
                table.Columns[i].Width = new GridLength(1070.0 / totalColumn);
            }

            tableRow = new TableRow();
            tableRow.FontWeight = FontWeights.Bold;
            FillRowData(tableRow, columnHeaders);
            table.RowGroups[0].Rows.Add(tableRow);

            foreach (var dict in dataDictionary)
            {
                tableRow = new TableRow();
                var i = 0;
                var rowData = new string[totalColumn];
                foreach (var header in columnHeaders)
                {
                    // Values are taken in header order. Each dictionary needs a key for every
                    // header, or the indexer throws KeyNotFoundException.
                    rowData[i++] = dict[header];
                }

                FillRowData(tableRow, rowData);
                table.RowGroups[0].Rows.Add(tableRow);
            }
        }

        public string SaveAsImage()
        {
            var document = new FlowDocument();
            document.PageWidth = 1200;
            document.ColumnWidth = 1200;
            document.Blocks.Add(table);

            var contents = ConvertFlowDocumentToBitmap(document, new Size(1200, 900));

            var image = new JpegBitmapEncoder();
            image.Frames.Add(BitmapFrame.Create(contents));
            var tempPath = Path.GetTempPath();
            var currentTime = DateTime.Now;
            // The name uses a 12-hour clock with no date or AM/PM, for example
            // TrendsChartData_03_15_42_1234_.jpg. Because FileMode.Create is used, a file with the
            // same name is overwritten.
            var fileName = tempPath + "TrendsChartData_" + currentTime.ToString("hh_mm_ss_ffff_", CultureInfo.InvariantCulture) + ".jpg";

            using (var out1 = new FileStream(fileName, FileMode.Create))
            {
                image.Save(out1);
            }

            return fileName;
        }

        private void FillRowData(TableRow currentRow, string[] rowDatas)
        {
            // j always equals i here, because FillData passes a new, empty row and each pass
            // appends exactly one cell.
            var j = 0;
            for (var i = 0; i < rowDatas.Length; i++)
            {
                currentRow.Cells.Add(new TableCell(new Paragraph(new Run(rowDatas[i]))));
                currentRow.Cells[j].BorderBrush = Brushes.Black;
                currentRow.Cells[j].TextAlignment = TextAlignment.Center;
                currentRow.Cells[j].BorderThickness = (Thickness)new ThicknessConverter().ConvertFromInvariantString("0.02cm");
                j++;
            }
        }

        private BitmapSource ConvertFlowDocumentToBitmap(FlowDocument document, Size size)
        {
            var paginator = ((IDocumentPaginatorSource)document).DocumentPaginator;
            paginator.PageSize = size;
            var v = new DrawingVisual();
            using (var cxt = v.RenderOpen())
            {
                // Paints a white background first, so areas the page does not cover come out white
                // in the JPEG.
                cxt.DrawRectangle(Brushes.White, null, new Rect(size));
            }

            // Only page 0 is drawn. Table rows that extend past 900 units of height do not appear
            // in the image.
            v.Children.Add(paginator.GetPage(0).Visual);

            const double dpi = 96;
            // At 96 DPI, one device-independent unit maps to one pixel, so the bitmap is 1200 by
            // 900 pixels.
            var rtb = new RenderTargetBitmap((int)size.Width, (int)size.Height, dpi, dpi, PixelFormats.Pbgra32);
            rtb.Render(v);
            return rtb;
        }
    }
}
