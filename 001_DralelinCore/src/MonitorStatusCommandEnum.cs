/*
 * Status monitor commands numbered 0 to 2.
 */
namespace Dralelin.Core
{
    public enum MonitorStatusCommandEnum
    {
        GetStatus = 0,
        RefreshStatus = 1,
        GetLocation = 2,
    }
}
