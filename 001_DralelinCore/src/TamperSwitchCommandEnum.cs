/*
 * The single command acknowledges a compromised tamper switch.
 */
namespace Dralelin.Core {
    public enum TamperSwitchCommandEnum : int
    {
        AcknowledgeCompromised = 0,
    }
}
