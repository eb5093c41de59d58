/*
 * Scenarios 0 to 2 follow a source. After that, schedule (3–6), input (7–10) and output (11–14)
 * each get activation, macro timer, relay timer and deactivation, in that order.
 */
namespace Dralelin.Core
{
    public enum RelayScenarioNumberEnum
    {
        FollowSchedule = 0,
        FollowInput = 1,
        FollowOutput = 2,
        ActivationSchedule = 3,
        ActivationScheduleWithMacroTimer = 4,
        ActivationScheduleWithRelayTimer = 5,
        DeactivationSchedule = 6,
        ActivationInput = 7,
        ActivationInputWithMacroTimer = 8,
        ActivationInputWithRelayTimer = 9,
        DeactivationInput = 10,
        ActivationOutput = 11,
        ActivationOutputWithMacroTimer = 12,
        ActivationOutputWithRelayTimer = 13,
        DeactivationOutput = 14
    }
}
