// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel): a worksheet holding its cell values and formats, merged ranges, comments and charts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        internal const int MaxRows = 1048576;
        internal const int MaxColumns = 16384;

        readonly _Workbook workbook;
        readonly SortedDictionary<(int Row, int Column), object> values = new SortedDictionary<(int, int), object>();
        readonly SortedDictionary<(int Row, int Column), Dictionary<string, object>> cellFormats = new SortedDictionary<(int, int), Dictionary<string, object>>();
        /// <summary>Formats of whole rows and columns (widths, heights, outline levels too), the latest last.</summary>
        readonly List<(Range Area, string Key, object Value)> areaFormats = new List<(Range, string, object)>();
        readonly List<Range> merged = new List<Range>();
        readonly SortedDictionary<(int Row, int Column), string> comments = new SortedDictionary<(int, int), string>();
        readonly ChartObjects charts = new ChartObjects();

        internal Worksheet(_Workbook workbook, string name)
        {
            this.workbook = workbook;
            Name = name;
        }

        public string Name { get; set; }

        public Range Cells => new Range(this, 1, 1, MaxRows, MaxColumns);

        public RangeIndexedProperty Range => new RangeIndexedProperty(this);

        public void Activate()
        {
            workbook.ActiveSheet = this;
        }

        /// <summary>
        /// Index is ignored and the whole collection comes back, whereas Excel returns a single
        /// ChartObject when an index is given.
        /// </summary>
        public object ChartObjects(object Index)
        {
            return charts;
        }

        /// <summary>The range spanning its corners: Range objects or A1 references ("B2", "A1:D9").</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            List<(int Row, int Column)> corners = new List<(int, int)>();
            foreach (object cell in new[] { Cell1, Cell2 })
            {
                if (cell is Range range)
                {
                    corners.Add((range.Row1, range.Column1));
                    corners.Add((range.Row2, range.Column2));
                }
                else if (cell is string reference)
                    corners.AddRange(reference.Split(':').Select(Parse));
            }
            return new Range(this, corners.Min(c => c.Row), corners.Min(c => c.Column), corners.Max(c => c.Row), corners.Max(c => c.Column));
        }

        /// <summary>
        /// Only plain references of letters then digits are read. "$B$2" or whole columns such as
        /// "B:C", which Excel accepts, make int.Parse throw here.
        /// </summary>
        static (int, int) Parse(string reference)
        {
            int column = 0;
            int i = 0;
            for (; i < reference.Length && char.IsLetter(reference[i]); i++)
                column = column * 26 + char.ToUpperInvariant(reference[i]) - 'A' + 1;
            return (int.Parse(reference.Substring(i), CultureInfo.InvariantCulture), column);
        }

        internal void SetValue(int row, int column, object value)
        {
            if (value == null || value is string text && text.Length == 0)
                values.Remove((row, column));
            else if (value is IConvertible number && number.GetTypeCode() >= TypeCode.SByte && number.GetTypeCode() <= TypeCode.Decimal && !(value is Enum))
                values[(row, column)] = Convert.ToDouble(value); // Excel keeps numbers as doubles
            else
                values[(row, column)] = value;
        }

        /// <summary>Formats each cell of a range, or the range's rows or columns when it spans whole ones.</summary>
        internal void SetFormat(Range range, string key, object value)
        {
            if (range.Row2 == MaxRows || range.Column2 == MaxColumns)
            {
                areaFormats.RemoveAll(format => format.Key == key && format.Area.Address == range.Address);
                areaFormats.Add((range, key, value));
                return;
            }
            for (int row = range.Row1; row <= range.Row2; row++)
                for (int column = range.Column1; column <= range.Column2; column++)
                {
                    if (!cellFormats.TryGetValue((row, column), out Dictionary<string, object> formats))
                        cellFormats[(row, column)] = formats = new Dictionary<string, object>();
                    formats[key] = value;
                }
        }

        internal object GetColumnWidth(int column)
        {
            var width = areaFormats.LastOrDefault(format => format.Key == "ColumnWidth" && format.Area.Column1 <= column && column <= format.Area.Column2);
            return width.Key == null ? 8.43 : width.Value;
        }

        internal void Merge(Range range)
        {
            merged.Add(range);
        }

        internal void AddComment(int row, int column, string text)
        {
            if (comments.ContainsKey((row, column)))
                throw new ArgumentException("The cell " + new Range(this, row, column, row, column).Address + " already has a comment.");
            comments.Add((row, column), text);
        }

        internal void Write(TextWriter writer)
        {
            writer.WriteLine("Sheet\t" + Name);
            foreach (var cell in values.Keys.Union(cellFormats.Keys).OrderBy(cell => cell))
            {
                values.TryGetValue(cell, out object value);
                cellFormats.TryGetValue(cell, out Dictionary<string, object> formats);
                writer.WriteLine("Cell\t" + new Range(this, cell.Row, cell.Column, cell.Row, cell.Column).Address + "\t" + Text(value)
                    + "\t" + (formats == null ? "" : string.Join("; ", formats.Select(format => format.Key + "=" + Text(format.Value)))));
            }
            foreach (var format in areaFormats)
                writer.WriteLine("Format\t" + format.Area.Address + "\t" + format.Key + "=" + Text(format.Value));
            foreach (Range range in merged)
                writer.WriteLine("Merged\t" + range.Address);
            foreach (var comment in comments)
                writer.WriteLine("Comment\t" + new Range(this, comment.Key.Row, comment.Key.Column, comment.Key.Row, comment.Key.Column).Address + "\t" + Text(comment.Value));
            foreach (ChartObject chart in charts.List)
                writer.WriteLine("Chart\t" + chart.Chart.ChartType + "\t" + chart.Chart.Source?.Address);
        }

        /// <summary>A value as text: dates as yyyy-MM-dd HH:mm, numbers invariant to Excel's 15 digits, tabs and line breaks escaped.</summary>
        static string Text(object value)
        {
            string text = value is DateTime date ? date.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture)
                : value is double number ? number.ToString("G15", CultureInfo.InvariantCulture)
                : Convert.ToString(value, CultureInfo.InvariantCulture);
            return text.Replace("\t", "\\t").Replace("\r", "").Replace("\n", "\\n");
        }
    }
}
