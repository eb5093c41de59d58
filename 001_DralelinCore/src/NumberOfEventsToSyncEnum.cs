/*
 * Values are indexes 0 to 8, not counts: EventToSync_500 is 1 and EventToSync_All is 8.
 */
namespace Dralelin.Core
{
    public enum NumberOfEventsToSyncEnum
    {
        EventToSync_None = 0,
        EventToSync_500 = 1,
        EventToSync_1000 = 2,
        EventToSync_2500 = 3,
        EventToSync_5000 = 4,
        EventToSync_10000 = 5,
        EventToSync_15000 = 6,
        EventToSync_20000 = 7,
        EventToSync_All = 8,
    }
}
