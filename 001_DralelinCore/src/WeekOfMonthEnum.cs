/*
 * Values are not sequential: First is 1, then 7, 14, 21, 28.
 */
namespace Dralelin.Core
{
    public enum WeekOfMonthEnum : int
    {
        First = 1,
        Second = 7,
        Third = 14,
        Fourth = 21,
        Fifth = 28
    }
}
