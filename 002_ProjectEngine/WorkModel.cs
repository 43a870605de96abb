/*
 * Data holders for scheduling: time booked per task assignment and date, dependencies between
 * tasks with a lag, users with pay rates and a calendar, and baseline snapshots of task figures.
 * The classes share no state. The only logic is the lag rule in TaskLink and the hourly price in
 * User.
 */
namespace ObroBex.ProjectEngine
{
    using System;

    public class WorkTime
    {
        private int taskid = 0;
        private int assignmentid ;
        private DateTime workingDate;
        private int time=0;

        public  int TaskEuid { get { return taskid; } set { taskid = value; } }
        public int Assignmentid { get { return assignmentid; } set { assignmentid = value; } }
        public DateTime WorkingDate { get { return workingDate; } set { workingDate = value; } }
        public int Time { get { return time; } set { time = value; } }

    }

    public class TaskLink
    {
        
        private double lag = 0;
        
        public  int FromTaskEUID { get; set; }
        public  int ToTaskEUID { get; set; }
       
        public double Lag
        {
            // A lag of 0 is stored as 1, so any set value is non-zero. For example, Lag = 0 reads
            // back as 1 and Lag = 2.5 reads back as 2.5. The field stays 0 only until the first
            // set.
            set { lag = value; if (lag == 0) lag = 1; }
            get { return lag; }
        }
    }
    public class User
    {
        private decimal _HourRate = 0;
        private BaseCalander baseCalander = new BaseCalander();

        public  string Name { get; set; }
        public  string LastName { get; set; }
        public  string Initials { get; set; }
        public  bool IsGeneric { get; set; }
        public  string Type { get; set; }
      
        
        public  decimal HourRate { get { return _HourRate; } set { _HourRate = value; } }

        public  decimal OvertimeRate { get; set; }
        public  int Userid { get; set; }
        public  string Currency { get; set; }
        public decimal CurrencyRate { get; set; }
       
        /// <summary>
        /// Converts the hourly rate with the currency rate. For example, 50 × 0.9 gives 45.
        /// CurrencyRate defaults to 0, so the price is 0 until a rate is set.
        /// </summary>
        internal decimal CalcHourlyPrice()
        {
            return (this.HourRate * this.CurrencyRate);
        }

        /// <summary>
        /// Starts as a new BaseCalander, so it is not null unless null is assigned.
        /// </summary>
        public BaseCalander BaseCalander
        {
            set { baseCalander = value; }
            get { return baseCalander; }
        }

    }
    public class BaseLine
    {
        public  int EUID { get; set; }
        public  decimal WorkProcent { get; set; }
        public  decimal RemainingWork { get; set; }
        public  decimal Duration { get; set; }
        public  decimal Work { get; set; }
        public  decimal ActualWork { get; set; }
        public  DateTime Start { get; set; }
        public  DateTime Finish { get; set; }
        public  DateTime BaseLineDate { get; set; }

    }
}
