/*
 * Client connection states are numbered in order from zero; Unknown is fixed at 255.
 */
namespace Dralelin.Core {
    public enum TexecomClientComStatusEnum : int
    {
        OffLine = 0,
        OnLine,
        Synchronizing,
        BadConnectionKey,
        NoConnectionAvailable,
        ConnectionToMasterRefused,
        Unknown = 255,
    }
}
