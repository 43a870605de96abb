using System;
using System.Globalization;
using System.Windows.Forms;
using ObroBex.ProjectEngine;

namespace ObroBex.Winforms
{
    /// <summary>
    /// Project properties: OK writes them to ProjectObject; Cancel changes nothing.
    /// </summary>
    public partial class ProjectInformation : Form
    {
        private Project project;
        private bool loading;

        public Project ProjectObject
        {
            get { return project; }
            set
            {
                project = value;
                loading = true;
                txtName.Text = project.Name;
                txtNote.Text = project.Note;
                numBudget.Value = project.Budget;
                txtCurrency.Text = project.Currency;
                cmbDefaultUser.DisplayMember = "Name";
                foreach (User user in project.Users)
                {
                    cmbDefaultUser.Items.Add(user);
                    if (user.Userid == project.DefaultUser)
                        cmbDefaultUser.SelectedItem = user;
                }
                dtpStatusDate.Value = project.StatusDate;
                dtpStart.Value = project.Start.Date;
                chkScrumEnabled.Checked = project.Settings.ScrumEnabled;
                cmbScrumETC.SelectedIndex = project.ScrumETCShow;
                numScrumNoteHeight.Value = project.ScrumNoteHeight;
                numWorkingHours.Value = project.BaseCalander.WorkingHours;
                numWorkStart.Value = project.BaseCalander.WorkStart;
                foreach (CalPeriod period in project.BaseCalander.CalPeriod)
                    dgvPeriods.Rows.Add(period.Name, period.From.ToString("yyyy-MM-dd"), period.To.ToString("yyyy-MM-dd"), period.Working);
                foreach (User user in project.Users)
                    dgvUsers.Rows[dgvUsers.Rows.Add(user.Initials, user.Name, user.LastName, user.HourRate)].Tag = user.Userid;
                CustomFiledsTitles titles = project.ProjectCustomFieldsTitle;
                for (int i = 1; i <= 10; i++)
                {
                    if ((bool)titles.GetType().GetField("Text" + i + "Enabled").GetValue(titles))
                        dgvCustom.Rows[dgvCustom.Rows.Add(titles.GetType().GetField("Text" + i).GetValue(titles), project.GetCustomValue("Text" + i))].Tag = "Text" + i;
                }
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
        /// Save a baseline of all tasks when they are updated
        /// </summary>
        public bool UpdateBaseline
        {
            get { return chkUpdateBaseline.Checked; }
        }

        /// <summary>
        /// New start of the project, DateTime.MinValue when it is kept
        /// </summary>
        public DateTime ProjectStartDate
        {
            get { return dtpStart.Value.Date == project.Start.Date ? DateTime.MinValue : dtpStart.Value.Date; }
        }

        public ProjectInformation()
        {
            InitializeComponent();
        }

        private void numBudget_ValueChanged(object sender, EventArgs e)
        {
            if (!loading)
                Manualychanged = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            project.Name = txtName.Text;
            project.Note = txtNote.Text;
            project.Currency = txtCurrency.Text;
            if (cmbDefaultUser.SelectedItem != null)
                project.DefaultUser = ((User)cmbDefaultUser.SelectedItem).Userid;
            project.StatusDate = dtpStatusDate.Value.Date;
            project.Settings.ScrumEnabled = chkScrumEnabled.Checked;
            project.ScrumETCShow = cmbScrumETC.SelectedIndex;
            project.ScrumNoteHeight = (int)numScrumNoteHeight.Value;
            project.BaseCalander.LastworkStart = project.BaseCalander.WorkStart;
            project.BaseCalander.WorkStart = numWorkStart.Value;
            project.BaseCalander.WorkingHours = numWorkingHours.Value;
            project.BaseCalander.CalPeriod.Clear();
            foreach (DataGridViewRow row in dgvPeriods.Rows)
            {
                DateTime from, to;
                if (row.IsNewRow || !DateTime.TryParse(Convert.ToString(row.Cells[1].Value), CultureInfo.InvariantCulture, DateTimeStyles.None, out from))
                    continue;
                if (!DateTime.TryParse(Convert.ToString(row.Cells[2].Value), CultureInfo.InvariantCulture, DateTimeStyles.None, out to))
                    to = from;
                project.BaseCalander.CalPeriod.Add(new CalPeriod() { Name = Convert.ToString(row.Cells[0].Value), From = from, To = to, Working = Convert.ToBoolean(row.Cells[3].Value) });
            }
            foreach (DataGridViewRow row in dgvUsers.Rows)
            {
                decimal rate;
                project.ChangeUserData((int)row.Tag, Convert.ToString(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value), Convert.ToString(row.Cells[2].Value), null,
                    decimal.TryParse(Convert.ToString(row.Cells[3].Value), out rate) ? rate : (decimal?)null);
            }
            foreach (DataGridViewRow row in dgvCustom.Rows)
                project.SetCustomValue((string)row.Tag, Convert.ToString(row.Cells[1].Value));
            DialogResult = DialogResult.OK;
        }
    }
}
