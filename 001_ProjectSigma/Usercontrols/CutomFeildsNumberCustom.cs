/*
 * Dialog that picks the summary rule for one custom number or yes/no field. Before Load the caller
 * sets FieldName to a string field reached by reflection, FieldsTitle to the object holding it,
 * and IsNumber to choose which rules are offered. Load reads the current rule from that field to
 * preselect it. OK writes the chosen rule back into the same field, storing an empty string for
 * None.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ObroBex.ProjectEngine;

namespace ObroBex.Usercontrols
{
    public partial class CutomFeildsNumberCustom : Form
    {
        public CutomFeildsNumberCustom()
        {
            InitializeComponent();
            this.Load += new EventHandler(CutomFeildsNumberCustom_Load);
        }

        public string strFieldName { get; set; }
        public CustomFiledsTitles FieldsTitle { get; set; }
        public bool IsProject { get; set; }
        public Type myTypeA { get; set; }

        /// <summary>The NumberSettingsN or YesNoSettingsN field that holds the summary rule.</summary>
        public FieldInfo FieldName { get; set; }

        private bool isNumber = true;
        /// <summary>False for a yes/no field (AND, OR).</summary>
        public bool IsNumber
        {
            get { return isNumber; }
            set { isNumber = value; }
        }

        void CutomFeildsNumberCustom_Load(object sender, EventArgs e)
        {
            // For example, a field named NumberSettings3 gives the title "Number3 summary".
            this.Text = FieldName.Name.Replace("Settings", "") + " summary";
            rule.Items.Add("None");
            if (IsNumber)
                rule.Items.AddRange(new object[] { "SUM()", "MAX()", "MIN()", "AVG()" });
            else
                rule.Items.AddRange(new object[] { "AND", "OR" });
            string current = (string)FieldName.GetValue(FieldsTitle);
            // IndexOf returns -1 for a value not in the list, such as an empty string, and
            // Math.Max turns that into 0, which selects None.
            rule.SelectedIndex = Math.Max(0, rule.Items.IndexOf(current));
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // Index 0 is None and is stored as an empty string, which Load maps back to None next
            // time.
            FieldName.SetValue(FieldsTitle, rule.SelectedIndex > 0 ? rule.SelectedItem.ToString() : "");
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
