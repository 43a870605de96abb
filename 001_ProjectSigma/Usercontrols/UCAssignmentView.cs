/*
 * Shows task assignments as a Gantt chart, grouped per resource and filtered by the resource
 * picked in a combo box. On load the combo is refilled with an "All Resources" entry (id 0) plus
 * the project's users, then the timeline and menu are set up and rows are built by UserSelected.
 * Project update notifications restart a 300 ms timer, and its tick rebuilds the rows once, so a
 * burst of updates costs one rebuild. Moving or resizing a bar sets Allow to false on the
 * control's change; the handlers instead snap the new date by the AutoAdjust setting and write it
 * back through BaseGantt.DataChanged after ReadyForUndo. The loaded flag keeps handlers idle until
 * Load has finished.
 */
using PlexityHide.GTP;
using ObroBex.ProjectEngine;
using ObroBex.classes;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObroBex.Usercontrols;
using System.Linq;
using System.Linq.Expressions;

namespace ObroBex.Usercontrols
{
    public partial class UCAssignmentView : BaseControl
    {
        private IContainer components = null;
        private Gantt MasterUserPlanGantt;
        /// <summary>
        /// Stays false until the last step of Load. Scale-change, combo-change and ChangeStart
        /// return early while it is false, so events raised during setup, such as SelectedIndex =
        /// 0, neither rebuild rows nor write data.
        /// </summary>
        private bool loaded = false;
      
        /// <summary>
        /// One-shot refresh timer: started by project updates and after a level change, and stopped
        /// in its own tick.
        /// </summary>
        System.Windows.Forms.Timer update = new Timer();
        /// <summary>
        /// The user whose rows were last built; the scroll position is kept only when the same user
        /// is rebuilt. -1 matches no user, so the first build never restores a position.
        /// </summary>
        int lastUserId = -1;
        /// <summary>
        /// Visible range kept across rebuilds; MinValue means none is set yet, and UserSelected
        /// then zooms to the whole project.
        /// </summary>
        DateTime TimeStart = DateTime.MinValue;
        DateTime TimeFinish = DateTime.MinValue;

        GridNode TopNode = null;

        public UCAssignmentView()
        {
            InitializeComponent();

            // Attach control events
            Load += new EventHandler(UCAssignmentView_Load);            
            Resize += new EventHandler(UCAssignmentView_Resize);
            MasterUserPlanGantt.Grid.BackColor = Color.White;


            MasterUserPlanGantt.Grid.OnBeforeEditCell += new EditCellHandler(Grid_OnBeforeEditCell);
            MasterUserPlanGantt.Grid.OnAfterEditCell += new AfterEditCellHandler(Grid_OnAfterEditCell);

            MasterUserPlanGantt.Grid.OnCustomCellDraw += new CustomCellEventHandler(Grid_OnCustomCellDraw);                        
            // Stores the new row height in the project settings and applies it to every root row,
            // so all resource rows share one height.
            MasterUserPlanGantt.Grid.OnRowResizeDone += (sender, e) =>
                {
                    Projectobject.Settings.MasterPlanGridHeight = e.GridNode.Rect().Height;

                    UpdateRowHeight(e.GridNode.Rect().Height);
                
                };

            MasterUserPlanGantt.DateScaler.OnScaleChangeEvent += new EventHandler(DateScaler_OnScaleChangeEvent);


            // 300 ms lets several update notifications that arrive close together lead to a single
            // rebuild.
            update.Interval = 300;
            update.Stop();
            update.Tick += new EventHandler(update_Tick);
          
            CurrentView = MasterUserPlanGantt;
         
        }

     

        /// <summary>
        /// Stops first so each start gives exactly one rebuild. The cast needs the selected item to
        /// be a User, which holds once Load has replaced the designer's placeholder strings.
        /// </summary>
        void update_Tick(object sender, EventArgs e)
        {

            update.Stop();
            UserSelected((cmbUsers.SelectedItem as User).Userid);
        }

        /// <summary>
        /// Records the new range so later rebuilds keep the same zoom, then redraws the visuals
        /// with the current grid width.
        /// </summary>
        private void DateScaler_OnScaleChangeEvent(object sender, EventArgs e)
        {
            if (!loaded) return;
            var ds = (DateScaler)sender;

            this.TimeStart = ds.StartTime;
            this.TimeFinish = ds.StopTime;

            UpdateGanttvisual(this, ds.StartTime, ds.StopTime, MasterUserPlanGantt.GridWidth);


        }
        private void Grid_OnRowResizeDone(Grid aGrid, RowResizeDoneArgs e)
        {
            Projectobject.Settings.MasterPlanGridHeight = e.GridNode.Rect().Height;

            UpdateRowHeight(e.GridNode.Rect().Height);
        }

        /// <summary>
        /// Applies one height to each root node; child rows keep their own height.
        /// </summary>
        void UpdateRowHeight(int height)
        {
            for (int i = 0; i < MasterUserPlanGantt.Grid.GridStructure.RootNodes.Count; i++)
            {
                MasterUserPlanGantt.Grid.GridStructure.RootNodes[i].UserRowHeight = height;
            }
        }
     

        /// <summary>
        /// Order matters. The combo is filled before SelectedIndex is set, and setting it fires
        /// SelectedIndexChanged while loaded is still false. Rows are then built explicitly with
        /// UserSelected(0) after the timeline and menu are ready, and loaded is set last.
        /// </summary>
        void UCAssignmentView_Load(object sender, EventArgs e)
        {
            Projectobject.UpdateScreen += new Project.LinesUpdated(Projectobject_UpdateScreen);
            OptainLicense(MasterUserPlanGantt);
            this.cmbUsers.Items.Clear();

            // Synthetic entry; UserSelected treats id 0 as "no filter".
            var useall = new User() { Name = "All Resources", Userid = 0 };
            this.cmbUsers.Items.Add(useall);

            for (int i = 0; i < Projectobject.Users.Count; i++)
            {
                this.cmbUsers.Items.Add(Projectobject.Users[i]);
            }

            this.cmbUsers.ValueMember = "Userid";
            this.cmbUsers.DisplayMember = "Name";

            this.cmbUsers.SelectedIndex = 0;

          

            UpdateTimelineCalendar();

            UpdateMenuStrip();


            UserSelected(0);

            loaded = true;
        }

        void Projectobject_UpdateScreen()
        {
           
                update.Start();
        }

        /// <summary>
        /// Rebuilds all rows. It notes the index of the top visible row, clears the root rows, and
        /// keeps tasks with EUID &gt; 0 that are not summaries and, unless userid is 0, have an
        /// assignment for that user. It then fills one block per matching user, spanning from that
        /// user's earliest assignment start to latest finish.
        /// </summary>
        internal void UserSelected(int userid)
        {
            if (MasterUserPlanGantt.Grid == null) return;
            var gn = MasterUserPlanGantt.Grid.GridStructure.TopNode;
            var index = 0;
            if (gn != null)
                index = gn.Index;

            MasterUserPlanGantt.Grid.GridStructure.RootNodes.Clear();

            
            var tasks = Projectobject.GetAllTasks().Where(tsk => tsk.EUID > 0 && !tsk.IsSummary && (userid == 0 || tsk.AssignemtsList.Any(ass => ass.UserID == userid))).ToList();

            foreach (User item in Projectobject.Users.Where(use => userid == 0 || use.Userid == userid))
            {          
                // Skips users without assignments, which also keeps First() below from throwing on
                // an empty sequence.
                if (!Projectobject.GetAllAssignments().Any(ass => ass.UserID == item.Userid)) continue;

                var start = Projectobject.GetAllAssignments().Where(ass => ass.UserID == item.Userid).OrderBy(ass => ass.Start).First().Start;
                var finish = Projectobject.GetAllAssignments().Where(ass => ass.UserID == item.Userid).OrderByDescending(ass => ass.Finish).First().Finish;

                BaseGantt.FillMasterAssignment(MasterUserPlanGantt, item, tasks, start, finish);
                      
            }


            // Restores the scroll only for a rebuild of the same user. Example: user 3 scrolled to
            // row 5, then a timer rebuild for user 3 shows row 5 again, while switching to user 4
            // starts at the top. Index 0 is skipped because the top row is already shown first.
            if (index > 0 && lastUserId == userid
                && index < MasterUserPlanGantt.Grid.GridStructure.RootNodes.Count)
            {
                gn = MasterUserPlanGantt.Grid.GridStructure.RootNodes[index];
                MasterUserPlanGantt.Grid.GridStructure.TopNode = gn;
            }
            lastUserId = userid;
       
            if (TimeStart != DateTime.MinValue)
                MasterUserPlanGantt.DateScaler.Zoom(TimeStart, TimeFinish);
            else
                ZoomToScreen();


           
        }
       
      

       
        #region Public members

        /// <summary>
        /// Zooms in on the gantt chart.
        /// </summary> 
        public void Zoomin()
        {
            MasterUserPlanGantt.DateScaler.Zoom(1);
        }

        /// <summary>
        /// Zooms out on the gantt chart.
        /// </summary> 
        public void ZoomOut()
        {
            MasterUserPlanGantt.DateScaler.Zoom(-1);
        }

        /// <summary>
        /// Zooms in so the whole project fits the screen. Usually called after a zoom selection.
        /// </summary>  
        public void ZoomToScreen()
        {
            // Adds a three-day margin on each side of the project span.
            MasterUserPlanGantt.DateScaler.Zoom(Projectobject.Start.AddDays(-3), Projectobject.Finish.AddDays(3));
        }
        #endregion

     

        #region Event handlers

        /// <summary>
        /// Draws the notes icon at (22, 22) on any cell whose value is not null. The icon goes
        /// through a GDI bitmap handle into a new Image on each paint; the Image is disposed and
        /// the handle passed to DeleteHbitmap after drawing.
        /// </summary>
        private void Grid_OnCustomCellDraw(Grid aGrid, CustomCellEventArgs e)
        {

            // Draw an image on every cell that contains a value
            object value = e.Cell.Content.Value;

            if (value != null)
            {
                IntPtr hbitmap = global::ObroBex.Properties.Resources.notes_icon.GetHbitmap();
                Image pic = System.Drawing.Image.FromHbitmap(hbitmap);
                e.G.DrawImage(pic, 22, 22);
                pic.Dispose();
                DeleteHbitmap(hbitmap);
            }
        }      

      

        private void Grid_OnAfterEditCell(Grid grid, AfterEditEventArgs afterEdit)
        {
                    
        }

        /// <summary>
        /// Cancels every edit, so the grid is read-only.
        /// </summary>
        private void Grid_OnBeforeEditCell(Grid grid, BeforeEditEventArgs beforeEdit)
        {
            beforeEdit.editAllowed = false;
        }

      
        #endregion

        private void UCAssignmentView_Resize(object sender, EventArgs e)
        {           
        }

        internal void UpdateTimelineCalendar()
        {

            BaseGantt.ChangeGanttTimelineSettings(Projectobject, MasterUserPlanGantt);
        }

        void AssignmentGantt_OnTimeItemAreaPaintBackground(OffscreenDraw aOffscreenDraw, OffscreenDrawArgs e)
        {
            BaseGantt.OnTimeItemAreaPaintBackground(Projectobject, MasterUserPlanGantt, aOffscreenDraw, e);

        }

        /// <summary>
        /// Lets a caller set the visible range and grid width; the range is also remembered so the
        /// next rebuild keeps it.
        /// </summary>
        internal void UpdateGantt(DateTime Start, DateTime Stop, int width)
        {
            MasterUserPlanGantt.DateScaler.StartTime = Start;
            MasterUserPlanGantt.DateScaler.StopTime = Stop;


            TimeStart = Start;
            TimeFinish = Stop;

            MasterUserPlanGantt.GridWidth = width;


        }
        /// <summary>
        /// The bar's UserReference holds the task EUID. The new start is the old start plus the
        /// drag distance, e.g. 09:00 dragged 2.5 h gives 11:30, and ChangeStart then snaps and
        /// saves it.
        /// </summary>
        void MasterPlanGantt_OnTimeItem_StartValueResize(Gantt aGantt, TimeItemEventArgs e)
        {
            e.Allow = false;
            if (!loaded) return;
            if (e.TimeItem.UserReference == null) return;
            DateTime newStart = e.TimeItem.Start.AddHours(e.Diff.TotalHours);
            var EUID = (int)e.TimeItem.UserReference;
           
            ChangeStart(EUID, newStart);
        }

        void MasterPlanGantt_OnTimeItem_StopValueResize(Gantt aGantt, TimeItemEventArgs e)
        {
            e.Allow = false;
            if (e.TimeItem.UserReference == null) return;
            if (!loaded) return;


            DateTime newFinish = e.TimeItem.Stop.AddHours(e.Diff.TotalHours);

            // AutoAdjust 1 moves the finish to WorkFinish on the same day. AutoAdjust 2 first
            // shifts it to the Friday of its week: Wednesday (3) adds 2 days, Saturday (6) goes
            // back 1 day, and Sunday (0) moves ahead 5 days. Any other value keeps the dragged
            // time. Seconds are dropped; WorkFinish 17.5 gives 17:30.
            switch (Projectobject.Settings.AutoAdjust)
            {
                case 1:
                    TimeSpan finishTime = TimeSpan.FromHours((double)Projectobject.WorkFinish);
                    newFinish = new DateTime(newFinish.Year, newFinish.Month, newFinish.Day, finishTime.Hours, finishTime.Minutes, 0);

                    break;
                case 2:

                    var daysToFriday = 5 - (int)newFinish.DayOfWeek;

                    newFinish = newFinish.AddDays(daysToFriday);

                    TimeSpan weekFinishTime = TimeSpan.FromHours((double)Projectobject.WorkFinish);
                    newFinish = new DateTime(newFinish.Year, newFinish.Month, newFinish.Day, weekFinishTime.Hours, weekFinishTime.Minutes, 0);

                    break;
            }

            var EUID = (int)e.TimeItem.UserReference;
            // Single throws if no task, or more than one task, has this EUID.
            var tsk = Projectobject.GetAllTasks().Single(x => x.EUID == EUID);
            if (tsk.IsSummary)
            {
                // On Yes, looks for a combo entry whose text equals the task's outline level,
                // selects the first match if there is one, and starts the refresh timer.
                if (MessageBox.Show("You cannot only move and not change the finish date for the summary task: (" + tsk.Name + ") ,\r\n You must go to level (" + tsk.Outline.ToString() + ") in order to change the tasks data!\r\nDo you want to change the level ?", "Cant change Summary Data", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    for (int i = 0; i < this.cmbUsers.Items.Count; i++)
                    {
                        var item = cmbUsers.Items[i];
                        if (item.ToString().Equals(tsk.Outline.ToString()))
                        {
                            cmbUsers.SelectedIndex = i;
                            break;
                        }
                    }
                    update.Start();
                }
            }
            else
            { 
                // Called before the write, in the same order as ChangeStart.
                ReadyForUndo();
                BaseGantt.DataChanged(Projectobject, newFinish, EUID, (int)Project.TaskColumns.Finish);
            }
            
        }


        /// <summary>
        /// The loaded check happens inside ChangeStart.
        /// </summary>
        void MasterPlanGantt_OnTimeItem_Move(Gantt aGantt, TimeItemEventArgs e)
        {
            e.Allow = false;


            if (e.TimeItem.UserReference == null) return;

            DateTime newStart = e.TimeItem.Start.AddHours(e.Diff.TotalHours);
            var EUID = (int)e.TimeItem.UserReference;
            var TheUserId = (int)e.TimeItem.GanttRow.GridNode.UserReference;
            ChangeStart(EUID, newStart);
        }

        /// <summary>
        /// Snaps by AutoAdjust, then saves. Mode 1 keeps the date and sets WorkStart as the time.
        /// Mode 2 first subtracts DayOfWeek − 1 days: Wednesday (3) goes back 2 days to Monday, and
        /// Sunday (0) adds 1 day, reaching the following Monday. WorkStart 8.5 gives 08:30. Mode 0
        /// keeps the dragged time.
        /// </summary>
        private void ChangeStart(int EUID, DateTime start)
        {
            if (!loaded) return;
            DateTime newStart = start;
            switch (Projectobject.Settings.AutoAdjust)
            {
                case 1:
                    TimeSpan startTime = TimeSpan.FromHours((double)Projectobject.WorkStart);
                    newStart = new DateTime(newStart.Year, newStart.Month, newStart.Day, startTime.Hours, startTime.Minutes, 0);


                     

                    break;
                case 2:

                    //Just make sure we are on Monday
                    var DayDiff = (int)newStart.DayOfWeek - 1;
                    newStart = newStart.AddDays(-DayDiff);

                    TimeSpan weekStartTime = TimeSpan.FromHours((double)Projectobject.WorkStart);
                    newStart = new DateTime(newStart.Year, newStart.Month, newStart.Day, weekStartTime.Hours, weekStartTime.Minutes, 0);
                    break;
            }
            ReadyForUndo();
            BaseGantt.DataChanged(Projectobject,newStart,EUID, (int)Project.TaskColumns.Start);
        }
        /// <summary>
        /// Menu item "Day" sets mode 1, "Week" sets 2 and "Hours" sets 0. Each refreshes the check
        /// marks through the settings object.
        /// </summary>
        private void normalToolStripMenuItem_Click(object sender, EventArgs e)
        {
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
            Projectobject.Settings.UpdateMenuStrip(hoursToolStripMenuItem, normalToolStripMenuItem, endOfDayToolStripMenuItem);
        }

        /// <summary>
        /// Refreshes the check marks on every mouse down, so the context menu shows the current
        /// AutoAdjust mode when it opens.
        /// </summary>
        private void MasterPlanGantt_OnTimeItemAreaMouseDown(object sender, MouseEventArgs e)
        {
            UpdateMenuStrip();

            if (e.Button == MouseButtons.Right)
            {
                GanttRow aGanttRow = MasterUserPlanGantt.GanttRowFromY(e.Y);
                if (aGanttRow == null) return;
                TimeItem Titem = aGanttRow.TimeItemFromXY(e.X, e.Y);
                if (Titem != null && Titem.UserReference != null)
                {
                    var euid = (int)Titem.UserReference;
                    // Single throws if the bar's EUID matches no task.
                    var tsk = Projectobject.GetAllTasks().Single(x=> x.EUID == euid);
                
                  
                }
            }
        }

        /// <summary>
        /// When the selected bar's task has a parent, expands the parent and selects it in the
        /// project, passing this control as the source.
        /// </summary>
        void MasterPlanGantt_OnTimeItem_SelectionChanged(Gantt aGantt, TimeItemEventArgs e)
        {

            if (e.TimeItem.UserReference != null)
            {
                var tsk = Projectobject.GetAllTasks().Single(x => x.EUID == (int)e.TimeItem.UserReference);

                if (tsk.Parent != null)
                {
                    tsk.Parent.Expanded = true;
                    Projectobject.SelectTask(this, tsk.Parent.EUID);
                }
            }
        }

        /// <summary>
        /// Ignored until Load completes, because Load builds the first view itself.
        /// </summary>
        private void cmbUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loaded)
                UserSelected((cmbUsers.SelectedItem as User).Userid);
        }

        private void hoursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Projectobject.Settings.AutoAdjust = 0;
            UpdateMenuStrip();
        }
       
       
    }
}
