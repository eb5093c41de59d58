/*
 * Door role for a report entity, with Unknown at 0.
 */
namespace Dralelin.Core
{
    public enum ReportEntityUseForEnum
    {
        Unknown = 0,
        EntranceDoor = 1,
        ExitDoor = 2
    }
}
