/*
 * Voltage lock states numbered 0–2, the same codes as the first three events.
 */
namespace Dralelin.Core {
    public enum VoltageLockStatusEnum : int
    {
        Off = 0,
        On,
        Toggle,
    }
}
