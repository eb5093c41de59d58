/*
 * Reporting media: phone number is 0 and email is 1.
 */
namespace Dralelin.Core
{
    public enum ReportingMediaEnum
    {
        PhoneNumber = 0,
        Email = 1
    }
}
