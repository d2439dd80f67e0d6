namespace Assistant2
{
    /// <summary>
    /// 年月日を表すクラス
    /// </summary>
    class Date
    {
        /// <summary>
        /// Dateの新しいインスタンスを初期化する
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        public Date(int year, int month, int day)
        {
            Year = year;
            Month = month;
            Day = day;
        }

        /// <summary>
        /// 年
        /// </summary>
        public int Year { get; private set; }

        /// <summary>
        /// 月
        /// </summary>
        public int Month { get; private set; }

        /// <summary>
        /// 日
        /// </summary>
        public int Day { get; private set; }
    }
}
