/*
 * Models a working calendar: a daily window that starts at WorkStart and lasts WorkingHours, with
 * weekends off by default, and CalPeriod ranges that mark dates as working or non-working. AddDays
 * and SubtractDays walk a date one hour at a time and use up only hours inside the window on
 * non-holiday dates. CalcDuration and CalculateDays count working days between two dates. Every
 * one of them relies on the private IsHolliday, and the public overload swaps in another user's
 * calendar from the active project.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ObroBex.ProjectEngine;
using System.Linq;

namespace ObroBex.ProjectEngine
{
   public class BaseCalander
    {
        CultureInfo selectedCulture = new CultureInfo("en-US");
        DateTimeFormatInfo DTFI;

        List<CalPeriod> calPeriod = new List<CalPeriod>();

        decimal workingHours = 8;
        decimal lastworkStart = -1;
        decimal workStart = 8;
        decimal workFinish = 16;
        double workPause = 1;

        public BaseCalander()
        {
            DTFI = selectedCulture.DateTimeFormat;
        }

        public CultureInfo SelectedCulture
        {
            get { return selectedCulture; }
        }
        
        public List<CalPeriod> CalPeriod
        {
            get { return calPeriod; }
        }
        
        public decimal WorkingHours
        {
            get { return workingHours; }
            set { workingHours = value; }
        }
        
        public decimal LastworkStart
        {
            get { return lastworkStart; }
            set { lastworkStart = value; }
        }
        
        public decimal WorkStart
        {
            get { return workStart; }
            set { workStart = value; }
        }

        /// <summary>
        /// Derived, not stored: WorkStart 8 plus WorkingHours 8 gives 16, so changing either one
        /// moves the end of the day.
        /// </summary>
        public decimal WorkFinish
        {
            get { return WorkStart + workingHours; }

        }
        
        public double WorkPause
        {
            get { return workPause; }
            set { workPause = value; }
        }



        public void SetCulture(string Code)
        {
            // If the culture name is unknown, new CultureInfo throws before either field is
            // assigned, so the previous culture stays in place.
            selectedCulture = new CultureInfo(Code);
            DTFI = selectedCulture.DateTimeFormat;
        }
        
        public DateTime SubtractDays(DateTime date, double days)
        {
            DateTime UpdatedDate = date;
            double remainingHours = (double)WorkingHours * days;
            TimeSpan endwork = TimeSpan.FromHours((double)WorkFinish);
            while (remainingHours > 0)
            {
                // Days are first turned into hours (1 day at 8 working hours is 8). This test
                // counts the hour ending at UpdatedDate, so with the defaults hours 9 to 16
                // qualify. Example: Monday 10:00 minus 0.25 days counts 10:00 and 9:00 and returns
                // 8:00, one step past the last counted hour.
                if (UpdatedDate.Hour > WorkStart && UpdatedDate.Hour <= endwork.Hours && !IsHolliday(UpdatedDate))
                {
                    remainingHours--;
                }
                UpdatedDate = UpdatedDate.AddHours(-1);
            }
            return UpdatedDate;
        }
        
        public int CalcDuration(DateTime Fromdate, DateTime Todate)
        {
            int dayCount = 0;
            while (Fromdate < Todate)
            {
                Fromdate = Fromdate.AddHours(1);
                TimeSpan endTime = TimeSpan.FromHours((double)WorkFinish);
                // A day ends at WorkFinish's hour and minutes plus 59 seconds. Once the hourly
                // step passes that point, one day is counted and Fromdate jumps to WorkStart on
                // the next non-holiday date. Example with the defaults: Monday 8:00 to Tuesday
                // 10:00 passes Monday 16:00:59 at 17:00, counts 1, resumes at Tuesday 8:00 and
                // stops at 10:00. It returns 1, because hours of the final partial day add
                // nothing.
                DateTime endDate = new DateTime(Fromdate.Year, Fromdate.Month, Fromdate.Day, endTime.Hours, endTime.Minutes, 59);
                if (endDate < Fromdate)
                {
                    dayCount++;
                    Fromdate = Fromdate.AddDays(1);
                    bool notWorkingDay = true;
                    while (notWorkingDay)
                    {
                        TimeSpan startTime = TimeSpan.FromHours((double)WorkStart);
                        Fromdate = new DateTime(Fromdate.Year, Fromdate.Month, Fromdate.Day, startTime.Hours, startTime.Minutes, 0);
                        if (!IsHolliday(Fromdate))
                            notWorkingDay = false;
                        else
                            Fromdate = Fromdate.AddDays(1);
                    }
                }
            }
            return dayCount;
        }
        
        public DateTime AddDays(DateTime date, double days)
        {
            DateTime UpdatedDate = date;
            double remainingHours = (double)WorkingHours * days;
            TimeSpan endwork = TimeSpan.FromHours((double)WorkFinish);
            while (remainingHours > 0)
            {
                // Mirrors SubtractDays but counts the hour starting at UpdatedDate, so with the
                // defaults hours 8 to 15 qualify. Example with no periods set: Friday 15:00 plus
                // 0.25 days counts 15:00, skips the evening and the weekend, counts Monday 8:00
                // and returns Monday 9:00.
                if (UpdatedDate.Hour >= WorkStart && UpdatedDate.Hour < endwork.Hours && !IsHolliday(UpdatedDate))
                {
                    remainingHours--;
                }
                UpdatedDate = UpdatedDate.AddHours(1);
            }
            return UpdatedDate;
        }
        
        public TimeSpan GetStartWork()
        {
            return TimeSpan.FromHours((double)workStart);
        }
        
        public double CalculateDays(DateTime Startdate, DateTime Finishdate)
        {
            int dayCount = 0;
            // Counts non-holiday dates from Startdate's date up to, but not including,
            // Finishdate's date; Friday to the following Monday gives 1.
            for (DateTime i = Startdate.Date; i < Finishdate.Date; i = i.AddDays(1))
            {
                if (!IsHolliday(i)) dayCount++;
            }
            return dayCount;
        }
        
        public bool IsHolliday(DateTime Currentdate, int Userid)
        {
            if (Userid == 0) return IsHolliday(Currentdate);
            // The id must match a user of the active project; otherwise FirstOrDefault yields null
            // and reading BaseCalander throws.
            BaseCalander userCalendar = Project.ActiveProject.Users.FirstOrDefault(cal => cal.Userid == Userid).BaseCalander;
            bool isHoliday = Currentdate.DayOfWeek == DayOfWeek.Sunday || Currentdate.DayOfWeek == DayOfWeek.Saturday;
            // The user's periods decide only when one of them covers the date; otherwise this
            // calendar's own rule applies.
            if (userCalendar.CalPeriod.Any(cal => cal.From.Date <= Currentdate.Date && cal.To.Date >= Currentdate.Date))
            {
                if (isHoliday && userCalendar.CalPeriod.Any(cal => cal.From.Date <= Currentdate.Date && cal.To.Date >= Currentdate.Date && cal.Working)) isHoliday = false;
                if (!isHoliday && userCalendar.CalPeriod.Any(cal => cal.From.Date <= Currentdate.Date && cal.To.Date >= Currentdate.Date && !cal.Working)) isHoliday = true;
            }
            else isHoliday = IsHolliday(Currentdate);
            return isHoliday;
        }

        private bool IsHolliday(DateTime Currentdate)
        {
            bool isHoliday = Currentdate.DayOfWeek == DayOfWeek.Sunday || Currentdate.DayOfWeek == DayOfWeek.Saturday;

            // A covering working period turns a weekend into a workday. The non-working check runs
            // afterwards, so where both kinds of period cover a date, the non-working period wins
            // on weekdays and weekends alike.
            if (isHoliday && CalPeriod.Any(cal => cal.From.Date <= Currentdate.Date && cal.To.Date >= Currentdate.Date && cal.Working)) isHoliday = false;

            if (!isHoliday && CalPeriod.Any(cal => cal.From.Date <= Currentdate.Date && cal.To.Date >= Currentdate.Date && !cal.Working)) isHoliday = true;

            return isHoliday;
        }
        
    }
}
