/*
 * Schedule commands: Stop is 0 and Start is 1.
 */
namespace Dralelin.Core
{
    public enum ScheduleCommandEnum
    {
        Stop = 0,
        Start = 1,
    }
}
