/*
 * Schedule exception commands: Stop is 0 and Start is 1.
 */
namespace Dralelin.Core
{
    public enum ScheduleExceptionCommandEnum
    {
        Stop = 0,
        Start = 1,
    }
}
