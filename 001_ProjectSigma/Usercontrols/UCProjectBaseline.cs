/*
 * Shows a project's tasks in a read-only Gantt chart, and under each non-summary task that has a
 * baseline for the date in Baseline it adds one child row with that baseline's values. Reload
 * clears the rows and rebuilds the columns from Projectobject.MenuList. It then sets the time
 * window and walks the task tree through CreateNodes, UpdateGridData and FillGrid, and ends by
 * zooming to the project span. Each cell is found through Projectobject.GetCellPosition for a
 * TaskColumns value, so the columns must exist before any node is filled. Every cell edit, bar
 * move and bar resize is refused by a handler; only a node's expanded state is written back to its
 * task.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ObroBex.ProjectEngine;

using ObroBex.classes;
using PlexityHide.GTP;
namespace ObroBex.Usercontrols
{
    public partial class UCProjectBaseline : ObroBex.Usercontrols.BaseControl
    {
        List<GridColumn> Columnsordering = new List<GridColumn>();
        int level = 1;

        /// <summary>
        /// Grid events are hooked here in code, while the time-item events are hooked in
        /// InitializeComponent; both sets must be attached before Load runs.
        /// </summary>
        public UCProjectBaseline()
        {
            InitializeComponent();
            gantt1.Dock = DockStyle.Fill;
            gantt1.Grid.OnBeforeEditCell += new PlexityHide.GTP.EditCellHandler(Grid_OnBeforeEditCell);
            gantt1.Grid.OnNodeExpandStatus += new PlexityHide.GTP.NodeExpandStatusHandler(Grid_OnNodeExpandStatus);
            gantt1.Grid.OnColumnOrderChanged += new ColumnOrderEventHandler(Grid_OnColumnOrderChanged);
            gantt1.Grid.OnColumnWidthChanged += new EventHandler(Grid_OnColumnWidthChanged);
            CurrentView = gantt1;
            this.Load += new EventHandler(UCProjectBaseline_Load);
        }

        private void Grid_OnColumnWidthChanged(object sender, EventArgs e)
        {
        }

        private void Grid_OnColumnOrderChanged(PlexityHide.GTP.Grid grid, PlexityHide.GTP.ColumnOrderArgs e)
        {

        }

        private void Grid_OnNodeExpandStatus(PlexityHide.GTP.GridNode node)
        {
            // Reads the Id cell of the toggled node and copies its Expanded flag onto the one task
            // with that ID; Single throws if no task, or more than one task, has that ID.
            Projectobject.GetAllTasks().Single(tsk=>tsk.ID==Convert.ToInt32(node.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Id)).Content.Value)).Expanded=node.Expanded;
        }
        /// <summary>
        /// Maps a column's CellType code to a grid cell type, for example "CC" to CheckBox, "TS" to
        /// Numeric, "BC" to Date and "MT" to DateTime; any code not listed here, including null,
        /// falls back to String.
        /// </summary>
        CellType GetCellType(string name)
        {
            CellType aCellType = CellType.String;
            switch (name)
            {
                case "ST":
                    aCellType = CellType.String;
                    break;
                case "CC":
                    aCellType = CellType.CheckBox;
                    break;
                case "TD":
                    aCellType = CellType.String;
                    break;
                case "TS":
                    aCellType = CellType.Numeric;
                    break;
                case "BC":
                    aCellType = CellType.Date;
                    break;
                case "MT":
                    aCellType = CellType.DateTime;
                    break;
                case "CT":
                    aCellType = CellType.Combo;
                    break;
            }
            return aCellType;
        }
        /// <summary>
        /// Rebuilds the grid columns in MenuList order, which is the order GetCellPosition is
        /// expected to index into. Every column is read-only, fixed in place and fixed in size.
        /// Only Work, Start, Finish, Id and Name are shown; the rest stay hidden but still hold
        /// cell values.
        /// </summary>
        void CreateColumns(bool Change)
        {
            gantt1.Grid.Columns.Clear();
            GridColumn aColumn; 
            foreach (var item in Projectobject.MenuList)
            {
                aColumn = gantt1.Grid.GridStructure.Columns.AddNew(GetCellType(item.CellType));
                // The Name column carries the tree lines and the expand buttons.
                if (item.ColType == Project.TaskColumns.Name)
                    aColumn.Tree = true;
                aColumn.Title = item.Name;
                aColumn.Layout.BackgroundColor = Color.LightGray;
                aColumn.Hide = true;
                if (item.Name == "Work" || item.Name == "Start" || item.Name == "Finish" || item.Name == "Id" || item.Name=="Name")
                    aColumn.Hide = false;
                aColumn.ReadOnly = true;
                // The width from the menu entry is kept unless the name matches one of the
                // overrides: Name becomes 250 and Start and Finish become 120.
                aColumn.Width = item.Width;
                if (item.Name == "Name")
                {
                    aColumn.Width = 250;
                }
                if (item.Name == "Start" || item.Name == "Finish")
                {
                    aColumn.Width = 120;
                }
                aColumn.AllowMove = false; 
                aColumn.AllowResize = false;
            }
            // When Change is true the grid splitter is set to 600 pixels, which is less than the
            // 250 + 120 + 120 taken by the three widest visible columns plus the Work and Id
            // columns only if those are narrow.
            if (Change)
                gantt1.GridWidth = 600;
        }
        /// <summary>
        /// Runs once when the control loads. It switches off link creation, sets how new links
        /// would be drawn, calls OptainLicense on the chart, and builds the columns so that Reload
        /// can fill rows later.
        /// </summary>
        private void UCProjectBaseline_Load(object sender, EventArgs e)
        {
            gantt1.EnterLinkCreateMode(false);
            gantt1.TimeItemLinks.CreationTimeItemLinkDrawStyle = TimeItemLinkDrawStyle.Arrow;
            gantt1.TimeItemLinks.CreationTimeItemLinkColor = Color.Blue;
            OptainLicense(gantt1);
            CreateColumns(true);
        }
        /// <summary>
        /// Refuses every cell edit, so the grid is display-only whatever the column settings say.
        /// </summary>
        private void Grid_OnBeforeEditCell(PlexityHide.GTP.Grid grid, PlexityHide.GTP.BeforeEditEventArgs beforeEdit)
        {
            beforeEdit.editAllowed = false;
        }

        /// <summary>
        /// Searches the tree depth-first for the first node whose Id cell equals ID. Each node is
        /// checked before its sub-nodes, so a parent wins over a child that holds the same ID, such
        /// as a baseline row. It returns null when nothing matches or nodes is empty.
        /// </summary>
        GridNode FindNodebyid(GridNodes nodes, int ID)
        {
            GridNode aNode = null;
            foreach (GridNode item in nodes)
            {
                if (item.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Id)).Content.Value != null)
                {
                    // The cast is an unboxing, so it throws if the cell holds anything other than
                    // a boxed int.
                    int aid = (int)item.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Id)).Content.Value;
                    if (aid == ID)
                    {
                        aNode = item;
                        break;
                    }
                }
                if (item.SubNodes.Count>0)
                {
                    aNode=FindNodebyid(item.SubNodes,ID);
                    if (aNode != null)
                    {
                        break;
                    }
                }
            }
            return aNode;
        }
        /// <summary>
        /// Works like FindNodebyid, but it matches on the EUID cell; the first node found
        /// depth-first is returned, or null.
        /// </summary>
        GridNode FindNodeByTaskEUID(GridNodes nodes, int EUID)
        {
            GridNode aNode = null;
            foreach (GridNode item in nodes)
            {
                if (item.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.EUID)).Content.Value != null)
                {
                    int aEUID = (int)item.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.EUID)).Content.Value;
                    if (aEUID == EUID)
                    {
                        aNode = item;
                        break;
                    }
                }
                if (item.SubNodes.Count > 0)
                {
                    aNode = FindNodeByTaskEUID(item.SubNodes, EUID);
                    if (aNode != null)
                    {
                        break;
                    }
                }
            }
            return aNode;
        }
        /// <summary>
        /// Full refresh: drops every row, rebuilds the columns, then refills the whole task tree.
        /// Nothing is drawn while DateScaler is null.
        /// </summary>
        public void Reload()
        {
            gantt1.Grid.GridStructure.RootNodes.Clear();
            CreateColumns(true);
            if (gantt1.DateScaler != null)
            {
                gantt1.Dock = DockStyle.Fill;
                // A default window of now to now plus 15 days is set first;
                // ChangeGanttTimelineSettings and then ZoomToScreen run after it and can replace
                // it.
                gantt1.DateScaler.StartTime = DateTime.Now;
                gantt1.DateScaler.StopTime = DateTime.Now.AddDays(15);
                BaseGantt.ChangeGanttTimelineSettings(Projectobject, gantt1);
                // Top-level tasks are added in ascending ID order; because RootNodes was just
                // cleared, every lookup in CreateNodes misses and each task gets a new node.
                CreateNodes(Projectobject.Children.OrderBy(ts => ts.ID).ToList(), gantt1.Grid.GridStructure.RootNodes);
                ZoomToScreen();
            }
        }
        /// <summary>
        /// Shorthand for a layout that is not for the Id column; ISEmpty is passed only because it
        /// is not Id.
        /// </summary>
        CellLayout AddLayout(bool summary)
        {
            return AddLayout(summary, Project.TaskColumns.ISEmpty);
        }
        /// <summary>
        /// Builds a fresh 9-point layout, bold for summary tasks. Only the Id column turns its
        /// light gray background on; every other column gets LightPink with BackgroundUse false, so
        /// that color is not painted.
        /// </summary>
        CellLayout AddLayout(bool summary, ObroBex.ProjectEngine.Project.TaskColumns pos)
        {
            CellLayout aLayout = new CellLayout();
            aLayout.MinHeight = 20;
            if (!summary)
                aLayout.Font = new Font("Microsoft Sans Serif", 9);
            else
                aLayout.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            aLayout.FontColor = Color.Black;
            if (pos == Project.TaskColumns.Id)
            {
                aLayout.BackgroundColor = Color.LightGray;
                aLayout.BackgroundUse = true;
            }
            else
            {
                aLayout.BackgroundColor = System.Drawing.Color.FromKnownColor(KnownColor.LightPink);
                aLayout.BackgroundUse = false;
            }
            aLayout.VertAlign = StringAlignment.Near;
            if (!summary)
                aLayout.Name = "projnormal";
            else
                aLayout.Name = "projSummary";
            return aLayout;
        }

        /// <summary>
        /// Writes the task's display values into the node's cells, giving each one a normal or
        /// summary layout. For an empty task every value cell is set to null, except Milestone,
        /// which becomes false, and ISEmpty, which stores true.
        /// </summary>
        private void FillGrid(ObroBex.ProjectEngine.Task item, GridNode currentNode)
        {

            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Name)).Layout = AddLayout(item.IsSummary);
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Name)).Content.Value = (item.IsEmpty ? null : item.Name);
            // Note is written only when the task has a non-empty note; otherwise whatever the cell
            // already held is left in place.
            if (item.Note != null && item.Note.Length>0)
                currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Note)).Content.Value = (item.IsEmpty ? null : item.Note);
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Start)).Layout = AddLayout(item.IsSummary);            
            if (!item.IsEmpty)
                currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Start)).Content.Value =(DateTime?)item.Start;
            else
                currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Start)).Content.Value = null;
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Finish)).Layout = AddLayout(item.IsSummary);
            if (!item.IsEmpty)
                currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Finish)).Content.Value = (DateTime?)item.Finish;
            else
                currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Finish)).Content.Value = null;
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Duration)).Layout = AddLayout(item.IsSummary);
            // Duration is turned into days by dividing by the project's working hours and rounding
            // to two places. For example, a Duration of 20 with WorkingHours 8 shows "2.5d".
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Duration)).Content.Value = (item.IsEmpty ? null : Math.Round((item.Duration / Projectobject.WorkingHours), 2).ToString() + "d");
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Work)).Layout = AddLayout(item.IsSummary);
            // Work values are rounded to two places and given an "h" suffix, so 7.456 shows as
            // "7.46h".
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Work)).Content.Value = (item.IsEmpty ? null : Math.Round((item.Work), 2).ToString() + "h");
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Actual_Work)).Layout = AddLayout(item.IsSummary);
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Actual_Work)).Content.Value = (item.IsEmpty ? null : Math.Round((item.ActualWork), 2).ToString() + "h");
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Remaining_Work)).Layout = AddLayout(item.IsSummary);
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Remaining_Work)).Content.Value = (item.IsEmpty ? null : Math.Round((item.RemainingWork), 2).ToString() + "h");
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Work_Percent)).Layout = AddLayout(item.IsSummary);
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Work_Percent)).Content.Value = (item.IsEmpty ? null : Math.Round(item.WorkPercent).ToString());
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.WBS)).Layout = AddLayout(item.IsSummary);
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.WBS)).Content.Value = (item.IsEmpty ? null : item.WBS);
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Milestone)).Layout = AddLayout(item.IsSummary);
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Milestone)).Content.Value = (!item.IsEmpty && item.IsMilestone);
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Outline)).Layout = AddLayout(item.IsSummary);
            // This string replaces the raw Outline value that UpdateGridData wrote before calling
            // FillGrid.
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Outline)).Content.Value = (item.IsEmpty ? null : item.Outline.ToString());

            // ISEmpty gets no layout, unlike the other cells.
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.ISEmpty)).Content.Value = item.IsEmpty;


            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Resources)).Layout = AddLayout(item.IsSummary);
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Resources)).Content.Value = (item.IsEmpty ? null : item.Resources);
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Predecessor)).Layout = AddLayout(item.IsSummary);
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Predecessor)).Content.Value = (item.IsEmpty ? null : item.Predecessor);

        }

        /// <summary>
        /// Fills one node for a task: Id, Outline and EUID first, then the node is expanded and
        /// FillGrid writes the other columns. A non-empty task then gets its bars and possibly a
        /// baseline child row; an empty task has its bar layer cleared instead.
        /// </summary>
        private void UpdateGridData(ObroBex.ProjectEngine.Task item, GridNode currentNode)
        {
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Id)).Content.Value = item.ID;
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Id)).Layout = AddLayout(item.IsSummary, ObroBex.ProjectEngine.Project.TaskColumns.Id);
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Id)).Layout.BackgroundUse=true;
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Id)).Layout.BackgroundColor=Color.FromKnownColor(KnownColor.LightGray);

            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Outline)).Content.Value = item.Outline;
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Outline)).Layout = AddLayout(item.IsSummary);
                       
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.EUID)).Layout = AddLayout(item.IsSummary);
            currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.EUID)).Content.Value = item.EUID;
            currentNode.Expanded = true;
            // FillGrid must run after the Outline write above, because it overwrites that cell
            // with its own value.
            FillGrid(item, currentNode);
            if (!item.IsEmpty)
            {
                BaseGantt.AddTimeItem(item, currentNode, Projectobject);

                // Looks up the task's baseline for the selected Baseline date; if that property
                // was never set, the lookup uses DateTime.MinValue.
                BaseLine LBaseLine = item.GetBaseLineByDate(this.Baseline);
                if (LBaseLine != null & !item.IsSummary)
                {
                    // Any existing sub-nodes are removed and exactly one child row is added.
                    // currentNode now points at that child, but the caller's variable still refers
                    // to the task row.
                    currentNode.SubNodes.Clear();
                    currentNode = currentNode.SubNodes.AddNode();
                    PlexityHide.GTP.GanttRow tmpRow = PlexityHide.GTP.GanttRow.FromGridNode(currentNode);
                    // Layer 0 of the new child row is cleared so that it holds only the baseline
                    // bar added below.
                    tmpRow.Layers[0].Clear();
                    CellLayout alayout = new CellLayout();                    
                    alayout.MinHeight = 20;
                    alayout.Font = new Font("Microsoft Sans Serif", 9);
                    alayout.FontColor = Color.Black;
                    alayout.BackgroundColor = Color.FromKnownColor(KnownColor.LightBlue);
                    alayout.BackgroundUse = false;
                    alayout.VertAlign = StringAlignment.Near;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Id)).Content.Value = item.ID;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Id)).Layout = AddLayout(item.IsSummary, ObroBex.ProjectEngine.Project.TaskColumns.Id);
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Id)).Layout.BackgroundUse = true;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Id)).Layout.BackgroundColor = Color.FromKnownColor(KnownColor.LightGray);

                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Status)).Content.Value = item.Smily;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Outline)).Content.Value = item.Outline;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Outline)).Layout = alayout;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.EUID)).Layout = alayout;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.EUID)).Content.Value = item.EUID;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Name)).Layout = alayout;
                    // The row title is "Baseline" with the short date appended directly after it,
                    // with no space between them.
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Name)).Content.Value = "Baseline" + Baseline.ToShortDateString();
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Start)).Layout = alayout;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Start)).Content.Value = LBaseLine.Start;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Finish)).Layout = alayout;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Finish)).Content.Value = LBaseLine.Finish;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Work)).Layout = alayout;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Work)).Content.Value = LBaseLine.Work.ToString() + "h";
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Actual_Work)).Layout = alayout;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Actual_Work)).Content.Value = LBaseLine.ActualWork;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Remaining_Work)).Layout = alayout;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Remaining_Work)).Content.Value = LBaseLine.RemainingWork;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Work_Percent)).Layout = alayout;
                    currentNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Work_Percent)).Content.Value = LBaseLine.WorkProcent;


                    // One bar is drawn from the baseline start to the baseline finish on the child
                    // row.
                    TimeItem aTimeItem = tmpRow.Layers[0].AddNewTimeItem();
                    aTimeItem.Start = LBaseLine.Start;
                    aTimeItem.Stop = LBaseLine.Finish;
                    if (aTimeItem.TimeItemLayout == null)
                        aTimeItem.TimeItemLayout = new PlexityHide.GTP.TimeItemLayout();
                    // Green means the baseline work is at least the current work, and red means it
                    // is less. For example, a baseline of 40 against current work of 48 gives red.
                    if (LBaseLine.Work >= item.Work)
                        aTimeItem.TimeItemLayout.Color = Color.Green;
                    else
                        aTimeItem.TimeItemLayout.Color = Color.Red;
                    aTimeItem.TimeItemLayout.TimeItemStyle = TimeItemStyle.Actuals;
                }
            }
            else
            {
                // An empty task keeps its row, but every bar on that row is removed.
                PlexityHide.GTP.GanttRow tmpRow = PlexityHide.GTP.GanttRow.FromGridNode(currentNode);
                tmpRow.Layers[0].Clear();
            }
        }        
        /// <summary>
        /// Adds or refreshes one node per task at this level, then recurses into the task's
        /// children using that node's sub-nodes. An existing node is found by ID and reused, except
        /// for an empty task: it gets a new node inserted at the same index, which pushes the found
        /// node down one place.
        /// </summary>
        void CreateNodes(List<ObroBex.ProjectEngine.Task> Children, GridNodes nodes)
        {
            GridNode currentNode;
            foreach (ObroBex.ProjectEngine.Task item in Children)
            {
                currentNode = FindNodebyid(nodes, item.ID);
                if (currentNode == null)
                {
                    currentNode = nodes.AddNode();
                }
                else
                {
                    if (item.IsEmpty)
                    {
                        int index = currentNode.Index;
                        currentNode = new GridNode();
                        nodes.Insert(index, currentNode);
                    }
                }

                UpdateGridData(item, currentNode);
                if (item.HasChildren)
                    CreateNodes(item.Children, currentNode.SubNodes);
            }
        }
        /// <summary>
        /// Steps the date scale zoom by +1; ZoomOut uses -1.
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
        /// Zooms the date scale to the project span with three days of margin on each side, so a
        /// project lasting 10 days fills a 16-day view.
        /// </summary>
        public void ZoomToScreen()
        {
            gantt1.DateScaler.Zoom(Projectobject.Start.AddDays(-3), Projectobject.Finish.AddDays(3));
        }



        /// <summary>
        /// Refreshes existing nodes in place, matching them by EUID and skipping empty tasks. A
        /// task whose node cannot be found produces an "ERROR" message box, and no node is created
        /// for it.
        /// </summary>
        void UpdateNodesData(List<ObroBex.ProjectEngine.Task> Children, GridNodes nodes)
        {
            GridNode currentNode;
            foreach (ObroBex.ProjectEngine.Task item in Children.Where(tsk => !tsk.IsEmpty).OrderBy(tsk => tsk.EUID).ToList())
            {
                currentNode = FindNodeByTaskEUID(nodes, item.EUID);
                if (currentNode == null)
                {
                    MessageBox.Show("ERROR");
                }
                else
                {
                    UpdateGridData(item, currentNode);
                }
            }
        }

        /// <summary>
        /// Returns at once when no grid exists. Otherwise it calls UpdateAllocations on the project
        /// and then rebuilds every row as Reload does, but it keeps the current columns and time
        /// window.
        /// </summary>
        internal void UpdateClear(int id)
        {
            if (gantt1.Grid == null)
                return;
            // TopNode is read before the rows are cleared.
            GridNode aNode = gantt1.Grid.GridStructure.TopNode;
            Projectobject.UpdateAllocations();            
            object aaa = aNode.GetCell(Projectobject.GetCellPosition(ObroBex.ProjectEngine.Project.TaskColumns.Id)).Content.Value;
            gantt1.Grid.GridStructure.RootNodes.Clear();
            CreateNodes(Projectobject.Children.OrderBy(ts => ts.ID).ToList(), gantt1.Grid.GridStructure.RootNodes);
            ZoomToScreen();
        }

        /// <summary>
        /// Gives the time-item area keyboard focus whenever it is clicked.
        /// </summary>
        private void gantt1_OnTimeItemAreaMouseDown(object sender, MouseEventArgs e)
        {
            gantt1.TimeItemArea.Focus();
        }
        
        /// <summary>
        /// Refuses every bar move; the two resize handlers below refuse start and stop resizing in
        /// the same way, so bars can only change through a reload.
        /// </summary>
        private void gantt1_OnTimeItem_BeforeMove(Gantt aGantt, TimeItemEventArgs e)
        {
            e.Allow = false;
        }

        private void gantt1_OnTimeItem_StartValueResize(Gantt aGantt, TimeItemEventArgs e)
        {
            e.Allow = false;
        }

        private void gantt1_OnTimeItem_StopValueResize(Gantt aGantt, TimeItemEventArgs e)
        {
            e.Allow = false;
        }

        /// <summary>
        /// Background painting of the time area is handed to BaseGantt together with the project
        /// and the chart.
        /// </summary>
        private void gantt1_OnTimeItemAreaPaintBackground(OffscreenDraw aOffscreenDraw, OffscreenDrawArgs e)
        {
            BaseGantt.OnTimeItemAreaPaintBackground(Projectobject,gantt1,aOffscreenDraw,e);
        }

        /// <summary>
        /// Returns the index, counted in grid.Columns including hidden columns, of the visible
        /// column under pixel X. Hidden columns add no width. For example, with widths 50
        /// (visible), 100 (hidden) and 80 (visible), X=120 falls in 50 &lt; X &lt;= 130 and gives
        /// 2. X=0, or any X past the last column, gives 0.
        /// </summary>
        int GetColumdByX(Grid grid, int X)
        {
            int result = 0;
            int start = 0;
            int end = 0;
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                GridColumn aColumn = grid.Columns[i];
                if (aColumn.Hide)
                    continue;
                end += aColumn.Width;
                if (start < X && X <= end)
                {
                    result = i;
                    break;
                }
                start += aColumn.Width;

            }
            return result;
        }

        /// <summary>
        /// Date of the baseline to show; UpdateGridData reads it, so it must be set before Reload
        /// or UpdateClear for baseline rows to appear.
        /// </summary>
        System.DateTime baseline;
        public System.DateTime Baseline
        {
            get { return baseline; }
            set { baseline = value; }
        }
    }
}
