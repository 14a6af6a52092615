/*
 * Options for the default task completion date: the current date at 0 or the task start date at 1.
 */
namespace MyGarage.General
{
    public enum SysOp_Tasks_DefaultCompleteDate
    {
        CurrentDate = 0, 
        TaskStartDate = 1
    }
}
