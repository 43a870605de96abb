/*
 * Shows, in a Gantt grid, the assignments of one selected task or one selected user, plus a blank
 * row at the end for entering a new assignment. The project's TaskSelected, UserSelected and
 * UpdateScreen events, hooked on Load, store the selection in SelectedTaskEuid or SelectedUserEuid
 * and refill the grid through BaseGantt.FillGrid. Cell edits and bar-edge resizes call
 * ReadyForUndo, change the project, call UpdateAllocations and redraw the main Gantt for the
 * affected task. The Delete key removes an assignment. Moving a bar or changing its row is
 * refused. The top panel, with a task-type combo and an OK button, is shown only while a task is
 * selected.
 */
using System;
using PlexityHide.GTP;
using ObroBex.ProjectEngine;
using System.Linq;

namespace ObroBex.Usercontrols
{
    public class UCAssignmentList : BaseControl
    {
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Gantt AssignmentGantt;
        private System.Windows.Forms.ComboBox dbTasktype;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Set by TaskSelected. A value of 0 makes UpdateScreen redraw the user view instead. In
        /// OnAfterEditCell, any value above 0 is used in place of the task id stored in column 11
        /// of the row.
        /// </summary>
        private int SelectedTaskEuid = -1;
        private int SelectedUserEuid = -1;
        /// <summary>
        /// The grid row that last had focus, set by both the cell-select and click handlers. It
        /// stays null until the user first selects a row, and OnBeforeEditCell and the Delete key
        /// read it.
        /// </summary>
        private GridNode SelectedNode = null;
        private System.ComponentModel.IContainer components = null;


        public UCAssignmentList()
        {
            InitializeComponent();

            Load += AssignmentList_Load;

            Resize += new EventHandler(UCAssignmentList_Resize);
            AssignmentGantt.Grid.BackColor = System.Drawing.Color.White;
            AssignmentGantt.Grid.OnBeforeEditCell += Grid_OnBeforeEditCell;
            AssignmentGantt.Grid.OnAfterEditCell += Grid_OnAfterEditCell;
            AssignmentGantt.Grid.OnCustomCellDraw += Grid_OnCustomCellDraw;
            CurrentView = AssignmentGantt;
            // Columns come from the shared BaseGantt helper, so the cell indexes used below (0
            // EUID, 2 name, 11 task) depend on the order it adds them.
            classes.BaseGantt.AddColumns(AssignmentGantt.Grid);

        }

        /// <summary>
        /// Draws the notes icon at (22, 22) in each custom-drawn cell whose value is not null. The
        /// resource is turned into a GDI bitmap and then an Image on every paint, and both are
        /// released again.
        /// </summary>
        private void Grid_OnCustomCellDraw(Grid aGrid, CustomCellEventArgs e)
        {
            var val = e.Cell.Content.Value;
            if (val != null)
            {
                var hbitmap = ObroBex.Properties.Resources.notes_icon.GetHbitmap();
                var img = System.Drawing.Image.FromHbitmap(hbitmap);
                e.G.DrawImage(img, 22, 22);
                img.Dispose();
                // GetHbitmap creates a GDI handle that the caller must free, so skipping this call
                // would leak one handle per painted cell.
                DeleteHbitmap(hbitmap);
            }

        }

        /// <summary>
        /// Column 0 holds the assignment EUID and is null on the blank row. A name typed into the
        /// blank row creates an assignment, while an edit to any other row goes to DataChanged with
        /// the edited column index.
        /// </summary>
        private void Grid_OnAfterEditCell(Grid grid, AfterEditEventArgs afterEdit)
        {


            var node = afterEdit.Cell.GridNode;
            var euid = node.GetCell(0).Content.Value;
            var taskEuid = SelectedTaskEuid > 0 ? SelectedTaskEuid : (int)node.GetCell(11).Content.Value;
            if (afterEdit.Cell.Index == 2) // Name has changed
            {
                var name = node.GetCell(2).Content.Value.ToString();
                if (name != null && euid == null)
                {
                    // A name without ")" is taken as a new user. The user is created and the name
                    // is rebuilt as "id)name", so it parses the same way as a combo pick. Example:
                    // "7) Ann Lee" splits into "7" and " Ann Lee", which gives userId 7.
                    if (name.IndexOf(")") < 0)
                    {
                        var u = Projectobject.AddUser(name, name, "", 0, 0);
                        name = u.Userid + ")" + u.Name;
                    }
                    var parts = name.Split(')');
                    if (Helper.IsNumeric(parts[0]))
                    {
                        var userId = Convert.ToInt32(parts[0]);
                        // A result above 0 means the assignment was added. Any other result is
                        // reported as the user already being assigned.
                        var assid = Projectobject.AddAssignment(userId, taskEuid);
                        if (assid > 0)
                        {
                            var newAssign = Projectobject.GetAllAssignments().Single(assi => assi.EUID == assid && assi.TaskEUID == taskEuid);
                            ReadyForUndo();
                            Projectobject.UpdateAllocations();
                            UpdateMainProjectGantt(taskEuid);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("The user is already assigned.", "Error in selection", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }
                }



            }

            // On the blank row, euid is null here, so a freshly added assignment is not also
            // passed to DataChanged.
            if (euid != null && afterEdit.Cell.Content.Value != null)
            {
                ReadyForUndo();

                classes.BaseGantt.DataChanged(Projectobject, afterEdit.Cell.Content.Value, taskEuid, afterEdit.Cell.Index, Convert.ToInt32(euid));
                var item = Projectobject.GetAllAssignments().Single(assi => assi.EUID == (int)euid && assi.TaskEUID == taskEuid);

                Projectobject.UpdateAllocations();

                UpdateMainProjectGantt(taskEuid);

            }
        }

        /// <summary>
        /// Edits are blocked when SelectedTaskEuid is 0 and the row has no task, which is the blank
        /// row in the user view. The method expects SelectedNode to be set already.
        /// </summary>
        private void Grid_OnBeforeEditCell(Grid grid, BeforeEditEventArgs beforeEdit)
        {
            var taskEuid = SelectedNode.GetCell(11).Content.Value;
            if (SelectedTaskEuid == 0 && taskEuid == null) beforeEdit.editAllowed = false;

            // The combo list is rebuilt before each edit in the "id) first last" form that
            // OnAfterEditCell splits on ")".
            if (beforeEdit.Cell.Content is ComboText)
            {
                (beforeEdit.Cell.Content as ComboText).EditBox.Items.Clear();
                for (int i = 0; i < Projectobject.Users.Count; i++)
                {
                    var user = Projectobject.Users[i];
                    (beforeEdit.Cell.Content as ComboText).EditBox.Items.Add(user.Userid + ") " + user.Name + " " + user.LastName);
                }
            }
        }

        private void UCAssignmentList_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The project events are hooked here rather than in the constructor. The timeline settings
        /// are applied after OptainLicense.
        /// </summary>
        private void AssignmentList_Load(object sender, EventArgs e)
        {
            splitContainer1.SplitterDistance = 50;
            Projectobject.TaskSelected += new Project.TaskIsSelected(projectobject_TaskSelected);
            Projectobject.UserSelected += new Project.UserIsSelected(projectobject_UserSelected);
            dbTasktype.Items.Add(TaskType.FixedUnit);
            dbTasktype.Items.Add(TaskType.FixedDuration);
            dbTasktype.Items.Add(TaskType.FixedWork);
            Projectobject.UpdateScreen += new Project.LinesUpdated(projectobject_UpdateScreen);
            OptainLicense(AssignmentGantt);

            UpdateTimelineCalendar();
        }

        internal void UpdateTimelineCalendar()
        {
            classes.BaseGantt.ChangeGanttTimelineSettings(Projectobject, AssignmentGantt);
        }

        /// <summary>
        /// Sets the visible date range and the grid width from outside the control.
        /// </summary>
        internal void UpdateGantt(DateTime start, DateTime stop, int width)
        {
            AssignmentGantt.DateScaler.StartTime = start;
            AssignmentGantt.DateScaler.StopTime = stop;
            AssignmentGantt.GridWidth = width;

        }

        /// <summary>
        /// Redraws whichever view is current with RefreshScreen false.
        /// </summary>
        private void projectobject_UpdateScreen()
        {
            if (SelectedTaskEuid == 0) ShowUserAssignments(SelectedUserEuid, false);
            else ShowTaskAssignments(SelectedTaskEuid, false);
        }

        /// <summary>
        /// A new, empty Assignments object is appended as the blank entry row. The final FillGrid
        /// argument is false here and true in the task view.
        /// </summary>
        private void ShowUserAssignments(int id, bool RefreshScreen)
        {
            var assis = new System.Collections.Generic.List<ObroBex.ProjectEngine.Assignments>();
            assis.AddRange(Projectobject.GetAllAssignments().Where(ass => ass.UserID == id).ToList());
            var emptyRow = new Assignments(); // Dummyline
            assis.Add(emptyRow);



            classes.BaseGantt.FillGrid(AssignmentGantt, Projectobject, assis, RefreshScreen, false);
        }
        private void ShowTaskAssignments(int Euid, bool RefreshScreen)
        {
           var assis = new System.Collections.Generic.List<ObroBex.ProjectEngine.Assignments>();
            assis.AddRange(Projectobject.GetAllAssignments().Where(ass => ass.TaskEUID == Euid).ToList());
            var emptyRow = new Assignments(); // Dummyline
            assis.Add(emptyRow);




            // If no task matches, the combo keeps its previous selection.
            var task = Projectobject.GetAllTasks().FirstOrDefault(tsk => tsk.EUID == Euid);
            if (task != null) dbTasktype.SelectedItem = task.TaskType;


            classes.BaseGantt.FillGrid(AssignmentGantt, Projectobject, assis, RefreshScreen, true);

        }


        /// <summary>
        /// Collapses the top panel because the task type applies only to the task view.
        /// </summary>
        private void projectobject_UserSelected(int id)
        {
            SelectedUserEuid = id;
            splitContainer1.Panel1Collapsed = true;
            ShowUserAssignments(id, true);
        }

        internal void projectobject_TaskSelected(object Sender, int Euid)
        {
            splitContainer1.Panel1Collapsed = false;

            SelectedTaskEuid = Euid;
            ShowTaskAssignments(Euid, true);
        }

        private void AssignmentGantt_OnTimeItemAreaPaintBackground(OffscreenDraw aOffscreenDraw, OffscreenDrawArgs e)
        {
            classes.BaseGantt.OnTimeItemAreaPaintBackground(Projectobject, AssignmentGantt, aOffscreenDraw, e);
        }

        private void AssignmentGantt_OnGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Keys key = e.KeyCode;
            switch (key)
            {
                case System.Windows.Forms.Keys.Delete:
                    // Only a row with an assignment EUID is deleted. The blank row has none and is
                    // ignored.
                    var euid = SelectedNode.GetCell(0).Content.Value;
                    if (euid != null)
                    {
                        var id = (int)SelectedNode.GetCell(11).Content.Value;
                        var item = Projectobject.GetAllAssignments().Single(assi => assi.EUID == (int)euid && assi.TaskEUID == id);
                        Projectobject.UpdateAllocations();
                        Projectobject.DeleteAssignment(id, Convert.ToInt32(euid));
                        UpdateMainProjectGantt(id);
                    }

                    break;
            }
        }

        /// <summary>
        /// Tracks the focused row for keyboard navigation. OnGridClick does the same for mouse
        /// clicks.
        /// </summary>
        private void AssignmentGantt_OnGridCellSelectChanged(Cell cell, CellSelectChangedEventArgs cellSelectChanged)
        {
            if (AssignmentGantt.Grid.GridStructure.FocusedCell == null) return;
            SelectedNode = AssignmentGantt.Grid.GridStructure.FocusedCell.GridNode;
        }

        private void AssignmentGantt_OnGridClick(object sender, EventArgs e)
        {
            if (AssignmentGantt.Grid.GridStructure.FocusedCell == null) return;
            SelectedNode = AssignmentGantt.Grid.GridStructure.FocusedCell.GridNode;
        }

        /// <summary>
        /// Applies the chosen type to the selected task and does nothing when no type is selected.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dbTasktype.SelectedItem == null) return;
            var tasktype = (TaskType)dbTasktype.SelectedItem;
            Projectobject.ChangeTaskType(tasktype, SelectedTaskEuid);
            UpdateMainProjectGantt(SelectedTaskEuid);
        }

        /// <summary>
        /// The new start is Start plus Diff. For example, a bar starting on the 10th dragged by -2
        /// days gives the 8th. The value is written to the project as the Start column, and the row
        /// is redrawn from the project, not by the Gantt.
        /// </summary>
        private void AssignmentGantt_OnTimeItem_StartValueResize(Gantt aGantt, TimeItemEventArgs e)
        {


            var node = e.TimeItem.GanttRow.GridNode;
            var euid = node.GetCell(0).Content.Value;
            var id = (int)node.GetCell(11).Content.Value;

            ReadyForUndo();
            classes.BaseGantt.DataChanged(Projectobject, e.TimeItem.Start.Add(e.Diff), id, (int)Project.TaskColumns.Start, Convert.ToInt32(euid));
            var item = Projectobject.GetAllAssignments().Single(assi => assi.EUID == (int)euid && assi.TaskEUID == id);
            Projectobject.UpdateAllocations();
            UpdateMainProjectGantt(id);

            // Stops the Gantt from resizing the bar itself, since the project data is now the
            // source of the new dates.
            e.Allow = false;
        }

        /// <summary>
        /// Same flow as the start resize, but uses Stop plus Diff written as the Finish column.
        /// </summary>
        private void AssignmentGantt_OnTimeItem_StopValueResize(Gantt aGantt, TimeItemEventArgs e)
        {
            var node = e.TimeItem.GanttRow.GridNode;
            var euid = node.GetCell(0).Content.Value;
            var id = (int)node.GetCell(11).Content.Value;

            ReadyForUndo();
            classes.BaseGantt.DataChanged(Projectobject, e.TimeItem.Stop.Add(e.Diff), id, (int)Project.TaskColumns.Finish, Convert.ToInt32(euid));
            var item = Projectobject.GetAllAssignments().Single(assi => assi.EUID == (int)euid && assi.TaskEUID == id);
            Projectobject.UpdateAllocations();
            UpdateMainProjectGantt(id);

            e.Allow = false;
        }

        /// <summary>
        /// Moving a bar, its after-move step and changing its row are all refused, so dates change
        /// only by dragging an edge or editing a cell.
        /// </summary>
        private void AssignmentGantt_OnTimeItem_Move(Gantt aGantt, TimeItemEventArgs e)
        {
            e.Allow = false;
        }

        private void AssignmentGantt_OnTimeItem_AfterMove(Gantt aGantt, TimeItemEventArgs e)
        {
            e.Allow = false;

        }

        private void AssignmentGantt_OnTimeItem_ChangeRow(Gantt aGantt, TimeItemEventArgs e)
        {
            e.Allow = false;
        }

        /// <summary>
        /// Disposes the designer container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a horizontal split whose fixed top panel (minimum 35) holds the Type
        /// label, combo and OK button, with the Gantt filling the bottom. Collision detection is
        /// turned off and vertical day stripes and lines are shown. The resize, move, key, click
        /// and paint handlers above are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PlexityHide.GTP.CellLayout cellLayout1 = new PlexityHide.GTP.CellLayout();
            PlexityHide.GTP.LineOption lineOption1 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption2 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption3 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption4 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.CellLayout cellLayout2 = new PlexityHide.GTP.CellLayout();
            PlexityHide.GTP.LineOption lineOption5 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption6 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption7 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption8 = new PlexityHide.GTP.LineOption();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnOK = new System.Windows.Forms.Button();
            this.dbTasktype = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.AssignmentGantt = new PlexityHide.GTP.Gantt(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnOK);
            this.splitContainer1.Panel1.Controls.Add(this.dbTasktype);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1MinSize = 35;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.AssignmentGantt);
            this.splitContainer1.Panel2MinSize = 40;
            this.splitContainer1.Size = new System.Drawing.Size(864, 559);
            this.splitContainer1.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(419, 17);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 19);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dbTasktype
            // 
            this.dbTasktype.FormattingEnabled = true;
            this.dbTasktype.Location = new System.Drawing.Point(292, 17);
            this.dbTasktype.Name = "dbTasktype";
            this.dbTasktype.Size = new System.Drawing.Size(121, 21);
            this.dbTasktype.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(255, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Type";
            // 
            // AssignmentGantt
            // 
            this.AssignmentGantt.AllowAreaSelect = false;
            this.AssignmentGantt.AllowAreaSelectPartlyInside = false;
            this.AssignmentGantt.AutoScrollGridEnable = true;
            this.AssignmentGantt.AutoScrollTimeEnable = true;
            this.AssignmentGantt.BackColor = System.Drawing.SystemColors.Window;
            this.AssignmentGantt.CollisionDetectionSyncron = true;
            this.AssignmentGantt.ContextMenuStripTimeItemArea = null;
            this.AssignmentGantt.DateScalerHeight = 46;
            this.AssignmentGantt.DateScalerProperties.ContextMenuStrip = null;
            this.AssignmentGantt.DateScalerProperties.FiscalYearStartMonth = 1;
            this.AssignmentGantt.DateScalerProperties.FishEyeColor = System.Drawing.Color.LightBlue;
            this.AssignmentGantt.DateScalerProperties.FishEyeenabled = true;
            this.AssignmentGantt.DateScalerProperties.FishEyeMagnification = default(PlexityHide.GTP.FishEyeMagnification);
            this.AssignmentGantt.DateScalerProperties.LowerBound = new System.DateTime(1000, 1, 1, 0, 0, 0, 0);
            this.AssignmentGantt.DateScalerProperties.MarkerTextColor = System.Drawing.Color.Black;
            this.AssignmentGantt.DateScalerProperties.ResizeType = default(PlexityHide.GTP.ResizingType);
            this.AssignmentGantt.DateScalerProperties.ScaleMarkerColor = System.Drawing.Color.DarkBlue;
            this.AssignmentGantt.DateScalerProperties.ShowWeekNumbers = false;
            this.AssignmentGantt.DateScalerProperties.SpanTextColor = System.Drawing.Color.SlateGray;
            this.AssignmentGantt.DateScalerProperties.StartOfWeek = System.DayOfWeek.Monday;
            this.AssignmentGantt.DateScalerProperties.StartTime = new System.DateTime(2007, 2, 5, 4, 40, 33, 773);
            this.AssignmentGantt.DateScalerProperties.StopTime = new System.DateTime(2007, 2, 25, 7, 13, 44, 862);
            this.AssignmentGantt.DateScalerProperties.UpperBound = new System.DateTime(8000, 1, 1, 0, 0, 0, 0);
            this.AssignmentGantt.DateScalerProperties.UseDayNumbersNotWeeks = true;
            this.AssignmentGantt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AssignmentGantt.DrawPyjamas = false;
            this.AssignmentGantt.FocusedTimeItem = null;
            this.AssignmentGantt.GridProperties.AutoCreateColumnsFromDataset = false;
            this.AssignmentGantt.GridProperties.BackColor = System.Drawing.SystemColors.Window;
            this.AssignmentGantt.GridProperties.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.AssignmentGantt.GridProperties.BottomColor = System.Drawing.Color.White;
            cellLayout1.BackgroundColor = System.Drawing.Color.White;
            cellLayout1.BackgroundUse = false;
            cellLayout1.DateTimeFormat = null;
            cellLayout1.DeSelectedColor = System.Drawing.SystemColors.Highlight;
            cellLayout1.EndEllipsis = false;
            cellLayout1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellLayout1.FontColor = System.Drawing.SystemColors.ControlText;
            cellLayout1.FontColorSelected = System.Drawing.SystemColors.HighlightText;
            cellLayout1.HeaderBackgroundColor = System.Drawing.SystemColors.ControlDark;
            cellLayout1.HeaderBackgroundGradiantColor = System.Drawing.SystemColors.ControlLight;
            cellLayout1.HorzAlign = System.Drawing.StringAlignment.Near;
            cellLayout1.ImageIndex_Select = -1;
            cellLayout1.ImageIndex_UnSelect = -1;
            lineOption1.Color = System.Drawing.Color.LightGray;
            lineOption1.Use = true;
            lineOption1.Width = 1;
            cellLayout1.LineBottom = lineOption1;
            lineOption2.Color = System.Drawing.Color.LightGray;
            lineOption2.Use = false;
            lineOption2.Width = 1;
            cellLayout1.LineLeft = lineOption2;
            lineOption3.Color = System.Drawing.Color.LightGray;
            lineOption3.Use = true;
            lineOption3.Width = 1;
            cellLayout1.LineRight = lineOption3;
            lineOption4.Color = System.Drawing.Color.LightGray;
            lineOption4.Use = false;
            lineOption4.Width = 1;
            cellLayout1.LineTop = lineOption4;
            cellLayout1.MinHeight = 19;
            cellLayout1.Name = "normal";
            cellLayout1.Padding = new System.Drawing.Rectangle(0, 0, 0, 0);
            cellLayout1.SelectedColor = System.Drawing.SystemColors.Highlight;
            cellLayout1.Spacing = new System.Drawing.Rectangle(0, 0, 0, 0);
            cellLayout1.VertAlign = System.Drawing.StringAlignment.Near;
            cellLayout2.BackgroundColor = System.Drawing.Color.White;
            cellLayout2.BackgroundUse = false;
            cellLayout2.DateTimeFormat = null;
            cellLayout2.DeSelectedColor = System.Drawing.SystemColors.Highlight;
            cellLayout2.EndEllipsis = false;
            cellLayout2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellLayout2.FontColor = System.Drawing.SystemColors.ControlText;
            cellLayout2.FontColorSelected = System.Drawing.SystemColors.HighlightText;
            cellLayout2.HeaderBackgroundColor = System.Drawing.SystemColors.ControlDark;
            cellLayout2.HeaderBackgroundGradiantColor = System.Drawing.SystemColors.ControlLight;
            cellLayout2.HorzAlign = System.Drawing.StringAlignment.Near;
            cellLayout2.ImageIndex_Select = -1;
            cellLayout2.ImageIndex_UnSelect = -1;
            lineOption5.Color = System.Drawing.Color.LightGray;
            lineOption5.Use = true;
            lineOption5.Width = 1;
            cellLayout2.LineBottom = lineOption5;
            lineOption6.Color = System.Drawing.Color.LightGray;
            lineOption6.Use = false;
            lineOption6.Width = 1;
            cellLayout2.LineLeft = lineOption6;
            lineOption7.Color = System.Drawing.Color.LightGray;
            lineOption7.Use = true;
            lineOption7.Width = 1;
            cellLayout2.LineRight = lineOption7;
            lineOption8.Color = System.Drawing.Color.LightGray;
            lineOption8.Use = false;
            lineOption8.Width = 1;
            cellLayout2.LineTop = lineOption8;
            cellLayout2.MinHeight = 19;
            cellLayout2.Name = "Summary";
            cellLayout2.Padding = new System.Drawing.Rectangle(0, 0, 0, 0);
            cellLayout2.SelectedColor = System.Drawing.SystemColors.Highlight;
            cellLayout2.Spacing = new System.Drawing.Rectangle(0, 0, 0, 0);
            cellLayout2.VertAlign = System.Drawing.StringAlignment.Near;
            this.AssignmentGantt.GridProperties.CellLayouts.Add(cellLayout1);
            this.AssignmentGantt.GridProperties.CellLayouts.Add(cellLayout2);
            this.AssignmentGantt.GridProperties.ContextMenuStrip = null;
            this.AssignmentGantt.GridProperties.DrawPyjamas = false;
            this.AssignmentGantt.GridProperties.HasHeader = true;
            this.AssignmentGantt.GridProperties.ImageList = null;
            this.AssignmentGantt.GridProperties.PyjamasColor = System.Drawing.SystemColors.ControlLight;
            this.AssignmentGantt.GridProperties.PyjamasGradientColor = System.Drawing.SystemColors.ControlLightLight;
            this.AssignmentGantt.GridProperties.RootNodes_DataMember = null;
            this.AssignmentGantt.GridProperties.RootNodes_DataSource = null;
            this.AssignmentGantt.GridWidth = 500;
            this.AssignmentGantt.ImageList = null;
            this.AssignmentGantt.Location = new System.Drawing.Point(0, 0);
            this.AssignmentGantt.Name = "AssignmentGantt";
            this.AssignmentGantt.PyjamasColor = System.Drawing.SystemColors.ControlLightLight;
            this.AssignmentGantt.PyjamasGradientColor = System.Drawing.SystemColors.ControlLight;
            this.AssignmentGantt.ResizeAreaSize = 3;
            this.AssignmentGantt.ScheduleMode = false;
            this.AssignmentGantt.Size = new System.Drawing.Size(864, 505);
            this.AssignmentGantt.TabIndex = 2;
            this.AssignmentGantt.Text = "AssignmentGantt";
            this.AssignmentGantt.TimeMoveMarkerDate = true;
            this.AssignmentGantt.TimeMoveMarkerRow = true;
            this.AssignmentGantt.TodayLine = true;
            this.AssignmentGantt.TodayLineColor = System.Drawing.Color.Red;
            this.AssignmentGantt.TurnOffAllCollisionDetect = true;
            this.AssignmentGantt.VerticalDayStripes = true;
            this.AssignmentGantt.VerticalDayStripes_Days = new bool[] {
        true,
        false,
        false,
        false,
        false,
        false,
        true};
            this.AssignmentGantt.VerticalDayStripesColor = System.Drawing.Color.LightBlue;
            this.AssignmentGantt.VerticalDayStripesHighestResolution = (PlexityHide.GTP.NonLinearTime.TimeResolution)11;
            this.AssignmentGantt.VerticalDayStripesLowestResolution = (PlexityHide.GTP.NonLinearTime.TimeResolution)11;
            this.AssignmentGantt.VerticalLines = true;
            this.AssignmentGantt.VerticalLinesColor = System.Drawing.Color.DarkBlue;
            this.AssignmentGantt.OnTimeItemAreaPaintBackground += new PlexityHide.GTP.OffscreenDrawEvent(this.AssignmentGantt_OnTimeItemAreaPaintBackground);
            this.AssignmentGantt.OnTimeItem_AfterMove += new PlexityHide.GTP.TimeItemEvent(this.AssignmentGantt_OnTimeItem_AfterMove);
            this.AssignmentGantt.OnGridClick += new System.EventHandler(this.AssignmentGantt_OnGridClick);
            this.AssignmentGantt.OnTimeItem_ChangeRow += new PlexityHide.GTP.TimeItemEvent(this.AssignmentGantt_OnTimeItem_ChangeRow);
            this.AssignmentGantt.OnGridKeyDown += new System.Windows.Forms.KeyEventHandler(this.AssignmentGantt_OnGridKeyDown);
            this.AssignmentGantt.OnTimeItem_StartValueResize += new PlexityHide.GTP.TimeItemEvent(this.AssignmentGantt_OnTimeItem_StartValueResize);
            this.AssignmentGantt.OnTimeItem_StopValueResize += new PlexityHide.GTP.TimeItemEvent(this.AssignmentGantt_OnTimeItem_StopValueResize);
            this.AssignmentGantt.OnGridCellSelectChanged += new PlexityHide.GTP.CellSelectChangedHandler(this.AssignmentGantt_OnGridCellSelectChanged);
            this.AssignmentGantt.OnTimeItem_Move += new PlexityHide.GTP.TimeItemEvent(this.AssignmentGantt_OnTimeItem_Move);
            // 
            // UCAssignmentList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UCAssignmentList";
            this.Size = new System.Drawing.Size(864, 559);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
