using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using ObroBex.ProjectEngine;
namespace ObroBex.Usercontrols
{
    public partial class CustomFields : Form
    {
        private TransationType transactionType;

        public TransationType TransactionType
        {
            get { return transactionType; }
            set { transactionType = value; }
        }

        bool loaded = false;
        CustomFiledsTitles cF = new CustomFiledsTitles();
        public CustomFields()
        {
            InitializeComponent();
            this.Load += new EventHandler(CustomFields_Load);
        }

        void CustomFields_Load(object sender, EventArgs e)
        {
            customtype.SelectedIndex = transactionType == TransationType.Tasks ? 1 : 0;


            helpProvider1.SetShowHelp(customtype, true);
            helpProvider1.SetHelpString(customtype, "Select which customfields you want to change the titles, Project or tasks");

            helpProvider1.SetShowHelp(dataGridView1, true);
            helpProvider1.SetHelpString(dataGridView1, "Some times when dealing with project you might need extra fields to a task or project, Here you can add and define your own Custom fields to the tasks or project. EX: Text1 to ProjectType or Customer name. or Date1 to Followup");
        }
        private void FillDataGrid()
        {
            loaded = false;
            cF = Project.ActiveProject.ProjectCustomFieldsTitle;
            if (customtype.SelectedIndex == 1)
                cF = Project.ActiveProject.TaskCustomFieldsTitle;

            Type myType1 = cF.GetType();

            dataGridView1.Rows.Clear();

            for (int i = 0; i < 40; i++)
                dataGridView1.Rows.Add();

            int j = 0;
            int i1 = 1;
            FieldInfo fi;
            object value;
            for (; j < 10; j++, i1++)
            {
                dataGridView1.Rows[j].Cells[0].Value = "Text" + i1.ToString();
                fi = myType1.GetField("Text" + i1.ToString());
                value = fi.GetValue(cF);
                dataGridView1.Rows[j].Cells[1].Value = (string)value;

                fi = myType1.GetField("Text" + i1.ToString() + "Enabled");
                value = fi.GetValue(cF);
                dataGridView1.Rows[j].Cells[2].Value = (bool)value ? "Yes" : "No";
                dataGridView1.Rows[j].Cells[3].Value = "";

                if ((bool)value )
                    dataGridView1.Rows[j].Cells[3].Value = "Custom";
            }
                
            j = 10;
            i1 = 1;
            for (; j < 20; j++, i1++)
            {
                dataGridView1.Rows[j].Cells[0].Value = "Number" + i1.ToString();

                fi = myType1.GetField("Number" + i1.ToString());
                value = fi.GetValue(cF);
                dataGridView1.Rows[j].Cells[1].Value =(string) value ;

                fi = myType1.GetField("Number" + i1.ToString() + "Enabled");
                value = fi.GetValue(cF);
                dataGridView1.Rows[j].Cells[2].Value = (bool)value ? "Yes" : "No";
                dataGridView1.Rows[j].Cells[3].Value = "";

                if ((bool)value && customtype.SelectedIndex == 1)
                    dataGridView1.Rows[j].Cells[3].Value = "Custom";
            }

            j = 20;
            i1 = 1;
            for (; j < 30; j++, i1++)
            {
                dataGridView1.Rows[j].Cells[0].Value = "Date" + i1.ToString();

                fi = myType1.GetField("Date" + i1.ToString());
                value = fi.GetValue(cF);
                dataGridView1.Rows[j].Cells[1].Value = (string)value;

                fi = myType1.GetField("Date" + i1.ToString() + "Enabled");
                value = fi.GetValue(cF);
                dataGridView1.Rows[j].Cells[2].Value = (bool)value ? "Yes" : "No";
                dataGridView1.Rows[j].Cells[3].Value = "";

                if ((bool)value && customtype.SelectedIndex == 1)
                    dataGridView1.Rows[j].Cells[3].Value = "Custom";
            }

            j = 30;
            i1 = 1;
            for (; j < 40; j++, i1++)
            {
                dataGridView1.Rows[j].Cells[0].Value = "YesNo" + i1.ToString();

                fi = myType1.GetField("YesNo" + i1.ToString());
                value = fi.GetValue(cF);
                dataGridView1.Rows[j].Cells[1].Value = (string)value;

                fi = myType1.GetField("YesNo" + i1.ToString() + "Enabled");
                value = fi.GetValue(cF);
                dataGridView1.Rows[j].Cells[2].Value = (bool)value ? "Yes" : "No";

                dataGridView1.Rows[j].Cells[3].Value = "";

                if ((bool)value && customtype.SelectedIndex == 1)
                    dataGridView1.Rows[j].Cells[3].Value = "Custom";
            }
            loaded = true;

        }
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
                Type myType1 = cF.GetType();

                FieldInfo fi = myType1.GetField((string)dataGridView1.Rows[e.RowIndex].Cells[0].Value);

                fi.SetValue(cF, (string)dataGridView1.Rows[e.RowIndex].Cells[1].Value);

                fi = myType1.GetField((string)dataGridView1.Rows[e.RowIndex].Cells[0].Value + "Enabled");

                if(dataGridView1.Rows[e.RowIndex].Cells[2].Value.ToString().Equals("No"))
                {
                    dataGridView1.Rows[e.RowIndex].Cells[3].Value = "";
                    fi.SetValue(cF, false);
                }
                else
                {
                    if ((fi.ToString().IndexOf("DateTime") < 0 && customtype.SelectedIndex == 1) || fi.ToString().IndexOf("Text") > 0)
                    {
                        dataGridView1.Rows[e.RowIndex].Cells[3].Value = "Custom";
                    }
                    fi.SetValue(cF, true);
                }
            }
        }
       

        private void Close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void infoBoxDefualtResource_Click(object sender, EventArgs e)
        {
            customtype.Focus();
            SendKeys.SendWait("{F1}");
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
             dataGridView1.Focus();
              SendKeys.SendWait("{F1}");
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                Type myType1 = cF.GetType();
                FieldInfo fi = myType1.GetField((string)dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                if (fi.ToString().IndexOf("Text") > 0 && dataGridView1.Rows[e.RowIndex].Cells[3].Value.ToString() == "Custom")
                {
                    CutomFeildsTextCustom temp = new CutomFeildsTextCustom();
                    temp.FieldsTitle =cF;
                    temp.FieldName = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
                    temp.ShowDialog();
                }
                else if (fi.ToString().IndexOf("Number") > 0 && dataGridView1.Rows[e.RowIndex].Cells[3].Value.ToString() == "Custom")
                {
                    CutomFeildsNumberCustom temp = new CutomFeildsNumberCustom();
                    String s1 = (String)dataGridView1.Rows[e.RowIndex].Cells[0].Value;
                    s1 = s1.Replace("Number", "NumberSettings");
                    temp.strFieldName = s1;
                    fi = myType1.GetField(s1);

                    temp.FieldsTitle = cF;
                    temp.IsProject = customtype.SelectedIndex == 0;
                    temp.myTypeA = myType1;
                    temp.FieldName = fi;


                    temp.ShowDialog();
                }
                else if (fi.ToString().IndexOf("YesNo") > 0 && dataGridView1.Rows[e.RowIndex].Cells[3].Value.ToString() == "Custom")
                {
                    CutomFeildsNumberCustom temp = new CutomFeildsNumberCustom();
                    temp.IsNumber = false;
                    String s1 = (String)dataGridView1.Rows[e.RowIndex].Cells[0].Value;
                    s1 = s1.Replace("YesNo", "YesNoSettings");
                    fi = myType1.GetField(s1);

                    temp.FieldsTitle = cF;

                    temp.FieldName = fi;


                    temp.ShowDialog();
                }
                else
                {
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
