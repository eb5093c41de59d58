/*
 * Smart supply output events: trouble is 0 and restore is 1.
 */
namespace Dralelin.Core
{
    public enum SmartSupplyOutputEventEnum
    {
        HasTrouble = 0,
        RestoreFromTrouble,
    }
}
