using System;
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
        static readonly DateTime Friday = Monday.AddDays(4);

        static Task Get(Project project, int euid)
        {
            return project.GetAllTasks().Single(task => task.EUID == euid);
        }

        // Rule strings as RuleContainer.Save writes them: conditions, then actions, then the otherwise actions.
        const string BigRule = "Big_CONDITION_Task\tWork\tIs Greater Than\t16h\tTHEN\t\n_ACTION_Value\tTask\tText1\t=\tBig\t\n";

        #region Scheduling

        [Fact]
        public void WorkGivesFinishOverWorkingDaysAndDurationAndFinishEditsFollow()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Friday);

            project.ChangeWork(16, euid);
            Assert.Equal(new DateTime(2024, 3, 11, 16, 0, 0), Get(project, euid).Finish); // Friday and Monday

            project.ChangeDuration(3, euid); // days
            Assert.Equal(new DateTime(2024, 3, 12, 16, 0, 0), Get(project, euid).Finish);
            Assert.Equal(24, Get(project, euid).Work);

            project.ChangeFinishDate(new DateTime(2024, 3, 14), euid); // to Thursday's end of work
            Assert.Equal(new DateTime(2024, 3, 14, 16, 0, 0), Get(project, euid).Finish);
            Assert.Equal(40, Get(project, euid).Work);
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

            project.AddTasklink("1", second);
            Assert.Equal(new DateTime(2024, 3, 6, 8, 0, 0), Get(project, second).Start);
            Assert.Equal("1", Get(project, second).Predecessor);

            project.ChangeWork(24, first);
            Assert.Equal(new DateTime(2024, 3, 7, 8, 0, 0), Get(project, second).Start);
        }

        [Fact]
        public void EngineOutdentMakesChildOfTaskAboveAndIndentTakesItOut()
        {
            Project project = TestProject.New();
            int first = TestProject.AddTask(project, "A", Monday);
            int second = TestProject.AddTask(project, "B", Monday);

            Assert.Equal(first, project.Outdent(second));
            Assert.Same(Get(project, first), Get(project, second).Parent);
            Assert.Equal("1.1", Get(project, second).WBS);
            Assert.True(Get(project, first).IsSummary);

            project.Indent(second);
            Assert.Null(Get(project, second).Parent);
            Assert.Equal("2", Get(project, second).WBS);
            Assert.False(Get(project, first).IsSummary);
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

            Assert.Equal(1, project.AddAssignment(user.Userid, first));
            project.AddAssignment(user.Userid, second);
            project.UpdateAllocations();

            Assert.Equal("JD;", Get(project, first).Resources);
            Assert.Equal(200, project.UserAllocation.Single(alloc => alloc.Day == Monday.Date).unitTotal);
            Assert.Equal(100, project.UserAllocation.Single(alloc => alloc.Day == Monday.Date.AddDays(1)).unitTotal);
            Assert.True(Get(project, first).IsOverAllocated);
        }

        #endregion
        #region Baselines, custom fields, rules, filters

        [Fact]
        public void BaselineKeepsTheSavedPlan()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);

            Assert.True(project.SaveAllBaseLines(false));
            project.ChangeWork(16, euid);

            Task task = Get(project, euid);
            Assert.Equal(8, task.BaseLine1.Work);
            Assert.Equal(Monday.AddHours(8), task.BaseLine1.Finish);
            Assert.Equal(8, task.WorkBaselineWork);
            Assert.Equal(16, task.Work);
        }

        [Fact]
        public void CustomFieldsKeepTheirTypedValues()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);

            project.ChangeCustomField("High", euid, Project.TaskColumns.Text1);
            project.ChangeCustomField("12.5", euid, Project.TaskColumns.Number1);
            project.ChangeCustomField("Yes", euid, Project.TaskColumns.YesNo1);

            Task task = Get(project, euid);
            Assert.Equal("High", task.GetCustomValue("Text1"));
            Assert.Equal(12.5m, task.GetCustomValue("Number1"));
            Assert.Equal(true, task.GetCustomValue("YesNo1"));
        }

        [Fact]
        public void RuleSetsItsActionWhereItsConditionHolds()
        {
            Project project = TestProject.New();
            int big = TestProject.AddTask(project, "A", Monday);
            project.ChangeWork(24, big);
            int small = TestProject.AddTask(project, "B", Monday);
            project.Settings.Rules.Add(BigRule);

            project.ExcecuteRules();

            Assert.Equal("Big", Get(project, big).GetCustomValue("Text1"));
            Assert.Null(Get(project, small).GetCustomValue("Text1"));
        }

        [Fact]
        public void FilterEntryMarksTheTasksItMatches()
        {
            Project project = TestProject.New();
            int big = TestProject.AddTask(project, "A", Monday);
            project.ChangeWork(24, big);
            int small = TestProject.AddTask(project, "B", Monday);
            project.Filter.Add("Work;>;16");

            Assert.True(Get(project, big).IsFiltered());
            Assert.False(Get(project, small).IsFiltered());
        }

        #endregion
        #region Save and load

        [Fact]
        public void SavedProjectLoadsBack()
        {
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

                Project loaded = TestProject.New();
                Assert.Equal("true", loaded.LoadProject(path));

                Assert.Equal("Plan", loaded.Name);
                Task task = Get(loaded, second);
                Assert.Equal("B", task.Name);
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

        #endregion
    }
}
