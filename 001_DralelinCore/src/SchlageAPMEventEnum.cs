/*
 * APM events count up from 0 in pairs, each trigger, low, lost or enable state even and its
 * counterpart odd. Examples are BatteryLow 2 with BatteryLowRestored 3, and APMOnline 16 with
 * APMOffline 17.
 */
namespace Dralelin.Core
{
    public enum SchlageAPMEventEnum
    {
        ReaderTamperTriggered = 0,
        ReaderTamperRestored,
        BatteryLow,
        BatteryLowRestored,
        BatteryCritical,
        BatteryCriticalRestored,
        LithiumBatteryLow,
        LithiumBatteryLowRestored,
        LithiumBatteryCritical,
        LithiumBatteryCriticalRestored,
        RFSignalLost,
        RFSignalRestored,
        APMTamperTriggered,
        APMTamperRestored,
        APMLinkModeEnabled,
        APMLinkModeDisabled,
        APMOnline,
        APMOffline,
    }
}
