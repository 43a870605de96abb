/*
 * Tests the project views by hosting each one on a shared form bound to a fresh test project,
 * driving it through simulated clicks, keys and typing, then checking both the project data and
 * what the grid cells show. xUnit builds a new instance for each test, so every test gets its own
 * form and project, and Dispose closes both afterwards. Show binds and lays out a view. Task and
 * Assignment build and look up the data. At turns a grid column into a point to click. Answering
 * closes modal boxes while an action runs, and Printed renders a PrintDocument into bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;
using ObroBex.Usercontrols;
using PlexityHide.GTP;
using Xunit;

namespace ObroBex.Tests
{
    /// <summary>The views on the GTP control, shown on a form as ProjectContainer shows them, worked through the control's mouse and keys.</summary>
    public class ViewTests : IDisposable
    {
        /// <summary>
        /// Every task built here starts on this date, and checks on later days count from it, as
        /// with Monday.Date.AddDays(1) for Tuesday.
        /// </summary>
        static readonly DateTime Monday = TestProject.Monday;
        /// <summary>
        /// The width matters because At only finds columns that fit inside the grid, and some views
        /// hide columns at this size.
        /// </summary>
        readonly Form form = new Form { Width = 1000, Height = 600 };
        readonly Project project = TestProject.New();

        /// <summary>
        /// Other open forms, such as the find window a test may leave open, are closed before the
        /// test form itself.
        /// </summary>
        public void Dispose()
        {
            // The list is copied first because closing a form changes Application.OpenForms while
            // it is being walked.
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => open != form).ToList())
                open.Close();
            form.Close();
            form.Dispose();
        }

        /// <summary>
        /// Binds the view to this test's project, fills the form with it and shows it. DoEvents
        /// then lets layout finish, so row rectangles and cell positions are valid before tests
        /// read them.
        /// </summary>
        T Show<T>(T view) where T : BaseControl
        {
            view.Projectobject = project;
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            Application.DoEvents();
            return view;
        }

        /// <summary>A task of 16 hours from Monday with one assignment per named user.</summary>
        int Task(string name, params string[] users)
        {
            // At 8 hours a day, which the usage test shows, a 16-hour task spans Monday and
            // Tuesday.
            int euid = TestProject.AddTask(project, name, Monday);
            project.ChangeWork(16, euid);
            foreach (string user in users)
                project.AddAssignment((project.Users.FirstOrDefault(u => u.Name == user) ?? project.AddUser(user.Substring(0, 2), user, "", 0, 0)).Userid, euid);
            // Runs once after all assignments are added, so the views read allocations that
            // include every user.
            project.UpdateAllocations();
            return euid;
        }

        static Assignments Assignment(Project project, int euid, string user)
        {
            // Single throws if the task has no assignment for the user, or more than one, or if
            // two users share the name.
            return project.GetAllAssignments().Single(ass => ass.TaskEUID == euid && ass.UserID == project.Users.Single(u => u.Name == user).Userid);
        }

        static List<GridNode> Rows(GridNodes nodes)
        {
            // Copies the indexed node collection into a list so tests can use LINQ on it.
            return Enumerable.Range(0, nodes.Count).Select(i => nodes[i]).ToList();
        }

        /// <summary>Where the grid shows the node's cell in the column.</summary>
        static Point At(Grid grid, GridNode node, int column)
        {
            // Three pixels below the row's top, so the point falls inside the row rather than on
            // its border.
            int y = node.Rect().Y + 3;
            // Scans each x from 0 to the grid's width for the first pixel that hits a cell of the
            // column, then steps 3 pixels inside it. A column outside the visible width makes
            // First throw.
            return new Point(Enumerable.Range(0, grid.Width).First(x => grid.GridStructure.CellFromXY(x, y)?.Index == column) + 3, y);
        }

        static void Mouse(Control control, string handler, Point at)
        {
            // Calls the control's protected handler by name with a single left click at the point.
            Ui.Raise(control, handler, new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
        }

        /// <summary>Runs the action answering every message box or dialog it opens by closing it; returns their captions.</summary>
        List<string> Answering(Action action)
        {
            List<string> captions = new List<string>();
            // A Windows Forms timer ticks on the UI thread. It still fires while the action sits
            // in a modal loop, because that loop keeps pumping messages.
            using (Timer answer = new Timer { Interval = 100 })
            {
                answer.Tick += (sender, e) =>
                {
                    // Every form except the test form counts as a dialog; captions are recorded in
                    // the order the boxes are closed.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => open != form).ToList())
                    {
                        captions.Add(open.Text);
                        open.Close();
                    }
                };
                answer.Start();
                action();
            }
            return captions;
        }

        [Fact]
        public void ResourceSheetAddsTheResourceTypedIntoItsEmptyRowAndRefusesAShortName()
        {
            project.AddUser("Ali", "Alice", "", 0, 0);
            Grid sheet = Ui.Get<Grid>(Show(new UCRessourcesheet()), "ressoursesheet");
            // One row for the existing user plus the empty row used for adding.
            Assert.Equal(2, sheet.RootNodes.Count);

            // Column 1 is the Name column; typing into the empty row creates the user.
            Ui.Type(sheet, At(sheet, sheet.RootNodes[1], 1), "Bobby");
            Assert.Equal("Bob", project.Users.Single(user => user.Name == "Bobby").Initials);
            // Cell 0 of the new row holds the new user's id, and a fresh empty row is appended,
            // giving 3 rows.
            Assert.Equal(project.Users.Last().Userid, sheet.RootNodes[1].GetCell(0).Content.Value);
            Assert.Equal(3, sheet.RootNodes.Count);

            // A two-letter name is refused with a box captioned Error, so no user is added and the
            // row's id cell stays empty.
            List<string> messages = Answering(() => Ui.Type(sheet, At(sheet, sheet.RootNodes[2], 1), "Cy"));
            Assert.Equal(new[] { "Error" }, messages);
            Assert.Equal(2, project.Users.Count);
            Assert.Null(sheet.RootNodes[2].GetCell(0).Content.Value);
        }

        [Fact]
        public void ClearingAResourcesLastNameClearsItInTheProject()
        {
            project.AddUser("Ali", "Alice", "Smith", 0, 0);
            Grid sheet = Ui.Get<Grid>(Show(new UCRessourcesheet()), "ressoursesheet");
            // Selects the last-name cell (column 2); F2 opens its editor box, which is cleared and
            // then committed with Enter.
            Ui.Click(sheet, At(sheet, sheet.RootNodes[0], 2), MouseButtons.Left);
            Ui.Raise(sheet, "OnKeyDown", new KeyEventArgs(Keys.F2));
            sheet.Controls.OfType<TextBox>().Single().Text = "";
            Ui.Raise(sheet, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal("", project.Users.Single().LastName);
        }

        [Fact]
        public void UsageViewListsHoursPerDayAndTakesActualHoursTypedIntoADay()
        {
            int euid = Task("A", "Alice");
            UCresourceTime usage = Show(new UCresourceTime());
            usage.LoadAssignments(0);
            Grid days = Ui.Get<Grid>(usage, "Detailview");
            // Under the last root row, sub-row 0 holds planned work and sub-row 1 holds actual
            // hours.
            GridNode work = Rows(days.RootNodes).Last().SubNodes[0];
            GridNode actual = Rows(days.RootNodes).Last().SubNodes[1];
            Assert.Equal("Work", work.GetCell(0).Content.Value);
            // Columns 5 and 6 are the first two days, each carrying half of the 16 hours.
            Assert.Equal(new[] { "3/4/2024", "3/5/2024" }, Enumerable.Range(5, 2).Select(i => days.Columns[i].Title));
            Assert.Equal(new object[] { "8h", "8h" }, new[] { work.GetCell(5).Content.Value, work.GetCell(6).Content.Value });

            // Typing 5 into Tuesday's actual cell must create exactly one time-scale entry, dated
            // Tuesday, with 5 hours.
            Ui.Type(days, At(days, actual, 6), "5");
            TimeScaleData tuesday = Assignment(project, euid, "Alice").TimeScaleData.Single();
            Assert.Equal(Monday.Date.AddDays(1), tuesday.WorkingDate);
            Assert.Equal(5, tuesday.Hours);
            Ui.Pump(); // the view reloads on the engine's UpdateScreen
            // Rows are fetched again because the reload replaces the grid's nodes.
            Assert.Equal("5h", Rows(days.RootNodes).Last().SubNodes[1].GetCell(6).Content.Value);
        }

        [Fact]
        public void AllocationViewShowsOneRowPerAllocatedUser()
        {
            Task("A", "Alice", "Bob");
            // Cyril has no assignment, so the view must not give him a row.
            project.AddUser("Cy", "Cyril", "", 0, 0);
            UCAllocation allocation = Show(new UCAllocation());
            allocation.reload();
            Gantt gantt = Ui.Get<Gantt>(allocation, "AllocationGantt");

            Assert.Equal(new object[] { "Alice ", "Bob " }, Rows(gantt.Grid.RootNodes).Select(node => node.GetCell(0).Content.Value));
            // Each user's row has two bars, one per day of the 16-hour task.
            Assert.All(Rows(gantt.Grid.RootNodes), node => Assert.Equal(2, GanttRow.FromGridNode(node).Layers[0].Count)); // Monday, Tuesday
        }

        /// <summary>The assignment list on the main Gantt's time span, showing the task the user selects.</summary>
        Gantt AssignmentList(int euid)
        {
            UCAssignmentList list = Show(new UCAssignmentList());
            // Shows the span from the day before Monday to six days after it, 400 pixels wide.
            list.UpdateGantt(Monday.AddDays(-1), Monday.AddDays(6), 400);
            // The list follows the task selection made on the project.
            project.SelectTask(this, euid);
            return Ui.Get<Gantt>(list, "AssignmentGantt");
        }

        [Fact]
        public void AssignmentListShowsTheSelectedTasksAssignmentsAndAddsOneTypedByName()
        {
            Task("A", "Alice");
            int euid = Task("B", "Bob");
            Gantt gantt = AssignmentList(euid);
            // Only task B's assignment appears, with an empty row after it for adding; names end
            // with a space in this column.
            Assert.Equal(new object[] { "Bob ", null }, Rows(gantt.Grid.RootNodes).Select(node => node.GetCell(2).Content.Value));

            // Typing an unknown name into the empty row assigns a new user of that name to the
            // selected task.
            Ui.Type(gantt.Grid, At(gantt.Grid, gantt.Grid.RootNodes[1], 2), "Carol");
            Assert.Equal(new[] { "Bob ", "Carol " }, project.GetAllTasks().Single(task => task.EUID == euid).AssignemtsList.Select(ass => ass.Name));
        }

        [Fact]
        public void WorkTypedIntoTheAssignmentListLeavesItsNote()
        {
            int euid = Task("A", "Alice");
            Gantt gantt = AssignmentList(euid);
            // At the default width the Work column (7) is off the grid, and At would throw.
            gantt.GridWidth = 700; // shows the Work column
            Ui.Type(gantt.Grid, At(gantt.Grid, gantt.Grid.RootNodes[0], 7), "24");
            Assert.Equal(24m, Assignment(project, euid, "Alice").Work);
            // Changing the work must not write a note on the assignment.
            Assert.Null(Assignment(project, euid, "Alice").Note);
        }

        [Fact]
        public void OkWithNoTaskTypeChosenChangesNothing()
        {
            int euid = Task("A", "Alice");
            Task task = project.GetAllTasks().Single(t => t.EUID == euid);
            TaskType type = task.TaskType;
            // With no task selected and no type chosen, OK must leave the task's type as it was.
            Ui.Get<Button>(Show(new UCAssignmentList()), "btnOK").PerformClick();
            Assert.Equal(type, task.TaskType);
        }

        [Fact]
        public void AssignmentViewShowsEachResourcesStartAndFinishUnderThem()
        {
            int euid = Task("A", "Alice");
            GridNode row = Ui.Get<Gantt>(Show(new UCAssignmentView()), "MasterUserPlanGantt").Grid.RootNodes[0];
            Assignments ass = Assignment(project, euid, "Alice");
            // Cells 1 to 4 hold the resource name, an empty cell, then the assignment's start and
            // finish.
            Assert.Equal(new object[] { "Alice", null, ass.Start, ass.Finish }, Enumerable.Range(1, 4).Select(i => row.GetCell(i).Content.Value));
        }

        [Fact]
        public void AssignmentViewRefreshedWithFewerRowsThanItsTopRowShowsThem()
        {
            string[] users = { "Alice", "Bob", "Carol", "Dave", "Erin", "Frank", "Gina", "Hank" };
            foreach (string user in users)
                Task(user, user);
            UCAssignmentView view = Show(new UCAssignmentView());
            GridStructure grid = Ui.Get<Gantt>(view, "MasterUserPlanGantt").Grid.GridStructure;
            // With eight rows, scrolling puts the eighth at the top; the next assert checks that
            // the scroll took effect.
            grid.TopNode = grid.RootNodes[7];
            Assert.True(grid.TopNode.Index > 1);

            // The list is copied because RemoveUser changes Users while it is being walked.
            foreach (User user in project.Users.Skip(1).ToList())
                project.RemoveUser(user.Userid);
            view.UserSelected(0); // as the view's refresh after the change does
            // Alice's row must still be shown even though the old top row no longer exists.
            Assert.Equal(new object[] { "Alice" }, Rows(grid.RootNodes).Select(node => node.GetCell(1).Content.Value));
        }

        [Fact]
        public void AResourceAddedAfterADeleteTakesTheIdAfterTheHighest()
        {
            project.AddUser("Car", "Carol", "", 0, 0);
            project.AddUser("Dav", "Dave", "", 0, 0);
            Grid sheet = Ui.Get<Grid>(Show(new UCRessourcesheet()), "ressoursesheet");
            Ui.Click(sheet, At(sheet, sheet.RootNodes[0], 1), MouseButtons.Left);
            // Deletes Carol's row, leaving Dave's as row 0 and the empty row as row 1.
            Ui.Raise(sheet, "OnKeyDown", new KeyEventArgs(Keys.Delete));

            Ui.Type(sheet, At(sheet, sheet.RootNodes[1], 1), "Erin");
            // Dave keeps id 2 and Erin takes 3, one past the highest id still present, rather than
            // reusing the freed one.
            Assert.Equal(new[] { 2, 3 }, project.Users.Select(user => user.Userid));
        }

        [Fact]
        public void FindSelectsTheMatchingRow()
        {
            project.AddUser("Ali", "Alice", "", 0, 0);
            project.AddUser("Bob", "Bobby", "", 0, 0);
            UCRessourcesheet view = Show(new UCRessourcesheet());
            Grid sheet = Ui.Get<Grid>(view, "ressoursesheet");

            // The find window opens without blocking, so the test fills it in directly; Dispose
            // closes it.
            view.Find();
            Form find = Application.OpenForms.OfType<ObroBex.Winforms.frmFind>().Single();
            Ui.Get<TextBox>(find, "txtFind").Text = "bobby";
            Ui.Get<Button>(find, "btnFind").PerformClick();

            // Lowercase "bobby" must find "Bobby", and only that row's Name cell ends up selected.
            Assert.Equal(new[] { sheet.RootNodes[1].GetCell(1) }, sheet.GridStructure.SelectedCells.Cast<Cell>());
        }

        [Fact]
        public void DraggingABarsEndChangesTheAssignmentsFinish()
        {
            int euid = Task("A", "Alice");
            Gantt gantt = AssignmentList(euid);
            TimeItem bar = GanttRow.FromGridNode(gantt.Grid.RootNodes[0]).Layers[0][0];
            Rectangle rect = bar.DrawRect();
            // Pixels per day at the bar's end, used to drag the end by exactly one day.
            int day = gantt.DateScaler.TimeToPixel(bar.Stop.AddDays(1)) - gantt.DateScaler.TimeToPixel(bar.Stop);
            // One pixel inside the right edge, at mid-height, so the press grabs the bar's end
            // rather than its body.
            Point end = new Point(rect.Right - 1, rect.Y + rect.Height / 2);

            Mouse(gantt.TimeItemArea, "OnMouseDown", end);
            Mouse(gantt.TimeItemArea, "OnMouseMove", new Point(end.X + day, end.Y));
            Mouse(gantt.TimeItemArea, "OnMouseUp", new Point(end.X + day, end.Y));

            // The finish moves one day past the original end of the task.
            Assert.Equal(new DateTime(2024, 3, 6, 16, 0, 0), Assignment(project, euid, "Alice").Finish);
        }

        [Fact]
        public void MovingABarIsRefusedByTheViewAndLeavesIt()
        {
            int euid = Task("A", "Alice");
            Gantt gantt = AssignmentList(euid);
            TimeItem bar = GanttRow.FromGridNode(gantt.Grid.RootNodes[0]).Layers[0][0];
            Rectangle rect = bar.DrawRect();
            // The centre of the bar grabs its body, which starts a move rather than a resize.
            Point middle = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);

            Mouse(gantt.TimeItemArea, "OnMouseDown", middle);
            Mouse(gantt.TimeItemArea, "OnMouseMove", new Point(middle.X + 40, middle.Y));
            Mouse(gantt.TimeItemArea, "OnMouseUp", new Point(middle.X + 40, middle.Y));

            // The bar stays focused, and neither it nor the assignment moves off Monday.
            Assert.Same(bar, gantt.FocusedTimeItem);
            Assert.Equal(Monday, bar.Start);
            Assert.Equal(Monday, Assignment(project, euid, "Alice").Start);
        }

        [Fact]
        public void PrintingTheResourceSheetToAPreviewProducesItsPages()
        {
            project.AddUser("Ali", "Alice", "", 0, 0);
            UCRessourcesheet view = Show(new UCRessourcesheet());
            // Print reads this dialog, so one is set before printing.
            view.printdialog = new PrintDialog();
            Answering(() => view.Print(true)); // Mono's preview needs an installed printer: the document is printed below as the preview prints it
            // Runs the previewed document directly.
            List<Bitmap> pages = Printed(view.PrintPreviewDialogObject.Document);

            Assert.True(view.IsPrintingFinished);
            Assert.InRange(pages.Count, 1, 4);
            // Looks for any dark pixel in a 90-by-16 pixel block from (58, 28); i % 90 gives the x
            // offset and i / 90 the y offset, so i = 91 checks (59, 29).
            Assert.Contains(Enumerable.Range(0, 16 * 90), i => pages[0].GetPixel(58 + i % 90, 28 + i / 90).GetBrightness() < 0.5); // Alice in the first row's Name cell
        }

        [Fact]
        public void PrintingTheUsageViewAgainFromItsPreviewPrintsTheSamePages()
        {
            // Twelve tasks with three users each give enough rows to span more than one page.
            for (int k = 0; k < 12; k++) Task("T" + k, "Alice", "Bob", "Carol");
            UCresourceTime usage = Show(new UCresourceTime());
            usage.LoadAssignments(0);
            usage.printdialog = new PrintDialog();
            Answering(() => usage.Print(true));
            PrintDocument document = usage.PrintPreviewDialogObject.Document;

            // Both runs use one document, so any print state carried over from the first run would
            // make the second run's pages differ.
            List<Bitmap> preview = Printed(document), printed = Printed(document); // the preview's Print button runs the document again
            Assert.Equal(preview.Select(Pixels), printed.Select(Pixels));
        }

        /// <summary>Runs the document as the preview or the printer does, onto letter-size pages (at most 5).</summary>
        static List<Bitmap> Printed(PrintDocument document)
        {
            List<Bitmap> pages = new List<Bitmap>();
            // The protected On* methods are invoked by reflection with Ui.Members, which runs the
            // handlers attached to the document.
            Action<string, EventArgs> raise = (handler, e) => typeof(PrintDocument).GetMethod(handler, Ui.Members).Invoke(document, new object[] { e });

            raise("OnBeginPrint", new PrintEventArgs());
            // The five-page cap ends the loop even if the document keeps reporting more pages.
            for (bool more = true; more && pages.Count < 5; )
            {
                // 850 by 1100 pixels is letter size at 100 pixels per inch.
                pages.Add(new Bitmap(850, 1100));
                using (Graphics g = Graphics.FromImage(pages.Last()))
                {
                    g.Clear(Color.White);
                    // Margins sit 50 pixels inside the page on every side; no page settings are
                    // passed.
                    PrintPageEventArgs page = new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null);
                    raise("OnPrintPage", page);
                    // HasMorePages is read after the handler sets it for this page.
                    more = page.HasMorePages;
                }
            }
            raise("OnEndPrint", new PrintEventArgs());
            return pages;
        }

        /// <summary>
        /// Encodes the whole page as BMP bytes in base64, so two pages compare equal as strings
        /// only when every pixel matches.
        /// </summary>
        static string Pixels(Bitmap page)
        {
            using (MemoryStream bmp = new MemoryStream())
            {
                page.Save(bmp, ImageFormat.Bmp);
                return Convert.ToBase64String(bmp.ToArray());
            }
        }
    }
}
