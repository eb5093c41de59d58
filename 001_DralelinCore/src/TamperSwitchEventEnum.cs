/*
 * Tamper switch events are numbered implicitly from zero, so reordering them changes their values.
 */
namespace Dralelin.Core {
    public enum TamperSwitchEventEnum : int
    {
        HasTrouble = 0,
        RestoreFromTrouble,
        Compromised,
        CompromisedAcknowledge,
        DoubleTap,
    }
}
