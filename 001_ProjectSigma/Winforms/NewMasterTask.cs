using System;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;

namespace ObroBex.Winforms
{
    /// <summary>
    /// Name of a new master plan task, or (OnlyName) the new name of the task ParentId, which it renames itself.
    /// </summary>
    public partial class NewMasterTask : Form
    {
        public int ParentId { get; set; }
        public bool OnlyName { get; set; }

        public string NewName
        {
            get { return txtName.Text.Trim(); }
        }

        public NewMasterTask()
        {
            InitializeComponent();
        }

        private void NewMasterTask_Load(object sender, EventArgs e)
        {
            if (OnlyName)
            {
                Text = "Change name";
                // Single throws unless exactly one task has EUID equal to ParentId, so set
                // ParentId before showing the form.
                txtName.Text = Project.ActiveProject.GetAllTasks().Single(tsk => tsk.EUID == ParentId).Name;
                txtName.SelectAll();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name keeps the dialog open.
            if (NewName.Length == 0)
                return;
            // Only a rename is applied here; otherwise the name is just exposed through NewName.
            if (OnlyName)
                Project.ActiveProject.ChangeTaskName(NewName, ParentId);
            DialogResult = DialogResult.OK;
        }
    }
}
