/*
 * User control that shows the project's work-time entries in a grid and lets the user add and edit
 * them. Selecting a task raises TaskSelected, subscribed on first Load, which calls SelectTask to
 * filter the grid to that task or show every task. reload rebuilds all rows from the project's
 * work-time list. Each node keeps its WorkTime in UserReference, and a node without one is the
 * blank row where typing creates an entry. The before-edit handler refuses edits when no task is
 * found and fills the resource drop-down. The after-edit handler writes the edited cell into the
 * entry and redraws the row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PlexityHide.GTP;
using ObroBex.ProjectEngine;

namespace ObroBex.Usercontrols
{
    public partial class UCWorkTime : BaseControl
    {
        /// <summary>
        /// Task whose entries are shown; 0 shows every entry and offers no blank row.
        /// </summary>
        int taskEuid = 0;
        /// <summary>
        /// Keeps the TaskSelected handler attached once even if Load runs again.
        /// </summary>
        bool following = false;

        public UCWorkTime()
        {
            InitializeComponent();
            worktimesheet.OnBeforeEditCell += new EditCellHandler(worktimesheet_OnBeforeEditCell);
            worktimesheet.OnAfterEditCell += new AfterEditCellHandler(worktimesheet_OnAfterEditCell);
            CurrentView = worktimesheet;
            DocumentName = "Work time";
            this.Load += new EventHandler(UCWorkTime_Load);
        }

        void UCWorkTime_Load(object sender, EventArgs e)
        {
            if (!following)
            {
                Projectobject.TaskSelected += new Project.TaskIsSelected(projectobject_TaskSelected);
                following = true;
            }
            reload();
        }

        void projectobject_TaskSelected(object Sender, int Euid)
        {
            SelectTask(Euid);
        }

        /// <summary>Shows the work time recorded on the task; 0 shows every task's and adds none.</summary>
        public void SelectTask(int EUID)
        {
            // An EUID that is 0, negative or not among the project's tasks falls back to 0.
            taskEuid = Projectobject.GetAllTasks().Any(tsk => tsk.EUID == EUID && EUID > 0) ? EUID : 0;
            reload();
        }

        public void reload()
        {
            this.worktimesheet.GridStructure.RootNodes.Clear();
            foreach (WorkTime wt in Projectobject.Worktimearray.Where(w => taskEuid == 0 || w.TaskEuid == taskEuid).OrderBy(w => w.WorkingDate))
                Fill(this.worktimesheet.GridStructure.RootNodes.AddNode(), wt);
            // The trailing blank node is where a new entry is typed, and it is added only when a
            // task is selected, because a new entry needs one.
            if (taskEuid > 0)
                this.worktimesheet.GridStructure.RootNodes.AddNode();
        }

        void Fill(GridNode g, WorkTime wt)
        {
            Task tsk = Projectobject.GetAllTasks().FirstOrDefault(t => t.EUID == wt.TaskEuid);
            g.UserReference = wt;
            g.GetCell(0).Content.Value = tsk == null ? "" : tsk.Name;
            // A missing assignment or user along the way leaves this cell empty.
            g.GetCell(1).Content.Value = Initials(tsk, wt.Assignmentid);
            g.GetCell(2).Content.Value = wt.WorkingDate;
            g.GetCell(3).Content.Value = wt.Time;
        }

        string Initials(Task tsk, int AssignmentID)
        {
            Assignments ass = tsk == null ? null : tsk.AssignemtsList.FirstOrDefault(a => a.EUID == AssignmentID);
            User usr = ass == null ? null : Projectobject.Users.FirstOrDefault(us => us.Userid == ass.UserID);
            return usr == null ? "" : usr.Initials;
        }

        void worktimesheet_OnBeforeEditCell(Grid grid, BeforeEditEventArgs beforeEdit)
        {
            WorkTime wt = beforeEdit.Cell.GridNode.UserReference as WorkTime;
            // A node without an entry is the blank row and belongs to the selected task; with
            // taskEuid 0 no task matches, so editing is refused.
            Task tsk = Projectobject.GetAllTasks().FirstOrDefault(t => t.EUID == (wt == null ? taskEuid : wt.TaskEuid));
            if (tsk == null)
            {
                beforeEdit.editAllowed = false;
                return;
            }
            // The list is rebuilt on every edit so it matches the task's current assignments.
            if (beforeEdit.Cell.Index == 1 && beforeEdit.Cell.Content is ComboText)
            {
                ComboBox box = (beforeEdit.Cell.Content as ComboText).EditBox;
                box.Items.Clear();
                foreach (Assignments ass in tsk.AssignemtsList)
                    box.Items.Add(Initials(tsk, ass.EUID));
            }
        }

        void worktimesheet_OnAfterEditCell(Grid grid, AfterEditEventArgs afterEdit)
        {
            object newvalue = afterEdit.Cell.Content.Value;
            GridNode g = afterEdit.Cell.GridNode;
            WorkTime wt = g.UserReference as WorkTime;
            // Clearing a cell changes nothing: an existing row is refilled from its entry and a
            // cleared blank row stays blank.
            if (newvalue == null || newvalue.ToString() == "")
            {
                if (wt != null) Fill(g, wt);
                return;
            }
            Task tsk = Projectobject.GetAllTasks().First(t => t.EUID == (wt == null ? taskEuid : wt.TaskEuid));
            if (wt == null)
            {
                //New entry: today, on the task's first assignment, until the user says otherwise
                this.ReadyForUndo();
                wt = new WorkTime();
                wt.TaskEuid = tsk.EUID;
                wt.WorkingDate = DateTime.Today;
                if (tsk.AssignemtsList.Count > 0) wt.Assignmentid = tsk.AssignemtsList[0].EUID;
                Projectobject.Worktimearray.Add(wt);
                // A fresh blank node is appended so another entry can be typed after this one.
                this.worktimesheet.GridStructure.RootNodes.AddNode();
            }
            switch (afterEdit.Cell.Index)
            {
                case 1:
                    // Initials are matched back to an assignment; if two share initials the first
                    // wins, and no match keeps the current assignment.
                    Assignments ass = tsk.AssignemtsList.FirstOrDefault(a => Initials(tsk, a.EUID) == newvalue.ToString());
                    if (ass != null) wt.Assignmentid = ass.EUID;
                    break;
                case 2:
                    if (Helper.IsDate(newvalue)) wt.WorkingDate = Convert.ToDateTime(newvalue).Date;
                    break;
                case 3:
                    // Hours are stored whole, and Convert.ToInt32 rounds half to even, so 7.5
                    // becomes 8 and 6.5 becomes 6.
                    if (Helper.IsNumeric(newvalue)) wt.Time = Convert.ToInt32(Helper.ConvertToDecimal(newvalue));
                    break;
            }
            // Refilling shows the stored values, so input rejected by the date or number check
            // reverts to the old value.
            Fill(g, wt);
        }
    }
}
