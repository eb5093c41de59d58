/*
 * SSL commands 0 to 2, with Upload set apart at 100.
 */
namespace Dralelin.Core
{
    public enum SSLCommandEnum
    {
        QueryStatus = 0,
        ClearSSLWarning = 1,
        Validate = 2,
        Upload =  100,
    }
}
