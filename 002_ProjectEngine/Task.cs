/*
 * Represents one schedule item in a project tree, holding its display style, delay-indicator
 * thresholds, scrum status, outline position and resource assignments. Scheduling values such as
 * early and late dates, parent, index and predecessor text are recomputed on every read by
 * querying Project.ActiveProject's task links, task lists and calendar, so reading one date can
 * recurse through linked, parent and child tasks. Tree edits move the instance between its
 * parent's Children and the project's top-level Children, then UpdateOutLines renumbers the depth
 * of everything below it. Assignment edits find an assignment by its EUID and forward the change
 * to it, and Freeze snapshots the task, its subtree and its assignments into baselines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;


namespace ObroBex.ProjectEngine
{
    [Serializable]
    public class Task : ProjectBase
    {


        #region Style
        private bool backColorOverRight;
        public bool BackColorOverRight
        {
            get { return backColorOverRight; }
            set { backColorOverRight = value; }
        }

        private bool colorTimeLine;
        public bool ColorTimeLine
        {
            get { return colorTimeLine; }
            set { colorTimeLine = value; }
        }

        private string _BackColor = "";
        public string BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        private string fontName;
        public string FontName
        {
            get { return fontName; }
            set { fontName = value; }
        }
        private float fontSize;
        public float FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        private string fontStyleName;
        public string FontStyleName
        {
            get { return fontStyleName; }
            set { fontStyleName = value; }
        }

        /// <summary>
        /// Derived from FontStyleName by exact string match; only "Bold, Italic" combines flags,
        /// and any other text, including "", null or "Italic, Bold", yields Regular.
        /// </summary>
        public FontStyle FontStyle
        {
            get
            {
                FontStyle fontStyle = FontStyle.Regular;

                switch (FontStyleName)
                {
                    case "Bold, Italic":
                        fontStyle = FontStyle.Bold | FontStyle.Italic;
                        break;

                    case "Bold":
                        fontStyle = FontStyle.Bold;
                        break;

                    case "Italic":
                        fontStyle = FontStyle.Italic;
                        break;

                    case "Strikeout":
                        fontStyle = FontStyle.Strikeout;
                        break;

                    case "Underline":
                        fontStyle = FontStyle.Underline;
                        break;
                }

                return fontStyle;
            }
        }
        #endregion

        #region Custom rules
        internal int CopyPasteRunTimeID = 0;
        private bool delayDisabled;
        /// <summary>
        /// Bool for specific tasks delay should be disabled
        /// </summary>
        public bool DelayDisabled
        {
            get { return delayDisabled; }
            set { delayDisabled = value; }
        }
        /// <summary>
        /// Sets the flag on this task and, when inherite is true, repeats the same call on every
        /// child, so the whole subtree gets the value; with false only this task changes. The other
        /// ...Set methods below follow the same pattern.
        /// </summary>
        public void DelayDisabledSet(bool Value, bool inherite)
        {
            DelayDisabled = Value;
            if (inherite)
                Children.ForEach(tsk => tsk.DelayDisabledSet(Value, inherite));
        }

        private bool masterItemNameDisabled;
        public bool MasterItemNameDisabled
        {
            get { return masterItemNameDisabled; }
            set { masterItemNameDisabled = value; }
        }

        public void UseLateFinishSet(bool Value, bool inherite)
        {
            UseLateFinish = Value;
            if (inherite)
                Children.ForEach(tsk => tsk.UseLateFinishSet(Value, inherite));
        }

        /// <summary>
        /// These three thresholds are compared against Delayed_Percent by Smily; the constructor
        /// defaults them to 25, 50 and 75.
        /// </summary>
        private int smilyYellowThreshold;
        public int SmilyYellowThreshold
        {
            get { return smilyYellowThreshold; }
            set { smilyYellowThreshold = value; }
        }
        public void SmilyYellowThresholdSet(int Value, bool inherite)
        {
            SmilyYellowThreshold = Value;
            if (inherite)
                Children.ForEach(tsk => tsk.SmilyYellowThresholdSet(Value, inherite));
        }


        private int smilyOrangeThreshold;
        public int SmilyOrangeThreshold
        {
            get { return smilyOrangeThreshold; }
            set { smilyOrangeThreshold = value; }
        }
        public void SmilyOrangeThresholdSet(int Value, bool inherite)
        {
            SmilyOrangeThreshold = Value;
            if (inherite)
                Children.ForEach(tsk => tsk.SmilyOrangeThresholdSet(Value, inherite));
        }


        private int smilyRedThreshold;
        public int SmilyRedThreshold
        {
            get { return smilyRedThreshold; }
            set { smilyRedThreshold = value; }
        }
        public void SmilyRedThresholdSet(int Value, bool inherite)
        {
            SmilyRedThreshold = Value;
            if (inherite)
                Children.ForEach(tsk => tsk.SmilyRedThresholdSet(Value, inherite));
        }
        #endregion


        #region TaskItem


        private ScrumStatus status = ScrumStatus.Not_Scrum;
        public ScrumStatus Status
        {
            get { return status; }
            set
            {
                // Clearing a summary back to Not_Scrum pushes Not_Scrum to each direct child,
                // whose own setter cascades further if it is a summary; other statuses are stored
                // on this task only.
                if (IsSummary && value == ScrumStatus.Not_Scrum)
                {
                    Children.ForEach(ies => ies.Status = ScrumStatus.Not_Scrum);
                }
                status = value;
            }
        }

        /// <summary>
        /// A leaf is critical when its early and late dates match exactly, that is it has zero
        /// float; a summary ignores that result and is critical if any child is.
        /// </summary>
        public bool IsInCriticalPath
        {
            get
            {
                bool isCritical = EarlyStart.Equals(LateStart) && EarlyFinish.Equals(LateFinish);
                if (Children.Count > 0)
                    isCritical = Children.Any(tsk => tsk.IsInCriticalPath);
                return isCritical;
            }
        }

        public decimal ProjectedDaySpeedPercent
        {
            get
            {
                TimeSpan DayDif = Finish - Start;
                // 100 divided by the raw elapsed days between Start and Finish, not calendar
                // working days: a two-day span gives 50; a zero span returns 0 instead of dividing
                // by zero.
                return DayDif.TotalDays != 0 ? 100m / (decimal)DayDif.TotalDays : 0;
            }
        }

        public DateTime DelayDateFinish
        {
            get
            {
                // Stretches the duration by the delay percentage, e.g. 4 days at 50 percent gives
                // 4 + 2 = 6 days, which the base calendar then adds to Start.
                decimal delayedDays = DayDuration + (DayDuration * (Delayed_Percent / 100m));
                return Project.ActiveProject.BaseCalander.AddDays(Start, (double)delayedDays);
            }
        }

        public int Smily
        {
            get
            {
                // Checked from red down, so the highest threshold reached wins: with the defaults,
                // 80 gives 3, 60 gives 2, 30 gives 1 and 10 gives 0.
                int smileyLevel = 0;
                if (Delayed_Percent >= SmilyRedThreshold)
                    smileyLevel = 3;
                else if (Delayed_Percent >= SmilyOrangeThreshold)
                    smileyLevel = 2;
                else if (Delayed_Percent >= SmilyYellowThreshold)
                    smileyLevel = 1;
                return smileyLevel;
            }
        }

        public DateTime EarlyStart
        {
            get
            {

                // Source order decides the result: own predecessors first, then the parent's
                // predecessors (one level only), then the earliest child start for a summary, else
                // the project start. Task links must not form a cycle, since each predecessor's
                // EarlyFinish reads its own EarlyStart recursively.
                DateTime earlyStart = DateTime.MinValue;
                List<Task> preds = Predecessors;
                if (preds.Count > 0)
                {
                    // Takes the latest EarlyFinish among predecessors, then advances it 0.1 day
                    // through the base calendar and steps back one hour.
                    earlyStart = preds.OrderBy(tsk => tsk.EarlyFinish).Last().EarlyFinish;
                    earlyStart = Project.ActiveProject.BaseCalander.AddDays(earlyStart, 0.1).AddHours(-1);
                }
                else if (Parent != null && Parent.Predecessors.Count > 0)
                {
                    earlyStart = Parent.Predecessors.OrderBy(tsk => tsk.EarlyFinish).Last().EarlyFinish;
                    earlyStart = Project.ActiveProject.BaseCalander.AddDays(earlyStart, 0.1).AddHours(-1);

                }
                else if (Children.Count>0)
                {
                    earlyStart = Children.OrderBy(es => es.EarlyStart).First().EarlyStart;

                }
                else
                    earlyStart = Project.ActiveProject.Start;
              

                return earlyStart;
            }
        }

        public DateTime LateStart
        {
            get
            {
                // Late start is LateFinish moved back by DayDuration through the calendar.
                return Project.ActiveProject.BaseCalander.SubtractDays(LateFinish, (double)DayDuration);
            }
        }

        public DateTime EarlyFinish
        {
            get
            {
                DateTime earlyFinish = EarlyStart;
                // For a leaf, EarlyStart plus DayDuration; a summary replaces this with its latest
                // child EarlyFinish.
                earlyFinish = Project.ActiveProject.BaseCalander.AddDays(earlyFinish, (double)DayDuration);
                if (Children.Count>0)
                {
                    earlyFinish = Children.OrderBy(ef => ef.EarlyFinish).Last().EarlyFinish;
                }
                return earlyFinish;
            }
        }

        public DateTime LateFinish
        {
            get
            {
                // Mirrors EarlyStart in reverse; each of the four branches below overwrites this
                // initial Finish value.
                DateTime lateFinish = Finish;
                List<Task> succs = Successors;
                if (succs.Count > 0)
                {
                    // Uses the successor with the earliest LateStart, moved back 0.1 day through
                    // the calendar and then forward one hour.
                    Task tsk = succs.OrderBy(x => x.LateStart).First();
                    lateFinish = Project.ActiveProject.BaseCalander.SubtractDays(tsk.LateStart, 0.1).AddHours(1);
                }
                else if (Parent != null && Parent.Successors.Count > 0)
                {
                    Task tsk = Parent.Successors.OrderBy(x => x.LateStart).First();
                    lateFinish = Project.ActiveProject.BaseCalander.SubtractDays(tsk.LateStart, 0.1).AddHours(1);

                }
                else if (Children.Count > 0)
                {
                    lateFinish = Children.OrderBy(lf => lf.LateFinish).Last().LateFinish;
                }
                else
                    lateFinish = Project.ActiveProject.Finish;

                
                return lateFinish;
            }
        }

        private List<Task> Predecessors
        {
            get
            {

                // Inner join of links ending at this EUID with all tasks on the source EUID; a
                // link whose source matches no task is dropped, and duplicate links give duplicate
                // entries.
                var tsks = from tsl in Project.ActiveProject.TaskLinks
                           where tsl.ToTaskEUID == EUID
                           join item in Project.ActiveProject.GetAllTasks() on tsl.FromTaskEUID equals item.EUID
                           select item;

                return tsks.ToList();
            }
        }

        private List<Task> Successors
        {
            get
            {
                // Same join as Predecessors but on links starting at this EUID, returning their
                // target tasks.
                var tsks = from tsl in Project.ActiveProject.TaskLinks
                           where tsl.FromTaskEUID == EUID
                           join item in Project.ActiveProject.GetAllTasks() on tsl.ToTaskEUID equals item.EUID
                           select item;

                return tsks.ToList();
            }
        }

        private bool expanded = true;
        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; }
        }

        private string foreColor;
        public string ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }

      

        bool hide = false;
        public bool Hide
        {
            get { return hide; }
            set { hide = value; }
        }

        bool wbshide = false;
        public bool HideWBSDraw
        {
            get { return wbshide; }
            set { wbshide = value; }
        }

        public bool IsOverAllocated
        {
            get
            {
                bool IsOverAllocated = false;
                // Only tasks with assignments can be over-allocated.
                if (AssignemtsList.Count > 0)
                {
                    // Keeps daily allocation rows from Start.Date to Finish.Date inclusive whose
                    // unitTotal exceeds 100, then keeps those belonging to an assigned user; a
                    // user at 120 on any day in range makes the task over-allocated, exactly 100
                    // does not.
                    var overAllocations = from all in (from all in Project.ActiveProject.UserAllocation where all.Day >= Start.Date && all.Day <= Finish.Date && all.unitTotal > 100m select all).ToList()
                                          join assign in AssignemtsList on all.userID equals assign.UserID
                                          select all;



                    IsOverAllocated = (overAllocations.Count() == 0 ? false : true);
                }

                return IsOverAllocated;
            }

        }
        private bool isMilestone = false;
        public bool IsMilestone
        {
            get
            {
                // The getter ignores whatever was stored and recomputes the flag from duration ==
                // 0 on every read.
                isMilestone = (duration == 0m);
                return isMilestone;
            }
            set
            {
                isMilestone = value;
                // Setting true zeroes actual work and total work; setting false only stores the
                // flag, which the next read replaces.
                if (isMilestone)
                {
                    actualwork = 0m;
                    ChangeWork(0m);
                }
            }
        }

        public string Resources
        {
            get
            {
                // Joins assignments to project users and appends each user's initials followed by
                // ';', keeping the trailing separator, e.g. "AB;CD;"; no assignments gives "".
                var assignedUsers = from assignees in AssignemtsList join
                                      users in Project.ActiveProject.Users on assignees.UserID equals users.Userid
                                      select users;
                List<User> Users = assignedUsers.ToList();
                string ResourcesStr = "";

                foreach (User userin in Users)
                {
                    ResourcesStr += userin.Initials + ";";
                }
                return ResourcesStr;
            }
        }

        public string Predecessor
        {
            get
            {
                string predecessorsStr = "";

                List<TaskLink> prds = (from ts in Project.ActiveProject.TaskLinks where ts.ToTaskEUID == EUID select ts).ToList();

                foreach (TaskLink item in prds)
                {
                    // First throws if a link's source EUID matches no task, unlike the
                    // Predecessors join, which silently drops such links.
                    Task tsk = (from t in Project.ActiveProject.GetAllTasks() where t.EUID == item.FromTaskEUID select t).First();
                    double difdays = Project.ActiveProject.BaseCalander.CalculateDays(tsk.Finish, Start);
                    // Gaps over one calendar day are shown as lag: a predecessor with ID 5 and a
                    // 3-day gap becomes "5 + 2d;"; the double is printed as is, so 2.5 days shows
                    // "1.5d".
                    if (difdays > 1)
                        predecessorsStr +=  (tsk.ID).ToString() + " + " + (difdays-1).ToString() + "d;";
                    else
                        predecessorsStr += (tsk.ID).ToString() + ";";

                }
                // Drops the final ';' so entries read "5;7 + 2d"; with no links the string stays
                // "".
                if (prds.Count() > 0)
                    predecessorsStr = predecessorsStr.Substring(0, predecessorsStr.Length - 1);

                return predecessorsStr;
            }
        }

        /// <summary>
        /// True from the constructor until UndoEmptyTask runs; InDent and OutDent refuse to move an
        /// empty task.
        /// </summary>
        private bool isEmpty;
        public bool IsEmpty
        {
            get { return isEmpty; }
            set { isEmpty = value; }
        }

        public bool IsSummary
        {
            get
            {
                // Reading this has a side effect: a task with children or a positive duration has
                // IsMilestone set to false.
                if (Children.Count > 0 || duration > 0m)
                    IsMilestone = false;
                return (Children.Count > 0);
            }
        }
        private string wbs;
        public string WBS
        {
            get { return wbs; }
            set { wbs = value; }
        }

        private int index = 0;
        public int Index
        {
            get
            {
                // Recomputed from the position in the parent's or project's Children on every
                // read, -1 when absent, so a value written through the setter is lost on the next
                // read.
                if (Parent == null)
                {
                    index = Project.ActiveProject.Children.IndexOf(this);
                }
                else
                    index = Parent.Children.IndexOf(this);

                

                return index;
            }
            set
            {
                index = value;
            }
        }

        /// <summary>
        /// Starts at -1 until UndoEmptyTask, InDent, OutDent or a parent's UpdateOutLines assigns a
        /// depth.
        /// </summary>
        private int outline = -1;
        public int Outline
        {
            get
            {
                return outline;
            }
            set
            {
                outline = value;
            }
        }

        private void UpdateOutLines()
        {
            // Two passes: all direct children get this depth plus one, then each child recurses,
            // so a task at 2 leaves children at 3 and grandchildren at 4.
            Children.ForEach(ch => ch.Outline = Outline + 1);
            Children.ForEach(ch => ch.UpdateOutLines());
        }
        #endregion
        #region Date constraint
        private DateTime constrainDate = DateTime.MinValue;
        public DateTime ConstrainDate
        {
            get { return constrainDate; }
            set { constrainDate = value; }
        }
        private DateTime lagDate = DateTime.MinValue;
        public DateTime LagDate
        {
            get { return lagDate; }
            set { lagDate = value; }
        }
        #endregion
        #region Add ,remove functions

        internal int CopyPasteEUID = -1;

        /// <summary>
        /// New tasks are empty placeholders with EUID -1; an empty FontStyleName makes FontStyle
        /// Regular.
        /// </summary>
        public Task()
        {

            SmilyYellowThreshold = 25;
            SmilyOrangeThreshold = 50;
            SmilyRedThreshold = 75;

            BackColor = "";
            IsEmpty = true;
            TypeName = TransationType.Tasks;
            FontName = "Microsoft Sans Serif";
            FontSize = 10f;
            FontStyleName = "";
            EUID = -1;
            BackColorOverRight = false;
            ColorTimeLine = false;
            
        }

        public bool IsFiltered()
        {
            bool returnBool = false;

            // Each filter entry has the form "property;comparer;value"; the task matches at the
            // first entry whose comparison succeeds, and an empty filter list returns false.
            foreach (string item in Project.ActiveProject.Filter)
            {
                // An entry without ';' makes IndexOf return -1, so Substring throws.
                string propertyName = item.Substring(0, item.IndexOf(";"));
                object propertyValue = SynatxTranslater.GetObjectValue(propertyName, this);
                string filterValue = item.Replace(propertyName + ";", "");
                string comparer = filterValue.Substring(0, filterValue.IndexOf(";"));
                filterValue = filterValue.Replace(comparer + ";", "");
                SynatxTranslater.OBJValue objValue = new SynatxTranslater.OBJValue();
                // When the property reads as null the entry is skipped and the result stays false.
                if (propertyValue != null)
                    returnBool = objValue.Compare(propertyValue, filterValue, comparer);

                if (returnBool)
                    break;
            }
            return returnBool;
        }
        protected internal void UndoEmptyTask()
        {
            // Converts an empty placeholder into a real task: a child takes its parent's start and
            // depth plus one, a top-level task stays at depth 1.
            Outline = 1;

            if (Parent != null)
            {
                start = Parent.Start;
                Outline = Parent.Outline + 1;
            }
            else
            {
                DateTime usedate = DateTime.Now;
                // A top-level task starts on the day of the task whose ID is one less, or today
                // when there is none or its start is unset.
                Task prevTask = Project.ActiveProject.GetAllTasks().FirstOrDefault(tsk => tsk.ID == ID - 1);
                if (prevTask != null && prevTask.Start != DateTime.MinValue)
                    usedate = prevTask.Start;

                switch (Project.ActiveProject.Settings.AutoAdjust)
                {
                    case 2:
                        // Mode 2 aligns to Monday: Thursday (4) gives dow 3 and moves back three
                        // days; Sunday (0) gives dow -1 and moves forward one day to the next
                        // Monday.
                        int dow = (int)usedate.DayOfWeek - 1;
                        usedate = usedate.AddDays(-dow);
                        // WorkStart is decimal hours, so 8.5 becomes 08:30 with seconds zero; the
                        // date part comes from usedate.
                        TimeSpan time = TimeSpan.FromHours((double)Project.ActiveProject.WorkStart);
                        start = new DateTime(usedate.Year, usedate.Month, usedate.Day, time.Hours, time.Minutes, 0);
                        break;
                    default:
                        TimeSpan time2 = TimeSpan.FromHours((double)Project.ActiveProject.WorkStart);
                        start = new DateTime(usedate.Year, usedate.Month, usedate.Day, time2.Hours, time2.Minutes, 0);
                        break;
                }
            }
            IsEmpty = false;
            UnitShow = Project.ActiveProject.UnitShow;
            TaskType = TaskType.FixedUnit;

            // Initial work follows AutoAdjust: 0 gives 1, 1 gives one working day, 2 gives five
            // working days; any other value leaves work unchanged.
            switch (Project.ActiveProject.Settings.AutoAdjust)
            {
                case 0:
                    ChangeWork(1m);
                    break;
                case 1:
                    ChangeWork(Project.ActiveProject.WorkingHours);
                    break;
                case 2:
                    ChangeWork(Project.ActiveProject.WorkingHours * 5m);
                    break;
            }
        }

        public Task Parent
        {
            get
            {
                // Scans every summary task in the project and returns the first whose Children
                // list contains this instance; top-level tasks return null. Each read walks all
                // tasks again.
                foreach (Task tsk in Project.ActiveProject.GetAllTasks().Where(tsk => tsk.IsSummary).ToList())
                {
                    if (tsk.Children.Contains(this))
                        return tsk;
                }
                return null;
            }
        }

        protected internal void Delete()
        {
            List<Task> outlines = Project.ActiveProject.Children;
            // Top-level membership is tested by ID here, whereas OutDent tests by EUID; a task
            // found in neither list would throw on the null Parent. Children go with the task
            // since they stay in its Children list.
            if (!outlines.Any(tsk => tsk.ID == ID))
            {
                Parent.Children.Remove(this);
            }
            else
            {
                Project.ActiveProject.Children.Remove(this);
            }
        }

        protected internal int OutDent()
        {
            int newParentEUID = -1;

            // Returns -1 without change when the task is empty, first in its list, or the task
            // above it is empty; otherwise returns the new parent's EUID.
            if (IsEmpty)
                return newParentEUID;

            // This local shadows the Parent property and captures the old parent before the move,
            // because after the task joins another Children list the property scan could return
            // either list's owner.
            Task Parent = null;
            Task aboveSiblingTask = null;
            List<Task> outlines = Project.ActiveProject.Children;
            int indexOf = -1;

            if (!outlines.Any(tsk => tsk.EUID == EUID))
            {
                Parent = this.Parent;
                outlines = Parent.Children;

                if (outlines.IndexOf(this) > 0)
                {
                    indexOf = outlines.IndexOf(this);
                    aboveSiblingTask = Parent.Children[indexOf - 1];
                }
            }
            else if (outlines.IndexOf(this) > 0)
            {
                indexOf = outlines.IndexOf(this);
                aboveSiblingTask = Project.ActiveProject.Children[indexOf - 1];
            }

            if (aboveSiblingTask != null && !aboveSiblingTask.IsEmpty)
            {
                // The sibling above becomes a summary, and summaries take no assignments, as
                // AddAssignment refuses them.
                aboveSiblingTask.AssignemtsList.Clear();
                // The task is added to its new parent before being removed from the old list, and
                // UpdateOutLines then renumbers its own subtree.
                aboveSiblingTask.Children.Add(this);
                Outline = aboveSiblingTask.Outline + 1;


                if (Parent == null)
                    Project.ActiveProject.Children.Remove(this);
                else
                {
                    Parent.Children.Remove(this);
                }

                UpdateOutLines();

                newParentEUID = aboveSiblingTask.EUID;
            }
            return newParentEUID;
        }

        internal void ChangeWork(int assignmentid, decimal value)
        {
            // First throws InvalidOperationException when no assignment has this EUID; the other
            // Change methods below share this precondition.
            Assignments ass = AssignemtsList.First(a => a.EUID == assignmentid);
            ass.ChangeWork(value);
        }

        internal void ChangeRemaingWork(int assignmentid, decimal value)
        {
            Assignments ass = AssignemtsList.First(a => a.EUID == assignmentid);
            ass.ChangeRemaingWork(value);
        }

        internal void ChangeActualWork(int assignmentid, decimal value)
        {
            Assignments ass = AssignemtsList.First(a => a.EUID == assignmentid);
            ass.ChangeActualWork(value);
        }

        internal void ChangeStartDate(int assignmentid, DateTime value)
        {
            Assignments ass = AssignemtsList.First(a => a.EUID == assignmentid);
            ass.ChangeStartDate(value);
        }

        internal void ChangeUnit(int assignmentid, int value)
        {
            Assignments ass = AssignemtsList.First(a => a.EUID == assignmentid);
            ass.ChangeUnit(value);
        }

        internal void ChangeFinishDate(int assignmentid, DateTime value)
        {
            Assignments ass = AssignemtsList.First(a => a.EUID == assignmentid);
            ass.ChangeFinishDate(value);
        }

        internal void DeleteAssignment(int AssignmentID)
        {
            // Removes every assignment with the EUID, doing nothing when none match.
            AssignemtsList.RemoveAll(ass => ass.EUID == AssignmentID);
        }

        internal List<int> AddAssignment(List<User> userList)
        {
            foreach (User item in userList)
            {
                // Adds an assignment for each listed user not yet assigned, subject to the
                // milestone and summary checks of the single-user overload.
                if (!AssignemtsList.Any(ass => ass.UserID == item.Userid))
                    AddAssignment(item.Userid);
            }
            // The join keeps only assignments whose user is in userList, in the existing
            // assignment order; users missing from userList lose their assignment, and a user
            // listed twice yields two entries.
            var sortlist = from allass in AssignemtsList
                join users in userList on allass.UserID equals users.Userid
                select allass;
            List<Assignments> copyvalues = sortlist.ToList();

            AssignemtsList.Clear();
            // The XML round trip replaces the list with freshly deserialized Assignments objects.
            string serializeObjects = Helper.XmlSerializeToString(copyvalues);
            AssignemtsList = Helper.XmlDeserializeFromString<List<Assignments>>(serializeObjects);
            

            // The returned list is always empty.
            return new List<int>();
            
        }

        internal int AddAssignment(int Userid)
        {
            int assignmentID = 0;

            // Returns 0 and adds nothing when the user is already assigned or the task is a
            // milestone or summary.
            if (!AssignemtsList.Any(ass => ass.UserID == Userid) && !IsMilestone && !IsSummary)
            {
                Assignments ass = new Assignments();
                ass.UserID = Userid;
                // EUID is one more than the current maximum, so EUIDs 1 and 3 give 4, staying
                // unique after deletions; ID is count plus one, here 3, and can repeat after a
                // deletion.
                ass.EUID = AssignemtsList.Count == 0 ? 1 : AssignemtsList.Max(a => a.EUID) + 1;
                ass.ID = AssignemtsList.Count + 1;
                ass.TaskEUID = EUID;
                // The new assignment copies the task's current work, dates, durations, remaining
                // work and unit.
                ass.Work = localwork;
                ass.Start = Start;
                ass.Finish = Finish;
                ass.actualwork = actualwork;
                ass.duration = duration;
                ass.remainingWork = remainingWork;
                ass.Unit = Unit;
                assignmentID = ass.EUID;
                AssignemtsList.Add(ass);
            }
            return assignmentID;
        }

        public List<Task> GetAllChildren()
        {
            // Collects leaf descendants depth-first in list order; summary tasks themselves are
            // never included.
            List<Task> returntask = new List<Task>();

            foreach (Task item in Children)
            {
                if (!item.IsSummary)
                    returntask.Add(item);
                else
                    returntask.AddRange(item.GetAllChildren());
            }
            return returntask;
        }

        protected internal int InDent()
        {
            // Moves the task up one level, placing it right after its old parent. Returns 0 when
            // it becomes top-level, its own EUID when it lands under the grandparent, and -1 when
            // it is empty or already top-level.
            int IDOfParent = -1;

            if (IsEmpty)
                return IDOfParent;

            List<Task> outlines = Project.ActiveProject.Children;
            if (this.Parent != null)
            {
                Task Parent = this.Parent;
                outlines = Parent.Children;
                Parent.Children.Remove(this);
                if (Parent.Parent == null)
                {
                    Outline = 1;
                    int pindex = Project.ActiveProject.Children.IndexOf(Parent);
                    Project.ActiveProject.Children.Insert(pindex + 1, this);
                    IDOfParent = 0;
                }
                else
                {
                    // Parent.Index is read after this task's removal but is its position in the
                    // grandparent's list, which that removal does not change.
                    Parent.Parent.Children.Insert(Parent.Index + 1, this);
                    Outline = Parent.Parent.Outline + 1;
                    IDOfParent = EUID;
                }
                UpdateOutLines();
            }
            return IDOfParent;
        }




        public void Freeze()
        {
            // Overwrites any previous baseline with the current values stamped with today's date,
            // then recurses into children before snapshotting each assignment the same way.
            BaseLine bl = new BaseLine();

            bl.Work = Work;
            bl.ActualWork = ActualWork;
            bl.Start = Start;
            bl.Finish = Finish;
            bl.RemainingWork = RemainingWork;
            bl.WorkProcent = WorkPercent;
            bl.Duration = Duration;
            bl.BaseLineDate = DateTime.Now.Date;
            WorkBaseline = bl;

            foreach (Task item in Children)
            {
                item.Freeze();
            }

            foreach (Assignments item in AssignemtsList)
            {
                bl = new BaseLine();
                bl.Work = item.Work;
                bl.ActualWork = item.ActualWork;
                bl.Start = item.Start;
                bl.Finish = item.Finish;
                bl.RemainingWork = item.RemainingWork;
                bl.WorkProcent = item.WorkPercent;
                bl.Duration = item.Duration;
                bl.BaseLineDate = DateTime.Now.Date;

                item.WorkBaseline = bl;
            }
        }
        #endregion
        public static ScrumStatus GetScrumStatus(string status)
        {
            ScrumStatus tempScrumStatus = ScrumStatus.Not_Scrum;
            switch (status)
            {
                 
                case "ToDo":
                    tempScrumStatus = ScrumStatus.ToDo;
                    break;
                case "SPRINT":
                    tempScrumStatus = ScrumStatus.SPRINT;
                    break;
                case "Doing":
                    tempScrumStatus = ScrumStatus.Doing;
                    break;
                case "Done":
                    tempScrumStatus = ScrumStatus.Done;
                    break;
                case "Tested":
                    tempScrumStatus = ScrumStatus.Tested;
                    break;
            }

            return tempScrumStatus;
        }
    }
}
