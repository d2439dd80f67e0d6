/*
 * Calculates Gregorian calendar dates for week and month views from plain year, month and day
 * integers. GetWhatDay turns a date into a weekday code from 0 (Sunday) to 6 (Saturday).
 * GetStartTheWeek steps back that many days to reach the Sunday of the same week, and
 * CreateWeekDate steps forward seven days from there to fill a queue of Date objects. Month
 * lengths come from the constants, with IsLeapYear choosing 28 or 29 for February. The class keeps
 * no state between calls, so its public methods can be called in any order.
 */
using System.Collections.Generic;

namespace Assistant2
{
    class Calendar
    {
        #region 定数定義

        private const int YEAR_MIN = 1;
        private const int JANUARY = 1;
        private const int FEBRUARY = 2;
        private const int MARCH = 3;
        private const int APRIL = 4;
        private const int MAY = 5;
        private const int JUNE = 6;
        private const int JULY = 7;
        private const int AUGUST = 8;
        private const int SEPTEMBER = 9;
        private const int OCTOBER = 10;
        private const int NOVEMBER = 11;
        private const int DECEMBER = 12;
        private const int DAYS_MIN = 1;
        /// <summary>
        /// Single upper bound for every month in GetWhatDay's range check, so day 31 is accepted
        /// even for 30-day months and February.
        /// </summary>
        private const int DAYS_MAX = 31;
        private const int JANUARY_LAST_DAY = 31;
        private const int FEBRUARY_LAST_DAY = 28;
        private const int FEBRUARY_LEAP_YEAR_LAST_DAY = 29;
        private const int MARCH_LAST_DAY = 31;
        private const int APRIL_LAST_DAY = 30;
        private const int MAY_LAST_DAY = 31;
        private const int JUNE_LAST_DAY = 30;
        private const int JULY_LAST_DAY = 31;
        private const int AUGUST_LAST_DAY = 31;
        private const int SEPTEMBER_LAST_DAY = 30;
        private const int OCTOBER_LAST_DAY = 31;
        private const int NOVEMBER_LAST_DAY = 30;
        private const int DECEMBER_LAST_DAY = 31;
        /// <summary>
        /// Serves as the modulus for the weekday code, the number of steps in CreateWeekDate and
        /// the queue capacity.
        /// </summary>
        private const int WEEK_DAYS = 7;

        // 曜日
        private const int UNKNOWN = -1;
        /// <summary>
        /// These codes match GetWhatDay's result, which counts from Sunday; GetStartTheWeek relies
        /// on this when it treats the code as the number of days since Sunday.
        /// </summary>
        private const int SUNDAY = 0;
        private const int MONDAY = 1;
        private const int TUESDAY = 2;
        private const int WEDNESDAY = 3;
        private const int THURSDAY = 4;
        private const int FRIDAY = 5;
        private const int SATURDAY = 6;
        #endregion

        #region 内部メソッド
        /// <summary>
        /// 曜日を取得する
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        /// <returns>曜日</returns>
        private int GetWhatDay(int year, int month, int day)
        {
            // Stays UNKNOWN (-1) when any argument is out of range; GetStartTheWeek tests for a
            // negative result.
            int weekday = UNKNOWN;
            // 年と月、日のの範囲チェック
            // NOTE：各月の日数の正誤はここでは考慮しない
            if ((YEAR_MIN <= year)
                && ((JANUARY <= month) && (month <= DECEMBER))
                && ((DAYS_MIN <= day) && (day <= DAYS_MAX)))
            {
                // １、２月は前年の１３、１４月として扱う
                int m;
                // The formula counts months from March so that the leap day falls at the end of
                // the counted year. January and February therefore become months 13 and 14 of the
                // previous year, e.g. 2024-01-01 becomes month 13 of 2023.
                if (JANUARY == month)
                {
                    // 1月
                    year = year - 1;
                    m = DECEMBER + JANUARY;
                }
                else if (FEBRUARY == month)
                {
                    // 2月
                    year = year - 1;
                    m = DECEMBER + FEBRUARY;
                }
                else
                {
                    m = month;
                }

                // 現在の年が何年目かを計算
                int y = year / 4;
                // year/4 - year/100 + year/400 counts the Gregorian leap days up to this year,
                // each of which shifts the weekday one more day. (13*m+8)/5 with integer division
                // gives the weekday offset at which month m starts.
                int cent = year / 100;
                int quadcent = year / 400;

                // 年始めから何日目かを計算
                int d = (13 * m + 8) / 5;

                // 曜日コードを求める
                weekday = (year + y - cent + quadcent + d + day) % WEEK_DAYS;
            }

            // Worked example for 2024-01-01: year 2023, m 13, y 505, cent 20, quadcent 5, d
            // (169+8)/5 = 35, sum 2023+505-20+5+35+1 = 2549, and 2549 % 7 = 1, Monday. Because
            // cent never exceeds year, the sum stays non-negative and the remainder is always 0 to
            // 6.
            return weekday;
        }

        /// <summary>
        /// 閏年かどうかを返す
        /// </summary>
        /// <param name="year">年</param>
        /// <returns>判定結果（true：閏年である、false：閏年でない）</returns>
        private bool IsLeapYear(int year)
        {
            // Gregorian rule: divisible by 4, except century years, which must also be divisible
            // by 400. Examples: 2024 true, 2023 false, 1900 false, 2000 true.
            bool result = false;

            // ４で割り切れるか
            int remainder = year % 4;
            if (0 == remainder)
            {
                // 100で割り切れるか？
                remainder = year % 100;
                if (0 == remainder)
                {
                    if (0 == year % 400)
                    {
                        // 割り切れれば閏年
                        result = true;
                    }
                }
                else
                {
                    // 割り切れればれば閏年
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 週の最初の日を取得する
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        /// <param name="startYear">算出した年</param>
        /// <param name="startMonth">算出した月</param>
        /// <param name="startDay">算出した日</param>
        private void GetStartTheWeek(int year, int month, int day, out int startYear, out int startMonth, out int startDay)
        {
            // wday is the number of days since the preceding Sunday, so stepping back that many
            // days lands on Sunday; a Sunday gives 0 and is returned unchanged.
            int wday = GetWhatDay(year, month, day);
            // Every out parameter must be assigned before returning, so invalid input yields 0 for
            // the year, the month and the day.
            if (wday < 0)
            {
                startYear = 0;
                startMonth = 0;
                startDay = 0;
                return;
            }

            startYear = year;
            startMonth = month;
            startDay = day;

            // At most six steps back, and every month has at least 28 days, so at most one month
            // boundary is crossed. Example: 2024-03-02 is a Saturday (6), giving Mar 1, Feb 29,
            // 28, 27, 26 and 25, i.e. 2024-02-25.
            for (int i = 0; i < wday; i++)
            {
                startDay--;

                // 月末を超えた場合
                if (startDay <= 0)
                {
                    // 前月末
                    switch (startMonth)
                    {
                        case JANUARY:
                            // Rolls back into December of the previous year only while startYear
                            // is above YEAR_MIN.
                            if (YEAR_MIN < startYear)
                            {
                                startYear--;
                                startMonth = DECEMBER;
                                startDay = DECEMBER_LAST_DAY;
                            }
                            break;
                        case FEBRUARY:
                            startMonth = JANUARY;
                            startDay = JANUARY_LAST_DAY;
                            break;
                        case MARCH:
                            startMonth = FEBRUARY;
                            // year equals startYear here, since within six steps this case is
                            // reached only from a date in March of the same year.
                            if (IsLeapYear(year))
                            {
                                startDay = FEBRUARY_LEAP_YEAR_LAST_DAY;
                            }
                            else
                            {
                                startDay = FEBRUARY_LAST_DAY;
                            }
                            break;
                        case APRIL:
                            startMonth = MARCH;
                            startDay = MARCH_LAST_DAY;
                            break;
                        case MAY:
                            startMonth = APRIL;
                            startDay = APRIL_LAST_DAY;
                            break;
                        case JUNE:
                            startMonth = MAY;
                            startDay = MAY_LAST_DAY;
                            break;
                        case JULY:
                            startMonth = JUNE;
                            startDay = JUNE_LAST_DAY;
                            break;
                        case AUGUST:
                            startMonth = JULY;
                            startDay = JULY_LAST_DAY;
                            break;
                        case SEPTEMBER:
                            startMonth = AUGUST;
                            startDay = AUGUST_LAST_DAY;
                            break;
                        case OCTOBER:
                            startMonth = SEPTEMBER;
                            startDay = SEPTEMBER_LAST_DAY;
                            break;
                        case NOVEMBER:
                            startMonth = OCTOBER;
                            startDay = OCTOBER_LAST_DAY;
                            break;
                        case DECEMBER:
                            startMonth = NOVEMBER;
                            startDay = NOVEMBER_LAST_DAY;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 週の表す日付を作成する
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">開始月</param>
        /// <param name="day">開始日</param>
        /// <returns>週の表す日付</returns>
        private Queue<Date> CreateWeekDate(int year, int month, int day)
        {
            // Recomputed on every pass so that a month change made in the previous pass is taken
            // into account.
            int numDaysOfTheMonth = 0;   // 月の日数

            // The queue keeps insertion order, so the dates come out earliest first.
            Queue<Date> dates = new Queue<Date>(WEEK_DAYS);
            for (int i = 0; i < WEEK_DAYS; i++)
            {
                // 月の日数チェック
                switch (month)
                {
                    case JANUARY:       // 1月
                        numDaysOfTheMonth = JANUARY_LAST_DAY;
                        break;
                    case FEBRUARY:      // 2月
                        if (IsLeapYear(year))
                        {
                            numDaysOfTheMonth = FEBRUARY_LEAP_YEAR_LAST_DAY;
                        }
                        else
                        {
                            numDaysOfTheMonth = FEBRUARY_LAST_DAY;
                        }
                        break;
                    case MARCH:         // 3月
                        numDaysOfTheMonth = MARCH_LAST_DAY;
                        break;
                    case APRIL:         // 4月
                        numDaysOfTheMonth = APRIL_LAST_DAY;
                        break;
                    case MAY:           // 5月
                        numDaysOfTheMonth = MAY_LAST_DAY;
                        break;
                    case JUNE:          // 6月
                        numDaysOfTheMonth = JUNE_LAST_DAY;
                        break;
                    case JULY:          // 7月
                        numDaysOfTheMonth = JULY_LAST_DAY;
                        break;
                    case AUGUST:        // 8月
                        numDaysOfTheMonth = AUGUST_LAST_DAY;
                        break;
                    case SEPTEMBER:     // 9月
                        numDaysOfTheMonth = SEPTEMBER_LAST_DAY;
                        break;
                    case OCTOBER:       // 10月
                        numDaysOfTheMonth = OCTOBER_LAST_DAY;
                        break;
                    case NOVEMBER:      // 11月
                        numDaysOfTheMonth = NOVEMBER_LAST_DAY;
                        break;
                    case DECEMBER:      // 12月
                        numDaysOfTheMonth = DECEMBER_LAST_DAY;
                        break;
                }

                // 日付オブジェクト作成
                dates.Enqueue(new Date(year, month, day));

                day++;
                // After the last day of the month the day resets to 1 and the month advances, and
                // after December the year advances too. Example: starting at 2024-12-29 gives Dec
                // 29, 30, 31 and then 2025-01-01 to 01-04.
                if (numDaysOfTheMonth < day)
                {
                    day = DAYS_MIN;
                    month++;
                    if (DECEMBER < month)
                    {
                        month = JANUARY;
                        year++;
                    }
                }
            }
            return dates;
        }
        #endregion
        #region 外部メソッド
        /// <summary>
        /// 週の日付を取得する
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        /// <returns>週の日付</returns>
        public Queue<Date> GetWeeklyDates(int year, int month, int day)
        {
            int startYear, startMonth, startDay;
            // The date is normalized to the week's Sunday first, because CreateWeekDate only
            // counts forward from the date it is given.
            GetStartTheWeek(year, month, day, out startYear, out startMonth, out startDay);

            // 日付のリストを作る
            return CreateWeekDate(startYear, startMonth, startDay);
        }

        /// <summary>
        /// Returns the Sunday of the week containing the given date, or a Date built from 0, 0, 0
        /// when GetWhatDay rejects the input.
        /// </summary>
        public Date GetBeginingOfTheWeek(int year, int month, int day)
        {
            int startYear, startMonth, startDay;
            GetStartTheWeek(year, month, day, out startYear, out startMonth, out startDay);

            return new Date(startYear, startMonth, startDay);
        }

        /// <summary>
        /// Always day 1; year and month are passed through without a range check.
        /// </summary>
        public Date GetBeginingOfTheMonth(int year, int month)
        {
            return new Date(year, month, DAYS_MIN);
        }

        /// <summary>
        /// 月末日付取得
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <returns>月末日付</returns>
        public Date GetEndOfTheMonth(int year, int month)
        {
            // Stays 0 for a month outside 1 to 12, but that case returns null below instead of
            // building a Date.
            int endDay = 0;
            Date date;
            switch (month)
            {
                case JANUARY:       // 1月
                    endDay = JANUARY_LAST_DAY;
                    break;
                case FEBRUARY:      // 2月
                    // February 2024 ends on the 29th, February 2100 on the 28th.
                    if (IsLeapYear(year))
                    {
                        endDay = FEBRUARY_LEAP_YEAR_LAST_DAY;
                    }
                    else
                    {
                        endDay = FEBRUARY_LAST_DAY;
                    }
                    break;
                case MARCH:         // 3月
                    endDay = MARCH_LAST_DAY;
                    break;
                case APRIL:         // 4月
                    endDay = APRIL_LAST_DAY;
                    break;
                case MAY:           // 5月
                    endDay = MAY_LAST_DAY;
                    break;
                case JUNE:          // 6月
                    endDay = JUNE_LAST_DAY;
                    break;
                case JULY:          // 7月
                    endDay = JULY_LAST_DAY;
                    break;
                case AUGUST:        // 8月
                    endDay = AUGUST_LAST_DAY;
                    break;
                case SEPTEMBER:     // 9月
                    endDay = SEPTEMBER_LAST_DAY;
                    break;
                case OCTOBER:       // 10月
                    endDay = OCTOBER_LAST_DAY;
                    break;
                case NOVEMBER:      // 11月
                    endDay = NOVEMBER_LAST_DAY;
                    break;
                case DECEMBER:      // 12月
                    endDay = DECEMBER_LAST_DAY;
                    break;
            }

            if ((JANUARY <= month) && (month <= DECEMBER))
            {
                // Date型を返す
                 date = new Date(year, month, endDay);
            }
            else
            {
                // 伝わった月数値がおかしい
                 date = null;
            }

            return date;
        }
        #endregion
    }
}
