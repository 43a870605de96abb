using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;

namespace ObroBex
{
    public class Test : Form
    {
        private DataGridView dataProject;
        private DataGridView dataGWTasks;
        private Button button1;
        private TreeView TaskTreeView;
        private Button OUTDENT;
        private Button Indent;
        private Button button2;
        private Button button3;
        private Button button4;
        private DataGridView dataGridUsers;
        private Button button5;
        private Button button6;
        private TextBox usrName;
        private DataGridView dataGridAssignments;
        private Button button7;
        private Button button8;
        private Button button9;
        private Button button10;
        private IContainer components = null;
        private Timer tm = new Timer();
        private bool loaded = false;
        private int Cellindex = 0;
        private int Rowindex = 0;
        public Test()
        {
            InitializeComponent();
            tm.Tick += new EventHandler(tm_Tick);
            tm.Interval = 1000;
        }
        /// <summary>
        /// This is a one-shot refresh. It runs a second after an edit and stops itself, so the
        /// grids are rebound outside their own CellValueChanged handlers.
        /// </summary>
        void tm_Tick(object sender, EventArgs e)
        {

            RefereshScreen();
            // Rowindex must still be a valid row after the rebind; a shorter list throws
            // ArgumentOutOfRangeException.
            dataGWTasks.Rows[Rowindex].Selected = true;
            tm.Stop();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataProject = new DataGridView();
            this.dataGWTasks = new DataGridView();
            this.button1 = new Button();
            this.TaskTreeView = new TreeView();
            this.OUTDENT = new Button();
            this.Indent = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.dataGridUsers = new DataGridView();
            this.button5 = new Button();
            this.button6 = new Button();
            this.usrName = new TextBox();
            this.dataGridAssignments = new DataGridView();
            this.button7 = new Button();
            this.button8 = new Button();
            this.button9 = new Button();
            this.button10 = new Button();
            ((ISupportInitialize)(this.dataProject)).BeginInit();
            ((ISupportInitialize)(this.dataGWTasks)).BeginInit();
            ((ISupportInitialize)(this.dataGridUsers)).BeginInit();
            ((ISupportInitialize)(this.dataGridAssignments)).BeginInit();
            this.SuspendLayout();
            // 
            // dataProject
            // 
            this.dataProject.AllowUserToAddRows = false;
            this.dataProject.AllowUserToDeleteRows = false;
            this.dataProject.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataProject.Location = new Point(13, 25);
            this.dataProject.Name = "dataProject";
            this.dataProject.ReadOnly = true;
            this.dataProject.Size = new Size(1037, 55);
            this.dataProject.TabIndex = 0;
            // 
            // dataGWTasks
            // 
            this.dataGWTasks.AllowUserToOrderColumns = true;
            this.dataGWTasks.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGWTasks.Location = new Point(12, 130);
            this.dataGWTasks.MultiSelect = false;
            this.dataGWTasks.Name = "dataGWTasks";
            this.dataGWTasks.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGWTasks.Size = new Size(1038, 303);
            this.dataGWTasks.TabIndex = 1;
            this.dataGWTasks.CellLeave += new DataGridViewCellEventHandler(this.dataGWTasks_CellLeave);
            this.dataGWTasks.UserDeletedRow += new DataGridViewRowEventHandler(this.dataGWTasks_UserDeletedRow);
            this.dataGWTasks.CellValueChanged += new DataGridViewCellEventHandler(this.dataGWTasks_CellValueChanged);
            this.dataGWTasks.SelectionChanged += new EventHandler(this.dataGWTasks_SelectionChanged);
            this.dataGWTasks.CellContentClick += new DataGridViewCellEventHandler(this.dataGWTasks_CellContentClick);
            // 
            // button1
            // 
            this.button1.Location = new Point(13, 87);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Insert";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // TaskTreeView
            // 
            this.TaskTreeView.Location = new Point(13, 439);
            this.TaskTreeView.Name = "TaskTreeView";
            this.TaskTreeView.Size = new Size(289, 202);
            this.TaskTreeView.TabIndex = 4;
            this.TaskTreeView.AfterSelect += new TreeViewEventHandler(this.TaskTreeView_AfterSelect);
            // 
            // OUTDENT
            // 
            this.OUTDENT.Location = new Point(261, 87);
            this.OUTDENT.Name = "OUTDENT";
            this.OUTDENT.Size = new Size(75, 23);
            this.OUTDENT.TabIndex = 5;
            this.OUTDENT.Text = ">>";
            this.OUTDENT.UseVisualStyleBackColor = true;
            this.OUTDENT.Click += new EventHandler(this.OUTDENT_Click);
            // 
            // Indent
            // 
            this.Indent.Location = new Point(180, 87);
            this.Indent.Name = "Indent";
            this.Indent.Size = new Size(75, 23);
            this.Indent.TabIndex = 6;
            this.Indent.Text = "<<";
            this.Indent.UseVisualStyleBackColor = true;
            this.Indent.Click += new EventHandler(this.Indent_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(439, 86);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Save";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(515, 86);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 8;
            this.button3.Text = "Load";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new Point(94, 87);
            this.button4.Name = "button4";
            this.button4.Size = new Size(75, 23);
            this.button4.TabIndex = 9;
            this.button4.Text = "Delete";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // dataGridUsers
            // 
            this.dataGridUsers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridUsers.Location = new Point(308, 551);
            this.dataGridUsers.MultiSelect = false;
            this.dataGridUsers.Name = "dataGridUsers";
            this.dataGridUsers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridUsers.Size = new Size(671, 90);
            this.dataGridUsers.TabIndex = 10;
            // 
            // button5
            // 
            this.button5.Location = new Point(1067, 618);
            this.button5.Name = "button5";
            this.button5.Size = new Size(75, 23);
            this.button5.TabIndex = 11;
            this.button5.Text = "Save";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new Point(985, 618);
            this.button6.Name = "button6";
            this.button6.Size = new Size(75, 23);
            this.button6.TabIndex = 12;
            this.button6.Text = "Insert";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // usrName
            // 
            this.usrName.Location = new Point(985, 592);
            this.usrName.Name = "usrName";
            this.usrName.Size = new Size(157, 20);
            this.usrName.TabIndex = 13;
            // 
            // dataGridAssignments
            // 
            this.dataGridAssignments.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridAssignments.Location = new Point(308, 439);
            this.dataGridAssignments.MultiSelect = false;
            this.dataGridAssignments.Name = "dataGridAssignments";
            this.dataGridAssignments.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridAssignments.Size = new Size(671, 106);
            this.dataGridAssignments.TabIndex = 14;
            this.dataGridAssignments.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridAssignments_CellValueChanged);
            // 
            // button7
            // 
            this.button7.Location = new Point(985, 522);
            this.button7.Name = "button7";
            this.button7.Size = new Size(75, 23);
            this.button7.TabIndex = 16;
            this.button7.Text = "Delete";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.Location = new Point(710, 86);
            this.button8.Name = "button8";
            this.button8.Size = new Size(180, 23);
            this.button8.TabIndex = 15;
            this.button8.Text = "Add Assignment";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new EventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.Location = new Point(985, 493);
            this.button9.Name = "button9";
            this.button9.Size = new Size(75, 23);
            this.button9.TabIndex = 17;
            this.button9.Text = "TimeScale";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new EventHandler(this.button9_Click);
            // 
            // Test
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1156, 671);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.dataGridAssignments);
            this.Controls.Add(this.usrName);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.dataGridUsers);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.Indent);
            this.Controls.Add(this.OUTDENT);
            this.Controls.Add(this.TaskTreeView);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGWTasks);
            this.Controls.Add(this.dataProject);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new EventHandler(this.Form1_Load);
            ((ISupportInitialize)(this.dataProject)).EndInit();
            ((ISupportInitialize)(this.dataGWTasks)).EndInit();
            ((ISupportInitialize)(this.dataGridUsers)).EndInit();
            ((ISupportInitialize)(this.dataGridAssignments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            Project pr = Project.ActiveProject;
            List<Project> l = new List<Project>();
            l.Add(pr);
            dataProject.DataSource = l.ToList();
            // This is subscribed before the first RefereshScreen so the column widths apply to the
            // first binding.
            dataGWTasks.DataBindingComplete += dataGWTasks_DataBindingComplete;

            dataGridUsers.DataSource = pr.Users.ToList();

            pr.AddLinesMargin();
            RefereshScreen();
            // This is set last so CellValueChanged raised by the initial binding is ignored.
            loaded = true;
        }

        void dataGWTasks_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Column indexes follow the property order of the bound Task and Assignments types.
            // The tasks grid needs at least 11 columns and the assignments grid 8; columns 0–7 get
            // 30, then column 7 is narrowed to 10.
            for (int i = 0; i < 8; i++)
            {
                dataGWTasks.Columns[i].Width = 30;
                // dataGridAssignments is already bound at this point, because RefereshScreen
                // assigns it before dataGWTasks.
                dataGridAssignments.Columns[i].Width = 30;
            }
            dataGWTasks.Columns[7].Width = 10;
            dataGWTasks.Columns[9].Width = 40;
            dataGWTasks.Columns[10].Width = 40;
            dataGWTasks.Columns["Duration"].Width = 40;
            dataGWTasks.Columns["RemainingWork"].Width = 40;
            dataGWTasks.Columns["Work"].Width = 40;
            dataGWTasks.Columns["ActualWork"].Width = 40;
            dataGWTasks.Columns["WBS"].Width = 40;
            dataGWTasks.Columns["Name"].Width = 60;
            dataGWTasks.Columns["WorkPercent"].Width = 40;
            dataGWTasks.Columns["ID"].Width = 20;
            dataGridAssignments.Columns["ID"].Width = 20;
            dataGridAssignments.Columns["EUID"].Width = 20;
            dataGridAssignments.Columns["TaskEUID"].Width = 20;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int selected = -1;
            if (dataGWTasks.SelectedRows.Count != 0)
            {
                DataGridViewRow r = dataGWTasks.SelectedRows[0];
                // The new empty line is placed relative to the selected task's ID, and nothing
                // happens without a selection.
                object taskId = r.Cells["ID"].Value;
                selected = Convert.ToInt32(taskId);
                var pr = Project.ActiveProject;
                pr.AddEmptyLine(selected);
                RefereshScreen();
            }

        }
        private void RefereshScreen()
        {
            Project pr = Project.ActiveProject;
            Task task = pr.GetAllTasks().Where(tsk => tsk.EUID == 0).FirstOrDefault();
            // The selection is read before dataGWTasks is rebound, since rebinding resets it. With
            // nothing selected, the task with EUID 0 is used.
            if (dataGWTasks.SelectedRows.Count != 0)
            {
                DataGridViewRow r = dataGWTasks.SelectedRows[0];
                object euid = r.Cells["EUID"].Value;
                task = pr.GetAllTasks().Where(tsk => tsk.EUID == Convert.ToInt32(euid)).FirstOrDefault();
            }
            // A one-item list lets the single project show as one grid row.
            List<Project> l = new List<Project>();
            l.Add(pr);
            dataProject.DataSource = l;
            dataGridUsers.DataSource = pr.Users.ToList();
            if (task != null)
                dataGridAssignments.DataSource = task.AssignemtsList.ToList();
            else
                dataGridAssignments.DataSource = new List<Assignments>();
            dataGWTasks.DataSource = pr.GetAllTasks().OrderBy(tsk => tsk.ID).ToList();
            UpdateTreeView();

        }
        private void UpdateTreeView()
        {
            Project pr = Project.ActiveProject;
            TaskTreeView.Nodes.Clear();
            addTreeView(pr.Children.OrderBy(tsk => tsk.ID).ToList(), TaskTreeView.Nodes);
            TaskTreeView.ExpandAll();
        }

        private void TaskTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = TaskTreeView.SelectedNode;
            string key = node.Name;

            for (int i = 0; i < dataGWTasks.Rows.Count; i++)
            {
                object cellvalue = dataGWTasks.Rows[i].Cells["ID"].Value;
                dataGWTasks.Rows[i].Selected = false;
                // Rows before the match are deselected, and the loop stops at the first equal ID.
                if (cellvalue.ToString().Equals(key))
                {
                    dataGWTasks.Rows[i].Selected = true;
                    break;
                }
            }
        }
        private void addTreeView(List<Task> tasks, TreeNodeCollection Tnc)
        {
            foreach (Task tsk in tasks)
            {

                // The node Name is the task ID as text, and TaskTreeView_AfterSelect matches grid
                // rows by that string.
                TreeNode MainNode = Tnc.Add(tsk.ID.ToString(), tsk.WBS + " " + tsk.Name);
                if (tsk.HasChildren)
                    addTreeView(tsk.Children.OrderBy(child => child.ID).ToList(), MainNode.Nodes);

            }
        }

        private void Indent_Click(object sender, EventArgs e)
        {
            if (dataGWTasks.SelectedRows.Count == 0)
                return;

            DataGridViewRow r = dataGWTasks.SelectedRows[0];

            object euid = r.Cells["EUID"].Value;
            Project pr = Project.ActiveProject;
            pr.Indent(Convert.ToInt32(euid));
            // Update only repaints, so the grid keeps its old values until the next RefereshScreen
            // while the tree is rebuilt now.
            dataGWTasks.Update();
            UpdateTreeView();



        }

        private void OUTDENT_Click(object sender, EventArgs e)
        {
            if (dataGWTasks.SelectedRows.Count == 0)
                return;

            DataGridViewRow r = dataGWTasks.SelectedRows[0];

            object euid = r.Cells["EUID"].Value;
            Project pr = Project.ActiveProject;
            pr.Outdent(Convert.ToInt32(euid));
            dataGWTasks.Update();
            UpdateTreeView();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Project pr = Project.ActiveProject;
            // Save and Load share one folder, so Load reads what Save wrote.
            pr.SaveProject(@"C:\projects\PSimp\");

        }

        private void button3_Click(object sender, EventArgs e)
        {
            Project pr = Project.ActiveProject;
            pr.LoadProject(@"C:\projects\PSimp\");
            RefereshScreen();

        }

        private void dataGWTasks_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {

        }

        private void dataGWTasks_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (loaded)
            {
                Cellindex = dataGWTasks.CurrentCell.ColumnIndex;
                string colname = dataGWTasks.Columns[Cellindex].Name;
                Rowindex = dataGWTasks.CurrentCell.RowIndex;
                // Edits in column 0 are ignored.
                if (Cellindex > 0)
                {
                    // EditedFormattedValue is the text as entered, and the Convert calls below
                    // throw FormatException on text that does not parse.
                    object cellparse = dataGWTasks.CurrentCell.EditedFormattedValue;
                    object cellshow = dataGWTasks.CurrentCell.FormattedValue;
                    Project prj = Project.ActiveProject;
                    DataGridViewRow r = dataGWTasks.Rows[Rowindex];
                    object celltaskid = r.Cells["ID"].Value;
                    int taskid = prj.UndoTaskEmpty(Convert.ToInt32(celltaskid));
                    switch (colname)
                    {
                        case "Name":
                            prj.ChangeTaskName(cellparse.ToString(), taskid);
                            break;
                        case "Unit":
                            prj.ChangeUnit(Convert.ToInt32(cellparse), taskid);
                            break;
                        case "TaskType":
                            // Any text other than the FixedDuration or FixedWork names falls back
                            // to FixedUnit.
                            TaskType tt = TaskType.FixedUnit;
                            if (cellparse.ToString().Equals(TaskType.FixedDuration.ToString()))
                                tt = TaskType.FixedDuration;
                            else if (cellparse.ToString().Equals(TaskType.FixedWork.ToString()))
                                tt = TaskType.FixedWork;
                            else
                                tt = TaskType.FixedUnit;
                            prj.ChangeTaskType(tt, taskid);
                            break;
                        case "Work":
                            prj.ChangeWork(Convert.ToDecimal(cellparse), taskid);
                            break;
                        case "WorkPercent":
                            prj.ChangeWorkPercent(Convert.ToDecimal(cellparse), taskid);
                            break;
                        case "Duration":
                            // The cell value is divided by WorkingHours before it is passed, e.g.
                            // 16 with WorkingHours 8 passes 2. A WorkingHours of 0 throws
                            // DivideByZeroException.
                            prj.ChangeDuration(Convert.ToDecimal(cellparse) / prj.WorkingHours, taskid);
                            break;
                        case "Start":
                            prj.ChangeStartDate(Convert.ToDateTime(cellparse), taskid);
                            break;
                        case "Finish":
                            prj.ChangeFinishDate(Convert.ToDateTime(cellparse), taskid);
                            break;
                        case "RemainingWork":
                            prj.ChangeRemaingWork(Convert.ToDecimal(cellparse), taskid);
                            break;
                        case "ActualWork":
                            prj.ChangeActualWork(Convert.ToDecimal(cellparse), taskid);
                            break;
                    }
                    // The refresh is left to tm_Tick, which also reselects row Rowindex.
                    tm.Start();
                }
            }
        }

        private void dataGWTasks_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (dataGWTasks.SelectedRows.Count == 0)
                return;

            DataGridViewRow r = dataGWTasks.SelectedRows[0];

            object taskId = r.Cells["ID"].Value;
            Project pr = Project.ActiveProject;
            // Tasks are deleted by ID, while indent, outdent and assignments use EUID.
            pr.DeleteTask(Convert.ToInt32(taskId));
            RefereshScreen();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            Project pr = Project.ActiveProject;
            dataGridUsers.DataSource = pr.Users.ToList();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            Project pr = Project.ActiveProject;
            // The user code is the first three characters of the name, e.g. "Admin" gives "Adm". A
            // shorter name is used whole, and an empty name gives "".
            pr.AddUser(usrName.Text.Substring(0, Math.Min(3, usrName.Text.Length)), usrName.Text,"",0,0);
            dataGridUsers.DataSource = pr.Users.ToList();

        }

        private void button8_Click(object sender, EventArgs e)
        {
            if (dataGWTasks.SelectedRows.Count == 0)
                return;
            if (dataGridUsers.SelectedRows.Count == 0)
                return;

            DataGridViewRow r = dataGWTasks.SelectedRows[0];
            DataGridViewRow userRow = dataGridUsers.SelectedRows[0];

            object euid = r.Cells["EUID"].Value;
            object userId = userRow.Cells["Userid"].Value;
            Project pr = Project.ActiveProject;
            // The Int16 conversion throws OverflowException for IDs above 32767.
            pr.AddAssignment(Convert.ToInt16(userId), Convert.ToInt16(euid));

            RefereshScreen();
        }

        private void dataGWTasks_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            Project pr = Project.ActiveProject;
            Task task = pr.GetAllTasks().Where(tsk => tsk.EUID == 0).FirstOrDefault();
            if (dataGWTasks.SelectedRows.Count != 0)
            {
                DataGridViewRow r = dataGWTasks.SelectedRows[0];
                object euid = r.Cells["EUID"].Value;
                task = pr.GetAllTasks().Where(tsk => tsk.EUID == Convert.ToInt32(euid)).FirstOrDefault();
            }
            if (task != null)
                dataGridAssignments.DataSource = task.AssignemtsList.ToList();
            else
                dataGridAssignments.DataSource = null;
        }

        private void dataGWTasks_SelectionChanged(object sender, EventArgs e)
        {
            Project pr = Project.ActiveProject;
            Task task = pr.GetAllTasks().Where(tsk => tsk.EUID == 0).FirstOrDefault();
            if (dataGWTasks.SelectedRows.Count != 0)
            {
                DataGridViewRow r = dataGWTasks.SelectedRows[0];
                object euid = r.Cells["EUID"].Value;
                task = pr.GetAllTasks().Where(tsk => tsk.EUID == Convert.ToInt32(euid)).FirstOrDefault();
            }
            if (task != null)
                dataGridAssignments.DataSource = task.AssignemtsList.ToList();
            else
                dataGridAssignments.DataSource = new List<Assignments>();
        }

        private void dataGridAssignments_Leave(object sender, EventArgs e)
        {
            
        }

        private void dataGridAssignments_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            
        }

        private void dataGridAssignments_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (loaded)
            {
                Cellindex = dataGridAssignments.CurrentCell.ColumnIndex;
                string colname = dataGridAssignments.Columns[Cellindex].Name;
                int row = dataGridAssignments.CurrentCell.RowIndex;
                // Rowindex is taken from the selected task row, not the assignment row, so tm_Tick
                // reselects the task after the refresh.
                if (dataGWTasks.SelectedRows.Count != 0)
                    Rowindex = dataGWTasks.SelectedRows[0].Index;
                if (Cellindex > 0)
                {
                    object cellparse = dataGridAssignments.CurrentCell.EditedFormattedValue;
                    object cellshow = dataGridAssignments.CurrentCell.FormattedValue;

                    Project prj = Project.ActiveProject;
                    DataGridViewRow r = dataGridAssignments.Rows[row];
                    object cellAssignmentEuid = r.Cells["EUID"].Value;
                    object cellTaskEuid = r.Cells["TaskEUID"].Value;
                    int taskeuid = Convert.ToInt32(cellTaskEuid);
                    int assignmenteuid = Convert.ToInt32(cellAssignmentEuid);

                    switch (colname)
                    {
                        case "Unit":
                            prj.ChangeUnit(Convert.ToInt32(cellparse), taskeuid, assignmenteuid);
                            break;
                        case "Work":
                            prj.ChangeWork(Convert.ToDecimal(cellparse), taskeuid, assignmenteuid);
                            break;
                        case "Duration":
                            prj.ChangeDuration(Convert.ToDecimal(cellparse) / prj.WorkingHours, taskeuid, assignmenteuid);
                            break;
                        case "WorkPercent":
                            prj.ChangeWorkPercent(Convert.ToDecimal(cellparse), taskeuid, assignmenteuid);
                            break;
                        case "Start":
                            prj.ChangeStartDate(Convert.ToDateTime(cellparse), taskeuid, assignmenteuid);
                            break;
                        case "Finish":
                            prj.ChangeFinishDate(Convert.ToDateTime(cellparse), taskeuid, assignmenteuid);
                            break;
                        case "RemainingWork":
                            prj.ChangeRemaingWork(Convert.ToDecimal(cellparse), taskeuid, assignmenteuid);
                            break;
                        case "ActualWork":
                            prj.ChangeActualWork(Convert.ToDecimal(cellparse), taskeuid, assignmenteuid);
                            break;
                    }
                    tm.Start();
                }
            }
        }

        private void dataGridAssignments_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridAssignments_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (loaded)
            {
                Cellindex = dataGridAssignments.CurrentCell.ColumnIndex;
                string colname = dataGridAssignments.Columns[Cellindex].Name;
                Rowindex = dataGridAssignments.CurrentCell.RowIndex;
                if (Cellindex > 0)
                {
                    object cellparse = dataGridAssignments.CurrentCell.EditedFormattedValue;
                    object cellshow = dataGridAssignments.CurrentCell.FormattedValue;
                }
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            if (dataGridAssignments.SelectedRows.Count != 0)
            {
                DataGridViewRow r = dataGridAssignments.SelectedRows[0];
                object euid = r.Cells["EUID"].Value;
                object euidTask = r.Cells["TASKEUID"].Value;
                Project.ActiveProject.DeleteAssignment(Convert.ToInt32(euidTask), Convert.ToInt32(euid));
                RefereshScreen();
            }
        }

        private void button9_Click(object sender, EventArgs e)
        {
            if (dataGridAssignments.SelectedRows.Count != 0)
            {
                DataGridViewRow r = dataGridAssignments.SelectedRows[0];
                object euid = r.Cells["EUID"].Value;
                object euidTask = r.Cells["TASKEUID"].Value;
                Timescale ts = new Timescale();
                // The same Int16 limit applies to both IDs passed to the Timescale dialog.
                ts.TaskEID = Convert.ToInt16(euidTask);
                ts.AssignmentID = Convert.ToInt16(euid);
                ts.ShowDialog();
            }
        }

    }
}
