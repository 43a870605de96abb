/*
 * Hosts one shared Project and a fixed set of view controls inside a horizontal splitter, with one
 * view on top (Panel1) and an optional view below (Panel2). The constructor builds every view
 * once, hands each the same project and wires their events back to this form; the View* methods
 * then move these instances between the two panels through AddToPanel. Menu commands such as zoom,
 * find, cut or print go to whichever control sits in Panel1 and are chosen by its Name. An undo
 * list of up to ten XML-copied project snapshots, newest first, backs Undo and Redo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;
using ObroBex.Usercontrols;

namespace ObroBex
{
    public partial class ProjectContainer : Form
    {
        /// <summary>
        /// Index into Panel1.Controls used by sizeChanged; every assignment in this form sets it to
        /// 0, matching AddToPanel keeping a single control per panel.
        /// </summary>
        int Panel1Index=0;
        int Panel2Index = 0;
        public Project Projectobject
        {
            get { return projectobject; }
        }
        /// <summary>
        /// Stays false until ProjectMain_Load has placed the first views, so sizeChanged ignores
        /// resize events raised before any panel holds a control.
        /// </summary>
        bool loaded = false;
        /// <summary>
        /// Every view instance, in constructor order; UpdateUsercontrols and
        /// projectobject_TaskSelected cast by index (0 gantt, 7 master plan), so changing the
        /// insertion order breaks those casts.
        /// </summary>
        List<UserControl> ViewsPanel = new List<UserControl>();
        /// <summary>
        /// Project snapshots, newest at index 0, capped at ten entries by ReadyForUndo.
        /// </summary>
        List<Project> UndoRedo = new List<Project>();
        /// <summary>
        /// Position in UndoRedo last reloaded; -1 means a fresh snapshot was just taken and nothing
        /// has been undone since, which also blocks Redo.
        /// </summary>
        int LastUndoIndex = 0;

        /// <summary>
        /// The single project instance that every view receives; undo and redo reload into this
        /// object rather than replacing it.
        /// </summary>
        Project projectobject = new Project(true);
        /// <summary>
        /// Builds each view once and subscribes to its events; the views are reused for the form's
        /// lifetime and only moved between panels later.
        /// </summary>
        public ProjectContainer()
        {
            InitializeComponent();
            // Registers the live project through Project.Instance; Redo and UpdateObject register
            // the same object again.
            Project.Instance(projectobject);

            BaseControl ucprojectgantt = new UCProjectGantt();
            ucprojectgantt.UpdateGanttvisualEvent += new BaseControl.GanttVisualChanged(pgantt_UpdateGanttvisual);
            ucprojectgantt.ReadyForUndoEvent += new BaseControl.MakeReadyForUndo(ReadyForUndo);
            ucprojectgantt.Projectobject = projectobject;

            BaseControl UCAssignmentList = new UCAssignmentList();
            UCAssignmentList.Projectobject = projectobject;
            UCAssignmentList.ReadyForUndoEvent += new BaseControl.MakeReadyForUndo(ReadyForUndo);
            UCAssignmentList.UpdateMainProjectGanttEvent += new BaseControl.UpdateProjectGannt(pAssignments_UpdateMainGantt);

            BaseControl UCAllocation = new UCAllocation();
            UCAllocation.Projectobject = projectobject;
            UCAllocation.UpdateScreenPanelEvent += new BaseControl.UpdateScreenPanel(ucallocation_UpdateMessage);
            UCAllocation.UpdateGanttvisualEvent += new BaseControl.GanttVisualChanged(pgantt_UpdateGanttvisual);

            BaseControl UCRessourcesheet = new UCRessourcesheet();
            projectobject.MenuInit(true);
            UCRessourcesheet.Projectobject = projectobject;

            BaseControl UCresourceTime = new UCresourceTime();
            UCresourceTime.Projectobject = projectobject;
            UCresourceTime.ReadyForUndoEvent += new BaseControl.MakeReadyForUndo(ReadyForUndo);

            BaseControl UCWorkTime = new UCWorkTime();
            UCWorkTime.Projectobject = projectobject;

            BaseControl UCProjectBaseline = new UCProjectBaseline();
            UCProjectBaseline.Projectobject = projectobject;

            BaseControl UCAssignmentView = new UCAssignmentView();
            UCAssignmentView.Projectobject = projectobject;
            UCAssignmentView.UpdateGanttvisualEvent += new BaseControl.GanttVisualChanged(pgantt_UpdateGanttvisual);
            UCAssignmentView.ReadyForUndoEvent += new BaseControl.MakeReadyForUndo(ReadyForUndo);
            // The project's TaskSelected event is handled by projectobject_TaskSelected, which
            // only acts when the master plan view raised it.
            projectobject.TaskSelected += new Project.TaskIsSelected(projectobject_TaskSelected);

            BaseControl UCMasterPlanView = new UCMasterPlanView();
            UCMasterPlanView.Projectobject = projectobject;
            UCMasterPlanView.UpdateGanttvisualEvent += new BaseControl.GanttVisualChanged(pgantt_UpdateGanttvisual);
            UCMasterPlanView.ReadyForUndoEvent += new BaseControl.MakeReadyForUndo(ReadyForUndo);

            BaseControl UCTaskDiagram = new UCTaskDiagram();
            UCTaskDiagram.Projectobject = projectobject;

            BaseControl UCGraphShow = new UCGraphShow();
            UCGraphShow.Projectobject = projectobject;

            MainSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            
            
            this.SizeChanged += new EventHandler(ProjectContainer_SizeChanged);
            
            // These four views start with Position 1 (top panel); the rest get a position when a
            // View* method shows them.
            ucprojectgantt.Position = 1;
            UCRessourcesheet.Position = 1;
            UCAssignmentList.Position = 1;
            UCAllocation.Position = 1;

            ViewsPanel.Add(ucprojectgantt);
            ViewsPanel.Add(UCRessourcesheet);
            ViewsPanel.Add(UCAssignmentList);
            ViewsPanel.Add(UCAllocation);
            ViewsPanel.Add(UCWorkTime);
            ViewsPanel.Add(UCresourceTime);
            ViewsPanel.Add(UCProjectBaseline);
            ViewsPanel.Add(UCMasterPlanView);
            ViewsPanel.Add(UCAssignmentView);
            ViewsPanel.Add(UCTaskDiagram);
            ViewsPanel.Add(UCGraphShow);
           
        }

        /// <summary>
        /// Forwards a task selection made in the master plan view (ViewsPanel[7]) to the gantt
        /// (ViewsPanel[0]); selections raised by any other sender are ignored.
        /// </summary>
        void projectobject_TaskSelected(object Sender, int Euid)
        {
            if (Sender == ViewsPanel[7]) ((UCProjectGantt)ViewsPanel[0]).TaskSelected(Euid);
        }

        /// <summary>
        /// Hands the current project to the first nine views again after Redo; views 9 and 10 are
        /// not touched. Each cast relies on the ViewsPanel insertion order.
        /// </summary>
        private void UpdateUsercontrols()
        {
            ((UCProjectGantt)ViewsPanel[0]).Projectobject = Projectobject;
            ((UCRessourcesheet)ViewsPanel[1]).Projectobject = Projectobject;
            ((UCAssignmentList)ViewsPanel[2]).Projectobject = Projectobject;
            ((UCAllocation)ViewsPanel[3]).Projectobject = Projectobject;
            ((UCWorkTime)ViewsPanel[4]).Projectobject = Projectobject;
            ((UCresourceTime)ViewsPanel[5]).Projectobject = Projectobject;
            ((UCProjectBaseline)ViewsPanel[6]).Projectobject = Projectobject;
            ((UCMasterPlanView)ViewsPanel[7]).Projectobject = Projectobject;
            ((UCAssignmentView)ViewsPanel[8]).Projectobject = Projectobject;
        }

        /// <summary>
        /// Serializes the project to XML and deserializes it, so the snapshot is a separate object
        /// graph that later edits to the live project cannot change. Inserting at 0 keeps newest
        /// first; once an eleventh entry exists, the oldest one at index 10 is removed.
        /// </summary>
        private void ReadyForUndo()
        {
            string xml = Helper.XmlSerializeToString(Projectobject);
            Project p = Helper.XmlDeserializeFromString<Project>(xml);
            UndoRedo.Insert(0, p);
            LastUndoIndex = -1;
            if (UndoRedo.Count() > 10) UndoRedo.RemoveAt(10);
        }

        /// <summary>
        /// Example: UndoRedo holds [A] with LastUndoIndex -1 and the current state is B. Undo
        /// snapshots B, giving [B, A], sets the index to 0, steps to 1 and reloads A. A further
        /// Undo stays at 1 because 1 + 1 equals Count, so the oldest snapshot is the floor.
        /// </summary>
        public void Undo()
        {
            if (UndoRedo.Count > 0)
            {
                // Saves the current state before the first step back, so Redo can return to it at
                // index 0.
                if (LastUndoIndex == -1) { ReadyForUndo(); LastUndoIndex = 0; }
                if (LastUndoIndex + 1 != UndoRedo.Count) LastUndoIndex++;
                projectobject.ReloadProject(UndoRedo[LastUndoIndex]);
                CreateGanttCols();
            }
        }

        /// <summary>
        /// Steps toward index 0 and reloads that snapshot; at index 0 it reloads the newest state
        /// again. After Redo the project is re-registered, redistributed to the views and the gantt
        /// restarts Update1.
        /// </summary>
        internal void Redo()
        {
            if (UndoRedo.Count > 0 && LastUndoIndex >= 0)
            {
                if (LastUndoIndex > 0) LastUndoIndex--;
                projectobject.ReloadProject(UndoRedo[LastUndoIndex]);
                Project.Instance(projectobject);
                UpdateUsercontrols();
                UCProjectGantt ucprojectgantt = ViewsPanel[0] as UCProjectGantt;
                ucprojectgantt.Update1.Start();
            }
        }

        /// <summary>
        /// Raised by the assignment list; refreshes the view in the top panel, either by starting
        /// the gantt's Update1 or by refilling the allocation grid for the given task id. Other top
        /// views are left as they are.
        /// </summary>
        void pAssignments_UpdateMainGantt(int Taskeuid)
        {
            Control c = MainSplitter.Panel1.Controls[0];
            switch (c.Name)
            {
                case "UCProjectGantt":
                    ((UCProjectGantt)c).Update1.Start();
                    break;

                case "UCAllocation":
                    ((UCAllocation)c).FillGrid(Taskeuid);
                    break;
            }
        }

        void ProjectContainer_SizeChanged(object sender, EventArgs e)
        {
            sizeChanged();
        }

        /// <summary>
        /// Gives both visible views Panel1's width; the top view takes Panel1's height and the
        /// bottom view Panel2's height minus 25 (for example 149 becomes 124). When Panel2 is
        /// empty, u2 falls back to u1.
        /// </summary>
        private void sizeChanged()
        {
            if (!loaded) return;
            UserControl u1 = MainSplitter.Panel1.Controls[Panel1Index] as UserControl;
            UserControl u2 = MainSplitter.Panel2.Controls.Count == 0 ? u1 : MainSplitter.Panel2.Controls[Panel2Index] as UserControl;
            u1.Width = u2.Width = MainSplitter.Panel1.Width;
            u1.Height = MainSplitter.Panel1.Height;
            u2.Height = MainSplitter.Panel2.Height-25;
        }

        /// <summary>
        /// Opens the file through the control in Panel1, cast to the gantt, then titles the form
        /// with the loaded project's name and returns the gantt's file name.
        /// </summary>
        public string OpenFormData(string FileName)
        {
            UCProjectGantt u = MainSplitter.Panel1.Controls[0] as UCProjectGantt;
            u.OpenFile(FileName);
            this.Text = u.Projectobject.Name;
            return u.FileName;
        }

        /// <summary>
        /// Zoom commands go to the top view by its Name; views not listed ignore the call.
        /// </summary>
        public void ZoomIn()
        {
            BaseControl u = MainSplitter.Panel1.Controls[0] as BaseControl;
            if (u.Name == "UCProjectGantt")
            {
                (u as UCProjectGantt).Zoomin();
            }
            else if (u.Name == "UCMasterPlanView") (u as UCMasterPlanView).Zoomin();
            else if (u.Name == "UCProjectBaseline") (u as UCProjectBaseline).Zoomin();
            else if (u.Name == "UCTaskDiagram") (u as UCTaskDiagram).Zoomin();
        }

        public void ZoomOut()
        {
            BaseControl u = MainSplitter.Panel1.Controls[0] as BaseControl;
            if (u.Name == "UCProjectGantt")
            {
                (u as UCProjectGantt).ZoomOut();
            }
            else if (u.Name == "UCMasterPlanView") (u as UCMasterPlanView).ZoomOut();
            else if (u.Name == "UCProjectBaseline") (u as UCProjectBaseline).ZoomOut();
            else if (u.Name == "UCTaskDiagram") (u as UCTaskDiagram).ZoomOut();
        }

        public void ZoomToScreen()
        {
            BaseControl u = MainSplitter.Panel1.Controls[0] as BaseControl;
            if (u.Name == "UCProjectGantt")
            {
                (u as UCProjectGantt).ZoomToScreen();
            }
            else if (u.Name == "UCMasterPlanView") (u as UCMasterPlanView).ZoomToScreen();
            else if (u.Name == "UCProjectBaseline") (u as UCProjectBaseline).ZoomToScreen();
            else if (u.Name == "UCTaskDiagram") (u as UCTaskDiagram).ZoomToNormal();
        }

        /// <summary>
        /// Filtering applies only while the gantt is the top view.
        /// </summary>
        public void Filter(bool On)
        {
            BaseControl u = MainSplitter.Panel1.Controls[0] as BaseControl;
            if (u.Name == "UCProjectGantt")
            {
                (u as UCProjectGantt).FilterOn = On;
            }
        }

        public void ZoomToStart()
        {
            BaseControl u = MainSplitter.Panel1.Controls[0] as BaseControl;
            if (u.Name == "UCProjectGantt")
            {
                (u as UCProjectGantt).ZoomToStart();
            }
        }

        public void SaveTemp()
        {
            SaveTemplate sf = new SaveTemplate();
            sf.ShowDialog();
        }
        
        /// <summary>
        /// Saves through ViewsPanel[0] rather than the top panel, so saving works whichever view is
        /// shown; force is passed on unchanged, and the title is refreshed afterwards.
        /// </summary>
        public string Save(bool force)
        {
            UCProjectGantt u = ViewsPanel[0] as UCProjectGantt;
            u.Save(force);
            this.Text = Projectobject.Name;
            return u.FileName;
        }

        public bool ExportScrumBoard(bool View)
        {
            ScrumExcelReport ser = new ScrumExcelReport();
            if (View) ser.CreateScrumBoard(); else ser.CreateScrumBoardList();
            ser.Dispose();
            return true;
        }

        /// <summary>
        /// Keeps the current cursor, shows the wait cursor while the burndown chart is built, then
        /// restores the saved cursor.
        /// </summary>
        public bool ExportBurndownchart()
        {
            ScrumExcelReport ser = new ScrumExcelReport();
            Cursor crs = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            ser.CreateBurndownchart(0);
            ser.Dispose();
            Cursor.Current = crs;
            return true;
        }

        public bool ExportGanttMenu()
        {

            ExportToExcel eex = new ExportToExcel();
            eex.ShowDialog();
            return true;
        }

        /// <summary>
        /// Export always goes through the gantt at ViewsPanel[0]; SummaryTasks is passed on
        /// unchanged.
        /// </summary>
        public bool ExportGanttGrid(int SummaryTasks)
        {
            UCProjectGantt u = ViewsPanel[0] as UCProjectGantt;
            u.ExportToExcel(SummaryTasks);
            return true;
        }

        public bool ExportAssignments()
        {
            return true;
        }

        /// <summary>
        /// Refreshes the timeline calendars of four views, then re-runs MenuInit(false) before the
        /// gantt rebuilds its columns and clears with UpdateClear(0), and returns the gantt's file
        /// name. Single throws if no view or more than one view matches a name.
        /// </summary>
        public string RefreshGanttMenu()
        {
            UCAssignmentList a = (UCAssignmentList)ViewsPanel.Single(uc => uc.Name.ToLower().Equals("ucassignmentlist"));
            a.UpdateTimelineCalendar();
            UCMasterPlanView m = (UCMasterPlanView)ViewsPanel.Single(uc => uc.Name.ToLower().Equals("ucmasterplanview"));
            m.UpdateTimelineCalendar();
            UCAssignmentView b = (UCAssignmentView)ViewsPanel.Single(uc => uc.Name.ToLower().Equals("ucassignmentview"));
            b.UpdateTimelineCalendar();
            UCAllocation c = (UCAllocation)ViewsPanel.Single(uc => uc.Name.ToLower().Equals("ucallocation"));
            c.UpdateTimelineCalendar();
            UCProjectGantt u = (UCProjectGantt)ViewsPanel.Single(uc => uc.Name.ToLower().Equals("ucprojectgantt"));
            Projectobject.MenuInit(false);
            u.CreateColumns(true);
            u.UpdateClear(0);
            
            return u.FileName;
        }

        public void ProjectInformation()
        {
            UCProjectGantt u = ViewsPanel[0] as UCProjectGantt;
            u.ProjectInformation();
            
        }

        public void TaskInformation()
        {
            UCProjectGantt u = ViewsPanel[0] as UCProjectGantt;
            u.TaskInformation();
        }

        /// <summary>
        /// Rebuilds the gantt columns and starts Update1; Undo calls this after reloading a
        /// snapshot.
        /// </summary>
        public void CreateGanttCols()
        {
            UCProjectGantt u = ViewsPanel[0] as UCProjectGantt;
            u.CreateColumns(false);
            u.Update1.Start();
        }

        public void Indent()
        {
            UCProjectGantt u = ViewsPanel[0] as UCProjectGantt;
            u.Indent();
        }

        public void OutDent()
        {
            UCProjectGantt u = ViewsPanel[0] as UCProjectGantt;
            u.OutDent();
        }

        /// <summary>
        /// Looks the view up by Name, lowercased, places it at the given position and collapses the
        /// bottom panel, so a Position of 2 leaves the sheet in a hidden panel.
        /// </summary>
        public void ViewResourcesheet(int Position)
        {
             UCRessourcesheet u = (UCRessourcesheet)ViewsPanel.Single(uc => uc.Name.ToLower().Equals("ucressourcesheet"));
            u.Position = Position;
            AddToPanel(u, Position);
            MainSplitter.Panel2Collapsed = true;
            u.reload();
        }

        /// <summary>
        /// Allocation goes on top and the assignment gantt below, but the bottom panel is
        /// collapsed; ucallocation_UpdateMessage opens it later when the allocation view reports a
        /// nonzero id.
        /// </summary>
        public void ViewFullAllocationsheet()
        {
            ViewAllocationsheet(1);
            ViewAssignmentGantt(2);
            MainSplitter.Panel2Collapsed = true;
        }

        public void ViewFullWorkTime()
        {
            ViewProjectGantt(1);
            ViewWorktime(2);
            // Gives the top panel about three quarters of the height; for a splitter 594 high, 594
            // - 148 = 446, since 594 / 4 truncates to 148.
            MainSplitter.SplitterDistance = MainSplitter.Height - MainSplitter.Height / 4;
        }

        public void ShowBaseLine()
        {
        }

        /// <summary>
        /// SaveAllBaseLines(false) returning false is treated as every baseline slot being taken;
        /// the user may then confirm an overwrite, which calls it again with true.
        /// </summary>
        public void CreateBaseline()
        {
            if (projectobject.SaveAllBaseLines(false))
                MessageBox.Show("Baseline Saved", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                if (MessageBox.Show("All Baselines are in use do you wish to overwrite ?", "Not Saved", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    projectobject.SaveAllBaseLines(true);
                    MessageBox.Show("Baseline Saved", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// One resource-time view serves both modes; Task selects task usage through IsTaskUsage.
        /// It is always shown on top, loaded with LoadAssignments(0), with the bottom panel
        /// collapsed.
        /// </summary>
        public void ViewFullTimeUsage(bool Task)
        {
            UCresourceTime u = (UCresourceTime)ViewsPanel.Single(uc => uc.Name.Equals("UCresourceTime"));
            u.Position = 1;
            u.IsTaskUsage = Task;
            AddToPanel(u, u.Position);
            u.LoadAssignments(0);
            MainSplitter.Panel2Collapsed = true;
        }

        /// <summary>
        /// Collapses the bottom panel first and reopens it only when the sheet is placed there
        /// (Position 2); AddToPanel also reopens it in that case.
        /// </summary>
        public void ViewAllocationsheet(int Position)
        {
            UCAllocation u = (UCAllocation)ViewsPanel.Single(uc => uc.Name.Equals("UCAllocation"));
            u.Position = Position;
            MainSplitter.Panel2Collapsed = true;
            if (Position == 2)
            {
                MainSplitter.Panel2Collapsed = false;
            }
                
            AddToPanel(u, Position);
            u.reload();
        }

        /// <summary>
        /// Passes the date range and width raised by a top-panel view to the view in Panel2 so both
        /// share the same timeline; views other than the four listed are ignored.
        /// </summary>
        void pgantt_UpdateGanttvisual(object sender, DateTime Start, DateTime Stop, int width)
        {
            Control c = MainSplitter.Panel2.Controls[0];
            switch (c.Name)
            {
                case "UCAssignmentList":
                    UCAssignmentList u = c as UCAssignmentList;
                    u.UpdateGantt(Start, Stop, width);
                    break;
                case "UCProjectGantt":
                    UCProjectGantt pg = c as UCProjectGantt;
                    pg.UpdateGantt(Start, Stop, width);
                    break;
                case "UCAllocation":
                    UCAllocation u2 = c as UCAllocation;
                    u2.UpdateGantt(Start, Stop, width);
                    break;
                case "UCMasterPlanView":
                    UCMasterPlanView u3 = c as UCMasterPlanView;
                    u3.UpdateGantt(Start, Stop, width);
                    break;
            }
        }

        /// <summary>
        /// Resets the assignment list by passing this form and task id 0 to its selection handler
        /// before showing it, and always opens the bottom panel.
        /// </summary>
        public void ViewAssignmentGantt(int position)
        {
            UCAssignmentList u = (UCAssignmentList)ViewsPanel.Single(uc => uc.Name.ToLower().Equals("ucassignmentlist"));
            u.Position = position;
            u.projectobject_TaskSelected(this, 0);
            AddToPanel(u, position);
            MainSplitter.Panel2Collapsed = false;   
        }

        public void ViewWorktime(int position)
        {
            UCWorkTime u = (UCWorkTime)ViewsPanel.Single(uc => uc.Name.ToLower().Equals("ucworktime"));
            u.Position = position;
            u.SelectTask(0);
            AddToPanel(u, position);
        }

        /// <summary>
        /// The baseline date is set and the view reloaded before it is placed, so it already shows
        /// that baseline when it appears.
        /// </summary>
        public void ViewProjectBaseline(int position,DateTime dt)
        {
            UCProjectBaseline u = (UCProjectBaseline)ViewsPanel.Single(uc => uc.Name.ToLower().Equals("ucprojectbaseline"));
            u.Baseline = dt;
            u.Reload();
            u.Position = position;
            AddToPanel(u, position);
        }

        public void ViewTaskDiagram(int position)
        {
            UCTaskDiagram u = (UCTaskDiagram)ViewsPanel.Single(uc => uc.Name.ToLower().Equals("uctaskdiagram"));
            u.Position = position;
            AddToPanel(u, position);
            u.UpdateMe();
        }

        public void ViewProjectGantt(int position)
        {
            UCProjectGantt u = (UCProjectGantt)ViewsPanel.Single(uc => uc.Name.ToLower().Equals("ucprojectgantt")); ;
            u.Position = position;
            AddToPanel(u, position);
            u.UpdateClear(0);
        }

        /// <summary>
        /// Raised by the allocation view: 0 hides the bottom panel; any other value shows it and
        /// splits the height in half (594 gives 297).
        /// </summary>
        void ucallocation_UpdateMessage(int UIDS)
        {
            if (UIDS == 0)
            {
                MainSplitter.Panel2Collapsed = true;
            }
            else
            {
                MainSplitter.Panel2Collapsed = false;
                MainSplitter.SplitterDistance = MainSplitter.Height / 2;
            }
        }

        /// <summary>
        /// Each panel holds one control: Clear removes the current view without disposing it, since
        /// every instance lives on in ViewsPanel for reuse. The control is sized to Panel1 in both
        /// cases; any Position other than 1 means the bottom panel, which is then opened.
        /// </summary>
        private void AddToPanel(UserControl c, int Position)
        {
            c.Width = MainSplitter.Panel1.Width;
            c.Height = MainSplitter.Panel1.Height;
                
            if (Position == 1)
            {
                MainSplitter.Panel1.Controls.Clear();
                MainSplitter.Panel1.Controls.Add(c);
            }
            else
            {
                MainSplitter.Panel2.Controls.Clear();
                MainSplitter.Panel2.Controls.Add(c);
                MainSplitter.Panel2Collapsed = false;
            }
        }

        /// <summary>
        /// Pushes the splitter almost to the bottom (Height - 5) before showing the default gantt
        /// layout, and sets loaded only afterwards, so sizeChanged ignores the layout events raised
        /// during setup.
        /// </summary>
        private void ProjectMain_Load(object sender, EventArgs e)
        {
            MainSplitter.Panel2MinSize = 2;
            MainSplitter.SplitterDistance = this.Height - 5;
            Panel1Index = 0; Panel2Index = 0;
            ViewFullGantt();
            loaded = true;
        }

        /// <summary>
        /// Master plan on top and project gantt below, with the top taking about two thirds (Height
        /// 600 gives 400).
        /// </summary>
        public void ViewMasterGannt()
        {
            Panel1Index = 0;
            ViewMasterGantt(1);
            ViewProjectGantt(2);
            MainSplitter.SplitterDistance = this.Height - this.Height / 3;
            MainSplitter.Panel2Collapsed = false;
        }

        /// <summary>
        /// Resets the master plan's selection with TaskSelected(0) before placing it.
        /// </summary>
        public void ViewMasterGantt(int position)
        {
            UCMasterPlanView u = (UCMasterPlanView)ViewsPanel.Single(uc => uc.Name.ToLower().Equals("ucmasterplanview"));
            u.Position = position;
            u.TaskSelected(0);
            AddToPanel(u, position);
        }

        /// <summary>
        /// Assignment view on top and project gantt below, with the same two-thirds split as the
        /// master plan layout.
        /// </summary>
        internal void ViewAssignments()
        {
            Panel1Index = 0;
            ViewAssignmentAllocGantt(1);
            ViewProjectGantt(2);
            MainSplitter.SplitterDistance = this.Height - this.Height / 3;
            MainSplitter.Panel2Collapsed = false;
        }

        public void ViewAssignmentAllocGantt(int position)
        {
            UCAssignmentView u = (UCAssignmentView)ViewsPanel.Single(uc => uc.Name.ToLower().Equals("ucassignmentview"));
            u.Position = position;
            AddToPanel(u, position);
        }

        public void WBSTaskDiagram()
        {
            Panel1Index = 0;
            ViewTaskDiagram(1);
            MainSplitter.Panel2Collapsed = true;
        }

        /// <summary>
        /// Find goes to the top view by Name; other views ignore it.
        /// </summary>
        public void Find()
        {
            Control c = MainSplitter.Panel1.Controls[0];
            switch (c.Name)
            {
                case "UCTaskDiagram":
                    UCTaskDiagram u = c as UCTaskDiagram;
                    u.Find();
                    break;
                case "UCProjectGantt":
                    UCProjectGantt pg = c as UCProjectGantt;
                    pg.Find();
                    break;
                case "UCresourceTime":
                    UCresourceTime u2 = c as UCresourceTime;
                    u2.Find();
                    break;
                case "UCMasterPlanView":
                    UCMasterPlanView u3 = c as UCMasterPlanView;
                    u3.Find();
                    break;
                case "UCRessourcesheet":
                    UCRessourcesheet u4 = c as UCRessourcesheet;
                    u4.Find();
                    break;
            }

        }

        /// <summary>
        /// Default layout set by ProjectMain_Load: project gantt on top, assignment gantt below,
        /// bottom panel open.
        /// </summary>
        public void ViewFullGantt()
        {
            Panel1Index = 0;
            ViewProjectGantt(1);
            ViewAssignmentGantt(2);
            MainSplitter.Panel2Collapsed = false;
        }

        public void ViewFullBaseline(DateTime dt)
        {
            Panel1Index = 0;
            ViewProjectBaseline(1,dt);
            MainSplitter.Panel2Collapsed = true;
        }

        /// <summary>
        /// Panel1 resizing and splitter moves both re-run sizeChanged so the hosted views follow
        /// the panel sizes.
        /// </summary>
        private void MainSplitter_Panel1_Resize(object sender, EventArgs e)
        {
            sizeChanged();
        }
        private void MainSplitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            sizeChanged();
        }

        internal void ExcelVisuals()
        {
            VisualGraphs vg = new VisualGraphs();
            vg.ShowDialog();
        }

        /// <summary>
        /// After the custom field dialog closes, reinitializes the project's menu setup and, if the
        /// gantt is on top, rebuilds its columns and starts Update1.
        /// </summary>
        internal void CustomFieldDefintions(TransationType TransactionType)
        {
            BaseControl u;
            CustomFields cf = new CustomFields();
            cf.TransactionType = TransactionType;
            cf.ShowDialog();
            projectobject.MenuInit(false);
            u = (BaseControl)MainSplitter.Panel1.Controls[0];
            if (u.Name == "UCProjectGantt")
            {
                (u as UCProjectGantt).CreateColumns(false);
                (u as UCProjectGantt).Update1.Start();
            }
        }

        internal void CustomField()
        {
            SystemCustomFields scf = new SystemCustomFields();
            scf.ShowDialog();
        }

        /// <summary>
        /// Registers the live project again through Project.Instance.
        /// </summary>
        internal void UpdateObject()
        {
            Project.Instance(projectobject);
        }

        /// <summary>
        /// Insert, Cut, Copy and Paste act only when the gantt is the top view; Delete also reaches
        /// the resource sheet.
        /// </summary>
        internal void Insert()
        {
            BaseControl u;
            u = (BaseControl)MainSplitter.Panel1.Controls[0];
            if (u.Name == "UCProjectGantt")
            {
                (u as UCProjectGantt).InsertTask();
            }

        }

        internal void Cut()
        {
            BaseControl u;
            u = (BaseControl)MainSplitter.Panel1.Controls[0];
            if (u.Name == "UCProjectGantt")
            {
                (u as UCProjectGantt).Cut();
            }

        }

        internal void Delete()
        {
            BaseControl u;
            u = (BaseControl)MainSplitter.Panel1.Controls[0];
            if (u.Name == "UCProjectGantt")
            {
                (u as UCProjectGantt).DeleteTask();
            }
            else if (u.Name == "UCRessourcesheet") (u as UCRessourcesheet).Delete();


        }

        internal void Copy()
        {
            BaseControl u;
            u = (BaseControl)MainSplitter.Panel1.Controls[0];
            if (u.Name == "UCProjectGantt")
            {
                (u as UCProjectGantt).Copy();
            }
        }

        internal void Paste()
        {
            BaseControl u;
            u = (BaseControl)MainSplitter.Panel1.Controls[0];
            if (u.Name == "UCProjectGantt")
            {
                (u as UCProjectGantt).PasteTask();
            }
        }

        /// <summary>
        /// Prints whichever view is on top using the supplied dialog; the Print flag is false here
        /// and true in PrintPreview.
        /// </summary>
        internal void Print(System.Windows.Forms.PrintDialog pd)
        {
            BaseControl u;
            u = (BaseControl)MainSplitter.Panel1.Controls[0];
            u.printdialog = pd;
            u.Print(false);
        }

        internal void PrintPreview(System.Windows.Forms.PrintDialog pd)
        {
            BaseControl u;
            u = (BaseControl)MainSplitter.Panel1.Controls[0];
            u.printdialog = pd;
            u.Print(true);
        }

        /// <summary>
        /// Cancel does nothing. With neither Add nor Insert chosen, the template is opened in the
        /// gantt as a file and the project is marked IsNew; otherwise it is merged with
        /// AddTemplate, where ot.Add true means add and false means insert.
        /// </summary>
        internal void OpenTemplates()
        {
            OpenTemplates ot = new OpenTemplates();
            DialogResult dr = ot.ShowDialog();
            if (dr != DialogResult.Cancel)
            {
                String Tempname = ot.TempName;
                DateTime ChangedDate = ot.ChangeDate;
                UCProjectGantt u;
                if (!ot.Add && !ot.Insert)
                {
                    u = ViewsPanel[0] as UCProjectGantt;
                    u.OpenFile(Tempname, ChangedDate);
                    u.Projectobject.IsNew = true;
                }
                else
                {
                    u = (UCProjectGantt)ViewsPanel[0];
                    u.AddTemplate(Tempname, ot.Add);
                }
            }
        }

        /// <summary>
        /// Shows the rules dialog first and runs the rules only if the user answers Yes, with the
        /// wait cursor shown while ExcecuteRules runs.
        /// </summary>
        internal void ApplyRules()
        {
            Macro m = new Macro();
            m.ShowDialog();
            if (MessageBox.Show("Click Yes, If you want to run the rules ?", "Run rules", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Cursor crs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                Projectobject.ExcecuteRules();
                Cursor.Current = crs;
            }
        }

        internal void SelectAll()
        {
            Control c = MainSplitter.Panel1.Controls[0];
            switch (c.Name)
            {
                case "UCProjectGantt":
                    UCProjectGantt pg = (UCProjectGantt)c;
                    pg.SelectAll();
                    break;
            }

        }

        internal void ChangeForeColor()
        {
            Control c = MainSplitter.Panel1.Controls[0];
            switch (c.Name)
            {
                case "UCProjectGantt":
                    UCProjectGantt pg = (UCProjectGantt)c;
                    pg.ChangeForeColor();
                    break;
            }

        }
        internal void ChangeBackColor()
        {
            Control c = MainSplitter.Panel1.Controls[0];
            switch (c.Name)
            {
                case "UCProjectGantt":
                    UCProjectGantt pg = (UCProjectGantt)c;
                    pg.ChangeBackColor();
                    break;
            }

        }

        internal void ChangeFont()
        {
            Control c = MainSplitter.Panel1.Controls[0];
            switch (c.Name)
            {
                case "UCProjectGantt":
                    UCProjectGantt pg = (UCProjectGantt)c;
                    pg.ChangeFont();
                    break;
            }
        }

        /// <summary>
        /// Expand true or false is passed to the gantt's selected node; other top views ignore it.
        /// </summary>
        internal void Expand(bool expand)
        {
            Control c = MainSplitter.Panel1.Controls[0];
            switch (c.Name)
            {
                case "UCProjectGantt":
                    UCProjectGantt pg = (UCProjectGantt)c;
                    pg.ExpandSelectedNode(expand);
                    break;
            }
        }

        private void ProjectContainer_KeyDown(object sender, KeyEventArgs e)
        {
 
        }

        /// <summary>
        /// Reloads the graph view before showing it on top with the bottom panel collapsed.
        /// </summary>
        internal void ViewExecGraphs()
        {
            UCGraphShow u = (UCGraphShow)ViewsPanel.Single(uc => uc.Name.ToLower().Equals("ucgraphshow"));
            u.ReLoad();
            u.Position = 1;
            AddToPanel(u, 1);
            MainSplitter.Panel2Collapsed = true;
          }

        /// <summary>
        /// Yes saves without forcing (Save(false)), Cancel sets e.Cancel so the form stays open,
        /// and No closes without saving.
        /// </summary>
        private void ProjectContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult dr = MessageBox.Show("Do you want to save your project (" + Projectobject.Name + ")", "Closing form", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
                Save(false);
            else if (dr == DialogResult.Cancel)
                e.Cancel = true;

        }
        

    } 

}
