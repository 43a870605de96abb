/*
 * Edits one automation rule of the active project and stores it as tab-and-newline text in
 * Settings.Rules, at the index given to the constructor. The rule has three parts, each shown in
 * its own grid: IF conditions, actions, and otherwise actions. The condition chain (object, field,
 * operator, value) shows each box only after the one before it has a choice, and the AND/OR/THEN
 * buttons append a condition row. A condition list ending in THEN locks that chain and opens the
 * result panel, whose chain (object, field, action, value or aggregate list) adds rows to the
 * action or otherwise grid. Load parses the stored text into rows and Save writes the rows back,
 * while ValidateFilter and WriteRule keep the read-only description in step with the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
 

namespace ObroBex.Usercontrols
{
    public partial class RuleContainer : UserControl
    {
        
        /// <summary>
        /// Builds the controls only; rulenumber keeps its default of 0, so Load and Save work on
        /// the first stored rule.
        /// </summary>
        public RuleContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Index into the active project's Settings.Rules that the Load handler reads from and Save
        /// writes to.
        /// </summary>
        private int rulenumber { get; set; }
        /// <summary>
        /// Related field names filled by AddFilterSelection for the chosen condition field; emptied
        /// whenever that field changes.
        /// </summary>
        List<string> FilterSelection = new List<string>();
        /// <summary>
        /// Choices for whichever drop-down is being filled, either the condition value box
        /// (cbCompare) or the result value box (cmResult). GetCustomList replaces this list on each
        /// call, so a box that was already bound keeps the list it was given.
        /// </summary>
        List<ObroBex.ProjectEngine.CustomFiledsDropDown> dropDownValues = new List<ProjectEngine.CustomFiledsDropDown>();
        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the rule index is
        /// stored.
        /// </summary>
        public RuleContainer(int RuleNumber)
            : this()
        {
            rulenumber = RuleNumber;
            
        }
        /// <summary>
        /// Sets the starting selections, then fills the three grids from the stored rule at
        /// rulenumber if one exists. It ends with ValidateFilter so the panel state and the
        /// description match the loaded rows.
        /// </summary>
        private void RuleContainer_Load(object sender, EventArgs e)
        {
            // Setting an index fires the matching SelectedIndexChanged handler; index 0 is
            // "Select", so the condition chain starts hidden.
            TaskFeilds.SelectedIndex = 0;
            // "Value" runs CheckVisibility, which returns at once because no result field is
            // selected yet.
            ActionBox.SelectedIndex = 0;
            // Index 3 is "Task"; its handler fills the result field list with the task fields.
            rslObject.SelectedIndex = 3;
            // The aggregate list sits on the same spot as the result value box;
            // ActionBox_SelectedIndexChanged shows one or the other.
            listAgr.Location = cmResult.Location;
            string Rules = "";
            // An index at or past the end of the list means a new rule, so the grids stay empty.
            if (ProjectEngine.Project.ActiveProject.Settings.Rules.Count > rulenumber)
            {
                try
                {
                    // Format as written by Save: the name, "_CONDITION_", the condition lines,
                    // "_ACTION_", the action lines, and optionally "\n_OTHERWISE_" with the
                    // otherwise lines. Each line is a set of tab-ended fields followed by a
                    // newline.
                    Rules = ProjectEngine.Project.ActiveProject.Settings.Rules[rulenumber];
                    // The name is everything before the first "_CONDITION_"; without that marker
                    // IndexOf gives -1, Substring throws, and the catch leaves the control empty.
                    txtRuleName.Text = Rules.Substring(0, Rules.IndexOf("_CONDITION_"));
                    Rules = Rules.Replace(txtRuleName.Text + "_CONDITION_", "");
                    // Conditions run up to "\n_ACTION_". Save writes that newline even when there
                    // are no conditions but there are action or otherwise rows. A rule saved with
                    // no rows at all has no "\n_ACTION_", so Substring throws here and nothing is
                    // loaded.
                    string ifStatments = Rules.Substring(0, Rules.IndexOf("\n_ACTION_"));

                    // Actions run to the end of the text unless an otherwise section follows. The
                    // > 0 test is enough because the action marker always comes before the
                    // otherwise marker.
                    int EndAtIndex = Rules.Length;
                    if (Rules.IndexOf("\n_OTHERWISE_") > 0)
                        EndAtIndex = Rules.IndexOf("\n_OTHERWISE_");
                    // Example: for "\n_ACTION_Value\tTask\tWork\tTo\t8h\t\n" with no otherwise
                    // part, the substring is the whole remainder; the marker is stripped further
                    // down.
                    string actionStatment = Rules.Substring(Rules.IndexOf("\n_ACTION_"), EndAtIndex - Rules.IndexOf("\n_ACTION_"));
                    string otherwiseStatment = "";
                    if (Rules.IndexOf("\n_OTHERWISE_") > 0)
                        otherwiseStatment = Rules.Substring(Rules.IndexOf("\n_OTHERWISE_"), Rules.Length - Rules.IndexOf("\n_OTHERWISE_"));

                    // Split on newlines, one condition per entry.
                    string[] ifStrings = ifStatments.Split("\n".ToCharArray());
                    foreach (String st in ifStrings)
                    {
                        // The tab that Save writes after the last field gives an empty sixth part,
                        // which is ignored.
                        string[] parts = st.Split("\t".ToCharArray());
                        // Blank entries, such as the one after the final newline, are skipped.
                        if (st.Length > 0)
                        {
                            // Parts are object, field, operator, value and next word. The IF and
                            // DELETE cells are supplied here because Save does not store them.
                            object[] s = { "IF", parts[0], parts[1], parts[2], parts[3], parts[4], "DELETE" };
                            this.theRuleView.Rows.Add(s);
                        }
                    }
                    // Drops the marker so the first line starts with the action word.
                    actionStatment = actionStatment.Replace("\n_ACTION_", "");
                    ifStrings = actionStatment.Split("\n".ToCharArray());
                    foreach (String st in ifStrings)
                    {

                        string[] parts = st.Split("\t".ToCharArray());
                        if (st.Length > 0)
                        {
                            // Action lines store all five visible cells (action, object, field,
                            // connector, value), so only the Delete text is added.
                            object[] s = { parts[0], parts[1], parts[2], parts[3], parts[4], "DELETE" };
                            ActionGridView.Rows.Add(s);
                        }
                    }

                    // Stays empty when there was no otherwise section; the split then yields one
                    // blank entry and no row is added.
                    otherwiseStatment = otherwiseStatment.Replace("\n_OTHERWISE_", "");
                    ifStrings = otherwiseStatment.Split("\n".ToCharArray());
                    foreach (String st in ifStrings)
                    {
                        string[] parts = st.Split("\t".ToCharArray());
                        if (st.Length > 0)
                        {

                            object[] s = { parts[0], parts[1], parts[2], parts[3], parts[4], "DELETE" };
                            this.dataGridViewElse.Rows.Add(s);
                        }
                    }
                }
                catch (Exception)
                {
                    
                    } 
            }
      
            // Decides whether the result panel opens and writes the description for the loaded
            // rows.
            ValidateFilter();
        }

        /// <summary>
        /// Fills a condition field box with the built-in fields and the task custom fields.
        /// </summary>
        private void AddFields(ComboBox combo)
        {
            AddFields(combo, true, 0);
        }
        /// <summary>
        /// Rebuilds the box as "Select", then optionally the built-in fields starting with "any
        /// Fields" at index 1, then optional scrum entries, then the enabled custom field titles in
        /// alphabetical order. A Custom value above 0 reads the project custom field titles instead
        /// of the task ones.
        /// </summary>
        private void AddFields(ComboBox combo, bool ProjectOwn, int Custom)
        {
            combo.Items.Clear();
            ObroBex.ProjectEngine.CustomFiledsTitles titles = ProjectEngine.Project.ActiveProject.TaskCustomFieldsTitle;
            if (Custom > 0)
                titles = ProjectEngine.Project.ActiveProject.ProjectCustomFieldsTitle;
            combo.Items.Add("Select");
            if (ProjectOwn)
            {
                combo.Items.Add("any Fields");
                combo.Items.Add("Work");
                combo.Items.Add("Start");
                combo.Items.Add("Finish");
                combo.Items.Add("Actual Work");
                combo.Items.Add("Remaining Work");
                combo.Items.Add("Work Percent");
                combo.Items.Add("Duration");
                combo.Items.Add("Budget");
                combo.Items.Add("EstimatedCost");
                combo.Items.Add("EarnedValue");
                combo.Items.Add("Actual Cost");

        

                
            }
            // The scrum entries need scrum enabled in settings and the condition object box at
            // index 2 ("Task"), whichever box is being filled.
            if (ProjectEngine.Project.ActiveProject.Settings.ScrumEnabled && TaskFeilds.SelectedIndex == 2)
            {
                if (ProjectOwn)
                    combo.Items.Add("BaseLine");
                combo.Items.Add("Scrum Status");
            }

            List<String> titlesList = new List<String>();
            
                // Checks 40 keys, from Text1..Text10 through Number, Date and YesNo; for i = 3 and
                // x = 2 the key is "Date3". Only enabled keys add their title.
                for (int i = 1; i <= 10; i++)
                {
                    for (int x = 0; x < 4; x++)
                    {
                        string fieldType = "Text";
                        if (x == 1)
                            fieldType = "Number";
                        else if (x == 2)
                            fieldType = "Date";
                        else if (x == 3)
                            fieldType = "YesNo";

                        if (titles.IsEnabled(fieldType + i.ToString()))
                        {
                            string columnTitle = titles.GetTextTitle(fieldType + i.ToString());
                            titlesList.Add(columnTitle);
                        }
                    }
                }
     

                // Sorted by title, so custom fields follow the fixed entries alphabetically.
                foreach (string st in titlesList.OrderBy(txt => txt))
                {
                    combo.Items.Add(st);
                }


        }
        /// <summary>
        /// The condition object changed, so everything after it and the AND/OR/THEN buttons are
        /// hidden. Addrule also lands here when it resets the box to "Select".
        /// </summary>
        private void TaskFeilds_SelectedIndexChanged(object sender, EventArgs e)
        {
            Feilds.Visible = false;
            Operator.Visible = false;
            cbCompare.Visible = false;
            txtFreetext.Visible = false;
            NextThen(false);

            if (TaskFeilds.SelectedIndex > 0)
            {
                // Setting index 0 below fires Feilds_SelectedIndexChanged, which keeps the
                // operator and value boxes hidden until a field is picked.
                AddFields(Feilds);
                Feilds.Visible = true;
                Feilds.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Set in the list of other fields to appear in the dropdown with set date
        /// </summary>
        /// <param name="FieldType">The field selected</param>
        private void AddFilterSelection(string FieldType)
        {
            // Work-type fields map to the three work names and Start/Finish map to both dates; any
            // other field leaves the list empty.
            FilterSelection.Clear();
            switch (FieldType)
            {
                case "Work":
                case "Actual Work":
                case "Remaining Work":
                case "BaseLine":
                    FilterSelection.Add("Work");
                    FilterSelection.Add("Actual Work");
                    FilterSelection.Add("Remaining Work");
                    break;
                case "Start":
                case "Finish":
                    FilterSelection.Add("Start");
                    FilterSelection.Add("Finish");
                    break;
          
            }
        }
        /// <summary>
        /// The field changed, so the operator choices are rebuilt for it and the boxes after it are
        /// hidden.
        /// </summary>
        private void Feilds_SelectedIndexChanged(object sender, EventArgs e)
        {
            Operator.Visible = false;
            txtFreetext.Visible = false;
            cbCompare.Visible = false;
            dateTimePicker1.Visible = false;
            Operator.Items.Clear();
            NextThen(false);
            FilterSelection.Clear();
            // Index 0 is "Select" and index 1 is "any Fields", so > 1 is a concrete field.
            if (Feilds.SelectedIndex > 1)
            {
                AddFilterSelection(Feilds.SelectedItem.ToString());
                Operator.Visible = true;
                Operator.Items.Clear();
                bool isScrum = Feilds.SelectedItem.ToString().Equals("Scrum Status");
                // Loads any fixed value list for the field. Ordering operators are offered only
                // when there is no such list and the field is not Scrum Status. For example, a
                // free-text Number field gets all four operators, while a custom field with a list
                // gets only "Is Equal to" and "Is different from".
                GetCustomList(0, Feilds.SelectedItem.ToString());
                Operator.Items.Add("Select");
                Operator.Items.Add("Is Equal to");
                if (!isScrum && dropDownValues.Count == 0)
                {
                    Operator.Items.Add("Is Less Than");
                    Operator.Items.Add("Is Greater Than");
                }
                Operator.Items.Add("Is different from");
                // Index 0 makes Operator_SelectedIndexChanged return early, so no value box shows
                // yet.
                Operator.SelectedIndex = 0;
            }else  if(Feilds.SelectedIndex == 1) 
            {
            
                // "any Fields" has only "Is Changed", and selecting it here runs
                // Operator_SelectedIndexChanged, which shows the AND/OR/THEN buttons with no value
                // needed.
                Operator.Visible = true;
                Operator.Items.Clear();
                Operator.Items.Add("Select");
                
                Operator.Items.Add("Is Changed");
                Operator.SelectedIndex = 1;

            }
        }

        /// <summary>
        /// Select the value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Operator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the binding first lets cbCompare be rebound to the new list below.
            cbCompare.Visible = false;
            txtFreetext.Visible = false;
            NextThen(false);
            cbCompare.DataSource = null;
            if (Operator.SelectedIndex == 0)
                return;
            if (Operator.SelectedItem.ToString().Equals("Is Changed"))
            {
                NextThen(true);
            }
            else
            {
                // Fetches a fresh list so the "Select" entry inserted below appears only once per
                // binding.
                GetCustomList(0, Feilds.SelectedItem.ToString());
                if (Feilds.SelectedItem.ToString().Equals("Scrum Status"))
                {
                    // Scrum Status uses four fixed states in place of a custom list.
                    dropDownValues.Clear();
                    ObroBex.ProjectEngine.CustomFiledsDropDown val = new ProjectEngine.CustomFiledsDropDown();
                    val.Value = "TODO";
                    val.Name = "TODO";
                    dropDownValues.Add(val);
                     val = new ProjectEngine.CustomFiledsDropDown();
                    val.Value = "DOING";
                    val.Name = "DOING";
                    dropDownValues.Add(val);
                     val = new ProjectEngine.CustomFiledsDropDown();
                    val.Value = "DONE";
                    val.Name = "DONE";
                    dropDownValues.Add(val);
                     val = new ProjectEngine.CustomFiledsDropDown();
                     val.Value = "TESTED";
                     val.Name = "TESTED";
                     dropDownValues.Add(val);
                }
                if (dropDownValues.Count() > 0)
                {
                    // Placeholder with value "-1" at index 0; cbCompare_SelectedIndexChanged
                    // treats only index > 0 as a choice.
                    ObroBex.ProjectEngine.CustomFiledsDropDown val = new ProjectEngine.CustomFiledsDropDown();
                    val.Value = "-1";
                    val.Name = "Select";
                    dropDownValues.Insert(0, val);
                    cbCompare.DataSource = dropDownValues;
                    cbCompare.ValueMember = "Value";
                    cbCompare.DisplayMember = "Name";
                    cbCompare.SelectedIndex = 0;

                }
                // With no choices, the free-text box takes the value box's position.
                if (dropDownValues.Count == 0)
                {
                    txtFreetext.Visible = true;
                    txtFreetext.Location = cbCompare.Location;
                }
                else
                    cbCompare.Visible = true;
            }
        }

        /// <summary>
        /// Clears any typed value; the buttons appear only for a real entry, since index 0 is the
        /// placeholder.
        /// </summary>
        private void cbCompare_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtFreetext.Visible = false;
            txtFreetext.Text = "";
            if (cbCompare.SelectedIndex > 0)
            {
                NextThen(true);
            }
            else
                NextThen(false);
        }

        /// <summary>
        /// Any non-empty text lets the condition be added.
        /// </summary>
        private void txtFreetext_TextChanged(object sender, EventArgs e)
        {
            NextThen(txtFreetext.Text.Length > 0);
        }
        /// <summary>
        /// Shows or hides the three buttons that append the current condition.
        /// </summary>
        private void NextThen(Boolean Ready)
        {
            btnOR.Visible = Ready;
            btnAnd.Visible = Ready;
            btnThen.Visible = Ready;
        }

        /// <summary>
        /// Add rule to list
        /// </summary>
        private void Addrule(int Next)
        {
            // Next selects the word stored in the Next cell: 0 gives AND, 1 gives OR and 2 gives
            // THEN.
            try
            {
                // The value and next-word cells (4 and 5) are filled below.
                object[] s = { "IF", TaskFeilds.SelectedItem, Feilds.SelectedItem, Operator.SelectedItem, null, null, "DELETE" };
                if (cbCompare.Visible)
                {
                    // Stores the display name, not the value, and Load reads it back as plain
                    // text.
                    ObroBex.ProjectEngine.CustomFiledsDropDown choice = cbCompare.SelectedItem as ObroBex.ProjectEngine.CustomFiledsDropDown;
                    s[4] = choice.Name;
                }
                else
                {
                    // Typed text gets a unit suffix after a numeric check for some fields:
                    // Duration "5" becomes "5d", Work "8" becomes "8h", and Work Percent "50"
                    // becomes "50%". Other fields keep the text as typed.
                    s[4] = txtFreetext.Text;
                    if (Feilds.SelectedItem.ToString().Equals("Duration"))
                    {
                        if (!ProjectEngine.Helper.IsNumeric(txtFreetext.Text))
                        {
                            txtFreetext.Focus();
                            // The catch below shows this message in a box, and the row is not
                            // added.
                            throw new ApplicationException(Feilds.SelectedItem.ToString() + " value is numeric");
                        }
                        s[4] = txtFreetext.Text + "d";
                    }
                    else  if (Feilds.SelectedItem.ToString().Equals("Work")
                        || Feilds.SelectedItem.ToString().Equals("Remaining Work")
                        || Feilds.SelectedItem.ToString().Equals("ActualWork"))
                    {
                        if (!ProjectEngine.Helper.IsNumeric(txtFreetext.Text))
                        {
                            txtFreetext.Focus();
                            throw new ApplicationException(Feilds.SelectedItem.ToString() + " value is numeric");
                        }
                            s[4] = txtFreetext.Text + "h";
                    }
                    else
                    {
                        if (Feilds.SelectedItem.ToString().Equals("Work Percent"))
                        {
                            if (!ProjectEngine.Helper.IsNumeric(txtFreetext.Text))
                            {
                                txtFreetext.Focus();
                                throw new ApplicationException(Feilds.SelectedItem.ToString() + " value is numeric");
                            }
                    s[4] = txtFreetext.Text + "%";
                        }
                    }
                    
                }
                switch (Next)
                { 
                    case 0:
                        s[5] = "AND"; break;
                    case 1:
                        s[5] = "OR"; break;
                    case 2:
                        s[5] = "THEN";break;
                }
                // Appends the condition row.
                this.theRuleView.Rows.Add(s);
                // Resetting to "Select" hides the condition chain through
                // TaskFeilds_SelectedIndexChanged, ready for the next condition.
                TaskFeilds.SelectedIndex = 0;
                NextThen(false);
                // Applies the single-THEN rule and refreshes the description.
                ValidateFilter();
            }
            catch (ApplicationException ae)
            {
                MessageBox.Show(ae.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception )
            { }
    }

        /// <summary>
        /// Keeps THEN only on the last condition, decides whether conditions can still be added or
        /// the result panel is active, and rewrites the description.
        /// </summary>
        private void ValidateFilter()
        {
            panelResult.Enabled = false;
            if (theRuleView.Rows.Count > 0)
            {
                
                TaskFeilds.Enabled = true;
                // A list whose last row ends in THEN is complete, so the condition chain is
                // locked.
                if (theRuleView.Rows[theRuleView.Rows.Count - 1].Cells[5].Value.ToString().Equals("THEN"))
                {
                    TaskFeilds.Enabled=false;
                }
                // Validate list if contain more then one THEN
                for (int i = theRuleView.Rows.Count - 1; i >= 0; i--)
                {
                    // Any earlier THEN becomes AND, leaving at most one THEN, on the last row. For
                    // example, rows ending AND, THEN, THEN become AND, AND, THEN.
                    if (i < theRuleView.Rows.Count - 1 && theRuleView.Rows[i].Cells[5].Value.ToString().Equals("THEN"))
                        theRuleView.Rows[i].Cells[5].Value = "AND";
                }

            }
            else
                TaskFeilds.Enabled = true;

            // The result panel is usable exactly when the condition chain is locked, that is when
            // the last row ends in THEN.
            panelResult.Enabled = !TaskFeilds.Enabled;
            WriteRule();
        }
        #region Buttons and links
        private void btnAnd_Click(object sender, EventArgs e)
        {
            Addrule(0);

        }

        private void btnOR_Click(object sender, EventArgs e)
        {
            Addrule(1);
        }



        /// <summary>
        /// Column 6 is the Delete button column. ValidateFilter runs after every content click, so
        /// deleting the final THEN row reopens the condition chain and closes the result panel.
        /// </summary>
        private void theRuleView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 6)
            {
                if (MessageBox.Show("Are you sure, you want to delete ?", "Delete rule",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                               == System.Windows.Forms.DialogResult.Yes)
                {
                    theRuleView.Rows.RemoveAt(e.RowIndex);
                }
            }
            ValidateFilter();
        }
        #endregion
        #region Save and Load
        /// <summary>
        /// Serializes the three grids into the text format parsed by the Load handler and stores it
        /// at rulenumber.
        /// </summary>
        internal void Save()
        {

            string ruleText = txtRuleName.Text + "_CONDITION_";
            for (int i = 0; i < theRuleView.Rows.Count; i++)
            {
                for (int a = 1; a < 6; a++)
                {

                    // Writes cells 1..5, each followed by a tab. For example, Task, Work, Is Equal
                    // to, 8h, THEN becomes "Task\tWork\tIs Equal to\t8h\tTHEN\t\n".
                    ruleText += theRuleView.Rows[i].Cells[a].Value.ToString() + "\t";
                    if (a == 5)
                    {
                        ruleText += "\n";
                    }
                }
            }
            // Adds a newline when there are no conditions but other rows exist, so Load finds
            // "\n_ACTION_".
            if (theRuleView.Rows.Count == 0 && ActionGridView.Rows.Count + dataGridViewElse.Rows.Count > 0)
                ruleText += "\n";
            ruleText += "_ACTION_"; ;
            // Action rows store cells 0..4 (action, object, field, connector, value) and skip the
            // Delete cell.
            for (int i = 0; i < ActionGridView.Rows.Count; i++)
            {
                for (int a = 0; a < 5; a++)
                {
                    ruleText += ActionGridView.Rows[i].Cells[a].Value.ToString() + "\t";
                    if (a == 4)
                    {
                        ruleText += "\n";
                    }
                }
            }

            // The otherwise marker needs a newline before it so Load finds "\n_OTHERWISE_".
            if (dataGridViewElse.Rows.Count > 0)
                ruleText += (ruleText.EndsWith("\n") ? "" : "\n") + "_OTHERWISE_";

            for (int i = 0; i < dataGridViewElse.Rows.Count; i++)
            {
                for (int a = 0; a < 5; a++)
                {
                    ruleText += dataGridViewElse.Rows[i].Cells[a].Value.ToString() + "\t";
                    if (a == 4)
                    {
                        ruleText += "\n";
                    }
                }
            }
            // An index at or past the end appends, so the new rule lands at the current Count.
            if (ProjectEngine.Project.ActiveProject.Settings.Rules.Count <= rulenumber)
            {
                ProjectEngine.Project.ActiveProject.Settings.Rules.Add(ruleText);

            }else
                    ProjectEngine.Project.ActiveProject.Settings.Rules[rulenumber]=ruleText;

        }
        #endregion

        private void btnThen_Click(object sender, EventArgs e)
        {
            // THEN closes the condition list, and ValidateFilter then opens the result panel.
            Addrule(2);
        }

        private void theRuleView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // An edit to the Next cell may add or remove a THEN, so the panel state and
            // description are checked again.
            ValidateFilter();
        }
        #region Result
        /// <summary>
        /// The result object changed (0 Select, 1 Project, 2 Summary task, 3 Task). All result
        /// value controls are hidden, then the result field list is rebuilt.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            listAgr.Items.Clear();
            listAgr.Visible = false;
           
            ActionBox.Visible=false;
            lblof.Visible = false;
            cmbResultFields.Visible = false;
            lblStep1.Visible = false;
            resultBox.Visible = false;
            cmResult.Visible = false;
            dateTimePicker2.Visible = false;
            btnElse.Visible = false;
            btnAdd.Visible = false;
            if (rslObject.SelectedIndex > 0)
            {
                cmbResultFields.Visible = true;
                if (rslObject.SelectedIndex > 1)
                {
                    // Only Task (index 3) gets the built-in fields, and Summary task gets none.
                    // BackColor and Visibility are added for both, and the three removals only
                    // find entries when the built-ins were added.
                    AddFields(cmbResultFields, rslObject.SelectedIndex == 3, 0);
                    cmbResultFields.Items.Add("BackColor");
              
                    cmbResultFields.Items.Remove("Budget"); 
                    cmbResultFields.Items.Remove("EstimatedCost");
                    cmbResultFields.Items.Remove("EarnedValue"); 
                    cmbResultFields.Items.Add("Visibility");
                }
                else
                {
                    // Project gets the built-in fields with the project custom field titles.
                    AddFields(cmbResultFields, true, 1);
                }
                // Fires cmbResultFields_SelectedIndexChanged, which at index 0 keeps the value
                // controls hidden.
                cmbResultFields.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// A proj of 1 reads the project custom fields and any other value reads the task ones.
        /// CheckVisibility passes rslObject's index, so Project (1) uses project fields while
        /// Summary task (2) and Task (3) use task fields. The list is left empty when the name is
        /// not an enabled custom field or has no value list.
        /// </summary>
        private void GetCustomList(int proj, string text)
        {
            dropDownValues = new List<ProjectEngine.CustomFiledsDropDown>();
            ObroBex.ProjectEngine.CustomFiledsTitles Ctitles = ProjectEngine.Project.ActiveProject.TaskCustomFieldsTitle;
            if (proj == 1)
                Ctitles = ProjectEngine.Project.ActiveProject.ProjectCustomFieldsTitle;


            if (Ctitles.IsCustomFields(text))
            {
                if (Ctitles.IsEnabled(text))
                {
                    List<ProjectEngine.CustomFiledsDropDown> lst2 = Ctitles.GetTextList(text);
                    if (lst2 != null)
                    {
                        // The XML round trip yields a separate list of new objects, so the Insert
                        // and Add calls later made on dropDownValues do not touch the list
                        // returned by GetTextList.
                        string xml = ProjectEngine.Helper.XmlSerializeToString(lst2);

                        dropDownValues = ProjectEngine.Helper.XmlDeserializeFromString<List<ProjectEngine.CustomFiledsDropDown>>(xml);
                    }
                }
            }

        }
        /// <summary>
        /// The result field changed, so the value controls are reset; the text box moves to the
        /// value box's spot so whichever shows sits in the same place.
        /// </summary>
        private void cmbResultFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmResult.Visible = false;
            resultBox.Visible = false;
            resultBox.Text = "";
            dateTimePicker2.Visible = false;
            resultBox.Location = cmResult.Location;
            ActionBox.Visible = false;
            lblof.Visible = false;
            lblStep1.Visible = false;
            if (cmbResultFields.SelectedIndex > 0)
            {
                
                // Index 0 is "Select", so only a concrete field shows the action and value
                // controls.
                CheckVisibility();

            } 
        }
        /// <summary>
        /// Shows the action box and a value box for the chosen result field: a drop-down bound to
        /// the field's choices, or the text box when there are none. Returns early when no field is
        /// selected, as happens during Load.
        /// </summary>
        void CheckVisibility()
        {
            if (cmbResultFields.SelectedItem == null)
                return;
            
            ActionBox.Visible = true;
            cmResult.Visible = true;
            lblStep1.Visible = true;
            lblof.Visible = true;
            // rslObject's index doubles as the proj argument.
            GetCustomList(rslObject.SelectedIndex, cmbResultFields.SelectedItem.ToString());
            // Visibility offers Hidden (value "false") and Unhidden (value "true").
            if (cmbResultFields.SelectedItem.ToString().Equals("Visibility"))
            {
                
                    ObroBex.ProjectEngine.CustomFiledsDropDown val = new ObroBex.ProjectEngine.CustomFiledsDropDown();
                    val.Value = "false";
                    val.Name = "Hidden";
                    dropDownValues.Add(val);
                    val = new ObroBex.ProjectEngine.CustomFiledsDropDown();
                    val.Value = "true";
                    val.Name = "Unhidden";
                    dropDownValues.Add(val);
            }

            if (dropDownValues.Count() > 0)
            {
                
                // Placeholder "-1" at index 0; cmResult_SelectedIndexChanged ignores it.
                ObroBex.ProjectEngine.CustomFiledsDropDown val = new ObroBex.ProjectEngine.CustomFiledsDropDown();
                val.Value="-1";
                val.Name="Select";
                dropDownValues.Insert(0,val);
                cmResult.DataSource = dropDownValues;
                cmResult.ValueMember = "Value";
                cmResult.DisplayMember = "Name";
                cmResult.SelectedIndex = 0;
                cmResult.Visible = true;
            } else
            {
                cmResult.Visible = false;
                resultBox.Visible = true;
            }
        }
        /// <summary>
        /// Both add buttons appear once there is any text.
        /// </summary>
        private void resultBox_TextChanged(object sender, EventArgs e)
        {
            btnAdd.Visible = resultBox.Text.Length > 0;
            btnElse.Visible = resultBox.Text.Length > 0;
        }

        private void resultBox_MouseEnter(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// For BackColor, a click opens the color dialog and stores the color's name. Fields
        /// containing "Date" after the first character, or starting with Start or Finish, show the
        /// date picker over the text box.
        /// </summary>
        private void resultBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (cmbResultFields.SelectedItem.ToString().Equals("BackColor"))
            {
                if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    resultBox.Text =colorDialog1.Color.Name;
            }
            else if (cmbResultFields.SelectedItem.ToString().IndexOf("Date") > 0
              || cmbResultFields.SelectedItem.ToString().StartsWith("Start")
            || cmbResultFields.SelectedItem.ToString().StartsWith("Finish"))
            
            {
                dateTimePicker2.Visible = true;
                dateTimePicker2.Location = resultBox.Location;
            }

        }

        /// <summary>
        /// A choice named "Free text" swaps to the text box preset to "0W", whose TextChanged shows
        /// the add buttons. Any other real choice shows the buttons directly, and index 0 changes
        /// nothing.
        /// </summary>
        private void cmResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmResult.SelectedIndex > 0)
            {
                if((cmResult.SelectedItem as ObroBex.ProjectEngine.CustomFiledsDropDown).Name == "Free text") {
                    cmResult.Visible = false;
                    resultBox.Visible = true;
                    resultBox.Text ="0W";
                   
                }
                else
                {
                    btnAdd.Visible = cmResult.SelectedIndex > 0;
                    btnElse.Visible = cmResult.Text.Length > 0;
                }                
                 
            }
        }
        #endregion

        private void txtFreetext_MouseDown(object sender, MouseEventArgs e)
        {
            // Same date detection as for result fields: the picker covers the free-text box and
            // fills it when a date is chosen.
            if (Feilds.SelectedItem.ToString().IndexOf("Date") > 0
                || Feilds.SelectedItem.ToString().StartsWith("Start")
                || Feilds.SelectedItem.ToString().StartsWith("Finish"))
            {
                dateTimePicker1.Visible = true;
                dateTimePicker1.Location = txtFreetext.Location;
            }
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // Writes the short date, which fires txtFreetext_TextChanged and shows the condition
            // buttons.
            txtFreetext.Text = dateTimePicker1.Value.ToShortDateString();
                dateTimePicker1.Visible = false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Add(true);
        }
        /// <summary>
        /// Builds one result row and appends it to the action grid when Action is true, or to the
        /// otherwise grid when it is false.
        /// </summary>
        private void Add(bool Action)
        {
            try
            {
                // Cells: action, object, field, connector, value and Delete; the connector and
                // value are filled below.
                object[] s = { ActionBox.SelectedItem.ToString(), rslObject.SelectedItem, cmbResultFields.SelectedItem, null, resultBox.Text, "DELETE", null };

                // Picks the connector word: "Set" gives "To", arithmetic gives "With" or "By", and
                // aggregates give "to". "Value" matches no case, so the fallback below gives it
                // "To".
                switch (ActionBox.SelectedItem.ToString())
                {
                    case "Set": s[3] = "To"; break;
                    case "Add":
                    case "Multiply":
                    case "Subtract": s[3] = "With"; break;
                    case "Divide": s[3] = "By"; break;
                    case "Sum": s[3] = "to"; break;
                    case "Count": s[3] = "to"; break;
                    case "Avarage": s[3] = "to"; break;
                    case "Min": s[3] = "to"; break;
                    case "Max": s[3] = "to"; break;
                    case "And": s[3] = "to"; break;
                    case "Or": s[3] = "to"; break;
                }
                s[3] = s[3] ?? (ActionBox.SelectedIndex == 0 ? "To" : "With");
                // cmResult is checked first, so whenever it is visible its choice wins over any
                // text in resultBox.
                if (cmResult.Visible)
                {
                    ObroBex.ProjectEngine.CustomFiledsDropDown choice = cmResult.SelectedItem as ObroBex.ProjectEngine.CustomFiledsDropDown;
                    s[4] = choice.Name;
                }
                else
                {
                    // ReadOnly marks aggregate text built by listAgr_SelectedIndexChanged, which
                    // is stored verbatim. Editable text gets the same numeric checks and unit
                    // suffixes as conditions.
                    if (!resultBox.ReadOnly)
                    {
                        if (cmbResultFields.SelectedItem.ToString().Equals("Duration"))
                        {
                            if (!ProjectEngine.Helper.IsNumeric(resultBox.Text))
                            {
                                resultBox.Focus();
                                throw new ApplicationException(cmbResultFields.SelectedItem.ToString() + " value is numeric");
                            }
                            s[4] = resultBox.Text + "d";
                        }
                        else if (cmbResultFields.SelectedItem.ToString().Equals("Work")
                            || cmbResultFields.SelectedItem.ToString().Equals("Remaining Work")
                            || cmbResultFields.SelectedItem.ToString().Equals("ActualWork"))
                        {
                            if (!ProjectEngine.Helper.IsNumeric(resultBox.Text))
                            {
                                resultBox.Focus();
                                throw new ApplicationException(cmbResultFields.SelectedItem.ToString() + " value is numeric");
                            }
                            s[4] = resultBox.Text + "h";
                        }
                        else
                        {
                            if (cmbResultFields.SelectedItem.ToString().Equals("Work Percent"))
                            {
                                if (!ProjectEngine.Helper.IsNumeric(resultBox.Text))
                                {
                                    resultBox.Focus();
                                    throw new ApplicationException(cmbResultFields.SelectedItem.ToString() + " value is numeric");
                                }
                                s[4] = resultBox.Text + "%";
                            }
                            else
                                s[4] = resultBox.Text;
                        }
                    }
                    else
                        s[4] = resultBox.Text;

                }
                // Same as the initial value; Load also re-adds this text.
                s[5] = "DELETE";
                if (Action)
                    ActionGridView.Rows.Add(s);
                else
                    dataGridViewElse.Rows.Add(s);

                // Resetting the result object to "Select" hides the result chain; ValidateFilter
                // then refreshes the description.
                rslObject.SelectedIndex = 0;
                ValidateFilter();
            }
        
            catch (ApplicationException ae)
            {
                MessageBox.Show(ae.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            { }
            
        }


        private void ActionGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 5 is the action grid's Delete button column.
            if (e.ColumnIndex == 5)
            {
                if (MessageBox.Show("Are you sure, you want to delete ?", "Delete ",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                               == DialogResult.Yes)
                {
                    ActionGridView.Rows.RemoveAt(e.RowIndex);
                }
            }
        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            // Fills the result text box, which shows the add buttons, and hides the picker.
            resultBox.Text = dateTimePicker2.Value.ToShortDateString();
            dateTimePicker2.Visible = false;
        }

        /// <summary>
        /// Lists the fields an aggregate can read: BaseLine and Scrum Status always, then the
        /// enabled task custom titles in alphabetical order.
        /// </summary>
        private void AddFields(ListBox list)
        {
            list.Items.Clear();
            ObroBex.ProjectEngine.CustomFiledsTitles titles = ProjectEngine.Project.ActiveProject.TaskCustomFieldsTitle;

            list.Items.Add("BaseLine");
            list.Items.Add("Scrum Status");

            List<String> titlesList = new List<String>();

            for (int i = 1; i <= 10; i++)
            {
                for (int x = 0; x < 4; x++)
                {
                    string fieldType = "Text";
                    if (x == 1)
                        fieldType = "Number";
                    else if (x == 2)
                        fieldType = "Date";
                    else if (x == 3)
                        fieldType = "YesNo";

                    if (titles.IsEnabled(fieldType + i.ToString()))
                    {
                        string columnTitle = titles.GetTextTitle(fieldType + i.ToString());
                        titlesList.Add(columnTitle);
                    }
                }
            }

            foreach (string st in titlesList.OrderBy(txt => txt))
            {
                list.Items.Add(st);
            }
        }
        /// <summary>
        /// Rebuilds the read-only description: one line per condition, then numbered action lines,
        /// then numbered otherwise lines under "OTHER WISE".
        /// </summary>
        private void WriteRule()
        {
            StringBuilder txt = new StringBuilder();
                   
            string Message = "";
            string beforeIF = "";
            for(int i = 0;i<theRuleView.Rows.Count;i++)
            {
                // Each line is prefixed by the previous row's next word. For example, rows (Task,
                // Work, Is Equal to, 8h, AND) and (Task, Duration, Is Less Than, 3d, THEN) give
                // "IF the value of (Work) in aTask Is Equal to (8h) " and then "AND IF the value
                // of (Duration) in aTask Is Less Than (3d) ".
                Message += beforeIF + "IF the value of (" + theRuleView.Rows[i].Cells[2].Value.ToString() + ") in a";
                Message += theRuleView.Rows[i].Cells[1].Value.ToString() + " " + theRuleView.Rows[i].Cells[3].Value + " (" +theRuleView.Rows[i].Cells[4].Value+") ";
                beforeIF = theRuleView.Rows[i].Cells[5].Value.ToString()  + " ";
                txt.AppendLine(Message); Message = "";
            }
            // After the loop, beforeIF holds the last row's next word; a final THEN introduces the
            // actions.
            if (beforeIF.Trim() == "THEN")
                beforeIF = beforeIF + " Do the following actions:\r\n";

            txt.AppendLine(beforeIF);
            Message = "";
            DataGridView view = ActionGridView;
            // Runs twice, first over the action rows and then over the otherwise rows; type
            // advances at the end of the body.
            for(int type = 1;type<3;)
            {
                // Numbering restarts at 1 for each section.
                int count = 1;
                for (int i = 0; i < view.Rows.Count; i++)
                {
                    Message = count.ToString() + ") ";
                    count++;
                    string act = view.Rows[i].Cells[0].Value.ToString();
                    // An empty value cell is written back as "" so the ToString calls below have
                    // text.
                    if (view.Rows[i].Cells[4].Value == null)
                        view.Rows[i].Cells[4].Value = "";
                    string Valuemessage = view.Rows[i].Cells[4].Value.ToString();
                    ProjectEngine.SynatxTranslater.OBJValue parsedValue = new ProjectEngine.SynatxTranslater.OBJValue();
                    // The parsed Command and Values feed the aggregate wordings below.
                    parsedValue.Parse(Valuemessage);
                    int ProjectSummery = 0;
                    // Set to 1 for Project or Summary task rows, which switches the And wording to
                    // a text value.
                    if (view.Rows[i].Cells[1].Value.ToString().IndexOf("Summary") >= 0)
                        ProjectSummery = 1;
                    else
                        if (view.Rows[i].Cells[1].Value.ToString().IndexOf("Project") >= 0)
                        ProjectSummery = 1;

                    switch (act)
                    {
                        case "Set":
                        case "Add":
                        case "Sub":
                        case "Multiply":
                        case "Subtract":
                        case "Divide":
                            Message += act + view.Rows[i].Cells[1].Value.ToString() + "'s {" + view.Rows[i].Cells[2].Value.ToString() + "} , " + view.Rows[i].Cells[3].Value + " {" + view.Rows[i].Cells[4].Value + "}";
                            break;
                        case "Or":
                            Message += "Set the " + view.Rows[i].Cells[1].Value.ToString() + "'s {" + view.Rows[i].Cells[2].Value.ToString() + "} ,  to YES, if ONLY one the the following: {";
                            foreach (string value in parsedValue.Values)
                                Message += value + " ,";
                            // Drops the " ," left after the last value.
                            Message = Message.Substring(0, Message.Length - 2);
                            Message += "} are sat to YES.";
                            break;
                        case "And":
                            Message += "Set the " + view.Rows[i].Cells[1].Value.ToString() + "'s {" + view.Rows[i].Cells[2].Value.ToString() + "} , ";
                            if (ProjectSummery == 0)
                                Message += " to YES, if all values of the following: {";
                            else
                                Message += " to the Text value of the following: {";
                            foreach (string value in parsedValue.Values)
                                Message += value + " ,";
                            Message = Message.Substring(0, Message.Length - 2);
                            if (ProjectSummery == 0)
                                Message += "} are sat to YES.";
                            break;
                        default:
                            // Covers "Value" and the aggregates such as Sum, using the parsed
                            // Command as the verb.
                            Message += "Set the " + view.Rows[i].Cells[1].Value.ToString() + "'s {" + view.Rows[i].Cells[2].Value.ToString() + "} ,  to " +parsedValue.Command+ " value of the following: {";
                            foreach (string value in parsedValue.Values)
                                Message += value + " ,";
                            Message = Message.Substring(0, Message.Length - 2);
                            Message += "}.";
                            break;
                    }

                    txt.AppendLine(Message);
                }
                type++;
                view = dataGridViewElse;
                // The header goes between the two passes only when otherwise rows exist.
                if (dataGridViewElse.Rows.Count > 0 && type < 3)
                    txt.AppendLine("OTHER WISE");
            }
                ResultView.Text = txt.ToString();
        }

        /// <summary>
        /// The result action changed, so the value controls are reset and made editable again.
        /// "Value" uses one field through CheckVisibility, and the aggregates show the field list
        /// instead.
        /// </summary>
        private void ActionBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            listAgr.SelectionMode = SelectionMode.MultiSimple;
            rslObject.Visible = true;
            listAgr.Visible = false;
            cmResult.Visible = false;
            dateTimePicker2.Visible = false;
            resultBox.Visible = false;
            resultBox.ReadOnly = false;
            listAgr.Items.Clear();
            switch (ActionBox.SelectedItem.ToString())
            {
                case "Value":
                    // A plain value takes a single field; aggregates allow several.
                    listAgr.SelectionMode = SelectionMode.One;
                    CheckVisibility();break;
                case "Add":
                case "Multiply":
                case "Sub":
                case "Divide":break;
                case "Sum":
                case "Avarage":
                case "Min":
                case "Max":
                case "And":
                case "Or":
                    listAgr.Visible = true;
                    AddFields(listAgr);
                    break;
            }
        }

        private void ActionGridView_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e){
            // Refreshes the description whenever an action row's state changes.
            WriteRule();
        }

        private void dataGridViewElse_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 5 is the otherwise grid's Delete button column.
            if (e.ColumnIndex == 5)
            {
                if (MessageBox.Show("Are you sure, you want to delete ?", "Delete ",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                               == DialogResult.Yes)
                {
                    dataGridViewElse.Rows.RemoveAt(e.RowIndex);
                }
            }
        }

        private void btnElse_Click(object sender, EventArgs e)
        {
            // Same as Add to Action, but the row goes to the otherwise grid.
            Add(false);
        }

        /// <summary>
        /// Builds aggregate text from the action name and the selected fields; for Sum with Work
        /// and Duration selected the text is "Sum(Work;Duration;)". The text box becomes read-only
        /// so Add stores it verbatim. With nothing selected, the buttons hide and the earlier text
        /// stays.
        /// </summary>
        private void listAgr_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnAdd.Visible = false;
            btnElse.Visible = false;
            resultBox.ReadOnly = false;
            if (listAgr.SelectedIndex >= 0)
            {
                btnAdd.Visible = true;
                btnElse.Visible = true;
                resultBox.ReadOnly = true;
                string txt = ActionBox.SelectedItem.ToString() + "(";
                foreach (Object o in listAgr.SelectedItems)
                {
                    txt += o.ToString() + ";";
                }
                txt += ")";

                resultBox.Text = txt;
            }

        }



    }
}
