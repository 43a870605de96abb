using System;
using System.IO;
using Microsoft.Office.Interop.Excel;
using ObroBex.ProjectEngine;

namespace ObroBex
{
    /// <summary>
    /// Base of the Excel reports: an Excel session with one new workbook whose first sheet is active.
    /// A report writes its cells, saves a copy to Excelpath, quits and opens the copy with Excel.exe.
    /// </summary>
    class ExcelBase : IDisposable
    {
        protected Application ExcelApp;
        protected Worksheet wsSHeet;
        internal readonly string Excelpath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");

        public ExcelBase()
        {
            ExcelApp = new Application();
            // Worksheets is 1-based, so index 1 is the first sheet of the workbook just added.
            wsSHeet = (Worksheet)ExcelApp.Workbooks.Add(Type.Missing).Worksheets[1];
        }

        protected void BorderAround(Range range, int oleColor)
        {
            range.Borders[XlBordersIndex.xlEdgeLeft].Color = oleColor;
            range.Borders[XlBordersIndex.xlEdgeTop].Color = oleColor;
            range.Borders[XlBordersIndex.xlEdgeRight].Color = oleColor;
            range.Borders[XlBordersIndex.xlEdgeBottom].Color = oleColor;
        }

        /// <summary>Quits Excel (again, if the report did) and releases the sheet and the application.</summary>
        public void Dispose()
        {
            // A second Dispose, or one after the fields were cleared, does nothing.
            if (ExcelApp == null)
                return;
            ExcelApp.Quit();
            while (Helper.releaseObject(wsSHeet) > 0) ;
            while (Helper.releaseObject(ExcelApp) > 0) ;
            wsSHeet = null;
            ExcelApp = null;
        }
    }
}
