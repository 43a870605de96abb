// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel): the application, its workbooks and their sheets, kept in memory.
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }

        public Workbook ActiveWorkbook { get; internal set; }

        public Sheets Worksheets => ActiveWorkbook.Worksheets;

        /// <summary>The cells of the active sheet.</summary>
        public Range Cells => ActiveWorkbook.ActiveSheet.Cells;

        public Range Columns => ActiveWorkbook.ActiveSheet.Cells;

        public RangeIndexedProperty Range => ActiveWorkbook.ActiveSheet.Range;

        public Range get_Range(object Cell1, object Cell2)
        {
            return ActiveWorkbook.ActiveSheet.get_Range(Cell1, Cell2);
        }

        public void Quit()
        {
            Workbooks.List.Clear();
            ActiveWorkbook = null;
        }
    }

    public class Workbooks
    {
        readonly Application application;
        internal readonly List<Workbook> List = new List<Workbook>();

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        /// <summary>A new workbook with one sheet, "Sheet1", which becomes the active workbook.</summary>
        public Workbook Add(object Template)
        {
            Workbook workbook = new Workbook();
            workbook.Worksheets.Add(null, null, null, null);
            List.Add(workbook);
            application.ActiveWorkbook = workbook;
            return workbook;
        }
    }

    public class _Workbook
    {
        internal _Workbook()
        {
            Worksheets = new Sheets(this);
        }

        public Sheets Worksheets { get; }

        internal Worksheet ActiveSheet { get; set; }

        public bool Saved { get; set; }

        /// <summary>Writes the workbook as text: per sheet its name, its cells row by row, then its formatted rows and columns, merged ranges, comments and charts.</summary>
        public void SaveCopyAs(object Filename)
        {
            using (StreamWriter writer = new StreamWriter((string)Filename))
            {
                foreach (Worksheet sheet in Worksheets.List)
                    sheet.Write(writer);
            }
        }
    }

    public class Workbook : _Workbook
    {
    }

    public class Sheets
    {
        readonly _Workbook workbook;
        internal readonly List<Worksheet> List = new List<Worksheet>();
        int added;

        internal Sheets(_Workbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count => List.Count;

        /// <summary>The sheet at a 1-based position.</summary>
        public object this[object Index] => List[(int)Index - 1];

        /// <summary>As Excel without Before/After: a new sheet "SheetN" before the active one, made active.</summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            Worksheet sheet = new Worksheet(workbook, "Sheet" + ++added);
            List.Insert(workbook.ActiveSheet == null ? 0 : List.IndexOf(workbook.ActiveSheet), sheet);
            workbook.ActiveSheet = sheet;
            return sheet;
        }
    }
}
