/*
 * SSL upload states 0 to 3, with Default at 0.
 */
namespace Dralelin.Core
{
    public enum SSLStateEnum
    {
        Default = 0,
        InitializingUpload = 1,
        Uploading = 2,
        InError = 3,
    }
}
