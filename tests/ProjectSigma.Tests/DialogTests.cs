/*
 * Tests that open the application's dialogs without blocking, set their controls as a user would,
 * press their buttons, and then check either the project the dialogs changed or the workbook they
 * wrote. Many of the dialogs are never handed the project that TestProject.New returns, so those
 * assertions hold only if the dialog's edits reach that same project. Three helpers are shared.
 * WriteRuleOnWorkOver16 builds one rule through the Macro dialog, and ExcecuteRules then applies
 * it. ShowTimescale opens the Timescale dialog for a new assignment. WorkbookWritten captures the
 * single .xlsx an export leaves in the temp folder and then deletes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;
using ObroBex.Usercontrols;
using Xunit;

namespace ObroBex.Tests
{
    /// <summary>The window's dialogs, shown non-modal and driven through their own controls.</summary>
    public class DialogTests
    {
        /// <summary>
        /// Dates expected below (2024-03-11 for Monday plus 7 days, and 2024-03-05 16:00 for 16
        /// hours of work) only come out if this is 2024-03-04.
        /// </summary>
        static readonly DateTime Monday = TestProject.Monday;

        [Fact]
        public void SavedTemplateOpensWithTheSameTasksShiftedToTheNewStart()
        {
            Project project = TestProject.New();
            TestProject.AddTask(project, "Design", Monday);
            TestProject.AddTask(project, "Build", Monday.AddDays(2));
            // A fresh GUID in the name keeps the saved file apart from any existing template and
            // lets the list lookup below match this template alone.
            string name = "DialogTests-" + Guid.NewGuid().ToString("N");
            // This is where the test expects the save to land; the finally block deletes it even
            // when an assertion fails.
            string file = Path.Combine(SaveTemplate.TemplateFolder, name + ".ptmp");
            try
            {
                using (SaveTemplate save = new SaveTemplate())
                {
                    // Button.PerformClick does nothing on a control that can't be selected, so
                    // each dialog is shown first.
                    save.Show();
                    Ui.Get<TextBox>(save, "txtName").Text = name;
                    Ui.Get<Button>(save, "save").PerformClick();
                }
                Assert.True(File.Exists(file));

                using (OpenTemplates open = new OpenTemplates())
                {
                    open.Show();
                    ListBox templates = Ui.Get<ListBox>(open, "templates");
                    // If the name is missing, FindIndex gives -1, which clears the selection
                    // instead of throwing, so the test then fails on the loaded tasks.
                    templates.SelectedIndex = templates.Items.Cast<object>().ToList().FindIndex(item => item.ToString() == name);
                    DateTimePicker start = Ui.Get<DateTimePicker>(open, "startDate");
                    // The picker's box is ticked so the chosen date is taken as the new start, 7
                    // days after the original Monday.
                    start.Checked = true;
                    start.Value = Monday.AddDays(7);
                    // With neither Add nor Insert chosen, the template is opened as a project of
                    // its own rather than merged into the current one.
                    Assert.False(open.Add || open.Insert);

                    // What ProjectContainer.OpenTemplates does with the result: open as a new project, re-dated.
                    Project opened = TestProject.New();
                    // LoadProject reports success as the string "true", not as a bool.
                    Assert.Equal("true", opened.LoadProject(open.TempName));
                    // Every task keeps its offset from the project start: Design moves from the
                    // 4th to the 11th, and Build, two days later, moves from the 6th to the 13th.
                    opened.ChangeProjectDate(open.ChangeDate);

                    // Empty placeholder tasks are dropped, and sorting by ID compares the tasks in
                    // the order they were added.
                    var tasks = opened.GetAllTasks().Where(task => !task.IsEmpty).OrderBy(task => task.ID).Select(task => task.Name + " " + task.Start.ToString("yyyy-MM-dd"));
                    Assert.Equal(new[] { "Design 2024-03-11", "Build 2024-03-13" }, tasks);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>Writes in the Rules dialog "a task whose Work is greater than 16 gets <paramref name="field"/>", the value chosen by <paramref name="value"/>,
        /// added by <paramref name="button"/> (to the actions, or to Otherwise with btnElse).</summary>
        static void WriteRuleOnWorkOver16(string field, Action<Macro> value, string button = "btnAdd")
        {
            using (Macro macro = new Macro())
            {
                macro.Show();
                Ui.Get<TextBox>(macro, "txtRuleName").Text = "Rule";
                Ui.Get<ComboBox>(macro, "TaskFeilds").SelectedItem = "Task";
                Ui.Get<ComboBox>(macro, "Feilds").SelectedItem = "Work";
                Ui.Get<ComboBox>(macro, "Operator").SelectedItem = "Is Greater Than";
                Ui.Get<TextBox>(macro, "txtFreetext").Text = "16";
                // The result controls below are filled only after btnThen, after the condition has
                // been entered.
                Ui.Get<Button>(macro, "btnThen").PerformClick();
                ComboBox target = Ui.Get<ComboBox>(macro, "rslObject");
                target.SelectedIndex = 0;
                target.SelectedItem = "Task";
                Ui.Get<ComboBox>(macro, "cmbResultFields").SelectedItem = field;
                // The callback fills whichever control the chosen field uses: the cmResult combo
                // for a list field, or resultBox for Duration.
                value(macro);
                // btnAdd puts the result among the actions, btnElse puts it under Otherwise; ok
                // then keeps the rule, and the using block disposes the dialog.
                Ui.Get<Button>(macro, button).PerformClick();
                Ui.Get<Button>(macro, "ok").PerformClick();
            }
        }

        [Theory]
        [InlineData("btnAdd", "A", "B")] // the action: the task over 16 hours
        [InlineData("btnElse", "B", "A")] // otherwise: the task that isn't
        public void RuleWrittenInMacroChangesTheTasksItMatchesOrOtherwiseTheOthers(string button, string changed, string kept)
        {
            Project project = TestProject.New();
            project.TaskCustomFieldsTitle.Text1 = "Size";
            project.TaskCustomFieldsTitle.Text1Enabled = true;
            // Choosing index 1 in cmResult picks "Big" although the list holds only one entry, so
            // the combo shows one item ahead of the list's values.
            project.TaskCustomFieldsTitle.TextList1 = new List<CustomFiledsDropDown> { new CustomFiledsDropDown { Name = "Big", Value = "Big" } };
            // A gets 24 hours of work, over the rule's limit of 16; B keeps the work it was given
            // when added.
            project.ChangeWork(24, TestProject.AddTask(project, "A", Monday));
            TestProject.AddTask(project, "B", Monday);

            WriteRuleOnWorkOver16("Size(Text1)", macro => Ui.Get<ComboBox>(macro, "cmResult").SelectedIndex = 1, button);
            project.ExcecuteRules();

            // Exactly one rule is kept, whichever button added the result.
            Assert.Single(project.Settings.Rules);
            Assert.Equal("Big", project.GetAllTasks().Single(task => task.Name == changed).GetCustomValue("Text1"));
            Assert.Null(project.GetAllTasks().Single(task => task.Name == kept).GetCustomValue("Text1"));
        }

        [Fact]
        public void RuleSettingDurationGivesTheTaskThatManyDays()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);
            project.ChangeWork(24, euid);
            WriteRuleOnWorkOver16("Duration", macro => Ui.Get<TextBox>(macro, "resultBox").Text = "3");
            project.ExcecuteRules();

            // The typed 3 counts as days: with 8 working hours a day, the task's Duration is 24
            // hours.
            Assert.Equal(3 * project.WorkingHours, project.GetAllTasks().Single(task => task.EUID == euid).Duration);
        }

        [Fact]
        public void RuleWhoseConditionIsDeletedKeepsItsAction()
        {
            Project project = TestProject.New();
            TestProject.AddTask(project, "A", Monday);
            project.Outdent(TestProject.AddTask(project, "B", Monday)); // A, a summary over B
            WriteRuleOnWorkOver16("Duration", macro => Ui.Get<TextBox>(macro, "resultBox").Text = "3");
            using (Macro macro = new Macro())
            {
                macro.Show();
                // Controls.Find searches nested controls, and the first match is the grid on the
                // rule's tab.
                DataGridView conditions = (DataGridView)macro.Controls.Find("theRuleView", true)[0]; // the first tab's, the rule's
                // Column 6 of the first row is clicked at its centre, going through the grid's
                // mouse handling rather than removing the row directly.
                Rectangle delete = conditions.GetCellDisplayRectangle(6, 0, false);
                // The answer is set before the click, because the confirmation question comes up
                // while the click is being handled.
                Ui.WhenAsked("Yes");
                Ui.Click(conditions, new Point(delete.X + delete.Width / 2, delete.Y + delete.Height / 2), MouseButtons.Left);
                Assert.Equal(0, conditions.Rows.Count);
                Ui.Get<Button>(macro, "ok").PerformClick();
            }

            using (Macro macro = new Macro())
            {
                macro.Show();
                // Reopening the dialog shows the rule with no condition still holding its one
                // action.
                Assert.Equal(1, ((DataGridView)macro.Controls.Find("ActionGridView", true)[0]).Rows.Count);
            }
            // Running the rules over a project that has a summary task must not throw; this call
            // is all the check there is.
            project.ExcecuteRules(); // the summary too
        }

        [Fact]
        public void TextFieldListMadeInTheEditorIsOffered()
        {
            Project project = TestProject.New();
            using (CutomFeildsTextCustom editor = new CutomFeildsTextCustom())
            {
                editor.FieldsTitle = project.TaskCustomFieldsTitle;
                editor.FieldName = "Text2";
                editor.Show();
                DataGridView grid = Ui.Get<DataGridView>(editor, "dataGridView1");
                // Each row gives a name, a value and a default flag; only High is marked default.
                grid.Rows.Add("Low", "1", false);
                grid.Rows.Add("High", "3", true);
                Ui.Get<Button>(editor, "ok").PerformClick();
            }

            // The editor wrote into project.TaskCustomFieldsTitle through FieldsTitle, so the list
            // offered for Text2 reads back those two rows in order.
            var offered = project.GetTextCustomFieldsCollection(Project.TaskColumns.Text2);
            Assert.Equal(new[] { "Low=1", "High=3" }, offered.Select(item => item.Name + "=" + item.Value));
            Assert.Equal("High", offered.Single(item => item.IsDefault).Name);
        }

        [Fact]
        public void CustomFieldTitleEditIsRefusedInTheTrialAndLandsInTheCallersFieldsOtherwise()
        {
            Project project = TestProject.New();
            string projectTitle = project.ProjectCustomFieldsTitle.Text1;
            using (CustomFields fields = new CustomFields())
            using (Timer answer = new Timer())
            {
                // The trial check asks whether to order the full version: answer by closing its message box.
                answer.Interval = 200;
                answer.Tick += (sender, e) =>
                {
                    // Every open form except the dialog under test is closed, whatever it is.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form != fields).ToList())
                        form.Close();
                };
                answer.Start();
                fields.TransactionType = TransationType.Tasks;
                fields.Show();
                DataGridView grid = Ui.Get<DataGridView>(fields, "dataGridView1");

                grid.Rows[0].Cells[1].Value = "Customer";
                // With the trial check in force, the edit is refused and the task title stays
                // empty.
                Assert.Equal("", project.TaskCustomFieldsTitle.Text1);

                Properties.Settings.Default.Overdue = false;
                try
                {
                    grid.Rows[0].Cells[1].Value = "Client";
                }
                finally
                {
                    // Set back to true even if the edit throws, so later tests see the setting as
                    // it was at the first edit.
                    Properties.Settings.Default.Overdue = true;
                }
                Assert.Equal("Client", project.TaskCustomFieldsTitle.Text1);
                // With TransactionType set to Tasks, only the task titles change; the project's
                // title keeps its value.
                Assert.Equal(projectTitle, project.ProjectCustomFieldsTitle.Text1);
            }
        }

        [Fact]
        public void ProjectTextFieldTypedOverItsValueIsSaved()
        {
            Project project = TestProject.New();
            project.ProjectCustomFieldsTitle.Text1 = "Client";
            project.ProjectCustomFieldsTitle.Text1Enabled = true;
            project.SetCustomValue("Text1", "Acme");
            using (SystemCustomFields fields = new SystemCustomFields())
            {
                fields.Show();
                DataGridView grid = Ui.Get<DataGridView>(fields, "CustomData");
                // The value is typed through the grid's editing control and committed by EndEdit,
                // as a user's edit would be, rather than set on the cell.
                grid.CurrentCell = grid.Rows[0].Cells[1];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Globex";
                grid.EndEdit();
                Ui.Get<Button>(fields, "btnOK").PerformClick();
            }

            Assert.Equal("Globex", project.GetCustomValue("Text1"));
        }

        [Fact]
        public void WorkTimeTypedInTheEmptyRowLandsInWorktimearray()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);
            int assignment = project.AddAssignment(project.AddUser("JD", "John", "Doe", 0, 50).Userid, euid);
            using (Form form = new Form())
            {
                UCWorkTime view = new UCWorkTime();
                // The project is set on the view before it is added to the form and shown.
                view.Projectobject = project;
                form.Controls.Add(view);
                form.Show();
                // Selecting the task makes the sheet show rows for its assignment, starting with
                // the empty row used below.
                project.SelectTask(null, euid);

                // The user types 4 into the empty row's hours and presses Enter.
                PlexityHide.GTP.Grid grid = Ui.Get<PlexityHide.GTP.Grid>(view, "worktimesheet");
                grid.FocusedCell = grid.RootNodes[0].GetCell(3);
                // The grid's protected key handlers are raised directly: a '4' typed into the
                // hours cell (column 3), then Enter to commit it.
                Ui.Raise(grid, "OnKeyPress", new KeyPressEventArgs('4'));
                Ui.Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            }

            WorkTime entry = project.Worktimearray.Single();
            // The single entry ties 4 hours to the task and to the assignment made above.
            Assert.Equal(new[] { euid, assignment, 4 }, new[] { entry.TaskEuid, entry.Assignmentid, entry.Time });
        }

        /// <summary>Shows the Timescale dialog of a new assignment of John to the task.</summary>
        static Timescale ShowTimescale(Project project, int euid)
        {
            // Each call adds a new user and assigns that user to the task, so the dialog always
            // opens on a fresh assignment.
            Timescale timescale = new Timescale { TaskEID = euid, AssignmentID = project.AddAssignment(project.AddUser("JD", "John", "Doe", 0, 50).Userid, euid) };
            timescale.Show();
            return timescale;
        }

        [Theory]
        [InlineData(0, 3)]
        [InlineData(1, 2)] // the last day: the finish stays
        public void HoursEnteredInTimescaleLandInTheAssignmentAndKeepItsFinish(int day, int hours)
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);
            project.ChangeWork(16, euid);
            using (Timescale timescale = ShowTimescale(project, euid))
            {
                // The row is added straight to the grid, as a date and a decimal number of hours.
                Ui.Get<DataGridView>(timescale, "timescaleGrid").Rows.Add(Monday.Date.AddDays(day), (decimal)hours);
                Ui.Get<Button>(timescale, "ok").PerformClick();
            }

            Assignments entered = project.GetAllTasks().Single(task => task.EUID == euid).AssignemtsList.Single();
            TimeScaleData data = entered.TimeScaleData.Single();
            Assert.Equal(Monday.Date.AddDays(day), data.WorkingDate);
            Assert.Equal(hours, data.Hours);
            Assert.Equal(new DateTime(2024, 3, 5, 16, 0, 0), entered.Finish);
        }

        [Fact]
        public void EngineTestFormShowsTheTaskAndItsAssignmentAndItsTreeSelectsTheTasksRow()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);
            project.AddAssignment(project.AddUser("JD", "John", "Doe", 0, 50).Userid, euid);
            int b = project.UndoTaskEmpty(3); // ID 3, EUID 2
            project.ChangeTaskName("B", b);
            project.ChangeWork(0, b); // a milestone, ending where it starts
            using (Test test = new Test())
            {
                test.Show();
                DataGridView tasks = Ui.Field<DataGridView>(test, "dataGWTasks");
                Assert.Equal("A", tasks.Rows[0].Cells["Name"].Value);
                Assert.Equal(euid, Ui.Field<DataGridView>(test, "dataGridAssignments").Rows[0].Cells["TaskEUID"].Value);

                TreeView tree = Ui.Field<TreeView>(test, "TaskTreeView");
                // Tree node texts end with the task name, so " B" picks the milestone added above.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(node => node.Text.EndsWith(" B"));
                Assert.Equal("B", tasks.SelectedRows[0].Cells["Name"].Value);
                // The milestone has no work, so its projected speed is expected to be zero, given
                // as a decimal.
                Assert.Equal(0m, tasks.SelectedRows[0].Cells["ProjectedDaySpeedPercent"].Value);
            }
        }

        [Fact]
        public void HoursTypedInTimescaleAreSaved()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);
            using (Timescale timescale = ShowTimescale(project, euid))
            {
                DataGridView grid = Ui.Get<DataGridView>(timescale, "timescaleGrid");
                // The date is written month first; moving CurrentCell to the hours cell commits
                // that first edit.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "3/4/2024";
                grid.CurrentCell = grid.Rows[0].Cells[1];
                grid.BeginEdit(true);
                // The hours edit is still open when ok is clicked, so the value must be taken from
                // the open editor.
                grid.EditingControl.Text = "3";
                Ui.Get<Button>(timescale, "ok").PerformClick();
            }

            Assert.Equal(3m, project.GetAllTasks().Single(task => task.EUID == euid).AssignemtsList.Single().TimeScaleData.Single().Hours);
        }

        [Fact]
        public void TimescaleWithADateOutsideTheAssignmentWritesNoRowOnCancel()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "A", Monday);
            using (Timescale timescale = ShowTimescale(project, euid))
            {
                DataGridView grid = Ui.Get<DataGridView>(timescale, "timescaleGrid");
                // The first row is inside the assignment; the second is 30 days later, outside it.
                grid.Rows.Add(Monday.Date, 3m);
                grid.Rows.Add(Monday.Date.AddDays(30), 2m);
                Ui.WhenAsked("OK");
                // ok refuses the dates and shows a message, answered with OK; cancel then closes
                // the dialog.
                Ui.Get<Button>(timescale, "ok").PerformClick();
                Ui.Get<Button>(timescale, "cancel").PerformClick();
            }

            // Nothing is written, not even the row that was in range.
            Assert.Empty(project.GetAllTasks().Single(task => task.EUID == euid).AssignemtsList.Single().TimeScaleData);
        }

        [Fact]
        public void VisualGraphsMakesTheProjectsEarnedValueWorkbook()
        {
            Project project = TestProject.New();
            project.Name = "Demo";
            project.ChangeWork(16, TestProject.AddTask(project, "A", Monday));
            string[] lines = WorkbookWritten(() =>
            {
                using (VisualGraphs graphs = new VisualGraphs())
                {
                    graphs.Show();
                    Ui.Get<RadioButton>(graphs, "rbEarnedValue").Checked = true;
                    Ui.Get<Button>(graphs, "run").PerformClick();
                }
            });
            // Each line is read as "Cell", a cell reference and its value, separated by tabs; E1
            // holds the project name.
            Assert.Contains(lines, line => line.StartsWith("Cell\tE1\tDemo\t"));
            Assert.Contains(lines, line => line.StartsWith("Cell\tA4\tPlanned value\t"));
        }

        [Fact]
        public void EarnedValueOfTheTaskChosenInTheReportDialogIsTheTasks()
        {
            Project project = TestProject.New();
            project.Name = "Demo";
            project.ChangeWork(16, TestProject.AddTask(project, "A", Monday));
            string[] lines = WorkbookWritten(() =>
            {
                using (ExportToExcel dialog = new ExportToExcel())
                {
                    dialog.Show();
                    // Index 6 is the EVM report; the first two fields, Project and Tasks, are
                    // moved to the right-hand list one at a time.
                    Ui.Get<ListBox>(dialog, "ExportObject").SelectedIndex = 6; // EVM
                    ListBox fields = Ui.Get<ListBox>(dialog, "FirstFields");
                    for (int i = 0; i < 2; i++) // Project, Tasks
                    {
                        fields.SelectedIndex = i;
                        Ui.Get<Button>(dialog, "btTakeright").PerformClick();
                    }
                    Ui.Get<ListBox>(dialog, "SecondFeilds").SetSelected(1, true); // Tasks: lists them
                    // The first element is task A.
                    Ui.Get<ListBox>(dialog, "Elements").SelectedIndex = 0;
                    Ui.Get<Button>(dialog, "export").PerformClick();
                }
            });
            // E1 holds the chosen task's name, A, where the project-wide report above puts the
            // project name, Demo.
            Assert.Contains(lines, line => line.StartsWith("Cell\tE1\tA\t"));
        }

        [Fact]
        public void SelectAllInTheReportDialogKeepsTheResourcesOfAnAssignmentReportByResource()
        {
            Project project = TestProject.New();
            TestProject.AddTask(project, "Phase", Monday);
            int build = TestProject.AddTask(project, "Build", Monday);
            // Outdenting makes Phase a summary over Build, and the assignment is on Build, the
            // subtask.
            project.Outdent(build);
            project.AddAssignment(project.AddUser("JD", "John", "Doe", 0, 50).Userid, build);
            string[] lines = WorkbookWritten(() =>
            {
                using (ExportToExcel dialog = new ExportToExcel())
                {
                    dialog.Show();
                    Ui.Get<ListBox>(dialog, "ExportObject").SelectedIndex = 2; // Assignment Data
                    Ui.Get<ListBox>(dialog, "FirstFields").SelectedIndex = 1; // Task Name
                    Ui.Get<Button>(dialog, "btTakeright").PerformClick();
                    Ui.Get<CheckBox>(dialog, "cbSummary").Checked = true; // By Resource
                    // Selecting all must not drop the resources when the report is grouped by
                    // resource: Build still lands in A2.
                    Ui.Get<CheckBox>(dialog, "chcSelectAll").Checked = true;
                    Ui.Get<Button>(dialog, "export").PerformClick();
                }
            });
            Assert.Contains(lines, line => line.StartsWith("Cell\tA2\tBuild\t"));
        }

        [Fact]
        public void MoveDownInTheReportDialogWithNoFieldSelectedLeavesTheFields()
        {
            // The returned project is not used; the call is made only for the setup it does.
            TestProject.New();
            using (ExportToExcel dialog = new ExportToExcel())
            {
                dialog.Show();
                Ui.Get<ListBox>(dialog, "ExportObject").SelectedIndex = 1; // Task Data
                Ui.Get<ListBox>(dialog, "FirstFields").SelectedIndex = 0; // Name
                Ui.Get<Button>(dialog, "btTakeright").PerformClick();
                ListBox fields = Ui.Get<ListBox>(dialog, "SecondFeilds");
                // With nothing selected in SecondFeilds, Down must leave the single field where it
                // is.
                Ui.Get<Button>(dialog, "button1").PerformClick(); // Down
                Assert.Equal(new object[] { "Name" }, fields.Items.Cast<object>());
            }
        }

        [Fact]
        public void MonthlyReportWithNoTaskChosenInTheReportDialogIsOfTheFirstTask()
        {
            Project project = TestProject.New();
            project.ChangeWork(16, TestProject.AddTask(project, "A", Monday));
            TestProject.AddTask(project, "B", Monday);
            string[] lines = WorkbookWritten(() =>
            {
                using (ExportToExcel dialog = new ExportToExcel())
                {
                    dialog.Show();
                    // No task is chosen in Elements, so the report falls back to the first task: A
                    // appears in B5, and no row for B appears in B6.
                    Ui.Get<ListBox>(dialog, "ExportObject").SelectedIndex = 10; // Monthly Task
                    Ui.Get<ListBox>(dialog, "FirstFields").SelectedIndex = 0; // Work
                    Ui.Get<Button>(dialog, "btTakeright").PerformClick();
                    Ui.Get<Button>(dialog, "export").PerformClick();
                }
            });
            Assert.Contains(lines, line => line.StartsWith("Cell\tB5\tA\t"));
            Assert.DoesNotContain(lines, line => line.StartsWith("Cell\tB6\tB\t"));
        }

        /// <summary>The lines of the one workbook that <paramref name="export"/> writes to the temp folder, which is then deleted.</summary>
        static string[] WorkbookWritten(Action export)
        {
            // Only workbooks that did not exist before the export are taken into account.
            string[] before = Directory.GetFiles(Path.GetTempPath(), "*.xlsx");
            export();
            // Single throws if the export wrote no workbook or more than one, including one
            // written to the temp folder by anything else at the same time.
            string workbook = Directory.GetFiles(Path.GetTempPath(), "*.xlsx").Except(before).Single();
            string[] lines = File.ReadAllLines(workbook);
            // The workbook is deleted only after its lines are read; if Single throws, no file is
            // deleted.
            File.Delete(workbook);
            return lines;
        }
    }
}
