/*
 * Checks Calendar's date arithmetic by rendering its Date results as unpadded year/month/day text.
 * Weeks start on Sunday, even across month and year boundaries. Month ends follow the leap-year
 * rules, and months outside 1 to 12 give null.
 */
using System.Linq;
using Xunit;

namespace Assistant2.Tests
{
    public class CalendarTests
    {
        /// <summary>
        /// There is no zero padding, so 3 March 2024 reads 2024/3/3.
        /// </summary>
        private static string Text(Date date)
        {
            return date.Year + "/" + date.Month + "/" + date.Day;
        }

        [Fact]
        public void WeekStartsOnSundayAcrossMonthAndYear()
        {
            var calendar = new Calendar();
            // 1 March 2024 is a Friday, five days after Sunday 25 February. 1 March 2023 is a
            // Wednesday, three days after Sunday 26 February.
            Assert.Equal("2024/2/25", Text(calendar.GetBeginingOfTheWeek(2024, 3, 1)));
            Assert.Equal("2023/2/26", Text(calendar.GetBeginingOfTheWeek(2023, 3, 1)));
            Assert.Equal("2024/12/29", Text(calendar.GetBeginingOfTheWeek(2025, 1, 1)));
            // A Sunday is its own week start.
            Assert.Equal("2024/3/3", Text(calendar.GetBeginingOfTheWeek(2024, 3, 3)));
            // Thursday 2 January 2025 belongs to the week from Sunday 29 December, so the seven
            // dates cross the year end.
            Assert.Equal(
                new[] { "2024/12/29", "2024/12/30", "2024/12/31", "2025/1/1", "2025/1/2", "2025/1/3", "2025/1/4" },
                calendar.GetWeeklyDates(2025, 1, 2).Select(Text));
        }

        [Fact]
        public void MonthEndFollowsLeapYears()
        {
            var calendar = new Calendar();
            Assert.Equal("2024/2/29", Text(calendar.GetEndOfTheMonth(2024, 2)));
            Assert.Equal("2023/2/28", Text(calendar.GetEndOfTheMonth(2023, 2)));
            // 1900 is divisible by 100 but not by 400, so it is not a leap year; 2000 is divisible
            // by 400, so it is.
            Assert.Equal("1900/2/28", Text(calendar.GetEndOfTheMonth(1900, 2)));
            Assert.Equal("2000/2/29", Text(calendar.GetEndOfTheMonth(2000, 2)));
            Assert.Equal("2023/4/30", Text(calendar.GetEndOfTheMonth(2023, 4)));
        }

        [Fact]
        public void MonthOutsideOneToTwelveHasNoEnd()
        {
            var calendar = new Calendar();
            // Out-of-range months return null rather than throwing.
            Assert.Null(calendar.GetEndOfTheMonth(2024, 0));
            Assert.Null(calendar.GetEndOfTheMonth(2024, 13));
        }
    }
}
