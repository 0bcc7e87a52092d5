/*
 * Declares two export option enums: file format and trends CSV data kind.
 */
namespace Obrotro.Dmc.WebService
{
    public enum ExportFormat
    {
        PDF,
        CSV,
        Excel
    }

    public enum ExportTrendsCsvDataType
    {
        None,
        Chart,
        Table
    }
}
