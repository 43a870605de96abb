/*
 * Shows the active project's custom fields in a grid and writes the edited values back when OK is
 * clicked. On load, reflection walks 40 slots (four kinds of ten). Each enabled slot becomes a row
 * holding its title, its current value as text, its slot key and a Reset label. Clicking a value
 * cell places a combo box or date picker over the cell, and their change events write the choice
 * back into the grid. The IsLoaded flag gates those handlers so that changes made by code are
 * ignored. OK passes every row through SaveValue, which parses the shown text by the key's kind
 * and hands it to the project; Close saves nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObroBex.ProjectEngine;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;

namespace ObroBex
{
    /// <summary>
    /// Summary description for SystemCustomFields.
    /// </summary>
    public class SystemCustomFields : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.DataGridView CustomData;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ComboBox cmbCustom;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        /// <summary>
        /// Grid columns by index: 0 is the read-only title, 1 the shown value, 2 the hidden slot
        /// key such as "Text4", 3 the Reset cell and 4 the hidden stored value of a drop-down text
        /// item.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn calName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CalValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewButtonColumn Clear;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// False until the grid is filled, and cleared again while CustomData_CellClick sets up an
        /// editor, so the combo box and date picker handlers only act on changes the user makes.
        /// </summary>
        private bool IsLoaded = false;
        /// <summary>
        /// row and col hold the cell last clicked; cmbCustom_SelectedIndexChanged writes into that
        /// cell because the combo box itself carries no cell reference.
        /// </summary>
        private int row = 0, col = 0, MX = 0, MY = 0;
        public SystemCustomFields()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void ProjInformation_Load(object sender, System.EventArgs e)
        {
            // Attaching the help string to the grid lets F1 on the grid show it, which
            // pictureBox5_Click relies on.
            helpProvider1.SetShowHelp(CustomData, true);
            helpProvider1.SetHelpString(CustomData, "You can add up to 40 extra fields for your custom data both for projects and tasks EX: fields for project manager name, meeting dates or numbers. For add new custom fields to the project or tasks, go to project menu then Custom fields");
            LoadCustomData();
            // Set only after LoadCustomData so that filling the grid does not count as user edits.
            IsLoaded = true;

        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage5 = new System.Windows.Forms.TabPage();
            dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            cmbCustom = new System.Windows.Forms.ComboBox();
            CustomData = new System.Windows.Forms.DataGridView();
            pictureBox5 = new System.Windows.Forms.PictureBox();
            btnOK = new System.Windows.Forms.Button();
            button1 = new System.Windows.Forms.Button();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            helpProvider1 = new System.Windows.Forms.HelpProvider();
            calName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            CalValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Clear = new System.Windows.Forms.DataGridViewButtonColumn();
            Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tabControl1.SuspendLayout();
            tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(CustomData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).BeginInit();
            SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage5);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(688, 277);
            tabControl1.TabIndex = 22;
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(dateTimePicker1);
            tabPage5.Controls.Add(cmbCustom);
            tabPage5.Controls.Add(CustomData);
            tabPage5.Controls.Add(pictureBox5);
            tabPage5.Location = new System.Drawing.Point(4, 22);
            tabPage5.Name = "tabPage5";
            tabPage5.Padding = new System.Windows.Forms.Padding(3);
            tabPage5.Size = new System.Drawing.Size(680, 251);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "Project Custom Data";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.Location = new System.Drawing.Point(403, 7);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new System.Drawing.Size(200, 20);
            dateTimePicker1.TabIndex = 35;
            dateTimePicker1.Visible = false;
            dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // cmbCustom
            // 
            cmbCustom.FormattingEnabled = true;
            cmbCustom.Items.AddRange(new object[] { "Yes", "No" });
            cmbCustom.Location = new System.Drawing.Point(263, 5);
            cmbCustom.Name = "cmbCustom";
            cmbCustom.Size = new System.Drawing.Size(121, 21);
            cmbCustom.TabIndex = 34;
            cmbCustom.Visible = false;
            cmbCustom.SelectedIndexChanged += new System.EventHandler(this.cmbCustom_SelectedIndexChanged);
            // 
            // CustomData
            // 
            CustomData.AllowUserToAddRows = false;
            CustomData.AllowUserToDeleteRows = false;
            CustomData.AllowUserToResizeColumns = false;
            CustomData.AllowUserToResizeRows = false;
            CustomData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            CustomData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { calName, CalValue, Column1, Clear, Value });
            CustomData.Dock = System.Windows.Forms.DockStyle.Bottom;
            CustomData.Location = new System.Drawing.Point(3, 32);
            CustomData.MultiSelect = false;
            CustomData.Name = "CustomData";
            CustomData.RowTemplate.Height = 20;
            CustomData.Size = new System.Drawing.Size(674, 216);
            CustomData.TabIndex = 4;
            CustomData.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CustomData_MouseMove);
            CustomData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CustomData_CellClick);
            CustomData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CustomData_CellContentClick);
            // 
            // pictureBox5
            // 
            pictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            pictureBox5.Image = Properties.Resources.Help_icon;
            pictureBox5.Location = new System.Drawing.Point(8, 8);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new System.Drawing.Size(18, 18);
            pictureBox5.TabIndex = 33;
            pictureBox5.TabStop = false;
            pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(252, 285);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 26;
            btnOK.Text = "&OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(333, 285);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 23);
            button1.TabIndex = 23;
            button1.Text = "&Close";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click_1);
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // calName
            // 
            calName.HeaderText = "Name";
            calName.Name = "calName";
            calName.ReadOnly = true;
            calName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            calName.Width = 250;
            // 
            // CalValue
            // 
            CalValue.HeaderText = "Value";
            CalValue.Name = "CalValue";
            CalValue.Width = 250;
            // 
            // Column1
            // 
            Column1.HeaderText = "Column1";
            Column1.Name = "Column1";
            Column1.Visible = false;
            // 
            // Clear
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            Clear.DefaultCellStyle = dataGridViewCellStyle1;
            Clear.HeaderText = "";
            Clear.Name = "Clear";
            Clear.Visible = false;
            // 
            // Value
            // 
            Value.HeaderText = "Value";
            Value.Name = "Value";
            Value.Visible = false;
            // 
            // SystemCustomFields
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(688, 317);
            Controls.Add(btnOK);
            Controls.Add(button1);
            Controls.Add(tabControl1);
            Name = "SystemCustomFields";
            Text = "Custom Fields";
            Load += new System.EventHandler(ProjInformation_Load);
            tabControl1.ResumeLayout(false);
            tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(CustomData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).EndInit();
            ResumeLayout(false);

        }
        #endregion
        #region Private Methods
        private void LoadCustomData()
        {


            // Titles and values are read by reflection, with field names built from the kind plus
            // a 1-based number; both types must expose matching public fields, or GetField returns
            // null and the GetValue call throws.
            CustomFiledsTitles t = Project.ActiveProject.ProjectCustomFieldsTitle;
            CustomFileds c = Project.ActiveProject.CustomFields;
            Type ct = t.GetType();
            Type cc = c.GetType();


            // i selects the kind (0 Text, 1 Number, 2 Date, 3 YesNo), and each kind has ten slots.
            for (int i = 0; i < 4; i++)
            {
                string fieldKind = "Text";
                if (i == 1) fieldKind = "Number";
                else if (i == 2) fieldKind = "Date";
                else if (i == 3) fieldKind = "YesNo";
                // j only counts; k is the 1-based slot number in names. For example, i = 2 and k =
                // 7 look up "Date7Enabled", then "Date7".
                for (int j = 0, k = 1; j < 10; j++, k++)
                {

                    FieldInfo field = ct.GetField(fieldKind + k.ToString() + "Enabled");
                    bool fieldTitleStatus = (bool)field.GetValue(t);
                    if (fieldTitleStatus)
                    {
                        field = ct.GetField(fieldKind + k.ToString());
                        string titleText = (string)field.GetValue(t);
                        // A blank title falls back to the slot key, so an unnamed third number
                        // slot is shown as "Number3".
                        titleText = titleText.Length == 0 ? fieldKind + k.ToString() : titleText;
                        int n = CustomData.Rows.Add();
                        CustomData.Rows[n].Cells[0].Value = titleText;
                        field = cc.GetField(fieldKind + k.ToString());
                        // The branch follows the CLR type of the value field, such as
                        // "System.DateTime", rather than the kind name.
                        string cFieldType = field.FieldType.ToString();
                        if (cFieldType.EndsWith("DateTime"))
                        {
                            DateTime fDate = (DateTime)field.GetValue(c);
                            // DateTime.MinValue marks an unset date, and the cell is left empty;
                            // SaveValue writes the same marker back.
                            if (fDate != DateTime.MinValue)
                            {
                                fDate = Convert.ToDateTime(field.GetValue(c));
                                CustomData.Rows[n].Cells[1].Value = fDate.Date.ToShortDateString();
                            }
                        }
                        else if (cFieldType.EndsWith("Boolean"))
                        {
                            // Booleans are shown as "Yes"/"No", the same strings the combo box
                            // offers and SaveValue compares against.
                            if ((bool)field.GetValue(c))
                                CustomData.Rows[n].Cells[1].Value = "Yes";
                            else
                                CustomData.Rows[n].Cells[1].Value = "No";

                        }
                        else if (cFieldType.EndsWith("Decimal"))
                        {
                            object fieldValue = Project.ActiveProject.GetCustomValue(fieldKind + k.ToString());
                            // -999999 marks an unset number, which leaves the cell empty. The cast
                            // needs GetCustomValue to return a boxed decimal, or it throws
                            // InvalidCastException.
                            if ((decimal)fieldValue != -999999)
                                CustomData.Rows[n].Cells[1].Value = fieldValue;
                        }
                        else
                        {
                            // For a text slot with a drop-down list, a stored value that matches
                            // an entry's Value is shown by the entry's Name, and the raw value is
                            // kept in column 4. With no match or no list, column 1 shows the raw
                            // value and column 4 stays null.
                            List<CustomFiledsDropDown> dsources = t.GetTextList(fieldKind + k.ToString());
                            object fieldValue = Project.ActiveProject.GetCustomValue(fieldKind + k.ToString(), false);
                            CustomData.Rows[n].Cells[1].Value = fieldValue;
                            if (dsources != null)
                            {
                                if (fieldValue != null)
                                {
                                    var fv = dsources.FirstOrDefault(tsb => tsb.Value.Equals(fieldValue.ToString()));
                                    if (fv != null)
                                    {
                                        CustomData.Rows[n].Cells[1].Value = fv.Name;
                                        CustomData.Rows[n].Cells[4].Value = fieldValue;
                                    }
                                }
                            }
                        }
                        // The key in column 2 is how SaveValue and CustomData_CellClick find the
                        // field again for this row.
                        CustomData.Rows[n].Cells[2].Value = fieldKind + k.ToString();
                        CustomData.Rows[n].Cells[3].Value = "Reset";
                    }
                }
            }
        }

        /// <summary>
        /// Converts one row's shown text back into a typed value, chosen by the prefix of the key
        /// in column 2.
        /// </summary>
        private void SaveValue(int RowIndex)
        {

            CustomFileds c = Project.ActiveProject.CustomFields;
            Type cc = c.GetType();
            FieldInfo customField = cc.GetField((string)CustomData.Rows[RowIndex].Cells[2].Value);
            string key = CustomData.Rows[RowIndex].Cells[2].Value.ToString();
            // A null cell becomes "" so that the ToString calls in every branch below cannot
            // throw.
            if (CustomData.Rows[RowIndex].Cells[1].Value == null)
                CustomData.Rows[RowIndex].Cells[1].Value = "";
            // Empty or non-date text clears the cell and stores DateTime.MinValue, the unset
            // marker LoadCustomData checks.
            if (key.StartsWith("Date"))
            {
                if (CustomData.Rows[RowIndex].Cells[1].Value.ToString().Length > 0 && Helper.IsDate(CustomData.Rows[RowIndex].Cells[1].Value))
                {
                    DateTime dt = Convert.ToDateTime(CustomData.Rows[RowIndex].Cells[1].Value);
                    Project.ActiveProject.SetCustomValue(key, dt);
                }
                else
                {
                    CustomData.Rows[RowIndex].Cells[1].Value = "";
                    Project.ActiveProject.SetCustomValue(key, DateTime.MinValue);

                }

            }
            else if (key.StartsWith("Number"))
            {
                // Numbers are stored as double; text that is not numeric is replaced by 0, both in
                // the cell and in the project.
                if (Helper.IsNumeric(CustomData.Rows[RowIndex].Cells[1].Value))
                {
                    double dd = Convert.ToDouble(CustomData.Rows[RowIndex].Cells[1].Value);
                    Project.ActiveProject.SetCustomValue(key, dd);
                }
                else
                {
                    CustomData.Rows[RowIndex].Cells[1].Value = 0;
                    Project.ActiveProject.SetCustomValue(key, 0);

                }
            }
            else if (key.StartsWith("Text"))
            {
                // The shown text goes straight into the field by reflection first. SetCustomValue
                // then receives the drop-down item's stored Value when column 4 has one, and the
                // same text otherwise.
                string t = CustomData.Rows[RowIndex].Cells[1].Value.ToString();
                customField.SetValue(c, t);
                if (CustomData.Rows[RowIndex].Cells[4].Value != null)
                {
                    t = CustomData.Rows[RowIndex].Cells[4].Value.ToString();
                    Project.ActiveProject.SetCustomValue(key, t);
                }
                else
                    Project.ActiveProject.SetCustomValue(key, t);

            }
            else if (key.StartsWith("YesNo"))
            {
                // Only the exact string "Yes" gives true; anything else, including "", gives
                // false.
                string t = CustomData.Rows[RowIndex].Cells[1].Value.ToString();
                Project.ActiveProject.SetCustomValue(key, t.Equals("Yes"));

            }
        }
        #endregion

        private void CustomData_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (!IsLoaded)
            {
            }
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Clearing IsLoaded first stops the editor handlers from writing into the grid while
            // rows are saved and the form closes.
            IsLoaded = false;
            // Every visible row is saved in grid order; the OK result tells the caller that values
            // were written.
            for (int i = 0; i < CustomData.Rows.Count; i++)
            {
                SaveValue(i);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button1_Click_1(object sender, System.EventArgs e)
        {
            // Returns Cancel without calling SaveValue, so grid edits are discarded.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void pictureBox5_Click(object sender, System.EventArgs e)
        {
            // Focus must be on the grid before F1 is sent, so the HelpProvider shows the grid's
            // help string.
            CustomData.Focus();
            SendKeys.SendWait("{F1}");
        }

        private void CustomData_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
        }

        private void CustomData_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Both editors are hidden first, so at most one is visible and a click elsewhere
            // dismisses it.
            row = e.RowIndex;
            col = e.ColumnIndex;
            dateTimePicker1.Visible = false;
            cmbCustom.Visible = false;

            // Skips clicks before loading finishes, on the title column (0) and on the header (row
            // -1). The IsLoaded test also ignores clicks while an editor is being set up.
            if (!IsLoaded || col < 1 || row < 0) return;

            // The editor sits right of the 250-pixel Name column, with a fixed extra offset of 42.
            int left = CustomData.Left + 250 + 42;


            int top = CustomData.Top + 18;
            // Rows are 20 pixels high (RowTemplate.Height), so row 3 places the editor at top +
            // 60.
            int vtop = top + (20 * row);
            CustomFileds c = Project.ActiveProject.CustomFields;
            Type cc = c.GetType();
            FieldInfo customField = cc.GetField((string)CustomData.Rows[e.RowIndex].Cells[2].Value);
            string cFieldType = customField.FieldType.ToString();
            DataGridViewCell dcell = CustomData.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Held false while SelectedIndex or Value is set below, so the editors' change
            // handlers do not write back and hide at once.
            IsLoaded = false;
            if (cFieldType.EndsWith("Boolean"))
            {
                // Column 3 is the Reset cell. Every early return restores IsLoaded, or later
                // editor changes would be ignored.
                if (col == 3)
                {
                    CustomData.Rows[e.RowIndex].Cells[1].Value = "No";
                    IsLoaded = true;
                    return;
                }


                // The data source must be detached before Items.Clear, because WinForms throws
                // when Items is changed on a bound combo box.
                cmbCustom.DataSource = null;
                // The grid's Tag records the field type, so cmbCustom_SelectedIndexChanged knows
                // whether to write Yes/No or a Name/Value pair.
                CustomData.Tag = cFieldType;
                cmbCustom.Items.Clear();
                cmbCustom.Items.Add("Yes");
                cmbCustom.Items.Add("No");
                cmbCustom.Visible = true;
                cmbCustom.Width = 250;
                if (dcell.Value.ToString().ToLower() == "yes")
                    cmbCustom.SelectedIndex = 0;
                else
                    cmbCustom.SelectedIndex = 1;
                cmbCustom.Location = new Point(left, vtop);
            }
            else if (cFieldType.EndsWith("DateTime"))
            {
                if (col == 3)
                {
                    CustomData.Rows[e.RowIndex].Cells[1].Value = "";

                    IsLoaded = true;
                    return;
                }
                // An empty date cell opens the picker at today; the cell itself goes in Tag for
                // dateTimePicker1_ValueChanged.
                if (dcell.Value == null)
                    dateTimePicker1.Value = DateTime.Now;
                else
                    dateTimePicker1.Value = Convert.ToDateTime(dcell.Value);
                dateTimePicker1.Tag = dcell;
                dateTimePicker1.Width = 250;
                dateTimePicker1.Location = new Point(left, vtop);
                dateTimePicker1.Visible = true;
            }
            else if (cFieldType.EndsWith("String"))
            {
                cmbCustom.DataSource = null;
                cmbCustom.Items.Clear();
                CustomData.Tag = cFieldType;
                cmbCustom.Width = 250;
                string cFieldName = CustomData.Rows[e.RowIndex].Cells[2].Value.ToString();
                // Column 4 holds the stored value of a previously chosen item, used below to
                // preselect it by Value.
                var dataSource = CustomData.Rows[e.RowIndex].Cells[4].Value;

                CustomFiledsTitles titleList = Project.ActiveProject.ProjectCustomFieldsTitle;

                // Each slot from Text1 to Text10 binds its own list; items display Name and select
                // by Value.
                switch (cFieldName)
                {
                    case "Text1":
                        cmbCustom.DataSource = titleList.TextList1;
                        cmbCustom.DisplayMember = "Name";
                        cmbCustom.ValueMember = "Value";
                        break;
                    case "Text2":
                        cmbCustom.DataSource = titleList.TextList2;
                        cmbCustom.DisplayMember = "Name";
                        cmbCustom.ValueMember = "Value";
                        break;
                    case "Text3":
                        cmbCustom.DataSource = titleList.TextList3;
                        cmbCustom.DisplayMember = "Name";
                        cmbCustom.ValueMember = "Value";
                        break;
                    case "Text4":
                        cmbCustom.DataSource = titleList.TextList4;
                        cmbCustom.DisplayMember = "Name";
                        cmbCustom.ValueMember = "Value";
                        break;
                    case "Text5":
                        cmbCustom.DataSource = titleList.TextList5;
                        cmbCustom.DisplayMember = "Name";
                        cmbCustom.ValueMember = "Value";
                        break;
                    case "Text6":
                        cmbCustom.DataSource = titleList.TextList6;
                        cmbCustom.DisplayMember = "Name";
                        cmbCustom.ValueMember = "Value";
                        break;
                    case "Text7":
                        cmbCustom.DataSource = titleList.TextList7;
                        cmbCustom.DisplayMember = "Name";
                        cmbCustom.ValueMember = "Value";
                        break;
                    case "Text8":
                        cmbCustom.DataSource = titleList.TextList8;
                        cmbCustom.DisplayMember = "Name";
                        cmbCustom.ValueMember = "Value";
                        break;
                    case "Text9":
                        cmbCustom.DataSource = titleList.TextList9;
                        cmbCustom.DisplayMember = "Name";
                        cmbCustom.ValueMember = "Value";
                        break;
                    case "Text10":
                        cmbCustom.DataSource = titleList.GetTextList("Text10");
                        cmbCustom.DisplayMember = "Name";
                        cmbCustom.ValueMember = "Value";
                        break;
                }
                // The combo box appears only when the slot has list entries; otherwise the user
                // types in the cell itself.
                if (cmbCustom.Items.Count > 0)
                {
                    cmbCustom.Visible = true;
                    if (dataSource != null)
                        cmbCustom.SelectedValue = dataSource.ToString();
                    cmbCustom.Location = new Point(left, vtop);
                }
            }
            else
            {
                // Number fields get no overlay editor; Reset only blanks the cell, and SaveValue
                // parses whatever is there.
                if (col == 3)
                {
                    CustomData.Rows[e.RowIndex].Cells[1].Value = "";

                    IsLoaded = true;
                    return;
                }
            }
            // Setup is done, so user changes in the shown editor are handled again.
            IsLoaded = true;
        }

        private void CustomData_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MX = e.X;
            MY = e.Y;
        }

        private void cmbCustom_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (IsLoaded)
            {
                // Yes/No goes into the clicked cell at (row, col); a text item writes its Name to
                // column 1 and its Value to column 4, the pair SaveValue reads.
                if (CustomData.Tag.ToString().EndsWith("Boolean"))
                {
                    if (cmbCustom.SelectedIndex == 0)
                        CustomData.Rows[row].Cells[col].Value = "Yes";
                    else
                        CustomData.Rows[row].Cells[col].Value = "No";

                }
                else if (CustomData.Tag.ToString().EndsWith("String"))
                {
                    // The cast holds because the bound lists contain CustomFiledsDropDown items,
                    // whose Name and Value match the DisplayMember and ValueMember set in
                    // CustomData_CellClick.
                    CustomFiledsDropDown fg = (CustomFiledsDropDown)cmbCustom.SelectedItem;
                    CustomData.Rows[row].Cells[1].Value = fg.Name;
                    CustomData.Rows[row].Cells[4].Value = fg.Value;
                }

                cmbCustom.Visible = false;
            }

        }

        private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
        {
            if (IsLoaded)
            {
                DataGridViewCell cell = dateTimePicker1.Tag as DataGridViewCell;

                // Writes the short date format that LoadCustomData uses, so SaveValue's
                // Convert.ToDateTime reads it back under the same culture.
                cell.Value = dateTimePicker1.Value.Date.ToShortDateString();
                dateTimePicker1.Visible = false;
            }
        }
    }
}
