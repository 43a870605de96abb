using System;
using System.Windows.Forms;
using ObroBex.ProjectEngine;

namespace ObroBex.Winforms
{
    /// <summary>
    /// Shows, adds and removes the project's filter entries "Field;Op;Value" (a task matching one is hidden).
    /// </summary>
    public partial class TaskFilter : Form
    {
        /// <summary>
        /// Title of the column the filter is added for
        /// </summary>
        public string colName { get; set; }

        public TaskFilter()
        {
            InitializeComponent();
        }

        private void TaskFilter_Load(object sender, EventArgs e)
        {
            lblField.Text = colName;
            cmbOperator.SelectedIndex = 0;
            FillList();
        }

        private void FillList()
        {
            lstFilter.Items.Clear();
            foreach (string item in Project.ActiveProject.Filter)
                lstFilter.Items.Add(item);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtValue.Text.Trim().Length == 0)
                return;
            Project.ActiveProject.Filter.Add(colName + ";" + cmbOperator.Text + ";" + txtValue.Text.Trim());
            txtValue.Clear();
            FillList();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstFilter.SelectedIndex < 0)
                return;
            Project.ActiveProject.Filter.RemoveAt(lstFilter.SelectedIndex);
            FillList();
        }
    }
}
