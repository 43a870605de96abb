using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ObroBex.ProjectEngine;
using PlexityHide.GTP;

namespace ObroBex.Tests
{
    /// <summary>Drives the program's windows as the user's mouse and keys do.</summary>
    internal static class Ui
    {
        internal const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Lets the views' refresh timers run.</summary>
        internal static void Pump()
        {
            // Fifty rounds of 10 ms give about half a second for timers and queued messages to
            // run.
            for (int i = 0; i < 50; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        internal static T Field<T>(object owner, string name)
        {
            // A wrong field name makes GetField return null, and the call then throws.
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        /// <summary>Runs the control's own input handler, as the window system does for the user's mouse and keys.</summary>
        internal static void Raise(Control control, string handler, EventArgs e)
        {
            // The protected On* method is looked up by its exact EventArgs type, so the arguments
            // must be of the type the handler takes.
            typeof(Control).GetMethod(handler, Members, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        internal static void Click(Control control, Point at, MouseButtons button)
        {
            MouseEventArgs e = new MouseEventArgs(button, 1, at.X, at.Y, 0);
            Raise(control, "OnMouseDown", e);
            Raise(control, "OnMouseUp", e);
            Raise(control, "OnMouseClick", e);
        }

        /// <summary>Where the grid shows the cell of the task's row in the column.</summary>
        internal static Point CellAt(Grid grid, Project project, int taskId, Project.TaskColumns column)
        {
            int id = project.GetCellPosition(Project.TaskColumns.Id), col = project.GetCellPosition(column);
            // The grid is probed every 3 px down and 5 px across. The returned point is offset
            // into the cell so the click lands inside it, and a row scrolled out of view throws.
            for (int y = 0; y < grid.Height; y += 3)
                for (int x = 0; x < grid.Width; x += 5)
                {
                    Cell cell = grid.GridStructure.CellFromXY(x, y);
                    if (cell != null && cell.GridNode != null && cell.Index == col && Equals(cell.GridNode.GetCell(id).Content.Value, taskId))
                        return new Point(x + 2, y + 1);
                }
            throw new InvalidOperationException("The grid doesn't show that cell");
        }

        /// <summary>Clicks the cell, types the text and Enter.</summary>
        internal static void Type(Grid grid, Point at, string text)
        {
            Click(grid, at, MouseButtons.Left);
            // The first character's key press opens the cell editor; the whole text is then set on
            // that editor, and Single throws unless exactly one editor is open.
            Raise(grid, "OnKeyPress", new KeyPressEventArgs(text[0]));
            grid.Controls.Cast<Control>().Single(c => c is TextBox || c is ComboBox).Text = text;
            // Enter commits the edit, which is what records it for undo.
            Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Pump();
        }

        /// <summary>Answers the next modal form that matches once it is shown (ShowDialog's loop goes idle).</summary>
        internal static void WhenShown(Func<Form, bool> match, Action<Form> answer)
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                // The handler unhooks before answering, so it answers only one form even when the
                // answer starts another modal loop.
                Application.Idle -= idle;
                answer(form);
            };
            Application.Idle += idle;
        }

        internal static void WhenShown<T>(Action<T> answer) where T : Form
        {
            WhenShown(f => f is T, f => answer((T)f));
        }

        /// <summary>Presses the button of the next modal box or dialog whose buttons include it.</summary>
        internal static void WhenAsked(string button, string fileName = null)
        {
            // Only modal forms match, so the owner window with a button of the same text is never
            // pressed.
            WhenShown(f => f.Modal && Buttons(f).Any(b => b.Text == button), f =>
            {
                if (fileName != null)
                    f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                Buttons(f).First(b => b.Text == button).PerformClick();
            });
        }

        static Button[] Buttons(Form form)
        {
            return form.Controls.OfType<Button>().ToArray();
        }

        internal static TControl Get<TControl>(Control root, string name) where TControl : Control
        {
            // Searches nested controls; Single throws when the name is missing or appears more
            // than once.
            return (TControl)root.Controls.Find(name, true).Single();
        }
    }
}
