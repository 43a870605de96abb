/*
 * Declares the calculation contract for project items and the enums for the reason a change
 * happened, scrum state, task scheduling type and display unit.
 */
using System;


namespace ObroBex.ProjectEngine
{
    public interface IProjectCalculation
    {

         DateTime CalcFinishTime(DateTime StartTime);
         DateTime CalcStartTime(DateTime StartTime);


        void CalcTask(ProjectBase Item, ChangeReason Change);

        event EventHandler ItemStartChanged;



    }
    /// <summary>
    /// Tells CalcTask which task field changed, so it can recalculate from that field.
    /// </summary>
    public enum ChangeReason
    {
        Task_Work,
        Task_RemainingWork,
        Task_ActualWork,
        Task_ActualOverWork,
        Task_Start,
        Task_Finish,
        Task_Duration
       
    }

    public enum ScrumStatus { 
    Not_Scrum,
    SPRINT ,
    ToDo ,
    Doing,
    Done,
    Tested

    }


    public enum TaskType
    {
        FixedUnit,
        FixedDuration,
        FixedWork

    }

    public enum UnitShow
    {
        Hour,
        Days
    }
}
