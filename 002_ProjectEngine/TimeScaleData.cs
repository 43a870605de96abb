using System;

namespace ObroBex.ProjectEngine
{
    public class TimeScaleData
    {
        private DateTime workingDate;
        public DateTime WorkingDate
        {
            get { return workingDate; }
            set { workingDate = value; }
        }
        private decimal hour;
        public decimal Hours 
        {
            get { return hour; }
            set { hour = value; }
        }
        private decimal overtime;
        public decimal Overtime
        {
            get { return overtime; }
            set { overtime = value; }
        }
    }

}
