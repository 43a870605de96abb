/*
 * Dialog that edits the drop-down values of one custom text field. The caller sets FieldsTitle and
 * FieldName before Load. ListField maps the field name to its list field by reflection, so "Text3"
 * becomes the TextList3 field. Load copies each item's name, value and default flag into the grid.
 * OK builds a new list from the grid rows and assigns it to the field, replacing the old list
 * instead of editing it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ObroBex.ProjectEngine;

namespace ObroBex.Usercontrols
{
    public partial class CutomFeildsTextCustom : Form
    {
        public CutomFeildsTextCustom()
        {
            InitializeComponent();
            this.Load += new EventHandler(CutomFeildsTextCustom_Load);
        }

        /// <summary>The custom field titles (project's or tasks') that own the list.</summary>
        public CustomFiledsTitles FieldsTitle { get; set; }

        /// <summary>The text field, "Text1" to "Text10"; its list is TextListN.</summary>
        public string FieldName { get; set; }

        FieldInfo ListField
        {
            get { return typeof(CustomFiledsTitles).GetField(FieldName.Replace("Text", "TextList")); }
        }

        void CutomFeildsTextCustom_Load(object sender, EventArgs e)
        {
            this.Text = FieldName + " values";
            List<CustomFiledsDropDown> list = ListField.GetValue(FieldsTitle) as List<CustomFiledsDropDown>;
            // A field whose list is null leaves the grid empty, and OK will then create a list for
            // it.
            if (list == null)
                return;
            foreach (CustomFiledsDropDown item in list)
                dataGridView1.Rows.Add(item.Name, item.Value, item.IsDefault);
        }

        private void ok_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            List<CustomFiledsDropDown> list = new List<CustomFiledsDropDown>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Rows whose name is empty or only spaces are dropped and so are removed from the
                // list.
                if (row.IsNewRow || row.Cells[0].Value == null || row.Cells[0].Value.ToString().Trim().Length == 0)
                    continue;
                CustomFiledsDropDown item = new CustomFiledsDropDown();
                item.Name = row.Cells[0].Value.ToString().Trim();
                // A blank value cell takes the name as its value, so a name "High" with no value
                // stores "High" for both.
                item.Value = row.Cells[1].Value == null ? item.Name : row.Cells[1].Value.ToString();
                // A check box cell that was never set holds null and counts as not default.
                item.IsDefault = row.Cells[2].Value != null && (bool)row.Cells[2].Value;
                list.Add(item);
            }
            // With more than one default the dialog stays open and the field keeps its old list,
            // because the list is assigned only after this check.
            if (list.FindAll(item => item.IsDefault).Count > 1)
            {
                MessageBox.Show("Only one value can be the default", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ListField.SetValue(FieldsTitle, list);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
