using System;
using System.Globalization;
using System.Windows.Forms;

namespace ObroBex.Winforms
{
    /// <summary>
    /// Week picker: Week is the number the user picked (this week's by default).
    /// </summary>
    public partial class WeekNumber : Form
    {
        public int Week
        {
            get { return (int)numWeek.Value; }
        }

        public WeekNumber()
        {
            InitializeComponent();
            // Weeks start on Monday, and week 1 holds the year's first four-day week. The result
            // lies in 1–53, numWeek's range.
            numWeek.Value = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(DateTime.Today, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }
    }
}
