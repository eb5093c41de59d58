/*
 * Sound behaviors 0 to 4, with Off at 0.
 */
namespace Dralelin.Core
{
    public enum SoundBehaviorEnum
    {
        Off = 0,
        ReportOnly = 1,
        Silent = 2,
        AudibleSteady = 3,
        AudiblePulsed = 4,
    }
}
