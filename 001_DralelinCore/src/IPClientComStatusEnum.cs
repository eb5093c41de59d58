/*
 * Communication status codes for an IP client; Unknown sits at 0xFF, apart from the sequential
 * codes 0 to 5.
 */
namespace Dralelin.Core
{
    public enum IPClientComStatusEnum
    {
        OffLine = 0,
        OnLine = 1,
        Future_used = 2,
        BadConnectionKey = 3,
        NoConnectionAvailable = 4,
        ConnectionNotAuthorized = 5,
        Unknown = 0xFF
    }
}
