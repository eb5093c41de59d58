/*
 * Fixed schedule ids: Never is 0 and Always is 1.
 */
namespace Dralelin.Core
{
    public enum ScheduleHwIdEnum
    {
        Never = 0,
        Always = 1,
    }
}
