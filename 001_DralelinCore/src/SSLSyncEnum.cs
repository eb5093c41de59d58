/*
 * SSL sync states 0 to 3, with Default at 0.
 */
namespace Dralelin.Core
{
    public enum SSLSyncEnum
    {
        Default = 0,
        PendingUpload = 1,
        Uploading = 2,
        Installed = 3,
    }
}
