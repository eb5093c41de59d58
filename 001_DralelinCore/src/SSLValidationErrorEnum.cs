/*
 * Only Success, at 0, is defined.
 */
namespace Dralelin.Core
{
    public enum SSLValidationErrorEnum
    {
        Success = 0,
        
    }
}
