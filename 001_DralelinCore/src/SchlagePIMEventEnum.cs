/*
 * PIM events 0 to 5 as three pairs: tamper, online and offline, and link mode.
 */
namespace Dralelin.Core
{
    public enum SchlagePIMEventEnum
    {
        TamperTriggered = 0,
        TamperRestored,
        Online,
        Offline,
        PIMLinkModeEnabled,
        PIMLinkModeDisabled,
    }
}
