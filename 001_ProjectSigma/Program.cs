using System;
using System.Windows.Forms;

namespace ObroBex
{
    static class Program
    {
        /// <summary>
        /// Starts the main window with a new project, or the .proj file given on the command line.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Both must be set before the first window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An empty path means no file was given on the command line.
            Application.Run(new Main(args.Length > 0 ? args[0] : ""));
        }
    }
}
