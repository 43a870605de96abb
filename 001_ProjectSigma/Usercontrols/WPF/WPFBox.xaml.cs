/*
 * Fills a WPF box from one project item and lets the user fold its subtasks. The constructor sets
 * the labels and the fold button from Subtasks, and the Names setter fills the value labels. A
 * click flips HideWBSDraw on all subtasks and raises UpdateScreen so the owner can redraw.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ObroBex.ProjectEngine;

namespace ObroBex.Usercontrols.WPF
{
    /// <summary>
    /// One task box of the WBS diagram: WBS code, name and up to four chosen values.
    /// </summary>
    public partial class WPFBox : UserControl
    {
        public delegate void Collapsed();

        public event Collapsed UpdateScreen;

        ProjectBase task;

        public WPFBox(ProjectBase task)
        {
            InitializeComponent();
            this.task = task;
            Task tsk = task as Task;
            // An item that is not a Task shows WBS "0".
            WBS.Content = tsk == null ? "0" : tsk.WBS;
            TaskName.Content = task.Name;
            Extend.Visibility = Subtasks().Any() ? Visibility.Visible : Visibility.Hidden;
            // "+" means at least one subtask is hidden.
            Extend.Content = Subtasks().Any(t => t.HideWBSDraw) ? "+" : "-";
        }

        /// <summary>
        /// The list of value names; its first four selected values are shown.
        /// </summary>
        public ListBox Names
        {
            set
            {
                Label[] labels = { Value1, Value2, Value3, Value4 };
                // With 6 names selected only the first four are shown; with 2, Value3 and Value4
                // keep their old content.
                object[] names = value.SelectedItems.Cast<object>().Take(labels.Length).ToArray();
                for (int i = 0; i < names.Length; i++)
                {
                    object data = GlobalData.GetValue(names[i].ToString(), task);
                    // A Color value also tints the label; its alpha is dropped.
                    if (data is System.Drawing.Color)
                    {
                        System.Drawing.Color c = (System.Drawing.Color)data;
                        labels[i].Background = new SolidColorBrush(Color.FromRgb(c.R, c.G, c.B));
                    }
                    labels[i].Content = names[i] + ": " + data;
                }
            }
        }

        private System.Collections.Generic.IEnumerable<Task> Subtasks()
        {
            // Children with EUID 0 or below are not treated as subtasks.
            return task.Children.Where(t => t.EUID > 0);
        }

        private void Extend_Click(object sender, RoutedEventArgs e)
        {
            // If any subtask is hidden, all are shown; only when none is hidden are all hidden.
            bool hide = !Subtasks().Any(t => t.HideWBSDraw);
            foreach (Task t in Subtasks())
                t.HideWBSDraw = hide;
            if (UpdateScreen != null)
                UpdateScreen();
        }
    }
}
