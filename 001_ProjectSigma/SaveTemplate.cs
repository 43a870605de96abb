/*
 * Dialog that saves the active project as a .ptmp template in a per-user templates folder.
 * save_Click checks the typed name, creates the folder if needed and asks before replacing an
 * existing file. It then passes the path to the active project's SaveProject, and the dialog
 * closes with OK only when that call returns true.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ObroBex.ProjectEngine;

namespace ObroBex
{
    public partial class SaveTemplate : Form
    {
        public SaveTemplate()
        {
            InitializeComponent();
        }

        /// <summary>The templates folder under the user's application data, listed by OpenTemplates.</summary>
        internal static string TemplateFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ProjectSigma", "Templates"); }
        }

        private void save_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            // Rejecting characters that are invalid in file names, such as a path separator, keeps
            // the name a single file name under TemplateFolder.
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBox.Show("Please enter a valid template name", "Save template", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // CreateDirectory does nothing when the folder already exists, so it can run on every
            // save.
            Directory.CreateDirectory(TemplateFolder);
            string file = Path.Combine(TemplateFolder, name + ".ptmp");
            // Answering No returns without saving and leaves the dialog open for another name.
            if (File.Exists(file) && MessageBox.Show("The template " + name + " exists, do you want to replace it?", "Save template", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            if (Project.ActiveProject.SaveProject(file))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
