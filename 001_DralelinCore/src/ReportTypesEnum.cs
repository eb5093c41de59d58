/*
 * Report kinds 1 to 4, with Unknown at 0.
 */
namespace Dralelin.Core
{
    public enum ReportTypesEnum
    {
        Unknown = 0,
        Events = 1,
        DoorEvents = 2,
        UserEvents = 3,
        UserStatusEvents = 4
    }
}
