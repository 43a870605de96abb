/*
 * Hosts UCProjectGantt or UCMasterPlanView in a real, shown form and drives it through the static
 * Ui helpers: clicks and typing at grid cell points, raised key events, and Pump to let queued
 * window messages run. Modal dialogs are answered by handlers registered with WhenShown or
 * WhenAsked before the call that opens them, because that call blocks until the dialog closes.
 * Each test then checks the Project model, not the screen, except where a row's visibility or a
 * pixel position is the point. The master plan tests locate a task's bar by hit-testing the chart
 * before using its context menu.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;
using ObroBex.Usercontrols;
using ObroBex.Winforms;
using PlexityHide.GTP;
using Xunit;
using static ObroBex.Tests.Ui;

namespace ObroBex.Tests
{
    /// <summary>The main Gantt and the master plan, driven as the user's mouse and keys drive them, with their dialogs.</summary>
    public class GanttTests
    {
        static Form Show(BaseControl view, Project project)
        {
            // The project is attached before the form is shown, so the first layout already draws
            // its tasks.
            view.Projectobject = project;
            view.Dock = DockStyle.Fill;
            // A fixed size and manual placement give the grid and chart room, so that cell points
            // and bar positions land inside the visible control.
            Form form = new Form { Width = 1200, Height = 450, StartPosition = FormStartPosition.Manual };
            form.Controls.Add(view);
            form.Show();
            // Pumping after Show lets layout and painting finish before tests compute pixel
            // positions.
            Pump();
            return form;
        }

        static Task TaskNamed(Project project, string name)
        {
            return project.GetAllTasks().Single(t => t.Name == name);
        }

        [Fact]
        public void TypingANameMakesATaskAndItsWorkMovesItsFinish()
        {
            Project project = TestProject.New();
            // The Work column is unhidden so that it has a grid cell to type into.
            project.MenuList.Single(m => m.ColType == Project.TaskColumns.Work).Hide = false;
            UCProjectGantt view = new UCProjectGantt();
            using (Form form = Show(view, project))
            {
                Grid grid = Field<Gantt>(view, "gantt1").Grid;
                // Typing a name into row 1 of an empty project creates the task.
                Type(grid, CellAt(grid, project, 1, Project.TaskColumns.Name), "Design");
                Task task = TaskNamed(project, "Design");
                // The finish is kept before the work changes, so the later comparison shows that
                // the new work moved it.
                DateTime finish = task.Finish;

                Type(grid, CellAt(grid, project, task.ID, Project.TaskColumns.Work), "40");

                Assert.Equal(40m, task.Work);
                Assert.True(task.Finish > finish);
            }
        }

        [Fact]
        public void IndentThenOutdent()
        {
            Project project = TestProject.New();
            TestProject.AddTask(project, "Design", TestProject.Monday);
            TestProject.AddTask(project, "Build", TestProject.Monday);
            UCProjectGantt view = new UCProjectGantt();
            using (Form form = Show(view, project))
            {
                Grid grid = Field<Gantt>(view, "gantt1").Grid;
                Task build = TaskNamed(project, "Build");
                // The click selects Build's row, which Indent and OutDent then act on.
                Click(grid, CellAt(grid, project, build.ID, Project.TaskColumns.Name), MouseButtons.Left);
                view.Indent();
                Pump();
                // The null-conditional lets a task without a parent fail the assert instead of
                // throwing.
                Assert.Equal("Design", build.Parent?.Name);

                Click(grid, CellAt(grid, project, build.ID, Project.TaskColumns.Name), MouseButtons.Left);
                view.OutDent();
                Pump();
                Assert.Null(build.Parent);
            }
        }

        [Fact]
        public void InitialsOrFullNameTypedIntoAnEmptyResourcesCellAssignThatResource()
        {
            Project project = TestProject.New();
            TestProject.AddTask(project, "Design", TestProject.Monday);
            TestProject.AddTask(project, "Build", TestProject.Monday);
            project.AddUser("Nor", "Nora", "Lee", 0, 50);
            UCProjectGantt view = new UCProjectGantt();
            using (Form form = Show(view, project))
            {
                Grid grid = Field<Gantt>(view, "gantt1").Grid;
                Click(grid, CellAt(grid, project, 1, Project.TaskColumns.Resources), MouseButtons.Left);
                // The key press opens the cell's combo box with the first letter typed.
                Raise(grid, "OnKeyPress", new KeyPressEventArgs('N'));
                grid.Controls.OfType<ComboBox>().Single().SelectedText = "or"; // the next keys replace what the box selects
                // Enter commits the completed initials, and resources are stored as a
                // ";"-terminated list.
                Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Pump();

                Assert.Equal("Nor;", TaskNamed(project, "Design").Resources);

                // The full name "Nora" resolves to the same user's initials.
                Type(grid, CellAt(grid, project, 2, Project.TaskColumns.Resources), "Nora");
                Assert.Equal("Nor;", TaskNamed(project, "Build").Resources);
                // Single checks that typing a name assigned the existing user and created no new
                // one.
                Assert.Single(project.Users);
            }
        }

        [Theory]
        [InlineData("ChangeForeColor")]
        [InlineData("ChangeBackColor")]
        [InlineData("ChangeFont")]
        public void AFormatDialogCancelledLeavesTheTask(string change)
        {
            Project project = TestProject.New();
            TestProject.AddTask(project, "Design", TestProject.Monday);
            UCProjectGantt view = new UCProjectGantt();
            using (Form form = Show(view, project))
            {
                Grid grid = Field<Gantt>(view, "gantt1").Grid;
                Task task = TaskNamed(project, "Design");
                // Joining all five format properties lets one string comparison show that none of
                // them changed.
                Func<string> format = () => string.Join("|", task.ForeColor, task.BackColor, task.FontName, task.FontSize, task.FontStyleName);
                string before = format();
                Click(grid, CellAt(grid, project, task.ID, Project.TaskColumns.Name), MouseButtons.Left);
                // The answer is registered before the dialog opens, since the change method waits
                // on it. The method is called by the name the theory supplies.
                WhenAsked("Cancel");
                typeof(UCProjectGantt).GetMethod(change).Invoke(view, null);

                Assert.Equal(before, format());
            }
        }

        [Theory]
        [InlineData(DialogResult.Yes, "Build,Design,Test")]
        [InlineData(DialogResult.Cancel, "Design,Build,Test")]
        public void CutThenPasteMovesTheTaskAndCancelKeepsIt(DialogResult answer, string names)
        {
            Project project = TestProject.New();
            TestProject.AddTask(project, "Design", TestProject.Monday);
            TestProject.AddTask(project, "Build", TestProject.Monday);
            TestProject.AddTask(project, "Test", TestProject.Monday);
            UCProjectGantt view = new UCProjectGantt();
            using (Form form = Show(view, project))
            {
                Grid grid = Field<Gantt>(view, "gantt1").Grid;
                Click(grid, CellAt(grid, project, 1, Project.TaskColumns.Name), MouseButtons.Left);
                // Task 1 is cut and then pasted at task 3's row, and the confirmation box's answer
                // decides whether the paste happens.
                view.Cut();
                Click(grid, CellAt(grid, project, 3, Project.TaskColumns.Name), MouseButtons.Left);
                WhenShown(f => f.GetType().Name == "MessageBoxForm", box => box.DialogResult = answer);
                view.PasteTask();
                Pump();

                // Empty rows are dropped and tasks ordered by ID. Yes puts Design after Build,
                // while Cancel keeps the first order.
                Assert.Equal(names.Split(','), project.GetAllTasks().Where(t => !t.IsEmpty).OrderBy(t => t.ID).Select(t => t.Name));
            }
        }

        [Fact]
        public void AFilterAddedInTheFilterRowHidesTheMatchingTask()
        {
            Project project = TestProject.New();
            TestProject.AddTask(project, "Design", TestProject.Monday);
            int build = TestProject.AddTask(project, "Build", TestProject.Monday);
            project.ChangeWork(40, build);
            project.MenuList.Single(m => m.ColType == Project.TaskColumns.Work).Hide = false;
            UCProjectGantt view = new UCProjectGantt();
            using (Form form = Show(view, project))
            {
                Grid grid = Field<Gantt>(view, "gantt1").Grid;
                // The Work cell's point is taken before the filter row is turned on, and clicking
                // it there opens the filter dialog handled below.
                Point work = CellAt(grid, project, 1, Project.TaskColumns.Work);
                view.FilterOn = true;
                Pump();
                WhenShown<TaskFilter>(filter =>
                {
                    Get<ComboBox>(filter, "cmbOperator").SelectedItem = ">";
                    Get<TextBox>(filter, "txtValue").Text = "20";
                    Get<Button>(filter, "btnAdd").PerformClick();
                    Get<Button>(filter, "btnClose").PerformClick();
                });
                Click(grid, work, MouseButtons.Left);
                Pump();

                // The filter is kept as column, operator and value joined by ";".
                Assert.Equal(new[] { "Work;>;20" }, project.Filter);
                int id = project.GetCellPosition(Project.TaskColumns.Id);
                GridNodes rows = grid.GridStructure.RootNodes;
                // Rows are matched by the value in their Id cell, so grid order does not matter.
                Func<int, GridNode> row = taskId => Enumerable.Range(0, rows.Count).Select(i => rows[i]).Single(n => Equals(n.GetCell(id).Content.Value, taskId));
                // Build, with 40 h, matches "> 20" and is hidden, while Design keeps its default
                // work and stays visible.
                Assert.False(row(2).Visible);
                Assert.True(row(1).Visible);
            }
        }

        [Fact]
        public void TaskInformationOkChangesTheTaskAndCancelDoesNot()
        {
            Project project = TestProject.New();
            TestProject.AddTask(project, "Design", TestProject.Monday);
            UCProjectGantt view = new UCProjectGantt();
            using (Form form = Show(view, project))
            {
                Grid grid = Field<Gantt>(view, "gantt1").Grid;
                Task task = TaskNamed(project, "Design");
                Click(grid, CellAt(grid, project, task.ID, Project.TaskColumns.Name), MouseButtons.Left);
                WhenShown<TaskInformation>(info =>
                {
                    Get<TextBox>(info, "txtName").Text = "Draft";
                    Get<NumericUpDown>(info, "numFixedPrice").Value = 500;
                    // Cancel must discard the edits even though both fields were changed in the
                    // dialog.
                    Get<Button>(info, "btnCancel").PerformClick();
                });
                view.TaskInformation();
                Assert.Equal("Design", task.Name);
                Assert.Equal(0m, task.FixedPrice);

                WhenShown<TaskInformation>(info =>
                {
                    Get<TextBox>(info, "txtName").Text = "Draft";
                    Get<NumericUpDown>(info, "numFixedPrice").Value = 500;
                    // numRed maps to the task's red threshold.
                    Get<NumericUpDown>(info, "numRed").Value = 90;
                    Get<Button>(info, "btnOk").PerformClick();
                });
                view.TaskInformation();
                Assert.Equal("Draft", task.Name);
                Assert.Equal(500m, task.FixedPrice);
                Assert.Equal(90, task.SmilyRedThreshold);
            }
        }

        [Fact]
        public void ProjectInformationOkMovesTheProjectAndCancelDoesNot()
        {
            Project project = TestProject.New();
            TestProject.AddTask(project, "Design", TestProject.Monday);
            UCProjectGantt view = new UCProjectGantt();
            using (Form form = Show(view, project))
            {
                WhenShown<ProjectInformation>(info =>
                {
                    Get<TextBox>(info, "txtName").Text = "Bridge";
                    Get<Button>(info, "btnCancel").PerformClick();
                });
                view.ProjectInformation();
                // "Project" is the default name, and it stays after Cancel.
                Assert.Equal("Project", project.Name);

                WhenShown<ProjectInformation>(info =>
                {
                    Get<TextBox>(info, "txtName").Text = "Bridge";
                    Get<DateTimePicker>(info, "dtpStart").Value = TestProject.Monday.AddDays(7);
                    Get<Button>(info, "btnOk").PerformClick();
                });
                view.ProjectInformation();
                Assert.Equal("Bridge", project.Name);
                // Moving the project start a week later moves the task with it.
                Assert.Equal(TestProject.Monday.AddDays(7).Date, TaskNamed(project, "Design").Start.Date);
            }
        }

        [Fact]
        public void OnlyWorkingHoursShowsAWorkDayStartingOnTheHalfHour()
        {
            Project project = TestProject.New();
            // A start at 8.5 with 8.5 hours gives a working day from 8:30 to 17:00.
            project.WorkStart = 8.5m;
            project.WorkingHours = 8.5m;
            project.Settings.ShowOnlyWorkhours = true;
            UCProjectGantt view = new UCProjectGantt();
            using (Form form = Show(view, project))
            {
                DateScaler scaler = Field<Gantt>(view, "gantt1").DateScaler;
                // The scale is set to one whole day so that each hour maps to a pixel.
                scaler.TimeSpanSet(TestProject.Monday.Date, TestProject.Monday.Date.AddDays(1));
                Func<int, int> x = hour => scaler.TimeToPixel(TestProject.Monday.Date.AddHours(hour));

                Assert.True(x(16) < x(17)); // work ends at 17:00
                // Hours after 17:00 are not drawn, so 17:00 and 22:00 map to the same pixel.
                Assert.Equal(x(17), x(22));
            }
        }

        [Fact]
        public void ScrumEnabledInProjectInformationShowsTheStatusColumn()
        {
            Project project = TestProject.New();
            UCProjectGantt view = new UCProjectGantt();
            using (Form form = Show(view, project))
            {
                Grid grid = Field<Gantt>(view, "gantt1").Grid;
                // The status column must exist and be unhidden to count as shown.
                Func<bool> statusShown = () => Enumerable.Range(0, grid.Columns.Count).Any(i => grid.Columns[i].Title == "Status" && !grid.Columns[i].Hide);
                Assert.False(statusShown());
                WhenShown<ProjectInformation>(info =>
                {
                    Get<CheckBox>(info, "chkScrumEnabled").Checked = true;
                    Get<Button>(info, "btnOk").PerformClick();
                });
                view.ProjectInformation();

                Assert.True(statusShown());
            }
        }

        [Fact]
        public void ScrumBoardMovesATaskToTheNextStatus()
        {
            Project project = TestProject.New();
            int sprint = TestProject.AddTask(project, "Sprint 1", TestProject.Monday);
            project.ChangeScrumStatus(ScrumStatus.SPRINT, sprint);
            Task item = TaskNamed(project, "Work Item");
            WhenShown<ScrumBoard>(board =>
            {
                Get<ListBox>(board, "lstToDo").SelectedItem = item;
                Get<Button>(board, "btnRight").PerformClick();
                Get<Button>(board, "btnClose").PerformClick();
            });
            // The board opens modally for the sprint's EUID, and the handler above runs and closes
            // it.
            new ScrumBoard() { TaskEUID = sprint }.ShowDialog();
            Assert.Equal(ScrumStatus.Doing, item.Status);
        }

        /// <summary>Right-clicks the task's bar in the master plan, as its menu needs.</summary>
        static void RightClickBar(UCMasterPlanView view, int euid)
        {
            Gantt gantt = Field<Gantt>(view, "MasterPlanGantt");
            Control area = gantt.TimeItemArea;
            // The area is scanned in 3-pixel steps, and each point's row and item are looked up
            // until a bar whose UserReference is the task's EUID is found. A bar narrower than the
            // step could be missed.
            for (int y = 0; y < area.Height; y += 3)
                for (int x = 0; x < area.Width; x += 3)
                {
                    GanttRow row = gantt.GanttRowFromY(y);
                    TimeItem item = row == null ? null : row.TimeItemFromXY(x, y);
                    if (item != null && Equals(item.UserReference, euid))
                    {
                        // Clicking one pixel further in keeps the click inside the bar that was
                        // hit.
                        Click(area, new Point(x + 1, y + 1), MouseButtons.Right);
                        return;
                    }
                }
            // Reached only when no scanned point hits the task's bar.
            throw new InvalidOperationException("The master plan doesn't show that task");
        }

        static Project MasterPlanProject(out UCMasterPlanView view, out Form form)
        {
            Project project = TestProject.New();
            TestProject.AddTask(project, "Design", TestProject.Monday);
            // The tasks start on successive days so that their bars are easy to tell apart.
            TestProject.AddTask(project, "Build", TestProject.Monday.AddDays(1));
            TestProject.AddTask(project, "Test", TestProject.Monday.AddDays(2));
            view = new UCMasterPlanView();
            form = Show(view, project);
            // The screen is refreshed and pumped so that the master plan has drawn its bars before
            // RightClickBar hit-tests them.
            project.RefreshALlScreen();
            Pump();
            return project;
        }

        [Fact]
        public void MasterPlanNewTaskGoesAfterTheClickedOne()
        {
            UCMasterPlanView view;
            Form form;
            Project project = MasterPlanProject(out view, out form);
            // The form is disposed at the end even though it was created inside the helper.
            using (form)
            {
                RightClickBar(view, TaskNamed(project, "Build").EUID);
                WhenShown<NewMasterTask>(dialog =>
                {
                    Get<TextBox>(dialog, "txtName").Text = "Review";
                    Get<Button>(dialog, "btnOk").PerformClick();
                });
                // The menu item acts on the bar that was right-clicked, so the new task goes after
                // Build.
                Field<ToolStripMenuItem>(view, "newTaskToolStripMenuItem").PerformClick();

                Assert.Equal(new[] { "Design", "Build", "Review", "Test" }, project.GetAllTasks().Where(t => !t.IsEmpty).OrderBy(t => t.ID).Select(t => t.Name));
            }
        }

        [Fact]
        public void MasterPlanChangeNameRenamesTheClickedTask()
        {
            UCMasterPlanView view;
            Form form;
            Project project = MasterPlanProject(out view, out form);
            using (form)
            {
                RightClickBar(view, TaskNamed(project, "Build").EUID);
                string shown = null;
                WhenShown<NewMasterTask>(dialog =>
                {
                    // The dialog must open with the clicked task's current name, which the test
                    // checks after the dialog closes.
                    shown = Get<TextBox>(dialog, "txtName").Text;
                    Get<TextBox>(dialog, "txtName").Text = "Make";
                    Get<Button>(dialog, "btnOk").PerformClick();
                });
                Field<ToolStripMenuItem>(view, "changeNameToolStripMenuItem").PerformClick();

                Assert.Equal("Build", shown);
                Assert.Equal(new[] { "Design", "Make", "Test" }, project.GetAllTasks().Where(t => !t.IsEmpty).OrderBy(t => t.ID).Select(t => t.Name));
            }
        }

        [Fact]
        public void MasterPlanDeleteRemovesTheClickedTaskAndNoOther()
        {
            UCMasterPlanView view;
            Form form;
            Project project = MasterPlanProject(out view, out form);
            using (form)
            {
                RightClickBar(view, TaskNamed(project, "Build").EUID);
                // The delete asks for confirmation in a message box, answered Yes here before the
                // menu item is clicked.
                WhenShown(f => f.GetType().Name == "MessageBoxForm", box => box.DialogResult = DialogResult.Yes);
                Field<ToolStripMenuItem>(view, "deleteTaskToolStripMenuItem").PerformClick();

                Assert.Equal(new[] { "Design", "Test" }, project.GetAllTasks().Where(t => !t.IsEmpty).OrderBy(t => t.ID).Select(t => t.Name));
            }
        }
    }
}
