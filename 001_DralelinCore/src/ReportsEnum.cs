/*
 * Report kinds, with None at 0 and the others at 1 to 3.
 */
using Dralelin.Core;

namespace Dralelin.Core
{
    public enum ReportsEnum
    {
        None = 0,
        HWEventReport = 1,
        BatchLoadingMasterReport = 2,
        ProgrammingReport = 3,
    }
}
