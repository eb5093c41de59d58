/*
 * Extension methods that split a month into fixed seven-day blocks and count how often a weekday
 * occurs in a month.
 */
using System;
using System.Linq;

namespace Dralelin.Core
{
    public static class DateTimeExtension
    {
        #region Public Functions

        public static WeekOfMonthEnum GetWeekOfMonth(this DateTime aDate)
        {
            // Blocks start on day 1, not on a weekday: days 1–7 are First, 22–28 Fourth, and 29–31
            // Fifth.
            if (aDate.Day <= 7)
                return WeekOfMonthEnum.First;
            else if (aDate.Day <= 14)
                return WeekOfMonthEnum.Second;
            else if (aDate.Day <= 21)
                return WeekOfMonthEnum.Third;
            else if (aDate.Day <= 28)
                return WeekOfMonthEnum.Fourth;
            else
                return WeekOfMonthEnum.Fifth;
        }

        public static DateTime SetWeekOfMonth(this DateTime aDate, WeekOfMonthEnum aWeek)
        {
            // Subtracting Day and adding the block's first day lands on day 1, 8, 15, 22 or 29 of
            // the same month, keeping the time of day; e.g. 17 March with Third gives -17 + 15 =
            // 15 March.
            double showDaysAgo = aDate.Day * -1;
            switch (aWeek)
            {
                case WeekOfMonthEnum.First:
                    return aDate.AddDays(showDaysAgo + 1);
                case WeekOfMonthEnum.Second:
                    return aDate.AddDays(showDaysAgo + 8);
                case WeekOfMonthEnum.Third:
                    return aDate.AddDays(showDaysAgo + 15);
                case WeekOfMonthEnum.Fourth:
                    return aDate.AddDays(showDaysAgo + 22);
                case WeekOfMonthEnum.Fifth:
                    // In a 28-day February this moves to 1 March, since day 29 does not exist.
                    return aDate.AddDays(showDaysAgo + 29);
                default:
                    return aDate.AddDays(showDaysAgo + 1);
            }
        }

        public static int NumberOfParticularDaysInMonth(this DateTime aDate, DayOfWeek dayOfWeek)
        {
            int year = aDate.Year;
            int month = aDate.Month;

            DateTime sDate = new DateTime(year, month, 1);
            // Length of the month, e.g. 29 for February 2024.
            int totalDays = (int)(sDate.AddMonths(1).Subtract(sDate).Days);

            var count = Enumerable.Range(1, totalDays)
                .Select(item => new DateTime(year, month, item))
                .Where(date => date.DayOfWeek == dayOfWeek)
                .Count();

            return count;
        }

        #endregion
    }
}
