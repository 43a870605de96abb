/*
 * Lets the user choose an Excel burndown or earned value report and passes the choice to
 * ScrumExcelReport. The parts and tasks lists are rebuilt from the radio buttons and the summary
 * box, and FillParts always ends with FillTasks so both lists match the mode. Create checks the
 * selection, then builds the report under a wait cursor.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;

namespace ObroBex
{
    public partial class VisualGraphs : Form
    {
        public VisualGraphs()
        {
            InitializeComponent();
            this.Load += new EventHandler(VisualGraphs_Load);
        }

        void VisualGraphs_Load(object sender, EventArgs e)
        {
            FillParts();
        }

        /// <summary>Burndown: project, tasks and assignments sheets (several); earned value: the project or one task.</summary>
        void FillParts()
        {
            parts.Items.Clear();
            parts.Items.Add("Project");
            // Burndown allows several parts and tasks; earned value allows one of each.
            if (rbBurndown.Checked)
            {
                parts.SelectionMode = SelectionMode.MultiSimple;
                tasks.SelectionMode = SelectionMode.MultiExtended;
                parts.Items.Add("Tasks");
                parts.Items.Add("Assignments");
            }
            else
            {
                parts.SelectionMode = SelectionMode.One;
                tasks.SelectionMode = SelectionMode.One;
                parts.Items.Add("Task");
            }
            // Preselecting "Project" means the empty check in run_Click only fires if the user
            // deselects it.
            parts.SelectedIndex = 0;
            // Hiding the box also makes FillTasks ignore its check, because the filter tests
            // Visible and Checked together.
            cbSummary.Visible = rbBurndown.Checked;
            FillTasks();
        }

        void FillTasks()
        {
            // Keeps tasks with EUID above 0 that are not milestones, and lists either only summary
            // tasks (box visible and checked) or only the other tasks, never both.
            tasks.DataSource = Project.ActiveProject.GetAllTasks().Where(tsk => tsk.EUID > 0 && !tsk.IsMilestone && tsk.IsSummary == (cbSummary.Visible && cbSummary.Checked)).ToList();
            tasks.DisplayMember = "Name";
            tasks.ValueMember = "EUID";
            // Data binding selects the first row; clearing leaves nothing selected.
            tasks.ClearSelected();
        }

        /// <summary>
        /// Fires on uncheck too, so it also covers choosing Earned value, which has no handler of
        /// its own.
        /// </summary>
        private void rbBurndown_CheckedChanged(object sender, EventArgs e)
        {
            FillParts();
        }

        private void cbSummary_CheckedChanged(object sender, EventArgs e)
        {
            FillTasks();
        }

        private void run_Click(object sender, EventArgs e)
        {
            if (parts.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select what the graph shows", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // In earned value mode index 1 is "Task", which needs a chosen task.
            if (rbEarnedValue.Checked && parts.SelectedIndex == 1 && tasks.SelectedItem == null)
            {
                MessageBox.Show("Please select a task", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Cursor fcursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            ScrumExcelReport se = new ScrumExcelReport();
            if (rbBurndown.Checked)
                se.CreateNormalBurndownchart(parts, tasks, cbGraph.Checked);
            else if (parts.SelectedIndex == 0)
                se.CreateEarnvalueGraph(Project.ActiveProject, cbGraph.Checked);
            else
                se.CreateEarnvalueGraph(tasks.SelectedItem as Task, cbGraph.Checked);
            se.Dispose();
            Cursor.Current = fcursor;
        }

        private void close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
