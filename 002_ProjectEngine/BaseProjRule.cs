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
            var Start = pbase.Start;
            var unit = pbase.Unit / 100;
            decimal work = 0;
            decimal projectWorkingHours = Project.ActiveProject.BaseCalander.WorkingHours;
            decimal projectWorkStart = Project.ActiveProject.BaseCalander.WorkStart;
            decimal projectWorkFinish = Project.ActiveProject.BaseCalander.WorkFinish;
            var userid = pbase.TypeName == TransationType.Assignment ? pbase.AssignmentObject.UserID : 0;
            while (Project.ActiveProject.BaseCalander.IsHolliday(pbase.Finish, userid))
            {
                pbase.Finish = pbase.Finish.AddDays(1);
            }
            double duration = (pbase.Finish - Start).TotalHours;
            TimeSpan projectWorkStartSpan = TimeSpan.FromHours((double)projectWorkFinish);
            TimeSpan projectWorkFinishSpan = TimeSpan.FromHours((double)projectWorkStart);

            DateTime dht, dh, dhj, dhj2;
            while (duration > 0)
            {
                dht = Start.AddHours(1);
                dh = new DateTime(dht.Year, dht.Month, dht.Day, projectWorkStartSpan.Hours, projectWorkStartSpan.Minutes, projectWorkStartSpan.Seconds);
                if (Project.ActiveProject.BaseCalander.IsHolliday(Start, userid))
                {
                    Start = Start.AddHours(24);
                }
                else
                {
                    if (dht <= dh)
                    {
                        if (duration < 1)
                            Start = Start.AddHours((double)duration);
                        else Start = Start.AddHours(1);
                        work++;
                    }
                    else
                    {
                        dhj = Start.AddDays(1);
                        dhj2 = new DateTime(dhj.Year, dhj.Month, dhj.Day, projectWorkFinishSpan.Hours, projectWorkFinishSpan.Minutes, 0);
                        Start = dhj2;
                    }
                }
                duration = (pbase.Finish - Start).TotalHours;
            }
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
            var tlocalwork = pbase.localwork;
            pbase.Unit = 100;
            pbase.localwork = Convert.ToDecimal(pbase.ValueChanged) * Project.ActiveProject.BaseCalander.WorkingHours;
            pbase.finish = CalcFinishDate(pbase);
            pbase.localwork = tlocalwork;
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
            decimal projectWorkingHours = Project.ActiveProject.BaseCalander.WorkingHours;
            decimal projectWorkStart = Project.ActiveProject.BaseCalander.WorkStart;
            decimal projectWorkFinish = Project.ActiveProject.BaseCalander.WorkFinish;
            while (Project.ActiveProject.BaseCalander.IsHolliday(pbase.Finish, userid))
            {
                pbase.Finish = pbase.Finish.AddDays(1);
            }
            double duration = (pbase.finish - Start).TotalHours;
            TimeSpan projectWorkStartSpan = TimeSpan.FromHours((double)projectWorkFinish);
            TimeSpan projectWorkFinishSpan = TimeSpan.FromHours((double)projectWorkStart);
            DateTime dht, dh, dhj, dhj2;
            while (duration > 0)
            {
                dht = Start.AddHours(1);
                dh = new DateTime(dht.Year, dht.Month, dht.Day, projectWorkStartSpan.Hours, projectWorkStartSpan.Minutes, projectWorkStartSpan.Seconds);
                if (Project.ActiveProject.BaseCalander.IsHolliday(Start, userid))
                {
                    Start = Start.AddHours(24);
                }
                else
                {
                    if (dht <= dh)
                    {
                        if (duration < 1)
                            Start = Start.AddHours((double)duration);
                        else Start = Start.AddHours(1);
                        work++;
                    }
                    else
                    {
                        dhj = Start.AddDays(1);
                        dhj2 = new DateTime(dhj.Year, dhj.Month, dhj.Day, projectWorkFinishSpan.Hours, projectWorkFinishSpan.Minutes, 0);
                        Start = dhj2;
                    }
                }
                duration = (pbase.Finish - Start).TotalHours;
            }

            decimal unit;
            if (!pbase.valuename.Equals("Unit"))
            {
                pbase.Unit = work > 0 ? pbase.Work / work : pbase.Unit / 100;
                pbase.duration = work;
                pbase.Unit = pbase.Unit * 100;
            }
            else
            {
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
            int days = t.Days;
            Item.TimeScaleData.Clear();
            if (pbase.actualwork == 0) { return; }
            decimal Value = Helper.IsNumeric(pbase.ValueChanged) ? Convert.ToDecimal(pbase.ValueChanged) : 0;
            decimal totalvalue = Value != 0 ? Value : pbase.actualwork;
            pbase.ValueChanged = 0;
            decimal unit = pbase.Unit / 100;
            decimal projectWorkStart = Project.ActiveProject.BaseCalander.WorkStart;
            for (int i = 0; i <= days; i++)
            {
                DateTime dt = pbase.Start.AddDays(i);
                TimeScaleData td = new TimeScaleData();
                td.WorkingDate = dt.Date;
                decimal hours = Project.ActiveProject.BaseCalander.WorkingHours * unit;
                if (!Project.ActiveProject.BaseCalander.IsHolliday(dt, Item.UserID))
                {
                    if (pbase.Start.Date == dt.Date && pbase.Start.Date == pbase.Finish.Date)
                    {
                        hours = (decimal)(pbase.Finish - pbase.Start).TotalHours * unit;
                    }
                    else if (pbase.Start.Date == dt.Date)
                    {
                        decimal a = pbase.Start.Hour + (pbase.Start.Minute / 60m);
                        hours = (Project.ActiveProject.BaseCalander.WorkFinish - a) * unit;
                    }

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
            DateTime Start = pbase.start;
            var unit = pbase.Unit / 100;
            decimal Work = pbase.localwork / unit;
            var userid = pbase.TypeName == TransationType.Assignment ? pbase.AssignmentObject.UserID : 0;
            while (Project.ActiveProject.BaseCalander.IsHolliday(Start, userid))
            {
                Start = Start.AddDays(1);
            }

			pbase.Start = Start;
            DateTime dhorca = Start;
            decimal projectWorkingHours = Project.ActiveProject.BaseCalander.WorkingHours;
            decimal projectWorkStart = Project.ActiveProject.BaseCalander.WorkStart;
            decimal projectWorkFinish1 = projectWorkStart + projectWorkingHours;
            TimeSpan projectWorkStartSpan = TimeSpan.FromHours((double)projectWorkFinish1);
            TimeSpan projectWorkFinishSpan = TimeSpan.FromHours((double)projectWorkStart);
            while (Work > 0)
            {
                DateTime dht = dhorca.AddHours(1);
                DateTime dh = new DateTime(dht.Year, dht.Month, dht.Day, projectWorkStartSpan.Hours, projectWorkStartSpan.Minutes, projectWorkStartSpan.Seconds);
                if (Project.ActiveProject.BaseCalander.IsHolliday(dhorca, userid))
                {
                    dhorca = dhorca.AddHours(24);
                }
                else
                {
                    if (dht <= dh)
                    {
                        if (Work < 1)
                            dhorca = dhorca.AddHours((double)Work);
                        else dhorca = dhorca.AddHours(1);
                        Work--;
                    }
                    else
                    {
                        DateTime dhj = dhorca.AddDays(1);
                        DateTime dhj2 = new DateTime(dhj.Year, dhj.Month, dhj.Day, projectWorkFinishSpan.Hours, projectWorkFinishSpan.Minutes, 0);
                        dhorca = dhj2;
                    }
                }
            }
            pbase.duration = pbase.localwork / unit;
            pbase.finish = dhorca;
            return dhorca;
        }
    }
}
