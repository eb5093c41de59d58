/*
 * Lockdown badge rule options numbered 0 to 2.
 */
namespace Dralelin.Core
{
    public enum LockDownRuleOptionEnum
    {
        SingleBadgeRuleOption = 0,
        DualBadgeRuleOption = 1,
        TwoManRuleOption = 2,
    }
}
