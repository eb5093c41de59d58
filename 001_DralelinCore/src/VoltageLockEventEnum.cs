/*
 * Voltage lock events with explicit codes 0–3, adding Inverse beyond the status values.
 */
namespace Dralelin.Core {
    public enum VoltageLockEventEnum : int
    {
        Off = 0,
        On = 1,
        Toggle = 2,
        Inverse = 3
    }
}
