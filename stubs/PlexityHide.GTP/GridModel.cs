// Stand-in for the commercial PlexityHide.GTP Gantt and tree-grid control: the grid's data (columns, nodes, cells, layouts).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PlexityHide.GTP
{
    public class LineOption
    {
        public Color Color { get; set; } = Color.LightGray;
        public bool Use { get; set; }
        public int Width { get; set; } = 1;
    }

    public class CellLayout
    {
        public string Name { get; set; }
        public Color BackgroundColor { get; set; } = Color.White;
        public bool BackgroundUse { get; set; }
        public string DateTimeFormat { get; set; }
        public Color DeSelectedColor { get; set; } = SystemColors.Highlight;
        public bool EndEllipsis { get; set; }
        public Font Font { get; set; }
        public Color FontColor { get; set; } = SystemColors.ControlText;
        public Color FontColorSelected { get; set; } = SystemColors.HighlightText;
        public Color HeaderBackgroundColor { get; set; } = SystemColors.Control;
        public Color HeaderBackgroundGradiantColor { get; set; } = SystemColors.ControlLight;
        public StringAlignment HorzAlign { get; set; } = StringAlignment.Near;
        public StringAlignment VertAlign { get; set; } = StringAlignment.Center;
        public int ImageIndex_Select { get; set; } = -1;
        public int ImageIndex_UnSelect { get; set; } = -1;
        public LineOption LineBottom { get; set; } = new LineOption { Use = true };
        public LineOption LineLeft { get; set; } = new LineOption();
        public LineOption LineRight { get; set; } = new LineOption { Use = true };
        public LineOption LineTop { get; set; } = new LineOption();
        public int MinHeight { get; set; } = 19;
        public Rectangle Padding { get; set; }
        public Color SelectedColor { get; set; } = SystemColors.Highlight;
        public Rectangle Spacing { get; set; }
    }

    public class CellLayouts
    {
        private readonly List<CellLayout> list = new List<CellLayout>();

        public void Add(CellLayout layout)
        {
            list.Add(layout);
        }

        internal CellLayout Find(string name)
        {
            return name == null ? null : list.Find(l => l.Name == name);
        }
    }

    public class CellContent
    {
        private object value;
        internal Cell Cell { get; set; }

        public object Value
        {
            get { return value; }
            set { this.value = value; Cell?.Grid?.Changed(); }
        }

        public object UserReference { get; set; }
    }

    public class ComboText : CellContent
    {
        private ComboBox editBox;

        /// <summary>The drop-down the grid shows when the cell is edited; filled by the OnBeforeEditCell handler.</summary>
        public ComboBox EditBox
        {
            get
            {
                if (editBox == null)
                    editBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                return editBox;
            }
        }
    }

    public class Cell
    {
        private CellLayout layout;
        private readonly GridColumn headerOf;

        internal Cell(GridNode node, int index, CellContent content)
        {
            GridNode = node;
            Index = index;
            SetContent(content);
        }

        internal Cell(GridColumn column)
        {
            headerOf = column;
            SetContent(new CellContent());
        }

        internal void SetContent(CellContent content)
        {
            Content = content;
            content.Cell = this;
        }

        public CellContent Content { get; private set; }
        public GridNode GridNode { get; }
        public GridNode Node { get { return GridNode; } }
        public int Index { get; internal set; }

        internal Grid Grid { get { return headerOf != null ? headerOf.Grid : GridNode?.Grid; } }
        internal GridColumn Column
        {
            get
            {
                if (headerOf != null)
                    return headerOf;
                Grid grid = Grid;
                return grid != null && Index < grid.Columns.Count ? grid.Columns[Index] : null;
            }
        }
        internal bool HasOwnLayout { get { return layout != null; } }

        /// <summary>The cell's own layout, else its column's.</summary>
        public CellLayout Layout
        {
            get
            {
                if (layout != null)
                    return layout;
                GridColumn column = Column;
                if (column != null && headerOf == null)
                    return column.Layout;
                layout = new CellLayout();
                return layout;
            }
            set { layout = value; Grid?.Changed(); }
        }

        public bool Selected
        {
            get { return Grid != null && Grid.GridStructure.SelectedCells.Contains(this); }
            set
            {
                Grid grid = Grid;
                if (grid == null)
                    return;
                if (value && !grid.GridStructure.SelectedCells.Contains(this))
                    grid.GridStructure.SelectedCells.Add(this);
                if (value && grid.GridStructure.FocusedCell == null)
                    grid.GridStructure.FocusedCell = this;
                if (!value)
                    grid.GridStructure.SelectedCells.Remove(this);
                grid.Changed();
            }
        }
    }

    public class GridColumn
    {
        private CellLayout ownLayout;
        private Cell columnCell;
        private string title = "";
        private int width = 100;
        private bool hide;

        internal Grid Grid { get; set; }

        public string Title { get { return title; } set { title = value ?? ""; Grid?.Changed(); } }
        public int Width { get { return width; } set { width = Math.Max(0, value); Grid?.Changed(); } }
        public bool Hide { get { return hide; } set { hide = value; Grid?.Changed(); } }
        public bool ReadOnly { get; set; }
        public bool Tree { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowResize { get; set; } = true;
        public CellType Type { get; set; } = CellType.Text;
        public string LayoutName { get; set; }
        public bool ColumnDerivedFromDS { get; set; }
        public CompleteSortStates CurrentSortState { get; set; }
        public string DataSourceColumn { get; set; }
        public Type DataSourceColumnType { get; set; }
        public int DesiredSize { get; set; }
        public bool SortEnable { get; set; }
        public bool WrapHeaderText { get; set; }

        /// <summary>The layout named by LayoutName in the grid's CellLayouts, else the column's own.</summary>
        public CellLayout Layout
        {
            get
            {
                CellLayout named = Grid?.CellLayouts.Find(LayoutName);
                if (named != null)
                    return named;
                if (ownLayout == null)
                    ownLayout = new CellLayout();
                return ownLayout;
            }
        }

        /// <summary>The header cell.</summary>
        public Cell ColumnCell
        {
            get
            {
                if (columnCell == null)
                    columnCell = new Cell(this);
                return columnCell;
            }
        }

        internal bool IsCombo { get { return Type == CellType.Combo || Type == CellType.ComboText || Type == CellType.Icon; } }
    }

    public class GridColumns
    {
        private readonly List<GridColumn> list = new List<GridColumn>();
        private readonly Grid grid;

        internal GridColumns(Grid grid)
        {
            this.grid = grid;
        }

        public int Count { get { return list.Count; } }
        public GridColumn this[int index] { get { return list[index]; } }

        public void Add(GridColumn column)
        {
            column.Grid = grid;
            list.Add(column);
            grid.Changed();
        }

        public GridColumn AddNew(CellType type)
        {
            GridColumn column = new GridColumn { Type = type };
            Add(column);
            return column;
        }

        public void Clear()
        {
            list.Clear();
            grid.Changed();
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        internal void Move(int from, int to)
        {
            GridColumn column = list[from];
            list.RemoveAt(from);
            list.Insert(to, column);
        }
    }

    public class GridNodes
    {
        private readonly List<GridNode> list = new List<GridNode>();
        private readonly Grid rootGrid;

        internal GridNodes(Grid rootGrid, GridNode parent)
        {
            this.rootGrid = rootGrid;
            ParentNode = parent;
        }

        internal GridNode ParentNode { get; }
        internal Grid Grid { get { return rootGrid ?? ParentNode?.Grid; } }
        internal List<GridNode> List { get { return list; } }

        public int Count { get { return list.Count; } }
        public GridNode this[int index] { get { return list[index]; } }

        public GridNode AddNode()
        {
            GridNode node = new GridNode();
            Insert(list.Count, node);
            return node;
        }

        public void Insert(int index, GridNode node)
        {
            node.Collection = this;
            list.Insert(index, node);
            Grid?.Changed();
        }

        public void Remove(int index)
        {
            GridNode node = list[index];
            list.RemoveAt(index);
            Grid grid = Grid;
            node.Collection = null;
            grid?.NodeRemoved(node);
        }

        public void Clear()
        {
            Grid grid = Grid;
            foreach (GridNode node in list.ToArray())
                node.Collection = null;
            list.Clear();
            grid?.NodeRemoved(null);
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class GridNode
    {
        private readonly List<Cell> cells = new List<Cell>();
        private GridNodes subNodes;
        private bool expanded = true;
        private bool visible = true;
        private int userRowHeight;

        internal GridNodes Collection { get; set; }
        internal Grid Grid { get { return Collection?.Grid; } }
        internal GanttRow GanttRow { get; set; }

        public GridNode ParentNode { get { return Collection?.ParentNode; } }
        public int Index { get { return Collection == null ? -1 : Collection.List.IndexOf(this); } }
        public object UserReference { get; set; }
        public bool RowSelected { get; set; }

        public GridNodes SubNodes
        {
            get
            {
                if (subNodes == null)
                    subNodes = new GridNodes(null, this);
                return subNodes;
            }
        }

        public bool HasSubNodes { get { return subNodes != null && subNodes.Count > 0; } }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; Grid?.Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Grid?.Changed(); }
        }

        /// <summary>The row height: the one set, else the grid's default; never less than its cells' layouts' MinHeight.</summary>
        public int UserRowHeight
        {
            get
            {
                int height = userRowHeight > 0 ? userRowHeight : (Grid != null ? Grid.DefaultRowHeight : 19);
                foreach (Cell cell in cells)
                    if (cell.HasOwnLayout)
                        height = Math.Max(height, cell.Layout.MinHeight);
                return height;
            }
            set { userRowHeight = value; Grid?.Changed(); }
        }

        public Cell GetCell(int index)
        {
            GridColumns columns = Grid?.Columns;
            while (cells.Count <= index)
                cells.Add(new Cell(this, cells.Count, new CellContent()));
            Cell cell = cells[index];
            if (columns != null && index < columns.Count && columns[index].IsCombo && !(cell.Content is ComboText))
            {
                ComboText combo = new ComboText();
                combo.Value = cell.Content.Value;
                combo.UserReference = cell.Content.UserReference;
                cell.SetContent(combo);
            }
            return cell;
        }

        public void ExpandAllParents()
        {
            for (GridNode parent = ParentNode; parent != null; parent = parent.ParentNode)
                parent.expanded = true;
            Grid?.Changed();
        }

        /// <summary>The row's rectangle in the grid's client area (empty when not shown).</summary>
        public Rectangle Rect()
        {
            Grid grid = Grid;
            return grid == null ? new Rectangle(0, 0, 0, UserRowHeight) : grid.RowRect(this);
        }

        internal void MoveCell(int from, int to)
        {
            if (from >= cells.Count && to >= cells.Count)
                return;
            GetCell(Math.Max(from, to));
            Cell cell = cells[from];
            cells.RemoveAt(from);
            cells.Insert(to, cell);
            for (int i = 0; i < cells.Count; i++)
                cells[i].Index = i;
        }
    }

    public class GridStructure
    {
        private readonly Grid grid;

        internal GridStructure(Grid grid)
        {
            this.grid = grid;
            Columns = new GridColumns(grid);
            RootNodes = new GridNodes(grid, null);
        }

        public GridColumns Columns { get; }
        public GridNodes RootNodes { get; }
        public Cell FocusedCell { get; internal set; }
        public IList SelectedCells { get; } = new ArrayList();

        /// <summary>The first row shown; setting it scrolls.</summary>
        public GridNode TopNode
        {
            get { return grid.TopNode; }
            set { grid.TopNode = value; }
        }

        /// <summary>The cell at a point of the grid's client area, or null.</summary>
        public Cell CellFromXY(int x, int y)
        {
            return grid.CellAt(x, y);
        }
    }

    /// <summary>The designer's view of a Gantt's grid: writes through to the grid.</summary>
    public class GridProperties
    {
        private readonly Grid grid;

        internal GridProperties(Grid grid)
        {
            this.grid = grid;
        }

        public GridColumns Columns { get { return grid.Columns; } }
        public CellLayouts CellLayouts { get { return grid.CellLayouts; } }
        public bool AutoCreateColumnsFromDataset { set { grid.AutoCreateColumnsFromDataset = value; } }
        public Color BackColor { set { grid.BackColor = value; } }
        public BorderStyle BorderStyle { set { grid.BorderStyle = value; } }
        public Color BottomColor { set { grid.BottomColor = value; } }
        public ContextMenuStrip ContextMenuStrip { set { grid.ContextMenuStrip = value; } }
        public bool DrawPyjamas { set { grid.DrawPyjamas = value; } }
        public bool HasHeader { set { grid.HasHeader = value; } }
        public ImageList ImageList { set { grid.ImageList = value; } }
        public Color PyjamasColor { set { grid.PyjamasColor = value; } }
        public Color PyjamasGradientColor { set { grid.PyjamasGradientColor = value; } }
        public string RootNodes_DataMember { set { grid.RootNodes_DataMember = value; } }
        public object RootNodes_DataSource { set { grid.RootNodes_DataSource = value; } }
    }
}
