/*
 * Server connection state: offline, online, or Unknown fixed at 255.
 */
namespace Dralelin.Core {
    public enum TexecomServerComStatusEnum : int
    {
        OffLine = 0,
        OnLine,
        Unknown = 255,
    }
}
