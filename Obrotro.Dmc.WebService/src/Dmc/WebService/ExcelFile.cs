/*
 * Builds an Excel workbook in memory with the Open XML SDK and lets callers fill it with sheets,
 * data blocks and charts. The constructor creates the package, the workbook and a fixed
 * stylesheet. Sheets are then added, and tables or text lists are written at a shared cursor
 * (nextCellToUse). AddWorksheet resets that cursor to A1, and each data write or chart placement
 * moves it down, so where content lands depends on the order of calls. CreateChart registers an
 * ExcelChart under an integer id and anchors it on a sheet, and later series and axis calls reach
 * the chart through that id. SaveAsFile saves the parts and writes the stream's bytes to disk, and
 * Dispose closes the package.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using DataTable = System.Data.DataTable;
using System.Globalization;
using System.IO;
using System.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using O15 = DocumentFormat.OpenXml.Office2013.Excel;
using X12A14 = DocumentFormat.OpenXml.Office2010.Excel;
using X15 = DocumentFormat.OpenXml.Office2013.Excel;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;
using X14 = DocumentFormat.OpenXml.Office2010.Excel;

namespace Obrotro.Dmc.WebService
{
    public partial class ExcelFile : IExcelFile, IDisposable
    {
        /// <summary>
        /// chartNamespace is used as the GraphicData Uri that marks the graphic frame as a chart;
        /// the drawing and main namespaces are declared on each worksheet drawing.
        /// </summary>
        private const string chartNamespace = "http://schemas.openxmlformats.org/drawingml/2006/chart";
        private const string relationshipNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private const string mainNamespace = "http://schemas.openxmlformats.org/drawingml/2006/main";
        private const string drawingNamespace = "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing";

        /// <summary>
        /// Backing store for the whole package; SaveAsMemoryStream hands out this same instance.
        /// </summary>
        MemoryStream memoryStream;
        SpreadsheetDocument document; 
        /// <summary>
        /// Write cursor holding a 1-based row and column; data methods read it to place a block and
        /// then advance it past that block.
        /// </summary>
        SpreadsheetCell nextCellToUse;
        /// <summary>
        /// Holds the drawings part used by the most recent CreateDrawingArea call.
        /// </summary>
        DrawingsPart drawingPart;
        /// <summary>
        /// Charts keyed by the id that CreateChart returns; it is created on the first CreateChart,
        /// so series and axis calls must come after at least one chart exists.
        /// </summary>
        Dictionary<int, ExcelChart> ExlsCharts;

        public ExcelFile()
        {
            memoryStream = new MemoryStream();
            
            //excel file
            document = SpreadsheetDocument.Create(memoryStream, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook);

            //add workbook
            document.AddWorkbookPart();
            Workbook workbook = new Workbook();
            document.WorkbookPart.Workbook = workbook;

            //add stylesheet
            WorkbookStylesPart stylePart = document.WorkbookPart.AddNewPart<WorkbookStylesPart>();
            // The cell format indexes built here are used by StyleIndex below: 1 for filter lines,
            // and 3 for table titles and headers.
            stylePart.Stylesheet = CreateStyleSheet();

            // New content starts at A1 until a sheet or a write moves the cursor.
            nextCellToUse = new SpreadsheetCell() { row = 1, col = 1 };
        }

        /// <summary>
        /// Appends a worksheet part and its Sheet entry and returns the new sheet id, which callers
        /// pass to the insert and chart methods.
        /// </summary>
        public uint AddWorksheet(string sheetName)
        {
            //add worksheet
            WorksheetPart worksheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
            worksheetPart.Worksheet = new Worksheet(new SheetData());

            Sheets sheets = document.WorkbookPart.Workbook.GetFirstChild<Sheets>();
            string relationshipId = document.WorkbookPart.GetIdOfPart(worksheetPart);
            uint sheetId = 1;
            // The first call finds no Sheets element in the fresh workbook and creates one.
            if (sheets == null)
            {
                sheets = new Sheets();
                document.WorkbookPart.Workbook.Append(sheets);
            }
            // Max throws on an empty sequence, so the first sheet keeps id 1; later ids are the
            // current maximum plus one, e.g. ids 1 and 3 give 4.
            if (sheets.Elements<Sheet>().Count() > 0)
            {
                sheetId =
                    sheets.Elements<Sheet>().Select(s => s.SheetId.Value).Max() + 1;
            }
            // Id is the relationship id that links this entry to its worksheet part;
            // GetWorksheetPart follows it back.
            Sheet sheet = new Sheet() { Id = relationshipId, SheetId = sheetId, Name = sheetName.ToString(CultureInfo.CurrentCulture) };
            sheets.Append(sheet);

            // Each new sheet starts writing at A1, even if the previous sheet left the cursor
            // lower.
            nextCellToUse.row = 1;
            nextCellToUse.col = 1;

            return sheetId;
        }

        /// <summary>
        /// Writes the table at the current cursor; AddDataTable then moves the cursor below it.
        /// </summary>
        public void InsertDataInWorksheet(DataTable table, uint sheetId)
        {
            WorksheetPart wsPart = GetWorksheetPart(document.WorkbookPart, sheetId);
            Worksheet worksheet = wsPart.Worksheet;
            SheetData sheetData = worksheet.GetFirstChild<SheetData>();

            AddDataTable(sheetData, table, nextCellToUse);
        }

        /// <summary>
        /// Writes each string on its own row at the cursor column; AddDataValue moves the cursor
        /// below them.
        /// </summary>
        public void InsertDataInWorksheet(string[] filters, uint sheetId)
        {
            WorksheetPart wsPart = GetWorksheetPart(document.WorkbookPart, sheetId);
            Worksheet worksheet = wsPart.Worksheet;
            SheetData sheetData = worksheet.GetFirstChild<SheetData>();

            AddDataValue(sheetData, filters, nextCellToUse);
        }

        public void AddLineChartSeries(int chartId, string seriesTitle, Dictionary<object, string> axisData, uint index, uint order, string color, bool isPrimary)
        {
            // An id never returned by CreateChart makes the indexer throw KeyNotFoundException.
            ExcelChart chart = ExlsCharts[chartId];
            chart.AddLineSeries(seriesTitle, index, order, color, axisData, isPrimary);
        }

        public void AddBarChartSeries(int chartId, string seriesTitle, Dictionary<object, string> axisData, uint index, uint order, string color, bool isPrimary, bool isValueShownOnBar)
        {
            ExcelChart chart = ExlsCharts[chartId];
            chart.AddBarSeries(seriesTitle, index, order, color, axisData, isPrimary, isValueShownOnBar);
        }

        /// <summary>
        /// Offsets and sizes are in cells: the chart spans from (chartColOffset, chartRowOffset) to
        /// (chartColOffset + width, chartRowOffset + height) as zero-based anchor indices.
        /// </summary>
        public int CreateChart(string chartTitle, uint sheetId, int chartColOffset, int chartRowOffset, int height, int width)
        {
            int chartIndex;
            ExcelChart chart = new ExcelChart();
            if(ExlsCharts == null)
            {
                ExlsCharts = new Dictionary<int, ExcelChart>();
            }
            // Both branches use the current Count as the new id, so ids run 0, 1, 2 in creation
            // order.
            if (ExlsCharts.Count == 0)
            {
                ExlsCharts.Add(chartIndex = 0, chart);
            }
            else
            {
                chartIndex = ExlsCharts.Count;
                ExlsCharts.Add(chartIndex, chart);
            }
            ExcelChart thisChart = ExlsCharts[chartIndex];
            thisChart.CreateChart(chartTitle);

            // The chart must already be in ExlsCharts, because CreateDrawingArea looks it up by
            // chartIndex to give it its chart part.
            CreateDrawingArea(chartIndex, sheetId, chartColOffset, chartRowOffset, height, width);

            return chartIndex;
        }

        public MemoryStream SaveAsMemoryStream()
        {
            // Returns the live backing stream without calling document.Save.
            return memoryStream;
        }

        public void SaveAsFile(String fileName)
        {
            // Saving flushes all parts into the stream before it is copied; the document stays open
            // until Dispose closes it.
            document.Save();
            // Copies the whole stream buffer after the save, so the file holds everything written
            // so far.
            File.WriteAllBytes(fileName, memoryStream.ToArray());
        }

        /// <summary>
        /// Reads an existing file into a new stream; it does not touch this instance's document.
        /// </summary>
        public MemoryStream GetMemoryStream(String fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            return new MemoryStream(bytes);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the managed path does work; the document is closed and then disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Ask member objects to dispose
                document.Close();
                document.Dispose();
            }
        }
        #region Private methods

        /// <summary>
        /// Forwards to the chart, but in a different argument order: ExcelChart.SetChartAxis takes
        /// startDate and endDate before xAxisInterval.
        /// </summary>
        public void SetChartAxis(int chartId, int primaryAxisMaxValue, int primaryAxisMinValue, int primaryYaxisMajorUnit, int xAxisInterval,
            int secondaryAxisMaxValue, int secondaryAxisMinValue, int secondaryYaxisMajorUnit,
            DateTime? startDate, DateTime? endDate, bool isSecondaryExist,
            string xAxisTitleName,string primaryYaxisTitleName, string secondaryYaxisTitleName)
        {
            ExcelChart chart = ExlsCharts[chartId];
            chart.SetChartAxis(primaryAxisMaxValue, primaryAxisMinValue, primaryYaxisMajorUnit, startDate, endDate, xAxisInterval,
                secondaryAxisMaxValue, secondaryAxisMinValue, secondaryYaxisMajorUnit, isSecondaryExist, xAxisTitleName, primaryYaxisTitleName, secondaryYaxisTitleName);
        }

        /// <summary>
        /// Adds a drawings part to the sheet, anchors one graphic frame between two cell markers,
        /// and attaches a new chart part that the ExcelChart fills in.
        /// </summary>
        private void CreateDrawingArea(int chartId, uint sheetId, int chartColOffset, int chartRowOffset, int height, int width)
        {
            WorksheetPart wsPart = GetWorksheetPart(document.WorkbookPart, sheetId);
            string relId = "";
            // relId is passed by ref and then used both as the ChartReference id and as the id of
            // the ChartPart added below, which is what ties the frame to its chart.
            DrawingsPart drawingsPart = AddDrawingPart(wsPart, ref relId);

            Xdr.WorksheetDrawing worksheetDrawing = new Xdr.WorksheetDrawing();  
            worksheetDrawing.AddNamespaceDeclaration("OpenXmlDrawingSpreadSheet", drawingNamespace);
            worksheetDrawing.AddNamespaceDeclaration("OpenXmlDrawing", mainNamespace);

            Xdr.ColumnId columnId;
            Xdr.ColumnOffset columnOffset;
            Xdr.RowId rowId;
            Xdr.RowOffset rowOffset;

            // Anchor markers take zero-based column and row indices as text, so the ints are
            // formatted with the invariant culture.
            String fromCol = chartColOffset.ToString(CultureInfo.InvariantCulture);
            String fromRow = chartRowOffset.ToString(CultureInfo.InvariantCulture);

            String toCol = (chartColOffset + width).ToString(CultureInfo.InvariantCulture);
            String toRow = (chartRowOffset + height).ToString(CultureInfo.InvariantCulture);
            // The cursor column moves to the chart's column, so later data lines up with the
            // chart's left edge.
            nextCellToUse.col = chartColOffset;
            int toRowNumber = 0;
            // The parse always succeeds on a string built from an int. The cursor jumps five rows
            // past the chart's end row only if it is above it, e.g. chartRowOffset 2 and height 20
            // give toRow 22 and move a cursor at row 3 to 27.
            if ((Int32.TryParse(toRow, out toRowNumber)) && (nextCellToUse.row < toRowNumber))
            {
                //space between charts
                nextCellToUse.row = toRowNumber + 5;
            }

            SetColumnRow(fromCol, fromRow, out columnId, out columnOffset, out rowId, out rowOffset);

            Xdr.FromMarker fromMarker = new Xdr.FromMarker();  // Start to locate where the Drawing Object will be placed.
            fromMarker.Append(columnId);
            fromMarker.Append(columnOffset);
            fromMarker.Append(rowId);
            fromMarker.Append(rowOffset);

            SetColumnRow(toCol, toRow, out columnId, out columnOffset, out rowId, out rowOffset);

            Xdr.ToMarker toMarker = new Xdr.ToMarker();  // Start to locate where the Drawing Object will end its placement.
            toMarker.Append(columnId);
            toMarker.Append(columnOffset);
            toMarker.Append(rowId);
            toMarker.Append(rowOffset);

            // The transform's offset and extents are all zero; the two-cell anchor alone sets the
            // chart's position and size.
            Xdr.GraphicFrame gf = new Xdr.GraphicFrame() { Macro = "" };
            Xdr.NonVisualGraphicFrameProperties nv = new Xdr.NonVisualGraphicFrameProperties();

            Xdr.NonVisualDrawingProperties nvdp = new Xdr.NonVisualDrawingProperties() { Id = 1, Name = "" };
            Xdr.NonVisualGraphicFrameDrawingProperties nvgfdp = new Xdr.NonVisualGraphicFrameDrawingProperties();

            nv.Append(nvdp);
            nv.Append(nvgfdp);

            gf.Append(nv);

            Xdr.Transform t = new Xdr.Transform();
            A.Offset o = new A.Offset() { X = 0L, Y = 0L };
            A.Extents e = new A.Extents() { Cx = 0L, Cy = 0L };

            t.Append(o);
            t.Append(e);

            gf.Append(t);

            A.Graphic g = new A.Graphic();
            A.GraphicData gd = new A.GraphicData() { Uri = chartNamespace };
            // This id must match the relationship id of the ChartPart added after the drawing is
            // set, or the frame points at nothing.
            ChartReference cr = new ChartReference() { Id = relId };

            gd.Append(cr);
            g.Append(gd);

            gf.Append(g);
            Xdr.TwoCellAnchor anchor = new Xdr.TwoCellAnchor();
            anchor.Append(fromMarker);
            anchor.Append(toMarker);
            anchor.Append(gf);

            Xdr.ClientData clientData = new Xdr.ClientData();  // Excel 需要此对象
            anchor.Append(clientData);

            worksheetDrawing.Append(anchor);

            // Assigns this chart's drawing as the part's content and keeps the part in drawingPart
            // before adding the chart part to it.
            drawingsPart.WorksheetDrawing = worksheetDrawing;
            drawingPart = drawingsPart;
            // Creating the chart part under relId makes the ChartReference above resolve to it.
            ChartPart chartPart = drawingPart.AddNewPart<ChartPart>(relId);

            ExcelChart chart = ExlsCharts[chartId];
            chart.CreateChartPart(chartPart);           
        }

        /// <summary>
        /// Builds one anchor marker's parts from the given column and row text; both offsets are
        /// "0", so the chart snaps to cell corners.
        /// </summary>
        private static void SetColumnRow(String fromCol, string fromRow, out Xdr.ColumnId columnId, out Xdr.ColumnOffset columnOffset, out Xdr.RowId rowId, out Xdr.RowOffset rowOffset)
        {
            columnId = new Xdr.ColumnId() { Text = fromCol };
            columnOffset = new Xdr.ColumnOffset() { Text = "0" };

            rowId = new Xdr.RowId() { Text = fromRow };
            rowOffset = new Xdr.RowOffset() { Text = "0" };
        }

        /// <summary>
        /// Finds the Sheet entry with this id and follows its relationship id to the part; First
        /// throws InvalidOperationException if no sheet has the id.
        /// </summary>
        private static WorksheetPart GetWorksheetPart(WorkbookPart workbookPart, uint sheetId)
        {
            //select the Sheet that matches the id provided
            string relationshipId =
                workbookPart.Workbook.Descendants<Sheet>()
                    .First(s => sheetId.Equals(s.SheetId.Value))
                    .Id;

            return (WorksheetPart)workbookPart.GetPartById(relationshipId);
        }

        /// <summary>
        /// Builds the one stylesheet shared by every sheet. Its elements are appended in the
        /// schema's order: fonts, fills, borders, cellStyleXfs, cellXfs, cellStyles, dxfs,
        /// tableStyles.
        /// </summary>
        private static Stylesheet CreateStyleSheet()
        {
            Stylesheet ss = new Stylesheet();
            //Add FONT list
            Fonts fonts = new Fonts() { Count = 1U, KnownFonts = true };
            //fonts append
            Font font = new Font();
            FontSize fontSize = new FontSize() { Val = 11D };
            Color color = new Color() { Theme = 1U };
            FontName fontName = new FontName() { Val = "Calibri" };
            FontFamilyNumbering fontFamilyNumbering = new FontFamilyNumbering() { Val = 2 };
            FontScheme fontScheme = new FontScheme() { Val = FontSchemeValues.Minor };
            font.Append(fontSize);
            font.Append(color);
            font.Append(fontName);
            font.Append(fontFamilyNumbering);
            font.Append(fontScheme);
            fonts.Append(font);


            //Add Fill list
            Fills fills = new Fills() { Count = 5U };
            // Fill 0 (none) and fill 1 (gray125) are the two fills Excel reserves at the start of
            // the list, so the custom solid fills begin at index 2.
            Fill fill = new Fill();
            PatternFill patternfill = new PatternFill() { PatternType = PatternValues.None };
            fill.Append(patternfill);

            Fill fill1 = new Fill();
            PatternFill patternfill1 = new PatternFill() { PatternType = PatternValues.Gray125 };
            fill1.Append(patternfill1);

            Fill fill2 = new Fill();
            PatternFill patternFill2 = new PatternFill() { PatternType = PatternValues.Solid };
            ForegroundColor foregroundColor = new ForegroundColor() { Rgb = "C0C0C0" };
            BackgroundColor backgroundColor = new BackgroundColor() { Indexed = 64U };
            patternFill2.Append(foregroundColor);
            patternFill2.Append(backgroundColor);
            fill2.Append(patternFill2);

            Fill fill3 = new Fill();
            PatternFill patternFill3 = new PatternFill() { PatternType = PatternValues.Solid };
            ForegroundColor foregroundColor2 = new ForegroundColor() { Rgb = "B2FF66" };
            BackgroundColor backgroundColor2 = new BackgroundColor() { Indexed = 64U };
            patternFill3.Append(foregroundColor2);
            patternFill3.Append(backgroundColor2);
            fill3.Append(patternFill3);

            Fill fill4 = new Fill();
            PatternFill patternFill4 = new PatternFill() { PatternType = PatternValues.Solid };
            ForegroundColor foregroundColor3 = new ForegroundColor() { Rgb = "FFFFFF00" };
            BackgroundColor backgroundColor3 = new BackgroundColor() { Indexed = 64U };
            patternFill4.Append(foregroundColor3);
            patternFill4.Append(backgroundColor3);
            fill4.Append(patternFill4);

            fills.Append(fill);
            fills.Append(fill1);
            fills.Append(fill2);
            fills.Append(fill3);
            fills.Append(fill4);

            //Add Border list
            Borders borders = new Borders() { Count = 1U };
            Border border = new Border();
            LeftBorder leftBorder = new LeftBorder();
            RightBorder rightBorder = new RightBorder();
            TopBorder topBorder = new TopBorder();
            BottomBorder bottomBorder = new BottomBorder();
            DiagonalBorder diagonalBorder = new DiagonalBorder();
            border.Append(leftBorder);
            border.Append(rightBorder);
            border.Append(topBorder);
            border.Append(bottomBorder);
            border.Append(diagonalBorder);
            borders.Append(border);

            // Add CellFormat list
            CellStyleFormats cellStyleFormats = new CellStyleFormats() { Count = 1U };
            CellFormat defaultCFormat = new CellFormat() { NumberFormatId = 0U, FontId = 0U, FillId = 0U, BorderId = 0U };
            cellStyleFormats.Append(defaultCFormat);

            // StyleIndex picks from this list: 0 is the default, and 1, 2 and 3 apply fills 2, 3
            // and 4.
            CellFormats cellFormats = new CellFormats() { Count = 4U };
            CellFormat cellFormat = new CellFormat() { NumberFormatId = 0U, FontId = 0U, FillId = 0U, BorderId = 0U, FormatId = 0U };
            CellFormat cellFormat1 = new CellFormat() { NumberFormatId = 0U, FontId = 0U, FillId = 2U, BorderId = 0U, FormatId = 0U, ApplyFill = true };
            CellFormat cellFormat2 = new CellFormat() { NumberFormatId = 0U, FontId = 0U, FillId = 3U, BorderId = 0U, FormatId = 0U, ApplyFill = true };
            CellFormat cellFormat3 = new CellFormat() { NumberFormatId = 0U, FontId = 0U, FillId = 4U, BorderId = 0U, FormatId = 0U, ApplyFill = true };

            cellFormats.Append(cellFormat);
            cellFormats.Append(cellFormat1);
            cellFormats.Append(cellFormat2);
            cellFormats.Append(cellFormat3);


            CellStyles cellStyles = new CellStyles() { Count = 1U };
            CellStyle cellStyle = new CellStyle() { Name = "Normal", FormatId = 0U, BuiltinId = 0U };
            cellStyles.Append(cellStyle);

            DifferentialFormats differentialFormats = new DifferentialFormats() { Count = 0U };
            TableStyles tableStyles = new TableStyles() { Count = 0U, DefaultTableStyle = "TableStyleMedium2", DefaultPivotStyle = "PivotStyleMedium9" };
            ss.Append(fonts);
            ss.Append(fills);
            ss.Append(borders);
            ss.Append(cellStyleFormats);
            ss.Append(cellFormats);
            ss.Append(cellStyles);
            ss.Append(differentialFormats);
            ss.Append(tableStyles);

            return ss;
        }
        /// <summary>
        /// Converts a 1-based column number to letters in bijective base 26. For 28: modifier 27 %
        /// 26 = 1 gives 'B' and dividend (28 - 1) / 26 = 1; then modifier 0 gives 'A', so the
        /// result is "AB". Zero or negative input gives an empty string.
        /// </summary>
        private static string getColumnName(int columnIndex)
        {
            int dividend = columnIndex;
            string columnName = String.Empty;
            int modifier;

            while (dividend > 0)
            {
                modifier = (dividend - 1) % 26;
                columnName =
                    Convert.ToChar(65 + modifier).ToString() + columnName;
                dividend = (dividend - modifier) / 26;
            }

            return columnName;
        }

        /// <summary>
        /// Ints and doubles become numeric cells written with the invariant culture; every other
        /// value, including decimal, long and DateTime, is stored as inline text from ToString.
        /// </summary>
        private static Cell createTextCell(int columnIndex, int rowIndex, object cellValue)
        {
            var cell = new Cell();

            cell.CellReference = getColumnName(columnIndex) + rowIndex;
            if(cellValue is int || cellValue is double)
            {
                cell.DataType = CellValues.Number;
                var dataValue = new CellValue();
                cell.StyleIndex = 0; //set default cell appearance
                dataValue.Text = Convert.ToString(cellValue, CultureInfo.InvariantCulture);
                cell.Append(dataValue);
            }
            else
            {
                cell.DataType = CellValues.InlineString;
                var inlineString = new InlineString();
                var t = new Text();

                // A DBNull cell from a DataRow turns into empty text here.
                t.Text = cellValue.ToString();
                inlineString.AppendChild(t);
                cell.AppendChild(inlineString);
            }

            return cell;
        }

        /// <summary>
        /// Builds one row holding a cell for each table column, placed left to right starting at
        /// colIndex.
        /// </summary>
        private static Row createContentRow(DataRow dataRow, int rowIndex, int colIndex)
        {
            var row = new Row();
            row.RowIndex = (UInt32)rowIndex;

            for (int i = 0; i < dataRow.Table.Columns.Count; i++)
            {
                var cell = createTextCell(colIndex + i, rowIndex, dataRow[i]);
                row.AppendChild(cell);
            }
            return row;

        }

        /// <summary>
        /// Lays out a title row, a header row and one row per data record starting at the cursor,
        /// then moves the cursor below the block.
        /// </summary>
        private void AddDataTable(SheetData data, DataTable table, SpreadsheetCell nextCellToUse)
        {
            // The cursor is read from the parameter, but the updates at the end go to the field
            // through this.
            int rowId = nextCellToUse.row;
            int colId = nextCellToUse.col;
            Row row = new Row() { RowIndex = (uint)rowId };

            // Write title
            Cell cell = new Cell();
            // The title sits about mid-width: 5 columns starting at column 1 put it in column 1 +
            // 5/2 = 3, which is "C".
            cell.CellReference = getColumnName(colId + table.Columns.Count/2) + rowId;
            cell.DataType = CellValues.InlineString;
            // Style 3 applies the last solid fill, which the column headers below also use.
            cell.StyleIndex = 3;

            Text t = new Text();
            t.Text = table.TableName;
            InlineString inlineString = new InlineString();
            inlineString.AppendChild(t);
            cell.AppendChild(inlineString);
            row.AppendChild(cell);
            data.AppendChild(row);

            rowId++;

            // Write Headers
            Row headerRow = new Row() { RowIndex = (uint)rowId };

            foreach (DataColumn column in table.Columns)
            {
                // IndexOf gives the column's position, so headers line up with the data cells that
                // createContentRow writes.
                Cell cell1 = createTextCell(table.Columns.IndexOf(column) + colId, rowId, column.ColumnName);
                cell1.StyleIndex = 3; //set default cell appearance
                headerRow.AppendChild(cell1);
            }
            data.AppendChild(headerRow);

            int i = 0;
            for (; i < table.Rows.Count; i++)
            {
                data.AppendChild(createContentRow(table.Rows[i], rowId + 1 + i, colId));
            }

            this.nextCellToUse.col = 1;
            // One blank row is left after the data. Starting at row 1 with 3 records, the title is
            // row 1, the headers row 2, the data rows 3–5, and the cursor moves to 2 + 2 + 3 = 7.
            this.nextCellToUse.row = rowId + 2 + i;
        }

        /// <summary>
        /// Writes each string as a single styled cell in its own row, all in the cursor column.
        /// </summary>
        private void AddDataValue(SheetData sheetData, string[] filters, SpreadsheetCell nextCellToUse)
        {
            int rowId = nextCellToUse.row;
            int colId = nextCellToUse.col;
          
            int index = 0;
            foreach (String f in filters)
            {
                // Each string gets its own Row element, so rowId + index must not already exist in
                // this sheet's data.
                Row row = new Row() { RowIndex = (uint)(rowId + index) };
                Cell cell = new Cell();
                cell.CellReference = getColumnName(colId) + (rowId + index);
                cell.DataType = CellValues.InlineString;
                cell.StyleIndex = 1; //set default cell appearance
                InlineString inlineString = new InlineString();
                Text t = new Text();

                t.Text = f.ToString();
                inlineString.AppendChild(t);
                cell.AppendChild(inlineString);
                row.AppendChild(cell);
                sheetData.AppendChild(row);
                index++;
            }
            this.nextCellToUse.col = 1;
            // Leaves one blank row, e.g. two strings from row 7 fill rows 7 and 8 and move the
            // cursor to 10; an empty array just moves it down one row.
            this.nextCellToUse.row = rowId + index + 1;
        }
        #endregion
    }
}
