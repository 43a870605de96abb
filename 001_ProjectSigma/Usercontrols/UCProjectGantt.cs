/*
 * Shows the project's tasks as a tree grid with Gantt bars and links beside it, and sends user
 * edits back into Projectobject. Cell edits, bar drags and resizes, drawn links, context-menu
 * commands and grid shortcuts change the model through Projectobject or BaseGantt.DataChanged,
 * mostly after ReadyForUndo. Redraws are deferred: handlers start the update timer, and its tick
 * calls UpdateClear, which discards every row, rebuilds them from Projectobject.Children,
 * reselects a row by its task ID and re-adds the links. Rows and tasks are matched through the Id
 * and EUID cells, found with Projectobject.GetCellPosition. CreateColumns lays out grid columns in
 * MenuList order, so a column index is also a MenuList index. The loaded flag, set at the end of
 * Reload, keeps cell edits, start-date changes, end resizes, scale changes and UpdateClear inert
 * until the first build has finished.
 */
using System;
using System.Text;
using System.Windows.Forms;
using PlexityHide.GTP;
using ObroBex.ProjectEngine;
using System.Collections.Generic;
using ObroBex.classes;
using System.Drawing;
using System.Linq;
using ObroBex.Winforms;
using System.Data;
using System.IO;
using ObroBex.Properties;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace ObroBex.Usercontrols
{
    public partial class UCProjectGantt : BaseControl
    {
        /// <summary>
        /// Deferred-refresh timer. Handlers call Start, and update_Tick stops it after one
        /// UpdateClear. Start on a timer that is already running does not restart it, so several
        /// Start calls within the 100 ms interval set in ProjectGannt_Load lead to a single
        /// rebuild.
        /// </summary>
        private Timer update;
        /// <summary>
        /// One-shot timer that runs TaskInformation or OpenScrumBoard a tick after a Note-cell
        /// click. Its Tag string names the call, so the dialog opens after the grid's mouse
        /// handling has finished rather than inside it.
        /// </summary>
        private Timer CallFunction;
        /// <summary>
        /// True from Grid_OnBeforeEditCell until Grid_OnAfterEditCell or a cell paste clears it.
        /// While it is set, Copy puts cell text on the clipboard instead of copying tasks,
        /// DeleteTask does nothing, and Paste writes clipboard text into cells instead of pasting
        /// rows.
        /// </summary>
        private bool EditMode = false;
        /// <summary>
        /// Task ID of the current row, which is the Id column value and not the EUID. A value of 0
        /// makes TaskInformation and OpenScrumBoard return at once, and UpdateClear uses the value
        /// to reselect a row after each rebuild.
        /// </summary>
        private int SelectedTaskid;
        /// <summary>
        /// Column index of the last edited cell, or 2 after InsertTask. When it is above 0,
        /// UpdateClear selects only that cell in the reselected row instead of the whole row, and
        /// then sets it back to 0 so it applies to one rebuild only.
        /// </summary>
        private int SelectedCellId;
        private bool filterOn;
        /// <summary>
        /// Setting the flag also starts the refresh timer. While it is true, UpdateClear inserts a
        /// placeholder row at index 0 with "&lt;Click&gt;" in its cells, edits on row 0 are
        /// refused, and a left click on row 0 opens a filter for the clicked column.
        /// </summary>
        public bool FilterOn { get { return filterOn; } set { filterOn = value; update.Start(); } }
        private List<GridColumn> Columnsordering;
        /// <summary>
        /// Single red-background layout shared by every over-allocated row. FillGrid puts it on the
        /// Start, Finish and Name cells, and ProjectGannt_Load sets its colors.
        /// </summary>
        private CellLayout OverAllocatelayout;
        /// <summary>
        /// Set to true only at the end of Reload. Until then UpdateClear, Grid_OnAfterEditCell,
        /// ChangeStartDate, end-resize and scale-change handling return without doing anything.
        /// </summary>
        private bool loaded;
        private StringBuilder stbb;
        /// <summary>
        /// Layout for the Id and Note cells. It is built once from the first task UpdateGridData
        /// receives and then shared by all rows, so later tasks' font and color settings do not
        /// change it.
        /// </summary>
        private CellLayout idclayout = null;
        private DateTime start = DateTime.Now;
        /// <summary>
        /// Cut sets this flag and PasteTask clears it. When it is still set after Paste, PasteTask
        /// deletes the tasks whose EUIDs are in cutEUIDs. Paste clears it when the user cancels the
        /// rows-or-cells question.
        /// </summary>
        private bool deleteafterpaste;
        private List<int> cutEUIDs = new List<int>();
        /// <summary>
        /// Last cell passed to selectionChanged, or null. ChangeForeColor, ChangeBackColor and
        /// ChangeFont select its row before opening their dialog.
        /// </summary>
        Cell SelectedCell = null;
        /// <summary>
        /// raise this event on Mouseover in the grid to update the message on the main form
        /// </summary>
        public event UpdateStatus UpdateMessage;
        /// <summary>
        /// Path that Save writes to when the project is not new. It is set by the save dialogs in
        /// Save and SaveTemp and by a successful non-.mpp OpenFile.
        /// </summary>
        private string _FileName = "";
        /// <summary>
        /// Mouse position of the last mouse-up in the time area. Key events carry no pointer
        /// position, so the Delete key handler and DeleteLink look up the row and bar with these
        /// saved values.
        /// </summary>
        private int mouseX;
        private int mouseY;
        /// <summary>
        /// Bar last selected in the time area. A left mouse-up on a different bar makes this one
        /// movable again and leaves link-create mode, undoing what gantt1_OnTimeItem_BeforeMove
        /// set.
        /// </summary>
        private TimeItem Selectedti;

        /// <summary>
        /// Exposes the refresh timer so that code holding the control can schedule a rebuild;
        /// gantt1_OnGridClick starts it after the filter dialog closes.
        /// </summary>
        public Timer Update1 { get => update; set => update = value; }
        public delegate void UpdateStatus(string Message);
        /// <summary>
        /// Wires the grid events that InitializeComponent does not hook and gives the fields their
        /// starting values. Timer setup, columns and rows wait for the Load event, where
        /// ProjectGannt_Load configures the timers and then calls Reload.
        /// </summary>
        public UCProjectGantt()
        {
            InitializeComponent();
            // These grid events belong to the inner Grid object rather than the Gantt control, so
            // they are subscribed here after InitializeComponent has created it.
            gantt1.Grid.OnAfterEditCell += new AfterEditCellHandler(Grid_OnAfterEditCell);
            gantt1.Dock = DockStyle.Fill;
            gantt1.Grid.OnBeforeEditCell += new EditCellHandler(Grid_OnBeforeEditCell);
            gantt1.Grid.OnNodeExpandStatus += new NodeExpandStatusHandler(Grid_OnNodeExpandStatus);
            gantt1.Grid.OnColumnOrderChanged += new ColumnOrderEventHandler(Grid_OnColumnOrderChanged);
            gantt1.Grid.OnColumnWidthChanged += new EventHandler(Grid_OnColumnWidthChanged);
            gantt1.Grid.OnRowResizeDone += new RowResizeDoneEventHandler(Grid_OnRowResizeDone);
            this.EditMode = false;
            this.update = new Timer();
            this.CallFunction = new Timer();
            this.SelectedTaskid = 0;
            this.SelectedCellId = 0;
            this.filterOn = false;
            this.Columnsordering = new List<GridColumn>();
            this.OverAllocatelayout = new CellLayout();
            this.loaded = false;
            stbb = new StringBuilder();
            CurrentView = gantt1;
            this.Load += new EventHandler(ProjectGannt_Load);
            // A context menu is assigned to the grid or the time area just before it should show.
            // These handlers take it away again, so each menu appears only for the click that
            // built it.
            this.contextMenuStrip1.Closed += ContextMenuStrip1_Closed;
            this.contextMenuStrip1.Opened += ContextMenuStrip1_Opened;
            this.contextMenuStrip2.Closed += ContextMenuStrip2_Closed;
        }

        /// <summary>
        /// Detaches the time-area menu once it closes; gantt1_OnTimeItemAreaMouseUp attaches it
        /// again on the next right click.
        /// </summary>
        private void ContextMenuStrip2_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            gantt1.TimeItemArea.ContextMenuStrip =null;
        }
        /// <summary>
        /// Detaches contextMenuStrip1 from the grid as soon as it opens. gantt1_OnGridClick
        /// rebuilds and reattaches it on each right click that should show a menu.
        /// </summary>
        private void ContextMenuStrip1_Opened(object sender, EventArgs e)
        {
            gantt1.Grid.ContextMenuStrip = null;
        }
        /// <summary>
        /// Detaches the grid menu again on close, in case it was assigned but never opened.
        /// </summary>
        private void ContextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            gantt1.Grid.ContextMenuStrip = null;
        }
        /// <summary>
        /// Discards a user row resize by forcing the row height back to 13 pixels, so resizing a
        /// row never sticks.
        /// </summary>
        private void Grid_OnRowResizeDone(Grid aGrid, RowResizeDoneArgs e)
        {
            e.GridNode.UserRowHeight = 13;
        }


        /// <summary>
        /// Copies the width of every grid column back into the MenuList entry whose Name equals the
        /// column title. CreateColumns then rebuilds with the new widths and saved settings keep
        /// them.
        /// </summary>
        private void Grid_OnColumnWidthChanged(object sender, EventArgs e)
        {
            GridColumns columns = sender as GridColumns;
            if (columns != null)
            {
                foreach (GridColumn item in columns)
                {
                    // Single throws when no MenuList entry, or more than one, has a Name equal to
                    // the column title. Custom-field columns can still be matched because
                    // CreateColumns stores their displayed title in item.Name.
                    ColumnDiff column = Projectobject.MenuList.Single(men => men.Name.Equals(item.Title));
                    column.Width = item.Width;
                }
            }
        }

        /// <summary>
        /// A move is allowed only when both the old and the new index are above 2, and then it is
        /// mirrored in MenuList. A move touching the first three columns is refused with e.Allow =
        /// false. Example: dragging column 5 to position 3 calls rearrangeColumns(5, 3).
        /// </summary>
        private void Grid_OnColumnOrderChanged(Grid grid, ColumnOrderArgs e)
        {
            int before = e.MovedColumnIndex;
            int after = e.NewIndex;
            if (e.MovedColumnIndex > 2 && e.NewIndex > 2)
            {
                rearrangeColumns(before, after);
            }
            else
                e.Allow = false;
        }
        /// <summary>
        /// Selects the row of every task whose EUID is above 0 by searching the grid tree for each
        /// EUID. Tasks with an EUID of 0 or below are skipped.
        /// </summary>
        public void SelectAll()
        {
            Projectobject.GetAllTasks().Where(tsk => tsk.EUID > 0).ToList().ForEach(tsk =>
             {
                 BaseGantt.SelectNode(gantt1.Grid.GridStructure.RootNodes, true, tsk.EUID);
             });
        }
        /// <summary>
        /// Selects the row of SelectedCell and asks for a color. On OK, the color is stored as an
        /// ARGB integer string on the task of every selected row. AddLayout reads it back with
        /// Color.FromArgb(Convert.ToInt32(...)). Example: pure red is stored as "-65536". Nothing
        /// changes when the dialog is cancelled, and RefreshALlScreen redraws afterwards.
        /// </summary>
        public void ChangeForeColor()
        {
            this.SelectRowByCell(SelectedCell);
            if (this.colorDialog1.ShowDialog() != DialogResult.OK)
                return;
            List<GridNode> nds = BaseGantt.GetSelectedNodes(this.gantt1.Grid.GridStructure.RootNodes);
            foreach (GridNode nd in nds)
            {
                // The (int) unboxing cast requires the EUID cell to hold an int. Rows without an
                // EUID are skipped by the check below, and Single requires exactly one task with
                // that EUID.
                object value = nd.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;
                if (value == null) continue;
                Task tsk = Projectobject.GetAllTasks().Single(_ => _.EUID == (int)value);
                tsk.ForeColor = colorDialog1.Color.ToArgb().ToString();
            }
            Projectobject.RefreshALlScreen();
        }
        /// <summary>
        /// Same flow as ChangeForeColor, but it writes BackColor. AddLayout applies BackColor after
        /// every default background, so it overrides the Bisque, Lavender and AliceBlue defaults.
        /// </summary>
        public void ChangeBackColor()
        {
            this.SelectRowByCell(SelectedCell);
            if (this.colorDialog1.ShowDialog() != DialogResult.OK)
                return;
            List<GridNode> nds = BaseGantt.GetSelectedNodes(this.gantt1.Grid.GridStructure.RootNodes);
            foreach (GridNode nd in nds)
            {
                object value = nd.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;
                if (value == null) continue;
                Task tsk = Projectobject.GetAllTasks().Single(_ => _.EUID == (int)value);
                tsk.BackColor = colorDialog1.Color.ToArgb().ToString();
            }
            Projectobject.RefreshALlScreen();
        }
        /// <summary>
        /// Same flow with the font dialog. It stores family name, point size and style name on each
        /// selected task, and AddLayout rebuilds the cell font from them.
        /// </summary>
        public void ChangeFont()
        {
            this.SelectRowByCell(SelectedCell);
            if (this.fontDialog1.ShowDialog() != DialogResult.OK)
                return;
            List<GridNode> nds = BaseGantt.GetSelectedNodes(this.gantt1.Grid.GridStructure.RootNodes);
            foreach (GridNode nd in nds)
            {
                object value = nd.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;
                if (value == null) continue;
                Task tsk = Projectobject.GetAllTasks().Single(_ => _.EUID == (int)value);
                // AddLayout turns summary tasks bold whatever FontStyleName stores, so a style
                // picked here shows on summaries only through the family and size.
                tsk.FontName = fontDialog1.Font.FontFamily.Name;
                tsk.FontSize = fontDialog1.Font.Size;
                tsk.FontStyleName = fontDialog1.Font.Style.ToString();
            }
            Projectobject.RefreshALlScreen();
        }
        /// <summary>
        /// Moves one MenuList entry by removing it and then inserting it, so after counts in the
        /// shortened list. Example: with entries A, B, C, D, moving from 1 to 3 gives A, C, D, B.
        /// The grid follows the change on the next CreateColumns, which adds columns in MenuList
        /// order.
        /// </summary>
        private void rearrangeColumns(int before, int after)
        {
            ColumnDiff column = Projectobject.MenuList[before];
            Projectobject.MenuList.RemoveAt(before);
            Projectobject.MenuList.Insert(after, column);
        }
        /// <summary>
        /// Stores the row's new expand state on the task with that row's ID. UpdateGridData sets
        /// node.Expanded from the task, so the state survives each UpdateClear rebuild.
        /// </summary>
        private void Grid_OnNodeExpandStatus(GridNode node)
        {
            object value = node.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value;
            List<Task> lt = Projectobject.GetAllTasks();
            lt.Single(tsk => tsk.ID == Convert.ToInt32(value)).Expanded = node.Expanded;
        }
        /// <summary>
        /// Maps the two-letter CellType code of a MenuList entry to a grid cell kind. Any code not
        /// listed falls back to Text, the same as "ST".
        /// </summary>
        private CellType GetCellType(string name)
        {
            CellType ct = CellType.Text;
            switch (name)
            {
                case "ST": ct = CellType.Text; break;
                case "CC": ct = CellType.CheckBox; break;
                case "TD": ct = CellType.Date; break;
                case "TS": ct = CellType.Smily; break;
                case "BC": ct = CellType.Custom; break;
                case "MT": ct = CellType.MultilineText; break;
                case "CT": ct = CellType.Combo; break;
                default:
                    break;
            }
            return ct;
        }
        /// <summary>
        /// Exports only when the Excel interop Application type can be loaded by name; when
        /// Type.GetType returns null, a message is shown instead. SummaryTasks is passed to
        /// ExportExcel.SummaryTask unchanged, and the wait cursor is replaced by the previous
        /// cursor after the export.
        /// </summary>
        public void ExportToExcel(int SummaryTasks)
        {
            // The assembly-qualified name makes Type.GetType search that interop assembly instead
            // of only the calling assembly.
            Type excelType = Type.GetType("Microsoft.Office.Interop.Excel.Application, Microsoft.Office.Interop.Excel");
            if (excelType != null)
            {
                ExportExcel export = new ExportExcel();
                Cursor previousCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                export.SummaryTask = SummaryTasks;
                export.ExportGridToExcel(gantt1.Grid);
                export.Dispose();
                Cursor.Current = previousCursor;
            }
            else
                MessageBox.Show("You have not MS Excel installed in your machine");
        }
        /// <summary>
        /// Rebuilds all grid columns from Projectobject.MenuList in list order, so column index i
        /// matches MenuList[i]. Grid_OnAfterEditCell, Paste and tsi_Click rely on this. Hide and
        /// ReadOnly are first adjusted on the MenuList entries themselves and then copied to the
        /// columns, so the adjusted flags persist in MenuList.
        /// </summary>
        public void CreateColumns(bool Change)
        {
            if (gantt1.Grid == null)
                return;
            // Old columns are removed first, and timeline settings are reapplied before new
            // columns are added.
            gantt1.Grid.Columns.Clear();
            BaseGantt.ChangeGanttTimelineSettings(Projectobject, gantt1);

            int defaultSize = 0;
            foreach (ColumnDiff item in Projectobject.MenuList)
            {
                GridColumn gc = gantt1.Grid.GridStructure.Columns.AddNew(GetCellType(item.CellType));
                // Earned-value columns take Hide directly from ViewEarnValue, so they are hidden
                // when it is true. FillGrid fills their cells only when ViewEarnValue is false.
                if (IsItemEarnvalue(item.Name))
                    item.Hide = Projectobject.ViewEarnValue;
                if (item.ColType == Project.TaskColumns.Name)
                    gc.Tree = true;
                // Status and ScrumBoard follow Settings.ScrumEnabled and override their saved Hide
                // flag in both directions.
                if (Projectobject.Settings.ScrumEnabled && (item.Name == "Status" || item.Name == "ScrumBoard"))
                    item.Hide = false;
                else if (!Projectobject.Settings.ScrumEnabled && (item.Name == "Status" || item.Name == "ScrumBoard"))
                    item.Hide = true;
                // A custom-field column takes the title from TaskCustomFieldsTitle when that title
                // is non-empty, and the title is saved into item.Name. Grid_OnColumnWidthChanged
                // matches columns by this name.
                CustomFiledsTitles customTitles = Projectobject.TaskCustomFieldsTitle;
                if (customTitles.IsCustomFields(item.ColType.ToString()))
                {
                    string str = customTitles.GetTextTitle(item.ColType.ToString());
                    if (str.Length > 0)
                    {
                        item.Name = str;
                    }
                }
                if (item.ColType == Project.TaskColumns.Estimated_Finish  || item.ColType == Project.TaskColumns.Delay_Percent)
                    gc.ReadOnly = item.ReadOnly;
                // Earned-value columns are forced read-only, except Budget: it appears in
                // IsItemEarnvalue's list but not in IsItemEarnvalueReadOnly's, so it stays
                // editable when shown.
                if (IsItemEarnvalueReadOnly(item.Name))
                    item.ReadOnly = true;
                gc.Title = item.Name;
                gc.Layout.BackgroundColor = Color.LightGray;
                gc.ReadOnly = item.ReadOnly;
                gc.Width = item.Width;
                gc.AllowMove = item.AllowMove;
                gc.Hide = item.Hide;
                if (!item.Hide)
                    defaultSize += gc.Width;
            }

            // Grid width is the total width of the visible columns plus 30. When that exceeds the
            // control width, it becomes Width - 80 so the time area keeps room. Example: columns
            // totalling 700 in an 886-wide control give 730; columns totalling 900 give 930, which
            // becomes 806.
            defaultSize += 30;//balance for scrollbars
            if (defaultSize > this.Width)
                defaultSize = this.Width - 80;
            gantt1.GridWidth = defaultSize;
        }
        //Check if the item is earnvalue related! we use it to see if we have to hide or show column
        private bool IsItemEarnvalue(string name)
        {
            // Spaces become underscores so that a title such as "Actual Cost" compares equal to
            // the enum name Actual_Cost. The comparison is case-sensitive, and a custom title that
            // differs from the enum name never matches.
            name = name.Replace(" ", "_");
            bool isearn = false;
            if
            (
                    Project.TaskColumns.BAC.ToString().Equals(name)
                 || Project.TaskColumns.Actual_Cost.ToString().Equals(name)
                 || Project.TaskColumns.EAC.ToString().Equals(name)
                 || Project.TaskColumns.Completed_Actual.ToString().Equals(name)
                 || Project.TaskColumns.Completed_Planned.ToString().Equals(name)
                 || Project.TaskColumns.Cost_Variance.ToString().Equals(name)
                 || Project.TaskColumns.CPI.ToString().Equals(name)
                 || Project.TaskColumns.CVP.ToString().Equals(name)
                 || Project.TaskColumns.EAC.ToString().Equals(name)
                 || Project.TaskColumns.Earned_Value.ToString().Equals(name)
                 || Project.TaskColumns.Estimate_Cost.ToString().Equals(name)
                 || Project.TaskColumns.ETC.ToString().Equals(name)
                 || Project.TaskColumns.Planned_Value.ToString().Equals(name)
                 || Project.TaskColumns.SPI.ToString().Equals(name)
                 || Project.TaskColumns.SV.ToString().Equals(name)
                 || Project.TaskColumns.SVP.ToString().Equals(name)
                 || Project.TaskColumns.TCPI.ToString().Equals(name)
                 || Project.TaskColumns.TSPI.ToString().Equals(name)
                 || Project.TaskColumns.Budget.ToString().Equals(name)
                 || Project.TaskColumns.VAC.ToString().Equals(name)
               )
                isearn = true;
            return isearn;
        }
        /// <summary>
        /// Same test as IsItemEarnvalue, but Budget is left out, so only the other earned-value
        /// columns are forced read-only.
        /// </summary>
        private bool IsItemEarnvalueReadOnly(string name)
        {
            name = name.Replace(" ", "_");
            bool isearn = false;
            if
            (
                    Project.TaskColumns.BAC.ToString().Equals(name)
                 || Project.TaskColumns.Actual_Cost.ToString().Equals(name)
                 || Project.TaskColumns.EAC.ToString().Equals(name)
                 || Project.TaskColumns.Completed_Actual.ToString().Equals(name)
                 || Project.TaskColumns.Completed_Planned.ToString().Equals(name)
                 || Project.TaskColumns.Cost_Variance.ToString().Equals(name)
                 || Project.TaskColumns.CPI.ToString().Equals(name)
                 || Project.TaskColumns.CVP.ToString().Equals(name)
                 || Project.TaskColumns.EAC.ToString().Equals(name)
                 || Project.TaskColumns.Earned_Value.ToString().Equals(name)
                 || Project.TaskColumns.Estimate_Cost.ToString().Equals(name)
                 || Project.TaskColumns.ETC.ToString().Equals(name)
                 || Project.TaskColumns.Planned_Value.ToString().Equals(name)
                 || Project.TaskColumns.SPI.ToString().Equals(name)
                 || Project.TaskColumns.SV.ToString().Equals(name)
                 || Project.TaskColumns.SVP.ToString().Equals(name)
                 || Project.TaskColumns.TCPI.ToString().Equals(name)
                 || Project.TaskColumns.TSPI.ToString().Equals(name)
                 || Project.TaskColumns.VAC.ToString().Equals(name)
               )
                isearn = true;
            return isearn;
        }
        /// <summary>
        /// Runs once when the control loads. It prepares the over-allocation layout, subscribes to
        /// the model's UpdateScreen event so model changes schedule a rebuild, and hooks custom
        /// cell drawing. It also gives both timers their handlers and 100 ms intervals, syncs the
        /// critical-path and auto-adjust menu checks, and calls Reload last to build columns, rows
        /// and links.
        /// </summary>
        private void ProjectGannt_Load(object sender, EventArgs e)
        {

            // BackgroundUse must be true for the red BackgroundColor to be painted.
            OverAllocatelayout.BackgroundUse = true;
            OverAllocatelayout.BackgroundColor = Color.FromKnownColor(KnownColor.Red);
            // Each UpdateScreen notification only starts the refresh timer, through
            // Projectobject_UpdateScreen.
            Projectobject.UpdateScreen += new Project.LinesUpdated(Projectobject_UpdateScreen);
            if (gantt1.Grid != null)
                gantt1.Grid.OnCustomCellDraw += new CustomCellEventHandler(Grid_OnCustomCellDraw);
            OptainLicense(gantt1);
            update.Tick += new EventHandler(update_Tick);
            update.Interval = 100;
            // Both timers are created stopped and run only after a handler calls Start.
            update.Stop();
            CallFunction.Tick += CallFunction_Tick;
            CallFunction.Interval = 100;
            CallFunction.Stop();

            showCriticalPathToolStripMenuItem.Checked = Projectobject.Settings.CriticalPath;

            // Link drawing starts off. gantt1_OnTimeItem_BeforeMove switches it on only while a
            // bar is grabbed away from its ends.
            gantt1.EnterLinkCreateMode(false);
            gantt1.TimeItemLinks.CreationTimeItemLinkDrawStyle = TimeItemLinkDrawStyle.Line;
            gantt1.TimeItemLinks.CreationTimeItemLinkColor = Color.Blue;
            gantt1.TimeMoveMarkerRow = false;
            this.UpdateMenuStrip();
            Reload();

        }

        /// <summary>
        /// Stops the timer first so each Start causes one call, then dispatches on the Tag string
        /// that gantt1_OnGridClick set. Any other Tag, or a null Tag, does nothing.
        /// </summary>
        private void CallFunction_Tick(object sender, EventArgs e)
        {
            CallFunction.Stop();
            if (CallFunction.Tag != null && CallFunction.Tag.ToString().Equals("TaskInformation"))
                TaskInformation();
            else if (CallFunction.Tag != null && CallFunction.Tag.ToString().Equals("OpenScrumBoard"))
            {
                OpenScrumBoard();
            }
        }

        /// <summary>
        /// Clears every row selection, selects the row with the given EUID, applies the task's
        /// saved expand state and scrolls so that row is at the top. FindNodeByTaskEUID returns
        /// null when no row has the EUID, and Single requires exactly one task with it.
        /// </summary>
        internal void TaskSelected(int Euid)
        {
            BaseGantt.SelectNodes(gantt1.Grid.GridStructure.RootNodes, false);
            GridNode nd = FindNodeByTaskEUID(gantt1.Grid.GridStructure.RootNodes, Euid);
            nd.RowSelected = true;
            Task tsk = Projectobject.GetAllTasks().Single(_ => _.EUID == Euid);
            nd.Expanded = tsk.Expanded;
            gantt1.Grid.GridStructure.TopNode = nd;

        }

        /// <summary>
        /// Model updates only schedule a rebuild, so a burst of changes within 100 ms ends in one
        /// UpdateClear.
        /// </summary>
        void Projectobject_UpdateScreen()
        {
            update.Start();
        }

        /// <summary>
        /// Sets EditMode and prepares combo lists before the grid opens an editor. The Resources
        /// combo gets user initials, the Status combo gets the scrum states allowed for the row,
        /// and Text and YesNo custom-field combos are bound to that field's value list.
        /// </summary>
        void Grid_OnBeforeEditCell(Grid grid, BeforeEditEventArgs beforeEdit)
        {
            this.EditMode = true;
            // The placeholder filter row at index 0 is locked while FilterOn is true, so its
            // "<Click>" values are never edited.
            if (FilterOn && beforeEdit.Cell.GridNode.Index == 0)
            {
                beforeEdit.editAllowed = false;
            }
            else if ((beforeEdit.Cell.Content is ComboText) && beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Resources))
            {
                (beforeEdit.Cell.Content as ComboText).EditBox.Items.Clear();
                // The list is rebuilt at each edit, so users added since the last edit also
                // appear.
                for (int i = 0; i < Projectobject.Users.Count; i++)
                {
                    User eu = Projectobject.Users[i];
                    (beforeEdit.Cell.Content as ComboText).EditBox.Items.Add(eu.Initials);
                }
            }
            else if ((beforeEdit.Cell.Content is ComboText) && beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Status))
            {
                GridNode nd = beforeEdit.Cell.GridNode;
                object data = nd.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;
                // Status choices are offered only for rows whose EUID is above 0.
                if(data != null && Convert.ToInt32(data) >0)
                {
                    Task ts = Projectobject.GetAllTasks().Single(_ => _.EUID == Convert.ToInt32(data));
                    Array values = Enum.GetValues(typeof(ScrumStatus));

                    foreach (ScrumStatus status in values)
                    {
                        string valueName = Enum.GetName(typeof(ScrumStatus), status);
                        // An outline-1 task may only be Not_Scrum or SPRINT. A non-summary
                        // outline-2 task with a parent may take any state except SPRINT. Tasks at
                        // other levels get no choices. Example: a leaf directly under a sprint can
                        // be given every state but SPRINT.
                        if(ts.Outline ==1 && ( status == ScrumStatus.Not_Scrum || status == ScrumStatus.SPRINT))
                            (beforeEdit.Cell.Content as ComboText).EditBox.Items.Add(valueName);
                        else if ( !ts.IsSummary&& ts.Outline == 2 && ts.Parent != null && status != ScrumStatus.SPRINT )
                             (beforeEdit.Cell.Content as ComboText).EditBox.Items.Add(valueName);
                    }
                }
            }
            else if ((beforeEdit.Cell.Content is ComboText)
                && (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text1)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text2)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text3)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text4)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text5)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text6)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text7)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text8)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text9)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text10)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo1)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo2)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo3)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo4)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo5)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo6)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo7)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo8)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo9)
                    || beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo10)
                    ))
            {
                (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = null;
                (beforeEdit.Cell.Content as ComboText).EditBox.Items.Clear();
                // The Items.Clear and DataSource = null calls above are needed because a bound
                // ComboBox refuses changes to Items. The value list for the edited Text column is
                // then bound, showing Name and storing Value.
                if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text1))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.Text1);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text2))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.Text2);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text3))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.Text3);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text4))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.Text4);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text5))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.Text5);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text6))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.Text6);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text7))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.Text7);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text8))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.Text8);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text9))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.Text9);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Text10))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.Text10);

                // YesNo columns get their choices from the same GetTextCustomFieldsCollection
                // lookup, keyed by their own enum value.
                if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo1))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.YesNo1);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo2))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.YesNo2);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo3))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.YesNo3);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo4))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.YesNo4);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo5))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.YesNo5);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo6))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.YesNo6);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo7))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.YesNo7);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo8))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.YesNo8);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo9))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.YesNo9);
                else if (beforeEdit.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.YesNo10))
                    (beforeEdit.Cell.Content as ComboText).EditBox.DataSource = Projectobject.GetTextCustomFieldsCollection(Project.TaskColumns.YesNo10);

                (beforeEdit.Cell.Content as ComboText).EditBox.DisplayMember = "Name";
                (beforeEdit.Cell.Content as ComboText).EditBox.ValueMember = "Value";
            }
        }
        /// <summary>
        /// Opens a modeless find window. Each search request it raises is handled by
        /// search_FindMyText while the window stays open.
        /// </summary>
        public void Find()
        {
            frmFind search = new frmFind();
            search.FindMyText += new frmFind.FindText(search_FindMyText);
            search.Show();
        }
        /// <summary>
        /// Empty search text is ignored; otherwise BaseGantt.FindText searches all grid columns of
        /// the whole tree with the chosen search type.
        /// </summary>
        void search_FindMyText(string text, frmFind.SearchType searchType)
        {
            if (text.Length > 0)
                BaseGantt.FindText(gantt1.Grid.Columns, gantt1.Grid.GridStructure.RootNodes, text, searchType);
        }
        /// <summary>
        /// Applies a finished cell edit to the model. It acts only on edits that
        /// Grid_OnBeforeEditCell opened, and only after the first build. It clears EditMode,
        /// remembers the column for reselection, saves undo state and gets a task EUID for the row
        /// from UndoTaskEmpty. Start and Finish edits pass through the auto-adjust rules; other
        /// columns go to BaseGantt.DataChanged with MenuList[index].ColType as the column code.
        /// </summary>
        void Grid_OnAfterEditCell(Grid grid, AfterEditEventArgs afterEdit)
        {
            if (!EditMode)
                return;
            EditMode = false;
            if (!loaded)
                return;

            int index = afterEdit.Cell.Index;
            GridNode currentnode = afterEdit.Cell.GridNode;
            // Edits in column 0 select the whole row instead of remembering a cell, so UpdateClear
            // later reselects the row.
            if (index != 0)
            {
                SelectedCellId = index;
            }
            else
            {
                currentnode.RowSelected = true;
            }
            // The (int) cast requires the Id cell to hold an int. The EUID cell may be null, which
            // marks a row without a task EUID and is checked further down.
            int ID = (int)currentnode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value;
            object euid = currentnode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;

            this.ReadyForUndo();
            SelectedTaskid = ID;
            object content = afterEdit.Cell.Content.Value;
            // UndoTaskEmpty gets the row ID and returns the EUID used for this update. The EUID is
            // written into the row at once, so lookups before the rebuild find it.
            int taskEuid = Projectobject.UndoTaskEmpty(ID);
            currentnode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value = taskEuid;
            ColumnDiff men = Projectobject.MenuList[index];
            switch (men.ColType)
            {
                case Project.TaskColumns.Start:
                    // A value that Helper.IsDate rejects is dropped, and no change is made.
                    if (Helper.IsDate(content))
                        ChangeStartDate(Convert.ToDateTime(content), taskEuid);
                    break;
                case Project.TaskColumns.Finish:
                    if (Helper.IsDate(content))
                        ChangeFinishDate(Convert.ToDateTime(content), taskEuid);
                    break;
                default:
                    BaseGantt.DataChanged(Projectobject, content, taskEuid, (int)men.ColType);
                    // A row that had no EUID before this edit also gets the default user's
                    // initials as Resources, when GetDefaultUser returns a user.
                    if (euid == null)
                    {
                        User us = Projectobject.GetDefaultUser();
                        if (us != null)
                        {
                            content = us.Initials;
                            BaseGantt.DataChanged(Projectobject, content, taskEuid, (int)(Project.TaskColumns.Resources));
                        }
                    }
                    break;
            }
            update.Start();
        }
        /// <summary>
        /// Depth-first search of the grid tree for the row whose Id cell equals ID; it returns null
        /// when nothing matches. A row is checked before its children. A row with an empty Id cell
        /// is skipped, but its children are still searched.
        /// </summary>
        private GridNode FindNodebyid(GridNodes nodes, int ID)
        {
            GridNode ret = null;
            foreach (GridNode node in nodes)
            {
                if (node.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value != null)
                {
                    int currentTaskID = (int)node.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value;
                    if (currentTaskID == ID)
                    {
                        ret = node;
                        break;
                    }
                }
                // A failed subtree search leaves ret null, so the loop goes on with the next
                // sibling; a match ends every level of the recursion.
                if (node.SubNodes.Count > 0)
                {

                    ret = FindNodebyid(node.SubNodes, ID);
                    if (ret != null) { break; }
                }
            }
            return ret;
        }
        /// <summary>
        /// Same depth-first search, but it matches the EUID cell. Addlink, TaskSelected and
        /// UpdateNodesData use it because EUIDs, unlike row IDs, are what links and selection
        /// events carry.
        /// </summary>
        private GridNode FindNodeByTaskEUID(GridNodes nodes, int EUID)
        {
            GridNode ret = null;
            foreach (GridNode node in nodes)
            {
                if (node.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value != null)
                {
                    int currentTaskEUID = (int)node.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;
                    if (currentTaskEUID == EUID)
                    {
                        ret = node;
                        break;
                    }
                }
                if (node.SubNodes.Count > 0)
                {
                    ret = FindNodeByTaskEUID(node.SubNodes, EUID);
                    if (ret != null) { break; }
                }
            }
            return ret;
        }
        /// <summary>
        /// First full build. It creates the columns, shows a 15-day window from now, applies
        /// timeline settings, adds one node per top-level task in ID order with children nested,
        /// adds the links and zooms to the project. Nothing is built when DateScaler is null, and
        /// loaded then stays false.
        /// </summary>
        private void Reload()
        {
            this.CreateColumns(true);
            if (gantt1.DateScaler != null)
            {
                gantt1.Dock = DockStyle.Fill;
                // Marks the project as new, so the first Save asks for a file name.
                Projectobject.IsNew = true;
                Projectobject.Linesize = 50;
                Projectobject.AddLinesMargin();
                // The 15-day window is a starting view only; ZoomToScreen below replaces it with
                // the project's own span.
                gantt1.DateScaler.StartTime = DateTime.Now;
                gantt1.DateScaler.StopTime = DateTime.Now.AddDays(15);
                BaseGantt.ChangeGanttTimelineSettings(Projectobject, gantt1);
                CreateNodes(Projectobject.Children.OrderBy(ts => ts.ID).ToList(), gantt1.Grid.GridStructure.RootNodes);

                Addlink();
                ZoomToScreen();
                loaded = true;
            }
        }
        /// <summary>
        /// Syncs the critical-path menu check with the settings, rebuilds through UpdateClear at
        /// SelectedTaskid, and stops the timer so each Start gives a single tick.
        /// </summary>
        void update_Tick(object sender, EventArgs e)
        {
            this.showCriticalPathToolStripMenuItem.Checked = Projectobject.Settings.CriticalPath;
            this.UpdateClear(SelectedTaskid);
            update.Stop();
        }

        /// <summary>
        /// Layout for ordinary cells. ISEmpty is passed as the column so that neither the Id branch
        /// nor the Note branch of the main overload applies.
        /// </summary>
        CellLayout AddLayout(Task item)
        {
            return AddLayout(item, Project.TaskColumns.ISEmpty);
        }
        /// <summary>
        /// Builds a new layout per call: the task's font (bold for summaries) and its stored ARGB
        /// fore color or black. Then the background, in order: light gray for Id and Note,
        /// otherwise AliceBlue, or Lavender when the task has a parent; Bisque for any summary
        /// task, even in the Id and Note cells; and last the task's own BackColor when set.
        /// Example: a summary child without a BackColor of its own gets Bisque.
        /// </summary>
        CellLayout AddLayout(Task item, Project.TaskColumns pos)
        {
            CellLayout layout = new CellLayout();
            layout.MinHeight = 20;
            FontStyle fontStyle = item.FontStyle;
            if (item.IsSummary)
                fontStyle = FontStyle.Bold;
            layout.Font = new Font(item.FontName, item.FontSize, fontStyle);
            // A null or empty ForeColor gives black. Any other value must parse as an Int32 ARGB
            // value, as ChangeForeColor stores it.
            if (item.ForeColor == null || item.ForeColor.Length == 0)
                layout.FontColor = Color.Black;
            else
                layout.FontColor = Color.FromArgb(Convert.ToInt32(item.ForeColor));
            layout.BackgroundUse = true;
            if (pos == Project.TaskColumns.Id || pos == Project.TaskColumns.Note)
            {
                layout.BackgroundColor = Color.LightGray;
            }
            else
            {
                layout.BackgroundColor = Color.AliceBlue;
                if (item.Parent != null)
                    layout.BackgroundColor = Color.Lavender;
            }
            layout.VertAlign = StringAlignment.Near;
            if (!item.IsSummary)
                layout.Name = "projnormal";
            else
            {
                layout.BackgroundColor = Color.Bisque;
                layout.Name = "projSummary";
            }

            // BackColor.Length is read directly, so BackColor must not be null. The color and
            // reset commands in this control always store a string there.
            if (item.BackColor.Length > 0)
            {
                layout.BackgroundColor = Color.FromArgb(Convert.ToInt32(item.BackColor));
            }
            return layout;

        }
        /// <summary>
        /// Writes one task's values into its row, locating each cell with GetCellPosition.
        /// Durations are shown in days, work in hours, money with the project currency, and ratios
        /// are rounded. Earned-value cells are filled only when ViewEarnValue is false.
        /// Over-allocated tasks last get the red layout on Start, Finish and Name, so it replaces
        /// clayout there.
        /// </summary>
        void FillGrid(Task item, GridNode currentNode, CellLayout clayout)
        {
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Name)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Name)).Content.Value = item.IsEmpty ? null : item.Name;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value = item.EUID;
            // The Note cell is written only when a note exists. Grid_OnCustomCellDraw then
            // replaces its value with the letters of the icons it paints.
            if ((item.Note != null && item.Note.Length > 0))
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Note)).Content.Value = item.IsEmpty ? null : item.Note;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Start)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Start)).Content.Value = item.Start;
            // The Smily value is painted as a colored disc by Grid_OnCustomCellDraw instead of
            // being shown as text.
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Smily)).Content.Value = item.Smily;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Finish)).Layout = clayout;
            if (!item.IsEmpty)
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Finish)).Content.Value = item.Finish;
            else
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Finish)).Content.Value = null;

            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Duration)).Layout = clayout;
            // Duration is divided by WorkingHours and shown in days with two decimals. Example: a
            // duration of 20 with WorkingHours 8 shows "2.5d".
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Duration)).Content.Value = item.IsEmpty ? null : Math.Round(item.Duration / Projectobject.WorkingHours, 2) + "d";
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Work)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Work)).Content.Value = item.IsEmpty ? null : Math.Round(item.Work, 2) + "h";

            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Status)).Layout = clayout;
            // Status text is written only when scrum is enabled; otherwise the new row's Status
            // cell stays unset.
            if (!item.IsEmpty && Projectobject.Settings.ScrumEnabled)
            {
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Status)).Content.Value = item.Status.ToString();
            }
            
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Actual_Work)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Actual_Work)).Content.Value = item.IsEmpty ? null : Math.Round(item.ActualWork, 2) + "h";
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Remaining_Work)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Remaining_Work)).Content.Value = item.IsEmpty ? null : Math.Round(item.RemainingWork, 2) + "h";
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Work_Percent)).Layout = clayout;
            // Work percent is rounded to a whole number and shown without a % sign.
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Work_Percent)).Content.Value = item.IsEmpty ? null : Math.Round(item.WorkPercent) + "";
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.WBS)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.WBS)).Content.Value = item.IsEmpty ? null : item.WBS;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Milestone)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Milestone)).Content.Value = !item.IsEmpty && item.IsMilestone;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Outline)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Outline)).Content.Value = item.IsEmpty ? null : item.Outline + "";
            // The ISEmpty cell holds the flag itself rather than display text.
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.ISEmpty)).Content.Value = item.IsEmpty;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Resources)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Resources)).Content.Value = (item.IsEmpty ? null : item.Resources);
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Predecessor)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Predecessor)).Content.Value = item.IsEmpty ? null : item.Predecessor;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text1)).Layout = clayout;
            // Text, Number and Date custom fields take GetCustomValue's result as it is, keyed by
            // the enum name.
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text1)).Content.Value = item.GetCustomValue(Project.TaskColumns.Text1.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text2)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text2)).Content.Value = item.GetCustomValue(Project.TaskColumns.Text2.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text3)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text3)).Content.Value = item.GetCustomValue(Project.TaskColumns.Text3.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text4)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text4)).Content.Value = item.GetCustomValue(Project.TaskColumns.Text4.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text5)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text5)).Content.Value = item.GetCustomValue(Project.TaskColumns.Text5.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text6)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text6)).Content.Value = item.GetCustomValue(Project.TaskColumns.Text6.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text7)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text7)).Content.Value = item.GetCustomValue(Project.TaskColumns.Text7.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text8)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text8)).Content.Value = item.GetCustomValue(Project.TaskColumns.Text8.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text9)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text9)).Content.Value = item.GetCustomValue(Project.TaskColumns.Text9.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text10)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Text10)).Content.Value = item.GetCustomValue(Project.TaskColumns.Text10.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number1)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number1)).Content.Value = item.GetCustomValue(Project.TaskColumns.Number1.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number2)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number2)).Content.Value = item.GetCustomValue(Project.TaskColumns.Number2.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number3)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number3)).Content.Value = item.GetCustomValue(Project.TaskColumns.Number3.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number4)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number4)).Content.Value = item.GetCustomValue(Project.TaskColumns.Number4.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number5)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number5)).Content.Value = item.GetCustomValue(Project.TaskColumns.Number5.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number6)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number6)).Content.Value = item.GetCustomValue(Project.TaskColumns.Number6.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number7)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number7)).Content.Value = item.GetCustomValue(Project.TaskColumns.Number7.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number8)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number8)).Content.Value = item.GetCustomValue(Project.TaskColumns.Number8.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number9)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number9)).Content.Value = item.GetCustomValue(Project.TaskColumns.Number9.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number10)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Number10)).Content.Value = item.GetCustomValue(Project.TaskColumns.Number10.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date1)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date1)).Content.Value = item.GetCustomValue(Project.TaskColumns.Date1.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date2)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date2)).Content.Value = item.GetCustomValue(Project.TaskColumns.Date2.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date3)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date3)).Content.Value = item.GetCustomValue(Project.TaskColumns.Date3.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date4)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date4)).Content.Value = item.GetCustomValue(Project.TaskColumns.Date4.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date5)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date5)).Content.Value = item.GetCustomValue(Project.TaskColumns.Date5.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date6)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date6)).Content.Value = item.GetCustomValue(Project.TaskColumns.Date6.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date7)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date7)).Content.Value = item.GetCustomValue(Project.TaskColumns.Date7.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date8)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date8)).Content.Value = item.GetCustomValue(Project.TaskColumns.Date8.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date9)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date9)).Content.Value = item.GetCustomValue(Project.TaskColumns.Date9.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date10)).Layout = clayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Date10)).Content.Value = item.GetCustomValue(Project.TaskColumns.Date10.ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo1)).Layout = clayout;
            // YesNo values are cast to bool and shown as "Yes" or "No", so GetCustomValue must
            // return a bool for these keys.
            if (!item.IsEmpty)
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo1)).Content.Value = (bool)item.GetCustomValue(Project.TaskColumns.YesNo1.ToString()) ? "Yes" : "No";
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo2)).Layout = clayout;
            if (!item.IsEmpty)
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo2)).Content.Value = (bool)item.GetCustomValue(Project.TaskColumns.YesNo2.ToString()) ? "Yes" : "No";
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo3)).Layout = clayout;
            if (!item.IsEmpty)
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo3)).Content.Value = (bool)item.GetCustomValue(Project.TaskColumns.YesNo3.ToString()) ? "Yes" : "No";
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo4)).Layout = clayout;
            if (!item.IsEmpty)
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo4)).Content.Value = (bool)item.GetCustomValue(Project.TaskColumns.YesNo4.ToString()) ? "Yes" : "No";
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo5)).Layout = clayout;
            if (!item.IsEmpty)
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo5)).Content.Value = (bool)item.GetCustomValue(Project.TaskColumns.YesNo5.ToString()) ? "Yes" : "No";
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo6)).Layout = clayout;
            if (!item.IsEmpty)
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo6)).Content.Value = (bool)item.GetCustomValue(Project.TaskColumns.YesNo6.ToString()) ? "Yes" : "No";
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo7)).Layout = clayout;
            if (!item.IsEmpty)
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo7)).Content.Value = (bool)item.GetCustomValue(Project.TaskColumns.YesNo7.ToString()) ? "Yes" : "No";
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo8)).Layout = clayout;
            if (!item.IsEmpty)
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo8)).Content.Value = (bool)item.GetCustomValue(Project.TaskColumns.YesNo8.ToString()) ? "Yes" : "No";
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo9)).Layout = clayout;
            if (!item.IsEmpty)
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo9)).Content.Value = (bool)item.GetCustomValue(Project.TaskColumns.YesNo9.ToString()) ? "Yes" : "No";
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo10)).Layout = clayout;
            if (!item.IsEmpty)
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.YesNo10)).Content.Value = (bool)item.GetCustomValue(Project.TaskColumns.YesNo10.ToString()) ? "Yes" : "No";

            string cur;
            // Earned-value cells are filled only when ViewEarnValue is false. This matches
            // CreateColumns, which hides these columns when it is true.
            if (Projectobject.ViewEarnValue == false)
            {
                cur = Projectobject.Currency;
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Budget)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Budget)).Content.Value = Math.Round(item.Budget, 2) + cur;
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Earned_Value)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Earned_Value)).Content.Value = Math.Round(item.EV_BCWP, 2) + cur;
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Actual_Cost)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Actual_Cost)).Content.Value = Math.Round(item.AC_ACWP, 2) + cur;
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Estimate_Cost)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Estimate_Cost)).Content.Value = Math.Round(item.EstimateCost, 2) + cur;
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.SVP)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.SVP)).Content.Value = Math.Round(item.SVP, 2) + "%";
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.SPI)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.SPI)).Content.Value = Math.Round(item.SPI, 2);
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.VAC)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.VAC)).Content.Value = Math.Round(item.VAC, 2) + cur;
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.ETC)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.ETC)).Content.Value = Math.Round(item.ETC, 2) + cur;
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EAC)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EAC)).Content.Value = Math.Round(item.EAC, 2) + cur;
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Completed_Planned)).Layout = clayout;
                // CompletedPlanned, CompletedActual and CVP are multiplied by 100 before display;
                // SVP and Delayed_Percent are shown as stored. Example: CompletedPlanned 0.4567
                // shows "45.67%", while CompletedActual 0.4567 shows "45.7%" because it is rounded
                // to one decimal.
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Completed_Planned)).Content.Value = Math.Round(item.CompletedPlanned * 100, 2) + "%";
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Completed_Actual)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Completed_Actual)).Content.Value = Math.Round(item.CompletedActual * 100, 1) + "%";
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.TSPI)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.TSPI)).Content.Value = Math.Round(item.TSPI, 2);
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.SV)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.SV)).Content.Value = Math.Round(item.SV, 2) + cur;
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.CVP)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.CVP)).Content.Value = Math.Round(item.CVP * 100, 1) + "%";
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.TCPI)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.TCPI)).Content.Value = Math.Round(item.TCPI, 2);
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.CPI)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.CPI)).Content.Value = Math.Round(item.CPI, 2);
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Cost_Variance)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Cost_Variance)).Content.Value = Math.Round(item.CV, 2) + cur;
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Planned_Value)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Planned_Value)).Content.Value = Math.Round(item.PV_BCWS, 2) + cur;
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.BAC)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.BAC)).Content.Value = Math.Round(item.BAC, 2) + cur;
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Delay_Percent)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Delay_Percent)).Content.Value = Math.Round(item.Delayed_Percent, 2) + "%";
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Estimated_Finish)).Layout = clayout;
                if (!item.IsEmpty)
                    currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Estimated_Finish)).Content.Value = item.DelayDateFinish;
            }
            // Applied last so the shared red layout replaces clayout on these three cells.
            if (item.IsOverAllocated)
            {
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Start)).Layout = OverAllocatelayout;
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Finish)).Layout = OverAllocatelayout;
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Name)).Layout = OverAllocatelayout;
            }

        }
        /// <summary>
        /// Prepares one row for a task: the shared Id/Note layout, a new layout for the other
        /// cells, row height 15, the ID and the expand state. A non-empty task is also hidden when
        /// IsFiltered is true, filled by FillGrid and given its bar by BaseGantt.AddTimeItem. An
        /// empty task gets only its ID, so its EUID cell stays null; Grid_OnAfterEditCell and the
        /// selection handlers test for that.
        /// </summary>
        private void UpdateGridData(Task item, GridNode currentNode)
        {
            this.start = DateTime.Now;
            // idclayout is created only once, from whichever task reaches this line first.
            if (idclayout == null)
                idclayout = AddLayout(item, Project.TaskColumns.Id);
            CellLayout clayout = AddLayout(item);
            currentNode.UserRowHeight = 15;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value = item.ID;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Layout = idclayout;
            currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Note)).Layout = idclayout;
            currentNode.Expanded = item.Expanded;
            if (!item.IsEmpty)
            {

                GanttRow gr = GanttRow.FromGridNode(currentNode);
                // Filtered tasks keep their row but are made invisible, so row IDs and tree
                // positions stay unchanged while a filter is active.
                currentNode.Visible = !item.IsFiltered();

                FillGrid(item, currentNode, clayout);

                BaseGantt.AddTimeItem(item, currentNode, Projectobject);
            }
        }
        /// <summary>
        /// Paints the Note and Smily cells. For a Note cell in a task row it draws up to three
        /// 16-pixel icons 17 pixels apart: notes when the task has a note, board when scrum is on
        /// and the task is a SPRINT, and OK when WorkPercent is 100. Any exception during painting
        /// is swallowed, so drawing of other cells continues.
        /// </summary>
        void Grid_OnCustomCellDraw(Grid aGrid, CustomCellEventArgs e)
        {
            try
            {
                object value = e.Cell.Content.Value;
                object euid = e.Cell.GridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;
                Rectangle rActual = e.DrawRect;
                if (e.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Note) && euid != null)
                {
                    int euid1 = (int)euid;
                    Task tsk = Projectobject.GetAllTasks().Single(_ => _.EUID == euid1);

                    Image img = Resources.notes_icon;
                    int posx = rActual.X;
                    string str = "";

                    if (tsk.Note != null && tsk.Note.Length > 0)
                    {
                        e.G.DrawImage(img, posx, rActual.Y, 16, 16);
                        posx += 17;
                        str = "N";
                    }
                    if (Projectobject.Settings.ScrumEnabled && euid1 > 0 && tsk.Status == ScrumStatus.SPRINT )
                    {
                        str += "S";
                        img = Resources.board_icon;
                        e.G.DrawImage(img, posx, rActual.Y, 16, 16);
                        posx += 17;
                    }
                    if (tsk.WorkPercent == 100)
                    {
                        img = Resources.Ok_icon;
                        e.G.DrawImage(img, posx, rActual.Y, 16, 16);
                    }
                    // The cell keeps "N", "S", "NS" or nothing, recording the notes and board
                    // icons but not the OK icon. gantt1_OnGridClick reads these letters to decide
                    // which icon was clicked.
                    e.Cell.Content.Value = str;
                }
                else if (value != null && e.Cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Smily))
                {
                    // Smily 3 gives red, 2 orange, 1 yellow, and any other value green; the disc
                    // fills the whole cell rectangle.
                    Double val = Convert.ToDouble(value);
                    Color color = Color.Green;
                    if (val == 3)
                    {
                        color = Color.Red;
                    }
                    else if (val == 2)
                    {
                        color = Color.Orange;
                    }
                    else if (val == 1)
                    {
                        color = Color.Yellow;
                    }
                    Brush brush = new SolidBrush(color);
                    e.G.FillEllipse(brush, rActual);

                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Adds one node per task in the given order and recurses into its children, so the grid
        /// tree has the same shape as the task tree.
        /// </summary>
        private void CreateNodes(List<Task> Children, GridNodes nodes)
        {
            foreach (Task chd in Children)
            {
                GridNode newNode = nodes.AddNode();
                UpdateGridData(chd, newNode);
                if (chd.HasChildren)
                    CreateNodes(chd.Children, newNode.SubNodes);
            }
        }
        /// <summary>
        /// Zooms in by one step; ZoomOut uses -1 for one step out.
        /// </summary>
        public void Zoomin()
        {
            gantt1.DateScaler.Zoom(1);
        }
        public void ZoomOut()
        {
            gantt1.DateScaler.Zoom(-1);
        }
        /// <summary>
        /// Shows the project's whole span with three extra days on each side.
        /// </summary>
        public void ZoomToScreen()
        {
            gantt1.DateScaler.Zoom(Projectobject.Start.AddDays(-3), Projectobject.Finish.AddDays(3));
        }
        /// <summary>
        /// Zooms to the task with SelectedTaskid, with three extra days on each side. Nothing
        /// happens when no task has that ID.
        /// </summary>
        public void ZoomToStart()
        {
            Task tsk = Projectobject.GetAllTasks().SingleOrDefault(_ => _.ID == this.SelectedTaskid);
            if (tsk != null)
                gantt1.DateScaler.Zoom(tsk.Start.AddDays(-3), tsk.Finish.AddDays(3));
        }
        private void gantt1_OnTimeItem_UserDrawBounds(Gantt aGantt, TimeItemEventArgs e)
        {
        }
        /// <summary>
        /// Renumbers rows depth-first starting at id and refills each row from the task that has
        /// the new ID; it returns the next unused number. Example: called with 1 on root A with
        /// child B, then root C, it gives A=1, B=2, C=3 and returns 4. First throws when a number
        /// has no task.
        /// </summary>
        private int UpdateNodesID(int id, GridNodes nodes)
        {
            for (int index = 0; index < nodes.Count; index++)
            {
                GridNode currentNode = nodes[index];
                currentNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value = id;
                Task item = Projectobject.GetAllTasks().First(tsk => tsk.ID == id);
                UpdateGridData(item, currentNode);
                id++;
                if (currentNode.SubNodes.Count > 0)
                    id = UpdateNodesID(id, currentNode.SubNodes);
            }
            return id;
        }
        /// <summary>
        /// Refills the existing rows of non-empty tasks, found by EUID in ascending EUID order. A
        /// task without a row shows an "ERROR" message and is skipped.
        /// </summary>
        private void UpdateNodesData(List<Task> Children, GridNodes nodes)
        {
            foreach (Task chd in Children.Where(tsk => !tsk.IsEmpty).OrderBy(tsk=>tsk.EUID).ToList())
            {
                GridNode currentNode = FindNodeByTaskEUID(nodes, chd.EUID);
                if (currentNode == null)
                {
                    MessageBox.Show("ERROR");
                    continue;
                }
                UpdateGridData(chd, currentNode);
            }
        }
        private void gantt1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Needs a focused cell. It asks the model to add an empty line at the focused row's ID and
        /// sets SelectedCellId to 2, so the next UpdateClear selects that cell of the reselected
        /// row instead of the whole row.
        /// </summary>
        public void InsertTask()
        {
            if (gantt1.Grid.GridStructure.FocusedCell == null)
                return;
            this.ReadyForUndo();
            GridNode node = gantt1.Grid.GridStructure.FocusedCell.GridNode;
            object data = node.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value;
            if (data != null)
            {
                Projectobject.AddEmptyLine(Convert.ToInt32(data));
                SelectedCellId = 2;
            }
        }
        /// <summary>
        /// Main rebuild. It recalculates allocations, clears every row and recreates them from
        /// Projectobject.Children in ID order, then reselects the row with the given ID and tells
        /// the model which task is selected. It scrolls back to the previous top row, or to the
        /// reselected row, re-adds the links and, with FilterOn, inserts the filter row at the top.
        /// </summary>
        internal void UpdateClear(int id)
        {
            if (gantt1.Grid == null || !loaded)
                return;
            GridNode node = gantt1.Grid.GridStructure.TopNode;

            
            Projectobject.UpdateAllocations();

            // The top row is remembered by its ID before the clear, because the node objects
            // themselves are thrown away by the rebuild.
            object data = node.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value;
            gantt1.Grid.GridStructure.RootNodes.Clear();
            stbb.Remove(0, stbb.Length);
            start = DateTime.Now;
            CreateNodes(Projectobject.Children.OrderBy(ts => ts.ID).ToList(), gantt1.Grid.GridStructure.RootNodes);
            GridNode found = FindNodebyid(gantt1.Grid.GridStructure.RootNodes, id);
            if (found != null)
            {
                if (SelectedCellId > 0)
                {
                    found.GetCell(SelectedCellId).Selected = true;
                }
                else
                    found.RowSelected = true;
                object euid = found.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;
                Projectobject.SelectTask(this, Convert.ToInt32(euid));
                // When the requested row exists, data now holds its ID, so the scroll below brings
                // that row to the top instead of the old top row.
                data = found.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value;

                SelectedTaskid = Convert.ToInt32(data);
            }
            node = FindNodebyid(gantt1.Grid.GridStructure.RootNodes, Convert.ToInt32(data));
            gantt1.Grid.GridStructure.TopNode = node;
            Addlink();
            // The filter row is inserted after links are added and after reselection, so it shifts
            // rows down by one on screen without taking part in either.
            if (FilterOn)
            {
                GridNode gr = new GridNode();
                gantt1.Grid.GridStructure.RootNodes.Insert(0, gr);
                // Columns 0 and 1 of the filter row stay empty; every later column shows
                // "<Click>".
                for (int i = 2; i < gantt1.Grid.Columns.Count; i++)
                {
                    gr.GetCell(i).Content.Value = "<Click>";
                }
            }
            // SelectedCellId is used for one rebuild only.
            SelectedCellId = 0;
        }
        /// <summary>
        /// Rebuilds every drawn link from Projectobject.TaskLinks. Each end is looked up by EUID,
        /// and the first bar in layer 0 of each row is linked. A link is skipped when either row
        /// has no GanttRow.
        /// </summary>
        private void Addlink()
        {
            gantt1.TimeItemLinks.Clear();
            //Add Link
            foreach (TaskLink tl in Projectobject.TaskLinks)
            {
                GridNode currentNode = FindNodeByTaskEUID(gantt1.Grid.GridStructure.RootNodes, tl.FromTaskEUID);
                GridNode currentNode2 = FindNodeByTaskEUID(gantt1.Grid.GridStructure.RootNodes, tl.ToTaskEUID);

                GanttRow gr1 = GanttRow.FromGridNode(currentNode);
                GanttRow gr2 = GanttRow.FromGridNode(currentNode2);
                if (gr1 == null || gr2 == null)
                    continue;
                // Each row is expected to carry its task's bar as the first item of layer 0, as
                // BaseGantt.AddTimeItem places it.
                TimeItem fromItem = gr1.Layers[0][0];
                TimeItem toItem = gr2.Layers[0][0];

                gantt1.TimeItemLinks.AddLink(fromItem, toItem);

            }
        }
        /// <summary>
        /// Collects the distinct tasks of all selected cells, then passes each EUID to
        /// Projectobject.Indent from the highest ID down. UpdateClear reselects the value returned
        /// by the last call, which is the one for the lowest ID. When that value is 0 or less, no
        /// rebuild happens here.
        /// </summary>
        public void OutDent()
        {
            this.ReadyForUndo();
            int lastvalue = 0;
            List<Task> tasks = new List<Task>();
            //create a list of unique
            for (int i = 0; i < gantt1.Grid.GridStructure.SelectedCells.Count; i++)
            {
                Cell cell = (Cell)gantt1.Grid.GridStructure.SelectedCells[i];
                GridNode gn = cell.GridNode;
                int id = (int)gn.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value;
                if (!tasks.Any(_ => _.ID == id))
                    tasks.Add(Projectobject.GetAllTasks().Single(_ => _.ID == id));
            }

            // lastvalue is overwritten on each pass, so only the result for the last, lowest-ID
            // task decides the rebuild.
            foreach (Task tsk in tasks.OrderByDescending(_ => _.ID))
            {
                int ret = Projectobject.Indent(tsk.EUID);
                lastvalue = ret > 0 ? ret : 0;
            }

            if (lastvalue > 0)
                this.UpdateClear(lastvalue);
        }
        /// <summary>
        /// Builds an EUID-to-ID map of the selected rows, then passes each EUID to
        /// Projectobject.Outdent in ascending ID order. SelectedTaskid ends at the highest ID,
        /// which UpdateClear then reselects. Rows without an EUID are left out.
        /// </summary>
        public void Indent()
        {
            this.ReadyForUndo();
            int prevIndex = -1;
            Dictionary<int, int> euidToId = new Dictionary<int, int>();
            for (int i = 0; i < gantt1.Grid.GridStructure.SelectedCells.Count; i++)
            {
                Cell cell = (Cell)gantt1.Grid.GridStructure.SelectedCells[i];
                GridNode gn = cell.GridNode;
                // Selected cells of one row usually come one after another, so comparing with the
                // previous row index skips repeats of the same row. The dictionary test below also
                // drops duplicates that are not adjacent.
                if (prevIndex == gn.Index)
                    continue;
                prevIndex = gn.Index;
                object data = gn.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;
                object id = gn.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value;
                if (data != null)
                    if (!euidToId.Any(mid => mid.Key == Convert.ToInt32(data)))
                        euidToId.Add(Convert.ToInt32(data), Convert.ToInt32(id));
            }
            foreach (KeyValuePair<int, int> item in euidToId.OrderBy(ie => ie.Value).ToList())
            {
                Projectobject.Outdent(item.Key);
                SelectedTaskid = item.Value;
            }
            this.UpdateClear(SelectedTaskid);
        }
        /// <summary>
        /// Copies the selection first. It then records the EUIDs of the selected cells' rows,
        /// dropping rows without an EUID, and flags them for deletion by the next PasteTask. The
        /// list may hold one EUID several times when several cells of a row are selected.
        /// </summary>
        public void Cut()
        {
            this.Copy();
            cutEUIDs = gantt1.Grid.GridStructure.SelectedCells.Cast<Cell>().Select(c => c.GridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value).Where(v => v != null).Select(Convert.ToInt32).ToList();
            deleteafterpaste = true;
        }
        /// <summary>
        /// Ignored while a cell editor is open. It gathers each selected cell's row once, marks it
        /// selected and deletes its task by row ID, then recalculates once at the end.
        /// </summary>
        public void DeleteTask()
        {
            if (EditMode) return;
            this.ReadyForUndo();
            List<GridNode> nodes = new List<GridNode>();
            for (int i = 0; i < gantt1.Grid.GridStructure.SelectedCells.Count; i++)
            {
                Cell cell = (Cell)gantt1.Grid.GridStructure.SelectedCells[i];
                GridNode gn = cell.GridNode;
                gn.RowSelected = true;

                if (!nodes.Any(nd => nd == gn))
                {
                    nodes.Add(gn);
                }

            }
            while (nodes.Count > 0)
            {
                GridNode nd = nodes[0];
                object data = nd.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value;
                if (data != null)
                {
                    Projectobject.DeleteTask(Convert.ToInt32(data), false);
                }
                nodes.Remove(nd);
            }
            // Recalculation runs once after all deletions rather than after each one.
            Projectobject.RecalculateTasks();

        }
        /// <summary>
        /// Counts the selected rows. If there are any, it asks whether to paste whole rows (Yes) or
        /// cell text (No); Cancel ends the paste. On Yes, PastTask pastes the copied tasks at each
        /// selected row. On No, or while a cell editor is open, the clipboard text goes into the
        /// column of the row's first selected cell through DataChanged, and rows without an EUID
        /// are skipped.
        /// </summary>
        void Paste()
        {
            this.ReadyForUndo();
            int prevIndex = -1;
            int count = 0;

            for (int i = 0; i < this.gantt1.Grid.GridStructure.SelectedCells.Count; i++)
            {
                Cell cell = (Cell)this.gantt1.Grid.GridStructure.SelectedCells[i];
                GridNode gn = cell.GridNode;
                if (prevIndex == gn.Index)
                    continue;
                prevIndex = gn.Index;
                count++;
            }

            DialogResult dr = DialogResult.Yes;
            if (count > 0)
            {
                dr = MessageBox.Show("Click (Yes) to copy Rows or Click (No) to copy Cells", "Multi Copy Paste", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // A pending cut survives only if the answer was not Cancel. When no row is
                // selected, the question is skipped and dr stays Yes.
                deleteafterpaste &= dr != DialogResult.Cancel;
                if (dr == DialogResult.Cancel)
                    return;
            }


            prevIndex = -1;
            for (int i = 0; i < this.gantt1.Grid.GridStructure.SelectedCells.Count; i++)
            {
                Cell cell = (Cell)this.gantt1.Grid.GridStructure.SelectedCells[i];
                GridNode gn = cell.GridNode;
                if (prevIndex == gn.Index)
                    continue;
                prevIndex = gn.Index;
                object data = gn.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value;
                if (data != null)
                {
                    // EditMode is tested for each row, and the cell branch sets it to false, so
                    // with an open editor only the first row takes the text and the later rows are
                    // pasted as tasks.
                    if (!EditMode && dr == DialogResult.Yes)
                        Projectobject.PastTask(Convert.ToInt32(data));
                    else
                    {
                        object clipboardText = Clipboard.GetText();
                        object euid = (gn.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value);
                        if (euid != null)
                        {
                            // The column code comes from MenuList[cell.Index].ColType, which
                            // relies on grid columns being in MenuList order.
                            int columnId = (int)Projectobject.MenuList[cell.Index].ColType;
                            BaseGantt.DataChanged(Projectobject, clipboardText, Convert.ToInt32(euid), columnId);
                            EditMode = false;
                            SelectedTaskid = Convert.ToInt32(data);                            
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Outside edit mode it copies the tasks of the selected rows, one ID per run of cells in a
        /// row, into the model with CopyTask. In edit mode it puts cell text on the clipboard
        /// instead. There, each pass overwrites cellText, so only the last selected cell counts,
        /// and a null value becomes ";".
        /// </summary>
        public void Copy()
        {
            if (!EditMode)
            {
                int prevIndex = -1;
                List<int> ids = new List<int>();
                for (int i = 0; i < gantt1.Grid.GridStructure.SelectedCells.Count; i++)
                {
                    Cell cell = (Cell)gantt1.Grid.GridStructure.SelectedCells[i];
                    GridNode gn = cell.GridNode;
                    if (prevIndex == gn.Index)
                        continue;
                    prevIndex = gn.Index;

                    object data = gn.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value;
                    if (data != null)
                        ids.Add(Convert.ToInt32(data));
                }
                Projectobject.CopyTask(ids);
            }
            else
            {
                string cellText = "";
                for (int i = 0; i < this.gantt1.Grid.GridStructure.SelectedCells.Count; i++)
                {
                    Cell cell = (Cell)this.gantt1.Grid.GridStructure.SelectedCells[i];
                    // Because a null cell gives ";", cellText is never empty after at least one
                    // pass; it stays empty only when no cell is selected, and then the clipboard
                    // is left alone.
                    cellText = cell.Content.Value != null ? cell.Content.Value.ToString() : ";";
                }
                if (cellText.Length > 0)
                    Clipboard.SetText(cellText);
            }
        }
        /// <summary>
        /// Grid shortcuts. Shift+Alt+Left runs OutDent and Shift+Alt+Right runs Indent. Ctrl+Left
        /// collapses and Ctrl+Right expands the selected summary. Delete removes the selected
        /// tasks, and Shift+Delete or Ctrl+Delete cuts them. The other listed keys fall through
        /// with no action. Any exception is shown in a message box with the handler name as prefix.
        /// </summary>
        void checkKeyDown(KeyEventArgs e)
        {
            try
            {
                Keys key = e.KeyCode;
                switch (key)
                {
                    case Keys.Escape:
                        break;
                    case Keys.Left:
                        if (e.Shift && e.Alt)
                        {
                            OutDent();
                        }
                        else if (e.Control)
                        {
                            ExpandSelectedNode(false);
                        }
                        break;
                    case Keys.Up:
                        break;
                    case Keys.Right:
                        if (e.Shift && e.Alt)
                        {
                            Indent();
                        }
                        else if (e.Control)
                        {
                            ExpandSelectedNode(true);
                        }
                        break;
                    case Keys.Insert:
                        break;
                    case Keys.Back:
                        break;
                    case Keys.Delete:
                        if (e.Shift || e.Control)
                        {
                            Cut();
                        }
                        else
                            DeleteTask();
                        break;
                    case Keys.Divide:
                        break;
                    case Keys.V:
                        break;
                    case Keys.X:
                        break;
                    case Keys.C:
                        break;
                    case Keys.S:
                        break;
                    case Keys.W:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("gantt1_OnGridKeyDown" + ex.Message);
            }
        }
        /// <summary>
        /// Changes only summary tasks. The task and its row get the same state, so the next rebuild
        /// keeps it. The row is found by SelectedTaskid, so the task must currently have a row.
        /// </summary>
        public void ExpandSelectedNode( bool Expanded)
        {
            Task tsk = Projectobject.GetAllTasks().FirstOrDefault(_ => _.ID == this.SelectedTaskid);
            if (tsk != null && tsk.IsSummary)
            {
                tsk.Expanded = Expanded;
                GridNode nd = FindNodebyid(gantt1.Grid.GridStructure.RootNodes, this.SelectedTaskid);
                nd.Expanded = Expanded;
            }
        }
        /// <summary>
        /// Runs Paste and, if a cut is pending, deletes the cut tasks and recalculates. It then
        /// clears the cut flag, saves undo state again and rebuilds at SelectedTaskid. Cut tasks
        /// are matched by their recorded EUIDs and turned into current IDs only here, just before
        /// each deletion.
        /// </summary>
        public void PasteTask()
        {
            Paste();
            if (deleteafterpaste)
            {
                // IDs are read fresh from GetAllTasks at this point rather than stored by Cut.
                Projectobject.GetAllTasks().Where(t => cutEUIDs.Contains(t.EUID)).Select(t => t.ID).ToList().ForEach(id => Projectobject.DeleteTask(id, false));
                Projectobject.RecalculateTasks();
            }
            deleteafterpaste = false;
            ReadyForUndo();
            UpdateClear(SelectedTaskid);
        }
        private void gantt1_OnGridKeyDown(object sender, KeyEventArgs e)
        {
            checkKeyDown(e);

        }

        /// <summary>
        /// Remembers the cell and resets SelectedTaskid to 0. When the row's EUID is numeric, it
        /// tells the model which task is selected and stores the row's ID. Rows with a non-numeric
        /// EUID leave SelectedTaskid at 0, which makes TaskInformation and OpenScrumBoard do
        /// nothing.
        /// </summary>
        void selectionChanged(Cell cell)
        {
            SelectedCell = cell;
            if (cell == null)
                return;

            GridNode gridNode = cell.GridNode;
            SelectedTaskid = 0;

            object data = (gridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value);

            if (Helper.IsNumeric(data))
            {
                Projectobject.SelectTask(this, Convert.ToInt32(data));
                data = gridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value;
                SelectedTaskid = Convert.ToInt32(data);
            }

        }
        /// <summary>
        /// Selects the whole row of a cell that belongs to a task (numeric EUID). It also resets
        /// SelectedTaskid to 0; gantt1_OnGridCellSelectChanged calls selectionChanged right after,
        /// which sets it again.
        /// </summary>
        void SelectRowByCell(Cell cell)
        {
            if (cell == null)
                return;

            GridNode gridNode = cell.GridNode;
            SelectedTaskid = 0;

            object data = (gridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value);

            if (Helper.IsNumeric(data))
            {
                gridNode.RowSelected = true;
            }
            

        }
        /// <summary>
        /// Shows a cross cursor while the Gantt control reports a link being drawn.
        /// </summary>
        private void gantt1_OnTimeItemAreaMouseMove(object sender, MouseEventArgs e)
        {
            if (gantt1.MouseMoveKind == MouseMoveKind.LinkDraw)
            {
                gantt1.Cursor = System.Windows.Forms.Cursors.Cross;
            }
        }
        private void gantt1_OnTimeItemAreaClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Turns a drawn link into a predecessor entry. It appends ";" and the source row's ID to
        /// the target's Predecessor text, saves that through DataChanged and leaves link mode.
        /// e.Allow = false stops the control from keeping the link itself, so drawn links come only
        /// from Addlink. Example: predecessors "3" and source 5 give "3;5"; a null Predecessor cell
        /// gives ";5".
        /// </summary>
        private void gantt1_OnTimeItem_LinkCreate(Gantt aGantt, TimeItemEventArgs e)
        {
            object targetEuid = e.LinkTargetTimeItem.GanttRow.GridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;
            object targetPredecessors = e.LinkTargetTimeItem.GanttRow.GridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Predecessor)).Content.Value;
            object sourceId = e.TimeItem.GanttRow.GridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value;
            this.ReadyForUndo();
            BaseGantt.DataChanged(Projectobject, targetPredecessors + ";" + sourceId, Convert.ToInt32(targetEuid), (int)(Project.TaskColumns.Predecessor));
            gantt1.EnterLinkCreateMode(false);
            gantt1.Cursor = System.Windows.Forms.Cursors.Default;
            e.Allow = false;
        }

        /// <summary>
        /// Removes the selected link's source from the target's Predecessor text and stores the
        /// rest through AddTasklink. Entries are split on ";" and parsed as an ID with an optional
        /// "+N" or "+Nd" lag; every entry whose ID equals the source is dropped. Example:
        /// "3;5+2d;7" with source 5 gives "3;7;", and with source 7 gives "3;5+2;".
        /// </summary>
        private void DeleteLink()
        {
            TimeItemLink tl = gantt1.TimeItemLinks.SelectedLink;
            GanttRow gr = gantt1.GanttRowFromY(mouseY);

            if (tl != null)
            {
                this.ReadyForUndo();
                object toROW = tl.Target.GanttRow.GridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;
                string text = tl.Target.GanttRow.GridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Predecessor)).Content.Value.ToString();
                object sourceId = tl.Start.GanttRow.GridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Id)).Content.Value;
                text += ";";
                string[] predecessors = text.Split(';');
                text = "";
                int datalag = 0;
                foreach (string ele in predecessors)
                {
                    string str = ele;
                    if (str.Length == 0)//If empty then it's the last entry
                        continue;
                    datalag = 0;
                    // IndexOf above 0 means a "+" follows at least one character. After spaces,
                    // "+" and "d" are removed, a lag that is not numeric counts as 0, and a lag of
                    // 0 is written back without "+".
                    if (ele.IndexOf("+") > 0)
                    {
                        str = ele.Substring(0, ele.IndexOf("+"));
                        string lag = ele.Substring(ele.IndexOf("+"), ele.Length - ele.IndexOf("+"));
                        lag = lag.Replace(" ", "").Replace("+", "").Replace("d", "");
                        if (Helper.IsNumeric(lag))
                        {
                            datalag = Convert.ToInt32(lag);
                        }
                    }
                    int v = Convert.ToInt32(str);
                    if (v != Convert.ToInt32(sourceId))
                    {
                        if (datalag == 0)
                            text = text + (str) + ";";
                        else
                            text = text + (str) + "+" + datalag + ";";
                    }
                }
                // The rebuilt text always ends with ";"; AddTasklink receives it together with the
                // target's EUID.
                Projectobject.AddTasklink(text, Convert.ToInt32(toROW));
                update.Start();
            }
        }
        /// <summary>
        /// Delete removes the selected link if there is one. Otherwise it deletes the selected
        /// tasks when the last mouse-up position lies on a bar. The position comes from mouseX and
        /// mouseY because key events have none.
        /// </summary>
        private void gantt1_OnTimeItemAreaKeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Delete:
                    TimeItemLink tl = gantt1.TimeItemLinks.SelectedLink;
                    GanttRow gr = gantt1.GanttRowFromY(mouseY);

                    if (tl != null)
                    {
                        DeleteLink();
                    }
                    else if (gr != null)
                    {
                        TimeItem ti = gr.TimeItemFromXY(mouseX, mouseY);
                        if (ti != null)
                        {
                            DeleteTask();
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        private void gantt1_OnTimeItemAreaKeyUp(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Delete:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Chooses between moving and linking when a bar is grabbed. A grab more than 15 pixels
        /// inside both ends blocks moving and enters link-create mode, so dragging draws a link; a
        /// grab within 15 pixels of either end allows moving or resizing. Example: on a bar drawn
        /// from x=100 to x=200, grabbing at 150 draws a link and grabbing at 110 moves the bar.
        /// </summary>
        private void gantt1_OnTimeItem_BeforeMove(Gantt aGantt, TimeItemEventArgs e)
        {
            TimeItem ti = e.TimeItem;
            TimeSpan ts = ti.Stop - ti.Start;
            TimeSpan range = gantt1.DateScaler.StopTime - gantt1.DateScaler.StartTime;
            double rangetotal = range.TotalHours / ts.TotalHours;
            int edgeMargin = 15;
            if (ti != null)
            {

                if (e.x <= ti.DrawRect().Right - edgeMargin && e.x >= (ti.DrawRect().Left + edgeMargin))
                {
                    ti.TimeItemLayout.AllowMove = false;
                    gantt1.EnterLinkCreateMode(true);
                }
                else
                {
                    ti.TimeItemLayout.AllowMove = true;
                    gantt1.EnterLinkCreateMode(false);
                }
            }
        }
        /// <summary>
        /// Applies Settings.AutoAdjust before saving a new start. Mode 1 keeps the day and sets the
        /// time to WorkStart. Mode 2 moves to the Monday of the Sunday-based week at WorkStart, so
        /// a Sunday moves forward one day. Other modes keep the exact time. Example with WorkStart
        /// 8.5 on a Wednesday at 14:20: mode 1 gives Wednesday 08:30 and mode 2 gives Monday 08:30.
        /// </summary>
        private void ChangeStartDate(DateTime dt, int EUID)
        {
            if (!loaded)
                return;
            DateTime dtt = dt;
            switch (Projectobject.Settings.AutoAdjust)//AutoAdjust
            {
                case 1:
                    {
                        TimeSpan ts = TimeSpan.FromHours((double)Projectobject.WorkStart);
                        dtt = new DateTime(dtt.Year, dtt.Month, dtt.Day, ts.Hours, ts.Minutes, 0);
                        break;
                    }
                // DayOfWeek counts Sunday as 0, so AddDays(-d + 1) is -2 for a Wednesday and +1
                // for a Sunday.
                case 2:
                    {
                        int d = (int)dtt.DayOfWeek;
                        dtt = dtt.AddDays(-d + 1);
                        TimeSpan ts = TimeSpan.FromHours((double)Projectobject.WorkStart);
                        dtt = new DateTime(dtt.Year, dtt.Month, dtt.Day, ts.Hours, ts.Minutes, 0);
                        break;
                    }

            }
            this.ReadyForUndo();
            BaseGantt.DataChanged(Projectobject, dtt, EUID, (int)(Project.TaskColumns.Start));
        }
        /// <summary>
        /// The new start is the bar's start plus the drag distance in hours. e.Allow = false stops
        /// the control from moving the bar itself, so the bar's position comes from the model after
        /// the rebuild.
        /// </summary>
        private void gantt1_OnTimeItem_AfterMove(Gantt aGantt, TimeItemEventArgs e)
        {
            DateTime dt = e.TimeItem.Start.AddHours(e.Diff.TotalHours);
            int euid = (int)e.TimeItem.GanttRow.GridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;
            ChangeStartDate(dt, euid);
            e.Allow = false;
        }
        /// <summary>
        /// A drag on the left edge is handled as a start change only, with the same auto-adjust
        /// rules, and the control's own resize is refused.
        /// </summary>
        private void gantt1_OnTimeItem_StartValueResize(Gantt aGantt, TimeItemEventArgs e)
        {
            DateTime dt = e.TimeItem.Start.AddHours(e.Diff.TotalHours);
            int euid = (int)e.TimeItem.GanttRow.GridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;
            ChangeStartDate(dt, euid);
            e.Allow = false;
        }

        /// <summary>
        /// Applies Settings.AutoAdjust before saving a new finish. Mode 1 keeps the day and sets
        /// the time to WorkFinish. Mode 2 moves to Friday of the Sunday-based week at WorkFinish.
        /// Other modes keep the exact value. Example with WorkFinish 17: Tuesday 10:00 becomes
        /// Tuesday 17:00 in mode 1 and Friday 17:00 in mode 2.
        /// </summary>
        private void ChangeFinishDate(DateTime Newvalue, int EUID)
        {
            switch (Projectobject.Settings.AutoAdjust)//AutoAdjust
            {
                case 1:
                    {
                        TimeSpan ts = TimeSpan.FromHours((double)Projectobject.WorkFinish);
                        Newvalue = new DateTime(Newvalue.Year, Newvalue.Month, Newvalue.Day, ts.Hours, ts.Minutes, 0);
                        break;
                    }
                case 2:
                    {
                        // Friday (5) minus the day number: a Saturday moves back one day and a
                        // Sunday moves forward five days.
                        int d = (int)DayOfWeek.Friday - (int)Newvalue.DayOfWeek;
                        Newvalue = Newvalue.AddDays(d);
                        TimeSpan ts = TimeSpan.FromHours((double)Projectobject.WorkFinish);
                        Newvalue = new DateTime(Newvalue.Year, Newvalue.Month, Newvalue.Day, ts.Hours, ts.Minutes, 0);
                        break;
                    }

            }
            this.ReadyForUndo();
            BaseGantt.DataChanged(Projectobject, Newvalue, EUID, (int)(Project.TaskColumns.Finish));
        }
        /// <summary>
        /// Same as the start resize for the right edge: the bar's stop plus the drag distance
        /// becomes the new finish, and the control's own resize is refused.
        /// </summary>
        private void gantt1_OnTimeItem_StopValueResize(Gantt aGantt, TimeItemEventArgs e)
        {
            if (!loaded)
                return;
            DateTime Newvalue = e.TimeItem.Stop.AddHours(e.Diff.TotalHours);
            int euid = (int)e.TimeItem.GanttRow.GridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;
            ChangeFinishDate(Newvalue, euid);
            e.Allow = false;
        }
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        /// <summary>
        /// Saves under a .ptmp name chosen in a dialog and clears IsNew. A later Save(false)
        /// therefore writes to this .ptmp path without asking. Nothing happens when the dialog is
        /// cancelled.
        /// </summary>
        public void SaveTemp()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog1.Filter = "Projectsigma Files (*.ptmp)|*.ptmp";
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                _FileName = saveFileDialog1.FileName;
                if (_FileName.Length > 0)
                {
                    this.Text = _FileName;
                    Projectobject.IsNew = false;
                    Projectobject.SaveProject(_FileName);
                }
            }
        }
        /// <summary>
        /// Asks for a .proj file when the project is new or force is true, and uses the chosen file
        /// name without folder and extension as the project name. Otherwise it writes to _FileName.
        /// Both paths raise UpdateMessage when it has subscribers, and a cancelled dialog saves
        /// nothing.
        /// </summary>
        public void Save(bool force)
        {
            if (Projectobject.IsNew || force)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                saveFileDialog1.Filter = "Projectsigma Files (*.proj)|*.proj";
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    _FileName = saveFileDialog1.FileName;
                    if (_FileName.Length > 0)
                    {
                        Projectobject.Name = System.IO.Path.GetFileNameWithoutExtension(_FileName);
                        Projectobject.Name = Projectobject.Name.Replace("\\", "").Replace(".proj", "");
                        this.Text = Projectobject.Name;
                        Projectobject.IsNew = false;
                        Projectobject.SaveProject(_FileName);
                        if (UpdateMessage != null)
                            UpdateMessage("Project saved...");
                    }
                }
            }
            else
            {
                Projectobject.SaveProject(_FileName);
                if (UpdateMessage != null)
                    UpdateMessage("Project saved...");
            }
        }
        /// <summary>
        /// An empty name opens a .proj dialog. If that dialog is cancelled, the empty name is
        /// passed on and the two-argument overload does nothing.
        /// </summary>
        public void OpenFile(string NewFilename)
        {
            string filename = NewFilename;
            if (NewFilename.Length == 0)
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                openFileDialog1.Filter = "Projectsigma Files (*.proj)|*.proj";
                if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    filename = openFileDialog1.FileName;
                }
            }
            OpenFile(filename, DateTime.MinValue);
        }
        //Ability to add multiple templates!
        public void AddTemplate(string FileName, bool Add)
        {
            // An empty file name does nothing. When Add is true, 0 is passed instead of
            // SelectedTaskid. Either way the grid is rebuilt through UpdateClear(0).
            if (FileName.Length > 0)
            {
                this.ReadyForUndo();
                if(!Add)
                    Projectobject.AddTemplates(FileName, SelectedTaskid);
                else
                    Projectobject.AddTemplates(FileName, 0);
                UpdateClear(0);
            }
        }
        /// <summary>
        /// Files ending in .mpp (in any letter case) go through OpenMPP; a true result shows the
        /// could-not-open message and a false one rebuilds and zooms. Other files go through
        /// LoadProject. On success the file name is kept, the project date is shifted when
        /// ChangeDate is not DateTime.MinValue, and columns, rows and zoom are rebuilt.
        /// </summary>
        public void OpenFile(string FileName, DateTime ChangeDate)
        {
            if (FileName.ToLower().EndsWith(".mpp"))
            {
                if (Projectobject.OpenMPP(FileName))
                    MessageBox.Show("Could not open the mpp file."
                    , "Could not open Mpp File "
                    , MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                else
                {
                    UpdateClear(0);
                    this.ZoomToScreen();
                }
            }
            else if (FileName.Length > 0)
            {
                this.Text = FileName;
                string ret = Projectobject.LoadProject(FileName);
                // LoadProject reports success with the string "true"; any other string is shown to
                // the user as the error text.
                if (ret.Equals("true"))
                {
                    _FileName = FileName;
                    if (!ChangeDate.Equals(DateTime.MinValue))
                        Projectobject.ChangeProjectDate(ChangeDate);
                    this.CreateColumns(false);
                    UpdateClear(0);
                    this.ZoomToScreen();
                }
                else
                    MessageBox.Show(ret, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Edits the selected task in a dialog. On OK, the dialog's task is serialized to XML and
        /// read back as a separate object, and only the listed fields are copied to the real task.
        /// Alert settings go to this task when AlertSaveType is 0 or 1, and to every top-level task
        /// with an EUID above 0 when it is higher. The budget changes only when the dialog reports
        /// a manual change.
        /// </summary>
        public void TaskInformation()
        {
            if (SelectedTaskid == 0)
                return;
            TaskInformation dialog = new TaskInformation();
            dialog.Project = Projectobject;
            Task tsk = Projectobject.GetAllTasks().Single(_ => _.ID == SelectedTaskid);
            dialog.SelectedTask = tsk;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.ReadyForUndo();
                // The XML round trip yields an object that shares nothing with the dialog's task,
                // so the real task only receives the fields copied below.
                string ser = Helper.XmlSerializeToString(dialog.SelectedTask);
                Task result = Helper.XmlDeserializeFromString<Task>(ser);
                tsk.Name = result.Name;
                tsk.FixedPrice = result.FixedPrice;
                tsk.PaidCosts = result.PaidCosts;
                tsk.Note = result.Note;
                tsk.TaskType = result.TaskType;

                if (dialog.Manualychanged)
                    tsk.ChangeBudget(dialog.Budget);

                tsk.TimePrice = result.TimePrice;

                // The bool passed to each setter is true only when AlertSaveType is 1; the wider
                // branch always passes true.
                if (dialog.AlertSaveType <= 1)
                {
                    tsk.DelayDisabledSet(result.DelayDisabled, dialog.AlertSaveType == 1);
                    tsk.UseLateFinishSet(result.UseLateFinish, dialog.AlertSaveType == 1);
                    tsk.SmilyYellowThresholdSet(result.SmilyYellowThreshold, dialog.AlertSaveType == 1);
                    tsk.SmilyOrangeThresholdSet(result.SmilyOrangeThreshold, dialog.AlertSaveType == 1);
                    tsk.SmilyRedThresholdSet(result.SmilyRedThreshold, dialog.AlertSaveType == 1);
                }
                else
                {
                    foreach (Task subtsk in Projectobject.Children.Where(_ => _.EUID > 0))
                    {
                        subtsk.DelayDisabledSet(result.DelayDisabled, true);
                        subtsk.UseLateFinishSet(result.UseLateFinish, true);
                        subtsk.SmilyYellowThresholdSet(result.SmilyYellowThreshold, true);
                        subtsk.SmilyOrangeThresholdSet(result.SmilyOrangeThreshold, true);
                        subtsk.SmilyRedThresholdSet(result.SmilyRedThreshold, true);
                    }
                }
                tsk.ChangeTaskRate(result.TimePrice);
                UpdateClear(this.SelectedTaskid);
            }
        }
        /// <summary>
        /// Copies the dialog's edited project fields back one by one and recalculates all tasks,
        /// passing dialog.UpdateBaseline. It then reapplies timeline settings, shifts the project
        /// start when the dialog set one, and rebuilds columns and rows.
        /// </summary>
        public void ProjectInformation()
        {
            ProjectInformation dialog = new ProjectInformation();
            dialog.ProjectObject = Projectobject;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.ReadyForUndo();
                Project project = dialog.ProjectObject;
                Projectobject.Name = project.Name;
                Projectobject.Note = project.Note;
                if (dialog.Manualychanged)
                {
                    Projectobject.ChangeBudget(dialog.Budget);
                }
                Projectobject.Currency = project.Currency;
                Projectobject.DefaultUser = project.DefaultUser;
                Projectobject.ScrumETCShow = project.ScrumETCShow;
                Projectobject.ScrumNoteHeight = project.ScrumNoteHeight;
                Projectobject.StatusDate = project.StatusDate;
                Projectobject.BaseCalander = project.BaseCalander;
                Projectobject.Users = project.Users;

                Projectobject.CustomFields = project.CustomFields;
                Projectobject.UpdateAlltasks(dialog.UpdateBaseline);
                BaseGantt.ChangeGanttTimelineSettings(Projectobject, gantt1);
                if (dialog.ProjectStartDate != DateTime.MinValue)
                    Projectobject.ChangeProjectDate(dialog.ProjectStartDate);
                this.CreateColumns(false);
                this.UpdateClear(SelectedTaskid);
            }
        }
        #region gantt events
        private void gantt1_OnTimeItemAreaPaintBackground(OffscreenDraw aOffscreenDraw, OffscreenDrawArgs e)
        {
            BaseGantt.OnTimeItemAreaPaintBackground(Projectobject, gantt1, aOffscreenDraw, e);
        }
        /// <summary>
        /// Sets the visible time range and the grid width from the arguments.
        /// </summary>
        internal void UpdateGantt(DateTime start, DateTime stop, int width)
        {
            gantt1.DateScaler.StartTime = start;
            gantt1.DateScaler.StopTime = stop;
            gantt1.GridWidth = width;
        }
        /// <summary>
        /// After the first build, passes every scale change with the current range and grid width
        /// to UpdateGanttvisual.
        /// </summary>
        private void gantt1_OnScaleChangeEvent(object sender, EventArgs e)
        {
            if (!loaded)
                return;
            DateScaler ds = (DateScaler)sender;
            UpdateGanttvisual(this, ds.StartTime, ds.StopTime, gantt1.GridWidth);
        }
        /// <summary>
        /// Row selection runs first because SelectRowByCell resets SelectedTaskid to 0;
        /// selectionChanged then sets it from the cell's row.
        /// </summary>
        private void gantt1_OnGridCellSelectChanged(Cell cell, CellSelectChangedEventArgs cellSelectChanged)
        {
            SelectRowByCell(cell);
            selectionChanged(cell);
        }
        /// <summary>
        /// Turns an x offset into a column index by adding up visible widths. Hidden columns are
        /// skipped but still count in the index. The result is 0 when x is 0 or below, or past the
        /// last column. Example: widths 40, a hidden column, then 100, with x=90, give index 2.
        /// </summary>
        private int GetColumnByX(Grid grid, int X)
        {
            int ret = 0;
            int total = 0;
            int position = 0;

            for (int i = 0; i < grid.Columns.Count; i++)
            {
                GridColumn item = grid.Columns[i];
                if (item.Hide)
                    continue;
                total += item.Width;
                if (position < X && X <= total)
                {
                    
                    ret = i; 
                    break;
                }
                position += item.Width;
            }
            return ret;
        }
        /// <summary>
        /// Handles every grid click. On the filter row, a left click opens TaskFilter for the
        /// clicked column when the column can be filtered, then schedules a rebuild. Anywhere else
        /// the selection is updated first. A right click where no cell is found builds the
        /// show/hide column menu, and a right click on a row builds the task menu. A left click on
        /// a task's Note cell opens task information or the scrum board through CallFunction.
        /// </summary>
        private void gantt1_OnGridClick(object sender, EventArgs e)
        {
            MouseEventArgs ev = e as MouseEventArgs;
            Grid grd = sender as Grid;
            GanttRow grr = gantt1.GanttRowFromY(ev.Y);
            Cell cell = gantt1.Grid.GridStructure.CellFromXY(ev.X, ev.Y);
            if (FilterOn && cell != null && cell.GridNode.Index == 0)
            {
                // The first task only serves to test whether SynatxTranslater can read a value for
                // the column title, and GetAllTasks()[0] needs at least one task.
                Task firstTask = Projectobject.GetAllTasks()[0];
                if (ev.Button == MouseButtons.Left)
                {
                    // Adding the horizontal scroll offset turns the mouse x into a position over
                    // the full column strip.
                    int col = GetColumnByX(grd, gantt1.Grid.ScrollbarColumns.Value + ev.X);
                    if (SynatxTranslater.GetObjectValue(grd.Columns[col].Title, firstTask) != null)
                    {
                        new TaskFilter() { colName = grd.Columns[col].Title }.ShowDialog();
                        Update1.Start();
                    }
                    else
                        MessageBox.Show("This field cannot be filtered", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                selectionChanged(cell);
                if (ev.Button == MouseButtons.Right && cell == null)
                {
                    int position = gantt1.Grid.ScrollbarColumns.Value + ev.X;
                    int col = GetColumnByX(grd, position);
                    // The column menu is offered only for columns past index 3, so the first four
                    // columns cannot be hidden from here and no column can be inserted before
                    // them.
                    if (col > 3)
                    {
                        contextMenuStrip1.Items.Clear();
                        // The clicked column index travels in the menu's Tag for tsi_Click. An
                        // item with a null Tag is the Hide entry, and the others carry the
                        // ColumnDiff to show.
                        contextMenuStrip1.Tag = col;
                        ToolStripItem it = contextMenuStrip1.Items.Add("Hide " + grd.Columns[col].Title);
                        it.Click += new EventHandler(tsi_Click);
                        contextMenuStrip1.Items.Add("-");

                        foreach (ColumnDiff men in Projectobject.MenuList.Where(column => column.Hide).OrderBy(column => column.Name))
                        {
                            // Hidden columns are listed, except scrum columns while scrum is off,
                            // ISEmpty, any column in the enum range Budget to Planned_Value, and
                            // custom fields without a title. Listed entries are sorted by name.
                            if ((!Projectobject.Settings.ScrumEnabled && (men.Name.Equals("Status") || men.Name.Equals("ScrumBoard")))
                                || (men.ColType == Project.TaskColumns.ISEmpty) || (men.ColType >= Project.TaskColumns.Budget && men.ColType <= Project.TaskColumns.Planned_Value))
                                continue;
                            //Is the column is CustomFields
                            CustomFiledsTitles customTitles = Projectobject.TaskCustomFieldsTitle;
                            if (customTitles.IsCustomFields(men.ColType.ToString()))
                            {
                                string str = customTitles.GetTextTitle(men.ColType.ToString());
                                if (str.Length > 0)
                                {
                                    men.Name = str;
                                }
                                else
                                    continue;
                            }

                            it = contextMenuStrip1.Items.Add(men.Name);
                            it.Click += new EventHandler(tsi_Click);
                            it.Tag = men;
                        }

                        //show contextMenuStrip1
                        gantt1.Grid.ContextMenuStrip = contextMenuStrip1;
                    }

                }
                else if (ev.Button == MouseButtons.Right && grr != null)
                {

                    // cell is not null here, since a right click with no cell took the branch
                    // above.
                    object value = cell.GridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;
                    object text = cell.GridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.Name)).Content.Value;

                    contextMenuStrip1.Items.Clear();
                    ToolStripItem it = contextMenuStrip1.Items.Add("Insert");
                    // Each command is encoded in its Tag as "<EUID>;<CODE>", with nothing before
                    // ";" for commands that need no task. toolstriptask_Click dispatches on the
                    // code and parses the EUID from the rest.
                    it.Tag = ";INS";
                    it.Click += new EventHandler(toolstriptask_Click);
                    it = contextMenuStrip1.Items.Add("Copy");
                    it.Tag = ";COPY";
                    it.Click += new EventHandler(toolstriptask_Click);
                    it = contextMenuStrip1.Items.Add("Paste");
                    it.Tag = ";PASTE";
                    it.Click += new EventHandler(toolstriptask_Click);

                    // Task-specific entries appear only for rows whose EUID is above 0.
                    if (value != null && Convert.ToInt32(value) > 0)
                    {
                        Task task = Projectobject.GetAllTasks().Single(_ => _.EUID == Convert.ToInt32(value));
                        it = contextMenuStrip1.Items.Add("-");
                        it = contextMenuStrip1.Items.Add("Task Information");
                        it.Tag = task.EUID + ";TI";
                        it.Click += new EventHandler(toolstriptask_Click);

                        it = contextMenuStrip1.Items.Add("Add Selected Task to the Summaries");
                        it.Tag = task.EUID + ";BulkTask";
                        it.Click += new EventHandler(toolstriptask_Click);

                        it = contextMenuStrip1.Items.Add("-");
                        it = contextMenuStrip1.Items.Add("Reset All Tasks Background Color ");
                        it.Tag = ";RESETBACKCOLORALL";
                        it.Click += new EventHandler(toolstriptask_Click);

                        it = contextMenuStrip1.Items.Add("Grid BackColor");
                        it.Tag = task.EUID + ";BACKCOLOR";
                        it.Click += new EventHandler(toolstriptask_Click);
                        it = contextMenuStrip1.Items.Add("Grid+Gantt BackColor");
                        it.Tag = task.EUID + ";BOTHBACKCOLOR";
                        it.Click += new EventHandler(toolstriptask_Click);

                        it = contextMenuStrip1.Items.Add("Reset BackColor");
                        it.Tag = task.EUID + ";RESETBACKCOLOR";
                        it.Click += new EventHandler(toolstriptask_Click);
                        it = contextMenuStrip1.Items.Add("-");
                        // The scrum board entry is offered only for summary tasks whose status is
                        // not Not_Scrum.
                        if (task.Status != ScrumStatus.Not_Scrum && task.IsSummary)
                        {
                            it = contextMenuStrip1.Items.Add("Go to Scrum Board");
                            it.Tag = task.EUID + ";SCRUMBOARD";
                            it.Click += new EventHandler(toolstriptask_Click);
                        }
                        it = contextMenuStrip1.Items.Add("Create New baseline");
                        it.Tag = task.EUID + ";BASELINE";
                        it.Click += new EventHandler(toolstriptask_Click);

                        it = contextMenuStrip1.Items.Add("Export Earnedvalue to Excel");
                        it.Tag = task.EUID + ";EXPORTVALUE";
                        it.Click += new EventHandler(toolstriptask_Click);

                        // The label follows ViewEarnValue: when it is true the earned-value
                        // columns are hidden, so the entry offers to show them.
                        if (!Projectobject.ViewEarnValue)
                            it = contextMenuStrip1.Items.Add("Hide Earnedvalue");
                        else
                            it = contextMenuStrip1.Items.Add("Show Earnedvalue");
                        it.Tag = task.EUID + ";SEV";
                        it.Click += new EventHandler(toolstriptask_Click);

                        // Lag entries appear only when at least one link ends at this task, which
                        // the lag commands need.
                        if (Projectobject.TaskLinks.Any(tsl => tsl.ToTaskEUID == task.EUID))
                        {
                            it = contextMenuStrip1.Items.Add("Remove lag");
                            it.Tag = task.EUID + ";RL";
                            it.Click += new EventHandler(toolstriptask_Click);
                            it = contextMenuStrip1.Items.Add("Remove all lags");
                            it.Tag = task.EUID + ";RAL";
                            it.Click += new EventHandler(toolstriptask_Click);
                        }
                    }
                    gantt1.Grid.ContextMenuStrip = contextMenuStrip1;
                }

                else if (ev.Button == MouseButtons.Left && grr != null && cell != null && cell.Index == Projectobject.GetCellPosition(Project.TaskColumns.Note))
                {
                    // Decides by the letters painted into the Note cell. An empty cell, "N", or
                    // "NS" with a position under 22 opens task information. Any other value ending
                    // in "S" opens the scrum board. Example: for "NS", a click at x=40 gives 15
                    // and opens information, and a click at x=60 gives 35 and opens the board.
                    object euid = cell.GridNode.GetCell(Projectobject.GetCellPosition(Project.TaskColumns.EUID)).Content.Value;
                    if (euid != null)
                    {
                        object value = cell.Content.Value;
                        int position = ev.X - 25;
                        // A null or empty value also opens task information, so a click on a Note
                        // cell without icons shows the task dialog.
                        if (value == null || value.ToString() == "" || value.Equals("N") || (position < 22 && value.Equals("NS")))
                        {
                            CallFunction.Tag = "TaskInformation";//Done like this because of mousedown Event + TaskInformation will lose the focus on infomessage.
                            CallFunction.Start();
                        }
                        else if (value.ToString().EndsWith("S"))
                        {
                            CallFunction.Tag = "OpenScrumBoard";//Done like this because of mousedown Event + TaskInformation will lose the focus on infomessage.
                            CallFunction.Start();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the scrum board modally, but only for the selected task and only when its status
        /// is SPRINT; otherwise nothing happens.
        /// </summary>
        public void OpenScrumBoard()
        {
            if (SelectedTaskid == 0)
                return;

            Task tsk = Projectobject.GetAllTasks().Single(_ => _.ID == SelectedTaskid);
            if (tsk.Status == ScrumStatus.SPRINT)
            {
                new ScrumBoard() { TaskEUID = tsk.EUID }.ShowDialog();
            }
        }
        /// <summary>
        /// Dispatches a task-menu command by the code after ";" in the item's Tag and removes the
        /// code to get the EUID. Commands that change tasks mostly rebuild through UpdateClear. The
        /// scrum board, baseline, export and show-earned-value commands return at once when
        /// GlobalData.IsFullVersion() is true.
        /// </summary>
        private void toolstriptask_Click(object sender, EventArgs e)
        {
            ToolStripItem tsl = sender as ToolStripItem;
            string s = tsl.Tag.ToString();
            if (s.EndsWith(";SCRUMBOARD"))
            {
                // This command and the BASELINE, EXPORTVALUE and SEV branches return before doing
                // anything when IsFullVersion() is true.
                if (GlobalData.IsFullVersion()) return;
                s = s.Replace(";SCRUMBOARD", "");
                SelectedTaskid = Convert.ToInt32(s);
                Task tsk = Projectobject.GetAllTasks().Single(_ => _.EUID == Convert.ToInt32(s));
                SelectedTaskid = tsk.ID;
                this.OpenScrumBoard();
            }
            else if (s.EndsWith(";BASELINE"))
            {
                if (GlobalData.IsFullVersion()) return;
                s = s.Replace(";BASELINE", "");
                this.ReadyForUndo();
                Task tsk = Projectobject.GetAllTasks().Single(_ => _.EUID == Convert.ToInt32(s));
                bool upd = true;
                // Asks before overwriting when the task already has baseline work; Freeze runs on
                // Yes, or directly when no baseline work exists.
                if (tsk.WorkBaselineWork > 0 && MessageBox.Show("The sprint (" + tsk.Name + " has already a Work BaseLine: (" + tsk.WorkBaseline.Work + " hrs. dated (" + tsk.WorkBaseline.BaseLineDate + "), Are you sure you want to contiune ?", "Overwrite ?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    upd = false;
                if (upd)
                {
                    tsk.Freeze();


                }
            }
            else if (s.EndsWith(";MOVETO"))
            {
                s = s.Replace(";MOVETO", "");
                int numb = Convert.ToInt32(s);
                WeekNumber week = new WeekNumber();
                if (week.ShowDialog() == DialogResult.OK)
                {

                }
            }
            else if (s.EndsWith(";RESETBACKCOLORALL"))
            {
                // Clears the custom background and its grid and timeline flags on every task, then
                // rebuilds.
                Projectobject.GetAllTasks().ForEach(_ =>
                {
                    _.BackColorOverRight = false;
                    _.ColorTimeLine = false;
                    _.BackColor = "";
                });
                UpdateClear(0);
            }
            else if (s.EndsWith(";RESETBACKCOLOR"))
            {
                s = s.Replace(";RESETBACKCOLOR", "");
                Task tsk = Projectobject.GetAllTasks().Single(_ => _.EUID == Convert.ToInt32(s));
                tsk.BackColor = "";
                tsk.BackColorOverRight = false;
                tsk.ColorTimeLine = false;
                UpdateClear(0);
            }
            else if (s.EndsWith(";BACKCOLOR") || s.EndsWith(";BOTHBACKCOLOR") )
            {
                // BOTHBACKCOLOR differs from BACKCOLOR only in setting ColorTimeLine to true. Both
                // codes are stripped, so the remaining text is the EUID.
                bool colorTimeLine = s.EndsWith(";BOTHBACKCOLOR");
                s = s.Replace(";BACKCOLOR", "").Replace(";BOTHBACKCOLOR","");
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    
                    Task tsk = Projectobject.GetAllTasks().Single(_ => _.EUID == Convert.ToInt32(s));
                    // These dialog options are set after the dialog has closed, so they take
                    // effect the next time it opens.
                    colorDialog1.AllowFullOpen = false;
                    colorDialog1.AnyColor = false;
                    colorDialog1.FullOpen = false;
                    tsk.BackColorOverRight = true;
                    tsk.BackColor = colorDialog1.Color.ToArgb().ToString();
                    tsk.ColorTimeLine = colorTimeLine;
                    UpdateClear(0);
                }
            }
            else if (s.EndsWith(";EXPORTVALUE"))
            {
                if (GlobalData.IsFullVersion()) return;
                s = s.Replace(";EXPORTVALUE", "");
                ScrumExcelReport scrum = new ScrumExcelReport();
                Task tsk = Projectobject.GetAllTasks().Single(_ => _.EUID == Convert.ToInt32(s));
                scrum.CreateEarnvalueGraph(tsk, true);
                scrum.Dispose();
            }
            else if (s.EndsWith(";CUT"))
            {
                this.Cut();
            }
            else if (s.EndsWith(";INS"))
            {
                this.InsertTask();
            }
            else if (s.EndsWith(";COPY"))
            {
                this.Copy();
            }
            else if (s.EndsWith(";PASTE"))
            {
                this.PasteTask();
            }
            else if (s.EndsWith(";SEV")) //Show Earned VAlue
            {
                if (GlobalData.IsFullVersion()) return;
                this.Projectobject.ViewEarnValue = !this.Projectobject.ViewEarnValue;
                this.CreateColumns(false);
                this.UpdateClear(0);

            }
            else if (s.EndsWith(";RL"))
            {
                this.ReadyForUndo();
                s = s.Replace(";RL", "");
                Task tsk = Projectobject.GetAllTasks().Single(_ => _.EUID == Convert.ToInt32(s));
                tsk.LagDate = DateTime.MinValue;
                // Clears the task's lag date and restarts it at the latest finish among the tasks
                // linked into it. Projectobject.ChangeStartDate is called directly, so this
                // control's auto-adjust rules do not apply. Last needs at least one linked task,
                // and the menu offers this entry only when such a link exists.
                var tskids = Projectobject.TaskLinks.Where(link => link.ToTaskEUID == Convert.ToInt32(s)).ToList()
                    .Join(Projectobject.GetAllTasks(), link => link.FromTaskEUID, task => task.EUID, (link, task) => new { task });
                DateTime finish = tskids.OrderBy(_ => _.task.Finish).Last().task.Finish;
                Projectobject.ChangeStartDate(finish, Convert.ToInt32(s));
            }
            else if (s.EndsWith(";RAL"))
            {
                // Same restart as RL, after ResetLags for the task, and it ends with UpdateLinks
                // for that task.
                s = s.Replace(";RAL", "");
                this.ReadyForUndo();
                Task tsk = Projectobject.GetAllTasks().Single(_ => _.EUID == Convert.ToInt32(s));
                tsk.LagDate = DateTime.MinValue;
                Projectobject.ResetLags(Convert.ToInt32(s), true);
                var tskids = Projectobject.TaskLinks.Where(link => link.ToTaskEUID == Convert.ToInt32(s)).ToList()
                    .Join(Projectobject.GetAllTasks(), link => link.FromTaskEUID, task => task.EUID, (link, task) => new { task });
                DateTime finish = tskids.OrderBy(_ => _.task.Finish).Last().task.Finish;
                Projectobject.ChangeStartDate(finish, Convert.ToInt32(s));
                Projectobject.UpdateLinks(Convert.ToInt32(s));

            }
            else if (s.EndsWith(";TI"))//Task Information
            {
                // Makes the clicked task the selected one by its ID, then opens the task dialog
                // for it.
                s = s.Replace(";TI", "");
                Task tsk = Projectobject.GetAllTasks().Single(_ => _.EUID == Convert.ToInt32(s));
                SelectedTaskid = tsk.ID;
                this.TaskInformation();
            }
            else if (s.EndsWith(";BulkTask"))
            {
                // Yes passes true to AddToSummaries and No passes false; Cancel does nothing. The
                // message describes Yes as the summaries at the task's outline level and No as all
                // summaries.
                s = s.Replace(";BulkTask", "");
                Task tsk = Projectobject.GetAllTasks().Single(_ => _.EUID == Convert.ToInt32(s));
                StringBuilder stb = new StringBuilder();
                stb.AppendLine("The task " + tsk.Name + " has the outline level " + tsk.Outline.ToString());
                stb.AppendLine("Click (Yes) to add it to the summaries with the same outline level");
                stb.AppendLine("Click (No) to add it to all summaries ");
                stb.AppendLine("Click (Cancel) to Cancel");
                DialogResult dr = MessageBox.Show(stb.ToString(), "Add a new task", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                if (dr != DialogResult.Cancel)
                {
                    Projectobject.AddToSummaries(Convert.ToInt32(s),dr==DialogResult.Yes?true:false);
                }

            }
        }
        /// <summary>
        /// The Hide entry (null Tag) hides the clicked column. A column entry is unhidden and moved
        /// to the clicked column's index with rearrangeColumns. Either way columns are recreated,
        /// and because CreateColumns clears the grid columns, the rows are rebuilt too.
        /// </summary>
        private void tsi_Click(object sender, EventArgs e)
        {
            ToolStripItem tsl = sender as ToolStripItem;
            int col = (int)contextMenuStrip1.Tag;
            if (tsl.Tag == null)
            {
                Projectobject.MenuList[col].Hide = true;
                CreateColumns(false);
            }
            else
            {
                ColumnDiff shownColumn = (ColumnDiff)tsl.Tag;
                shownColumn.Hide = false;
                int hiddenIndex = Projectobject.MenuList.IndexOf(shownColumn);
                rearrangeColumns(hiddenIndex, col);
                CreateColumns(false);
            }
            this.UpdateClear(this.SelectedTaskid);
        }
        private void button1_Click(object sender, EventArgs e)
        {
            this.UpdateClear(SelectedTaskid);
        }
        /// <summary>
        /// Selecting a bar selects only its row, makes the bar movable again and leaves link-create
        /// mode, undoing the link mode gantt1_OnTimeItem_BeforeMove may have set.
        /// </summary>
        private void gantt1_OnTimeItem_SelectionChanged(Gantt aGantt, TimeItemEventArgs e)
        {
            BaseGantt.SelectNodes(this.gantt1.Grid.GridStructure.RootNodes, false);
            e.TimeItem.GanttRow.GridNode.RowSelected = true;
            Selectedti = e.TimeItem;
            if (Selectedti != null)
            {
                Selectedti.TimeItemLayout.AllowMove = true;
                gantt1.EnterLinkCreateMode(false);
            }
        }
        #endregion

        private void gantt1_OnTimeItemAreaMouseHover(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Gives the time area keyboard focus so its KeyDown handler receives Delete.
        /// </summary>
        private void gantt1_OnTimeItemAreaMouseDown(object sender, MouseEventArgs e)
        {
            gantt1.TimeItemArea.Focus();
        }

        /// <summary>
        /// Saves the mouse position for keyboard deletes and prepares the time-area menu. Both
        /// delete entries are hidden first. A right click over a row then shows Delete Link when a
        /// link is selected, or else Delete Task. A left click on another bar makes the previous
        /// bar movable again. A click below the last row returns early, with both entries still
        /// hidden.
        /// </summary>
        private void gantt1_OnTimeItemAreaMouseUp(object sender, MouseEventArgs e)
        {
            mouseY = e.Y;
            mouseX = e.X;
            deleteLinkToolStripMenuItem.Visible = false;
            deleteTaskToolStripMenuItem.Visible = false;
            GanttRow gr = gantt1.GanttRowFromY(e.Y);
            if (gr == null) return;
            TimeItem ti = gr.TimeItemFromXY(e.X, e.Y);
            if (e.Button == MouseButtons.Left)
            {
                // Only the previously selected bar is reset, because gantt1_OnTimeItem_BeforeMove
                // may have left it unmovable in link mode.
                if (ti != Selectedti && Selectedti != null)
                {
                    Selectedti.TimeItemLayout.AllowMove = true;
                    gantt1.EnterLinkCreateMode(false);
                }
                gantt1.ContextMenuStrip = null;
            }
            else
            {
                this.UpdateMenuStrip();
                gantt1.TimeItemArea.ContextMenuStrip = contextMenuStrip2;
                TimeItemLink tl = gantt1.TimeItemLinks.SelectedLink;
                if (tl != null)
                    deleteLinkToolStripMenuItem.Visible = true;
                else if (gr != null)
                    deleteTaskToolStripMenuItem.Visible = true;
            }
        }
        /// <summary>
        /// Lets the settings object set the check marks of the three auto-adjust entries.
        /// </summary>
        private void UpdateMenuStrip()
        {
            Projectobject.Settings.UpdateMenuStrip(hoursToolStripMenuItem, daysToolStripMenuItem, weekToolStripMenuItem);
        }
        /// <summary>
        /// Hours stores 0 (no adjustment), Days 1 and Week 2, which are the cases that
        /// ChangeStartDate and ChangeFinishDate test.
        /// </summary>
        private void hoursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Projectobject.Settings.AutoAdjust = 0;
            this.UpdateMenuStrip();
        }

        private void daysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Projectobject.Settings.AutoAdjust = 1;
            this.UpdateMenuStrip();
        }

        private void weekToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Projectobject.Settings.AutoAdjust = 2;
            this.UpdateMenuStrip();
        }
        private void deleteLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteLink();
        }

        private void deleteTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteTask();
        }

        /// <summary>
        /// CheckOnClick has already toggled Checked. The setting follows it and a rebuild is
        /// scheduled, and update_Tick copies the setting back to the check mark.
        /// </summary>
        private void showCriticalPathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Projectobject.Settings.CriticalPath = showCriticalPathToolStripMenuItem.Checked;
            this.update.Start();
        }

        private void autoAdjustToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows a cross cursor while the pointer rests on a bar.
        /// </summary>
        private void gantt1_OnTimeItem_Hoover(Gantt aGantt, TimeItemEventArgs e)
        {
            this.gantt1.Cursor = Cursors.Cross;
        }
    }

}
