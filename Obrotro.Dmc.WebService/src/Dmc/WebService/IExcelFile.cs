using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Owns an open spreadsheet document, so dispose it once the saved stream or file has been
    /// taken.
    /// </summary>
    public interface IExcelFile : IDisposable
    {
        /// <summary>
        /// Finds the sheet with a specified name, if found, returns the sheet id otherwise inserts and returns the new sheet id
        /// </summary>
        uint AddWorksheet(string sheetName);
        /// <summary>
        /// Bulk inserts data in a Worksheet.
        /// </summary>
        /// <param name="table">DataTable to store with Columns, their respective Types and Values</param>
        /// <param name="sheetId">SheetId of the sheet within the excel document</param>
        void InsertDataInWorksheet(DataTable table, uint sheetId);
        /// <summary>
        /// Bulk inserts data in a Worksheet.
        /// </summary>
        /// <param name="sheetId">SheetId of the sheet within the excel document</param>
        void InsertDataInWorksheet(string[] filters, uint sheetId);
        /// <summary>
        /// Adds a Series with coordinates to a specified chart
        /// </summary>
        void AddLineChartSeries(int chartId, string seriesTitle, Dictionary<object, string> axisData, uint index, uint order, string color, bool isPrimary);
        /// <summary>
        /// Adds a Series with coordinates to a specified chart
        /// </summary>
        void AddBarChartSeries(int chartId, string seriesTitle, Dictionary<object, string> axisData, uint index, uint order, string color, bool isPrimary, bool isValueShownOnBar);
        /// <summary>
        /// To create a chart and return the chartId of the newly created chart
        /// </summary>
        int CreateChart(string chartTitle, uint sheetId, int chartColOffset, int chartRowOffset, int height, int width);
        /// <summary>
        /// To Set the Chart Axis values
        /// </summary>
        void SetChartAxis(int chartId, int primaryAxisMaxValue, int primaryAxisMinValue, int primaryYaxisMajorUnit,
            int xAxisInterval, int secondaryAxisMaxValue, int secondaryAxisMinValue, int secondaryYaxisMajorUnit,
            DateTime? startDate, DateTime? endDate, bool isSecondaryExist, string xAxisTitleName, string primaryYaxisTitleName, string secondaryYaxisTitleName = "");
        /// <summary>
        /// Save and stream calls are the last step, after all sheets, data and charts have been
        /// added.
        /// </summary>
        MemoryStream SaveAsMemoryStream();
        void SaveAsFile(string fileName);
        MemoryStream GetMemoryStream(string fileName);
    }
}
