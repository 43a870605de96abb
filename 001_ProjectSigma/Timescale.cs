/*
 * Dialog for editing the hours per day of one assignment of one task. The caller must set TaskEID
 * and AssignmentID before Load, because the Assignment property looks both up in the active
 * project on every read and First throws if either is missing. Load lists the assignment's
 * time-scale rows by date. OK checks every row against the assignment's start and finish and
 * queues a change for each new or changed day, so an out-of-range date aborts with nothing
 * applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;

namespace ObroBex
{
    public partial class Timescale : Form
    {
        public Timescale()
        {
            InitializeComponent();
            this.Load += new EventHandler(Timescale_Load);
        }

        public int TaskEID { get; set; }
        public int AssignmentID { get; set; }

        Assignments Assignment
        {
            get { return Project.ActiveProject.GetAllTasks().First(tsk => tsk.EUID == TaskEID).AssignemtsList.First(ass => ass.EUID == AssignmentID); }
        }

        void Timescale_Load(object sender, EventArgs e)
        {
            Assignments assignment = Assignment;
            this.Text = "Hours per day: " + Project.ActiveProject.GetAllTasks().First(tsk => tsk.EUID == TaskEID).Name;
            foreach (TimeScaleData item in assignment.TimeScaleData.OrderBy(ts => ts.WorkingDate))
                timescaleGrid.Rows.Add(item.WorkingDate.Date, item.Hours);
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell still being edited, so its new value is the one read below.
            timescaleGrid.EndEdit();
            Assignments assignment = Assignment;
            List<Action> changes = new List<Action>();
            foreach (DataGridViewRow row in timescaleGrid.Rows)
            {
                // The empty new row and rows missing a date or hours are skipped, not read as
                // zero.
                if (row.IsNewRow || row.Cells[0].Value == null || row.Cells[1].Value == null)
                    continue;
                DateTime day = Convert.ToDateTime(row.Cells[0].Value).Date;
                decimal hours = Convert.ToDecimal(row.Cells[1].Value);
                if (day < assignment.Start.Date || day > assignment.Finish.Date)
                {
                    MessageBox.Show("The date " + day.ToShortDateString() + " is not between the assignment's start and finish", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A day whose stored hours are 8 and still 8 queues nothing, while a day with no
                // stored entry always queues a change.
                TimeScaleData old = assignment.TimeScaleData.FirstOrDefault(ts => ts.WorkingDate.Date == day);
                // On the start date the assignment's full Start, with its time of day, is passed
                // instead of midnight.
                if (old == null || old.Hours != hours)
                    changes.Add(() => Project.ActiveProject.ChangeTimeScaleByAssignmentID(day == assignment.Start.Date ? assignment.Start : day, hours, TaskEID, AssignmentID));
            }
            // Changes run only here, after every row has passed the date check.
            changes.ForEach(change => change());
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
