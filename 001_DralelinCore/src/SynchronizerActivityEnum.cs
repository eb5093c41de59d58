/*
 * Synchronizer activities count up implicitly from OutOfSync at 0 to MismatchDetected at 7.
 */
namespace Dralelin.Core
{
    public enum SynchronizerActivityEnum
    {
        OutOfSync = 0,
        InboundSettingUp,
        InboundSynching,
        OutboundSynching,
        StatusSynching,
        Synchronized,
        ErrorSynching,
        MismatchDetected
    }
}
