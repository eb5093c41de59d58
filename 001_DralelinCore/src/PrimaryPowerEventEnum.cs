/*
 * Primary power events 0 to 3, with trouble and failure each followed by its restore.
 */
namespace Dralelin.Core
{
    public enum PrimaryPowerEventEnum
    {
        HasTrouble = 0,
        RestoreFromTrouble,
        HasFailure,
        RestoreFromFailure,
    }
}
