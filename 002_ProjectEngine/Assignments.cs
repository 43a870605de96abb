/*
 * Models one resource's assignment to a task. It keeps one time-scale entry per working day and
 * derives cost and earned-value figures from the task's price or the user's price. ChangeTimeScale
 * and ChangeTimeScaleOvertime find or create the entry for a date. When a new entry falls outside
 * Start or Finish, they extend those dates while TypeName is temporarily TimeScale, then set it
 * back to Assignment. Every cost property finds the task by TaskEUID in the active project and
 * uses its TimePrice. When that price is zero, it uses the assigned user's CalcHourlyPrice
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObroBex.ProjectEngine
{
    public class Assignments : ProjectBase
    {
        public List<TimeScaleData> TimeScaleData
        {
            get { return timeScaleData; }
            set { timeScaleData = value; }
        }
        int _taskeuid;

        public int TaskEUID
        {
            get { return _taskeuid; }
            set { _taskeuid = value; }
        }

         List<TimeScaleData> timeScaleData = new List<TimeScaleData>();

        public Assignments()
        {
           
            AssignmentObject = this;
            TypeName = TransationType.Assignment;
        }

        internal void ChangeTimeScale(DateTime dt, decimal hours, bool Add)
        {
            // Dates outside Start to Finish are ignored. The check compares full DateTime values,
            // so a dt later in the day than Finish is also ignored.
            if (dt <= Finish && dt >= Start)
            {
                var tsc = timeScaleData.FirstOrDefault(ts => ts.WorkingDate.Date.Equals(dt.Date));
                if (tsc == null)
                {
                    tsc = new TimeScaleData();
                    tsc.WorkingDate = dt.Date;
                    timeScaleData.Add(tsc);
                    tsc.Overtime = 0;
                    // The end time on that day is the calendar's WorkStart plus the hours. For
                    // example, WorkStart 8 and hours 3 give 11:00, and Finish moves there if it is
                    // earlier.
                    decimal hr = Project.ActiveProject.BaseCalander.WorkStart +hours;
                    TimeSpan ts = TimeSpan.FromHours((double)hr);
                    DateTime dtt = new DateTime(dt.Year, dt.Month, dt.Day, ts.Hours, ts.Minutes,0);
               
                    // The date changes run while TypeName is TimeScale, and TypeName is restored
                    // to Assignment right after.
                    TypeName = TransationType.TimeScale;
                    if (Finish < dtt) ChangeFinishDate(dtt);
                    if (Start.Date > dtt) ChangeStartDate(dtt);
                    
                    TypeName = TransationType.Assignment;

                }
                // With Add false the day's hours are replaced, and with Add true they accumulate.
                // For example, an existing 2 plus 3 gives 5.
                if (!Add)
                    tsc.Hours = hours;
                else
                    tsc.Hours += hours;
                // If the daily hours sum above Work, Work is raised to that sum. For example, Work
                // 10 with entries 4 and 8 becomes 12. Otherwise only remainingWork is recomputed
                // as Work minus ActualWork.
                if (timeScaleData.Sum(t => t.Hours) > Work) ChangeWork(timeScaleData.Sum(t => t.Hours));
                else remainingWork = Work - ActualWork;
            }
        }

        /// <summary>
        /// Unlike ChangeTimeScale, there is no Start/Finish range check here. A new entry for an
        /// outside day stretches the dates to that day, and overtime always replaces the stored
        /// value.
        /// </summary>
        internal void ChangeTimeScaleOvertime(DateTime dt, decimal hours)
        {
            TimeScaleData tsc = timeScaleData.FirstOrDefault(ts => ts.WorkingDate.Date.Equals(dt.Date));
            if (tsc == null)
            {
                tsc = new TimeScaleData();
                tsc.WorkingDate = dt.Date;
                timeScaleData.Add(tsc);
                tsc.Hours = 0;
               
                TypeName = TransationType.TimeScale;
                if (Finish.Date < dt.Date) ChangeFinishDate(dt.Date);
                if (Start.Date > dt.Date) ChangeStartDate(dt.Date);
                TypeName = TransationType.Assignment;

            }
            tsc.Overtime = hours;
        }

        int userid=0;

        /// <summary>
        /// Setting the id also rebuilds Name from the matching user in the active project. An
        /// unknown id leaves the previous Name unchanged.
        /// </summary>
        public int UserID
        {
            get { return userid; }
            set {
                userid = value;
                var user = Project.ActiveProject.Users.FirstOrDefault(us => us.Userid == value);
                if (user != null)
                {
                    Name = user.Name + " " + user.LastName;
                }
                      }
        }

        public override decimal PV_BCWS
        {
            get {
                // Planned value is 0 when the task is not found, whereas the other cost properties
                // throw from Single in that case.
                if (Project.ActiveProject.GetAllTasks().Any(ie => ie.EUID == TaskEUID))
                {  decimal price;
                // Baseline work is used, falling back to current Work when the baseline is zero.
                // For example, Work 10, TimePrice 0 and a user price of 50 give 500.
                decimal work = WorkBaselineWork == 0 ? Work : WorkBaselineWork;
                    price = Project.ActiveProject.GetAllTasks().Single(ie => ie.EUID == TaskEUID).TimePrice;
                    if (price == 0)
                        price = Project.ActiveProject.Users.Single(ie => ie.Userid == UserID).CalcHourlyPrice();

                    

                
                    return work * price;
                    

                }
                return 0;
            }
        }

        public override decimal EstimateCost
        {
            get
            {
                decimal tp = Project.ActiveProject.GetAllTasks().Single(ie => ie.EUID == TaskEUID).TimePrice;
                tp = tp == 0 ? Project.ActiveProject.Users.Single(ie => ie.Userid == UserID).CalcHourlyPrice() : tp;


                // The cost properties differ only in the work multiplied by the price: Work here,
                // WorkBaselineWork for BAC, ActualWork for AC, and RemainingWork for ETC.
                return Work * tp;
            }
        }

        public override decimal BAC
        {
            get
            {
                decimal tp = Project.ActiveProject.GetAllTasks().Single(ie => ie.EUID == TaskEUID).TimePrice;
                tp = tp == 0 ? Project.ActiveProject.Users.Single(ie => ie.Userid == UserID).CalcHourlyPrice() : tp;
                return WorkBaselineWork * tp;
            }
        }

        public decimal AssignmentTimePrice { get
            {
                decimal tp = Project.ActiveProject.GetAllTasks().Single(ie => ie.EUID == TaskEUID).TimePrice;
                tp = tp == 0 ? Project.ActiveProject.Users.Single(ie => ie.Userid == UserID).CalcHourlyPrice() : tp;


            return tp;
        } 
        }
        public override decimal AC_ACWP
        {
            get
            {
                decimal tp = Project.ActiveProject.GetAllTasks().Single(ie => ie.EUID == TaskEUID).TimePrice;
                tp = tp == 0 ? Project.ActiveProject.Users.Single(ie => ie.Userid == UserID).CalcHourlyPrice() : tp;
                return tp * ActualWork;
            }
        }

        public override decimal ETC
        {
            get
            {
                decimal tp = Project.ActiveProject.GetAllTasks().Single(ie => ie.EUID == TaskEUID).TimePrice;
                tp = tp == 0 ? Project.ActiveProject.Users.Single(ie => ie.Userid == UserID).CalcHourlyPrice() : tp;

                
                return tp * RemainingWork;
            }
        }
    }
}
