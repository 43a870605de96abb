/*
 * Stores per-project display and scheduling options as properties with defaults, and shows the
 * AutoAdjust option on three menu items.
 */
using System.Collections.Generic;

namespace ObroBex.ProjectEngine
{
    public class ProjectSettings
    {
        /// <summary>
        /// No list is created here, so Rules is null until assigned.
        /// </summary>
        private List<string> rules;
        public List<string> Rules
        {
            get { return rules; }
            set { rules = value; }
        }

        private bool showTaskCalendar = true;
        public bool ShowTaskCalendar
        {
            get { return showTaskCalendar; }
            set { showTaskCalendar = value; }
        }
        private bool showOnlyWorkhours = true;
        public bool ShowOnlyWorkhours
        {
            get { return showOnlyWorkhours; }
            set { showOnlyWorkhours = value; }
        }
        private bool fishEyeEnabled = true;
        public bool FishEyeEnabled
        {
            get { return fishEyeEnabled; }
            set { fishEyeEnabled = value; }
        }
        /// <summary>
        /// FishEyeZoom is kept as text and is not read by any code in this class.
        /// </summary>
        private string fishEyeZoom = "M1";
        public string FishEyeZoom 
        {
            get { return fishEyeZoom; }
            set { fishEyeZoom = value; }
        }
        private bool showWeekNumbers = false;
        public bool ShowWeekNumbers
        {
            get { return showWeekNumbers; }
            set { showWeekNumbers = value; }
        }
        private bool showWeekends = true;
        public bool ShowWeekends
        {
            get { return showWeekends; }
            set { showWeekends = value; }
        }
        private bool scrumEnabled = false;
        public bool ScrumEnabled 
        {
            get { return scrumEnabled; }
            set { scrumEnabled = value; }
        }
        private int masterPlanGridHeight = 30;
        public int MasterPlanGridHeight 
        {
            get { return masterPlanGridHeight; }
            set { masterPlanGridHeight = value; }
        }
        /// <summary>
        /// AutoAdjust selects which item UpdateMenuStrip checks: 0 for hours, 1 for days (the
        /// default), 2 for week.
        /// </summary>
        private int autoAdjust = 1;
        public int AutoAdjust 
        {
            get { return autoAdjust; }
            set { autoAdjust = value; }
        }
        private bool criticalPath = false;
        public bool CriticalPath
        {
            get { return criticalPath; }
            set { criticalPath = value; }
        }
        public void UpdateMenuStrip(System.Windows.Forms.ToolStripMenuItem hoursToolStripMenuItem,
            System.Windows.Forms.ToolStripMenuItem daysToolStripMenuItem,
            System.Windows.Forms.ToolStripMenuItem weekToolStripMenuItem)
        {
            // All three items are unchecked first, so exactly one stays checked for 0, 1 or 2, and
            // none for any other value.
            daysToolStripMenuItem.Checked = false;
            weekToolStripMenuItem.Checked = false;
            hoursToolStripMenuItem.Checked = false;

            switch (this.AutoAdjust)
            {
                case 0:
                    hoursToolStripMenuItem.Checked= true;
                    break;
                case 1:
                    daysToolStripMenuItem.Checked = true;
                    break;
                case 2:
                    weekToolStripMenuItem.Checked = true;
                    break;
            }
        }
    }

}
