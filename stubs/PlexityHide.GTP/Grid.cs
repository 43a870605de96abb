// Stand-in for the commercial PlexityHide.GTP Gantt and tree-grid control: the tree grid.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PlexityHide.GTP
{
    public partial class Grid : Control
    {
        private readonly VScrollBar vscroll = new VScrollBar();
        private readonly HScrollBar hscroll = new HScrollBar();
        private bool painting;
        private int headerHeight = 22;

        public Grid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            GridStructure = new GridStructure(this);
            BackColor = SystemColors.Window;
            vscroll.Visible = false;
            hscroll.Visible = false;
            vscroll.ValueChanged += (s, e) => { EndEdit(true); Invalidate(); Scrolled?.Invoke(this, EventArgs.Empty); };
            hscroll.ValueChanged += (s, e) => { EndEdit(true); Invalidate(); };
            Controls.Add(vscroll);
            Controls.Add(hscroll);
        }

        public Grid(IContainer container) : this()
        {
            container?.Add(this);
        }

        public GridStructure GridStructure { get; }
        public GridColumns Columns { get { return GridStructure.Columns; } }
        public GridNodes RootNodes { get { return GridStructure.RootNodes; } }
        public CellLayouts CellLayouts { get; } = new CellLayouts();
        public ScrollBar ScrollbarNodes { get { return vscroll; } }
        public ScrollBar ScrollbarColumns { get { return hscroll; } }

        public bool AllowRowResize { get; set; }
        public bool AutoCreateColumnsFromDataset { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public Color BottomColor { get; set; } = Color.White;
        public bool DrawPyjamas { get; set; }
        public Color PyjamasColor { get; set; } = Color.LightBlue;
        public Color PyjamasGradientColor { get; set; } = SystemColors.ControlLightLight;
        public bool FlipView { get; set; }
        public int MinWidthOfFlipViewColumns { get; set; }
        public ImageList ImageList { get; set; }
        public GridNode PrintStartNodeForNextPage { get; set; }
        public string RootNodes_DataMember { get; set; }
        /// <summary>
        /// In this stub, setting RootNodes_DataSource or RootNodes_DataMember only stores the value
        /// and adds no nodes. The real grid fills its root nodes from the bound data.
        /// </summary>
        public object RootNodes_DataSource { get; set; }
        public bool SelectNewdataBoundRows { get; set; }
        public bool SelectNewdataBoundRows_KeepColumn { get; set; }
        public bool StepCellOnTab { get; set; }
        public int TreeLevelInset { get; set; } = 16;
        public bool HasHeader { get; set; } = true;

        public Cell FocusedCell
        {
            get { return GridStructure.FocusedCell; }
            set { GridStructure.FocusedCell = value; Invalidate(); }
        }

        public event EditCellHandler OnBeforeEditCell;
        public event EndEditCellHandler OnBeforeEndEditCell;
        public event AfterEditCellHandler OnAfterEditCell;
        public event ColumnOrderEventHandler OnColumnOrderChanged;
        public event EventHandler OnColumnWidthChanged;
        public event CustomCellEventHandler OnCustomCellDraw;
        public event EventHandler OnGridRedrawn;
        public event NodeExpandStatusHandler OnNodeExpandStatus;
        public event RowResizeDoneEventHandler OnRowResizeDone;

        /// <summary>Raised for the Gantt: rows scrolled or changed.</summary>
        internal event EventHandler Scrolled;
        internal event EventHandler CellSelectChanged;

        /// <summary>The Gantt this grid belongs to, if any.</summary>
        internal Gantt Gantt { get; set; }

        internal int HeaderHeight
        {
            get { return HasHeader ? headerHeight : 0; }
            set { headerHeight = value; Invalidate(); }
        }

        internal int DefaultRowHeight
        {
            get
            {
                int height = 19;
                foreach (GridColumn column in Columns)
                    height = Math.Max(height, column.Layout.MinHeight);
                return height;
            }
        }

        internal void Changed()
        {
            if (painting)
                return;
            Invalidate();
            Scrolled?.Invoke(this, EventArgs.Empty);
        }

        internal void NodeRemoved(GridNode node)
        {
            Cell focused = GridStructure.FocusedCell;
            if (focused != null && focused.GridNode.Grid != this)
                GridStructure.FocusedCell = null;
            for (int i = GridStructure.SelectedCells.Count - 1; i >= 0; i--)
                if (((Cell)GridStructure.SelectedCells[i]).GridNode.Grid != this)
                    GridStructure.SelectedCells.RemoveAt(i);
            if (editCell != null && editCell.GridNode.Grid != this)
                EndEdit(false);
            Changed();
        }

        #region layout

        /// <summary>The rows shown: visible nodes whose parents are expanded, in tree order.</summary>
        internal List<GridNode> VisibleRows()
        {
            List<GridNode> rows = new List<GridNode>();
            AddRows(RootNodes, rows);
            return rows;
        }

        private static void AddRows(GridNodes nodes, List<GridNode> rows)
        {
            foreach (GridNode node in nodes)
            {
                if (!node.Visible)
                    continue;
                rows.Add(node);
                if (node.Expanded && node.HasSubNodes)
                    AddRows(node.SubNodes, rows);
            }
        }

        internal static int Level(GridNode node)
        {
            int level = 0;
            for (GridNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
                level++;
            return level;
        }

        internal int TopIndex
        {
            get { return vscroll.Visible ? vscroll.Value : 0; }
        }

        internal GridNode TopNode
        {
            get
            {
                List<GridNode> rows = VisibleRows();
                return rows.Count == 0 ? null : rows[Math.Min(TopIndex, rows.Count - 1)];
            }
            set
            {
                int index = VisibleRows().IndexOf(value);
                if (index < 0)
                    return;
                UpdateScrollbars();
                if (vscroll.Visible)
                    vscroll.Value = Math.Max(vscroll.Minimum, Math.Min(index, vscroll.Maximum - vscroll.LargeChange + 1));
            }
        }

        /// <summary>The visible rows from the top one with their y positions, within the given height.</summary>
        internal List<KeyValuePair<GridNode, Rectangle>> RowsShown(int top, int height, int topIndex)
        {
            List<KeyValuePair<GridNode, Rectangle>> shown = new List<KeyValuePair<GridNode, Rectangle>>();
            List<GridNode> rows = VisibleRows();
            int y = top;
            for (int i = topIndex; i < rows.Count && y < top + height; i++)
            {
                int h = rows[i].UserRowHeight;
                shown.Add(new KeyValuePair<GridNode, Rectangle>(rows[i], new Rectangle(0, y, ContentWidth, h)));
                y += h;
            }
            return shown;
        }

        internal List<KeyValuePair<GridNode, Rectangle>> RowsShown()
        {
            return RowsShown(HeaderHeight, Math.Max(0, RowAreaHeight), TopIndex);
        }

        private int RowAreaHeight
        {
            get { return ClientSize.Height - HeaderHeight - (hscroll.Visible ? hscroll.Height : 0); }
        }

        internal int ContentWidth
        {
            get
            {
                int width = 0;
                foreach (GridColumn column in Columns)
                    if (!column.Hide)
                        width += column.Width;
                return width;
            }
        }

        internal Rectangle RowRect(GridNode node)
        {
            foreach (KeyValuePair<GridNode, Rectangle> row in RowsShown())
                if (row.Key == node)
                    return row.Value;
            return new Rectangle(0, 0, 0, node.UserRowHeight);
        }

        /// <summary>Left x (in client pixels) of a column, or -1 when hidden.</summary>
        internal int ColumnLeft(int index)
        {
            if (Columns[index].Hide)
                return -1;
            int x = -(hscroll.Visible ? hscroll.Value : 0);
            for (int i = 0; i < index; i++)
                if (!Columns[i].Hide)
                    x += Columns[i].Width;
            return x;
        }

        internal int ColumnAt(int x)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                int left = ColumnLeft(i);
                if (!Columns[i].Hide && x >= left && x < left + Columns[i].Width)
                    return i;
            }
            return -1;
        }

        internal GridNode RowAt(int y)
        {
            foreach (KeyValuePair<GridNode, Rectangle> row in RowsShown())
                if (y >= row.Value.Top && y < row.Value.Bottom)
                    return row.Key;
            return null;
        }

        internal Cell CellAt(int x, int y)
        {
            GridNode node = RowAt(y);
            int column = ColumnAt(x);
            return node == null || column < 0 ? null : node.GetCell(column);
        }

        internal Rectangle CellRect(Cell cell)
        {
            Rectangle row = RowRect(cell.GridNode);
            if (row.Width == 0 && row.Y == 0)
                return Rectangle.Empty;
            return new Rectangle(ColumnLeft(cell.Index), row.Y, Columns[cell.Index].Width, row.Height);
        }

        internal void UpdateScrollbars()
        {
            List<GridNode> rows = VisibleRows();
            int areaHeight = ClientSize.Height - HeaderHeight;
            int total = 0;
            foreach (GridNode node in rows)
                total += node.UserRowHeight;
            bool needH = ContentWidth > ClientSize.Width;
            if (needH)
                areaHeight -= hscroll.Height;
            int fit = 0;
            for (int i = rows.Count - 1, h = 0; i >= 0 && h + rows[i].UserRowHeight <= areaHeight; i--)
            {
                h += rows[i].UserRowHeight;
                fit++;
            }
            bool needV = total > areaHeight && rows.Count > 0;
            vscroll.Bounds = new Rectangle(ClientSize.Width - vscroll.Width, HeaderHeight, vscroll.Width, Math.Max(0, areaHeight));
            vscroll.Maximum = Math.Max(0, rows.Count - 1);
            vscroll.LargeChange = Math.Max(1, needV ? fit : rows.Count);
            int maxTop = Math.Max(0, needV ? rows.Count - fit : 0);
            if (vscroll.Value > maxTop)
                vscroll.Value = maxTop;
            vscroll.Visible = needV;
            hscroll.Bounds = new Rectangle(0, ClientSize.Height - hscroll.Height, ClientSize.Width - (vscroll.Visible ? vscroll.Width : 0), hscroll.Height);
            hscroll.Maximum = Math.Max(0, ContentWidth);
            hscroll.LargeChange = Math.Max(1, Math.Min(ClientSize.Width, hscroll.Maximum + 1));
            int maxLeft = Math.Max(0, hscroll.Maximum - hscroll.LargeChange + 1);
            if (!needH || hscroll.Value > maxLeft)
                hscroll.Value = needH ? maxLeft : 0;
            hscroll.Visible = needH;
        }

        #endregion

        #region painting

        protected override void OnPaint(PaintEventArgs e)
        {
            UpdateScrollbars();
            painting = true;
            try
            {
                Draw(e.Graphics, ClientRectangle, RowsShown(), -(hscroll.Visible ? hscroll.Value : 0), null);
            }
            finally
            {
                painting = false;
            }
            OnGridRedrawn?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Draws the header and the given rows; columns start at xOffset; only columns in onlyColumns when given.</summary>
        internal void Draw(Graphics g, Rectangle bounds, List<KeyValuePair<GridNode, Rectangle>> rows, int xOffset, ICollection<int> onlyColumns)
        {
            using (SolidBrush back = new SolidBrush(BackColor))
                g.FillRectangle(back, bounds);
            int x = bounds.Left + xOffset;
            List<KeyValuePair<int, int>> columnsX = new List<KeyValuePair<int, int>>();
            for (int i = 0; i < Columns.Count; i++)
            {
                if (Columns[i].Hide || (onlyColumns != null && !onlyColumns.Contains(i)))
                    continue;
                columnsX.Add(new KeyValuePair<int, int>(i, x));
                x += Columns[i].Width;
            }
            if (HasHeader)
                foreach (KeyValuePair<int, int> cx in columnsX)
                    DrawHeader(g, Columns[cx.Key], new Rectangle(cx.Value, bounds.Top, Columns[cx.Key].Width, HeaderHeight));
            int rowNumber = 0;
            foreach (KeyValuePair<GridNode, Rectangle> row in rows)
            {
                rowNumber++;
                foreach (KeyValuePair<int, int> cx in columnsX)
                {
                    Rectangle rect = new Rectangle(cx.Value, row.Value.Top, Columns[cx.Key].Width, row.Value.Height);
                    DrawCell(g, row.Key.GetCell(cx.Key), rect, rowNumber % 2 == 0);
                }
            }
        }

        private void DrawHeader(Graphics g, GridColumn column, Rectangle rect)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            CellLayout layout = column.ColumnCell.HasOwnLayout ? column.ColumnCell.Layout : column.Layout;
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, layout.HeaderBackgroundGradiantColor, layout.HeaderBackgroundColor, LinearGradientMode.Vertical))
                g.FillRectangle(brush, rect);
            ControlPaint.DrawBorder3D(g, rect, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
            DrawText(g, column.Title, layout.Font ?? Font, layout.FontColor, Rectangle.Inflate(rect, -2, 0), StringAlignment.Center, column.WrapHeaderText ? StringAlignment.Center : layout.VertAlign, !column.WrapHeaderText);
        }

        private void DrawCell(Graphics g, Cell cell, Rectangle rect, bool odd)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            GridColumn column = Columns[cell.Index];
            CellLayout layout = cell.Layout;
            bool selected = cell.GridNode.RowSelected || GridStructure.SelectedCells.Contains(cell);
            Color backColor = selected ? layout.SelectedColor : layout.BackgroundUse ? layout.BackgroundColor : DrawPyjamas && odd ? PyjamasColor : BackColor;
            using (SolidBrush back = new SolidBrush(backColor))
                g.FillRectangle(back, rect);
            DrawLine(g, layout.LineBottom, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
            DrawLine(g, layout.LineRight, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom);
            DrawLine(g, layout.LineTop, rect.Left, rect.Top, rect.Right, rect.Top);
            DrawLine(g, layout.LineLeft, rect.Left, rect.Top, rect.Left, rect.Bottom);
            Rectangle content = new Rectangle(rect.X + layout.Padding.Left + 2, rect.Y + layout.Padding.Top, rect.Width - layout.Padding.Left - layout.Padding.Width - 4, rect.Height - layout.Padding.Top - layout.Padding.Height - 1);
            if (column.Tree)
            {
                int inset = Level(cell.GridNode) * TreeLevelInset;
                if (cell.GridNode.HasSubNodes)
                {
                    Rectangle box = ExpandBox(content.X + inset, content);
                    g.FillRectangle(Brushes.White, box);
                    g.DrawRectangle(Pens.Gray, box);
                    g.DrawLine(Pens.Black, box.Left + 2, box.Top + box.Height / 2, box.Right - 2, box.Top + box.Height / 2);
                    if (!cell.GridNode.Expanded)
                        g.DrawLine(Pens.Black, box.Left + box.Width / 2, box.Top + 2, box.Left + box.Width / 2, box.Bottom - 2);
                }
                content = new Rectangle(content.X + inset + 12, content.Y, content.Width - inset - 12, content.Height);
            }
            if (IsOwnerDrawn(column.Type))
            {
                OnCustomCellDraw?.Invoke(this, new CustomCellEventArgs(cell, g, rect));
                return;
            }
            if (column.Type == CellType.CheckBox)
            {
                int size = Math.Min(13, content.Height);
                if (cell.Content.Value is bool)
                    ControlPaint.DrawCheckBox(g, new Rectangle(content.X, content.Y + (content.Height - size) / 2, size, size), (bool)cell.Content.Value ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                OnCustomCellDraw?.Invoke(this, new CustomCellEventArgs(cell, g, rect));
                return;
            }
            Color fore = selected ? layout.FontColorSelected : layout.FontColor;
            bool multiline = column.Type == CellType.MultilineText;
            DrawText(g, FormatValue(cell), layout.Font ?? Font, fore, content, layout.HorzAlign, multiline ? StringAlignment.Near : layout.VertAlign, layout.EndEllipsis || !multiline);
            if (cell == GridStructure.FocusedCell && Focused)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rect, -1, -1));
        }

        internal static Rectangle ExpandBox(int x, Rectangle content)
        {
            return new Rectangle(x, content.Y + (Math.Min(content.Height, 20) - 9) / 2, 9, 9);
        }

        private static bool IsOwnerDrawn(CellType type)
        {
            return type == CellType.Custom || type == CellType.Note || type == CellType.Smily;
        }

        private static void DrawLine(Graphics g, LineOption line, int x1, int y1, int x2, int y2)
        {
            if (line == null || !line.Use)
                return;
            using (Pen pen = new Pen(line.Color, Math.Max(1, line.Width)))
                g.DrawLine(pen, x1, y1, x2, y2);
        }

        internal static void DrawText(Graphics g, string text, Font font, Color color, Rectangle rect, StringAlignment horz, StringAlignment vert, bool oneLine)
        {
            if (string.IsNullOrEmpty(text) || rect.Width <= 0 || rect.Height <= 0)
                return;
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(color))
            {
                format.Alignment = horz;
                format.LineAlignment = vert;
                format.Trimming = StringTrimming.EllipsisCharacter;
                if (oneLine)
                    format.FormatFlags = StringFormatFlags.NoWrap;
                g.DrawString(text, font, brush, rect, format);
            }
        }

        /// <summary>The cell's value as shown, by its column's type and layout.</summary>
        internal string FormatValue(Cell cell)
        {
            object value = cell.Content.Value;
            if (value == null)
                return "";
            GridColumn column = Columns[cell.Index];
            if (value is DateTime)
            {
                string format = cell.Layout.DateTimeFormat;
                if (string.IsNullOrEmpty(format))
                    format = column.Type == CellType.DateTime || column.Type == CellType.DateTimePicker ? "g" : "d";
                return ((DateTime)value).ToString(format);
            }
            ComboText combo = cell.Content as ComboText;
            if (combo != null && combo.EditBox.DataSource != null && !string.IsNullOrEmpty(combo.EditBox.ValueMember) && !string.IsNullOrEmpty(combo.EditBox.DisplayMember))
            {
                foreach (object item in (System.Collections.IEnumerable)combo.EditBox.DataSource)
                {
                    object itemValue = item.GetType().GetProperty(combo.EditBox.ValueMember)?.GetValue(item, null);
                    if (Equals(itemValue, value) || (itemValue != null && itemValue.ToString() == value.ToString()))
                        return Convert.ToString(item.GetType().GetProperty(combo.EditBox.DisplayMember)?.GetValue(item, null));
                }
            }
            return Convert.ToString(value);
        }

        #endregion

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollbars();
            Scrolled?.Invoke(this, EventArgs.Empty);
        }
    }
}
