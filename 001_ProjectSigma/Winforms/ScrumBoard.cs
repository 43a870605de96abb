using System;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;

namespace ObroBex.Winforms
{
    /// <summary>
    /// Scrum board of a sprint: its tasks in columns by scrum status; moving a task sets its status.
    /// </summary>
    public partial class ScrumBoard : Form
    {
        private static readonly ScrumStatus[] Columns = { ScrumStatus.ToDo, ScrumStatus.Doing, ScrumStatus.Done, ScrumStatus.Tested };
        private ListBox[] lists;
        private ListBox activeList;

        /// <summary>
        /// EUID of the sprint
        /// </summary>
        public int TaskEUID { get; set; }

        public ScrumBoard()
        {
            InitializeComponent();
            lists = new ListBox[] { lstToDo, lstDoing, lstDone, lstTested };
            activeList = lstToDo;
        }

        private void ScrumBoard_Load(object sender, EventArgs e)
        {
            Task sprint = Project.ActiveProject.GetAllTasks().Single(tsk => tsk.EUID == TaskEUID);
            Text = "Scrum board - " + sprint.Name;
            FillLists();
        }

        private void FillLists()
        {
            Task sprint = Project.ActiveProject.GetAllTasks().Single(tsk => tsk.EUID == TaskEUID);
            for (int i = 0; i < Columns.Length; i++)
            {
                lists[i].Items.Clear();
                foreach (Task tsk in sprint.Children.Where(tsk => !tsk.IsEmpty && tsk.Status == Columns[i]))
                    lists[i].Items.Add(tsk);
            }
        }

        private void list_Enter(object sender, EventArgs e)
        {
            activeList = (ListBox)sender;
        }

        private void MoveSelected(int step)
        {
            int column = Array.IndexOf(lists, activeList) + step;
            Task tsk = activeList.SelectedItem as Task;
            if (tsk == null || column < 0 || column >= Columns.Length)
                return;
            Project.ActiveProject.ChangeScrumStatus(Columns[column], tsk.EUID);
            FillLists();
            activeList = lists[column];
            activeList.SelectedItem = tsk;
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }
    }
}
