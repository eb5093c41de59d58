/*
 * Then is 0; And and Start follow implicitly as 1 and 2.
 */
namespace Dralelin.Core
{
    public enum ReportingSequenceTypeEnum
    {
        Then = 0,
        And,
        Start,
    }

    
}
