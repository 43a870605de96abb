/*
 * Starts the main window as the program does, clicks its menu items found by name, and checks the
 * project windows it opens as MDI children. Start makes a fresh engine project, shows Main with no
 * file and pumps messages so timers and layout run. Modal dialogs are answered by registering
 * Ui.WhenAsked or Ui.WhenShown before the click that opens them, because the click does not return
 * until the dialog closes. Names are typed into the Gantt grid through TypeName, as a user types
 * them, so undo and redo see real edits. Every test ends with Close, which answers No to each save
 * prompt.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;
using ObroBex.Usercontrols;
using PlexityHide.GTP;
using Xunit;

namespace ObroBex.Tests
{
    /// <summary>The main window as the program starts it, its menu items clicked.</summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Start leaves one project window open, which is why New later gives two.
        /// </summary>
        static Main Start()
        {
            TestProject.New();
            Main main = new Main("");
            main.Show();
            Ui.Pump();
            return main;
        }

        static void Menu(Main main, string item)
        {
            // The name is the item key plus the "ToolStripMenuItem" suffix, e.g. "saveAs" gives
            // "saveAsToolStripMenuItem"; if no item matches, Find returns null and PerformClick
            // throws.
            Find(main.MainMenuStrip.Items, item + "ToolStripMenuItem").PerformClick();
            Ui.Pump();
        }

        /// <summary>
        /// Searches each item before its drop-down, depth-first, and returns the first match.
        /// </summary>
        static ToolStripMenuItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                ToolStripMenuItem found = item.Name == name ? item : Find(item.DropDownItems, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        static ProjectContainer Active(Main main)
        {
            // Throws if the active child is not a ProjectContainer.
            return (ProjectContainer)main.ActiveMdiChild;
        }

        static SplitContainer Panels(ProjectContainer pc)
        {
            return Ui.Get<SplitContainer>(pc, "MainSplitter");
        }

        /// <summary>Closes the window, answering No when each project window asks to save.</summary>
        static void Close(Main main)
        {
            // One answer is queued per project window before closing, since each answer handles a
            // single prompt and then unhooks itself.
            foreach (Form child in main.MdiChildren)
                Ui.WhenAsked("No");
            main.Close();
            Ui.Pump();
        }

        /// <summary>Types the name into the Gantt's row of the task with that ID.</summary>
        static void TypeName(ProjectContainer pc, int id, string name)
        {
            // The Gantt is the first control of the top panel; its grid is reached through the
            // private gantt1 field.
            Grid grid = Ui.Field<Gantt>(Panels(pc).Panel1.Controls[0], "gantt1").Grid;
            Ui.Type(grid, Ui.CellAt(grid, pc.Projectobject, id, Project.TaskColumns.Name), name);
        }

        [Fact]
        public void NewGivesAProjectWindowWithTheGanttAboveAndTheAssignmentListBelow()
        {
            Main main = Start();
            Menu(main, "new");

            Assert.Equal(2, main.MdiChildren.Length);
            ProjectContainer pc = Active(main);
            Assert.True(pc.Projectobject.IsNew);
            Assert.Same(pc.Projectobject, Project.ActiveProject);
            Assert.IsType<UCProjectGantt>(Panels(pc).Panel1.Controls[0]);
            Assert.IsType<UCAssignmentList>(Panels(pc).Panel2.Controls[0]);
            Close(main);
        }

        [Fact]
        public void SaveAsThenOpenOrStartWithTheFileGivesTheSameTasks()
        {
            // A GUID in the temp file name keeps runs from colliding.
            string path = Path.Combine(Path.GetTempPath(), "sigma-" + Guid.NewGuid().ToString("N") + ".proj");
            Main main = Start();
            ProjectContainer saved = Active(main);
            TypeName(saved, 1, "Design");
            TypeName(saved, 2, "Build");

            // Queued before the click: it fills the dialog's editable file-name box with the path
            // and then presses Save.
            Ui.WhenAsked("Save", path);
            Menu(main, "saveAs");
            Assert.True(File.Exists(path));
            // The window's title becomes the file name without its extension.
            Assert.Equal(Path.GetFileNameWithoutExtension(path), saved.Text);

            Ui.WhenAsked("Open", path);
            Menu(main, "open");
            ProjectContainer opened = Active(main);
            // Opening the file gives a new window instead of reusing the saved one.
            Assert.NotSame(saved, opened);
            // Empty rows are filtered out, leaving only the named tasks in order.
            Assert.Equal(new[] { "Design", "Build" }, opened.Projectobject.GetAllTasks().Where(t => !t.IsEmpty).Select(t => t.Name));
            Close(main);

            Main started = new Main(path); // as Program.Main starts it with a file
            started.Show();
            Ui.Pump();
            Assert.Equal(new[] { "Design", "Build" }, Active(started).Projectobject.GetAllTasks().Where(t => !t.IsEmpty).Select(t => t.Name));
            Close(started);
            File.Delete(path);
        }

        /// <summary>
        /// Row 1 is named twice; undo returns to the first name, while redo, with nothing undone,
        /// keeps the second.
        /// </summary>
        [Theory]
        [InlineData("undo", "Design")]
        [InlineData("redo", "Build")] // nothing undone: Redo does nothing
        public void UndoAfterAnEditRestoresTheTaskAndRedoWithNothingUndoneKeepsIt(string item, string name)
        {
            Main main = Start();
            ProjectContainer pc = Active(main);
            TypeName(pc, 1, "Design");
            TypeName(pc, 1, "Build");

            Menu(main, item);
            Assert.Equal(name, Active(main).Projectobject.GetAllTasks().Single(t => !t.IsEmpty).Name);
            Close(main);
        }

        [Fact]
        public void TemplateAddedGoesAfterTheLastTask()
        {
            Project template = TestProject.New();
            TestProject.AddTask(template, "Spec", TestProject.Monday);
            TestProject.AddTask(template, "Code", TestProject.Monday);
            string file = Path.GetTempFileName();
            template.SaveProject(file);
            Main main = Start();
            ProjectContainer pc = Active(main);
            TypeName(pc, 1, "Kickoff");
            TypeName(pc, 2, "Wrap");

            ((UCProjectGantt)Panels(pc).Panel1.Controls[0]).AddTemplate(file, true); // what File > Open template > Add runs
            File.Delete(file);
            // Ordering by ID shows the template's tasks numbered after the two typed ones.
            Assert.Equal(new[] { "Kickoff", "Wrap", "Spec", "Code" }, pc.Projectobject.GetAllTasks().Where(t => !t.IsEmpty).OrderBy(t => t.ID).Select(t => t.Name));
            Close(main);
        }

        [Fact]
        public void TemplateOpensWhileTheMasterPlanIsShown()
        {
            Project template = TestProject.New();
            TestProject.AddTask(template, "Spec", TestProject.Monday);
            // The template goes into the templates folder; its name without the extension is what
            // the test later picks from the list.
            string file = Path.Combine(SaveTemplate.TemplateFolder, "MainWindowTests-" + Guid.NewGuid().ToString("N") + ".ptmp");
            Directory.CreateDirectory(SaveTemplate.TemplateFolder);
            template.SaveProject(file);
            Main main = Start();
            ProjectContainer pc = Active(main);
            // The master plan view is switched on first, so the template is opened while that view
            // is shown.
            Menu(main, "masterPlan");

            // Queued before the click; if no list entry matches, FindIndex gives -1, which clears
            // the selection before OK is pressed.
            Ui.WhenShown<OpenTemplates>(open =>
            {
                ListBox templates = Ui.Get<ListBox>(open, "templates");
                templates.SelectedIndex = templates.Items.Cast<object>().ToList().FindIndex(item => item.ToString() == Path.GetFileNameWithoutExtension(file));
                Ui.Get<Button>(open, "ok").PerformClick();
            });
            Menu(main, "openTemplate");
            File.Delete(file);
            // The same window now holds only the template's task.
            Assert.Equal(new[] { "Spec" }, pc.Projectobject.GetAllTasks().Where(t => !t.IsEmpty).Select(t => t.Name));
            Close(main);
        }

        /// <summary>
        /// Three edits, two undos and two redos must bring back all three names in order.
        /// </summary>
        [Fact]
        public void RedoAfterTwoUndosBringsBackTheLatestEdit()
        {
            Main main = Start();
            ProjectContainer pc = Active(main);
            TypeName(pc, 1, "Design");
            TypeName(pc, 2, "Build");
            TypeName(pc, 3, "Test");

            Menu(main, "undo");
            Menu(main, "undo");
            Menu(main, "redo");
            Menu(main, "redo");
            Assert.Equal(new[] { "Design", "Build", "Test" }, Active(main).Projectobject.GetAllTasks().Where(t => !t.IsEmpty).Select(t => t.Name));
            Close(main);
        }
    }
}
