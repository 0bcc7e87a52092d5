using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Obrotro.Dmc.WebService
{
    public partial class ExcelFile
    {
        /// <summary>
        /// Gives the worksheet its drawing part, creating it and the sheet's drawing element on
        /// first use, and sets relId to a free relationship id inside that part, for the chart
        /// part the caller adds under it.
        /// </summary>
        private static DrawingsPart AddDrawingPart(WorksheetPart wsPart, ref string relId)
        {
            DrawingsPart drawingsPart = wsPart.DrawingsPart;
            if (drawingsPart == null)
            {
                drawingsPart = wsPart.AddNewPart<DrawingsPart>();
                // The drawing element follows SheetData, the only other child the sheets here carry.
                wsPart.Worksheet.Append(new Drawing() { Id = wsPart.GetIdOfPart(drawingsPart) });
            }

            int next = drawingsPart.Parts.Count() + 1;
            while (drawingsPart.Parts.Any(p => p.RelationshipId == "rId" + next))
            {
                next++;
            }
            relId = "rId" + next;

            return drawingsPart;
        }
    }
}
