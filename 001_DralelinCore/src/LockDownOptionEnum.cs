/*
 * None is an alias of Disabled; both are 0 and compare equal.
 */
namespace Dralelin.Core
{
    public enum LockDownOptionEnum
    {
        Disabled = 0,
        None = Disabled,
        Activation =1,
        Deactivation =2,
        Override = 3,
        PartitionAcknowledge = 4,
    }
}
