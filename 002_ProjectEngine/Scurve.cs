/*
 * Builds S-curve data for a project or a single task as three date-keyed dictionaries (current,
 * actual and baseline), where each date holds the amount added for that working day.
 * CalculateScurve spreads each leaf task's work evenly over its non-holiday days.
 * CalculateScurveEv spreads the project's PV, EV and AC totals evenly across the project span.
 * Both entry points store the ProjectBase and clear all three dictionaries before the Create
 * methods read that field.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObroBex.ProjectEngine
{
    public class Scurve
    {
        #region Constructor/Destructor

        private ProjectBase projectbase;

        private Dictionary<DateTime, decimal> ytdBaseline = new Dictionary<DateTime, Decimal>();

        private Dictionary<DateTime, decimal> ytdCurrent = new Dictionary<DateTime, Decimal>();

        private Dictionary<DateTime, decimal> ytdActual = new Dictionary<DateTime, Decimal>();

        public Dictionary<DateTime, decimal> YtdCurrent
        {
            get
            {
                return ytdCurrent;
            }
            set
            {
                ytdCurrent = value;
            }
        }

        public Dictionary<DateTime, decimal> YtdActual
        {
            get
            {
                return ytdActual;
            }
            set
            {
                ytdActual = value;
            }
        }

        public Dictionary<DateTime, decimal> YtdBaseline
        {
            get
            {
                return ytdBaseline;
            }
            set
            {
                ytdBaseline = value;
            }
        }

        public void CalculateScurve(ProjectBase pb)
        {
            projectbase = pb;
            ytdCurrent.Clear();
            ytdBaseline.Clear();
            ytdActual.Clear();
            // Baseline runs last because a task without a baseline clears ytdBaseline and ends
            // that pass early, which leaves the current and actual curves intact.
            CreateCurve(CurveType.Current);
            CreateCurve(CurveType.Actual);
            CreateCurve(CurveType.BaseLine);
        }

        public void CalculateScurveEv(ProjectBase pb)
        {
            projectbase = pb;
            ytdCurrent.Clear();
            ytdBaseline.Clear();
            ytdActual.Clear();
            CreateCurveEV();
        }

        public bool CreateCurveEV()
        {
            DateTime start = projectbase.Start.Date;
            DateTime finsh = projectbase.Finish.Date.AddDays(1);
            TimeSpan ts = projectbase.Finish - projectbase.Start;

            decimal Ac_work = projectbase.ActualWork;
            decimal dayDuration = projectbase.DayDuration;
            // Each total is divided by the project's day duration, so a PV of 1000 over 10 days
            // adds 100 to every working day; a zero duration keeps every curve at zero.
            var dailyPlannedValue = dayDuration > 0 ? projectbase.PV_BCWS / dayDuration : 0;
            var dailyEarnedValue = dayDuration > 0 ? projectbase.EV_BCWP / dayDuration : 0;
            var dailyActualCost = dayDuration > 0 ? projectbase.AC_ACWP / dayDuration : 0;
            int days = ts.Days;
            // Dictionary.Add throws on an existing key, which is why CalculateScurveEv clears
            // first; the start date still gets its daily share in the loop unless it is a holiday.
            ytdActual.Add(start, 0);
            ytdCurrent.Add(start, 0);
            ytdBaseline.Add(start, 0);
            // Inclusive loop over whole days from Start to Finish; holidays get neither an entry
            // nor a share.
            for (int i = 0; i <= days; i++)
            {
                DateTime dt = start.AddDays(i).Date;

                if (Project.ActiveProject.BaseCalander.IsHolliday(dt, 0))
                    continue;

                if (Project.ActiveProject.StatusDate.Date >= dt)
                {
                    if (!ytdActual.Any(dta => dta.Key == dt))
                        ytdActual.Add(dt, 0);
                    ytdActual[dt] = ytdActual[dt] + dailyActualCost;
                }

                if (!ytdCurrent.Any(dta => dta.Key == dt))
                    ytdCurrent.Add(dt, 0);
                // Planned value feeds ytdCurrent, and earned value feeds ytdBaseline.
                ytdCurrent[dt] = ytdCurrent[dt] + dailyPlannedValue;

                if (!ytdBaseline.Any(dta => dta.Key == dt))
                    ytdBaseline.Add(dt, 0);
                ytdBaseline[dt] = ytdBaseline[dt] + dailyEarnedValue;
            }
            return false;
        }

        public bool CreateCurve(CurveType type)
        {
            // For a project, uses every non-summary, non-milestone task with a positive EUID; for
            // a task, applies the same filter to its children; if none qualify, projectbase itself
            // becomes the only task.
            List<Task> tasks = projectbase.TypeName == TransationType.Project
                ? Project.ActiveProject.GetAllTasks().Where(tsk => tsk.EUID > 0 && !tsk.IsSummary && !tsk.IsMilestone).ToList()
                : ((Task)projectbase).GetAllChildren().Where(tsk => tsk.EUID > 0 && !tsk.IsSummary && !tsk.IsMilestone).ToList();

            if (tasks.Count == 0)
                tasks.Add((Task)projectbase);

            foreach (Task tsk in tasks.OrderBy(t => t.Start))
            {
                bool stop = false;
                DateTime start = tsk.Start.Date;
                DateTime finish = tsk.Finish.Date;
                // Duration is divided by working hours, so 24 at 8 working hours gives 3 days, and
                // a Work of 24 then gives 8 per day; a zero day count gives zero daily work.
                decimal taskdays = Math.Round(tsk.Duration / Project.ActiveProject.WorkingHours, 2);
                decimal dailyWork = taskdays == 0 ? 0 : tsk.Work / taskdays;
                Dictionary<DateTime, decimal> ytd = ytdCurrent;
                switch (type)
                {
                    case CurveType.Actual:
                        // The actual curve stops at the status date and scales work by percent
                        // complete, so 50% in the example adds 4 per day; a status date before the
                        // start adds no days.
                        if (Project.ActiveProject.StatusDate.Date < finish)
                            finish = Project.ActiveProject.StatusDate.Date;
                        ytd = ytdActual;
                        dailyWork = taskdays == 0 ? 0 : tsk.Work * (tsk.WorkPercent / 100) / taskdays;
                        break;
                    case CurveType.BaseLine:
                        BaseLine baseline = tsk.LatestBaseline;
                        ytd = ytdBaseline;
                        if (baseline == null)
                        {
                            // One task without a baseline discards the whole baseline curve,
                            // including earlier tasks' amounts, and CreateCurve returns true.
                            ytdBaseline.Clear();
                            stop = true;
                            break;
                        }
                        start = baseline.Start.Date;
                        finish = baseline.Finish.Date;
                        decimal baselinedays = Math.Round( baseline.Duration / Project.ActiveProject.WorkingHours,2);
                        dailyWork = baselinedays == 0 ? 0 : baseline.Work / baselinedays;
                        break;
                }
                if (stop)
                    return true;
                TimeSpan ts = finish - start;
                // Inclusive count of calendar days; holidays are skipped rather than shifted, so
                // they receive nothing.
                int days = ts.Days + 1;
                for (int i = 0; i < days; i++)
                {
                    DateTime dt = start.AddDays(i).Date;

                    if (Project.ActiveProject.BaseCalander.IsHolliday(dt, 0))
                        continue;

                    if (!ytd.Any(dta => dta.Key == dt))
                        ytd.Add(dt, 0);
                    ytd[dt] += dailyWork;
                }
            }
            return false;
        }
        public enum CurveType
        {
            BaseLine,
            Current,
            Actual
        }
        #endregion Constructor/Destructor
    }

}
