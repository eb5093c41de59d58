/*
 * Scenarios 0 to 2 follow a source. After that, schedule (3–6), input (7–10) and relay (11–14)
 * each get activation, macro timer, output timer and deactivation, in that order.
 */
namespace Dralelin.Core
{
    public enum OutputScenarioNumberEnum
    {
        FollowSchedule = 0,
        FollowInput = 1,
        FollowRelay = 2,
        ActivationSchedule = 3,
        ActivationScheduleWithMacroTimer = 4,
        ActivationScheduleWithOutputTimer = 5,
        DeactivationSchedule = 6,
        ActivationInput = 7,
        ActivationInputWithMacroTimer = 8,
        ActivationInputWithOutputTimer = 9,
        DeactivationInput = 10,
        ActivationRelay = 11,
        ActivationRelayWithMacroTimer = 12,
        ActivationRelayWithOutputTimer = 13,
        DeactivationRelay = 14
    }
}
