using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ObroBex
{
    public partial class OpenTemplates : Form
    {
        /// <summary>
        /// Dialog for picking a template file, its optional new start date and whether its tasks
        /// open as a new project, are appended or are inserted.
        /// </summary>
        public OpenTemplates()
        {
            InitializeComponent();
            this.Load += new EventHandler(OpenTemplates_Load);
        }

        /// <summary>The chosen template file.</summary>
        public string TempName
        {
            // Returns "" when nothing is selected; otherwise the full path, not the name shown in
            // the list.
            get { return templates.SelectedItem == null ? "" : ((TemplateFile)templates.SelectedItem).Path; }
        }

        /// <summary>The template's new start, MinValue = keep its dates.</summary>
        public DateTime ChangeDate
        {
            // Only the date part is kept, so any time of day in the picker is dropped.
            get { return startDate.Checked ? startDate.Value.Date : DateTime.MinValue; }
        }

        /// <summary>Append the template's tasks to the project.</summary>
        public bool Add
        {
            // When both Add and Insert are false, the template opens as a new project.
            get { return rbAdd.Checked; }
        }

        /// <summary>Insert the template's tasks at the selected task.</summary>
        public bool Insert
        {
            get { return rbInsert.Checked; }
        }

        void OpenTemplates_Load(object sender, EventArgs e)
        {
            if (Directory.Exists(SaveTemplate.TemplateFolder))
            {
                // Sorted by full path, so the list order follows file names within the folder.
                foreach (string file in Directory.GetFiles(SaveTemplate.TemplateFolder, "*.ptmp").OrderBy(f => f))
                    templates.Items.Add(new TemplateFile(file));
            }
            // Preselects the first template so OK works without a click.
            if (templates.Items.Count > 0)
                templates.SelectedIndex = 0;
        }

        private void browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog1.Filter = "Projectsigma Templates (*.ptmp)|*.ptmp";
            // Items.Add returns the new index, which selects the browsed file at once.
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                templates.SelectedIndex = templates.Items.Add(new TemplateFile(openFileDialog1.FileName));
        }

        private void ok_Click(object sender, EventArgs e)
        {
            if (templates.SelectedItem == null)
            {
                MessageBox.Show("Please select a template", "Open template", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only a selected template closes the dialog with OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        class TemplateFile
        {
            internal TemplateFile(string path)
            {
                Path = path;
            }
            internal string Path { get; private set; }
            public override string ToString()
            {
                // The list shows each file by name only, without folder or extension.
                return System.IO.Path.GetFileNameWithoutExtension(Path);
            }
        }
    }
}
