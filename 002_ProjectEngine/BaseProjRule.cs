/*
 * Scheduling rules used by the task calculator. Each method walks the active project's base
 * calendar hour by hour to turn start, finish, work and units into one another. CalcWork and
 * CalcUnit count the working hours between Start and Finish. CalcFinishDate does the reverse: it
 * spends work hours from Start, and CalcDuration drives it with a day count. UpdateTimeScaleData
 * spreads actual work over an assignment's calendar days. All of them read and write fields of the
 * passed ProjectBase and use Project.ActiveProject.BaseCalander, so an active project must be set
 * before any call.
 */
using System;

namespace ObroBex.ProjectEngine
{
    class BaseProjRule
    {
        public enum ChangeValue
        {
            Work,
            Duration,
            Start,
            Finish
        }

        /// <summary>
        /// Verify the duration date calc
        /// </summary>
        /// <param name="pbase"></param>
        /// <returns></returns>
        protected internal void CalcWork(ProjectBase pbase)
        {
            // Start is a local copy, so pbase.Start itself is not moved by this walk.
            var Start = pbase.Start;
            // Unit is a percentage, so 50 becomes a 0.5 share of each counted hour.
            var unit = pbase.Unit / 100;
            decimal work = 0;
            decimal projectWorkStart = Project.ActiveProject.BaseCalander.WorkStart;
            decimal projectWorkFinish = Project.ActiveProject.BaseCalander.WorkFinish;
            // Only assignments pass a user to the holiday check; every other type checks with user
            // 0.
            var userid = pbase.TypeName == TransationType.Assignment ? pbase.AssignmentObject.UserID : 0;
            // Finish is pushed forward a whole day at a time until it leaves a holiday, so the
            // stored Finish can change as a side effect.
            while (Project.ActiveProject.BaseCalander.IsHolliday(pbase.Finish, userid))
            {
                pbase.Finish = pbase.Finish.AddDays(1);
            }
            double duration = (pbase.Finish - Start).TotalHours;
            TimeSpan workFinishSpan = TimeSpan.FromHours((double)projectWorkFinish);
            TimeSpan workStartSpan = TimeSpan.FromHours((double)projectWorkStart);

            DateTime nextHour, dayWorkEnd, nextDay;
            // Each pass moves Start on by one hour, by a final fractional hour, by a whole day
            // over a holiday, or to the next day's WorkStart once the next hour would pass that
            // day's WorkFinish. Every hour step adds 1 to work, the fractional last step included.
            // Only the day's end is checked, so hours before WorkStart on a working day are
            // counted too.
            while (duration > 0)
            {
                nextHour = Start.AddHours(1);
                dayWorkEnd = new DateTime(nextHour.Year, nextHour.Month, nextHour.Day, workFinishSpan.Hours, workFinishSpan.Minutes, workFinishSpan.Seconds);
                if (Project.ActiveProject.BaseCalander.IsHolliday(Start, userid))
                {
                    Start = Start.AddHours(24);
                }
                else
                {
                    if (nextHour <= dayWorkEnd)
                    {
                        if (duration < 1)
                            Start = Start.AddHours(duration);
                        else Start = Start.AddHours(1);
                        work++;
                    }
                    else
                    {
                        nextDay = Start.AddDays(1);
                        Start = new DateTime(nextDay.Year, nextDay.Month, nextDay.Day, workStartSpan.Hours, workStartSpan.Minutes, 0);
                    }
                }
                duration = (pbase.Finish - Start).TotalHours;
            }
            // Example: Start 8:00 and Finish 12:00 on a working day with WorkFinish 17 give four
            // hour steps, so work is 4; at Unit 50 localwork becomes 2 and duration 4.
            pbase.localwork = work * unit;
            pbase.duration = work;
        }
        /// <summary>
        /// Calc the duration when value is Work, Start and Finish
        /// </summary>
        /// <param name="pbase"></param>
        /// <returns></returns>
        protected internal void CalcDuration(ProjectBase pbase)
        {
            // localwork is saved because CalcFinishDate reads it as the work to spend; it is put
            // back once the finish is found.
            var tlocalwork = pbase.localwork;
            pbase.Unit = 100;
            // ValueChanged is read as a number of working days: 2 days at 8 WorkingHours become 16
            // hours, spent at a Unit of 100.
            pbase.localwork = Convert.ToDecimal(pbase.ValueChanged) * Project.ActiveProject.BaseCalander.WorkingHours;
            pbase.finish = CalcFinishDate(pbase);
            pbase.localwork = tlocalwork;
            // Unit is left at 100 and ValueChanged is cleared so a later call does not reuse it.
            // pbase.duration keeps what CalcFinishDate set from the temporary work.
            pbase.Unit= 100;
            pbase.ValueChanged = 0;
        }
        /// <summary>
        /// Verify the Unit calc of the resource, Work, Start ou Finish
        /// </summary>
        /// <param name="pbase"></param>
        /// <returns></returns>
        protected internal void CalcUnit(ProjectBase pbase)
        {
            var Start = pbase.Start;
            var userid = pbase.TypeName == TransationType.Assignment ? pbase.AssignmentObject.UserID : 0;
            decimal work = 0;
            decimal projectWorkStart = Project.ActiveProject.BaseCalander.WorkStart;
            decimal projectWorkFinish = Project.ActiveProject.BaseCalander.WorkFinish;
            // Same Finish adjustment and hour walk as CalcWork; work ends as the count of hour
            // steps between Start and Finish.
            while (Project.ActiveProject.BaseCalander.IsHolliday(pbase.Finish, userid))
            {
                pbase.Finish = pbase.Finish.AddDays(1);
            }
            double duration = (pbase.finish - Start).TotalHours;
            TimeSpan workFinishSpan = TimeSpan.FromHours((double)projectWorkFinish);
            TimeSpan workStartSpan = TimeSpan.FromHours((double)projectWorkStart);
            DateTime nextHour, dayWorkEnd, nextDay;
            while (duration > 0)
            {
                nextHour = Start.AddHours(1);
                dayWorkEnd = new DateTime(nextHour.Year, nextHour.Month, nextHour.Day, workFinishSpan.Hours, workFinishSpan.Minutes, workFinishSpan.Seconds);
                if (Project.ActiveProject.BaseCalander.IsHolliday(Start, userid))
                {
                    Start = Start.AddHours(24);
                }
                else
                {
                    if (nextHour <= dayWorkEnd)
                    {
                        if (duration < 1)
                            Start = Start.AddHours(duration);
                        else Start = Start.AddHours(1);
                        work++;
                    }
                    else
                    {
                        nextDay = Start.AddDays(1);
                        Start = new DateTime(nextDay.Year, nextDay.Month, nextDay.Day, workStartSpan.Hours, workStartSpan.Minutes, 0);
                    }
                }
                duration = (pbase.Finish - Start).TotalHours;
            }

            decimal unit;
            // When a value other than Unit changed, Unit is solved as Work per counted hour in
            // percent: Work 8 over 16 hours gives 0.5, stored as 50. With no counted hours Unit is
            // divided and then multiplied by 100, so it stays as it was.
            if (!pbase.valuename.Equals("Unit"))
            {
                pbase.Unit = work > 0 ? pbase.Work / work : pbase.Unit / 100;
                pbase.duration = work;
                pbase.Unit = pbase.Unit * 100;
            }
            else
            {
                // When Unit itself changed, work is recomputed from it exactly as in CalcWork.
                unit = pbase.Unit / 100;
                pbase.localwork = work * unit;
                pbase.duration = work;
            }
        }
        /// <summary>
        /// Include data in graph
        /// </summary>
        /// <param name="pbase"></param>
        /// <returns></returns>
        internal void UpdateTimeScaleData(ProjectBase pbase)
        {
            Assignments Item = pbase.AssignmentObject;
            TimeSpan t = pbase.Finish - pbase.Start;
            // days counts whole 24-hour spans. If Finish is earlier in its day than Start, the
            // last calendar date falls outside the loop.
            int days = t.Days;
            Item.TimeScaleData.Clear();
            // The list is cleared first, so zero actual work leaves the assignment with no entries
            // at all.
            if (pbase.actualwork == 0) { return; }
            decimal Value = Helper.IsNumeric(pbase.ValueChanged) ? Convert.ToDecimal(pbase.ValueChanged) : 0;
            // A numeric, non-zero ValueChanged overrides actualwork as the total to spread;
            // ValueChanged is reset right after, so it is used once.
            decimal totalvalue = Value != 0 ? Value : pbase.actualwork;
            pbase.ValueChanged = 0;
            decimal unit = pbase.Unit / 100;
            for (int i = 0; i <= days; i++)
            {
                DateTime dt = pbase.Start.AddDays(i);
                TimeScaleData td = new TimeScaleData();
                td.WorkingDate = dt.Date;
                // A day's default capacity is a full working day scaled by Unit; holidays get no
                // entry.
                decimal hours = Project.ActiveProject.BaseCalander.WorkingHours * unit;
                if (!Project.ActiveProject.BaseCalander.IsHolliday(dt, Item.UserID))
                {
                    // A task that starts and ends on one day gets just its own span; the first of
                    // several days gets the hours from Start to WorkFinish.
                    if (pbase.Start.Date == dt.Date && pbase.Start.Date == pbase.Finish.Date)
                    {
                        hours = (decimal)(pbase.Finish - pbase.Start).TotalHours * unit;
                    }
                    else if (pbase.Start.Date == dt.Date)
                    {
                        decimal startHour = pbase.Start.Hour + (pbase.Start.Minute / 60m);
                        hours = (Project.ActiveProject.BaseCalander.WorkFinish - startHour) * unit;
                    }

                    // Days are filled in order until the total runs out: 20 hours at 8 a day, with
                    // a 9:00 start and WorkFinish 17, give 8, 8 and 4. A day whose capacity equals
                    // the remainder takes it and ends the loop; work left after the last date gets
                    // no entry.
                    if(totalvalue > hours)
                    {
                        td.Hours = hours;
                        totalvalue = totalvalue - hours;
                        Item.TimeScaleData.Add(td);
                    }
                    else
                    {
                        td.Hours = totalvalue;
                        Item.TimeScaleData.Add(td);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Recalc the finishdate wiht start and work.
        /// </summary>
        /// <param name="pbase"></param>
        /// <returns></returns>
        protected internal DateTime CalcFinishDate(ProjectBase pbase)
        {
            // Start is moved past holidays a whole day at a time and written back to pbase.Start
            // before the walk.
            DateTime Start = pbase.start;
            var unit = pbase.Unit / 100;
            // Work is the number of calendar hours to spend, localwork divided by the unit share:
            // 8 hours at Unit 50 need 16. Unit must not be 0, since decimal division by zero
            // throws.
            decimal Work = pbase.localwork / unit;
            var userid = pbase.TypeName == TransationType.Assignment ? pbase.AssignmentObject.UserID : 0;
            while (Project.ActiveProject.BaseCalander.IsHolliday(Start, userid))
            {
                Start = Start.AddDays(1);
            }

			pbase.Start = Start;
            DateTime current = Start;
            decimal projectWorkingHours = Project.ActiveProject.BaseCalander.WorkingHours;
            decimal projectWorkStart = Project.ActiveProject.BaseCalander.WorkStart;
            // Here the day ends at WorkStart plus WorkingHours, not at the calendar's WorkFinish.
            decimal projectWorkFinish = projectWorkStart + projectWorkingHours;
            TimeSpan workFinishSpan = TimeSpan.FromHours((double)projectWorkFinish);
            TimeSpan workStartSpan = TimeSpan.FromHours((double)projectWorkStart);
            while (Work > 0)
            {
                DateTime nextHour = current.AddHours(1);
                DateTime dayWorkEnd = new DateTime(nextHour.Year, nextHour.Month, nextHour.Day, workFinishSpan.Hours, workFinishSpan.Minutes, workFinishSpan.Seconds);
                if (Project.ActiveProject.BaseCalander.IsHolliday(current, userid))
                {
                    current = current.AddHours(24);
                }
                else
                {
                    // Example with WorkStart 8 and WorkingHours 8: starting at 9:00 with Work 10,
                    // seven hours reach 16:00, the walk jumps to 8:00 next day, and three more end
                    // at 11:00. A fractional remainder is added as it is and takes Work below
                    // zero, which ends the loop.
                    if (nextHour <= dayWorkEnd)
                    {
                        if (Work < 1)
                            current = current.AddHours((double)Work);
                        else current = current.AddHours(1);
                        Work--;
                    }
                    else
                    {
                        DateTime nextDay = current.AddDays(1);
                        current = new DateTime(nextDay.Year, nextDay.Month, nextDay.Day, workStartSpan.Hours, workStartSpan.Minutes, 0);
                    }
                }
            }
            // duration gets the hour count Work started with, and the finish field receives the
            // result as well as the return value.
            pbase.duration = pbase.localwork / unit;
            pbase.finish = current;
            return current;
        }
    }
}
