/*
 * Each test builds a small project with TestProject and the builders below, runs one method of an
 * Excel report class, and checks the workbook text that the report saved at its Excelpath. Read
 * turns that text into named sheets of tab-split lines, and Cell picks one value out of them by
 * address. List and Selected wrap field names or tasks in multi-select list boxes, which is the
 * form the report methods take their choices in. Several tests call a builder and discard its
 * result, so those reports reach the project without being handed it. Read deletes the saved text,
 * so a report can be read back only once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;
using PlexityHide.GTP;
using Xunit;

namespace ObroBex.Tests
{
    /// <summary>The Excel reports, each through its own class, read back from the workbook copy it saved (the Excel stand-in's text form).</summary>
    public class ExcelReportTests
    {
        /// <summary>
        /// The shared start day, so expected first-date cells and week labels line up with the
        /// tasks the builders add.
        /// </summary>
        static readonly DateTime Monday = TestProject.Monday;

        /// <summary>The saved workbook's sheets in order, each with its lines split at tabs (Cell, Format, Merged, Comment, Chart).</summary>
        static List<(string Name, List<string[]> Lines)> Read(ExcelBase report)
        {
            // Each sheet keeps its name and the lines that follow its "Sheet" line, in file order.
            var sheets = new List<(string Name, List<string[]> Lines)>();
            // A "Sheet" line opens a new sheet, and every other line goes to the sheet opened
            // last. Last throws on an empty list, so the text must begin with a "Sheet" line.
            foreach (string[] line in File.ReadAllLines(report.Excelpath).Select(line => line.Split('\t')))
            {
                if (line[0] == "Sheet")
                    sheets.Add((line[1], new List<string[]>()));
                else
                    sheets.Last().Lines.Add(line);
            }
            // Removing the file here means a second Read of the same report would fail, and tests
            // with two reports read each one once.
            File.Delete(report.Excelpath);
            return sheets;
        }

        static string Cell(List<string[]> lines, string address)
        {
            // Single throws when the address was written zero times or more than once, so every
            // lookup also checks that the cell was written exactly once. The value is the third
            // field.
            return lines.Single(line => line[0] == "Cell" && line[1] == address)[2];
        }

        static ListBox List(params object[] items)
        {
            // MultiSimple lets SetSelected mark several items at once, whereas single selection
            // would keep only the last. Items go in as given, as strings for field names or as
            // Task objects.
            ListBox list = new ListBox { SelectionMode = SelectionMode.MultiSimple };
            list.Items.AddRange(items);
            return list;
        }

        /// <summary>
        /// Selected marks every item it was given. The plain List() with no items is the empty
        /// second choice that most report calls receive.
        /// </summary>
        static ListBox Selected(params object[] items)
        {
            ListBox list = List(items);
            for (int i = 0; i < items.Length; i++)
                list.SetSelected(i, true);
            return list;
        }

        static Task Get(Project project, string name)
        {
            // Single needs a unique name, which is why tests over several sprints pick one "Work
            // Item" with Last instead.
            return project.GetAllTasks().Single(task => task.Name == name);
        }

        /// <summary>Project "Demo": summary "Phase" over "Build" (16 h, John Doe, 6 h done on Monday) and "Test" (8 h, from Wednesday).</summary>
        static Project PlanProject()
        {
            Project project = TestProject.New();
            project.Name = "Demo";
            TestProject.AddTask(project, "Phase", Monday);
            int build = TestProject.AddTask(project, "Build", Monday);
            project.Outdent(build);
            // The 16 h on Build plus the 8 h that "Test" gets by default make the 24 h total
            // expected in the tasks and project burndowns.
            project.ChangeWork(16, build);
            TestProject.AddTask(project, "Test", Monday.AddDays(2));
            User user = project.AddUser("JD", "John", "Doe", 0, 50);
            // The 6 h logged against John Doe's assignment on Monday are the actual work read back
            // by the time sheet.
            project.AddTimeScaleByAssignmentID(Monday, 6, build, project.AddAssignment(user.Userid, build));
            return project;
        }

        /// <summary>A row of the Gantt's grid as UCProjectGantt fills it: cells at the task columns' positions.</summary>
        static GridNode Row(GridNodes nodes, Project project, Task task)
        {
            // The cells go at the positions GetCellPosition gives for each column.
            // ExportGridToExcel reads the node values from those same places, so the row matches
            // what the real Gantt would hold.
            GridNode node = nodes.AddNode();
            node.GetCell(project.GetCellPosition(Project.TaskColumns.Id)).Content.Value = task.ID;
            node.GetCell(project.GetCellPosition(Project.TaskColumns.Name)).Content.Value = task.Name;
            node.GetCell(project.GetCellPosition(Project.TaskColumns.Outline)).Content.Value = task.Outline;
            node.GetCell(project.GetCellPosition(Project.TaskColumns.EUID)).Content.Value = task.EUID;
            return node;
        }

        /// <summary>Project "Demo" with "Sprint 1": its "Work Item" ToDo (as making a sprint gives) and "Build" Doing, 16 h, noted.</summary>
        static Project ScrumProject()
        {
            Project project = TestProject.New();
            project.Name = "Demo";
            int sprint = TestProject.AddTask(project, "Sprint 1", Monday);
            project.ChangeScrumStatus(ScrumStatus.SPRINT, sprint);
            int build = TestProject.AddTask(project, "Build", Monday); // joins the sprint, as the row under its item
            project.ChangeWork(16, build);
            project.ChangeNote("Login page", build);
            // Doing puts Build in the board's DOING group and shows "Doing" in its status cell.
            project.ChangeScrumStatus(ScrumStatus.Doing, build);
            return project;
        }

        /// <summary>Project "Demo" with sprints "Sprint 1", "Sprint 2", ... a week apart, each with its "Work Item" of 8 h.</summary>
        static Project SprintsProject(int count)
        {
            Project project = TestProject.New();
            project.Name = "Demo";
            // ToList makes every sprint task exist before any of them becomes a SPRINT, so each
            // sprint's "Work Item" is created after all the sprint rows. Sprint n starts 7 * (n -
            // 1) days after Monday, so Sprint 3 starts 14 days later.
            foreach (int sprint in Enumerable.Range(1, count).Select(n => TestProject.AddTask(project, "Sprint " + n, Monday.AddDays(7 * (n - 1)))).ToList())
                project.ChangeScrumStatus(ScrumStatus.SPRINT, sprint);
            return project;
        }

        [Fact]
        public void ScrumBoardPutsEachSprintItemUnderItsStatus()
        {
            // The board is built without the project being passed in, so the project made here is
            // the one it reports on.
            ScrumProject();
            using (ScrumExcelReport report = new ScrumExcelReport())
            {
                report.CreateScrumBoard();
                var sheet = Read(report).Single();
                // Board sheets are named with the sprint's position and a ")" before the sprint
                // name, unlike the list sheets.
                Assert.Equal("1)Sprint 1", sheet.Name);
                Assert.Equal("TODO", Cell(sheet.Lines, "B1"));
                Assert.Equal("DOING", Cell(sheet.Lines, "E1"));
                Assert.Contains(sheet.Lines, line => line[0] == "Merged" && line[1] == "E1:F1");
                Assert.Equal("Work Item", Cell(sheet.Lines, "C3"));
                // Build's card runs down column F, with the name in row 3, the note in row 5, the
                // work in row 6 and the status in row 7.
                Assert.Equal("Build", Cell(sheet.Lines, "F3"));
                Assert.Equal("Login page", Cell(sheet.Lines, "F5"));
                Assert.Equal("16", Cell(sheet.Lines, "F6"));
                Assert.Equal("Doing", Cell(sheet.Lines, "F7"));
            }
        }
        [Fact]
        public void ScrumBoardPutsDoneItemsUnderDoneAndTestedUnderTested()
        {
            Project project = ScrumProject();
            project.ChangeScrumStatus(ScrumStatus.Done, Get(project, "Build").EUID);
            project.ChangeScrumStatus(ScrumStatus.Tested, Get(project, "Work Item").EUID);
            using (ScrumExcelReport report = new ScrumExcelReport())
            {
                report.CreateScrumBoard();
                var lines = Read(report).Single().Lines;
                // Moving Build to Done and the work item to Tested puts each one first in its new
                // group, in row 3 beside that group's header.
                Assert.Equal(new[] { "DONE", "Build", "TESTED", "Work Item" }, new[] { "H1", "I3", "K1", "L3" }.Select(cell => Cell(lines, cell)));
            }
        }
        [Fact]
        public void ScrumListListsEachSprintItemWithItsStatus()
        {
            ScrumProject();
            using (ScrumExcelReport report = new ScrumExcelReport())
            {
                report.CreateScrumBoardList();
                var sheet = Read(report).Single();
                Assert.Equal("Sprint 1", sheet.Name);
                // The headers sit in row 3, and items follow from row 4 in task order: first the
                // sprint's "Work Item" with its default 8 h, then Build.
                Assert.Equal(new[] { "ID", "Sprint Name", "Start", "User story", "ETC hrs.", "Status" }, new[] { "A3", "B3", "C3", "D3", "E3", "F3" }.Select(cell => Cell(sheet.Lines, cell)));
                Assert.Equal(new[] { "Work Item", "8", "ToDo" }, new[] { "B4", "E4", "F4" }.Select(cell => Cell(sheet.Lines, cell)));
                Assert.Equal(new[] { "Build", "Login page", "16", "Doing" }, new[] { "B5", "D5", "E5", "F5" }.Select(cell => Cell(sheet.Lines, cell)));
            }
        }
        [Fact]
        public void ScrumListKeepsASheetForEachSprint()
        {
            SprintsProject(6);
            using (ScrumExcelReport scrum = new ScrumExcelReport())
            using (ProgressExcelReport progress = new ProgressExcelReport())
            {
                scrum.CreateScrumBoardList();
                progress.CreateScrumBoardList();
                string[] sprints = Enumerable.Range(1, 6).Select(n => "Sprint " + n).ToArray();
                // Sorting makes the check ignore sheet order. This works because the names differ
                // only in one digit, and "Sprint 10" would sort before "Sprint 2".
                Assert.Equal(sprints, Read(scrum).Select(sheet => sheet.Name).OrderBy(name => name));
                Assert.Equal(sprints, Read(progress).Select(sheet => sheet.Name).OrderBy(name => name));
            }
        }

        [Fact]
        public void BurndownOfProjectTasksAndAssignmentsHasASheetEachWithItsLineChart()
        {
            Project project = PlanProject();
            using (ScrumExcelReport report = new ScrumExcelReport())
            {
                // Asking for the project, its tasks and its assignments gives three sheets. The
                // assignments sheet is the one named by the resource's initials.
                report.CreateNormalBurndownchart(Selected("Project", "Tasks", "Assignments"), List(), true);
                var sheets = Read(report);
                Assert.Equal(new[] { "JD", "Sheet2", "Demo" }, sheets.Select(sheet => sheet.Name)); // the tasks' and the resource's sheets are added before the active one
                Assert.Equal("Burndown chart for project: Demo", Cell(sheets[2].Lines, "C1"));
                // Zip pairs each sheet in order with its expected total work and chart range. JD's
                // sheet has only Build's 16 h, while the tasks and project sheets have Build's 16
                // plus Test's 8.
                foreach (var (sheet, work, range) in sheets.Zip(new[] { ("16", "A2:D10"), ("24", "A2:D17"), ("24", "A2:D17") }, (sheet, plan) => (sheet, plan.Item1, plan.Item2)))
                {
                    Assert.Equal(new[] { "Dates", "Projected", "ETC Trend", "ETC" }, new[] { "A2", "B2", "C2", "D2" }.Select(cell => Cell(sheet.Lines, cell)));
                    // Row 3 is the first day, and the projected and ETC columns both start at the
                    // full remaining work.
                    Assert.Equal(new[] { "2024-03-04 00:00", work, work }, new[] { "A3", "B3", "D3" }.Select(cell => Cell(sheet.Lines, cell)));
                    // A chart line holds the chart type and the range it plots. A2:D10 is the
                    // header row plus eight rows of days.
                    Assert.Equal(new[] { "Chart", "xlLine", range }, sheet.Lines.Single(line => line[0] == "Chart"));
                }
            }
        }
        [Fact]
        public void BurndownOfTasksRunsToTheLastFinish()
        {
            Project project = PlanProject();
            // 40 h moves Build's finish later than Test's, so the last row shows the latest finish
            // of all tasks, not that of the last task.
            project.ChangeWork(40, Get(project, "Build").EUID); // till Friday, past "Test" on Wednesday
            using (ScrumExcelReport report = new ScrumExcelReport())
            {
                report.CreateNormalBurndownchart(Selected("Tasks"), List(), true);
                var lines = Read(report).First().Lines;
                // The row number of the last projected value is the address with its column letter
                // stripped. Substring(1) assumes a one-letter column.
                string lastProjected = lines.Last(line => line[0] == "Cell" && line[1].StartsWith("B"))[1].Substring(1);
                Assert.Equal("2024-03-08 00:00", Cell(lines, "A" + lastProjected));
            }
        }
        [Fact]
        public void BurndownOfAProjectWithoutTasksLeavesItsSheetEmpty()
        {
            TestProject.New();
            using (ScrumExcelReport report = new ScrumExcelReport())
            {
                // A project without tasks still yields one sheet, with no cells and no chart.
                report.CreateNormalBurndownchart(Selected("Project", "Tasks"), List(), true);
                Assert.Empty(Read(report).Single().Lines);
            }
        }
        [Fact]
        public void ScrumBurndownOfAResourceRunsToItsLastFinish()
        {
            Project project = ScrumProject();
            int build = Get(project, "Build").EUID, item = Get(project, "Work Item").EUID;
            project.ChangeWork(40, build); // Monday to Friday
            // Moving the work item to Tuesday keeps Build, which ends on Friday, as the resource's
            // latest finish.
            project.ChangeStartDate(Monday.AddDays(1), item); // Tuesday
            User user = project.AddUser("JD", "John", "Doe", 0, 50);
            project.AddAssignment(user.Userid, build);
            project.AddAssignment(user.Userid, item);
            using (ScrumExcelReport report = new ScrumExcelReport())
            {
                // The argument 0 is passed as it stands. The test then looks only at the sheet
                // named by the resource's initials.
                report.CreateBurndownchart(0);
                var lines = Read(report).Single(sheet => sheet.Name == "JD").Lines;
                // A2:D7 gives five day rows, Monday to Friday, for the 40 h on Build.
                Assert.Equal(new[] { "Chart", "xlLine", "A2:D7" }, lines.Single(line => line[0] == "Chart"));
                Assert.Equal("2024-03-08 00:00", Cell(lines, "A7"));
            }
        }
        [Fact]
        public void ProgressBurndownOfTheProjectRunsToItsLastSprintEvenAnEmptyOne()
        {
            Project project = SprintsProject(2);
            // Last picks Sprint 2's item, since both sprints have a "Work Item". With 0 h that
            // sprint starts and finishes on the same day.
            project.ChangeWork(0, project.GetAllTasks().Last(task => task.Name == "Work Item").EUID); // "Sprint 2" starts and finishes at once
            using (ProgressExcelReport report = new ProgressExcelReport())
            {
                report.CreateBurndownchart();
                var lines = Read(report).Single(sheet => sheet.Name == "Demo").Lines;
                // The project's burndown chart starts at row 40 on this sheet, and its last row,
                // 48, is Sprint 2's Monday. Even an empty last sprint therefore extends the chart.
                Assert.Equal(new[] { "Chart", "xlLine", "A40:D48" }, lines.Single(line => line[0] == "Chart"));
                Assert.Equal("2024-03-11 00:00", Cell(lines, "A48"));
            }
        }

        [Fact]
        public void EarnedValueGraphTabulatesPlannedEarnedAndActualValues()
        {
            Project project = PlanProject();
            using (ScrumExcelReport report = new ScrumExcelReport())
            {
                report.CreateEarnvalueGraph(project, true);
                var sheet = Read(report).Single();
                // The project name goes in E1, and rows 4 to 6 label the three value series
                // plotted across the columns.
                Assert.Equal("Demo", Cell(sheet.Lines, "E1"));
                Assert.Equal(new[] { "Planned value", "Earned Value", "Actual Value" }, new[] { "A4", "A5", "A6" }.Select(cell => Cell(sheet.Lines, cell)));
                Assert.Equal("3/4/2024 T8:00 AM", Cell(sheet.Lines, "B3"));
                // The label keeps its trailing space, and the value beside it is PV rounded to
                // whole units with the currency text appended.
                Assert.Equal("PV or BCWS ", Cell(sheet.Lines, "C42"));
                Assert.Equal(Math.Round(project.PV_BCWS) + project.Currency, Cell(sheet.Lines, "D42"));
                // A2:U6 spans the date row and the three series rows over columns B to U.
                Assert.Equal(new[] { "Chart", "xlLine", "A2:U6" }, sheet.Lines.Single(line => line[0] == "Chart"));
            }
        }

        [Theory]
        [InlineData(0, "Name", "Demo")] // the project
        [InlineData(1, "Name", "Build")] // tasks, the summary left out
        [InlineData(2, "Task Name", "Build")] // assignments
        [InlineData(3, "Initials", "JD")] // resources
        public void ExportWritesTheChosenFieldsOfTheChosenObjects(int type, string field, string value)
        {
            Project project = PlanProject();
            using (ExportExcel report = new ExportExcel())
            {
                report.ExportToExcel(project, type, List(field, "Work"), List(), false);
                var sheet = Read(report).Single();
                Assert.Equal(field, Cell(sheet.Lines, "A1"));
                // The "Work" field is headed with its unit, unlike the other chosen field.
                Assert.Equal("Work Hrs.", Cell(sheet.Lines, "B1"));
                Assert.Equal(value, Cell(sheet.Lines, "A2"));
            }
        }

        [Fact]
        public void ExportOfASummaryGivesItsEarlyStartAndLateFinishFromItsTasks()
        {
            Project project = PlanProject();
            using (ExportExcel report = new ExportExcel())
            {
                // Choosing the summary Phase gives one row whose dates come from the tasks under
                // it, to the minute.
                report.ExportToExcel(project, 1, List("Early Start", "Late Finish"), Selected(Get(project, "Phase")), false);
                var sheet = Read(report).Single();
                Assert.Equal("2024-03-04 08:00", Cell(sheet.Lines, "A2")); // when Build may start
                Assert.Equal("2024-03-06 16:00", Cell(sheet.Lines, "B2")); // when Build may end, the project's finish
            }
        }

        [Fact]
        public void GanttGridExportWritesTheVisibleColumnsRowByRowWithSummariesBoldAndOutlined()
        {
            Project project = PlanProject();
            using (Grid grid = new Grid())
            using (ExportExcel report = new ExportExcel())
            {
                // The grid gets one column per MenuList entry, in the same order and with the same
                // hidden flags, as the export expects.
                foreach (ColumnDiff column in project.MenuList)
                {
                    GridColumn gridColumn = grid.Columns.AddNew(CellType.TextBox);
                    gridColumn.Title = column.Name;
                    gridColumn.Hide = column.Hide;
                }
                // Phase is a root node and Build and Test are its subnodes, so they become rows 2,
                // 3 and 4 under the title row.
                GridNode phase = Row(grid.RootNodes, project, Get(project, "Phase"));
                Row(phase.SubNodes, project, Get(project, "Build"));
                Row(phase.SubNodes, project, Get(project, "Test"));
                report.ExportGridToExcel(grid);
                var lines = Read(report).Single().Lines;
                string[] phaseCell = lines.Single(line => line[0] == "Cell" && line[2] == "Phase");
                // The Name column's letter is Phase's address with the trailing row digit removed.
                // TrimEnd strips every trailing '2', which is safe only because letters come
                // first.
                string name = phaseCell[1].TrimEnd('2');
                Assert.Equal(new[] { "Name", "Build", "Test" }, new[] { "1", "3", "4" }.Select(row => Cell(lines, name + row)));
                Assert.Contains("Font.Bold=True", phaseCell[3]);
                Assert.DoesNotContain("Font.Bold", lines.Single(line => line[0] == "Cell" && line[1] == name + "3")[3]);
                // Subnode rows get an outline level one deeper than their summary, so Build's row
                // 3 is at level 2.
                Assert.Contains(lines, line => line[0] == "Format" && line[1] == "3:3" && line[2] == "OutlineLevel=2");
            }
        }

        [Fact]
        public void ExportOfTasksWithGraphChartsTheirTable()
        {
            Project project = PlanProject();
            using (ExportExcel report = new ExportExcel())
            {
                // The final true adds a chart. The summary Phase is left out, so the table has two
                // task rows.
                report.ExportToExcel(project, 1, List("Name", "Work"), List(), true);
                var sheet = Read(report).Single();
                Assert.Equal(new[] { "Build", "16", "Test", "8" }, new[] { "A2", "B2", "A3", "B3" }.Select(cell => Cell(sheet.Lines, cell)));
                // A1:B3 covers the header row and the two task rows of the table.
                Assert.Equal(new[] { "Chart", "xlColumnClustered", "A1:B3" }, sheet.Lines.Single(line => line[0] == "Chart"));
            }
        }

        [Fact]
        public void TimeSheetHasAColumnPerDayWorked()
        {
            Project project = PlanProject();
            using (ExportExcel report = new ExportExcel())
            {
                // Type 4 is the time sheet, and the resource is chosen by the display text of
                // initials and full name.
                report.ExportToExcel(project, 4, List("JD (John Doe)"), List(), false);
                var sheet = Read(report).Single();
                // After the four fixed columns there is one column per day with logged work. Only
                // Monday has hours, so E1 is the last header.
                Assert.Equal(new[] { "Name", "Task Name", "Work (Hrs.)", "Actual Work (Hrs.)", "2024-03-04 00:00" }, new[] { "A1", "B1", "C1", "D1", "E1" }.Select(cell => Cell(sheet.Lines, cell)));
                Assert.Equal(new[] { "John Doe", "Build", "16", "6", "6" }, new[] { "A2", "B2", "C2", "D2", "E2" }.Select(cell => Cell(sheet.Lines, cell)));
            }
        }

        [Fact]
        public void AllocationShowsEachDaysLoadOfTheResource()
        {
            Project project = PlanProject();
            // The allocation figures are computed before exporting, since the export reads them
            // from the project.
            project.UpdateAllocations();
            using (ExportExcel report = new ExportExcel())
            {
                report.ExportAllocationToExcel(project, 9, List("JD (John Doe)"), List(), false);
                var sheet = Read(report).Single();
                Assert.Equal(new[] { "Name", "2024-03-04 00:00", "2024-03-05 00:00" }, new[] { "A1", "B1", "C1" }.Select(cell => Cell(sheet.Lines, cell)));
                // Each day of the resource's load gets a percentage, and Build covers Monday and
                // Tuesday.
                Assert.Equal(new[] { "JD (John Doe)", "100%", "100%" }, new[] { "A2", "B2", "C2" }.Select(cell => Cell(sheet.Lines, cell)));
            }
        }

        [Fact]
        public void MasterPlanHasTheFieldColumnsThenOneWeekColumnWithTheTaskOfTheWeek()
        {
            Project project = PlanProject();
            using (ExportMasterPlan report = new ExportMasterPlan())
            {
                // The chosen fields become columns, followed by one column per week the selected
                // summary spans.
                report.DrawMasterPlan(List("Name", "Work"), Selected(Get(project, "Phase")));
                var sheet = Read(report).Single();
                Assert.Equal(new[] { "Name", "Work", "W10", "Phase" }, new[] { "B2", "C2", "D2", "B3" }.Select(cell => Cell(sheet.Lines, cell)));
                // No E2 header shows that the plan's single week needs just one week column.
                Assert.DoesNotContain(sheet.Lines, line => line[0] == "Cell" && line[1] == "E2");
                // The week cell's comment carries the progress, and 37.5% is the 6 h logged over
                // Build's 16 h.
                Assert.StartsWith("Work%:37.5%", sheet.Lines.Single(line => line[0] == "Comment" && line[1] == "D3")[2]);
            }
        }

        [Fact]
        public void MatrixPlanHasAColumnGroupPerTaskNameAndARowPerSummary()
        {
            Project project = PlanProject();
            using (ExportMatrixPlan report = new ExportMatrixPlan())
            {
                // Each task under the summary gets a group of columns, one per chosen field, and a
                // Notes column closes the header row.
                report.DrawMatrixPlan(List("Resource", "Work"), Selected(Get(project, "Phase")));
                var sheet = Read(report).Single();
                Assert.Equal(new[] { "Build", "Test", "Notes", "Resource", "Work" }, new[] { "B1", "D1", "F1", "B2", "C2" }.Select(cell => Cell(sheet.Lines, cell)));
                // Row 3 is the summary, with each task's field values under its group: Build's
                // resources and work, then Test's work.
                Assert.Equal(new[] { "Phase", "JD;", "16h", "8h" }, new[] { "A3", "B3", "C3", "E3" }.Select(cell => Cell(sheet.Lines, cell)));
                // Only the task-name headers are merged, each across its two field columns.
                Assert.Equal(new[] { "B1:C1", "D1:E1" }, sheet.Lines.Where(line => line[0] == "Merged").Select(line => line[1]));
            }
        }

        [Fact]
        public void MatrixPlanOfASummaryOverSummariesOnlyPutsTheNotesBesideTheNames()
        {
            Project project = TestProject.New();
            TestProject.AddTask(project, "Program", Monday);
            // Each outdent nests the new task one level deeper, so Program's only child is the
            // summary Phase.
            project.Outdent(TestProject.AddTask(project, "Phase", Monday));
            project.Outdent(TestProject.AddTask(project, "Build", Monday));
            using (ExportMatrixPlan report = new ExportMatrixPlan())
            {
                report.DrawMatrixPlan(List("Work"), Selected(Get(project, "Program")));
                var lines = Read(report).Single().Lines;
                // With no leaf task under Program, no task groups are made and Notes follows the
                // names column directly.
                Assert.Equal(new[] { "Notes", "Program" }, new[] { "B1", "A3" }.Select(cell => Cell(lines, cell)));
            }
        }

        [Fact]
        public void MatrixPlanLeavesTheStatusOfATaskWithoutOneEmpty()
        {
            Project project = PlanProject();
            using (ExportMatrixPlan report = new ExportMatrixPlan())
            {
                report.DrawMatrixPlan(List("Status"), Selected(Get(project, "Phase")));
                var lines = Read(report).Single().Lines;
                // Build has no status, but the cell is still written with an empty value, because
                // Cell would throw on a missing address.
                Assert.Equal(new[] { "Build", "Status", "Phase", "" }, new[] { "B1", "B2", "A3", "B3" }.Select(cell => Cell(lines, cell)));
            }
        }

        [Fact]
        public void MonthlyPlanSpreadsTheFieldOverMonthsWithTotals()
        {
            Project project = PlanProject();
            using (MonthlyPlan report = new MonthlyPlan())
            {
                // Type 10 with the Work field and Build selected gives one month column and a
                // total column.
                report.ExportMonthlyToExcel(project, 10, Selected("Work"), Selected(Get(project, "Build")));
                var sheet = Read(report).Single();
                Assert.Equal(new[] { "Monthly Report", "2024", "Mar", "Total" }, new[] { "D1", "D3", "D4", "E4" }.Select(cell => Cell(sheet.Lines, cell)));
                Assert.Equal(new[] { "Build", "Work", "16", "16" }, new[] { "B5", "C5", "D5", "E5" }.Select(cell => Cell(sheet.Lines, cell)));
                // The total row sums each month column and the total column, here just Build's 16
                // h.
                Assert.Equal(new[] { "Total", "16", "16" }, new[] { "C6", "D6", "E6" }.Select(cell => Cell(sheet.Lines, cell)));
            }
        }
    }
}
