/*
 * Edits a task's properties in a modal dialog without changing the task that was passed in.
 * Setting SelectedTask fills every control while the loading flag is on, so filling the budget box
 * is not counted as a user change. OK clones the task through an XML round trip, copies the
 * control values onto the clone and keeps the clone in place of the original. The budget is not
 * written to the clone; the caller reads it from Budget, together with Manualychanged and
 * AlertSaveType.
 */
using System;
using System.Windows.Forms;
using ObroBex.ProjectEngine;

namespace ObroBex.Winforms
{
    /// <summary>
    /// Task properties. The task itself is not changed: OK gives SelectedTask as an edited copy, read back by the caller.
    /// </summary>
    public partial class TaskInformation : Form
    {
        private Task task;
        /// <summary>
        /// True only while the SelectedTask setter fills the controls.
        /// </summary>
        private bool loading;

        public Project Project { get; set; }

        public Task SelectedTask
        {
            get { return task; }
            set
            {
                task = value;
                // Must be set before numBudget.Value is assigned, or the ValueChanged handler
                // would mark the budget as changed by the user. A value outside a control's
                // Minimum..Maximum range makes NumericUpDown throw.
                loading = true;
                txtName.Text = task.Name;
                cmbTaskType.SelectedItem = task.TaskType;
                numFixedPrice.Value = task.FixedPrice;
                numPaidCosts.Value = task.PaidCosts;
                numTimePrice.Value = task.TimePrice;
                numBudget.Value = task.Budget;
                txtNote.Text = task.Note;
                chkDelayDisabled.Checked = task.DelayDisabled;
                chkUseLateFinish.Checked = task.UseLateFinish;
                numYellow.Value = task.SmilyYellowThreshold;
                numOrange.Value = task.SmilyOrangeThreshold;
                numRed.Value = task.SmilyRedThreshold;
                // The alert scope goes back to "This task" each time a task is loaded.
                cmbAlertSave.SelectedIndex = 0;
                Manualychanged = false;
                loading = false;
            }
        }

        /// <summary>
        /// True when the user changed the budget
        /// </summary>
        public bool Manualychanged { get; private set; }

        public decimal Budget
        {
            get { return numBudget.Value; }
        }

        /// <summary>
        /// Alerts apply to: 0 = this task, 1 = this task and its sub-tasks, 2 = all tasks
        /// </summary>
        public int AlertSaveType
        {
            get { return cmbAlertSave.SelectedIndex; }
        }

        public TaskInformation()
        {
            InitializeComponent();
            foreach (TaskType type in Enum.GetValues(typeof(TaskType)))
                cmbTaskType.Items.Add(type);
        }

        private void numBudget_ValueChanged(object sender, EventArgs e)
        {
            if (!loading)
                Manualychanged = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The serialize-then-deserialize round trip gives a separate Task, so the original
            // stays unchanged if the caller discards the result.
            Task copy = Helper.XmlDeserializeFromString<Task>(Helper.XmlSerializeToString(task));
            copy.Name = txtName.Text;
            copy.TaskType = (TaskType)cmbTaskType.SelectedItem;
            copy.FixedPrice = numFixedPrice.Value;
            copy.PaidCosts = numPaidCosts.Value;
            copy.TimePrice = numTimePrice.Value;
            copy.Note = txtNote.Text;
            copy.DelayDisabled = chkDelayDisabled.Checked;
            copy.UseLateFinish = chkUseLateFinish.Checked;
            // These controls have no decimal places, so the cast loses nothing.
            copy.SmilyYellowThreshold = (int)numYellow.Value;
            copy.SmilyOrangeThreshold = (int)numOrange.Value;
            copy.SmilyRedThreshold = (int)numRed.Value;
            task = copy;
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
