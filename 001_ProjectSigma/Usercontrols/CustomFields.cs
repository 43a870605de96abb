/*
 * Lets the user retitle and enable the custom fields of the active project, either those of the
 * project itself or those of its tasks. FillDataGrid reads forty title and enabled pairs from a
 * titles object by reflection into grid rows. Cell edits write back into that same object, and
 * clicking a Customize cell opens a settings dialog for the field. The titles object is shared
 * state: it is swapped on each change of the combo box selection, while the loaded flag blocks
 * write-backs during a fill. Setting the selection in the Load handler triggers the first fill.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using ObroBex.ProjectEngine;
namespace ObroBex.Usercontrols
{
    public partial class CustomFields : Form
    {
        /// <summary>
        /// Set by the caller before the form loads; the Load handler uses it to choose between task
        /// fields and project fields.
        /// </summary>
        private TransationType transactionType;

        public TransationType TransactionType
        {
            get { return transactionType; }
            set { transactionType = value; }
        }

        bool loaded = false;
        /// <summary>
        /// Holds the titles object the grid currently shows; FillDataGrid replaces it, and cell
        /// edits and the settings dialogs act on it.
        /// </summary>
        CustomFiledsTitles titles = new CustomFiledsTitles();
        public CustomFields()
        {
            InitializeComponent();
            this.Load += new EventHandler(CustomFields_Load);
        }

        void CustomFields_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex raises SelectedIndexChanged, which fills the grid. Index 1
            // selects task fields, and any other transaction type shows project fields.
            customtype.SelectedIndex = transactionType == TransationType.Tasks ? 1 : 0;


            // The help strings set here are what the F1 keystrokes sent by the two help icons
            // bring up.
            helpProvider1.SetShowHelp(customtype, true);
            helpProvider1.SetHelpString(customtype, "Select which customfields you want to change the titles, Project or tasks");

            helpProvider1.SetShowHelp(dataGridView1, true);
            helpProvider1.SetHelpString(dataGridView1, "Some times when dealing with project you might need extra fields to a task or project, Here you can add and define your own Custom fields to the tasks or project. EX: Text1 to ProjectType or Customer name. or Date1 to Followup");
        }
        private void FillDataGrid()
        {
            // Cleared first because every cell assignment below raises CellValueChanged, and those
            // changes must not be written back.
            loaded = false;
            titles = Project.ActiveProject.ProjectCustomFieldsTitle;
            if (customtype.SelectedIndex == 1)
                titles = Project.ActiveProject.TaskCustomFieldsTitle;

            Type titlesType = titles.GetType();

            dataGridView1.Rows.Clear();

            // Rows form four blocks of ten: 0–9 Text, 10–19 Number, 20–29 Date, 30–39 YesNo. The
            // number restarts at 1 in each block, so row 12 is Number3.
            for (int i = 0; i < 40; i++)
                dataGridView1.Rows.Add();

            int j = 0;
            int number = 1;
            FieldInfo fi;
            object value;
            // Each row reads two fields by name, such as Text4 and Text4Enabled. GetField returns
            // null for a name that does not exist, so the titles type must declare all forty
            // pairs.
            for (; j < 10; j++, number++)
            {
                dataGridView1.Rows[j].Cells[0].Value = "Text" + number.ToString();
                fi = titlesType.GetField("Text" + number.ToString());
                value = fi.GetValue(titles);
                dataGridView1.Rows[j].Cells[1].Value = (string)value;

                fi = titlesType.GetField("Text" + number.ToString() + "Enabled");
                value = fi.GetValue(titles);
                dataGridView1.Rows[j].Cells[2].Value = (bool)value ? "Yes" : "No";
                dataGridView1.Rows[j].Cells[3].Value = "";

                // Text rows show the Custom label whenever they are enabled. The Number, Date and
                // YesNo blocks below also require that task fields are selected.
                if ((bool)value )
                    dataGridView1.Rows[j].Cells[3].Value = "Custom";
            }
                
            j = 10;
            number = 1;
            for (; j < 20; j++, number++)
            {
                dataGridView1.Rows[j].Cells[0].Value = "Number" + number.ToString();

                fi = titlesType.GetField("Number" + number.ToString());
                value = fi.GetValue(titles);
                dataGridView1.Rows[j].Cells[1].Value =(string) value ;

                fi = titlesType.GetField("Number" + number.ToString() + "Enabled");
                value = fi.GetValue(titles);
                dataGridView1.Rows[j].Cells[2].Value = (bool)value ? "Yes" : "No";
                dataGridView1.Rows[j].Cells[3].Value = "";

                if ((bool)value && customtype.SelectedIndex == 1)
                    dataGridView1.Rows[j].Cells[3].Value = "Custom";
            }

            j = 20;
            number = 1;
            for (; j < 30; j++, number++)
            {
                dataGridView1.Rows[j].Cells[0].Value = "Date" + number.ToString();

                fi = titlesType.GetField("Date" + number.ToString());
                value = fi.GetValue(titles);
                dataGridView1.Rows[j].Cells[1].Value = (string)value;

                fi = titlesType.GetField("Date" + number.ToString() + "Enabled");
                value = fi.GetValue(titles);
                dataGridView1.Rows[j].Cells[2].Value = (bool)value ? "Yes" : "No";
                dataGridView1.Rows[j].Cells[3].Value = "";

                if ((bool)value && customtype.SelectedIndex == 1)
                    dataGridView1.Rows[j].Cells[3].Value = "Custom";
            }

            j = 30;
            number = 1;
            for (; j < 40; j++, number++)
            {
                dataGridView1.Rows[j].Cells[0].Value = "YesNo" + number.ToString();

                fi = titlesType.GetField("YesNo" + number.ToString());
                value = fi.GetValue(titles);
                dataGridView1.Rows[j].Cells[1].Value = (string)value;

                fi = titlesType.GetField("YesNo" + number.ToString() + "Enabled");
                value = fi.GetValue(titles);
                dataGridView1.Rows[j].Cells[2].Value = (bool)value ? "Yes" : "No";

                dataGridView1.Rows[j].Cells[3].Value = "";

                if ((bool)value && customtype.SelectedIndex == 1)
                    dataGridView1.Rows[j].Cells[3].Value = "Custom";
            }
            // Only from here on are CellValueChanged edits written into titles.
            loaded = true;

        }
        /// <summary>
        /// Each change of selection rebuilds all forty rows from the project or task titles object.
        /// </summary>
        private void customtype_SelectedIndexChanged(object sender, EventArgs e)
        {
          
                FillDataGrid();
        }

        private void ok_Click(object sender, EventArgs e)
        {
           
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!loaded)
                return;

            if (GlobalData.IsFullVersion())
            {
              
            
            }
            else
            {
                // Cell 0 holds the field name, so the title cell is written to that field and the
                // enabled combo to its Enabled field. Both are written on any change in the row.
                Type titlesType = titles.GetType();

                FieldInfo fi = titlesType.GetField((string)dataGridView1.Rows[e.RowIndex].Cells[0].Value);

                fi.SetValue(titles, (string)dataGridView1.Rows[e.RowIndex].Cells[1].Value);

                fi = titlesType.GetField((string)dataGridView1.Rows[e.RowIndex].Cells[0].Value + "Enabled");

                // Choosing No clears the Customize label, so a later click on that cell only shows
                // the message.
                if(dataGridView1.Rows[e.RowIndex].Cells[2].Value.ToString().Equals("No"))
                {
                    dataGridView1.Rows[e.RowIndex].Cells[3].Value = "";
                    fi.SetValue(titles, false);
                }
                else
                {
                    // fi.ToString() gives the field type followed by its name, so a match for Text
                    // past index 0 lies in the name. When task fields are selected, the other
                    // checked case also sets the label.
                    if ((fi.ToString().IndexOf("DateTime") < 0 && customtype.SelectedIndex == 1) || fi.ToString().IndexOf("Text") > 0)
                    {
                        dataGridView1.Rows[e.RowIndex].Cells[3].Value = "Custom";
                    }
                    fi.SetValue(titles, true);
                }
            }
        }
       

        /// <summary>
        /// base.Close is called because the button field named Close hides the form's Close method.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void infoBoxDefualtResource_Click(object sender, EventArgs e)
        {
            customtype.Focus();
            // The control is focused first so that the F1 keystroke opens the HelpProvider string
            // registered for it.
            SendKeys.SendWait("{F1}");
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
             dataGridView1.Focus();
              SendKeys.SendWait("{F1}");
        }

        /// <summary>
        /// Only column 3, Customize, responds. The dialog that opens depends on the field family
        /// named in cell 0 and on whether the cell reads Custom.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                Type titlesType = titles.GetType();
                FieldInfo fi = titlesType.GetField((string)dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                if (fi.ToString().IndexOf("Text") > 0 && dataGridView1.Rows[e.RowIndex].Cells[3].Value.ToString() == "Custom")
                {
                    CutomFeildsTextCustom dialog = new CutomFeildsTextCustom();
                    dialog.FieldsTitle =titles;
                    dialog.FieldName = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
                    dialog.ShowDialog();
                }
                else if (fi.ToString().IndexOf("Number") > 0 && dataGridView1.Rows[e.RowIndex].Cells[3].Value.ToString() == "Custom")
                {
                    CutomFeildsNumberCustom dialog = new CutomFeildsNumberCustom();
                    String settingsFieldName = (String)dataGridView1.Rows[e.RowIndex].Cells[0].Value;
                    // The settings field keeps the field's number, so Number3 becomes
                    // NumberSettings3, and the dialog receives it as a FieldInfo together with the
                    // titles object.
                    settingsFieldName = settingsFieldName.Replace("Number", "NumberSettings");
                    dialog.strFieldName = settingsFieldName;
                    fi = titlesType.GetField(settingsFieldName);

                    dialog.FieldsTitle = titles;
                    // IsProject is true when index 0, Project, is selected.
                    dialog.IsProject = customtype.SelectedIndex == 0;
                    dialog.myTypeA = titlesType;
                    dialog.FieldName = fi;


                    dialog.ShowDialog();
                }
                else if (fi.ToString().IndexOf("YesNo") > 0 && dataGridView1.Rows[e.RowIndex].Cells[3].Value.ToString() == "Custom")
                {
                    CutomFeildsNumberCustom dialog = new CutomFeildsNumberCustom();
                    dialog.IsNumber = false;
                    String settingsFieldName = (String)dataGridView1.Rows[e.RowIndex].Cells[0].Value;
                    settingsFieldName = settingsFieldName.Replace("YesNo", "YesNoSettings");
                    // YesNo rows reuse the number dialog with IsNumber false and pass the
                    // YesNoSettings field, so YesNo2 maps to YesNoSettings2.
                    fi = titlesType.GetField(settingsFieldName);

                    dialog.FieldsTitle = titles;

                    dialog.FieldName = fi;


                    dialog.ShowDialog();
                }
                else
                {
                    // Reached for Date rows and for any row whose Customize cell does not read
                    // Custom.
                    MessageBox.Show("Only applicable for fields with custom Button or when the text feild  is enabled");
                    return;
                }
            }
        }

        private void CustomFields_Load_1(object sender, EventArgs e)
        {

        }
    }
}
