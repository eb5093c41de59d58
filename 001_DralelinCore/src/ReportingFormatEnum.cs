/*
 * Reporting formats: SIA is 0 and CID is 1.
 */
namespace Dralelin.Core
{
    public enum ReportingFormatEnum
    {
        SIA = 0,
        CID = 1
    }
}
