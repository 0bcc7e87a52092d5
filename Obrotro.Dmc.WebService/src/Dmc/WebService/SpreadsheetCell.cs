/*
 * Pairs a row number with a column number to locate one worksheet cell.
 */
namespace Obrotro.Dmc.WebService
{
    internal class SpreadsheetCell
    {
        public int row;
        public int col;
    }
}
