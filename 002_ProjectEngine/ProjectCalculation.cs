/*
 * Recalculates a task or assignment after one of its values changes, picking a BaseProjRule method
 * from the change reason and the task type. CalcTask can call itself with a follow-up reason.
 * After every call, nested ones included, it recomputes remainingWork as localwork minus
 * actualwork. ItemStartChanged is raised with the item as sender when the Work or Duration cases
 * run CalcFinishDate, which can move Start past holidays.
 */
using System;

namespace ObroBex.ProjectEngine
{
    internal class ProjectCalculation : BaseProjRule, IProjectCalculation
    {
        public event EventHandler ItemStartChanged;
        public ProjectCalculation()
        {
        }

        /// <summary>
        /// Returns the same date at the calendar's WorkStart; the cast drops any fraction, so a
        /// WorkStart of 8.5 gives 8:00.
        /// </summary>
        public DateTime CalcStartTime(DateTime StartTime)
        {
            return new DateTime(StartTime.Year, StartTime.Month, StartTime.Day,
                (int)Project.ActiveProject.BaseCalander.WorkStart,0,0);
        }
        /// <summary>
        /// Adds one working day's hours of elapsed time, with no holiday or day-end check.
        /// </summary>
        public DateTime CalcFinishTime(DateTime StartTime)
        {
            return StartTime.AddHours((double)Project.ActiveProject.BaseCalander.WorkingHours);
        }
        /// <summary>
        /// Start was changed, notifie it
        /// </summary>
        /// <param name="Item"></param>
        private void OnItemStartChanged(ProjectBase Item)
        {
            if (ItemStartChanged != null)
            {
                EventArgs e = new EventArgs();
                // Raise the event
                ItemStartChanged(Item, e);
            }
        }
        /// <summary>
        /// Calc the task accord the change
        /// </summary>
        /// <param name="Item"></param>
        /// <param name="Change"></param>
        public void CalcTask(ProjectBase Item, ChangeReason Change)
        {
            switch (Change)
            {
                case ChangeReason.Task_Work:
                    // Total work is never allowed below the work already done.
                    if (Item.localwork < Item.actualwork) Item.localwork = Item.actualwork;
                    if (Item.TaskType == TaskType.FixedDuration)
                        CalcUnit(Item);
                    else
                    {
                        CalcFinishDate(Item);
                        OnItemStartChanged(Item);
                    }
                    break;

                case ChangeReason.Task_Duration:
                    if (Item.TaskType == TaskType.FixedWork)
                    {
                        // For fixed work, the new duration sets the finish, then Task_Finish
                        // solves Unit over the new span.
                        CalcDuration(Item);
                        CalcTask(Item, ChangeReason.Task_Finish);
                    }
                    else
                    {
                        // Otherwise ValueChanged, read as days, sets work at WorkingHours per day
                        // (3 days at 8 give 24), and the finish follows from Start.
                        Item.localwork = Convert.ToDecimal(Item.ValueChanged) * Project.ActiveProject.BaseCalander.WorkingHours;
                        Item.ValueChanged = 0;
                        CalcFinishDate(Item);
                        OnItemStartChanged(Item);
                    }
                    break;

                case ChangeReason.Task_Start:
                    if (Item.TaskType == TaskType.FixedWork)
                        CalcUnit(Item);
                    else
                        CalcFinishDate(Item);
                    break;
                case ChangeReason.Task_ActualOverWork:
                    if (Item.TaskType == TaskType.FixedWork)
                        CalcUnit(Item);
                    else
                        CalcWork(Item);
                    break;
                case ChangeReason.Task_Finish:
                    if (Item.TaskType == TaskType.FixedWork)
                        CalcUnit(Item);
                    else
                        CalcWork(Item);
                    break;
                case ChangeReason.Task_RemainingWork:
                    // If remaining plus actual work exceeds total work, total work grows to match.
                    // Otherwise actual work becomes total minus remaining, and ValueChanged
                    // carries it so UpdateTimeScaleData spreads that amount.
                    if ((Item.remainingWork + Item.actualwork) > Item.localwork)
                    {
                        Item.localwork = (Item.remainingWork + Item.actualwork);
                        CalcTask(Item, ChangeReason.Task_Work);
                    }
                    else
                    {
                        Item.actualwork = (Item.localwork - Item.remainingWork);
                        Item.ValueChanged = Item.actualwork;
                        CalcTask(Item, ChangeReason.Task_ActualWork);
                    }
                    break;

                case ChangeReason.Task_ActualWork:
                    if (Item.localwork < Item.actualwork)
                    {
                        Item.localwork = Item.actualwork;
                    }
                    CalcTask(Item, ChangeReason.Task_Work);

                    // Only assignments have time-scale entries; this runs after the Work
                    // recalculation, so it sees the final Start, Finish and Unit.
                    if (Item.TypeName == TransationType.Assignment)
                    {
                        UpdateTimeScaleData(Item);
                    }
                    break;
            }
            // Change reasons not listed above reach only this step.
            Item.remainingWork = Item.localwork - Item.actualwork;
        }
    }
}
