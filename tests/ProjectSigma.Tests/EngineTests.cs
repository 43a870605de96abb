/*
 * Runs the engine's scheduling, linking, outline, resource, baseline, custom-field, rule, filter
 * and file jobs through Project's public calls, each test on a fresh project from TestProject.New.
 * Tasks are added by TestProject.AddTask and found again by EUID, since some calls make new tasks
 * or move them in the outline. The asserts show the calendar's working day as 8:00 to 16:00, eight
 * hours, Monday to Friday, with Monday itself at 8:00. A new task starts with 8 hours of work.
 * Later edits re-plan tasks already changed, so the order of calls within a test matters.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using ObroBex.ProjectEngine;
using Xunit;

namespace ObroBex.Tests
{
    /// <summary>The engine's jobs, through Project as the program joins it.</summary>
    public class EngineTests
    {
        static readonly DateTime Monday = TestProject.Monday;
        /// <summary>
        /// Four days after Monday, so a task starting here runs into the weekend after one working
        /// day.
        /// </summary>
        static readonly DateTime Friday = Monday.AddDays(4);

        /// <summary>
        /// Single throws unless exactly one task in the whole tree, children included, has this
        /// EUID, so a copied or lost task fails the test here.
        /// </summary>
        static Task Get(Project project, int euid)
        {
            return project.GetAllTasks().Single(task => task.EUID == euid);
        }

        // A rule as RuleContainer.Save writes it, on an enabled custom field named as the rule editor lists it.
        const string BigRule = "Big_CONDITION_Task\tWork\tIs Greater Than\t16h\tTHEN\t\n_ACTION_Value\tTask\tSize(Text1)\t=\tBig\t\n";

        /// <summary>
        /// Gives Text1 the title "Size" and turns it on, so that rule rows naming "Size(Text1)"
        /// find the field; it returns the same project so it can wrap TestProject.New.
        /// </summary>
        static Project WithSizeField(Project project)
        {
            project.TaskCustomFieldsTitle.Text1 = "Size";
            project.TaskCustomFieldsTitle.Text1Enabled = true;
            return project;
        }

        #region Scheduling

        [Fact]
        public void WorkGivesFinishOverWorkingDaysAndDurationAndFinishEditsFollow()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Friday);

            // Friday gives 8 hours and the weekend gives none, so the second 8 hours end on Monday
            // at 16:00.
            project.ChangeWork(16, euid);
            Assert.Equal(new DateTime(2024, 3, 11, 16, 0, 0), Get(project, euid).Finish); // Friday and Monday

            // Three working days from Friday end on Tuesday at 16:00, and work follows the
            // duration at 8 hours a day: 24.
            project.ChangeDuration(3, euid); // days
            Assert.Equal(new DateTime(2024, 3, 12, 16, 0, 0), Get(project, euid).Finish);
            Assert.Equal(24, Get(project, euid).Work);

            // A finish date with no time of day means the end of that day's work; Friday to
            // Thursday is five working days, so the work becomes 40.
            project.ChangeFinishDate(new DateTime(2024, 3, 14), euid); // to Thursday's end of work
            Assert.Equal(new DateTime(2024, 3, 14, 16, 0, 0), Get(project, euid).Finish);
            Assert.Equal(40, Get(project, euid).Work);
        }

        [Fact]
        public void WeekendStartMovesToMondayAndCalendarHolidayIsSkipped()
        {
            Project project = TestProject.New();
            // A non-working period of one day on the base calendar, here the Tuesday after the
            // task's start.
            project.BaseCalander.CalPeriod.Add(new CalPeriod { Name = "Holiday", From = new DateTime(2024, 3, 12), To = new DateTime(2024, 3, 12), Working = false });
            int euid = TestProject.AddTask(project, "A", new DateTime(2024, 3, 9, 8, 0, 0)); // Saturday

            // The Saturday start moves to Monday at 8:00; 16 hours then take Monday and, with
            // Tuesday off, Wednesday.
            project.ChangeWork(16, euid);
            Assert.Equal(new DateTime(2024, 3, 11, 8, 0, 0), Get(project, euid).Start);
            Assert.Equal(new DateTime(2024, 3, 13, 16, 0, 0), Get(project, euid).Finish); // Monday, Wednesday
        }

        [Fact]
        public void NegativeWorkAndFinishBeforeStartAreIgnored()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Friday);

            // Both edits are dropped rather than clamped: the work stays at the default 8 and the
            // finish at Friday 16:00, one working day after the start.
            project.ChangeWork(-8, euid);
            project.ChangeFinishDate(Monday, euid);
            Assert.Equal(8, Get(project, euid).Work);
            Assert.Equal(Friday.AddHours(8), Get(project, euid).Finish);
        }

        [Fact]
        public void FixedWorkStartMovedPastTheFinishKeepsTheWork()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);
            project.ChangeTaskType(TaskType.FixedWork, euid);

            // Tuesday at 8:00 is after the old finish on Monday at 16:00; with fixed work the 8
            // hours are kept and the finish moves to Tuesday's end.
            project.ChangeStartDate(Monday.AddDays(1), euid);
            Assert.Equal(8, Get(project, euid).Work);
            Assert.Equal(new DateTime(2024, 3, 5, 16, 0, 0), Get(project, euid).Finish);
        }

        #endregion
        #region Links and outline

        [Fact]
        public void LinkStartsSuccessorAfterPredecessorAndFollowsIt()
        {
            Project project = TestProject.New();
            int first = TestProject.AddTask(project, "A", Monday);
            project.ChangeWork(16, first);
            int second = TestProject.AddTask(project, "B", Monday);

            // The predecessor text names A as "1"; A's 16 hours end on Tuesday at 16:00, so B
            // starts on Wednesday at 8:00.
            project.AddTasklink("1", second);
            Assert.Equal(new DateTime(2024, 3, 6, 8, 0, 0), Get(project, second).Start);
            Assert.Equal("1", Get(project, second).Predecessor);

            // Re-planning A moves its successor too: 24 hours end on Wednesday, so B starts on
            // Thursday.
            project.ChangeWork(24, first);
            Assert.Equal(new DateTime(2024, 3, 7, 8, 0, 0), Get(project, second).Start);
        }

        [Fact]
        public void LinkLagAddsWorkingDays()
        {
            Project project = TestProject.New();
            TestProject.AddTask(project, "A", Monday);
            int second = TestProject.AddTask(project, "B", Monday);

            // A ends on Monday at 16:00; the next working start is Tuesday, and a lag of two
            // working days moves B to Thursday at 8:00. The predecessor text keeps the lag as it
            // was written.
            project.AddTasklink("1 + 2d", second);
            Assert.Equal(new DateTime(2024, 3, 7, 8, 0, 0), Get(project, second).Start);
            Assert.Equal("1 + 2d", Get(project, second).Predecessor);
        }

        [Fact]
        public void LinkClosingALoopIsRefused()
        {
            Project project = TestProject.New();
            int first = TestProject.AddTask(project, "A", Monday);
            int second = TestProject.AddTask(project, "B", Monday);
            project.AddTasklink("1", second);

            // Linking A after B would close the cycle A to B to A, so the call makes no link and
            // leaves A's predecessor text empty.
            project.AddTasklink("2", first);
            Assert.Single(project.TaskLinks);
            Assert.Equal("", Get(project, first).Predecessor);
        }

        [Fact]
        public void LinkToItselfIsRefusedAndSetsNoLagOnTheLinkKept()
        {
            Project project = TestProject.New();
            TestProject.AddTask(project, "A", Monday);
            int second = TestProject.AddTask(project, "B", Monday);
            int third = TestProject.AddTask(project, "C", Monday);
            project.AddTasklink("2", third);
            DateTime start = Get(project, third).Start;

            // A task named as its own predecessor is refused in the same way: still one link, and
            // B's text stays empty.
            project.AddTasklink("2", second);
            Assert.Single(project.TaskLinks);
            Assert.Equal("", Get(project, second).Predecessor);

            // In the list "2;3" the entry naming C itself is dropped and only "2" is kept, with no
            // lag from the dropped entry, so C's start does not move.
            project.AddTasklink("2;3", third);
            Assert.Equal("2", Get(project, third).Predecessor);
            Assert.Equal(start, Get(project, third).Start);
        }

        [Fact]
        public void AssignmentStartBeforeTheLaterPredecessorsFinishIsRefused()
        {
            Project project = TestProject.New();
            TestProject.AddTask(project, "A", Monday);
            int second = TestProject.AddTask(project, "B", Monday);
            project.ChangeWork(16, second);
            int third = TestProject.AddTask(project, "C", Monday);
            int assignment = project.AddAssignment(project.AddUser("JD", "John", "Doe", 0, 50).Userid, third);
            // C follows both A, which ends on Monday, and B, whose 16 hours end on Tuesday at
            // 16:00; the later finish sets the earliest start.
            project.AddTasklink("1;2", third);

            // Tuesday is before B's finish, so the assignment's start is not taken and stays on
            // Wednesday at 8:00, where the link put it.
            project.ChangeStartDate(Monday.AddDays(1), third, assignment); // Tuesday, before B's finish
            Assert.Equal(new DateTime(2024, 3, 6, 8, 0, 0), Get(project, third).AssignemtsList.Single().Start);
        }

        [Fact]
        public void TaskAddedToSummariesKeepsItsWorkActualWorkBudgetAndFields()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "T", Monday);
            int summary = TestProject.AddTask(project, "S", Monday);
            // Outdent makes S1 a child of the task above it, S, which turns S into a summary with
            // a child.
            project.Outdent(TestProject.AddTask(project, "S1", Monday));
            int assignment = project.AddAssignment(project.AddUser("JD", "John", "Doe", 0, 50).Userid, euid);
            project.ChangeWork(16, euid);
            project.ChangeActualWork(4, euid, assignment);
            project.ChangeBudget(500, euid);
            project.ChangeCustomField("High", euid, Project.TaskColumns.Text1);

            project.AddToSummaries(euid, false); // the Gantt's bulk task, answered No: all summaries
            // The copy is a new task under S; the original T stays where it was, so both are found
            // by name or EUID.
            Task copy = Get(project, summary).Children.Single(task => task.Name == "T");
            Assert.Equal(16, copy.AssignemtsList.Single().Work);
            Assert.Equal(4, copy.AssignemtsList.Single().ActualWork);
            Assert.Equal(500, copy.Budget);
            Assert.Equal("High", copy.GetCustomValue("Text1"));
            // A change to the copy's field leaves the original's value as it was, so the copy
            // holds its own values rather than sharing them.
            project.ChangeCustomField("Low", copy.EUID, Project.TaskColumns.Text1);
            Assert.Equal("High", Get(project, euid).GetCustomValue("Text1"));
        }

        [Fact]
        public void EngineOutdentMakesChildOfTaskAboveAndIndentTakesItOut()
        {
            Project project = TestProject.New();
            int first = TestProject.AddTask(project, "A", Monday);
            int second = TestProject.AddTask(project, "B", Monday);

            // Outdent returns the EUID of the new parent; B then numbers as the first child of A,
            // and A becomes a summary.
            Assert.Equal(first, project.Outdent(second));
            Assert.Same(Get(project, first), Get(project, second).Parent);
            Assert.Equal("1.1", Get(project, second).WBS);
            Assert.True(Get(project, first).IsSummary);

            // Indent takes B back out to the top level, where it is numbered "2" again and A has
            // no children left, so it is no longer a summary.
            project.Indent(second);
            Assert.Null(Get(project, second).Parent);
            Assert.Equal("2", Get(project, second).WBS);
            Assert.False(Get(project, first).IsSummary);
        }

        [Fact]
        public void FirstTaskHasNoTaskAboveToBecomeChildOf()
        {
            Project project = TestProject.New();
            int first = TestProject.AddTask(project, "A", Monday);

            // Task A has no task above it, so Outdent returns -1 and makes no change.
            Assert.Equal(-1, project.Outdent(first));
            Assert.Null(Get(project, first).Parent);
        }

        [Fact]
        public void SummaryCostsComeFromTheTasksUnderItsSubSummaries()
        {
            Project project = TestProject.New();
            int top = TestProject.AddTask(project, "A", Monday);
            int middle = TestProject.AddTask(project, "B", Monday);
            int leaf = TestProject.AddTask(project, "C", Monday);
            // The two Outdent calls on C place it below B, which is itself below A, giving the
            // three levels the test name describes.
            project.Outdent(middle);
            project.Outdent(leaf);
            project.Outdent(leaf);
            // A summary's paid costs are worked out from the tasks under it, through the
            // sub-summary in between: 30 on C reads as 30 on A.
            Get(project, leaf).PaidCosts = 30;
            Assert.Equal(30, Get(project, top).PaidCosts);
            // Writing a summary's own value back to it must not fix that value: after C changes to
            // 50, A still reads the new total.
            Get(project, top).PaidCosts = Get(project, top).PaidCosts; // Task information closed with OK
            Get(project, leaf).PaidCosts = 50;
            Assert.Equal(50, Get(project, top).PaidCosts);

            // With no work left under A, the budget set on the summary itself is kept as it was
            // given.
            project.ChangeWork(0, leaf);
            project.ChangeBudget(100, top);
            Assert.Equal(100, Get(project, top).Budget);
        }

        #endregion
        #region Resources

        [Fact]
        public void TwoAssignmentsOnOneDayAllocateTheUserAbove100Percent()
        {
            Project project = TestProject.New();
            User user = project.AddUser("JD", "John", "Doe", 0, 50);
            int first = TestProject.AddTask(project, "A", Monday);
            int second = TestProject.AddTask(project, "B", Monday);
            project.ChangeWork(16, second);

            // The user's first assignment gets EUID 1.
            Assert.Equal(1, project.AddAssignment(user.Userid, first));
            project.AddAssignment(user.Userid, second);
            // Per-day allocations are worked out only here, after both assignments have been made.
            project.UpdateAllocations();

            // A task's resource text lists each assigned user's initials followed by a semicolon.
            Assert.Equal("JD;", Get(project, first).Resources);
            // On Monday A's 8 hours and B's first 8 hours add up to 200 percent; on Tuesday only
            // B's second day is left, which is 100 percent.
            Assert.Equal(200, project.UserAllocation.Single(alloc => alloc.Day == Monday.Date).unitTotal);
            Assert.Equal(100, project.UserAllocation.Single(alloc => alloc.Day == Monday.Date.AddDays(1)).unitTotal);
            Assert.True(Get(project, first).IsOverAllocated);
        }

        [Fact]
        public void BackToBackAssignmentsOnOneDayAreNotOverAllocated()
        {
            Project project = TestProject.New();
            User user = project.AddUser("JD", "John", "Doe", 0, 50);
            int first = TestProject.AddTask(project, "A", Monday);
            project.ChangeWork(4, first);
            int second = TestProject.AddTask(project, "B", Monday);
            project.ChangeWork(4, second);
            // A runs from 8:00 to 12:00 and B from 12:00 to 16:00, so the two fill Monday without
            // overlapping.
            project.ChangeStartDate(Monday.AddHours(4), second);

            project.AddAssignment(user.Userid, first);
            project.AddAssignment(user.Userid, second);
            project.UpdateAllocations();

            // Together the two halves make one full day, 100 percent, so neither task is marked
            // over-allocated.
            Assert.Equal(100, project.UserAllocation.Single(alloc => alloc.Day == Monday.Date).unitTotal);
            Assert.False(Get(project, first).IsOverAllocated);
        }

        [Fact]
        public void AssignmentAddedAfterADeletedOneGetsAnIdOfItsOwn()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);
            int first = project.AddAssignment(project.AddUser("JD", "John", "Doe", 0, 50).Userid, euid);
            project.AddAssignment(project.AddUser("MS", "Mary", "Smith", 0, 50).Userid, euid);

            // After the first assignment is deleted, the new one must not take an EUID still held
            // by the second.
            project.DeleteAssignment(euid, first);
            project.AddAssignment(project.AddUser("PB", "Paul", "Brown", 0, 50).Userid, euid);
            Assert.Equal(2, Get(project, euid).AssignemtsList.Select(ass => ass.EUID).Distinct().Count());
        }

        [Fact]
        public void UserIsAddedAndAssignedOnce()
        {
            Project project = TestProject.New();
            User user = project.AddUser("JD", "John", "Doe", 0, 50);
            int euid = TestProject.AddTask(project, "A", Monday);
            project.AddAssignment(user.Userid, euid);

            // AddUser gives null for initials already in use, even with other names and rates, and
            // adds no user.
            Assert.Null(project.AddUser("JD", "Jane", "Dane", 0, 60));
            // Assigning the same user to the same task again returns 0 and adds nothing.
            Assert.Equal(0, project.AddAssignment(user.Userid, euid));
            Assert.Single(project.Users);
            Assert.Single(Get(project, euid).AssignemtsList);
        }

        [Fact]
        public void HourlyRateSetsTheTaskRateAndKeepsItsBudget()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);
            project.ChangeBudget(500, euid);

            // The rate goes to the task's TimePrice; the budget set before it is kept unchanged.
            project.ChangeTaskHourlyRate(30, euid);
            Assert.Equal(30, Get(project, euid).TimePrice);
            Assert.Equal(500, Get(project, euid).Budget);
        }

        #endregion
        #region Baselines, custom fields, rules, filters

        [Fact]
        public void BaselineKeepsTheSavedPlan()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);

            // Passing false saves into the next free baseline and returns true while one is left;
            // this is the first, BaseLine1.
            Assert.True(project.SaveAllBaseLines(false));
            project.ChangeWork(16, euid);

            Task task = Get(project, euid);
            // The baseline holds the 8 hours and the Monday 16:00 finish from when it was saved,
            // while the live task now has 16 hours.
            Assert.Equal(8, task.BaseLine1.Work);
            Assert.Equal(Monday.AddHours(8), task.BaseLine1.Finish);
            Assert.Equal(8, task.WorkBaselineWork);
            Assert.Equal(16, task.Work);
        }

        [Fact]
        public void AfterTenBaselinesOnlyAForcedSaveOverwritesTheLast()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);
            // Nine saves, with work 1 to 9, fill BaseLine1 to BaseLine9 in turn, each holding the
            // work of its own save.
            for (int i = 1; i < 10; i++)
            {
                project.ChangeWork(i, euid);
                Assert.True(project.SaveAllBaseLines(false));
            }
            int added = TestProject.AddTask(project, "B", Monday); // in the tenth baseline only
            Assert.True(project.SaveAllBaseLines(false));

            project.ChangeWork(16, euid);
            // With all ten baselines used, an unforced save returns false; a forced save goes
            // ahead.
            Assert.False(project.SaveAllBaseLines(false));
            Assert.True(project.SaveAllBaseLines(true));
            // The forced save shifts the baselines down: BaseLine1 reads 2, which came from the
            // second save, BaseLine9 reads 9, from the tenth, and BaseLine10 holds the current 16.
            Assert.Equal(16, Get(project, euid).BaseLine10.Work);
            Assert.Equal(9, Get(project, euid).BaseLine9.Work);
            Assert.Equal(2, Get(project, euid).BaseLine1.Work);
            // B was in the tenth save only, so after the shift it has no BaseLine1, and its
            // BaseLine10 holds its current 8 hours.
            Assert.Null(Get(project, added).BaseLine1);
            Assert.Equal(8, Get(project, added).BaseLine10.Work);
        }

        [Fact]
        public void CustomFieldsKeepTheirTypedValues()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);

            // Values come in as text and are stored by the column's kind: Number1 as a decimal and
            // YesNo1 as a boolean from "Yes".
            project.ChangeCustomField("High", euid, Project.TaskColumns.Text1);
            project.ChangeCustomField("12.5", euid, Project.TaskColumns.Number1);
            project.ChangeCustomField("Yes", euid, Project.TaskColumns.YesNo1);

            Task task = Get(project, euid);
            Assert.Equal("High", task.GetCustomValue("Text1"));
            Assert.Equal(12.5m, task.GetCustomValue("Number1"));
            Assert.Equal(true, task.GetCustomValue("YesNo1"));
        }

        [Fact]
        public void SummaryNumberFollowsItsRuleOverChildrenAndUnsetNumberTakesTheDefault()
        {
            Project project = TestProject.New();
            // "SUM()" sets how the summary's Number1 is formed from its children, and NumberValue1
            // is the value for tasks whose Number1 was never set.
            project.TaskCustomFieldsTitle.NumberSettings1 = "SUM()";
            project.TaskCustomFieldsTitle.NumberValue1 = 3;
            int summary = TestProject.AddTask(project, "A", Monday);
            int child = TestProject.AddTask(project, "B", Monday);
            int unset = TestProject.AddTask(project, "C", Monday);
            project.Outdent(child);
            project.Outdent(unset);

            project.ChangeCustomField("2", child, Project.TaskColumns.Number1);
            // C never set Number1 and reads the default 3; the summary adds 2 from B and 3 from C
            // to get 5.
            Assert.Equal(3m, Get(project, unset).GetCustomValue("Number1"));
            Assert.Equal(5m, Get(project, summary).GetCustomValue("Number1"));
        }

        [Fact]
        public void RuleSetsItsActionWhereItsConditionHolds()
        {
            Project project = WithSizeField(TestProject.New());
            int big = TestProject.AddTask(project, "A", Monday);
            project.ChangeWork(24, big);
            int small = TestProject.AddTask(project, "B", Monday);
            // The rule is stored as text in the settings and is not applied until ExcecuteRules
            // runs.
            project.Settings.Rules.Add(BigRule);

            project.ExcecuteRules();

            // A's 24 hours are more than 16h, so the action writes "Big"; B's 8 hours fail the
            // condition, and its Text1 was never set, so it reads null.
            Assert.Equal("Big", Get(project, big).GetCustomValue("Text1"));
            Assert.Null(Get(project, small).GetCustomValue("Text1"));
        }

        [Fact]
        public void RuleOtherwiseActsWhereAnAndJoinedConditionFails()
        {
            Project project = WithSizeField(TestProject.New());
            int euid = TestProject.AddTask(project, "A", Monday);
            project.ChangeWork(24, euid);
            // The first row ends in AND, so both rows must hold. 24 hours from Monday end on
            // Wednesday, which is not before the date given, so the _OTHERWISE_ row is applied.
            project.Settings.Rules.Add("Both_CONDITION_Task\tWork\tIs Greater Than\t16h\tAND\t\nTask\tFinish\tIs Less Than\t2024-03-05\tTHEN\t"
                + "\n_ACTION_Value\tTask\tSize(Text1)\t=\tBig\t\n_OTHERWISE_Value\tTask\tSize(Text1)\t=\tOther\t\n");

            project.ExcecuteRules();
            Assert.Equal("Other", Get(project, euid).GetCustomValue("Text1"));
        }

        [Theory]
        [InlineData("FF8040")]
        [InlineData("#FF8040")]
        public void RuleBackColorTakesAHexColourWithoutAlpha(string colour)
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);
            // The colour value is six hex digits, with or without a leading "#", and has no alpha
            // part.
            project.Settings.Rules.Add("Paint_CONDITION_Task\tWork\tIs Greater Than\t4h\tTHEN\t\n_ACTION_Value\tTask\tBackColor\t=\t" + colour + "\t\n");

            project.ExcecuteRules();
            // BackColor is kept as the text form of the colour's ARGB integer, with alpha fully
            // opaque.
            Assert.Equal(Color.FromArgb(0xFF, 0x80, 0x40).ToArgb().ToString(), Get(project, euid).BackColor);
        }

        [Fact]
        public void RuleSetsStartAndFinishToTheDatesWrittenInIt()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);
            project.ChangeWork(24, euid);
            // The condition row ends in THEN; the _ACTION_ section here has two rows, each ended
            // by a newline and each setting one date.
            project.Settings.Rules.Add("Dates_CONDITION_Task\tWork\tIs Greater Than\t16h\tTHEN\t\n_ACTION_"
                + "Value\tTask\tStart\tTo\t3/5/2024\t\nValue\tTask\tFinish\tTo\t3/8/2024\t\n");

            project.ExcecuteRules();
            // A date with no time becomes the start of that day's work for Start and the end of
            // that day's work for Finish.
            Assert.Equal(new DateTime(2024, 3, 5, 8, 0, 0), Get(project, euid).Start);
            Assert.Equal(new DateTime(2024, 3, 8, 16, 0, 0), Get(project, euid).Finish);
        }

        [Fact]
        public void RuleComparesAndSetsValuesByTheirKind()
        {
            Project project = WithSizeField(TestProject.New());
            int high = TestProject.AddTask(project, "A", Monday);
            project.ChangeWork(24, high);
            project.ChangeCustomField("High", high, Project.TaskColumns.Text1);
            int unset = TestProject.AddTask(project, "B", Monday);
            project.ChangeWork(24, unset);
            // Each task now has 12 of its 24 hours done, which is 50 percent of its work.
            project.ChangeActualWork(12, high);
            project.ChangeActualWork(12, unset);
            // For A, Text1 equals "High" and 24 hours make 3 days, more than 2d, so A becomes
            // "Very high"; B's unset Text1 fails the first row, and B stays null.
            project.Settings.Rules.Add("High_CONDITION_Task\tSize(Text1)\tIs Equal to\tHigh\tAND\t\nTask\tDuration\tIs Greater Than\t2d\tTHEN\t\n"
                + "_ACTION_Value\tTask\tSize(Text1)\tTo\tVery high\t\n");
            // Rules run in the order they were added, so this one sees A's new "Very high". For A
            // the work percent is 50, and "very HIGH" matches "Very high" when case is ignored, so
            // both OR rows fail and A's budget stays 0.
            project.Settings.Rules.Add("Half_CONDITION_Task\tWork Percent\tIs different from\t50%\tOR\t\nTask\tSize(Text1)\tIs different from\tvery HIGH\tTHEN\t\n"
                + "_ACTION_Value\tTask\tBudget\tTo\t1\t\n");

            project.ExcecuteRules();
            Assert.Equal("Very high", Get(project, high).GetCustomValue("Text1"));
            Assert.Null(Get(project, unset).GetCustomValue("Text1"));
            Assert.Equal(0, Get(project, high).Budget);
        }

        [Fact]
        public void FilterEntryMarksTheTasksItMatches()
        {
            Project project = TestProject.New();
            int big = TestProject.AddTask(project, "A", Monday);
            project.ChangeWork(24, big);
            int small = TestProject.AddTask(project, "B", Monday);
            // A filter entry is field, operator and value joined by semicolons; a task is filtered
            // when it matches.
            project.Filter.Add("Work;>;16");

            Assert.True(Get(project, big).IsFiltered());
            Assert.False(Get(project, small).IsFiltered());
        }

        [Fact]
        public void FilterComparesTextsWithoutCaseAndDatesAsDates()
        {
            Project project = TestProject.New();
            int first = TestProject.AddTask(project, "A", Monday);
            int second = TestProject.AddTask(project, "B", Friday);
            project.AddAssignment(project.AddUser("JD", "John", "Doe", 0, 50).Userid, first);

            // "jd" matches A's resource text "JD;" without regard to case; B has no resource and
            // does not match.
            project.Filter.Add("Resources;=;jd;");
            Assert.True(Get(project, first).IsFiltered());
            Assert.False(Get(project, second).IsFiltered());

            // Replacing the entry in place changes the filter. Start is compared as a date: only
            // B, which starts on Friday, is after the date given.
            project.Filter[0] = "Start;>;2024-03-06";
            Assert.False(Get(project, first).IsFiltered());
            Assert.True(Get(project, second).IsFiltered());
        }

        #endregion
        #region Save and load

        [Fact]
        public void SavedProjectLoadsBack()
        {
            // A fresh folder of its own, so the project name that comes from the file's name,
            // "Plan", cannot clash with other files, and all of it is removed in finally.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "Plan.proj");
            try
            {
                Project project = TestProject.New();
                User user = project.AddUser("JD", "John", "Doe", 0, 50);
                int first = TestProject.AddTask(project, "A", Monday);
                project.ChangeWork(16, first);
                int second = TestProject.AddTask(project, "B", Monday);
                project.AddTasklink("1", second);
                project.AddAssignment(user.Userid, second);
                project.ChangeCustomField("High", second, Project.TaskColumns.Text1);
                Assert.True(project.SaveProject(path));

                Project loaded = Project.Instance(new Project(true)); // as ProjectContainer makes it, before any status subscriber
                // LoadProject reports its result as text: "true" on success.
                Assert.Equal("true", loaded.LoadProject(path));
                // Saving the loaded project again must also succeed before its contents are
                // checked.
                Assert.True(loaded.SaveProject(path));

                Assert.Equal("Plan", loaded.Name);
                Task task = Get(loaded, second);
                Assert.Equal("B", task.Name);
                // B's Wednesday start, the link, the resource text and the custom value all come
                // back from the file.
                Assert.Equal(new DateTime(2024, 3, 6, 8, 0, 0), task.Start);
                Assert.Equal(16, Get(loaded, first).Work);
                Assert.Equal("1", task.Predecessor);
                Assert.Equal("JD;", task.Resources);
                Assert.Equal("High", task.GetCustomValue("Text1"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TemplateKeepsAnAssignmentsWorkAndActualWork()
        {
            string file = Path.GetTempFileName();
            Project template = TestProject.New();
            int euid = TestProject.AddTask(template, "A", Monday);
            int assignment = template.AddAssignment(template.AddUser("JD", "John", "Doe", 0, 50).Userid, euid);
            template.ChangeWork(16, euid);
            template.ChangeActualWork(4, euid, assignment);
            template.SaveProject(file);

            Project project = TestProject.New();
            // The template's tasks are added to this project, and the test checks that the
            // assignment on A keeps the template's 16 hours of work and 4 hours of actual work.
            project.AddTemplates(file, 0); // what File > Open template > Add runs
            File.Delete(file);
            Assignments added = project.GetAllTasks().Single(task => task.Name == "A").AssignemtsList.Single();
            Assert.Equal(16, added.Work);
            Assert.Equal(4, added.ActualWork);
        }

        [Fact]
        public void LoadOfAFileThatIsNoProjectSaysSo()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".proj");
            File.WriteAllText(path, "no project");
            try
            {
                Project project = TestProject.New();
                // A file that exists but is not a project gives "File is corrupt", while a missing
                // file gives "false", so callers can tell the two apart.
                Assert.Equal("File is corrupt", project.LoadProject(path));
                Assert.Equal("false", project.LoadProject(path + ".missing"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        #endregion
    }
}
