/*
 * Lets the user pick a report kind in ExportObject, move field names from FirstFields into the
 * ordered SecondFeilds list, and narrow the report to chosen tasks or users in Elements. Export
 * then hands these list boxes to an exporter class chosen by the report index.
 * ExportObject_SelectedIndexChanged rebuilds all three lists for each report kind. cbSummary,
 * cmbLevel and chcSelectAll refill Elements through UpdateFields. Report setups can be saved,
 * reloaded and deleted in CustomReports.xml under the common application data folder, keyed by the
 * active project's name. Every list and query reads Project.ActiveProject, so a project must be
 * active before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;
using System.Xml.Linq;
using System.IO;


namespace ObroBex
{
    public partial class ExportToExcel : Form
    {
        public ExportToExcel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills Elements with tasks of the active project. With cbSummary checked, only summary
        /// tasks are kept, and cmbLevel narrows them further. Index 0 ("All") keeps every summary.
        /// Otherwise a task's Outline, as text, must equal the selected level, so level item 2
        /// keeps only summaries whose Outline is 2. Unchecked, it keeps ordinary tasks and leaves
        /// out both summaries and milestones.
        /// </summary>
        void addTasks()
        {
            if(cbSummary.Checked)
            Elements.DataSource = Project.ActiveProject.GetAllTasks().Where(tsk => tsk.IsSummary && (cmbLevel.SelectedIndex==0 || cmbLevel.SelectedItem.ToString().Equals(tsk.Outline.ToString())) ).ToList();
            else
            Elements.DataSource = Project.ActiveProject.GetAllTasks().Where(tsk => !tsk.IsSummary && !tsk.IsMilestone).ToList();
            // Binding through DataSource makes the items Task objects rather than strings, which
            // CreateNodes and cmbSaved_SelectedIndexChanged rely on when they read EUID.
            Elements.DisplayMember = "Name";
            Elements.ValueMember = "EUID";
        
        }

        /// <summary>
        /// Joins the active project's assignments against another collection and binds the distinct
        /// matches to Elements. With cbSummary checked (labelled "By Resource"), the join on UserID
        /// against Users lists each assigned user by Initials. Otherwise the join on TaskEUID
        /// against all tasks lists each task that has an assignment, by Name.
        /// </summary>
        void addAssignments()
        {
            // The data source is dropped before Items.Clear because WinForms rejects changes to
            // Items while a list box is bound.
            Elements.DataSource = null;
            Elements.Items.Clear();

            if (cbSummary.Checked)
            {
                var assignedUsers = Project.ActiveProject.GetAllAssignments().Join(Project.ActiveProject.Users, assi => assi.UserID, user => user.Userid, (assi, user) => new { user });
                // The join yields one row per assignment, so a user with three assignments appears
                // three times until Distinct collapses the repeats.
                Elements.DataSource = assignedUsers.Select(user => user.user).Distinct().ToList();
                Elements.DisplayMember = "Initials";
                Elements.ValueMember = "Userid";
            }
            else
            {
                var alltask = (Project.ActiveProject.GetAllAssignments().Join(Project.ActiveProject.GetAllTasks(), assi => assi.TaskEUID, tsk => tsk.EUID, (assi, tsk) => new { tsk }));
                // A task with several assignments is likewise reduced to one entry by Distinct.
                Elements.DataSource = alltask.Select(tsk => tsk.tsk).Distinct().ToList();
                Elements.DisplayMember = "Name";
                Elements.ValueMember = "EUID"; 
            }


        }

        /// <summary>
        /// Resets the form to a neutral state, then fills FirstFields with the field names for the
        /// chosen report kind. It also enables Elements, chcSelectAll, cbGraph and cbSummary as
        /// that kind needs. SecondFeilds is cleared, so earlier picks are lost on every change of
        /// kind. After the switch, date, work, cost and baseline entries are appended for indexes 0
        /// to 2, 7 and 8. Custom entries are appended for 0, 1, 7 and 8.
        /// </summary>
        private void ExportObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both bound lists are unbound before their Items are cleared, since a bound list box
            // refuses changes to Items.
            Elements.DataSource = null;
            FirstFields.DataSource = null;

            FirstFields.Items.Clear();
            SecondFeilds.Items.Clear();
            Elements.Items.Clear();
            cbSummary.Visible = false;
            Elements.Enabled = false;
            chcSelectAll.Enabled = false;
            cbGraph.Enabled = false;

            // Both lists are reset to multi-select here because case 6 makes FirstFields
            // single-select and FillElements makes Elements single-select. Without this reset
            // those modes would carry into the next report kind.
            FirstFields.SelectionMode = SelectionMode.MultiSimple;
            Elements.SelectionMode = SelectionMode.MultiSimple;
            switch (ExportObject.SelectedIndex)
            {
                // Project Data has one element, the project name as a plain string.
                case 0:
                    FirstFields.Items.Add("Name");
                    cbGraph.Enabled = true; 
                    Elements.Items.Add(Project.ActiveProject.Name);

                    break;
                // Task Data lists tasks through addTasks, so the summary checkbox switches between
                // ordinary and summary tasks.
                case 1:
                    Elements.Enabled = true;
                    chcSelectAll.Enabled = true;
                    cbGraph.Enabled = true;

                    FirstFields.Items.Add("Name");
                    FirstFields.Items.Add("Resource");
                    FirstFields.Items.Add("Note");
                    cbSummary.Visible = true;
                    cbSummary.Text = "Summary Tasks";
                    addTasks();

                    break;
                // For Assignment Data, cbSummary switches Elements between tasks and users, hence
                // the "By Resource" label.
                case 2:
                    cbGraph.Enabled = true;

                    Elements.Enabled = true;
                    chcSelectAll.Enabled = true;

                    FirstFields.Items.Add("Resource");
                    FirstFields.Items.Add("Task Name");
                    cbSummary.Text = "By Resource";
                    cbSummary.Visible = true;
                    addAssignments();


                    break;
                // Resource data offers fixed column names only; Elements stays disabled and empty.
                case 3:
                    FirstFields.Items.Add("Name");
                    FirstFields.Items.Add("LastName");
                    FirstFields.Items.Add("Type");
                    FirstFields.Items.Add("Initials");
                    FirstFields.Items.Add("HourRate");
                    FirstFields.Items.Add("Currency");
                    FirstFields.Items.Add("CurrencyRate");
                    break;


                // TimeSheet binds FirstFields to the users. SendDataToRight therefore turns each
                // picked User into text rather than a field name.
                case 4:
                    FirstFields.DataSource = Project.ActiveProject.Users;
                    FirstFields.DisplayMember = "Initials";
                    FirstFields.ValueMember = "Userid";

                    break;
                // Burndown offers three scopes and lists tasks, with summaries selectable through
                // cbSummary.
                case 5:
                    cbGraph.Enabled = true;
                    FirstFields.Items.Add("Project");
                    FirstFields.Items.Add("Tasks");
                    FirstFields.Items.Add("Assignments");

                    cbSummary.Visible = true;
                    cbSummary.Text = "Summary Tasks";

                    Elements.Enabled = true;
                    chcSelectAll.Enabled = true;
                    
                    addTasks();
                    break;
                // For EVM, FirstFields allows one pick. Elements stays empty until an entry in
                // SecondFeilds is selected, which runs FillElements.
                case 6:
                    FirstFields.SelectionMode = SelectionMode.One;
                    cbGraph.Enabled = true;
                    FirstFields.Items.Add("Project");
                    FirstFields.Items.Add("Tasks");

                    Elements.Enabled = true;
                    chcSelectAll.Enabled = true;
                    break;
                // MasterPlan forces summary tasks: cbSummary is checked and locked. Checking it
                // fires cbSummary_CheckedChanged, but UpdateFields does nothing for index 7, so
                // addTasks is called here to fill Elements.
                case 7:
                    SecondFeilds.SelectionMode = SelectionMode.MultiSimple;
                    FirstFields.Items.Add("Name");
                    FirstFields.Items.Add("Resource");

                    Elements.Enabled = true;
                    chcSelectAll.Enabled = true;

                    cbSummary.Checked = true;
                    cbSummary.Enabled = false;
                    addTasks();
                    break;
                // Summary Matrix works like MasterPlan. The Status field is offered only when the
                // active project's Scrum setting is on.
                case 8:
                    SecondFeilds.SelectionMode = SelectionMode.MultiSimple;
                    FirstFields.Items.Add("Resource");
                    if (Project.ActiveProject.Settings.ScrumEnabled)
                        FirstFields.Items.Add("Status");

                    Elements.Enabled = true;
                    chcSelectAll.Enabled = true;

                    cbSummary.Checked = true;
                    cbSummary.Enabled = false;
                    addTasks();
                    break;
                // Allocation lists users like TimeSheet and turns the graph option off.
                case 9:
                    FirstFields.DataSource = Project.ActiveProject.Users;
                    FirstFields.DisplayMember = "Initials";
                    FirstFields.ValueMember = "Userid";
                    cbGraph.Enabled = false;
                    break;

                // Monthly Task offers a fixed set of work and cost fields and lists tasks. The
                // graph option is off.
                case 10:
                    Elements.Enabled = true;
                    chcSelectAll.Enabled = true;

                    FirstFields.Items.Add("Work");
                    FirstFields.Items.Add("Actual Work");
                    FirstFields.Items.Add("Remaining Work");
                    FirstFields.Items.Add("Budget");
                    FirstFields.Items.Add("Remaining Budget");
                    FirstFields.Items.Add("EstimatedCost");
                    FirstFields.Items.Add("Actual Cost");

                    cbSummary.Visible = true;
                    cbSummary.Text = "Summary Tasks";
                    addTasks();
                    cbGraph.Enabled = false;
                    break;

            }
            // Shared tail for Project, Task, Assignment, MasterPlan and Matrix. Start and Finish
            // come first, then extra scheduling fields for tasks or Unit for assignments, then
            // work, duration and cost fields in a fixed order.
            if (ExportObject.SelectedIndex < 3 || ExportObject.SelectedIndex==7 || ExportObject.SelectedIndex==8)
            {
                FirstFields.Items.Add("Start");
                FirstFields.Items.Add("Finish");


                if (ExportObject.SelectedIndex == 1)
                {
                    FirstFields.Items.Add("Early Start");
                    FirstFields.Items.Add("Early Finish");
                    FirstFields.Items.Add("Late Start");
                    FirstFields.Items.Add("Late Finish");
                    FirstFields.Items.Add("Delay %");
                    FirstFields.Items.Add("Estimated Finish");
                    FirstFields.Items.Add("Smily");
                }

                if (ExportObject.SelectedIndex == 2)
                {
                    FirstFields.Items.Add("Unit");
                }

                FirstFields.Items.Add("Work");
                FirstFields.Items.Add("Actual Work");
                FirstFields.Items.Add("Remaining Work");

                FirstFields.Items.Add("Work Percent");
                FirstFields.Items.Add("Duration");
                FirstFields.Items.Add("Budget");
                FirstFields.Items.Add("Remaining Budget");
               
                FirstFields.Items.Add("EstimatedCost");
                FirstFields.Items.Add("Actual Cost");
                FirstFields.Items.Add("EarnedValue");

                // Each of the active project's ten baselines is passed with FirstFields to
                // GlobalData.AddBaseline, in order from 1 to 10.
                GlobalData.AddBaseline(Project.ActiveProject.BaseLine1,FirstFields);

                GlobalData.AddBaseline(Project.ActiveProject.BaseLine2, FirstFields);

                GlobalData.AddBaseline(Project.ActiveProject.BaseLine3, FirstFields);

                GlobalData.AddBaseline(Project.ActiveProject.BaseLine4, FirstFields);

                GlobalData.AddBaseline(Project.ActiveProject.BaseLine5, FirstFields);

                GlobalData.AddBaseline(Project.ActiveProject.BaseLine6, FirstFields);

                GlobalData.AddBaseline(Project.ActiveProject.BaseLine7, FirstFields);

                GlobalData.AddBaseline(Project.ActiveProject.BaseLine8, FirstFields);

                GlobalData.AddBaseline(Project.ActiveProject.BaseLine9, FirstFields);

                GlobalData.AddBaseline(Project.ActiveProject.BaseLine10, FirstFields);
 
            }

            // Custom entries come from GlobalData.AddCustomline for Project, Task, MasterPlan and
            // Matrix, but not for Assignment.
            if (ExportObject.SelectedIndex < 2 || ExportObject.SelectedIndex == 7 || ExportObject.SelectedIndex == 8)
            {
               
                GlobalData.AddCustomline( FirstFields);


            }
            

            // cmbLevel is usable only while the summary checkbox is shown, so kinds without that
            // option cannot filter by level.
            cmbLevel.Enabled = cbSummary.Visible;
        }

        /// <summary>
        /// Selects the entries of SecondFeilds so every listed field reaches the exporter, then
        /// checks input and dispatches on the report index. Indexes 0 to 4 go to
        /// ExportExcel.ExportToExcel, 5 to a burndown, 6 to an earned value graph, 7 to the master
        /// plan, 8 to the matrix plan, 9 to allocation and 10 to the monthly plan. Each exporter
        /// object is disposed right after its call.
        /// </summary>
        private void export_Click(object sender, EventArgs e)
        {
            // In a multi-select list, setting SelectedIndex adds that entry to the selection
            // rather than replacing it. Walking every index therefore ends with all entries
            // selected; already selected indices are skipped.
            for (int i = 0; i < SecondFeilds.Items.Count && ExportObject.SelectedIndex != 6; i++)//not for EVM: selecting its fields refills Elements
            {
                if (!SecondFeilds.SelectedIndices.Contains(i))
                    SecondFeilds.SelectedIndex = i;
            }
            // The cursor in use is kept so it can be put back once the export finishes.
            Cursor fcursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // Indexes 0 to 4 share one exporter, which receives the index to know which object
            // kind to write.
            if (ExportObject.SelectedIndex < 5)
            {
                if (SecondFeilds.Items.Count == 0)
                {
                    MessageBox.Show("Please select some feilds", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ExportExcel exe = new ExportExcel();
                exe.ExportToExcel(Project.ActiveProject,ExportObject.SelectedIndex,SecondFeilds,Elements,cbGraph.Checked);
                exe.Dispose();
       
            }
            else if (ExportObject.SelectedIndex == 5)
            {
                if (SecondFeilds.Items.Count == 0)
                {
                    MessageBox.Show("Please select some feilds", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ScrumExcelReport se = new ScrumExcelReport();
                se.CreateNormalBurndownchart(SecondFeilds, Elements,cbGraph.Checked);
                se.Dispose();
                
            }
            else if (ExportObject.SelectedIndex == 6)
            {
                ScrumExcelReport se = new ScrumExcelReport();
                // With no element picked, the graph covers the whole project; otherwise the
                // selected item is read as a Task and the graph covers that task.
                if (Elements.SelectedIndex < 0)//Create project Earned value Graph
                    se.CreateEarnvalueGraph(Project.ActiveProject,cbGraph.Checked);
                else if(Elements.SelectedIndex>=0)
                {
                    Task tsk = Elements.SelectedItem as Task;
                    se.CreateEarnvalueGraph(tsk,cbGraph.Checked);
                }
              
                se.Dispose();
            }
            else if (ExportObject.SelectedIndex==7)
            {
                // When no element is picked, the first one is selected so the master plan always
                // has at least one element to draw.
                if (Elements.SelectedIndex < 0 && Elements.Items.Count > 0)
                    Elements.SelectedIndex = 0;
                if (SecondFeilds.Items.Count == 0 || Elements.Items.Count==0)
                {
                    MessageBox.Show("Please select some feilds", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                ExportMasterPlan mp = new ExportMasterPlan();
                mp.DrawMasterPlan(SecondFeilds, Elements);
                mp.Dispose();
            }
            else if (ExportObject.SelectedIndex == 8)//Create Matrix Plan
            {
                // Same rule as the master plan: with nothing picked, the first element is selected
                // before the emptiness check.
                if (Elements.SelectedIndex < 0 && Elements.Items.Count > 0)
                    Elements.SelectedIndex = 0;
                if (SecondFeilds.Items.Count == 0 || Elements.Items.Count == 0)
                {
                    MessageBox.Show("Please select some feilds", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                ExportMatrixPlan mx = new ExportMatrixPlan();
                mx.DrawMatrixPlan(SecondFeilds, Elements);

                mx.Dispose();
            }
            else if (ExportObject.SelectedIndex == 9)// Create Resouce Alocation
            {
                if (SecondFeilds.Items.Count == 0)
                {
                    MessageBox.Show("Please select some feilds", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ExportExcel exe = new ExportExcel();
                exe.ExportAllocationToExcel(Project.ActiveProject, ExportObject.SelectedIndex, SecondFeilds, Elements, cbGraph.Checked);
                exe.Dispose();
            }
            else if (ExportObject.SelectedIndex == 10)//Create Report
            {
                // Monthly export checks only Elements, not SecondFeilds, so it runs even with no
                // fields chosen.
                if (Elements.SelectedIndex < 0 && Elements.Items.Count > 0)
                    Elements.SelectedIndex = 0;
                if (Elements.Items.Count == 0)
                {
                    MessageBox.Show("Please select some feilds", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                MonthlyPlan mm = new MonthlyPlan();
                mm.ExportMonthlyToExcel(Project.ActiveProject,ExportObject.SelectedIndex,SecondFeilds,Elements);
                mm.Dispose();
            }
            

          

            Cursor.Current = fcursor;
        }

        private void cancel_Click(object sender, EventArgs e)
        {
           
                this.Close();
        }

        /// <summary>
        /// Focusing the list and sending F1 makes helpProvider1 show the help string set for that
        /// control in ExportToExcel_Load. SendWait blocks until the key has been processed.
        /// </summary>
        private void pictureBox6_Click(object sender, EventArgs e)
        {
            ExportObject.Focus();
            SendKeys.SendWait("{F1}");
        }

        /// <summary>
        /// Registers popup help for the lists and fills cmbLevel with "All" followed by each
        /// distinct Outline of the summary tasks in ascending order. Summaries with outlines 1, 1,
        /// 2, 3, 3 give All, 1, 2, 3. Because lastLevel starts at 0, an Outline of 0 would not get
        /// its own entry. The saved report list is then loaded.
        /// </summary>
        private void ExportToExcel_Load(object sender, EventArgs e)
        {
            this.helpProvider1.SetShowHelp(this.ExportObject, true);
            this.helpProvider1.SetHelpString(this.ExportObject, "1) Select the object you want to generate report.");

            this.helpProvider1.SetShowHelp(this.SecondFeilds, true);
            this.helpProvider1.SetHelpString(this.SecondFeilds, "2) Multi Select the fileds to add into your report (Shift + Mouse click to select and deselect)  . Then click on Export");

            this.helpProvider1.SetShowHelp(this.Elements, true);
            this.helpProvider1.SetHelpString(this.Elements, "3) When task or assignments are selected, you can filter by clicking on items you wish to show in your sheet. Deselect all for show all");

            this.helpProvider1.SetHelpString(this.cmbLevel, "When Summary Tasks is checked, All Summaries are listed per default\n However you can use the summary level to filter the summaries by indent");
            cmbLevel.Items.Add("All");
            int lastLevel = 0;
            // Sorting by Outline lets a single comparison with the last added level skip
            // duplicates.
            foreach (Task tsk in Project.ActiveProject.GetAllTasks().Where(t=>t.IsSummary).OrderBy(tsk=>tsk.Outline))
            {
                if (lastLevel != tsk.Outline)
                {
                    lastLevel = tsk.Outline;
                    cmbLevel.Items.Add(tsk.Outline);
                }
            }
            // Setting index 0 fires cmbLevel_SelectedIndexChanged. With no report kind chosen yet,
            // ExportObject.SelectedIndex is -1 and UpdateFields does nothing.
            cmbLevel.SelectedIndex = 0;
            cmbLevel.Enabled = false;
            FillSavedCustom();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            SecondFeilds.Focus();
            SendKeys.SendWait("{F1}");
        }

        /// <summary>
        /// The level filter only means something for summary tasks, so it follows the checkbox
        /// before Elements is refilled.
        /// </summary>
        private void cbSummary_CheckedChanged(object sender, EventArgs e)
        {
            cmbLevel.Enabled = cbSummary.Checked;
            UpdateFields();
        }

        /// <summary>
        /// Refills Elements for the current report kind after cbSummary, cmbLevel or chcSelectAll
        /// changes. Only kinds whose Elements depend on those filters are refilled; the others keep
        /// their lists.
        /// </summary>
        void UpdateFields()
        {
            switch (ExportObject.SelectedIndex)
            {
                case 0:break;
                case 1: addTasks(); break;
                case 2: addAssignments(); break;
                case 5: addTasks(); break;
                case 6: addTasks(); break;
                case 7: break;
                case 8: break;
                case 9: break;
                case 10: addTasks(); break;
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            Elements.Focus();
            SendKeys.SendWait("{F1}");
        }

        private void Feilds_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillElements();
        }

        /// <summary>
        /// Only EVM reacts to field selection. Elements is emptied and set to single-select, then
        /// filled with tasks when the selected entry of SecondFeilds is at index 1, as "Tasks" is
        /// when moved after "Project". For every kind, cmbLevel is then resynced with the
        /// checkbox's visibility.
        /// </summary>
        void FillElements()
        {
            if (ExportObject.SelectedIndex == 6)
            {
                Elements.DataSource = null;
                Elements.Items.Clear();
                cbSummary.Visible = false;
                cmbLevel.Enabled = false;
                Elements.SelectionMode = SelectionMode.One;
                if (SecondFeilds.SelectedIndex == 1)
                {
                    cbSummary.Visible = true;
                    cmbLevel.Enabled = true;
                    cbSummary.Text = "Summary Tasks";
                    addTasks();
                }
            }

            cmbLevel.Enabled = cbSummary.Visible;
        }

        /// <summary>
        /// Builds an XML element named Name with one Items child per list entry: all entries when
        /// All is true, only selected ones otherwise. Strings are stored as they are. Task objects
        /// become "Task_" plus EUID, so EUID 42 gives &lt;Items&gt;Task_42&lt;/Items&gt;. User
        /// objects become "User_" plus Userid, and other objects use ToString.
        /// cmbSaved_SelectedIndexChanged parses these prefixes back.
        /// </summary>
        XElement CreateNodes(string Name, ListBox lists, bool All)
        {
            XElement xe = new XElement(Name);
            if (All)
            {
                foreach (object ob in lists.Items)
                {
                    string strid;
                    string data = ob as string;
                    if(data==null)//Is not string
                    {
                        if(ob is  Task )
                        {   Task tsk = (ob as Task );
                            strid = "Task_" + tsk.EUID.ToString(); ;
                        }
                        else if(ob is  User )
                        {   User usr = (ob as User );
                           strid = "User_" + usr.Userid.ToString(); ;
                        }else
                           strid = ob.ToString (); 
                    }else
                        strid = ob.ToString ();
                            
                    xe.Add(
                    new XElement("Items", strid));
                }
            }
            else
            {
                foreach (object ob in lists.SelectedItems)
                {string strid;
                    string data = ob as string;
                    if(data==null)//Is not string
                    {
                        if(ob is  Task )
                        {   Task tsk = (ob as Task );
                            strid = "Task_" + tsk.EUID.ToString(); ;
                        }
                        else if(ob is  User )
                        {   User usr = (ob as User );
                           strid = "User_" + usr.Userid.ToString(); ;
                        }else
                           strid = ob.ToString (); 
                    }else
                        strid = ob.ToString (); 
                          xe.Add(
                        new XElement("Items",strid));
                }
            }
            return xe;
        }

        /// <summary>
        /// Reloads the saved report names of the active project into cmbSaved. The combo, its label
        /// and the delete button are hidden first and shown only when at least one report exists. A
        /// missing file is first created with an empty CustomData root, so the load below always
        /// has a document to read.
        /// </summary>
        void FillSavedCustom()
        {
            cmbSaved.Visible = false;
            lblTitle.Visible = false;
            btnDelete.Visible = false;
            cmbSaved.Items.Clear();
            string commenfolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            // Directory.CreateDirectory returns the folder whether or not it already existed, so
            // this line both ensures the folder and yields its path.
            string fileLoc = Path.Combine(Directory.CreateDirectory(Path.Combine(commenfolder, "Velnotro")).FullName, "CustomReports.xml");
            XDocument xmlDoc = new XDocument();
            if (!File.Exists(fileLoc))
            {
                xmlDoc.Add(new XElement("CustomData"));
                xmlDoc.Save(fileLoc);
            }
            xmlDoc = XDocument.Load(fileLoc);
            // Projects are keyed by name with spaces turned into underscores, so "My Plan" is
            // stored as "My_Plan". Save, load and delete all apply the same conversion so their
            // lookups match.
            string projename = Project.ActiveProject.Name.Replace(" ", "_");
            XElement projNode = xmlDoc.Descendants("Project").Where(xml2 => xml2.Element("Name").Value == projename).FirstOrDefault();
          
            if (projNode != null)
            {
                
              

                // "Select" is a placeholder at index 0. Selecting it fires
                // cmbSaved_SelectedIndexChanged, which resets ExportObject and stops early.
                cmbSaved.Items.Add("Select");
                cmbSaved.SelectedIndex=0;
                foreach (XElement c in projNode.Elements("Reports"))
                {
                    string name = c.Element("Name").Value;
                  
                    cmbSaved.Items.Add(name);
                    cmbSaved.Visible = true;
                    lblTitle.Visible = true;
                    btnDelete.Visible = true;
                }
            }
        }

        /// <summary>
        /// Saves the current setup under the name in txtName for the active project. A report of
        /// the same name already under this project is removed first, so saving again replaces it.
        /// The saved node holds the graph and summary flags, the selected ExportObject entry, every
        /// SecondFeilds entry in order, and the selected Elements.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            XDocument xmlDoc = new XDocument();
            string commenfolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            string fileLoc = Path.Combine(Directory.CreateDirectory(Path.Combine(commenfolder, "Velnotro")).FullName, "CustomReports.xml");
            if (!File.Exists(fileLoc))
            {
                xmlDoc.Add(new XElement("CustomData"));
                xmlDoc.Save(fileLoc);
            }
            xmlDoc = XDocument.Load(fileLoc);
            if (txtName.Text.Length == 0)
            {txtName.Focus();
                MessageBox.Show("Please Enter a Report name");
            }
            else if (ExportObject.SelectedIndex < 0)
            {ExportObject.Focus();
                MessageBox.Show("Please Select your selection");
            }else
            {
                string projename = Project.ActiveProject.Name.Replace(" ", "_");
                XElement projNode = xmlDoc.Descendants("Project").Where(xml2 => xml2.Element("Name").Value == projename).FirstOrDefault();

                if (projNode != null)
                {
                    XElement reportNode = projNode.Elements("Reports").Where(xml2 => xml2.Element("Name").Value == txtName.Text ).FirstOrDefault();
                    if (reportNode != null) reportNode.Remove();
                }
                

                try
                {
                    XElement ProjectName = new XElement("Name", projename);


                    XElement project = new XElement("Project");
                    project.Add(ProjectName);
                    

                    XElement reports = new XElement("Reports");
                    reports.Add(new XElement("Name",txtName.Text ));
                    // The element name "Greaph" must match the one read in
                    // cmbSaved_SelectedIndexChanged; renaming only one side would stop existing
                    // files from loading.
                    reports.Add(new XElement("Greaph",cbGraph.Checked));
                    reports.Add(new XElement("Summary",cbSummary.Checked));
                    reports.Add(CreateNodes("ExportObject", ExportObject, false));
                    // All is true here, so every field on the right is saved in its current order
                    // whether or not it is selected.
                    reports.Add(CreateNodes("Feilds", SecondFeilds, true));
                    reports.Add(CreateNodes("Elements", Elements, false));
                    

                    project.Add(reports);
                    // The new Project wrapper is stored only when the project has no node yet.
                    // Otherwise the reports element goes straight into the existing node and the
                    // wrapper is dropped.
                    if (projNode == null)
                        xmlDoc.Descendants("CustomData").First().Add(project);
                    else
                        projNode.Add(reports);

                    xmlDoc.Save(fileLoc);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The list is refreshed so the new name appears in cmbSaved, and the name box is
                // cleared for the next save.
                FillSavedCustom();
                txtName.Text = "";
                MessageBox.Show("Saved", "Custom Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }//end if to validate if report name was not null
        }

        /// <summary>
        /// Restores a saved report. ExportObject is reset to index 0 first, and "Select" stops
        /// there. Otherwise the flags are read and the saved ExportObject entry is matched by text,
        /// which rebuilds the lists. SecondFeilds is then replaced with the saved names, and the
        /// saved elements are reselected by id.
        /// </summary>
        private void cmbSaved_SelectedIndexChanged(object sender, EventArgs e)
        {btnDelete.Enabled = false;
            // Forcing index 0 first makes the later choice of the saved kind a real change, so its
            // lists are rebuilt even when that kind was already selected.
            ExportObject.SelectedIndex = 0;
            if (cmbSaved.SelectedIndex == 0) return;
            btnDelete.Enabled = true;
            string commenfolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            string fileLoc = Path.Combine(Directory.CreateDirectory(Path.Combine(commenfolder, "Velnotro")).FullName, "CustomReports.xml");
            XDocument xmlDoc = new XDocument();
            if (!File.Exists(fileLoc))
            {
                xmlDoc.Add(new XElement("CustomData"));
                xmlDoc.Save(fileLoc);
            }
            xmlDoc = XDocument.Load(fileLoc);
            string projename = Project.ActiveProject.Name.Replace(" ", "_");
            XElement projNode = xmlDoc.Descendants("Project").Where(xml2 => xml2.Element("Name").Value == projename).FirstOrDefault();
            if (projNode != null)
            {
                var reportNode = projNode.Elements("Reports").Where(xml2 => xml2.Element("Name").Value == cmbSaved.SelectedItem.ToString()).FirstOrDefault();
                txtName .Text = reportNode.Element("Name").Value;
                // Flags are compared with "true", the text XElement writes for a true bool value.
                cbGraph .Checked = reportNode.Element("Greaph").Value.Equals ("true");
                // The checkbox is set before the report kind is chosen, so the Elements list built
                // by ExportObject_SelectedIndexChanged uses the saved value.
                cbSummary.Checked = reportNode.Element("Summary").Value.Equals("true");
                cmbLevel.Enabled=cbSummary.Visible ;

                foreach(XElement item in reportNode.Elements("ExportObject").Elements ("Items"))
                {
                    for(int i=0;i<ExportObject.Items.Count;i++)
                    {
                       
                        if (ExportObject.Items[i].ToString() == item.Value)
                        {
                            ExportObject.SelectedIndex = i; 
                            break;
                        }
                    }
                }

                // Saved field names replace the right list wholesale and in saved order, without
                // passing through FirstFields.
                SecondFeilds.Items.Clear();
                foreach (XElement item in reportNode.Elements("Feilds").Elements("Items"))
                {
                    SecondFeilds.Items.Add(item.Value);


                }

                // Switching through None clears any selection in Elements before the saved ones
                // are reselected.
                Elements.SelectionMode = SelectionMode.None;
                Elements.SelectionMode = SelectionMode.MultiSimple;
                
                foreach (XElement item in reportNode.Elements("Elements").Elements("Items"))
                {
                    for (int i = 0; i < Elements.Items.Count; i++)
                    {
                        string id;
                        // Ids starting with "Task" are matched against each item's EUID once the
                        // prefix is removed, so "Task_42" selects the task with EUID 42. Other ids
                        // are read as users. In multi-select mode each SelectedIndex assignment
                        // adds one more item to the selection.
                        if (item.Value.StartsWith("Task"))
                        {
                            id = item.Value.Replace("Task_", "");
                            if ((Elements.Items[i] as Task).EUID.ToString().Equals(id))
                            {
                                Elements.SelectedIndex = i;
                                break;
                            }
                        }
                        else
                        {
                            id = item.Value.Replace("User_", "");
                            if ((Elements.Items[i] as User).Userid.ToString().Equals(id))
                                Elements.SelectedIndex = i;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After confirmation, removes the report named in the combo from the active project's
        /// node, saves the file and refills the combo.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Delete a custom report {" + cmbSaved.SelectedItem.ToString() + " }?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string projename = Project.ActiveProject.Name.Replace(" ", "_");
                string commenfolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                string fileLoc = Path.Combine(Directory.CreateDirectory(Path.Combine(commenfolder, "Velnotro")).FullName, "CustomReports.xml");
                XDocument xmlDoc = XDocument.Load(fileLoc);
                XElement projNode = xmlDoc.Descendants("Project").Where(xml2 => xml2.Element("Name").Value == projename).FirstOrDefault();
                if (projNode != null)
                {
                    var reportNode = projNode.Elements("Reports").Where(xml2 => xml2.Element("Name").Value == cmbSaved.SelectedItem.ToString()).FirstOrDefault();
                    reportNode.Remove();

                }
                xmlDoc.Save(fileLoc);
                FillSavedCustom();
            }
        }

        /// <summary>
        /// Both branches first refill Elements through UpdateFields. When checked, each index is
        /// then assigned in turn, and in multi-select mode each assignment adds to the selection.
        /// When unchecked, the selection is cleared by switching the mode through None and back.
        /// </summary>
        private void chcSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chcSelectAll.Checked)
            {UpdateFields();
                for (int i = 0; i < Elements.Items.Count; i++)
                {
                    Elements.SelectedIndex = i;
                }
            }
            else
            {
                UpdateFields();
                Elements .SelectionMode = SelectionMode.None;
                Elements.SelectionMode = SelectionMode.MultiSimple;

            }
        }

      

        private void Elements_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btTakeright_Click(object sender, EventArgs e)
        {
            SendDataToRight();
        }

        /// <summary>
        /// Send Selected Data from Left TO right List
        /// </summary>
        void SendDataToRight()
        {
            // Each picked entry is turned into text. Strings stay as they are, and a User becomes
            // "Initials (Name LastName)". An entry whose text is already on the right is skipped,
            // so SecondFeilds never receives the same text twice from here.
            foreach (object item in FirstFields.SelectedItems)
            {
                bool alreadyIn = false;
                string strSelected="";
                if (item is string)
                    strSelected=item.ToString ();
                else
                {
                    User user=item as User;
                   
                    strSelected=user.Initials+" ("+ user.Name +" "+ user.LastName+")";
                }
                
                    foreach (object has in SecondFeilds.Items)
                    {
                        if (has.ToString() == strSelected)
                        {
                            alreadyIn = true;
                            break;
                        }
                    }
                    if (!alreadyIn)
                        SecondFeilds.Items.Add(strSelected);
                
            }
        }

        /// <summary>
        /// Send Selected Data from Right TO Left List
        /// </summary>
        void SendDataToLeft()
        {
            // Removing items while enumerating SelectedItems would break the enumeration. Each
            // pass therefore removes one selected entry and restarts, until a pass finds no
            // selection. Entries are only dropped from the right; FirstFields still holds them.
            bool AllOK = false;
            while (!AllOK)
            {
                AllOK = true;
                foreach (object item in SecondFeilds.SelectedItems)
                {
                    AllOK = false;
                    SecondFeilds.Items.Remove(item);
                    break;
                }
            }
        }

        private void takeLeft_Click(object sender, EventArgs e)
        {
            SendDataToLeft();

        }

        private void btnup_Click(object sender, EventArgs e)
        {
            // Moves the selected entry one place up and keeps it selected, so index 3 becomes 2.
            // At index 0, or with nothing selected, nothing moves. With several selected, only
            // SelectedIndex, the lowest, is moved.
            int SelectedIndex = SecondFeilds.SelectedIndex;
            if (SelectedIndex > 0)
            {
                object ob = SecondFeilds.SelectedItem;
                SecondFeilds.Items.Remove(SecondFeilds.SelectedItem);
                SecondFeilds.Items.Insert(SelectedIndex - 1, ob);
                SecondFeilds.SelectedIndex = SelectedIndex - 1;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Moves the selected entry one place down and keeps it selected, so index 2 becomes 3.
            // The last entry and an empty selection are left as they are.
            int SelectedIndex = SecondFeilds.SelectedIndex;
            if (SelectedIndex >= 0 && SelectedIndex < SecondFeilds.Items.Count-1)
            {
                object ob = SecondFeilds.SelectedItem;
                SecondFeilds.Items.Remove(SecondFeilds.SelectedItem);
                SecondFeilds.Items.Insert(SelectedIndex + 1, ob);
                SecondFeilds.SelectedIndex = SelectedIndex + 1;
            }
        }

        private void FirstFields_DoubleClick(object sender, EventArgs e)
        {
            SendDataToRight();
        }

        private void SecondFeilds_DoubleClick(object sender, EventArgs e)
        {
            SendDataToLeft();
        }

        private void cmbLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new level changes which summary tasks addTasks keeps, so Elements is refilled.
            UpdateFields();
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            cmbLevel.Focus();
            SendKeys.SendWait("{F1}");
        }
    }
}
