// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel): a rectangle of cells on a sheet and the formats set through it.
using System;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        internal readonly Worksheet Sheet;
        internal readonly int Row1;
        internal readonly int Column1;
        internal readonly int Row2;
        internal readonly int Column2;

        internal Range(Worksheet sheet, int row1, int column1, int row2, int column2)
        {
            Sheet = sheet;
            Row1 = row1;
            Column1 = column1;
            Row2 = row2;
            Column2 = column2;
        }

        /// <summary>The cell at a 1-based position counted from the range's top left cell; setting it sets that cell's value.</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = Row1 + Convert.ToInt32(RowIndex) - 1;
                int column = Column1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(Sheet, row, column, row, column);
            }
            set
            {
                Sheet.SetValue(Row1 + Convert.ToInt32(RowIndex) - 1, Column1 + Convert.ToInt32(ColumnIndex) - 1, (object)value);
            }
        }

        public Range Cells => this;

        public Range EntireColumn => new Range(Sheet, 1, Column1, Worksheet.MaxRows, Column2);

        public Range EntireRow => new Range(Sheet, Row1, 1, Row2, Worksheet.MaxColumns);

        public Interior Interior => new Interior(this);

        public Font Font => new Font(this);

        public Borders Borders => new Borders(this);

        /// <summary>
        /// Reading gives the width of the range's first column only, while Excel gives null when
        /// the columns of the range differ in width.
        /// </summary>
        public object ColumnWidth
        {
            get { return Sheet.GetColumnWidth(Column1); }
            set { Sheet.SetFormat(EntireColumn, "ColumnWidth", value); }
        }

        public object RowHeight
        {
            set { Sheet.SetFormat(EntireRow, "RowHeight", value); }
        }

        public object OutlineLevel
        {
            set { Sheet.SetFormat(EntireRow, "OutlineLevel", value); }
        }

        public object HorizontalAlignment
        {
            set { Sheet.SetFormat(this, "HorizontalAlignment", value); }
        }

        public object VerticalAlignment
        {
            set { Sheet.SetFormat(this, "VerticalAlignment", value); }
        }

        public object Orientation
        {
            set { Sheet.SetFormat(this, "Orientation", value); }
        }

        public object WrapText
        {
            set { Sheet.SetFormat(this, "WrapText", value); }
        }

        /// <summary>
        /// Across is ignored and the whole range becomes one merged area, unlike Excel, where
        /// Across true merges each row of the range on its own.
        /// </summary>
        public void Merge(object Across)
        {
            Sheet.Merge(this);
        }

        public void AddComment(object Text)
        {
            Sheet.AddComment(Row1, Column1, Convert.ToString(Text));
        }

        /// <summary>A1 form: "B2", "B2:D4", whole columns "B:C", whole rows "3:3".</summary>
        internal string Address
        {
            get
            {
                if (Row1 == 1 && Row2 == Worksheet.MaxRows)
                    return Letters(Column1) + ":" + Letters(Column2);
                if (Column1 == 1 && Column2 == Worksheet.MaxColumns)
                    return Row1 + ":" + Row2;
                string first = Letters(Column1) + Row1;
                return Row1 == Row2 && Column1 == Column2 ? first : first + ":" + Letters(Column2) + Row2;
            }
        }

        static string Letters(int column)
        {
            string letters = "";
            for (; column > 0; column = (column - 1) / 26)
                letters = (char)('A' + (column - 1) % 26) + letters;
            return letters;
        }
    }

    /// <summary>Excel's indexed property Range[Cell1, Cell2] of a sheet.</summary>
    public class RangeIndexedProperty
    {
        readonly Worksheet sheet;

        internal RangeIndexedProperty(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public Range this[object Cell1, object Cell2] => sheet.get_Range(Cell1, Cell2);
    }

    public class Interior
    {
        readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        /// <summary>An OLE (BGR) colour.</summary>
        public object Color
        {
            set { range.Sheet.SetFormat(range, "Interior.Color", value); }
        }
    }

    public class Font
    {
        readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        public object Bold
        {
            set { range.Sheet.SetFormat(range, "Font.Bold", value); }
        }

        public object Color
        {
            set { range.Sheet.SetFormat(range, "Font.Color", value); }
        }

        public object Size
        {
            set { range.Sheet.SetFormat(range, "Font.Size", value); }
        }
    }

    public class Borders
    {
        readonly Range range;

        internal Borders(Range range)
        {
            this.range = range;
        }

        public Border this[XlBordersIndex Index] => new Border(range, Index);
    }

    /// <summary>One edge of a range: colouring it colours that side of the cells along the edge.</summary>
    public class Border
    {
        readonly Range edge;
        readonly XlBordersIndex index;

        internal Border(Range range, XlBordersIndex index)
        {
            this.index = index;
            switch (index)
            {
                case XlBordersIndex.xlEdgeLeft:
                    edge = new Range(range.Sheet, range.Row1, range.Column1, range.Row2, range.Column1);
                    break;
                case XlBordersIndex.xlEdgeRight:
                    edge = new Range(range.Sheet, range.Row1, range.Column2, range.Row2, range.Column2);
                    break;
                case XlBordersIndex.xlEdgeTop:
                    edge = new Range(range.Sheet, range.Row1, range.Column1, range.Row1, range.Column2);
                    break;
                // Any index other than left, right or top edge colours the bottom edge here,
                // unlike Excel, where inside and diagonal borders are set apart.
                default:
                    edge = new Range(range.Sheet, range.Row2, range.Column1, range.Row2, range.Column2);
                    break;
            }
        }

        public object Color
        {
            set { edge.Sheet.SetFormat(edge, "Borders[" + index + "].Color", value); }
        }
    }
}
