/*
 * Shows one outline level of the project's summary tasks as rows in a Gantt chart, with the combo
 * box choosing levels 0 to 10. Level 0 is a single generated row that stands for the whole
 * project. Dragging a bar never moves it inside the chart: the new start or finish, optionally
 * snapped by the AutoAdjust setting to the working start or end of a day or to Monday or Friday,
 * is written back to the project instead. Right-clicking a bar stores that task's EUID in the Tag
 * of each context-menu item, and the click handlers act on that task. The project's UpdateScreen
 * event and most menu actions restart a 300 ms timer whose tick rebuilds every row at the current
 * level while keeping the scroll position and zoom range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PlexityHide.GTP;
using ObroBex.ProjectEngine;
using ObroBex.Winforms;

namespace ObroBex.Usercontrols
{
    public partial class UCMasterPlanView : BaseControl
    {
        /// <summary>
        /// Set only at the end of the Load handler. Handlers that rebuild rows or write data return
        /// early until then, so events raised while the control is being set up change nothing.
        /// </summary>
        private bool loaded = false;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread. Starting it while it is already
        /// running does not postpone the tick, so several update requests within 300 ms lead to a
        /// single rebuild.
        /// </summary>
        Timer update = new Timer();
        /// <summary>
        /// Outline level of the last rebuild. The starting value of -1 matches no level, so the
        /// first rebuild never tries to restore a scroll position.
        /// </summary>
        int Lastoutline = -1;
        /// <summary>
        /// Last visible date range, taken from scale changes or from UpdateGantt. MinValue means no
        /// range has been recorded yet, and TaskSelected then zooms to the whole project.
        /// </summary>
        private DateTime TimeStart = DateTime.MinValue;
        private DateTime TimeFinish = DateTime.MinValue;
        private GridNode TopNode = null;
        /// <summary>
        /// Hooks the grid and date-scaler events in code, on top of the events the designer wires,
        /// and prepares the update timer in a stopped state.
        /// </summary>
        public UCMasterPlanView()
        {
            InitializeComponent();
            this.Load += new System.EventHandler(this.UCMasterPlanView_Load);
            this.Resize += new EventHandler(UCMasterPlanView_Resize);
            MasterPlanGantt.Grid.BackColor = Color.White;
            MasterPlanGantt.Grid.OnBeforeEditCell +=
                new EditCellHandler(Grid_OnBeforeEditCell);
            MasterPlanGantt.Grid.OnAfterEditCell +=
                new AfterEditCellHandler(Grid_OnAfterEditCell);
            MasterPlanGantt.Grid.OnCustomCellDraw +=
                new CustomCellEventHandler(Grid_OnCustomCellDraw);
            MasterPlanGantt.Grid.OnRowResizeDone += new RowResizeDoneEventHandler(Grid_OnRowResizeDone);
            MasterPlanGantt.DateScaler.OnScaleChangeEvent +=
                new EventHandler(DateScaler_OnScaleChangeEvent);
            //update delay
            update.Interval = 300;
            // The timer stays stopped until an update is requested, so nothing is rebuilt before
            // Load has run.
            update.Stop();
            update.Tick += new EventHandler(update_Tick);
            //the control refresher stuff
            CurrentView = MasterPlanGantt;
        }

        /// <summary>
        /// Stopping first makes each request a one-shot rebuild rather than a repeating one.
        /// </summary>
        void update_Tick(object sender, EventArgs e)
        {
            update.Stop();
            // The combo items are the strings "0" to "10". With no item selected, SelectedItem is
            // null and Convert.ToInt16 returns 0, so the project-level row is built.
            TaskSelected(Convert.ToInt16(this.cmbLevel.SelectedItem));
        }

        void DateScaler_OnScaleChangeEvent(object sender, EventArgs e)
        {
            // Skips scale events raised while the designer and Load are setting up the chart, so
            // they do not overwrite the stored range.
            if (!loaded) return;
            DateScaler scale = (DateScaler)sender;
            TimeStart = scale.StartTime;
            TimeFinish = scale.StopTime;
            // Passes the new visible range and the current grid width to UpdateGanttvisual, and
            // stores the range so that later rebuilds zoom back to it.
            UpdateGanttvisual(this, scale.StartTime, scale.StopTime, this.MasterPlanGantt.GridWidth);
        }




        void Grid_OnRowResizeDone(Grid aGrid, RowResizeDoneArgs e)
        {
            // The height of the row the user resized is saved in the project settings and then
            // applied to every row.
            Projectobject.Settings.MasterPlanGridHeight = e.GridNode.Rect().Height;
            UpdateRowHeight(e.GridNode.Rect().Height);
        }

        private void UpdateRowHeight(int height)
        {
            // Only root nodes get the height. This view fills nothing but root rows, so every
            // displayed bar ends up the same height.
            for (int loop = 0; loop < this.MasterPlanGantt.Grid.GridStructure.RootNodes.Count; loop++)
            {
                MasterPlanGantt.Grid.GridStructure.RootNodes[loop].UserRowHeight = height;
            }
        }



        private void UCMasterPlanView_Load(object sender, EventArgs e)
        {
            Projectobject.UpdateScreen += Projectobject_UpdateScreen;
            OptainLicense(MasterPlanGantt);
            // Setting the index raises SelectedIndexChanged while loaded is still false, so this
            // line builds no rows; the first rows appear when the timer first fires.
            this.cmbLevel.SelectedIndex = 0;
            UpdateTimelineCalendar();
            UpdateMenuStrip();
            // From here on, scale changes, drags and combo changes take effect.
            loaded = true;
        }

        void Projectobject_UpdateScreen()
        {
            // Restarts the delay timer instead of rebuilding at once, so bursts of project changes
            // cause only one rebuild.
            update.Start();
        }

        internal void TaskSelected(int outline)
        {
            // Remembers which row was scrolled to the top, because clearing the root nodes below
            // loses the scroll position.
            GridNode topnode = MasterPlanGantt.Grid.GridStructure.TopNode;
            int topindex = 0;
            if (topnode != null)
                topindex = topnode.Index;
            MasterPlanGantt.Grid.GridStructure.RootNodes.Clear();
            // Keeps only summary tasks at the chosen outline level with a positive EUID. Leaf
            // tasks are never shown here.
            List<Task> taskList = Projectobject.GetAllTasks().Where(tsk => tsk.Outline == outline && tsk.EUID >0 && tsk.IsSummary ).ToList<Task>() ;
            // At level 0 the filtered list is thrown away and replaced by one unsaved Task built
            // from the project's own name, dates and work percent. Its children are the project's
            // top-level tasks with a positive EUID.
            if (outline == 0)
            {
                taskList.Clear();
                Task topmaster = new Task();
                topmaster.Name = Projectobject.Name;
                topmaster.Start = Projectobject.Start;
                topmaster.Finish = Projectobject.Finish;
                topmaster.WorkPercent = Projectobject.WorkPercent;
                topmaster.Children.AddRange(Projectobject.Children.Where(tsk => tsk.EUID >0).ToArray<Task>());
                taskList.Add(topmaster);
                
            }
            foreach (Task node in taskList)
            {
                 
                ObroBex.classes.BaseGantt.FillMaster(MasterPlanGantt, node);

            }
            
            // The scroll position is restored only when the same level is shown again and the old
            // index still exists. For example, top index 5 with 12 new rows is restored, but with
            // 4 rows it is not. Index 0 needs no restoring.
            if (topindex > 0 && Lastoutline == outline
                && topindex < MasterPlanGantt.Grid.GridStructure.RootNodes.Count)
            {
                topnode = MasterPlanGantt.Grid.GridStructure.RootNodes[topindex];
                MasterPlanGantt.Grid.GridStructure.TopNode = topnode;
            }
            Lastoutline = outline;
            // Keeps the user's zoom across rebuilds. If no range has been recorded yet, the chart
            // zooms to the project with a margin.
            if (TimeStart != DateTime.MinValue)
                MasterPlanGantt.DateScaler.Zoom(TimeStart, TimeFinish);
            else
                ZoomToScreen();
        }



        /// <summary>
        /// This is a zooming ... test
        /// </summary>
        public void Zoomin()
        {
            MasterPlanGantt.DateScaler.Zoom(1);
        }
        public void ZoomOut()
        {
            MasterPlanGantt.DateScaler.Zoom(-1);
        }
        public void ZoomToScreen()
        {
            // Adds three days on each side of the project, so a project running from the 10th to
            // the 20th is shown from the 7th to the 23rd.
            MasterPlanGantt.DateScaler.Zoom(Projectobject.Start.AddDays(-3), Projectobject.Finish.AddDays(3));
        }



        // Custom Draw
        private void Grid_OnCustomCellDraw(Grid aGrid, CustomCellEventArgs e)
        {
            object thevalue = e.Cell.Content.Value;
            if (thevalue != null)
            {
                // Any cell with a non-null value gets the notes icon drawn at the fixed point (22,
                // 22). The GDI bitmap handle created by GetHbitmap is passed to DeleteHbitmap once
                // the managed image has been drawn and disposed.
                IntPtr hbitmap = global::ObroBex.Properties.Resources.notes_icon.GetHbitmap();
                Image img = global::System.Drawing.Image.FromHbitmap(hbitmap);
                e.G.DrawImage(img, 22, 22);
                img.Dispose();
                DeleteHbitmap(hbitmap);
            }
        }

        private void Grid_OnAfterEditCell(Grid grid, AfterEditEventArgs afterEdit)
        {

        }

        // Custom Edit text
        private void Grid_OnBeforeEditCell(Grid grid, BeforeEditEventArgs beforeEdit)
        {
            // Editing is refused for every cell. Dates change only by dragging bars, and names and
            // other values change only through the context menu.
            beforeEdit.editAllowed = false;
        }

        private void UCMasterPlanView_Resize(object sender, EventArgs e)
        {
        }

        internal void UpdateTimelineCalendar()
        {
            ObroBex.classes.BaseGantt.ChangeGanttTimelineSettings(Projectobject, MasterPlanGantt);
        }

        private void AssignmentGantt_OnTimeItemAreaPaintBackground(OffscreenDraw aOffscreenDraw, OffscreenDrawArgs e)
        {
            ObroBex.classes.BaseGantt.OnTimeItemAreaPaintBackground(Projectobject, MasterPlanGantt, aOffscreenDraw, e);
        }

        /// <summary>
        /// Updates the size and displayed dates
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="Stop"></param>
        internal void UpdateGantt(DateTime Start, DateTime Stop, int width)
        {
            // Sets the visible range directly and also stores it, so the next rebuild in
            // TaskSelected zooms to the same dates.
            MasterPlanGantt.DateScaler.StartTime = Start;
            MasterPlanGantt.DateScaler.StopTime = Stop;
            TimeStart = Start;
            TimeFinish = Stop;
            MasterPlanGantt.GridWidth = width;
        }






        #region MoveEvents

        /// <summary>
        /// Will change the first date in tje case of a master task.
        /// will:
        /// a) allow the  ammount of days to be moved as long as he does not change
        /// the finish date
        /// b) also add an autoadjust funciton that will find the next monday
        /// </summary>
        /// <param name="aGantt"></param>
        /// <param name="e"></param>
        private void MasterPlanGantt_OnTimeItem_StartValueResize(Gantt aGantt, TimeItemEventArgs e)
        {
            // Refused before any early return, so the chart never resizes the bar itself. The
            // change reaches the display only by writing to the project and rebuilding the rows.
            e.Allow = false;
            if (!loaded) return;
            if (e.TimeItem.UserReference == null) return;
            // The new start is the bar's current start plus the drag offset, so a bar starting at
            // 08:00 dragged by 26 hours gives 10:00 on the next day.
            DateTime NewPoint = e.TimeItem.Start.AddHours(e.Diff.TotalHours);
            //now we need to find the object ant update it
            //first the EUID
            int EUID = (int)e.TimeItem.UserReference;
            ChangeStart(EUID, NewPoint);
        }

        /// <summary>
        /// Will change the last date in tje case of a master task,
        /// with autoadjust functions..
        /// </summary>
        /// <param name="aGantt"></param>
        /// <param name="e"></param>
        private void MasterPlanGantt_OnTimeItem_StopValueResize(Gantt aGantt, TimeItemEventArgs e)
        {
            e.Allow = false;
            if (e.TimeItem.UserReference == null) return;
            if (!loaded) return;
            DateTime NewPoint = e.TimeItem.Stop.AddHours(e.Diff.TotalHours);

            // AutoAdjust 0 keeps the exact dragged time. Values 1 and 2 snap the finish to the
            // project's WorkFinish hour on the same day, or on the Friday of the same week.
            switch (Projectobject.Settings.AutoAdjust)
            {
                //option 1 = end of day
                case 1:
                    // WorkFinish is in hours. For example, 17.5 becomes a TimeSpan of 17:30, so a
                    // drop at 14:10 on some day turns into 17:30 on that same day.
                    TimeSpan tsfinish = TimeSpan.FromHours((double)Projectobject.WorkFinish);
                    NewPoint = new DateTime(NewPoint.Year,
                        NewPoint.Month,
                        NewPoint.Day,
                        tsfinish.Hours, tsfinish.Minutes, 0);
                    break;
                //option 2 = end of week
                case 2:
                    //ok now we need to check what day of the weeks it is and use the option end = 0 
                    int AddDayDiff = (int)DayOfWeek.Friday - (int)NewPoint.DayOfWeek;
                    // Friday is 5 in DayOfWeek, so a drop on Wednesday (3) moves 2 days forward
                    // and a drop on Saturday (6) moves 1 day back. A drop on Sunday (0) moves 5
                    // days forward to the following Friday.
                    NewPoint = NewPoint.AddDays(AddDayDiff);
                    tsfinish = TimeSpan.FromHours((double)Projectobject.WorkFinish);
                    NewPoint = new DateTime(NewPoint.Year,
                        NewPoint.Month,
                        NewPoint.Day,
                        tsfinish.Hours, tsfinish.Minutes, 0);
                    break;
            }

            //now we need to find the object ant update it
            //first the EUID
            int EUID = (int)e.TimeItem.UserReference;
            // Single throws if no task, or more than one task, has this EUID. The bar's
            // UserReference is expected to hold the EUID as a boxed int.
            Task thetask = Projectobject.GetAllTasks().Single(tsk => tsk.EUID == EUID);

            // A summary task's finish is not written from here. The user is instead offered to
            // switch the combo to the task's own outline level.
            if (thetask.IsSummary)
            {
                if (MessageBox.Show("You cannot only move and not change the finish date for the " +
                "summary task: (" + thetask.Name + ") ,\r\n" +
                " You must go to level (" + thetask.Outline.ToString() + ") in order to change the tasks data!" +
                "\r\nDo you want to change the level ?", "Cant change Summary Data", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Looks for the combo item whose text equals the outline number. If the level
                    // is above 10, no item matches and only the timer rebuild below runs.
                    for (int loop = 0; loop < cmbLevel.Items.Count; loop++)
                    {
                        object item = cmbLevel.Items[loop];
                        if (item.ToString().Equals(thetask.Outline.ToString()))
                        {
                            cmbLevel.SelectedIndex = loop;
                            break;
                        }
                    }
                    // Setting SelectedIndex has already rebuilt the rows through
                    // SelectedIndexChanged; the timer adds one more rebuild after the delay.
                    update.Start();
                }
            }

            else
            {
                // ReadyForUndo is called before each data change made from this view, ahead of
                // DataChanged writing the new finish into the task's Finish column.
                ReadyForUndo();
                ObroBex.classes.BaseGantt.DataChanged(Projectobject, NewPoint, EUID, (int)Project.TaskColumns.Finish);
            }
        }

        /// <summary>
        /// Will adjust the first date
        /// </summary>
        /// <param name="aGantt"></param>
        /// <param name="e"></param>
        private void MasterPlanGantt_OnTimeItem_Move(Gantt aGantt, TimeItemEventArgs e)
        {
            // The control does not move the bar. Only the start is sent on, through ChangeStart,
            // so a move changes the start date alone.
            e.Allow = false;
            if (e.TimeItem.UserReference == null) return;
            //I need to go backwards since the end value is passed on
            if (e.Diff.TotalHours == -16.00000000002778) return;
            DateTime NewPoint = e.TimeItem.Start.AddHours(e.Diff.TotalHours);
            //now we need to find the object ant update it
            //first the EUID
            int EUID = (int)e.TimeItem.UserReference;
            ChangeStart(EUID, NewPoint);


        }
        /// <summary>
        /// This method only change the start date and not the end date
        /// </summary>
        /// <param name="EUID"></param>
        /// <param name="start"></param>
        private void ChangeStart(int EUID, DateTime start)
        {
            if (!loaded) return;
            DateTime NewPoint = start;
            // Mirrors the finish snapping in the stop-resize handler: 1 snaps to the project's
            // WorkStart hour on the same day, and 2 snaps to the Monday of the same week.
            switch (Projectobject.Settings.AutoAdjust)
            {
                //if you want it to move to the start and endpoints
                case 1:
                    //option 1 = start of day
                    TimeSpan tsStart = TimeSpan.FromHours((double)Projectobject.WorkStart);
                    // With WorkStart at 8.25, a start dropped at 13:40 becomes 08:15 on the same
                    // day.
                    NewPoint = new DateTime(NewPoint.Year,
                        NewPoint.Month,
                        NewPoint.Day,
                        tsStart.Hours, tsStart.Minutes, 0);
                    break;
                case 2:
                    //ok now we need to check what day of the weeks it is and use the option end = 0 
                    //option 2 = start of week
                    int AddDayDiffback = (int)NewPoint.DayOfWeek - (int)DayOfWeek.Monday;
                    // Monday is 1, so a start on Wednesday (3) moves back 2 days. A start on
                    // Sunday (0) gives -1, which moves it forward one day to the next Monday.
                    NewPoint = NewPoint.AddDays((AddDayDiffback * -1));
                     tsStart = TimeSpan.FromHours((double)Projectobject.WorkStart);
                    NewPoint = new DateTime(NewPoint.Year,
                        NewPoint.Month,
                        NewPoint.Day,
                        tsStart.Hours, tsStart.Minutes, 0);
                    break;

            }
            // Unlike the finish handler, there is no summary-task check here, so a start change is
            // written for any bar.
            ReadyForUndo();
            ObroBex.classes.BaseGantt.DataChanged(Projectobject, NewPoint, EUID, (int)Project.TaskColumns.Start);
        }
        #endregion MoveEvents

        #region Menu Strip Commands
        //AutoAdjust=0: hours
        //AutoAdjust=1: end-of-day
        //AutoAdjust=2: end-of-week
        private void normalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Day item maps to 1, the Week item to 2, and the Hours item to 0.
            Projectobject.Settings.AutoAdjust = 1;
            UpdateMenuStrip();
        }

        private void endOfDayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Projectobject.Settings.AutoAdjust = 2;
            UpdateMenuStrip();
        }

        private void UpdateMenuStrip()
        {
            // Called after every AutoAdjust change and before each context menu, so the three Auto
            // Adjust items are matched to the stored setting rather than left to their own
            // CheckOnClick state.
            Projectobject.Settings.UpdateMenuStrip(this.hoursToolStripMenuItem, this.normalToolStripMenuItem,
                this.endOfDayToolStripMenuItem);
        }
        #endregion Menu Strip Commands

        private void MasterPlanGantt_OnTimeItemAreaMouseDown(object sender, MouseEventArgs e)
        {
            // Every task-specific item is hidden and its Tag cleared on each mouse down.
            // Right-clicking empty space therefore leaves only Auto Adjust visible, and the click
            // handlers see a null Tag.
            this.viToolStripMenuItem.Visible = false;
            this.newTaskToolStripMenuItem.Visible = false;
            this.viToolStripMenuItem.Tag = null;
            this.newTaskToolStripMenuItem.Tag = null;
            this.deleteTaskToolStripMenuItem.Tag = null;
            this.deleteTaskToolStripMenuItem.Visible = false;
            this.hideNameToolStripMenuItem.Tag = null;
            this.hideNameToolStripMenuItem.Visible = false;
            this.changeNameToolStripMenuItem.Tag = null;
            this.fontToolStripMenuItem.Tag = null;
            this.fontToolStripMenuItem.Visible = false;
            this.changeNameToolStripMenuItem.Visible = false;
            
            //needs to be set again since all the context menus can look different
            UpdateMenuStrip();
            // Only the right button fills the menu. Because this runs on mouse down, before the
            // context menu opens, the menu shows the state of the bar under the cursor.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                //for now only work on right mouse
                GanttRow ganttRow = MasterPlanGantt.GanttRowFromY(e.Y);
                if (ganttRow == null)
                    return;
                TimeItem timeItem = ganttRow.TimeItemFromXY(e.X, e.Y);
                // Bars without a UserReference, such as rows with no task behind them, leave the
                // menu in its cleared state.
                if (timeItem != null && timeItem.UserReference != null)
                {
                    // Every task item gets the same EUID. The font sub-items have no Tag of their
                    // own and read it from their parent Font item.
                    int euid = (int)(timeItem.UserReference);
                    //set the operatibility 
                    this.viToolStripMenuItem.Tag = euid;
                    this.newTaskToolStripMenuItem.Tag = euid;
                    this.deleteTaskToolStripMenuItem.Tag = euid;
                    Task thetask = Projectobject.GetAllTasks().Single(tsk => tsk.EUID == euid);
                    
                    this.viToolStripMenuItem.Visible = true;
                    this.newTaskToolStripMenuItem.Visible = true;
                    this.deleteTaskToolStripMenuItem.Visible = true;
                    this.hideNameToolStripMenuItem.Tag = euid;
                    this.fontToolStripMenuItem.Tag = euid;
                    this.fontToolStripMenuItem.Visible = true;
                    this.hideNameToolStripMenuItem.Visible = true;
                    this.changeNameToolStripMenuItem.Tag = euid;
                    this.changeNameToolStripMenuItem.Visible = true;

                    // The delete text names the task, and the alert and name toggles show the
                    // opposite of the task's current flag, so each label says what clicking it
                    // will do.
                    this.deleteTaskToolStripMenuItem.Text = "&Delete (" + thetask.Name + ")";
                    this.viToolStripMenuItem.Text = 
                        (!thetask.DelayDisabled ? "Hide Alert" : "Show Alert");
                    hideNameToolStripMenuItem.Text =
                                (!thetask.MasterItemNameDisabled ? "Hide Name" : "Show Name");
                }
            }
        }

        private void MasterPlanGantt_OnTimeItem_SelectionChanged(Gantt aGantt, TimeItemEventArgs e)
        {
            if (e.TimeItem.UserReference != null)
            {
                // Selecting a bar selects its parent task elsewhere in the project, expanding the
                // parent first. Top-level tasks with no parent select nothing.
                Task selectedtask = Projectobject.GetAllTasks().Single(tsk => tsk.EUID == (int)e.TimeItem.UserReference);
                //select the main node
                if (selectedtask.Parent != null)
                {
                    selectedtask.Parent.Expanded = true;
                    Projectobject.SelectTask(this, selectedtask.Parent.EUID );
                }
            }
        }

        private void cmbLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored before Load finishes, which stops the initial SelectedIndex assignment from
            // building rows.
            if(loaded)
             TaskSelected(Convert.ToInt16(cmbLevel.SelectedItem));
        }

        

        private void viToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (viToolStripMenuItem.Tag != null)
            {
                // The alert flag is flipped on the stored task, and the timer then rebuilds the
                // rows so the bars reflect it.
                Task thetask = Projectobject.GetAllTasks().Single(tsk => tsk.EUID == (int)viToolStripMenuItem.Tag);
                thetask.DelayDisabled = !thetask.DelayDisabled;
                update.Start();
            }
        }

        private void newTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (newTaskToolStripMenuItem.Tag != null)
            {
                // The EUID is read from the delete item's Tag. It holds the same value as the
                // new-task item, since both are set together on right-click.
                int euid = (int)deleteTaskToolStripMenuItem.Tag;
                Task task = Projectobject.GetAllTasks().Single(tsk => tsk.EUID == euid);
                NewMasterTask newm = new NewMasterTask();
                // The new task gets the clicked task's parent, or 0 when the clicked task is at
                // top level, so it becomes a sibling of that task.
                newm.ParentId = task.Parent != null ? task.Parent.EUID : 0;
                newm.OnlyName = false;
                if (newm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ReadyForUndo();
                    // The empty line is requested at position task.ID + 1, directly after the
                    // clicked task, so a task with ID 7 gets the new line at 8. The returned id is
                    // then passed through UndoTaskEmpty before the name is set.
                    int id = Projectobject.AddEmptyLine(task.ID + 1);
                    id = Projectobject.UndoTaskEmpty(id);
                    Projectobject.ChangeTaskName(newm.NewName, id);
                    
                }
            }
        }

        private void deleteTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (deleteTaskToolStripMenuItem.Tag != null)
            {
                int euid = (int)deleteTaskToolStripMenuItem.Tag;
                Task task = Projectobject.GetAllTasks().Single(tsk => tsk.EUID == euid);
                // Deletion needs a Yes. Answering No leaves both the project and the undo state
                // unchanged.
                if (MessageBox.Show("Are you sure you want to delete this task (" + task.Name + ")?",
                    "Delete task", MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The undo point is set before the delete, then tasks are recalculated and the
                    // rows rebuilt after the delay.
                    ReadyForUndo();
                     Projectobject.DeleteTask(task.ID);
                    Projectobject.RecalculateTasks();
                    update.Start();
                }
            }
        }

        private void hideNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (hideNameToolStripMenuItem.Tag != null)
            {
                int euid = (int)hideNameToolStripMenuItem.Tag;
                Task task = Projectobject.GetAllTasks().Single(tsk => tsk.EUID == euid);
                // Toggles whether the bar shows the task name. The label for the next right-click
                // is worked out from this flag.
                task.MasterItemNameDisabled = !task.MasterItemNameDisabled;
                update.Start();
            }
        }

        private void changeNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (changeNameToolStripMenuItem.Tag != null)
            {
                int euid = (int)changeNameToolStripMenuItem.Tag;
                NewMasterTask newm = new NewMasterTask();
                newm.OnlyName = true;
                // The dialog is told the clicked EUID through ParentId with OnlyName set. Rows are
                // rebuilt only when it returns OK.
                newm.ParentId = euid;
                if( newm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    update.Start();
            }
        }

        /// <summary>
        /// Toggle hours hour/day/week buttons default
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hoursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Projectobject.Settings.AutoAdjust = 0;
            UpdateMenuStrip();
        }

        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {

        }

        private void fontColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //change font color
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            // The Tag is not checked for null here. These items can be reached only through the
            // Font submenu, which is shown, with its Tag set, only after right-clicking a task
            // bar.
            int euid = (int)fontToolStripMenuItem.Tag;
            Task task = Projectobject.GetAllTasks().Single(tsk => tsk.EUID == euid);
            // Colours are stored as the ARGB integer in text form, so Color.Red is saved as
            // "-65536". The same colour dialog is shared with the back-colour item.
            task.ForeColor = colorDialog1.Color.ToArgb().ToString();
            Projectobject.RefreshALlScreen();
            update.Start();
        }

        private void bToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //change back color
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            int euid = (int)fontToolStripMenuItem.Tag;
            Task task = Projectobject.GetAllTasks().Single(tsk => tsk.EUID == euid);
            task.BackColor = colorDialog1.Color.ToArgb().ToString();
            Projectobject.RefreshALlScreen();
            update.Start();
        }

        private void changeFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fontDialog1.ShowDialog() != DialogResult.OK) return;
            
            int euid = (int)fontToolStripMenuItem.Tag;
            Task task = Projectobject.GetAllTasks().Single(tsk => tsk.EUID == euid);
            task.FontName = fontDialog1.Font.FontFamily.Name;
            task.FontSize = fontDialog1.Font.Size;
            // The style is stored as the enum text, for example "Bold, Italic" for a bold italic
            // font.
            task.FontStyleName = fontDialog1.Font.Style.ToString();
            Projectobject.RefreshALlScreen();
            update.Start();
        }

        /// <summary>
        /// Find code
        /// </summary>
        internal void Find()
        {
            // Opens a new modeless find window on each call. Search requests and the window's
            // closing come back through the two handlers below.
            frmFind search = new frmFind();
            search.FindMyText += new frmFind.FindText(search_FindMyText);
            search.CloseMyText += new frmFind.CloseFindText(search_CloseMyText);
            search.Show();
        }
        /// <summary>
        /// Closing the find window rebuilds the rows at the current level.
        /// </summary>
        void search_CloseMyText()
        {
            //i want to go back to the start
            TaskSelected(Convert.ToInt16(cmbLevel.SelectedItem));
        }
        void search_FindMyText(string text, frmFind.SearchType searchType)
        {
            // An empty search string does nothing. Any other text is searched across the grid's
            // root rows and columns.
            if (text.Length > 0)
            {
                classes.BaseGantt.FindText(MasterPlanGantt.Grid.Columns,
                    MasterPlanGantt.Grid.GridStructure.RootNodes, text, searchType, true);
            }
        }
    }
}
