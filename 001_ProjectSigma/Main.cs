/*
 * Runs the application's MDI main window. At load it either opens the file given on the command
 * line or starts a new project. Each project lives in a ProjectContainer child whose status
 * messages are routed to the status bar. Menu handlers forward to the active child and do nothing
 * when there is none. The View menu is rebuilt on each opening from the active project's settings
 * and baselines.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;

namespace ObroBex
{
    /// <summary>
    /// Declares an enum whose single member names the project Gantt view.
    /// </summary>
    enum TopView
    {
        ProjectGantt
    }

    /// <summary>
    /// The main window: an MDI parent whose menu runs the commands of the active project window.
    /// </summary>
    public partial class Main : Form
    {
        /// <summary>
        /// Path handed to the constructor. An empty string makes Main_Load start a new project
        /// instead of opening a file.
        /// </summary>
        string startFile;

        /// <summary>
        /// Only stores the path; opening waits for Load so the form exists to host MDI children.
        /// </summary>
        public Main(string fileName)
        {
            InitializeComponent();
            startFile = fileName;
        }

        /// <summary>
        /// Runs once the window is created, so the first project window can attach to it as an MDI
        /// child.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            if (startFile.Length > 0)
                OpenProject(startFile);
            else
                NewProject();
        }

        /// <summary>
        /// Null when no child is open or the active child is not a ProjectContainer, which is why
        /// every command handler checks it.
        /// </summary>
        ProjectContainer Active
        {
            get { return ActiveMdiChild as ProjectContainer; }
        }

        /// <summary>
        /// The status handler is attached before Show so messages raised while the window loads or
        /// opens a file still reach the status bar. MdiParent is set before Show so the window
        /// opens inside this form, maximized.
        /// </summary>
        ProjectContainer AddContainer()
        {
            ProjectContainer pc = new ProjectContainer();
            pc.Projectobject.SendStatusMessage += new Project.StatusBarMessage(Projectobject_SendStatusMessage);
            pc.MdiParent = this;
            pc.WindowState = FormWindowState.Maximized;
            pc.Show();
            return pc;
        }

        /// <summary>
        /// The new project is flagged IsNew, and the window title comes from the project's name.
        /// </summary>
        internal ProjectContainer NewProject()
        {
            ProjectContainer pc = AddContainer();
            pc.Projectobject.IsNew = true;
            pc.Text = pc.Projectobject.Name;
            return pc;
        }

        /// <summary>
        /// Unlike the Open menu item, this path keeps the window whatever OpenFormData returns.
        /// </summary>
        internal ProjectContainer OpenProject(string fileName)
        {
            ProjectContainer pc = AddContainer();
            pc.OpenFormData(fileName);
            return pc;
        }

        /// <summary>
        /// Refresh repaints the status strip at once, so the text shows even while the UI thread is
        /// busy with long work.
        /// </summary>
        void Projectobject_SendStatusMessage(string Text, bool Refresh)
        {
            statusLabel.Text = Text;
            if (Refresh)
                statusStrip1.Refresh();
        }

        /// <summary>
        /// Lets the newly activated project window bring its state up to date. The event also fires
        /// when the last child closes, and Active is null then.
        /// </summary>
        private void Main_MdiChildActivate(object sender, EventArgs e)
        {
            if (Active != null)
                Active.UpdateObject();
        }

        /// <summary>
        /// The baseline submenu is cleared first so repeated openings do not pile up entries. With
        /// no active window, the submenu stays empty and the check marks keep their last state.
        /// </summary>
        private void viewToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            baselineToolStripMenuItem.DropDownItems.Clear();
            if (Active == null)
                return;
            Project p = Active.Projectobject;
            showWeekendsToolStripMenuItem.Checked = p.Settings.ShowWeekends;
            weekNumbersToolStripMenuItem.Checked = p.Settings.ShowWeekNumbers;
            onlyWorkingHoursToolStripMenuItem.Checked = p.Settings.ShowOnlyWorkhours;
            fishEyeToolStripMenuItem.Checked = p.Settings.FishEyeEnabled;
            // Ten baseline slots are checked and empty ones are skipped. Each entry shows its
            // baseline date as text.
            foreach (BaseLine bl in new[] { p.BaseLine1, p.BaseLine2, p.BaseLine3, p.BaseLine4, p.BaseLine5, p.BaseLine6, p.BaseLine7, p.BaseLine8, p.BaseLine9, p.BaseLine10 }.Where(b => b != null))
            {
                DateTime dt = bl.BaseLineDate;
                // dt is a fresh local on each pass, so each item keeps its own date. Active is
                // read at click time, so the item acts on whichever window is active then.
                baselineToolStripMenuItem.DropDownItems.Add(dt.ToString(), null, (s, a) => Active.ViewFullBaseline(dt));
            }
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e) { NewProject(); }
        /// <summary>
        /// An empty name is passed to OpenFormData. When it returns an empty string, the
        /// just-created window is disposed so no blank project is left behind.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e) { ProjectContainer pc = AddContainer(); if (pc.OpenFormData("").Length == 0) pc.Dispose(); }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e) { Close(); }
        /// <summary>
        /// Opens a separate Test form that is not tied to any project window.
        /// </summary>
        private void engineTestToolStripMenuItem_Click(object sender, EventArgs e) { new Test().Show(); }

        // The commands of the active project window.
        private void openTemplateToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.OpenTemplates(); }
        private void saveToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.Save(false); }
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.Save(true); }
        private void saveTemplateToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.SaveTemp(); }
        /// <summary>
        /// Print runs only after the dialog is confirmed, while preview receives the same dialog
        /// without showing it.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null && printDialog1.ShowDialog() == DialogResult.OK) Active.Print(printDialog1); }
        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.PrintPreview(printDialog1); }
        private void excelReportsToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ExportGanttMenu(); }
        /// <summary>
        /// The three grid exports differ only in the number passed: 0 from the All item, 1 from
        /// Summaries and 2 from Tasks.
        /// </summary>
        private void ganttGridAllToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ExportGanttGrid(0); }
        private void ganttGridSummariesToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ExportGanttGrid(1); }
        private void ganttGridTasksToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ExportGanttGrid(2); }
        /// <summary>
        /// The scrum board and scrum list share one export and differ only by the flag: true for
        /// the board, false for the list.
        /// </summary>
        private void scrumBoardToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ExportScrumBoard(true); }
        private void scrumListToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ExportScrumBoard(false); }
        private void burndownChartToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ExportBurndownchart(); }
        private void excelVisualsToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ExcelVisuals(); }
        private void undoToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.Undo(); }
        private void redoToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.Redo(); }
        private void cutToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.Cut(); }
        private void copyToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.Copy(); }
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.Paste(); }
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.Delete(); }
        private void insertTaskToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.Insert(); }
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.SelectAll(); }
        private void findToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.Find(); }
        private void indentToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.Indent(); }
        private void outdentToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.OutDent(); }
        /// <summary>
        /// Expand and collapse share one method: true expands, false collapses.
        /// </summary>
        private void expandToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.Expand(true); }
        private void collapseToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.Expand(false); }
        private void fontToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ChangeFont(); }
        private void textColourToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ChangeForeColor(); }
        private void backgroundColourToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ChangeBackColor(); }
        private void ganttToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ViewFullGantt(); }
        private void masterPlanToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ViewMasterGannt(); }
        private void assignmentsToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ViewAssignments(); }
        private void resourceSheetToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ViewResourcesheet(1); }
        private void allocationToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ViewFullAllocationsheet(); }
        private void workTimeToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ViewFullWorkTime(); }
        /// <summary>
        /// Task usage and resource usage share one view: true for tasks, false for resources.
        /// </summary>
        private void taskUsageToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ViewFullTimeUsage(true); }
        private void resourceUsageToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ViewFullTimeUsage(false); }
        private void wbsDiagramToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.WBSTaskDiagram(); }
        private void graphsToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ViewExecGraphs(); }
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ZoomIn(); }
        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ZoomOut(); }
        private void zoomToProjectToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ZoomToScreen(); }
        private void zoomToTaskToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ZoomToStart(); }
        /// <summary>
        /// Passes the menu item's current Checked state, so the filter follows whatever state the
        /// item shows when clicked.
        /// </summary>
        private void filterToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.Filter(filterToolStripMenuItem.Checked); }
        private void projectInformationToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ProjectInformation(); }
        private void taskInformationToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.TaskInformation(); }
        /// <summary>
        /// The same definitions dialog serves both scopes, chosen by the TransationType passed.
        /// </summary>
        private void customFieldsProjectToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.CustomFieldDefintions(TransationType.Project); }
        private void customFieldsTaskToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.CustomFieldDefintions(TransationType.Tasks); }
        private void customFieldValuesToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.CustomField(); }
        private void createBaselineToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.CreateBaseline(); }
        private void rulesToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) Active.ApplyRules(); }

        // Timescale: each toggles the project's setting, then the views redraw their time scales.
        private void showWeekendsToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) { Active.Projectobject.Settings.ShowWeekends = !Active.Projectobject.Settings.ShowWeekends; Active.RefreshGanttMenu(); } }
        private void weekNumbersToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) { Active.Projectobject.Settings.ShowWeekNumbers = !Active.Projectobject.Settings.ShowWeekNumbers; Active.RefreshGanttMenu(); } }
        private void onlyWorkingHoursToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) { Active.Projectobject.Settings.ShowOnlyWorkhours = !Active.Projectobject.Settings.ShowOnlyWorkhours; Active.RefreshGanttMenu(); } }
        private void fishEyeToolStripMenuItem_Click(object sender, EventArgs e) { if (Active != null) { Active.Projectobject.Settings.FishEyeEnabled = !Active.Projectobject.Settings.FishEyeEnabled; Active.RefreshGanttMenu(); } }
    }
}
