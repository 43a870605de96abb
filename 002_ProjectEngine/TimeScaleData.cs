/*
 * One calendar day's entry in an assignment's time scale: the date, the hours worked that day, and
 * an overtime figure.
 */
using System;

namespace ObroBex.ProjectEngine
{
    public class TimeScaleData
    {
        /// <summary>
        /// UpdateTimeScaleData sets this to a date with no time part.
        /// </summary>
        private DateTime workingDate;
        public DateTime WorkingDate
        {
            get { return workingDate; }
            set { workingDate = value; }
        }
        private decimal hours;
        public decimal Hours 
        {
            get { return hours; }
            set { hours = value; }
        }
        private decimal overtime;
        public decimal Overtime
        {
            get { return overtime; }
            set { overtime = value; }
        }
    }

}
