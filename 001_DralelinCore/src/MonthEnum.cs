/*
 * January is 1, so the implicit values run to December at 12, matching DateTime.Month.
 */
namespace Dralelin.Core
{
    public enum MonthEnum
    {
        January = 1,
        February,
        March,
        April,
        May,
        June,
        July,
        August,
        September,
        October,
        November,
        December
    }
}
