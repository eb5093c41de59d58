/*
 * PIM commands numbered from 0 in declaration order, with PIM_Delete first.
 */
namespace Dralelin.Core
{
    public enum SchlagePIMCommandEnum
    {
        PIM_Delete = 0,
        PIM_Modify,
        PIM_APM_Link,
        PIM_APM_Abort,
    }
}
