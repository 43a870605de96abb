/*
 * Item kinds; Assignments switches to TimeScale during time-scale date changes.
 */
namespace ObroBex.ProjectEngine
{
    public enum TransationType
    {  Project, Tasks, Assignment, TimeScale}
}
