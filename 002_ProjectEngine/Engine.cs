/*
 * Models a scheduling project for a task grid: a tree of tasks with empty placeholder rows,
 * predecessor links keyed by EUID, users with assignments and timesheet entries, and the grid's
 * column layout. Edits come in through the Change, Add and Delete methods. Each one finds its task
 * by EUID (or by row ID) and applies the change to the task and its assignments. UpdateLinks then
 * walks the successor links to re-place dependent tasks and raises UpdateScreen. Structural edits
 * end in RecalculateTasks, which restores the empty-row margin, renumbers WBS codes and row IDs,
 * rebuilds the per-user daily allocation and drops links whose tasks are gone. Row IDs change with
 * every renumbering while EUIDs stay fixed; saving, loading, templates and copy/paste move tasks
 * through XML serialization, and UpdateScreenenabled holds back repaints during batch work.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace ObroBex.ProjectEngine
{
    /// <summary>
    /// Root of the task tree (its Children are the top-level rows) that also holds the links,
    /// users, timesheet entries and column settings; a static slot exposes one current project
    /// through Instance and ActiveProject.
    /// </summary>
    public class Project : ProjectBase
    {
        /// <summary>
        /// Filter strings stored with the project; ReloadProject takes them from the loaded file.
        /// </summary>
        public List<string> Filter { get; set; } = new List<string>();
        /// <summary>
        /// SaveProject and LoadProject raise the status event with Refresh false before the work
        /// starts and with true once it has succeeded or failed.
        /// </summary>
        public delegate void StatusBarMessage(string Text, bool Refresh);
        public event StatusBarMessage SendStatusMessage;
        /// <summary>
        /// Raised after recalculation and link updates only while UpdateScreenenabled is true;
        /// RefreshALlScreen, AddTemplates, AddToSummaries and ExcecuteRules raise it directly once
        /// at the end of their batch.
        /// </summary>
        public event LinesUpdated UpdateScreen;
        public event TaskIsSelected TaskSelected;
        public event UserIsSelected UserSelected;
        /// <summary>
        /// Titles, enabled flags and dropdown lists for the task custom columns; UpdateColumn reads
        /// its "&lt;column&gt;Enabled" fields by reflection, so renaming those fields changes which
        /// cell type the Text and YesNo columns get.
        /// </summary>
        public CustomFiledsTitles TaskCustomFieldsTitle { get; set; }
        public CustomFiledsTitles ProjectCustomFieldsTitle { get; set; }
        public delegate void LinesUpdated();
        public delegate void TaskIsSelected(object Sender, int Euid);
        public delegate void UserIsSelected(int id);

        /// <summary>
        /// Each value equals its position: GetNameById maps positions to values and MenuInit builds
        /// MenuList in this order. UpdateColumn tests Date1–Date10, Text1–Text10 and YesNo1–YesNo10
        /// as numeric ranges, so each group must stay contiguous. Underscores become spaces in the
        /// column display names.
        /// </summary>
        public enum TaskColumns
        {
            Id = 0,
            Note = 1,
            Name = 2,
            Unit = 3,
            Start = 4,
            Finish = 5,
            Duration = 6,
            Work = 7,
            Actual_Work = 8,
            Remaining_Work = 9,
            Work_Percent = 10,
            WBS = 11,
            Outline = 12,
            Milestone = 13,
            EUID = 14,
            ISEmpty = 15,
            Smily = 16,
            Resources = 17,
            Predecessor = 18,
            Text1 = 19,
            Text2 = 20,
            Text3 = 21,
            Text4 = 22,
            Text5 = 23,
            Text6 = 24,
            Text7 = 25,
            Text8 = 26,
            Text9 = 27,
            Text10 = 28,
            Number1 = 29,
            Number2 = 30,
            Number3 = 31,
            Number4 = 32,
            Number5 = 33,
            Number6 = 34,
            Number7 = 35,
            Number8 = 36,
            Number9 = 37,
            Number10 = 38,
            Date1 = 39,
            Date2 = 40,
            Date3 = 41,
            Date4 = 42,
            Date5 = 43,
            Date6 = 44,
            Date7 = 45,
            Date8 = 46,
            Date9 = 47,
            Date10 = 48,
            YesNo1 = 49,
            YesNo2 = 50,
            YesNo3 = 51,
            YesNo4 = 52,
            YesNo5 = 53,
            YesNo6 = 54,
            YesNo7 = 55,
            YesNo8 = 56,
            YesNo9 = 57,
            YesNo10 = 58,
            Status = 59,
            Budget = 60,
            Actual_Cost = 61,
            Earned_Value = 62,
            BAC = 63,
            Estimate_Cost = 64,
            SVP = 65,
            SPI = 66,
            VAC = 67,
            ETC = 68,
            EAC = 69,
            Completed_Planned = 70,
            Completed_Actual = 71,
            TSPI = 72,
            SV = 73,
            CVP = 74,
            TCPI = 75,
            CPI = 76,
            Cost_Variance = 77,
            Planned_Value = 78,
            Estimated_Finish = 79,
            Delay_Percent = 80
        }

        /// <summary>
        /// Constructor for a new project: on top of the shared defaults it sets StatusDate and
        /// Currency, enables project custom field Text1 titled "Project Manager" and builds the
        /// full column list. Settings is created before MenuInit because UpdateColumn reads
        /// Settings.ShowTaskCalendar for the Start and Finish columns; the Rules list is assigned
        /// afterwards.
        /// </summary>
        public Project(bool Menu)
        {
            ID = 1;
            EUID = 1;

            Start = DateTime.Now;
            Finish = DateTime.Now;
            Name = "Project";
            Work = 0;
            ActualWork = 0;
            StatusDate = DateTime.Now;
            RemainingWork = 0;
            ProjectCalculation.ItemStartChanged += new EventHandler(ProjectCalculation_ItemStartChanged);
            projectCalculation = new ProjectCalculation();
            TaskCustomFieldsTitle = new CustomFiledsTitles();
            ProjectCustomFieldsTitle = new CustomFiledsTitles();
            ProjectCustomFieldsTitle.Text1 = "Project Manager";
            ProjectCustomFieldsTitle.Text1Enabled = true;
            Settings = new ProjectSettings();
            ScrumNoteHeight = 50;
            ScrumETCShow = 0;
            Currency = "$";
            ViewEarnValue = true;
            MenuInit(true);
            Settings.Rules = new List<string>();
        }

        /// <summary>
        /// Same defaults without a column list, Currency or StatusDate; an instance made this way
        /// gets MenuList from ReloadProject or from a later MenuInit(true).
        /// </summary>
        public Project()
        {
            ID = 1;
            EUID = 1;

            Start = DateTime.Now;
            Finish = DateTime.Now;
            Settings = new ProjectSettings();
            Name = "Project";
            Work = 0;
            ActualWork = 0;
            RemainingWork = 0;
            ProjectCalculation.ItemStartChanged += new EventHandler(ProjectCalculation_ItemStartChanged);
            projectCalculation = new ProjectCalculation();
            TaskCustomFieldsTitle = new CustomFiledsTitles();
            ProjectCustomFieldsTitle = new CustomFiledsTitles();
            ScrumNoteHeight = 50;
            ScrumETCShow = 0;
            ViewEarnValue = true;
            Settings.Rules = new List<string>();
        }

        /// <summary>
        /// With Refresh true, MenuList is cleared and rebuilt with one entry per enum value, in
        /// enum order, and every column named in the switch is hidden. That leaves Id, Note, Name,
        /// Start, Finish, Duration, Resources and Predecessor visible, plus Status, which
        /// UpdateColumn always unhides. With Refresh false the existing entries keep their name,
        /// width and hide state, and only the cell types and the widths that UpdateColumn fixes are
        /// reapplied.
        /// </summary>
        public void MenuInit(bool Refresh)
        {
            if (Refresh) MenuList.Clear();
            var allValues = Enum.GetValues(typeof(TaskColumns));
            foreach (TaskColumns value in allValues)
            {
                string columnName = Enum.GetName(typeof(TaskColumns), value);
                bool hide = false;
                switch (value)
                {
                    case TaskColumns.Unit:
                    case TaskColumns.Work:
                    case TaskColumns.Actual_Work:
                    case TaskColumns.Remaining_Work:
                    case TaskColumns.Work_Percent:
                    case TaskColumns.WBS:
                    case TaskColumns.Outline:
                    case TaskColumns.Milestone:
                    case TaskColumns.EUID:
                    case TaskColumns.ISEmpty:
                    case TaskColumns.Smily:
                    case TaskColumns.Text1:
                    case TaskColumns.Text2:
                    case TaskColumns.Text3:
                    case TaskColumns.Text4:
                    case TaskColumns.Text5:
                    case TaskColumns.Text6:
                    case TaskColumns.Text7:
                    case TaskColumns.Text8:
                    case TaskColumns.Text9:
                    case TaskColumns.Text10:
                    case TaskColumns.Number1:
                    case TaskColumns.Number2:
                    case TaskColumns.Number3:
                    case TaskColumns.Number4:
                    case TaskColumns.Number5:
                    case TaskColumns.Number6:
                    case TaskColumns.Number7:
                    case TaskColumns.Number8:
                    case TaskColumns.Number9:
                    case TaskColumns.Number10:
                    case TaskColumns.Date1:
                    case TaskColumns.Date2:
                    case TaskColumns.Date3:
                    case TaskColumns.Date4:
                    case TaskColumns.Date5:
                    case TaskColumns.Date6:
                    case TaskColumns.Date7:
                    case TaskColumns.Date8:
                    case TaskColumns.Date9:
                    case TaskColumns.Date10:
                    case TaskColumns.YesNo1:
                    case TaskColumns.YesNo2:
                    case TaskColumns.YesNo3:
                    case TaskColumns.YesNo4:
                    case TaskColumns.YesNo5:
                    case TaskColumns.YesNo6:
                    case TaskColumns.YesNo7:
                    case TaskColumns.YesNo8:
                    case TaskColumns.YesNo9:
                    case TaskColumns.YesNo10:
                    case TaskColumns.Status:
                    case TaskColumns.Budget:
                    case TaskColumns.Actual_Cost:
                    case TaskColumns.Earned_Value:
                    case TaskColumns.BAC:
                    case TaskColumns.Estimate_Cost:
                    case TaskColumns.SVP:
                    case TaskColumns.SPI:
                    case TaskColumns.VAC:
                    case TaskColumns.ETC:
                    case TaskColumns.EAC:
                    case TaskColumns.Completed_Planned:
                    case TaskColumns.Completed_Actual:
                    case TaskColumns.TSPI:
                    case TaskColumns.SV:
                    case TaskColumns.CVP:
                    case TaskColumns.TCPI:
                    case TaskColumns.CPI:
                    case TaskColumns.Cost_Variance:
                    case TaskColumns.Planned_Value:
                    case TaskColumns.Estimated_Finish:
                    case TaskColumns.Delay_Percent:
                        // hide is only set when rebuilding; on the refresh-only path
                        // UpdateColumn(value) uses the stored Hide instead.
                        if (Refresh) hide = true;
                        break;
                }
                if (Refresh) AddColumns(value, columnName, 0, hide);
                else UpdateColumn(value);
            }
        }

        /// <summary>
        /// A saved list whose count differs from the enum's is rebuilt from scratch, which drops
        /// its saved widths and visibility; a list of matching size is only refreshed.
        /// </summary>
        private void ValidateMenuList()
        {
            var allValues = Enum.GetValues(typeof(TaskColumns));
            if (allValues.Length != MenuList.Count)
            {
                MenuInit(true);
            }
            else
                MenuInit(false);
        }

        /// <summary>
        /// Looks the entry up by ColType and reapplies settings using its stored Name, which has
        /// spaces where the enum has underscores because AddColumns converted it; this is why the
        /// Estimated_Finish and Delay_Percent checks below accept both spellings.
        /// </summary>
        public void UpdateColumn(TaskColumns value)
        {
            var diff = MenuList.FirstOrDefault(mnl => mnl.ColType == value);
            UpdateColumn(diff, value, diff.Name, diff.Width, diff.Hide);
        }

        /// <summary>
        /// Starts from defaults (editable, movable, cell type "ST", width 50 when width is 0). It
        /// then overrides them by column name and finally by enum range. Name arrives as the raw
        /// enum name from AddColumns (e.g. "Estimated_Finish") but spaced from the public overload
        /// ("Estimated Finish").
        /// </summary>
        private void UpdateColumn(ColumnDiff diff, TaskColumns value, string Name, int width, bool Hide)
        {
            diff.ReadOnly = false;
            diff.Width = width == 0 ? 50 : width;
            diff.AllowMove = true;
            diff.CellType = "ST";
            diff.Hide = Hide;
            // The Id column is fixed whatever width is passed: not movable, 30 wide, read-only.
            if (Name == TaskColumns.Id.ToString())
            {
                diff.AllowMove = false;
                diff.Width = 30;
                diff.ReadOnly = true;
            }
            else if (Name == TaskColumns.Resources.ToString()) diff.CellType = "CT";
            else if (Name == TaskColumns.Milestone.ToString()) diff.CellType = "BC";
            else if (Name == TaskColumns.Note.ToString())
            {
                diff.CellType = "CC";
                diff.AllowMove = false;
                diff.Width = 50;
            }
            else if (Name == TaskColumns.Outline.ToString() || Name == TaskColumns.WBS.ToString())
            {
                diff.ReadOnly = true;
            }
            else if (Name == TaskColumns.Smily.ToString())
            {
                diff.CellType = "CC";
                diff.AllowMove = true;
                diff.Width = 20;
            }
            else if (Name == TaskColumns.Estimated_Finish.ToString().Replace("_", " ") || Name == TaskColumns.Estimated_Finish.ToString())
            {
                diff.AllowMove = true;
                diff.ReadOnly = true;
                diff.Width = 60;
            }
            else if (Name == TaskColumns.Delay_Percent.ToString().Replace("_", " ") || Name == TaskColumns.Delay_Percent.ToString())
            {
                diff.CellType = "CT";
                diff.AllowMove = true;
                diff.ReadOnly = true;
                diff.Width = 30;
            }
            else
                if (Name == TaskColumns.Name.ToString()) diff.Width = width == 0 ? 120 : width;
            else if (Name == TaskColumns.Status.ToString())
            {
                // Status is forced visible here, so hiding it does not survive MenuInit or
                // ValidateMenuList.
                diff.Hide = false;
                diff.CellType = "CT";
            }
            else if (Name == TaskColumns.EUID.ToString())
            {
                diff.ReadOnly = true;
            }
            else if (Name == TaskColumns.Start.ToString() || Name == TaskColumns.Finish.ToString())
            {
                // With ShowTaskCalendar the Start and Finish columns use "TD", the same cell type
                // the Date1–Date10 columns get; width 0 gives 100.
                if (Settings.ShowTaskCalendar)
                    diff.CellType = "TD";
                diff.Width = width == 0 ? 100 : width;
            }

            // These range checks run after the name checks and can override them. Date1–Date10
            // always get "TD". Text and YesNo columns get "CT" only when their Enabled flag is
            // true and, for Text columns, their dropdown list has at least one entry. YesNo
            // columns need only the flag, since GetTextCustomFieldsCollection always hands them a
            // Yes/No pair.
            if (value >= TaskColumns.Date1 && value <= TaskColumns.Date10)
                diff.CellType = "TD";
            else if ((value >= TaskColumns.Text1 && value <= TaskColumns.Text10) || (value >= TaskColumns.YesNo1 && value <= TaskColumns.YesNo10))
            {
                // The field name comes from the enum name, so TaskColumns.YesNo2 reads
                // "YesNo2Enabled"; Type.GetField without binding flags finds public fields only.
                string field = value + "Enabled";
                var enabledField = TaskCustomFieldsTitle.GetType().GetField(field);
                bool enabled = (bool)enabledField.GetValue(TaskCustomFieldsTitle);
                if (enabled)
                {
                    if ((GetTextCustomFieldsCollection(value).Count > 0) || (value >= TaskColumns.YesNo1 && value <= TaskColumns.YesNo10))
                        diff.CellType = "CT";
                }
            }
        }

        /// <summary>
        /// The display name gets spaces for underscores ("Actual_Work" becomes "Actual Work") while
        /// UpdateColumn receives the raw enum name; appending means MenuList order follows call
        /// order.
        /// </summary>
        public void AddColumns(TaskColumns value, string Name, int width, bool hide)
        {
            ColumnDiff diff = new ColumnDiff();
            diff.ColType = value;
            diff.Name = Name.Replace("_", " ");
            UpdateColumn(diff, value, Name, width, hide);

            MenuList.Add(diff);
        }

        /// <summary>
        /// For Text1–Text10 it returns the same list object held by TaskCustomFieldsTitle, or a new
        /// empty list when that is null. Any other column, YesNo included, gets a fresh two-item
        /// list: "Yes"/"true" and "No"/"false".
        /// </summary>
        public List<CustomFiledsDropDown> GetTextCustomFieldsCollection(TaskColumns column)
        {
            List<CustomFiledsDropDown> items = new List<CustomFiledsDropDown>();
            switch (column)
            {
                case TaskColumns.Text1:
                    items = TaskCustomFieldsTitle.TextList1;
                    break;
                case TaskColumns.Text2:
                    items = TaskCustomFieldsTitle.TextList2;
                    break;
                case TaskColumns.Text3:
                    items = TaskCustomFieldsTitle.TextList3;
                    break;
                case TaskColumns.Text4:
                    items = TaskCustomFieldsTitle.TextList4;
                    break;
                case TaskColumns.Text5:
                    items = TaskCustomFieldsTitle.TextList5;
                    break;
                case TaskColumns.Text6:
                    items = TaskCustomFieldsTitle.TextList6;
                    break;
                case TaskColumns.Text7:
                    items = TaskCustomFieldsTitle.TextList7;
                    break;
                case TaskColumns.Text8:
                    items = TaskCustomFieldsTitle.TextList8;
                    break;
                case TaskColumns.Text9:
                    items = TaskCustomFieldsTitle.TextList9;
                    break;
                case TaskColumns.Text10:
                    items = TaskCustomFieldsTitle.TextList10;
                    break;
                default:
                    CustomFiledsDropDown c = new CustomFiledsDropDown();

                    c.Name = "Yes";
                    c.Value = "true";
                    items.Add(c);

                    c = new CustomFiledsDropDown();
                    c.Name = "No";
                    c.Value = "false";
                    items.Add(c);

                    break;
            }
            if (items == null)
                items = new List<CustomFiledsDropDown>();

            return items;
        }

        /// <summary>
        /// The column's index in MenuList, i.e. its grid position: right after a rebuild this
        /// equals the enum value, after loading it follows the saved order. Single throws when the
        /// column is missing or listed twice.
        /// </summary>
        public int GetCellPosition(TaskColumns colvalue)
        {
            return MenuList.IndexOf(MenuList.Single(ml => ml.ColType == colvalue));
        }

        /// <summary>
        /// Instance stores and returns the given project; ActiveProject reads it and stays null
        /// until Instance is called. AddTempTask reads ActiveProject.WorkingHours, so templates
        /// depend on it being set.
        /// </summary>
        private static Project MainProject = null;
        public static Project Instance(Project obj)
        {
            MainProject = obj;
            return MainProject;
        }

        public static Project ActiveProject
        {
            get { return Project.MainProject; }
        }

        /// <summary>
        /// Collects assignments in pre-order: each task's own, then those of its descendants.
        /// </summary>
        List<Assignments> GetAllAssignments(List<Task> allTasks)
        {
            List<Assignments> tempList = new List<Assignments>();
            foreach (Task ts in allTasks)
            {
                tempList.AddRange(ts.AssignemtsList);
                if (ts.HasChildren)
                    tempList.AddRange(GetAllAssignments(ts.Children));
            }
            return tempList;
        }

        /// <summary>
        /// Flattens the tree in pre-order, so a parent precedes its children and list order matches
        /// grid row order; empty placeholder rows are included. Each call builds a new list, and
        /// the lookups below call it once per query.
        /// </summary>
        List<Task> GetAllTasks(List<Task> allTasks)
        {
            List<Task> tempList = new List<Task>();
            foreach (Task ts in allTasks)
            {
                tempList.Add(ts);
                if (ts.HasChildren)
                    tempList.AddRange(GetAllTasks(ts.Children));
            }
            return tempList;
        }

        public List<Assignments> GetAllAssignments()
        {
            return GetAllAssignments(Children);
        }

        public List<Task> GetAllTasks()
        {
            return GetAllTasks(Children);
        }

        /// <summary>
        /// Numbers non-empty children by their position among non-empty siblings, prefixed with the
        /// parent's code: the third real child of "2" becomes "2.3", one outline level deeper.
        /// Empty rows are skipped and use up no number.
        /// </summary>
        private void UpdateWBS(Task Parenttask)
        {
            foreach (Task ts in Parenttask.Children.Where(ts => !ts.IsEmpty).ToList()) //atualiza subtasks
            {
                ts.WBS = Parenttask.WBS + "." + (Parenttask.Children.Where(ch => !ch.IsEmpty).ToList().IndexOf(ts) + 1);
                ts.Outline = Parenttask.Outline + 1;
                if (ts.HasChildren)
                    UpdateWBS(ts);
            }
        }

        /// <summary>
        /// Top-level real tasks get outline 1 and codes "1", "2", …; rows real, empty, real become
        /// "1", none, "2".
        /// </summary>
        public void UpdateWBS() //atualiza summary tasks depois atualiza subtasks
        {
            foreach (Task ts in Children.Where(it => !it.IsEmpty).ToList()) //atualiza summarys
            {
                ts.Outline = 1;
                ts.WBS = (Children.Where(it => !it.IsEmpty).ToList().IndexOf(ts) + 1).ToString();
                if (ts.HasChildren)
                    UpdateWBS(ts);
            }
        }

        /// <summary>
        /// Numbers every row, empty ones included, 1..n in pre-order, so IDs are grid row numbers
        /// and shift after inserts, moves and deletes while EUIDs stay put.
        /// </summary>
        void UpdateID()
        {
            int Id = 0;
            foreach (Task ts in GetAllTasks())
            {
                Id++;
                ts.ID = Id;
            }
        }

        #region Public_Methods
        /// <summary>
        /// Inserts an empty row before the row with this ID and renumbers without the margin step,
        /// so the value returned is the ID the new row now holds — the ID passed in, when that row
        /// existed.
        /// </summary>
        public int AddEmptyLine(int ID)
        {
            return AddTask(ID, true);
        }

        /// <summary>
        /// Inserts without renumbering, hands the returned ID to UndoTaskEmpty to make the row a
        /// real task with a fresh EUID, then names it; ChangeTaskName supplies a default start and
        /// work and recalculates.
        /// </summary>
        public int AddTask(string TaskName, int ID)
        {
            int euid = UndoTaskEmpty(AddTask(ID, false));
            ChangeTaskName(TaskName, euid);
            return euid;
        }

        /// <summary>
        /// return the active user 
        /// </summary>
        /// <returns></returns>
        public User GetDefaultUser()
        {
            // Null when no user's Userid equals DefaultUser.
            return this.Users.FirstOrDefault(user => user.Userid == DefaultUser);
        }

        /// <summary>
        /// Turns the row with this ID into a real task when it is an empty placeholder (EUID −1)
        /// and returns its EUID; a row that is already real is returned unchanged. First throws
        /// when no row has this ID.
        /// </summary>
        public int UndoTaskEmpty(int ID)
        {
            int returemptyid = -1;
            var item = GetAllTasks().First(tsk => tsk.ID == ID);
            returemptyid = item.EUID;
            if (item.EUID == -1)
            {
                // The new EUID is the highest existing EUID plus one, or 1 when every row is a
                // placeholder: EUIDs {−1, 3, 7} give 8, {−1, −1} give 1.
                var lasttsk = GetAllTasks().OrderBy(ts => ts.EUID).LastOrDefault();
                item.UndoEmptyTask();
                item.EUID = lasttsk.EUID == -1 ? 1 : lasttsk.EUID + 1;
                returemptyid = item.EUID;

                var lastItem = GetAllTasks().FirstOrDefault(tsk => tsk.ID == ID - 1);
                if (lastItem != null && lastItem.EUID > 0 && lastItem.Parent != null && lastItem.Parent.Expanded && item.Parent == null)
                {
                    Children.Remove(item);
                    lastItem.Parent.Children.Add(item);
                    if (lastItem.Parent.Status == ScrumStatus.SPRINT)
                        item.Status = ScrumStatus.ToDo;
                }

                // When the row above is a sibling (both top-level, or same parent EUID), the new
                // task is spliced into its chain. Every successor of the row above is relinked to
                // the new task, and the new task gets the row above as its predecessor. Example:
                // row 4 precedes a task whose Predecessor is "4"; for new row 5 that string's "4;"
                // becomes "5;" and row 5 receives "4;".
                if (lastItem != null && ((lastItem.Parent == null && item.Parent == null) || (lastItem.Parent != null && item.Parent != null && lastItem.Parent.EUID == item.Parent.EUID)))
                {
                    // The outgoing links are copied through an XML round trip, so the loop reads
                    // snapshots of their values while AddTasklink removes or re-lags the
                    // originals.
                    List<TaskLink> successorLinks = this.TaskLinks.Where(tsk => tsk.FromTaskEUID == lastItem.EUID).ToList();
                    string temp = Helper.XmlSerializeToString(successorLinks);
                    successorLinks = Helper.XmlDeserializeFromString<List<TaskLink>>(temp);

                    string newpredecessor = lastItem.ID.ToString() + ";";
                    string curpredecessor = item.ID.ToString() + ";";

                    foreach (TaskLink lk in successorLinks)
                    {
                        Task currentpredecessor = GetAllTasks().Single(ts => ts.EUID == lk.ToTaskEUID);
                        string pred = currentpredecessor.Predecessor + ";";

                        pred = pred.Replace(newpredecessor, curpredecessor);
                        AddTasklink(pred, lk.ToTaskEUID);
                    }

                    if (successorLinks.Count() > 0) //the line has succsessors, so we need to add a new
                        AddTasklink(newpredecessor, returemptyid);
                }

                // WBS is renumbered after the possible move into a summary; row IDs are not
                // renumbered here.
                UpdateWBS();
            }
            return returemptyid;
        }

        public void ChangeNote(string TaskNote, int EUID)
        {
            var item = GetAllTasks().Where(tsk => tsk.EUID == EUID).First();
            item.Note = TaskNote;
        }

        public void ChangeNote(string Note, int EUID, int AssignmentID)
        {
            GetAllTasks().Where(tsk => tsk.EUID == EUID).First().AssignemtsList.Where(ass => ass.EUID == AssignmentID).First().Note = Note;
        }

        /// <summary>
        /// A task whose Start is still DateTime.MinValue, such as a placeholder just made real,
        /// gets a start at now and one working day of work from AddTaskStart.
        /// RecalculateTasks(true) then also restores the empty-row margin.
        /// </summary>
        public void ChangeTaskName(string TaskName, int EUID)
        {
            var item = GetAllTasks().Where(tsk => tsk.EUID == EUID).First();
            item.Name = TaskName;
            if (item.Start.Equals(DateTime.MinValue))
            {
                AddTaskStart(DateTime.Now, EUID);
            }
            RecalculateTasks();
        }

        /// <summary>
        /// Ignored for summary and empty rows; the type is copied to every assignment as well.
        /// </summary>
        public void ChangeTaskType(TaskType value, int EUID)
        {
            var item = GetAllTasks().Where(tsk => tsk.EUID == EUID).First();
            if (item.IsSummary || item.IsEmpty) return;
            item.TaskType = value;
            if (item.AssignemtsList.Count > 0)
                item.AssignemtsList.ForEach(ass => { ass.TaskType = value; });
        }

        public void ChangeScrumStatus(ScrumStatus status,  int EUID)
        {
            var item = GetAllTasks().Where(tsk => tsk.EUID == EUID).First();

            if (status == ScrumStatus.SPRINT)
            {
                int index = AddEmptyLine(item.ID + 1);
                int euid = UndoTaskEmpty(index);
                ChangeTaskName("Work Item", euid);
                Outdent(euid);
                GetAllTasks().Where(tsk => tsk.EUID == euid).First().Status = ScrumStatus.ToDo;
            }

            item.Status = status;

            if (item.Status == ScrumStatus.Tested)
                ChangeActualWork(item.Work, EUID);

            UpdateLinks(EUID);
        }

        /// <summary>
        /// Assignment-level setters find the task by EUID and the assignment by its own EUID, apply
        /// the change, then UpdateLinks re-places successors and repaints; First throws when either
        /// is missing.
        /// </summary>
        public void ChangeWork(decimal work, int EUID, int AssignmentID)
        {
            GetAllTasks().Where(tsk => tsk.EUID == EUID).First().AssignemtsList.Where(ass => ass.EUID == AssignmentID).First().ChangeWork(work);
            UpdateLinks(EUID);
        }

        /// <summary>
        /// Picks the task's first assignment for this user and passes false as the last
        /// ChangeTimeScale argument, as ChangeTimeScaleByAssignmentID does, while
        /// AddTimeScaleByAssignmentID passes true; only the by-assignment variants set StatusDate.
        /// </summary>
        public void ChangeTimeScaleByUserID(DateTime date, decimal Actualwork, int EUID, int UserID)
        {
            GetAllTasks().Where(tsk => tsk.EUID == EUID).First().AssignemtsList.Where(ass => ass.UserID == UserID).First().ChangeTimeScale(date, Actualwork, false);
            UpdateLinks(EUID);
        }

        public void AddTimeScaleByAssignmentID(DateTime date, decimal Actualwork, int EUID, int AssignmentID)
        {
            GetAllTasks().Where(tsk => tsk.EUID == EUID).First().AssignemtsList.Where(ass => ass.EUID == AssignmentID).First().ChangeTimeScale(date, Actualwork, true);
            UpdateLinks(EUID);
            StatusDate = DateTime.Now;
        }

        public void ChangeTimeScaleByAssignmentID(DateTime date, decimal Actualwork, int EUID, int AssignmentID)
        {
            GetAllTasks().Where(tsk => tsk.EUID == EUID).First().AssignemtsList.Where(ass => ass.EUID == AssignmentID).First().ChangeTimeScale(date, Actualwork, false);
            UpdateLinks(EUID);
            StatusDate = DateTime.Now;
        }

        /// <summary>
        /// Negative values are ignored; unlike the work setters, no link update or repaint follows.
        /// </summary>
        public void ChangeBudget(decimal value, int EUID)
        {
            if (value < 0) return;
            var item = GetAllTasks().Where(tsk => tsk.EUID == EUID).First();
            item.ChangeBudget(value);
        }

        /// <summary>
        /// mudanca fora do recurso
        /// </summary>
        public void ChangeTaskHourlyRate(decimal value, int EUID)
        {
            if (value < 0) return;
            var item = GetAllTasks().Where(tsk => tsk.EUID == EUID).First();
            item.ChangeTaskRate(value);
        }

        /// <summary>
        /// Negative values, summary rows and empty rows are ignored. The task takes the full value
        /// and each assignment an equal share: 30 with three assignments gives 10 each.
        /// </summary>
        public void ChangeWork(decimal value, int EUID)
        {
            if (value < 0) return;
            var task = GetAllTasks().Where(tsk => tsk.EUID == EUID).First();
            if (task.IsSummary || task.IsEmpty) return;
            task.ChangeWork(value);
            if (task.AssignemtsList.Count > 0)
                task.AssignemtsList.ForEach(ass => ass.ChangeWork(value / task.AssignemtsList.Count));
            UpdateLinks(EUID);
        }

        public void ChangeRemaingWork(decimal value, int EUID, int AssignmentID)
        {
            if (value < 0) return;
            GetAllTasks().Where(tsk => tsk.EUID == EUID).First().AssignemtsList.Where(ass => ass.EUID == AssignmentID).First().ChangeRemaingWork(value);
            UpdateLinks(EUID);
        }

        /// <summary>
        /// Remaining work is split the same way: 12 over two assignments gives 6 each.
        /// </summary>
        public void ChangeRemaingWork(decimal value, int EUID)
        {
            if (value < 0) return;
            var task = GetAllTasks().Where(tsk => tsk.EUID == EUID).First();
            if (task.IsSummary || task.IsEmpty) return;
            task.ChangeRemaingWork(value);
            if (task.AssignemtsList.Count > 0)
                task.AssignemtsList.ForEach(ass => ass.ChangeRemaingWork(value / task.AssignemtsList.Count));
            var aw = task.ActualWork;
            UpdateLinks(EUID);
        }

        public void ChangeDuration(decimal value, int EUID, int AssignmentID)
        {
            if (value < 0) return;

            var tsk = GetAllTasks().Where(ts => ts.EUID == EUID).First();
            if (tsk.IsSummary || tsk.IsEmpty) return;

            GetAllTasks().Where(ts => ts.EUID == EUID).First().AssignemtsList.Where(ass => ass.EUID == AssignmentID).First().ChangeDuration(value);
            UpdateLinks(EUID);
        }

        /// <summary>
        /// Duration is also divided equally: 6 with two assignments gives each one 3.
        /// </summary>
        public void ChangeDuration(decimal value, int EUID)
        {
            if (value < 0) return;
            var task = GetAllTasks().Where(tsk => tsk.EUID == EUID).First();
            if (task.IsSummary || task.IsEmpty) return;
            task.ChangeDuration(value);
            if (task.AssignemtsList.Count > 0)
                task.AssignemtsList.ForEach(ass => ass.ChangeDuration(value / task.AssignemtsList.Count));
            UpdateLinks(EUID);
        }

        public void ChangeActualWork(decimal value, int EUID, int AssignmentID)
        {
            if (value < 0) return;

            var tsk = GetAllTasks().Where(ts => ts.EUID == EUID).First();
            if (tsk.IsSummary || tsk.IsEmpty) return;

            GetAllTasks().Where(ts => ts.EUID == EUID).First().AssignemtsList.Where(ass => ass.EUID == AssignmentID).First().ChangeActualWork(value);
            UpdateLinks(EUID);
            StatusDate = DateTime.Now;
        }

        /// <summary>
        /// Actual work is split equally across assignments and StatusDate is set to now.
        /// </summary>
        public void ChangeActualWork(decimal value, int EUID)
        {
            if (value < 0) return;
            var task = GetAllTasks().Where(tsk => tsk.EUID == EUID).First();
            if (task.IsSummary || task.IsEmpty) return;
            task.ChangeActualWork(value);
            if (task.AssignemtsList.Count > 0)
                task.AssignemtsList.ForEach(ass => ass.ChangeActualWork(value / task.AssignemtsList.Count));
            UpdateLinks(EUID);
            StatusDate = DateTime.Now;
        }

        public void ChangeWorkPercent(decimal value, int EUID, int AssignmentID)
        {
            if (value < 0 || value > 100) return;

            var tsk = GetAllTasks().Where(ts => ts.EUID == EUID).First();
            if (tsk.IsSummary || tsk.IsEmpty) return;

            GetAllTasks().Where(ts => ts.EUID == EUID).First().AssignemtsList.Where(ass => ass.EUID == AssignmentID).First().ChangeWorkPercent(value);
            UpdateLinks(EUID);
        }

        /// <summary>
        /// The percentage is not divided: each assignment gets the same value; anything outside
        /// 0–100 is ignored.
        /// </summary>
        public void ChangeWorkPercent(decimal value, int EUID)
        {
            if (value < 0 || value > 100) return;
            var task = GetAllTasks().Where(tsk => tsk.EUID == EUID).First();
            if (task.IsSummary || task.IsEmpty) return;
            task.ChangeWorkPercent(value);
            if (task.AssignemtsList.Count > 0)
                task.AssignemtsList.ForEach(ass => ass.ChangeWorkPercent(value));
            UpdateLinks(EUID);
        }

        /// <summary>
        /// Does nothing when any predecessor finishes after value, or for summary and empty rows.
        /// If the assignment's new start falls before the task's old start, incoming lags are
        /// recomputed as calendar days from each predecessor's finish to value. Successors are then
        /// re-placed from LagDate; otherwise only UpdateLinks runs.
        /// </summary>
        public void ChangeStartDate(DateTime value, int EUID, int AssignmentID)
        {
            var tsk = GetAllTasks().Where(ts => ts.EUID == EUID).First();

            // Joins the incoming links with their predecessor tasks; the latest-finishing
            // predecessor sets the earliest allowed start.
            var tl = TaskLinks.Where(tlsk => tlsk.ToTaskEUID == EUID).Join(GetAllTasks(), tlk => tlk.FromTaskEUID, predtask => predtask.EUID, (tlk, predtask) => new { predtask });
            var last = tl.OrderBy(lt => lt.predtask.Finish).LastOrDefault();

            if ((last != null && last.predtask.Finish > value) || tsk.IsSummary || tsk.IsEmpty)
            {
            }
            else
            {
                var assignment = tsk.AssignemtsList.Single(ass => ass.EUID == AssignmentID);
                DateTime oldStart = tsk.Start;
                assignment.ChangeStartDate(value);
                if (assignment.Start < oldStart)
                {
                    foreach (var item in TaskLinks.Where(tlsk => tlsk.ToTaskEUID == EUID))
                    {
                        Task predecessor = GetAllTasks().First(pp => pp.EUID == item.FromTaskEUID);
                        item.Lag = baseCalander.CalculateDays(predecessor.Finish, value);
                    }

                    if (TaskLinks.Where(tlsk => tlsk.FromTaskEUID == EUID || tlsk.ToTaskEUID == EUID).Count() > 0)
                    {
                        TimeSpan t = baseCalander.GetStartWork();
                        // LagDate becomes the new start day at the calendar's start-of-work time;
                        // UpdateSuccsessor and UpdateSuccsessorsLag read it as the task's
                        // requested start, so it is set before the successor walk.
                        tsk.LagDate = new DateTime(tsk.Start.Year, tsk.Start.Month, tsk.Start.Day, t.Hours, t.Minutes, 0);
                        UpdateSuccsessorsLag(tsk);
                    }
                }
                else
                    UpdateLinks(tsk.EUID);
            }
        }

        /// <summary>
        /// For a summary, every child moves by the same offset: summary Mon 08:00, child Wed 08:00,
        /// new value Tue 08:00 gives child Thu 08:00, recursing into nested summaries. This runs
        /// even when the summary's predecessor check fails. A plain task is left alone when a
        /// predecessor finishes after value, and so is an empty row.
        /// </summary>
        public void ChangeStartDate(DateTime value, int EUID)
        {
            var tsk = GetAllTasks().Where(ts => ts.EUID == EUID).First();

            var tl = TaskLinks.Where(tlsk => tlsk.ToTaskEUID == EUID).Join(GetAllTasks(), tlk => tlk.FromTaskEUID, predtask => predtask.EUID, (tlk, predtask) => new { predtask });
            var last = tl.OrderBy(lt => lt.predtask.Finish).LastOrDefault();

            if ((last != null && last.predtask.Finish > value) || tsk.IsSummary || tsk.IsEmpty)
            {
                if (tsk.IsSummary)
                {
                    // summaryStart is read once, so every child's offset is measured from the
                    // summary's start before any child moves.
                    DateTime summaryStart = tsk.Start;
                    foreach (Task t in tsk.Children)
                    {
                        TimeSpan d = t.Start - summaryStart;
                        ChangeStartDate(value.Add(d), t.EUID);
                    }
                }
            }
            else
            {
                // Each incoming link's Lag is set to the calendar days from its predecessor's
                // finish to the chosen start, so the link keeps the gap the user picked.
                foreach (var item in TaskLinks.Where(tlsk => tlsk.ToTaskEUID == EUID))
                {
                    Task predecessor = GetAllTasks().First(pp => pp.EUID == item.FromTaskEUID);
                    item.Lag = baseCalander.CalculateDays(predecessor.Finish, value);
                }

                tsk.ChangeStartDate(value);

                if (tsk.AssignemtsList.Count > 0)
                    tsk.AssignemtsList.ForEach(ass => ass.ChangeStartDate(value));

                if (TaskLinks.Where(tlsk => tlsk.FromTaskEUID == EUID || tlsk.ToTaskEUID == EUID).Count() > 0)
                {
                    TimeSpan t = baseCalander.GetStartWork();
                    tsk.LagDate = new DateTime(tsk.Start.Year, tsk.Start.Month, tsk.Start.Day, t.Hours, t.Minutes, 0);
                    UpdateSuccsessorsLag(tsk);
                }

                // Re-applying the current actual work spreads it over the assignments, runs
                // UpdateLinks for successors and repaint, and refreshes StatusDate.
                ChangeActualWork(tsk.ActualWork, EUID);
            }
        }

        /// <summary>
        /// The start is the later of LagDate and GetPredecessorLatestDate, so the task never starts
        /// before its predecessors allow but keeps a later requested start.
        /// </summary>
        private void UpdateSuccsessor(int SuccsessorEUID)
        {
            Task thetask = GetAllTasks().First(tsk => tsk.EUID == SuccsessorEUID);
            DateTime pdate = GetPredecessorLatestDate(SuccsessorEUID);
            if (thetask.LagDate < pdate)
                thetask.ChangeStartDate(pdate);
            else
                thetask.ChangeStartDate(thetask.LagDate);
        }

        /// <summary>
        /// Depth-first walk over outgoing links. If the successor's LagDate lies after this finish,
        /// the lag is the calendar days between them. An unset LagDate (MinValue) gives lag 1,
        /// which GetPredecessorLatestDate turns into Lag − 1 = 0 days after finish. Otherwise the
        /// lag counts to the successor's current start. Each successor is re-placed before its own
        /// successors; any exception ends the walk and is discarded.
        /// </summary>
        private void UpdateSuccsessorsLag(Task task)
        {
            try
            {
                foreach (var item in TaskLinks.Where(tlsk => tlsk.FromTaskEUID == task.EUID))
                {
                    Task tskto = GetAllTasks().First(tsk => tsk.EUID == item.ToTaskEUID);
                    if (task.Finish < tskto.LagDate)
                        item.Lag = baseCalander.CalculateDays(task.Finish, tskto.LagDate);
                    else if (tskto.LagDate == DateTime.MinValue)
                        item.Lag = 1;
                    else
                        item.Lag = baseCalander.CalculateDays(task.Finish, tskto.Start);

                    UpdateSuccsessor(tskto.EUID);
                    UpdateSuccsessorsLag(tskto);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Assignment units only reject negatives, unlike the task-level rule below.
        /// </summary>
        public void ChangeUnit(decimal value, int EUID, int AssignmentID)
        {
            if (value < 0) return;

            GetAllTasks().Where(tsk => tsk.EUID == EUID).First().AssignemtsList.Where(ass => ass.EUID == AssignmentID).First().ChangeUnit(value);
            UpdateLinks(EUID);
        }

        /// <summary>
        /// Task units must be above 0 and at most 100; 0 and 101 are both ignored.
        /// </summary>
        public void ChangeUnit(decimal value, int EUID)
        {
            if (value > 100 || value <= 0) return;
            var task = GetAllTasks().Where(tsk => tsk.EUID == EUID).First();
            if (task.IsSummary || task.IsEmpty) return;
            task.ChangeUnit(value);
            UpdateLinks(EUID);
        }

        /// <summary>
        /// Pass-throughs to the calendar's hours of the day, held as decimals; UpdateAlltasks
        /// shifts task starts by WorkStart − LastworkStart.
        /// </summary>
        public decimal WorkStart
        {
            get { return BaseCalander.WorkStart; }
            set { BaseCalander.WorkStart = value; }
        }
        public decimal LastworkStart
        {
            get { return BaseCalander.LastworkStart; }
            set { BaseCalander.LastworkStart = value; }
        }
        public decimal WorkFinish
        {
            get { return BaseCalander.WorkFinish; }
        }

        public decimal WorkingHours
        {
            get { return BaseCalander.WorkingHours; }
            set { BaseCalander.WorkingHours = value; }
        }

        /// <summary>
        /// The assignment's finish is always placed at the WorkFinish hour on the chosen day: with
        /// WorkFinish 17 any time that day becomes 17:00.
        /// </summary>
        public void ChangeFinishDate(DateTime value, int EUID, int AssignmentID)
        {
            GetAllTasks().Where(tsk => tsk.EUID == EUID).First().AssignemtsList.Where(ass => ass.EUID == AssignmentID).First().ChangeFinishDate(value.Date.AddHours((double)WorkFinish));
            UpdateLinks(EUID);
        }

        /// <summary>
        /// Refused only for summary or empty rows when value is before their start. A midnight
        /// value, as a date picked without a time gives, moves to the WorkFinish hour; other times
        /// are kept. The assignments receive value as given, not the adjusted time.
        /// </summary>
        public void ChangeFinishDate(DateTime value, int EUID)
        {
            var tsk = GetAllTasks().Where(ts => ts.EUID == EUID).First();
            if ((tsk.IsSummary || tsk.IsEmpty) && tsk.Start > value) return;
            if (value.Hour == 0)
                tsk.ChangeFinishDate(value.Date.AddHours((double)WorkFinish));
            else
                tsk.ChangeFinishDate(value);

            if (tsk.AssignemtsList.Count > 0)
                tsk.AssignemtsList.ForEach(ass => ass.ChangeFinishDate(value));
            UpdateLinks(EUID);
        }

        /// <summary>
        /// Default schedule: start and finish come from ProjectCalculation, the finish from the
        /// computed start alone. Work and duration are both one day's WorkingHours (8 gives 8);
        /// remaining and actual work are 0. ChangeWork then re-applies the work through the task's
        /// own logic.
        /// </summary>
        public void AddTaskStart(DateTime TaskStart, int EUID)
        {
            Task task = GetAllTasks().Where(tsk => tsk.EUID == EUID).First();

            var startdate = this.ProjectCalculation.CalcStartTime(TaskStart);
            var finishdate = this.ProjectCalculation.CalcFinishTime(startdate);

            task.Work = WorkingHours;
            task.Duration = this.BaseCalander.WorkingHours;
            task.RemainingWork = 0;
            task.ActualWork = 0;

            task.Start = startdate;
            task.Finish = finishdate;
            task.ChangeWork(task.Work);
        }

        /// <summary>
        /// Keeps linesize empty rows below the last real task. lastTask is the highest-ID real row
        /// and lastEmptyLine the highest-ID empty row; CalcID = lastTask.ID − lastEmptyLine.ID.
        /// Example with linesize 20: last real 10, last empty 15 gives CalcID −5 and diferenca 15.
        /// </summary>
        public void AddLinesMargin()
        {
            var lastTask = GetAllTasks().OrderBy(tsk => tsk.ID).LastOrDefault(tsk => !tsk.IsEmpty); //pega a ID da task mais baixo que n da para remover
            var lastEmptyLine = GetAllTasks().OrderBy(tsk => tsk.ID).LastOrDefault(tsk => tsk.IsEmpty); //pega a ID da task mais alta tem que se remover
            int CalcID = 0;
            int SmallerCalc = 0;
            int diferenca = 0;
            int startingpoint = 0;
            if (lastTask != null && lastEmptyLine != null)
            {
                startingpoint = lastEmptyLine.ID;
                CalcID = (lastTask.ID - lastEmptyLine.ID); // calcula quantas linhas a Task que interessa esta abaixo
                if (CalcID < 0)
                    SmallerCalc = lastTask.ID;
                else
                {
                    SmallerCalc = lastTask.ID;
                }
            }

            // With no real task or no empty row, CalcID stays 0 and diferenca equals linesize; an
            // empty project with the default 20 gets rows 1..21, i.e. 21 new rows.
            if (Math.Abs(CalcID) < this.linesize)
            {
                diferenca = this.linesize - Math.Abs(CalcID); //calculo das linhas extras para fazer
            }
            else
            {
                diferenca = (Math.Abs(CalcID) - this.linesize) * -1; //diminuir linhas
            }

            // The loop is inclusive, so diferenca + 1 rows are appended at top level with
            // provisional IDs: the example above adds 16 rows, IDs 11..26, which UpdateID
            // renumbers later.
            if (diferenca >= 0) //quando o calculo necessita de aumentar linhas
            {
                SmallerCalc++;
                int lastNewId = SmallerCalc + diferenca;
                for (int i = SmallerCalc; i <= lastNewId; i++)
                {
                    Task tsk = new Task();
                    tsk.ID = i;
                    Children.Add(tsk);
                }
            }
            else //quando o calculo necessita de diminuir linhas
            {
                // Shrinking counts down from the last empty row's ID: last real 10, last empty 35
                // gives CalcID −25 and diferenca −5, so IDs 35..31 are removed from their parent
                // lists, leaving rows 11..30, i.e. 20 empty rows.
                for (int i = startingpoint; i > (startingpoint + diferenca); i--)
                {
                    Task item = GetAllTasks().FirstOrDefault(tsk => tsk.ID == i);
                    if (item != null)
                    {
                        Task pai = item.Parent;
                        if (pai == null) // apagar task que tenha nivel 1
                            Children.Remove(item);
                        else // apagar task de um nivel superior
                            pai.Children.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// Timesheet entries are removed by assignment id and task EUID together before the
        /// assignment itself is deleted.
        /// </summary>
        public void DeleteAssignment(int EUID, int AssignmentID)
        {
            Task tsk = GetAllTasks().FirstOrDefault(ts => ts.EUID == EUID);
            //delete worktimearray for this assignment
            this.worktimearray.RemoveAll(wt => wt.Assignmentid == AssignmentID && wt.TaskEuid == EUID);
            tsk.DeleteAssignment(AssignmentID);
        }

        public int AddAssignment(int Userid, int EUID)
        {
            Task A = GetAllTasks().FirstOrDefault(ts => ts.EUID == EUID);
            return A.AddAssignment(Userid);
        }

        public List<int> AddAssignment(List<User> userList, int EUID)
        {
            Task A = GetAllTasks().FirstOrDefault(ts => ts.EUID == EUID);
            return A.AddAssignment(userList);
        }

        /// <summary>
        /// First throws when no such link exists; only the link is removed and task dates are not
        /// touched.
        /// </summary>
        private void RemoveTaskPredecessor(int FromTaskEUID, int ToTaskEUID)
        {
            Task task = GetAllTasks().First(ts => ts.EUID == ToTaskEUID);
            TaskLink link = TaskLinks.First(tl => tl.ToTaskEUID == ToTaskEUID && tl.FromTaskEUID == FromTaskEUID);
            TaskLinks.Remove(link);
        }

        /// <summary>
        /// Creates the link with this lag or updates an existing link's lag, so this path never
        /// adds a second link for the same pair. Both Single lookups run first and throw when
        /// either EUID does not match exactly one task. Returns the link that existed before the
        /// call, or null if none did.
        /// </summary>
        private TaskLink AddTaskPredecessor(int FromTaskEUID, int ToTaskEUID, int dayslag)
        {
            TaskLink tl = taskLinks.FirstOrDefault(lk => lk.ToTaskEUID == ToTaskEUID && lk.FromTaskEUID == FromTaskEUID);
            Task StartTask = GetAllTasks().Single(itask => itask.EUID == FromTaskEUID);
            Task EndTask = GetAllTasks().Single(itask => itask.EUID == ToTaskEUID);
            if (tl == null)
            {
                var linkt = new TaskLink();
                linkt.FromTaskEUID = FromTaskEUID;
                linkt.ToTaskEUID = ToTaskEUID;
                linkt.Lag = dayslag;
                this.TaskLinks.Add(linkt);
            }
            else
                tl.Lag = dayslag;
            return tl;
        }

        private void ProjectCalculation_ItemStartChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Walks successors only when the task has a link in either direction, then repaints unless
        /// repaints are held back.
        /// </summary>
        public void UpdateLinks(int EUID)
        {
            if (this.TaskLinks.Where(tlsk => tlsk.FromTaskEUID == EUID || tlsk.ToTaskEUID == EUID).Count() > 0)
            {
                Task item = GetAllTasks().First(tsk => tsk.EUID == EUID);
                UpdateSuccsessorsLag(item);
            }

            if (this.UpdateScreen != null && UpdateScreenenabled)
            {
                this.UpdateScreen();
            }
        }

        /// <summary>
        /// False when From equals To or To can be reached from From along links. AddTasklink passes
        /// (successor, candidate): with links 1→2 and 2→3, adding 3 as predecessor of 1 checks (1,
        /// 3), follows 1→2 and finds 2→3, so 3 is dropped.
        /// </summary>
        private bool ValidateTaskLinks(int FromTaskEUID, int ToTaskEUID)
        {
            bool ret = FromTaskEUID != ToTaskEUID;
            foreach (var item in this.TaskLinks.Where(tli => tli.FromTaskEUID == FromTaskEUID).ToList())
            {
                if (item.ToTaskEUID == ToTaskEUID)
                {
                    ret = false;
                    break;
                }
                ret = ret && ValidateTaskLinks(item.ToTaskEUID, ToTaskEUID);
            }
            return ret;
        }

        /// <summary>
        /// Goes through the predecessors latest finish first. The first one's lag is left as typed;
        /// each later one's lag is raised to CalcDuration(its finish, the latest finish) + 1 when
        /// smaller. Both dates get AddDays(…, 0.1) minus one hour before comparing. SelectedLag is
        /// keyed by row ID and changed in place for AddTasklink to read.
        /// </summary>
        private void ValidateLinkLags(Dictionary<int, int> SelectedLag, List<Task> FromTasks, int TOEUID)
        {
            DateTime MaxDate = DateTime.MinValue;
            int oldday = 0;
            bool isFirst = true;
            foreach (Task ii in FromTasks.OrderByDescending(tsk => tsk.Finish))
            {
                if (isFirst)
                {
                    isFirst = false;
                    MaxDate = baseCalander.AddDays(ii.Finish, 0.1).AddHours(-1);
                    oldday = SelectedLag[ii.ID];
                }
                else
                {
                    int newday = SelectedLag[ii.ID];
                    DateTime CurrentDate = baseCalander.AddDays(ii.Finish, 0.1).AddHours(-1);
                    int Days = baseCalander.CalcDuration(CurrentDate, MaxDate) + 1;
                    if (newday < Days)
                        SelectedLag[ii.ID] = Days;
                }
            }
        }

        /// <summary>
        /// Replaces the incoming links of ToTaskEUID from a ';'-separated string of row IDs, each
        /// optionally followed by "+Nd". The lag is stored as N + 1 and an entry without '+' gets
        /// 0. For "1;5+2d", row 1 gets lag 0 and row 5 lag 3; GetPredecessorLatestDate adds Lag − 1
        /// = 2 calendar days to row 5's finish. Empty and non-integer entries are skipped, and a
        /// repeated ID keeps its first lag.
        /// </summary>
        public void AddTasklink(string predecessors, int ToTaskEUID)
        {
            string[] entries = predecessors.Split(';');
            List<int> predecessorIds = new List<int>();
            Dictionary<int, int> lagById = new Dictionary<int, int>();

            foreach (string ids in entries)
            {
                var idText = ids;
                int curlag = 0;
                // IndexOf must be above 0, so a '+' needs at least one character before it.
                // Spaces, '+' and 'd' are stripped from the lag part, so "+2d" and "+2" both give
                // 2 before the +1.
                if (ids.IndexOf("+") > 0)
                {
                    idText = ids.Substring(0, ids.IndexOf("+"));
                    string lagText = ids.Substring(ids.IndexOf("+"), ids.Length - ids.IndexOf("+"));
                    lagText = lagText.Replace(" ", "").Replace("+", "").Replace("d", "");
                    if (Helper.IsNumeric(lagText))
                    {
                        curlag = Convert.ToInt32(lagText) + 1;
                    }
                }
                if (Helper.IsInteger(idText))
                {
                    predecessorIds.Add(Convert.ToInt32(idText));
                    if (!lagById.Any(la => la.Key == Convert.ToInt32(idText)))
                        lagById.Add(Convert.ToInt32(idText), curlag);
                }
            }
            // IDs are resolved to real tasks only, so empty rows and unknown IDs drop out; the
            // result follows grid order.
            IEnumerable<Task> taskLinklists = GetAllTasks().Where(ts => !ts.IsEmpty).Join(predecessorIds, alltasks => alltasks.ID, ids => ids, (alltasks, ids) => alltasks);
            var FromTasks = taskLinklists.ToList(); // this is a good filter, take the list of taks links which is the same of tkas
            List<TaskLink> linksToRemove = new List<TaskLink>();
            List<Task> loopingTasks = new List<Task>();
            // Candidates that would close a cycle are removed without any report to the caller.
            foreach (Task fromTask in FromTasks) // validacao de loops
            {
                if (!ValidateTaskLinks(ToTaskEUID, fromTask.EUID))
                    loopingTasks.Add(fromTask);

            }
            foreach (Task loopingTask in loopingTasks) // remocao de loops
            {
                FromTasks.Remove(loopingTask);
            }
            ValidateLinkLags(lagById, FromTasks, 0);

            // Incoming links whose predecessor is no longer listed are removed. Before removal the
            // successor is put back on its LagDate, or, if none was set, on AddDays(dropped
            // predecessor's finish, 0), which also becomes its LagDate.
            foreach (var item in this.TaskLinks.Where(tll => tll.ToTaskEUID == ToTaskEUID).ToList()) // remocao de tasks que nao estao na lista
            {
                if (!FromTasks.Any(tsk => tsk.EUID == item.FromTaskEUID))
                {
                    linksToRemove.Add(item);
                }
            }

            foreach (var item in linksToRemove)
            {
                Task thetask = GetAllTasks().First(tsk => tsk.EUID == item.ToTaskEUID);
                Task fromTask = GetAllTasks().First(tsk => tsk.EUID == item.FromTaskEUID);
                DateTime MaxDate = baseCalander.AddDays(fromTask.Finish, 0);
                if (thetask.LagDate == DateTime.MinValue)
                    thetask.LagDate = MaxDate;
                thetask.ChangeStartDate(thetask.LagDate);
                this.TaskLinks.Remove(item);
            }

            // Because AddTaskPredecessor updates an existing link's lag, a predecessor entered
            // again keeps its link with the new lag.
            foreach (Task fromTask in FromTasks.OrderByDescending(tsk => tsk.Finish)) //add last
            {
                AddTaskPredecessor(fromTask.EUID, ToTaskEUID, lagById[fromTask.ID]);
            }

            // Finally the successor is placed behind its largest-lag link.
            OrderPredecessors(ToTaskEUID);
        }

        /// <summary>
        /// The maximum of AddDays(predecessor finish, Lag − 1) over incoming links, or
        /// DateTime.MinValue with none, in which case UpdateSuccsessor keeps LagDate; the orderings
        /// in the query do not change the maximum.
        /// </summary>
        private DateTime GetPredecessorLatestDate(int SuccsessorEUID)
        {
            DateTime MaxDate = DateTime.MinValue;
            var result = from item in TaskLinks.Where(tlk => tlk.ToTaskEUID == SuccsessorEUID).Join(GetAllTasks(), tl => tl.FromTaskEUID, tsk => tsk.EUID,
                         (tl, tsk) => new { tl, tsk }).OrderBy(c => c.tsk.Start).Select(c => new { c.tsk, c.tl })
                         orderby baseCalander.AddDays(item.tsk.Finish, item.tl.Lag) ascending
                         select item;
            foreach (var item in result)
            {
                DateTime tim = baseCalander.AddDays(item.tsk.Finish, item.tl.Lag - 1);
                if (MaxDate < tim)
                    MaxDate = tim;
            }
            return MaxDate;
        }

        /// <summary>
        /// Holds references to the copied tasks, not snapshots; PastTask reads their IDs at paste
        /// time and snapshots whatever rows carry those IDs then.
        /// </summary>
        private List<Task> CopyTasks = new List<Task>();

        /// <summary>
        /// Single throws when an ID matches no row or several; the list was cleared first, so a
        /// failing copy leaves only the tasks before that ID.
        /// </summary>
        public void CopyTask(List<int> cpyData)
        {
            CopyTasks.Clear();
            for (int i = 0; i < cpyData.Count; i++)
            {
                    Task tasksCopy = GetAllTasks().Single(tsk => tsk.ID == cpyData[i]);
                    CopyTasks.Add(tasksCopy);
            }
        }

        /// <summary>
        /// Pasting needs one task or consecutive row IDs in any order: {4, 6, 5} passes, {4, 6}
        /// fails; an empty list fails, though PastTask checks the count first.
        /// </summary>
        private bool ValidateTaskPaste()
        {
            bool passvalidation = false;

            if (CopyTasks.Count() == 1) //only one task
            {
                passvalidation = true;
            }
            else
            {
                List<Task> ordercytasks = CopyTasks.OrderBy(cptsk => cptsk.ID).ToList();
                for (int i = 1; i < CopyTasks.Count; i++)
                {
                    int actual = ordercytasks[i].ID;
                    int previous = ordercytasks[i - 1].ID;
                    passvalidation = true;
                    if (actual != (previous + 1))
                    {
                        passvalidation = false;
                        break;
                    }
                }
            }
            return passvalidation;
        }

        /// <summary>
        /// Works through the sources in ascending ID order. Each new task goes into ParentTask's
        /// children (top level when null) at PosTask's Index, or is appended when PosTask is null.
        /// It is made real with the next EUID, renumbered and filled from the source. CopyPasteEUID
        /// records the source's EUID for rebuilding links, and XML-cloned assignments are pointed
        /// at the new EUID. Children recurse and are appended under the new task.
        /// </summary>
        private void CreatePaste(Task ParentTask, Task PosTask, List<Task> TaskChildren)
        {
            foreach (Task ch in TaskChildren.OrderBy(ch => ch.ID))
            {
                Task JustCreatedTask = new Task();
                if (ParentTask == null)
                {
                    Children.Insert(PosTask.Index, JustCreatedTask);
                }
                else
                {
                    if (PosTask != null && PosTask.Index >= 0)
                        ParentTask.Children.Insert(PosTask.Index, JustCreatedTask);
                    else
                        ParentTask.Children.Add(JustCreatedTask);
                }

                Task lastItem = GetAllTasks().OrderBy(ts => ts.EUID).LastOrDefault();
                JustCreatedTask.UndoEmptyTask();
                JustCreatedTask.EUID = lastItem.EUID == -1 ? 1 : lastItem.EUID + 1;
                RecalculateTasks(false);

                JustCreatedTask.CopyPasteEUID = ch.EUID;
                JustCreatedTask.Name = ch.Name;
                JustCreatedTask.Work = ch.Work;
                JustCreatedTask.RemainingWork = ch.RemainingWork;
                JustCreatedTask.ActualWork = ch.ActualWork;
                JustCreatedTask.start = ch.start;
                JustCreatedTask.finish = ch.finish;
                JustCreatedTask.duration = ch.duration;
                JustCreatedTask.IsEmpty = ch.IsEmpty;
                JustCreatedTask.IsMilestone = ch.IsMilestone;
                JustCreatedTask.CustomFields = ch.CustomFields;
                JustCreatedTask.BackColor = ch.BackColor;
                string temp = Helper.XmlSerializeToString(ch.AssignemtsList);
                JustCreatedTask.AssignemtsList = Helper.XmlDeserializeFromString<List<Assignments>>(temp);
                JustCreatedTask.AssignemtsList.ForEach(ass => ass.TaskEUID = JustCreatedTask.EUID);

                if (ch.HasChildren)
                {
                    CreatePaste(JustCreatedTask, null, ch.Children);
                }
            }
        }

        /// <summary>
        /// Rebuilds links among the pasted tasks only. Sources 10→11 pasted as EUID 20
        /// (CopyPasteEUID 10, row 30) and EUID 21 (CopyPasteEUID 11) turn link 10→11 into "30;" for
        /// AddTasklink(…, 21). Links to tasks outside the copied set are not reproduced, and tasks
        /// without any still get AddTasklink with "".
        /// </summary>
        private void CreateCopyPasteLinks(List<Task> pastedTasks)
        {
            IEnumerable<TaskLink> links;
            string copytasktext;
            Task otherchild;
            foreach (Task item in pastedTasks.OrderByDescending(ch => ch.ID))
            {
                links = TaskLinks.Where(tln => tln.ToTaskEUID == item.CopyPasteEUID);
                copytasktext = "";
                foreach (var item1 in links)
                {
                    otherchild = pastedTasks.FirstOrDefault(tsk => tsk.CopyPasteEUID == item1.FromTaskEUID);
                    if (otherchild != null)
                    {
                        copytasktext = copytasktext + otherchild.ID.ToString() + ";";
                    }
                }
                AddTasklink(copytasktext, item.EUID);
            }
            // Reset to 0 because the next paste selects tasks with CopyPasteEUID > 0; left set,
            // these tasks would be linked again.
            pastedTasks.ForEach(ts => ts.CopyPasteEUID = 0);
        }

        /// <summary>
        /// position is the target row ID; Single throws when none has it. Each copied row is
        /// snapshotted with its subtree through XML and tagged with its parent's EUID. A row whose
        /// parent is also copied is dropped, since it already travels inside the parent's snapshot.
        /// The rest are inserted beside the target row in that row's parent list.
        /// </summary>
        public void PastTask(int position)
        {
            Task thetask = GetAllTasks().Single(tsk => tsk.ID == position);

            if (CopyTasks.Count() > 0 && ValidateTaskPaste())
            {
                List<Task> newList = new List<Task>();
                List<int> TasksToRemove = new List<int>();
                foreach (Task cpytsk in CopyTasks.OrderBy(cpytsk => cpytsk.ID))
                {
                    Task actualChild = GetAllTasks().Single(tsk => tsk.ID == cpytsk.ID);
                    string temp = Helper.XmlSerializeToString(actualChild);
                    Task modifiedTask = Helper.XmlDeserializeFromString<Task>(temp);
                    if (cpytsk.Parent != null)
                        modifiedTask.CopyPasteRunTimeID = cpytsk.Parent.EUID;
                    newList.Add(modifiedTask);
                }

                foreach (Task item in newList)
                {
                    if (newList.Any(ch => ch.EUID == item.CopyPasteRunTimeID))
                        TasksToRemove.Add(item.ID);
                }
                foreach (int item in TasksToRemove)
                {
                    newList.RemoveAll(ts => ts.ID == item);
                }

                // The list is passed in descending order, but CreatePaste sorts it ascending
                // again.
                CreatePaste(thetask.Parent, thetask, newList.OrderByDescending(ts => ts.ID).ToList());
                RecalculateTasks(false);
                CreateCopyPasteLinks(GetAllTasks().Where(tsk => tsk.CopyPasteEUID > 0).OrderBy(ts => ts.ID).ToList());
            }
        }

        #region User_Methods

        /// <summary>
        /// SelectUser and SelectTask only forward to subscribers, if any; no project data changes.
        /// </summary>
        public void SelectUser(int UserID)
        {
            if (this.UserSelected != null)
            {
                this.UserSelected(UserID);
            }
        }
        #endregion
        #region Task_Methods

        public void SelectTask(object Sender, int TaskEUID)
        {
            if (this.TaskSelected != null)
            {
                this.TaskSelected(Sender, TaskEUID);
            }
        }

        /// <summary>
        /// Picks the incoming link with the largest Lag, chosen by lag alone rather than by
        /// resulting date, and starts the successor at AddDays(predecessor finish, Lag − 1). A
        /// summary goes through ChangeStartDate so its children shift with it; a plain task is
        /// moved directly. UpdateLinks then re-places the successor's own successors.
        /// </summary>
        void OrderPredecessors(int ToEUID) //update the activities to new lag
        {
            TaskLink longestLagLink = TaskLinks.Where(tsk => tsk.ToTaskEUID == ToEUID).OrderByDescending(tsk => tsk.Lag).FirstOrDefault();
            if (longestLagLink != null)
            {
                Task StartTask = GetAllTasks().Single(ts => ts.EUID == longestLagLink.FromTaskEUID);
                Task EndTask = GetAllTasks().Single(ts => ts.EUID == ToEUID);
                double newdays = longestLagLink.Lag;
                DateTime newdate = baseCalander.AddDays(StartTask.Finish, newdays - 1); //calcula a nova data
                if (EndTask.IsSummary)
                    ChangeStartDate(newdate, EndTask.EUID);
                else
                    EndTask.ChangeStartDate(newdate);

                UpdateLinks(ToEUID);
            }
        }
        #endregion
        #endregion    
        #region Private_Methods

        /// <summary>
        /// Inserts a new empty Task before the row with this ID, in that row's sibling list; with
        /// no such row nothing is inserted. Refresh renumbers without the margin step. Returns the
        /// new task's ID as it stands afterwards.
        /// </summary>
        private int AddTask(int ID, bool Refresh)
        {
            Task task = new Task();
            Task actualTask = GetAllTasks().FirstOrDefault(ts => ts.ID == ID);
            Task lastTask = GetAllTasks().FirstOrDefault(ts => ts.ID == ID - 1);
            int pos = -1;

            List<Task> SearchLevel = Children;
            if (actualTask != null)
            {
                if (actualTask.Parent != null)
                    SearchLevel = actualTask.Parent.Children;
                pos = SearchLevel.IndexOf(actualTask);
                SearchLevel.Insert(pos, task);
                if (Refresh) RecalculateTasks(false);
            }
            return task.ID;
        }

        /// <summary>
        /// Allowed when the task is top-level, scrum is off, or it is Not_Scrum under a non-SPRINT
        /// parent; otherwise nothing changes and −1 is returned. Returns Task.OutDent's result, or
        /// −1 on any exception.
        /// </summary>
        public int Outdent(int TaskEuid)
        {
            int val = -1;
            try
            {
                Task task = GetAllTasks().First(tsk => tsk.EUID == TaskEuid);

                if (task.Parent == null || !Settings.ScrumEnabled || (task.Parent != null && task.Status == ScrumStatus.Not_Scrum && task.Parent.Status != ScrumStatus.SPRINT))
                {
                    val = task.OutDent();
                    RecalculateTasks(false);
                }
            }
            catch (Exception)
            {
                val = -1;
            }
            return val;
        }

        /// <summary>
        /// The public form always restores the empty-row margin as well.
        /// </summary>
        public void RecalculateTasks()
        {
            RecalculateTasks(true);
        }

        /// <summary>
        /// Trims trailing placeholder rows from every nested child list through ParentTrimEnd; the
        /// list passed in is trimmed only when trim is true.
        /// </summary>
        private void TrimSummaryTasks(List<Task> TaskChildren, bool trim)
        {
            if (trim)
                ParentTrimEnd(TaskChildren);
            foreach (Task ts in TaskChildren)
            {
                if (ts.Children.Count > 0) TrimSummaryTasks(ts.Children, true);
            }
        }

        /// <summary>
        /// Order matters: margin rows come first so they are numbered, then WBS and IDs. Allocation
        /// is rebuilt from the current assignments, links to removed tasks are dropped, and the
        /// screen repaints unless held back.
        /// </summary>
        private void RecalculateTasks(bool AddLine)
        {
            if (AddLine) AddLinesMargin();
            UpdateWBS();
            UpdateID();
            UpdateAllocations();
            cleanupTasklinks();
            if (this.UpdateScreen != null && UpdateScreenenabled)
            {
                this.UpdateScreen();
            }
        }

        /// <summary>
        /// Links whose From or To EUID matches no task are collected first and removed afterwards,
        /// so TaskLinks is not changed while it is being enumerated.
        /// </summary>
        private void cleanupTasklinks()
        {
            List<TaskLink> linksToRemove = new List<TaskLink>();
            foreach (var item in TaskLinks)
            {
                if (!GetAllTasks().Any(tsk => tsk.EUID == item.FromTaskEUID))
                    linksToRemove.Add(item);
                else if (!GetAllTasks().Any(tsk => tsk.EUID == item.ToTaskEUID))
                    linksToRemove.Add(item);
            }
            foreach (var item in linksToRemove)
            {
                TaskLinks.Remove(item);
            }
        }

        public int DeleteTask(int TaskID)
        {
            return DeleteTask(TaskID, true);
        }

        /// <summary>
        /// Only a task that has a parent is moved; it is appended to the end of NewParent's
        /// children, followed by a full recalculation with margin.
        /// </summary>
        public bool MoveTask(int TaskEUID, Task NewParent)
        {
            bool moved = false;
            Task task = GetAllTasks().First(tsk => tsk.EUID == TaskEUID);
            if (task.Parent != null)
            {
                task.Parent.Children.Remove(task);
                NewParent.Children.Add(task);
                this.RecalculateTasks();
            }
            return moved;
        }

        /// <summary>
        /// Collects the tasks at the far end of every link touching this task, removes those links,
        /// then re-walks successor lags from each collected task so its successors are placed
        /// without this one. Task.Delete and timesheet removal follow. ApplicationException returns
        /// −1 and other exceptions are swallowed. Otherwise it returns the ID of the last top-level
        /// row, or 0 when there is none.
        /// </summary>
        public int DeleteTask(int TaskID, bool Refresh)
        {
            try
            {
                Task task = GetAllTasks().First(tsk => tsk.ID == TaskID);
                if (TaskLinks.Any(rts => rts.FromTaskEUID == task.EUID || rts.ToTaskEUID == task.EUID))
                {
                    List<int> linkedTaskEuids = new List<int>();
                    foreach (TaskLink item in TaskLinks.Where(rts => rts.FromTaskEUID == task.EUID || rts.ToTaskEUID == task.EUID))
                    {
                        if (item.ToTaskEUID == task.EUID)
                            linkedTaskEuids.Add(item.FromTaskEUID);
                        else
                            linkedTaskEuids.Add(item.ToTaskEUID);
                    }
                    TaskLinks.RemoveAll(rts => rts.FromTaskEUID == task.EUID || rts.ToTaskEUID == task.EUID);

                    foreach (int item in linkedTaskEuids)
                    {
                        Task othertask = GetAllTasks().First(tsk => tsk.EUID == item);
                        UpdateSuccsessorsLag(othertask);
                    }
                }
                task.Delete();
                this.worktimearray.RemoveAll(wt => wt.TaskEuid == task.EUID);

                if (Refresh) RecalculateTasks(false);
            }
            catch (ApplicationException)
            {
                return -1;
            }
            catch (Exception)
            {
            }

            return Children.Count == 0 ? 0 : Children.Last().ID;
        }

        /// <summary>
        /// Only real (EUID &gt; 0) Not_Scrum tasks are indented; returns the task's ID after
        /// renumbering, or −1 when refused or on an exception.
        /// </summary>
        public int Indent(int TaskEuid)
        {
            int val = -1;
            try
            {
                if (TaskEuid > 0)
                {
                    Task task = GetAllTasks().First(tsk => tsk.EUID == TaskEuid);
                    if (task.Status == ScrumStatus.Not_Scrum)
                    {
                        task.InDent();
                        RecalculateTasks(false);
                        val = task.ID;
                    }
                }
            }
            catch (Exception) { return val; }
            return val;
        }

        /// <summary>
        /// After a change to the workday start, every real non-summary task's start moves by
        /// WorkStart − LastworkStart hours: 8 to 9 moves 08:00 to 09:00. With baseline each task is
        /// frozen before its start is re-applied.
        /// </summary>
        public void UpdateAlltasks(bool baseline)
        {
            foreach (var item in GetAllTasks().Where(ts => !ts.IsEmpty && !ts.IsSummary).ToList())
            {
                decimal startShift = WorkStart - LastworkStart;
                item.Start = item.Start.AddHours((double)startShift);
                if (baseline)
                {
                    item.Freeze();
                }
                item.ChangeStartDate(item.Start);
            }
        }

        /// <summary>
        /// Serializes the whole project to an XML string and parses it into an XmlDocument before
        /// writing, so output that fails to parse throws before the file is touched; any exception
        /// returns false.
        /// </summary>
        public bool SaveProject(string path)
        {
            try
            {
                SendStatusMessage?.Invoke("Saving...", false);
                string xml = Helper.XmlSerializeToString(this);
                XmlDocument document = new XmlDocument();
                document.LoadXml(xml);
                document.Save(path);
                SendStatusMessage?.Invoke("Project Saved...", true);
                return true;
            }
            catch (Exception)
            {
                SendStatusMessage?.Invoke("Project Not Saved...", true);
                return false;
            }
        }
        /// <summary>
        /// Insertion index into the top-level list, shared across recursive AddTempTask calls. It
        /// advances after each top-level insert and is reset to 0 after an insert into a summary's
        /// children, so that summary's later children are appended.
        /// </summary>
        private int LastIndex = 0;
        /// <summary>
        /// Copies template tasks in row order. Each gets the provisional ID LastId, advanced
        /// through ref. Template placeholders (EUID &lt; 0) stay empty rows; real ones get the next
        /// EUID, mapped template EUID → new EUID in TempTaskMap for rebuilding links. Returns the
        /// first task created, or null for an empty list.
        /// </summary>
        Task AddTempTask(List<Task> items, ref int LastId, bool DoOutdent, List<User> prjusers, Task NewParent, Project prj)
        {
            Task firstTask = null;
            foreach (var item in items.OrderBy(ts => ts.ID))
            {
                Task tempTask = new Task();
                if (firstTask == null) firstTask = tempTask;
                tempTask.EUID = -1;
                // Reads the static ActiveProject, not this instance.
                tempTask.localwork = ActiveProject.WorkingHours;

                if (NewParent == null)
                {
                    Children.Insert(LastIndex, tempTask);
                    LastIndex += 1;
                }
                else
                {
                    if (LastIndex == 0 || NewParent.Children.Count < LastIndex)
                        NewParent.Children.Add(tempTask);
                    else
                        NewParent.Children.Insert(LastIndex, tempTask);

                    LastIndex = 0;
                }

                tempTask.ID = LastId;
                LastId += 1;

                if (item.EUID < 0)
                {
                    RecalculateTasks(false);
                }
                else
                {
                    tempTask.IsEmpty = false;
                    var tsk = GetAllTasks().Where(ts => ts.EUID > 0).OrderBy(ts => ts.EUID);
                    var lasttsk = tsk.LastOrDefault();
                    tempTask.EUID = lasttsk == null ? 1 : lasttsk.EUID + 1;
                    // Dates move by the gap between the template's start and now, then the time of
                    // day is set to WorkStart. Template start D 08:00, item D+2 08:00 and now N
                    // 14:30 give N+2 14:30, then N+2 08:00 with WorkStart 8.
                    TimeSpan t = DateTime.Now - prj.Start;
                    TempTaskMap.Add(item.EUID, tempTask.EUID);
                    tempTask.Name = item.Name;
                    tempTask.BackColor = item.BackColor;
                    tempTask.CustomFields = item.CustomFields;
                    DateTime newStart = item.Start.Add(t);
                    var workStartTime = TimeSpan.FromHours((double)WorkStart);
                    newStart = new DateTime(newStart.Year, newStart.Month, newStart.Day, workStartTime.Hours, workStartTime.Minutes, 0);
                    ChangeStartDate(newStart, tempTask.EUID);
                    // Summaries recurse with their children placed under the new task; leaf tasks
                    // get work, actual work, type and assignments.
                    if (item.Children.Count > 0)
                    {
                        AddTempTask(item.Children, ref LastId, true, prjusers, tempTask, prj);
                    }
                    else
                    {
                        ChangeWork(item.Work, tempTask.EUID);
                        ChangeActualWork(item.ActualWork, tempTask.EUID);
                        ChangeTaskType(item.TaskType, tempTask.EUID);
                        foreach (var item1 in item.AssignemtsList)
                        {
                            // Template users are matched to this project's users by Initials, and
                            // missing ones are created with the same names, rates, type and
                            // currency; the person is carried by initials, not by Userid.
                            User cuser = prjusers.Single(us => us.Userid == item1.UserID);
                            var user = users.FirstOrDefault(us => us.Initials == cuser.Initials);
                            if (user == null)
                            {
                                user = AddUser(cuser.Initials, cuser.Name, cuser.LastName, cuser.OvertimeRate, cuser.HourRate);
                                user.IsGeneric = cuser.IsGeneric;
                                user.Type = cuser.Type;
                                user.CurrencyRate = cuser.CurrencyRate;
                                user.Currency = cuser.Currency;
                            }

                            int assid = tempTask.AddAssignment(user.Userid);
                            Assignments ass = tempTask.AssignemtsList.Single(asss => asss.EUID == assid);
                            ChangeWork(item1.Work, tempTask.EUID, assid);
                            ChangeUnit(item1.Unit, tempTask.EUID, assid);
                            if (item1.ActualWork > 0)
                                ChangeActualWork(item1.ActualWork, tempTask.EUID, assid);
                            // CopyTaskRest runs once per assignment, so a leaf without assignments
                            // gets no Budget from the template.
                            CopyTaskRest(item, tempTask);
                            CopyTaskRest(item1, ass);
                        }

                        RecalculateTasks(false);
                    }
                }
            }
            return firstTask;
        }

        /// <summary>
        /// Budget is copied directly; CustomFields goes through an XML round trip, so source and
        /// destination get separate objects.
        /// </summary>
        private void CopyTaskRest(ProjectBase source, ProjectBase Destination)
        {
            Destination.Budget = source.Budget;
            Destination.CustomFields = Helper.XmlDeserializeFromString<CustomFileds>(source.CustomFields.XmlSerializeToString());
        }

        /// <summary>
        /// Inserts a template project's tasks and the links among them. Pos is the target row ID; 0
        /// means below the last real top-level task (last at 12 gives 13), or row 1 when there is
        /// none. That row must exist because of Single, normally a margin row. Repaints are held
        /// back and done once at the end.
        /// </summary>
        public void AddTemplates(string path, int Pos)
        {
            UpdateScreenenabled = false;
            string xml = File.ReadAllText(path);
            Project InPrj = Helper.XmlDeserializeFromString<Project>(xml);
            Task lastTask = Children.Where(tsk => tsk.EUID > 0).OrderBy(tsk => tsk.ID).LastOrDefault();
            if (Pos == 0 && lastTask != null) Pos = lastTask.ID + 1;
            int LastId = Pos == 0 ? 1 : Pos;
            Task actualTask = GetAllTasks().Single(tsk => tsk.ID == LastId);
            // Uses the top-level index when the target row is top-level or empty, otherwise its
            // index among its parent's children; the parent is also passed on as NewParent.
            if (actualTask.Parent == null || actualTask.IsEmpty)
                LastIndex = Children.IndexOf(actualTask);
            else
                LastIndex = actualTask.Parent.Children.IndexOf(actualTask);

            TempTaskMap.Clear();
            // Trailing template placeholders are dropped first so they are not copied.
            ParentTrimEnd(InPrj.Children);
            AddTempTask(InPrj.Children, ref LastId, false, InPrj.Users, actualTask.Parent, InPrj);
            // Links whose From task was copied are recreated with the mapped EUIDs and no Lag set
            // here; the second pass runs UpdateLinks from each mapped predecessor to set lags and
            // place successors.
            foreach (var item in InPrj.taskLinks)
            {
                if (TempTaskMap.Any(tsk => tsk.Key == item.FromTaskEUID))
                {
                    TaskLink tl = new TaskLink();
                    tl.FromTaskEUID = TempTaskMap[item.FromTaskEUID];
                    tl.ToTaskEUID = TempTaskMap[item.ToTaskEUID];
                    taskLinks.Add(tl);
                }
            }
            foreach (var item in InPrj.taskLinks)
            {
                if (TempTaskMap.Any(tsk => tsk.Key == item.FromTaskEUID))
                    UpdateLinks(TempTaskMap[item.FromTaskEUID]);
            }
            UpdateScreenenabled = true;
            if (this.UpdateScreen != null)
            {
                this.UpdateScreen();
            }
        }

        /// <summary>
        /// Drops everything after the last real (EUID &gt; 0) task: EUIDs [3, −1, 5, −1, −1] keep
        /// the first three. With no real task lstprjindex stays 0, so only the first entry remains.
        /// </summary>
        private void ParentTrimEnd(List<Task> tasks)
        {
            int lstprjindex = 0;
            for (int i = tasks.Count - 1; i >= 0; i--)
            {
                Task task = tasks[i];
                if (task.EUID > 0)
                {
                    lstprjindex = tasks.IndexOf(task);
                    break;
                }
            }
            tasks.RemoveAll(ts => tasks.IndexOf(ts) > lstprjindex);
        }
        #region Public_Static_Methods

        /// <summary>
        /// Returns the strings "true", "false" (file missing) or "File is corrupt" (any exception
        /// while reading, parsing or applying). The names "Finish Estimate" and "Finish_Estimate"
        /// are rewritten in the raw XML, so saved MenuList names match the Estimated_Finish checks.
        /// A name left as "Project" is replaced by the file name without extension.
        /// </summary>
        public string LoadProject(string path)
        {
            string result = "false";
            try
            {
                if (File.Exists(path))
                {
                    SendStatusMessage?.Invoke("Opening project...", false);
                    string xml = File.ReadAllText(path);
                    xml = xml.Replace("Finish Estimate", "Estimated Finish");
                    xml = xml.Replace("Finish_Estimate", "Estimated_Finish");
                    Project PrjNew = Helper.XmlDeserializeFromString<Project>(xml);
                    if (PrjNew.Name.Equals("Project"))
                    {
                        PrjNew.Name = Path.GetFileNameWithoutExtension(path);
                        PrjNew.Name = PrjNew.Name.Replace("\\", "").Replace(".proj", "");
                    }
                    // The loaded state is copied into this instance; then the column list is
                    // checked against the enum, allocation rebuilt and dangling links removed.
                    ReloadProject(PrjNew);
                    ValidateMenuList();
                    UpdateAllocations();
                    cleanupTasklinks();
                    result = "true";
                    SendStatusMessage?.Invoke("Project Open...", true);
                }
            }
            catch (Exception)
            {
                result = "File is corrupt";
            }
            return result;
        }

        /// <summary>
        /// Copies the loaded project's state into this instance field by field, so this object and
        /// its event subscribers stay in place; lists are assigned by reference. StatusDate is not
        /// taken from Newprj: it keeps its current value and is only set to now when unset. Members
        /// not assigned here keep their values.
        /// </summary>
        public void ReloadProject(Project Newprj)
        {
            BaseCalander = Newprj.BaseCalander;
            IsNew = Newprj.IsNew;
            Name = Newprj.Name;
            BaseLine1 = Newprj.BaseLine1;
            BaseLine2 = Newprj.BaseLine2;
            BaseLine3 = Newprj.BaseLine3;
            BaseLine4 = Newprj.BaseLine4;
            BaseLine5 = Newprj.BaseLine5;
            BaseLine6 = Newprj.BaseLine6;
            BaseLine7 = Newprj.BaseLine7;
            BaseLine8 = Newprj.BaseLine8;
            BaseLine9 = Newprj.BaseLine9;
            BaseLine10 = Newprj.BaseLine10;
            Filter = Newprj.Filter;
            ProjectCustomFieldsTitle = Newprj.ProjectCustomFieldsTitle;
            TaskCustomFieldsTitle = Newprj.TaskCustomFieldsTitle;
            CustomFields = Newprj.CustomFields;
            if (StatusDate == DateTime.MinValue)
                StatusDate = DateTime.Now;
            Settings = Newprj.Settings;
            Note = Newprj.Note;
            Currency = Newprj.Currency;
            Budget = Newprj.Budget;
            DefaultUser = Newprj.DefaultUser;
            Worktimearray = Newprj.Worktimearray;
            ScrumNoteHeight = Newprj.ScrumNoteHeight;
            ScrumETCShow = Newprj.ScrumETCShow;
            Children = Newprj.Children;
            Users = Newprj.Users;
            TaskLinks = Newprj.TaskLinks;
            MenuList = Newprj.MenuList;
            if (this.UpdateScreen != null && UpdateScreenenabled)
            {
                this.UpdateScreen();
            }
        }

        /// <summary>
        /// Empty strings and null rates leave the field as it is; First throws when no user has
        /// this id.
        /// </summary>
        public void ChangeUserData(int userid, string Initials, string Name, string LastName, decimal? OvertimeRate, decimal? HourRate)
        {
            User usr = users.First(uss => uss.Userid == userid);
            if (Name.Length > 0) usr.Name = Name;
            if (Initials.Length > 0) usr.Initials = Initials;
            if (LastName.Length > 0) usr.LastName = LastName;
            if (OvertimeRate.HasValue) usr.OvertimeRate = OvertimeRate.Value;
            if (HourRate.HasValue) usr.HourRate = HourRate.Value;
        }

        /// <summary>
        /// Initials act as the unique key: null is returned when they are taken. A new user gets
        /// Userid max + 1 (DefaultIfEmpty makes the first one 1), the project's currency, rate 1
        /// and type "Time".
        /// </summary>
        public User AddUser(string Initials, string Name, string LastName, decimal OvertimeRate, decimal HourRate)
        {
            var user = users.FirstOrDefault(use => use.Initials == Initials);
            if (user == null)
            {
                user = new User();
                user.Name = Name;
                user.Initials = Initials;
                user.LastName = LastName;
                user.OvertimeRate = OvertimeRate;
                user.HourRate = HourRate;
                user.Userid = users.Select(use => use.Userid).DefaultIfEmpty().Max() + 1;
                user.Currency = Currency;
                user.CurrencyRate = 1;
                user.Type = "Time";
                users.Add(user);
                return user;
            }
            else
                return null;
        }

        /// <summary>
        /// Removes the user and every assignment with that Userid from every task.
        /// </summary>
        public void RemoveUser(int Userid)
        {
            users.RemoveAll(us => us.Userid == Userid);
            IEnumerable<Task> tasktemp = GetAllTasks().Where(tsk => tsk.AssignemtsList.Any(ass => ass.UserID == Userid));
            foreach (Task item in tasktemp)
            {
                item.AssignemtsList.RemoveAll(ass => ass.UserID == Userid);
            }
        }

        public List<User> Users
        {
            get { return users; }
            set { users = value; }
        }

        /// <summary>
        /// The project baseline is saved first; tasks and their assignments are saved only when it
        /// returns true, and placeholder rows are skipped.
        /// </summary>
        public bool SaveAllBaseLines(bool force)
        {
            bool retvalue = SaveBaseLine(force);

            if (retvalue)
            {
                foreach (Task ts in GetAllTasks().Where(tsk => tsk.EUID > 0))
                {
                    ts.SaveBaseLine(force);
                    foreach (Assignments ass in ts.AssignemtsList)
                    {
                        ass.SaveBaseLine(force);
                    }
                }
            }
            return retvalue;
        }

        #endregion
        #endregion
        private List<User> users = new List<User>();
        /// <summary>
        /// Number of empty rows AddLinesMargin keeps below the last real task.
        /// </summary>
        int linesize = 20;
        private List<TaskLink> taskLinks = new List<TaskLink>();

        public List<WorkTime> Worktimearray
        {
            get { return worktimearray; }
            set { worktimearray = value; }
        }
        /// <summary>
        /// Timesheet entries keyed by task EUID and assignment id; DeleteTask and DeleteAssignment
        /// remove the matching ones.
        /// </summary>
        private List<WorkTime> worktimearray = new List<WorkTime>();

        public DateTime StatusDate { get; set; }

        public bool ViewEarnValue { get; set; }

        public bool IsNew { get; set; }

        /// <summary>
        /// Rebuilt from scratch by UpdateAllocations: one entry per user per working day.
        /// </summary>
        private List<UserAlloc> userAllocation = new List<UserAlloc>();

        public int ScrumNoteHeight { get; set; }

        public int ScrumETCShow { get; set; }

        public ProjectSettings Settings { get; set; }

        public int DefaultUser { get; set; }

        public List<UserAlloc> UserAllocation
        {
            get { return userAllocation; }
        }

        /// <summary>
        /// For each non-generic user, walks every assignment day by day from its Start date to its
        /// Finish date inclusive, skipping that user's holidays, and finds or creates the entry for
        /// that day and user. Units are summed once per task EUID per day, tracked in EUIDS.
        /// Example: A at 50 Mon–Tue and B at 100 from Tue morning, before A ends, to Wed give Mon
        /// 50, Tue 150, Wed 100.
        /// </summary>
        public void UpdateAllocations()
        {
            var all = GetAllAssignments();
            userAllocation.Clear();
            foreach (var user in Users.Where(us => us.IsGeneric == false))
            {
                var tempallocation = all.Where(ass => ass.UserID == user.Userid).ToList().OrderBy(ass => ass.Start).ToList();
                for (int i = 0; i < tempallocation.Count; i++)
                {
                    Assignments item = tempallocation[i];
                    DateTime ps = item.Start; // it will always start with right time
                    DateTime pe = item.Finish;
                    decimal unit = item.Unit;
                    while (ps.Date <= pe.Date)
                    {
                        if (baseCalander.IsHolliday(ps.Date, item.UserID))
                        {
                            ps = ps.AddDays(1); // if there is an holiday add a day and searches from a new start
                        }
                        else
                        {
                            var tempconcurrent = tempallocation.OrderBy(ass => ass.Start).Where(ass => ass.TaskEUID != item.TaskEUID && ass.Start.Date <= ps.Date && ass.Finish.Date >= ps.Date).ToList();
                            decimal temptimecalendar = WorkingHours;

                            var ua = userAllocation.FirstOrDefault(ualo => ualo.Day.Date.Equals(ps.Date) && ualo.userID == item.UserID);
                            if (ua == null)
                            {
                                ua = new UserAlloc();
                                ua.Day = ps.Date;
                                ua.userID = item.UserID;
                                ua.Name = item.Name;
                                ua.unitTotal = 0;
                                userAllocation.Add(ua);
                            }

                            if (tempconcurrent.Count > 0)
                            {
                                foreach (var Nextitem in tempconcurrent)
                                {
                                    // On this assignment's finish day, another one starting that
                                    // day at or after this finish is not added; its EUID is still
                                    // recorded, so later passes over that day add nothing for it.
                                    bool sumunit = true;
                                    if (ps.Date == item.Finish.Date && ps.Date == Nextitem.Start.Date)
                                        if (Nextitem.Start >= item.Finish)
                                            sumunit = false;
                                        else
                                            sumunit = true;

                                    if (!ua.EUIDS.Any(id => id == Nextitem.TaskEUID))
                                    {
                                        ua.EUIDS.Add(Nextitem.TaskEUID);
                                        if (sumunit)
                                            ua.unitTotal += Nextitem.Unit;
                                    }
                                } //calcula o trabalho feito nesse dia com esse utilizador
                            }                  

                            decimal temptimediv = (temptimecalendar / WorkingHours) * 100;
                            if (!ua.EUIDS.Any(id => id == item.TaskEUID))
                            {
                                ua.EUIDS.Add(item.TaskEUID);
                                ua.unitTotal += item.Unit;
                            }
                            ps = ps.AddDays(1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps template EUIDs to new EUIDs; AddTempTask fills it and AddTemplates clears it.
        /// </summary>
        private Dictionary<int, int> TempTaskMap = new Dictionary<int, int>();

        public List<TaskLink> TaskLinks
        {
            get { return taskLinks; }
            set { taskLinks = value; }
        }

        private List<ColumnDiff> _MenuList = new List<ColumnDiff>();

        /// <summary>
        /// While false, UpdateLinks, RecalculateTasks and ReloadProject skip the repaint; the batch
        /// methods set it back and raise UpdateScreen once.
        /// </summary>
        bool UpdateScreenenabled = true;

        /// <summary>
        /// The enum name, e.g. "Number3", is the field key given to Task.SetCustomValue; no
        /// recalculation or repaint follows.
        /// </summary>
        public void ChangeCustomField(object Newvalue, int EUID, TaskColumns Customid)
        {
            Task item = GetAllTasks().Where(tsk => tsk.EUID == EUID).First();
            item.SetCustomValue(Customid.ToString(), Newvalue);
        }

        public void RefreshALlScreen()
        {
            if (this.UpdateScreen != null)
            {
                this.UpdateScreen();
            }
        }

        /// <summary>
        /// Runs the rule engine on one item with repaints held back, then repaints once.
        /// </summary>
        public void ExcecuteRules(ProjectBase item, string Field)
        {
            UpdateScreenenabled = false;
            SyntaxTrans.ExcecuteRules(item, null);
            UpdateScreenenabled = true;
            if (this.UpdateScreen != null)
            {
                this.UpdateScreen();
            }
        }

        /// <summary>
        /// Runs the rules on every real task (EUID &gt; −1), with one repaint at the end.
        /// </summary>
        public void ExcecuteRules()
        {
            UpdateScreenenabled = false;
            foreach (var item in GetAllTasks().Where(tsk => tsk.EUID > -1))
            {
                SyntaxTrans.ExcecuteRules(item, null);
            }
            UpdateScreenenabled = true;
            if (this.UpdateScreen != null)
            {
                this.UpdateScreen();
            }
        }

        /// <summary>
        /// Supplies CalcStartTime and CalcFinishTime for AddTaskStart.
        /// </summary>
        internal IProjectCalculation ProjectCalculation
        {
            get
            {
                return this.projectCalculation;
            }

            set
            {
                this.projectCalculation = value;
            }
        }

        /// <summary>
        /// Calendar behind every date calculation here (AddDays, CalculateDays, CalcDuration,
        /// holidays, work hours); ReloadProject replaces it with the loaded one.
        /// </summary>
        public BaseCalander BaseCalander
        {
            get
            {
                return baseCalander;
            }

            set
            {
                baseCalander = value;
            }
        }

        private BaseCalander baseCalander = new BaseCalander();

        private IProjectCalculation projectCalculation = new ProjectCalculation();

        public int Linesize
        {
            get
            {
                return this.linesize;
            }

            set
            {
                this.linesize = value;
            }
        }

        /// <summary>
        /// Returns the enum value at position id; anything out of range (negative or 81 and above)
        /// gives Work_Percent. Example: 2 gives Name.
        /// </summary>
        public static TaskColumns GetNameById(int id)
        {
            TaskColumns result = TaskColumns.Work_Percent;
            var allValues = Enum.GetValues(typeof(Project.TaskColumns));
            int i = 0;
            foreach (Project.TaskColumns item in allValues)
            {
                if (i == id)
                {
                    result = item;
                    break;
                }
                i++;
            }
            return result;
        }

        public List<ColumnDiff> MenuList { get => _MenuList; set => _MenuList = value; }

        public string Currency { get; set; }

        /// <summary>
        /// The new start day gets its time of day from WorkingHours read as hours (8 gives 08:00).
        /// Tasks with predecessors are skipped, since their predecessors place them. Other real
        /// non-summary tasks keep their offset from the project Start: project Mon, task Wed, new
        /// start next Mon gives next Wed. LagDate is cleared so the link walk does not hold them at
        /// the old requested date.
        /// </summary>
        public void ChangeProjectDate(DateTime StartDate)
        {
            TimeSpan dif = TimeSpan.FromHours((double)this.WorkingHours);
            DateTime dt = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, dif.Hours, dif.Minutes, 0);
            DateTime timestart = Start;

            foreach (Task item in GetAllTasks().OrderBy(tsk => tsk.ID).ToList())
            {
                if (this.TaskLinks.Any(tsli => tsli.ToTaskEUID == item.EUID))
                    continue; // if this task has a predessesor, the start of the task is already set up;  when the predessor sets up to it
                if (item.EUID > 0 && !item.IsSummary)
                {
                    item.LagDate = DateTime.MinValue;

                    TimeSpan diff = item.Start - timestart;
                    ChangeStartDate(dt.Add(diff), item.EUID);
                }
            }
        }

        /// <summary>
        /// Clears LagDate on every task downstream of this one, recursing through successor links.
        /// </summary>
        private void ResetSuccsessorLink(int EUID)
        {
            var sucessors = TaskLinks.Where(tsl => tsl.FromTaskEUID == EUID);
            foreach (var item in sucessors)
            {
                Task item1 = GetAllTasks().Single(tsk => tsk.EUID == item.ToTaskEUID);
                item1.LagDate = DateTime.MinValue;
                ResetSuccsessorLink(item.ToTaskEUID);
            }
        }

        /// <summary>
        /// Clears LagDate on every downstream successor recursively, passing p through unchanged.
        /// </summary>
        public void ResetLags(int EUID, bool p)
        {
            IEnumerable<TaskLink> TaskLinksRel = TaskLinks.Where(tsl => tsl.FromTaskEUID == EUID);
            foreach (var item in TaskLinksRel)
            {
                Task successorTask = GetAllTasks().Single(tsk => tsk.EUID == item.ToTaskEUID);
                successorTask.LagDate = DateTime.MinValue;
                ResetLags(item.ToTaskEUID, p);
            }
        }

        /// <summary>
        /// Copies the task into each summary that does not already contain it; with SameLevel only
        /// into summaries one outline level above it. The copy takes the source's child index, or
        /// is appended when the summary has fewer children. It gets the next EUID, starts at the
        /// summary's start and has work, actual work, type and assignments re-created. One
        /// recalculation and repaint follow.
        /// </summary>
        public void AddToSummaries(int Euid, bool SameLevel)
        {
            Task sourceTask = GetAllTasks().Single(tsk => tsk.EUID == Euid);
            UpdateScreenenabled = false;
            List<Task> summaries = GetAllTasks().Where(tsk => tsk.IsSummary && !tsk.Children.Contains(sourceTask) && (tsk.Outline == sourceTask.Outline - 1 || !SameLevel)).ToList();
            int position = sourceTask.Index;
            foreach (Task item in summaries)
            {
                string xml = Helper.XmlSerializeToString(sourceTask);
                Task copy = Helper.XmlDeserializeFromString<Task>(xml);

                var tsk = GetAllTasks().Where(ts => ts.EUID > 0).OrderBy(ts => ts.EUID);
                var lasttsk = tsk.LastOrDefault();
                copy.EUID = lasttsk == null ? 1 : lasttsk.EUID + 1;
                copy.AssignemtsList.Clear(); // the copy's assignments are made anew below

                DateTime TaskStart = item.Start;
                if (position < item.Children.Count)
                    item.Children.Insert(position, copy);
                else
                    item.Children.Add(copy);
                ChangeStartDate(TaskStart, copy.EUID);
                ChangeWork(copy.Work, copy.EUID);
                ChangeActualWork(copy.ActualWork, copy.EUID);
                ChangeTaskType(copy.TaskType, copy.EUID);
                foreach (var assitem in sourceTask.AssignemtsList)
                {
                    User cuser = Users.Single(us => us.Userid == assitem.UserID);
                    var user = users.FirstOrDefault(us => us.Initials == cuser.Initials);
                    if (user == null)
                    {
                        user = AddUser(cuser.Initials, cuser.Name, cuser.LastName, cuser.OvertimeRate, cuser.HourRate);
                        user.IsGeneric = cuser.IsGeneric;
                        user.Type = cuser.Type;
                        user.CurrencyRate = cuser.CurrencyRate;
                        user.Currency = cuser.Currency;
                    }

                    int assid = copy.AddAssignment(user.Userid);
                    Assignments ass = copy.AssignemtsList.Single(asss => asss.EUID == assid);
                    ChangeWork(assitem.Work, copy.EUID, assid);
                    ChangeUnit(assitem.Unit, copy.EUID, assid);
                    if (assitem.ActualWork > 0)
                        ChangeActualWork(assitem.ActualWork, copy.EUID, assid);
                    CopyTaskRest(sourceTask, copy);
                    CopyTaskRest(assitem, ass);
                }
            }
            RecalculateTasks(false);
            UpdateScreenenabled = true;
            if (this.UpdateScreen != null)
            {
                this.UpdateScreen();
            }
        }

        public bool OpenMPP(string MppFileName)
        {
            return true;
        }
    }
}
