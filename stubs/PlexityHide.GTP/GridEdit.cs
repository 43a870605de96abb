// Stand-in for the commercial PlexityHide.GTP Gantt and tree-grid control: the grid's mouse, keys, editing and printing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace PlexityHide.GTP
{
    public partial class Grid
    {
        private const int Grip = 3;
        private Cell editCell;
        private Control editor;
        private bool ending;
        private int resizeColumn = -1;
        private int moveColumn = -1;
        private GridNode resizeRow;
        private Cell rangeEnd;
        private int dragStart;
        private int dragSize;
        private int printTop;

        #region mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left)
                return;
            if (e.Y < HeaderHeight)
            {
                HeaderMouseDown(e.X);
                return;
            }
            GridNode bottomOf = RowBottomAt(e.Y);
            if (AllowRowResize && bottomOf != null)
            {
                resizeRow = bottomOf;
                dragStart = e.Y;
                dragSize = bottomOf.UserRowHeight;
                return;
            }
            Cell cell = CellAt(e.X, e.Y);
            if (cell == null)
            {
                EndEdit(true);
                return;
            }
            if (Columns[cell.Index].Tree && cell.GridNode.HasSubNodes)
            {
                Rectangle rect = CellRect(cell);
                Rectangle box = ExpandBox(rect.X + 2 + Level(cell.GridNode) * TreeLevelInset, rect);
                box.Inflate(2, 2);
                if (box.Contains(e.X, e.Y))
                {
                    EndEdit(true);
                    cell.GridNode.Expanded = !cell.GridNode.Expanded;
                    OnNodeExpandStatus?.Invoke(cell.GridNode);
                    return;
                }
            }
            bool again = cell == GridStructure.FocusedCell && editCell == null && (ModifierKeys & (Keys.Control | Keys.Shift)) == 0;
            SelectCell(cell, (ModifierKeys & Keys.Control) != 0, (ModifierKeys & Keys.Shift) != 0);
            if (again)
                BeginEdit(cell, null);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Cell cell = e.Y >= HeaderHeight ? CellAt(e.X, e.Y) : null;
            if (cell != null && editCell == null)
                BeginEdit(cell, null);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (resizeColumn >= 0)
            {
                Columns[resizeColumn].Width = Math.Max(5, dragSize + e.X - dragStart);
                return;
            }
            if (resizeRow != null)
            {
                resizeRow.UserRowHeight = Math.Max(5, dragSize + e.Y - dragStart);
                return;
            }
            if (moveColumn >= 0)
                return;
            bool onColumnEdge = e.Y < HeaderHeight && ColumnEdgeAt(e.X) >= 0;
            bool onRowEdge = AllowRowResize && e.Y >= HeaderHeight && RowBottomAt(e.Y) != null;
            Cursor = onColumnEdge ? Cursors.VSplit : onRowEdge ? Cursors.HSplit : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (resizeColumn >= 0)
            {
                resizeColumn = -1;
                OnColumnWidthChanged?.Invoke(Columns, EventArgs.Empty);
            }
            else if (resizeRow != null)
            {
                GridNode node = resizeRow;
                resizeRow = null;
                OnRowResizeDone?.Invoke(this, new RowResizeDoneArgs(node));
            }
            else if (moveColumn >= 0)
            {
                int moved = moveColumn;
                moveColumn = -1;
                int target = ColumnAt(e.X);
                if (target >= 0 && target != moved && Columns[target].AllowMove)
                    MoveColumn(moved, target);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!vscroll.Visible)
                return;
            int value = vscroll.Value - Math.Sign(e.Delta) * 3;
            vscroll.Value = Math.Max(0, Math.Min(value, vscroll.Maximum - vscroll.LargeChange + 1));
        }

        private void HeaderMouseDown(int x)
        {
            EndEdit(true);
            int edge = ColumnEdgeAt(x);
            if (edge >= 0)
            {
                resizeColumn = edge;
                dragStart = x;
                dragSize = Columns[edge].Width;
                return;
            }
            int column = ColumnAt(x);
            if (column >= 0 && Columns[column].AllowMove)
                moveColumn = column;
        }

        private int ColumnEdgeAt(int x)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                int left = ColumnLeft(i);
                if (left >= -Columns[i].Width && !Columns[i].Hide && Columns[i].AllowResize && Math.Abs(left + Columns[i].Width - x) <= Grip)
                    return i;
            }
            return -1;
        }

        private GridNode RowBottomAt(int y)
        {
            foreach (KeyValuePair<GridNode, Rectangle> row in RowsShown())
                if (Math.Abs(row.Value.Bottom - y) <= 1)
                    return row.Key;
            return null;
        }

        /// <summary>Moves a column (header dragged) unless the OnColumnOrderChanged handler refuses.</summary>
        private void MoveColumn(int from, int to)
        {
            ColumnOrderArgs args = new ColumnOrderArgs(from, to);
            OnColumnOrderChanged?.Invoke(this, args);
            if (!args.Allow)
                return;
            Columns.Move(from, to);
            MoveCells(RootNodes, from, to);
            Changed();
        }

        private static void MoveCells(GridNodes nodes, int from, int to)
        {
            foreach (GridNode node in nodes)
            {
                node.MoveCell(from, to);
                if (node.HasSubNodes)
                    MoveCells(node.SubNodes, from, to);
            }
        }

        #endregion

        #region selection and keys

        /// <summary>Focuses a cell; adds it to the selection (add), selects the range from the focused one (range), or selects only it.</summary>
        private void SelectCell(Cell cell, bool add, bool range)
        {
            EndEdit(true);
            IList selected = GridStructure.SelectedCells;
            Cell from = GridStructure.FocusedCell;
            if (!add)
            {
                selected.Clear();
                ClearRowSelection(RootNodes);
            }
            List<Cell> before = selected.Cast<Cell>().ToList();
            if (range && from != null && from.GridNode.Grid == this)
            {
                List<GridNode> rows = VisibleRows();
                int a = rows.IndexOf(from.GridNode), b = rows.IndexOf(cell.GridNode);
                for (int i = Math.Min(a, b); i <= Math.Max(a, b) && a >= 0; i++)
                {
                    Cell c = rows[i].GetCell(cell.Index);
                    if (!selected.Contains(c))
                        selected.Add(c);
                }
            }
            else if (add && selected.Contains(cell))
                selected.Remove(cell);
            else if (!selected.Contains(cell))
                selected.Add(cell);
            if (!range)
                GridStructure.FocusedCell = cell;
            rangeEnd = cell;
            ScrollIntoView(cell.GridNode);
            Invalidate();
            foreach (Cell added in selected.Cast<Cell>().Except(before).ToList())
                CellSelectChanged?.Invoke(added, EventArgs.Empty);
        }

        private static void ClearRowSelection(GridNodes nodes)
        {
            foreach (GridNode node in nodes)
            {
                node.RowSelected = false;
                if (node.HasSubNodes)
                    ClearRowSelection(node.SubNodes);
            }
        }

        private void ScrollIntoView(GridNode node)
        {
            UpdateScrollbars();
            if (!vscroll.Visible)
                return;
            int index = VisibleRows().IndexOf(node);
            if (index < 0)
                return;
            if (index < vscroll.Value)
                vscroll.Value = index;
            else if (index >= vscroll.Value + vscroll.LargeChange)
                vscroll.Value = Math.Min(vscroll.Maximum - vscroll.LargeChange + 1, index - vscroll.LargeChange + 1);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Enter:
                case Keys.Escape:
                case Keys.Tab:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>Typed characters open the cell's editor rather than a menu's mnemonic.</summary>
        protected override bool IsInputChar(char charCode)
        {
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            if (editCell != null)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    EndEdit(e.KeyCode == Keys.Enter);
                    e.Handled = true;
                }
                return;
            }
            Cell cell = GridStructure.FocusedCell;
            if (cell == null || cell.GridNode.Grid != this)
            {
                List<GridNode> rows = VisibleRows();
                if (rows.Count > 0 && Columns.Count > 0 && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up))
                    SelectCell(rows[0].GetCell(FirstShownColumn()), false, false);
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.F2:
                case Keys.Enter:
                    BeginEdit(cell, null);
                    break;
                case Keys.Up:
                case Keys.Down:
                    {
                        List<GridNode> rows = VisibleRows();
                        Cell from = e.Shift && rangeEnd != null && rangeEnd.GridNode.Grid == this ? rangeEnd : cell;
                        int index = rows.IndexOf(from.GridNode) + (e.KeyCode == Keys.Up ? -1 : 1);
                        if (index >= 0 && index < rows.Count)
                            SelectCell(rows[index].GetCell(cell.Index), false, e.Shift);
                        break;
                    }
                case Keys.Left:
                case Keys.Right:
                case Keys.Tab:
                    {
                        if (e.KeyCode == Keys.Tab && !StepCellOnTab)
                            break;
                        int step = e.KeyCode == Keys.Left || (e.KeyCode == Keys.Tab && e.Shift) ? -1 : 1;
                        int index = cell.Index + step;
                        while (index >= 0 && index < Columns.Count && Columns[index].Hide)
                            index += step;
                        if (index >= 0 && index < Columns.Count)
                            SelectCell(cell.GridNode.GetCell(index), false, false);
                        break;
                    }
                case Keys.Add:
                case Keys.Subtract:
                    if (cell.GridNode.HasSubNodes && cell.GridNode.Expanded != (e.KeyCode == Keys.Add))
                    {
                        cell.GridNode.Expanded = e.KeyCode == Keys.Add;
                        OnNodeExpandStatus?.Invoke(cell.GridNode);
                    }
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            Cell cell = GridStructure.FocusedCell;
            if (e.Handled || editCell != null || cell == null || char.IsControl(e.KeyChar) || cell.GridNode.Grid != this)
                return;
            BeginEdit(cell, e.KeyChar.ToString());
            e.Handled = true;
        }

        private int FirstShownColumn()
        {
            for (int i = 0; i < Columns.Count; i++)
                if (!Columns[i].Hide)
                    return i;
            return 0;
        }

        #endregion

        #region editing

        /// <summary>Opens the editor of the cell's column type over the cell, unless the column is read-only or OnBeforeEditCell refuses.</summary>
        private void BeginEdit(Cell cell, string typed)
        {
            GridColumn column = Columns[cell.Index];
            if (column.ReadOnly || IsOwnerDrawn(column.Type))
                return;
            BeforeEditEventArgs args = new BeforeEditEventArgs(cell);
            OnBeforeEditCell?.Invoke(this, args);
            if (!args.editAllowed)
                return;
            ScrollIntoView(cell.GridNode);
            Rectangle rect = CellRect(cell);
            if (rect.IsEmpty)
                return;
            object value = cell.Content.Value;
            Control control;
            ComboText combo = cell.Content as ComboText;
            switch (column.Type)
            {
                case CellType.CheckBox:
                    control = new CheckBox { Checked = typed == null ? !true.Equals(value) : true.Equals(value), BackColor = BackColor };
                    break;
                case CellType.Date:
                case CellType.DateTime:
                case CellType.DateTimePicker:
                    {
                        DateTimePicker picker = new DateTimePicker();
                        if (column.Type != CellType.Date)
                        {
                            picker.Format = DateTimePickerFormat.Custom;
                            picker.CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
                        }
                        else
                            picker.Format = DateTimePickerFormat.Short;
                        DateTime date;
                        if (value is DateTime)
                            picker.Value = (DateTime)value;
                        else if (value != null && DateTime.TryParse(value.ToString(), out date))
                            picker.Value = date;
                        control = picker;
                        break;
                    }
                default:
                    if (combo != null)
                    {
                        ComboBox box = combo.EditBox;
                        box.DropDownStyle = ComboBoxStyle.DropDown;
                        control = box;
                    }
                    else
                    {
                        TextBox text = new TextBox { BorderStyle = BorderStyle.FixedSingle, Text = typed ?? Convert.ToString(value) };
                        if (column.Type == CellType.MultilineText)
                            text.Multiline = true;
                        control = text;
                    }
                    break;
            }
            editCell = cell;
            editor = control;
            control.Font = cell.Layout.Font ?? Font;
            control.Bounds = new Rectangle(rect.X, rect.Y, rect.Width, control is ComboBox || control is DateTimePicker ? control.Height : rect.Height);
            Controls.Add(control);
            if (combo != null)
            {
                ComboBox box = combo.EditBox;
                SelectComboValue(box, value);
                if (typed != null)
                    box.Text = typed;
            }
            control.KeyDown += EditorKeyDown;
            control.Leave += EditorLeave;
            control.BringToFront();
            control.Focus();
            if (control is TextBox)
                ((TextBox)control).SelectionStart = ((TextBox)control).Text.Length;
            else if (control is ComboBox && typed != null)
                ((ComboBox)control).Select(typed.Length, 0);
        }

        private static void SelectComboValue(ComboBox box, object value)
        {
            if (box.DataSource != null && !string.IsNullOrEmpty(box.ValueMember))
            {
                try
                {
                    box.SelectedValue = value;
                }
                catch (Exception)
                {
                    box.SelectedIndex = -1;
                }
                return;
            }
            box.SelectedIndex = value == null ? -1 : box.Items.IndexOf(value);
            if (box.SelectedIndex < 0 && value != null)
                box.Text = value.ToString();
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !(e.Shift && sender is TextBox && ((TextBox)sender).Multiline))
            {
                e.Handled = e.SuppressKeyPress = true;
                EndEdit(true);
                Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = e.SuppressKeyPress = true;
                EndEdit(false);
                Focus();
            }
        }

        private void EditorLeave(object sender, EventArgs e)
        {
            EndEdit(true);
        }

        /// <summary>Closes the editor; when committing, stores the edited value in Content.Value and raises OnAfterEditCell.</summary>
        internal void EndEdit(bool commit)
        {
            if (editCell == null || ending)
                return;
            ending = true;
            Cell cell = editCell;
            Control control = editor;
            try
            {
                editCell = null;
                editor = null;
                if (commit && cell.GridNode.Grid == this)
                {
                    OnBeforeEndEditCell?.Invoke(this, new BeforeEndEditEventArgs(cell));
                    cell.Content.Value = EditedValue(control, cell.Content.Value);
                }
                control.KeyDown -= EditorKeyDown;
                control.Leave -= EditorLeave;
                Controls.Remove(control);
                if (!(cell.Content is ComboText))
                    control.Dispose();
            }
            finally
            {
                ending = false;
            }
            Invalidate();
            if (commit && cell.GridNode.Grid == this)
                OnAfterEditCell?.Invoke(this, new AfterEditEventArgs(cell));
        }

        private static object EditedValue(Control control, object old)
        {
            CheckBox check = control as CheckBox;
            if (check != null)
                return check.Checked;
            DateTimePicker picker = control as DateTimePicker;
            if (picker != null)
                return picker.Value;
            ComboBox box = control as ComboBox;
            if (box != null)
            {
                if (box.SelectedIndex >= 0 && box.DataSource != null && !string.IsNullOrEmpty(box.ValueMember))
                    return box.SelectedValue;
                if (box.SelectedIndex >= 0 && box.SelectedItem != null && box.GetItemText(box.SelectedItem) == box.Text)
                    return box.SelectedItem.ToString();
                return box.Text;
            }
            return control.Text;
        }

        #endregion

        #region printing

        public void PrintInit()
        {
            PrintInit(null);
        }

        private readonly List<GridColumn> shownBeforePrint = new List<GridColumn>();

        /// <summary>Starts printing at the top row; columns hidden while printing are shown again by PrintEnd.</summary>
        public void PrintInit(object settings)
        {
            EndEdit(true);
            shownBeforePrint.Clear();
            foreach (GridColumn column in Columns)
                if (!column.Hide)
                    shownBeforePrint.Add(column);
            UpdateScrollbars();
            printTop = vscroll.Value;
            vscroll.ValueChanged += PrintRowsScrolled;
        }

        private void PrintRowsScrolled(object sender, EventArgs e)
        {
            printTop = vscroll.Value;
        }

        public void PrintPage(Graphics g, Rectangle area, ref bool more)
        {
            PrintPage(g, area, ref more, true);
        }

        /// <summary>Prints the header and the rows that fit from the current print row, from the column scroll offset; more = rows remain.</summary>
        public void PrintPage(Graphics g, Rectangle area, ref bool more, bool header)
        {
            List<GridNode> rows = VisibleRows();
            List<KeyValuePair<GridNode, Rectangle>> page = new List<KeyValuePair<GridNode, Rectangle>>();
            int y = area.Top + HeaderHeight;
            int i = printTop;
            for (; i < rows.Count && (y + rows[i].UserRowHeight <= area.Bottom || page.Count == 0); i++)
            {
                page.Add(new KeyValuePair<GridNode, Rectangle>(rows[i], new Rectangle(area.X, y, area.Width, rows[i].UserRowHeight)));
                y += rows[i].UserRowHeight;
            }
            GraphicsState state = g.Save();
            g.SetClip(area);
            painting = true;
            try
            {
                Draw(g, new Rectangle(area.X, area.Y, area.Width, y - area.Y), page, -(hscroll.Value), null);
            }
            finally
            {
                painting = false;
                g.Restore(state);
            }
            more = i < rows.Count;
            vscroll.ValueChanged -= PrintRowsScrolled;
            printTop = more ? i : 0;
            vscroll.ValueChanged += PrintRowsScrolled;
        }

        public void PrintEnd()
        {
            foreach (GridColumn column in shownBeforePrint)
                column.Hide = false;
            shownBeforePrint.Clear();
            vscroll.ValueChanged -= PrintRowsScrolled;
            printTop = 0;
            Invalidate();
        }

        #endregion
    }
}
