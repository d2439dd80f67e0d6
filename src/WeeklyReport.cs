/*
 * Builds a plain-text weekly report from the daily reports of the dates the Calendar returns for
 * the given day, with an optional header and footer taken from the user settings. The week's first
 * date decides the folder year and the file name, while each listed date uses its own year and
 * month for its daily report. A week that crosses a month or year boundary therefore still finds
 * every day.
 */
namespace Assistant2{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;

    /// <summary>
    /// 週報を作るクラス
    /// </summary>
    class WeeklyReport : Report {
        /// <summary>
        /// WeeklyReportの新しいインスタンスを初期化
        /// </summary>
        public WeeklyReport() { }

        /// <summary>
        ///  年月日から日曜日ベースで週報を作成する
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        public void CreateWeeklyReport(int year,int month,int day) {
            Calendar calendar = new Calendar();
            Date beginingOfTheWeek = calendar.GetBeginingOfTheWeek(year, month, day);
            // The folder year is the week start's year, not the given one, so a week starting in
            // the previous year is filed under that year.
            if (!IsFolderWeeklyReport(beginingOfTheWeek.Year)) {
                CreateFolderWeeklyReport(beginingOfTheWeek.Year);
            }
            string filePath = GetFilePathWeeklyReport(beginingOfTheWeek.Year, beginingOfTheWeek.Month, beginingOfTheWeek.Day);
            Queue<Date> dateList = calendar.GetWeeklyDates(year, month, day);
            FileStream fileStream = null;
            StreamWriter sWriter = null;
            try {
                fileStream = File.Open(filePath, FileMode.Create);
                sWriter = new StreamWriter(fileStream);
                if (Properties.Settings.Default.headerCheck) {
                    // One blank line follows the header. The footer comes right after the blank
                    // line that ends the last day.
                    sWriter.WriteLine(Properties.Settings.Default.header);
                    sWriter.WriteLine();
                }
                foreach (var date in dateList) {
                    string dailyReportPath = GetFilePathDailyReport(date.Year, date.Month, date.Day);
                    sWriter.WriteLine(date.Year.ToString() + "/" + date.Month.ToString() + "/" + date.Day.ToString());
                    // A day with no file gives null and is reported as an empty notebook.
                    Notebook notebook = LoadReport(dailyReportPath) ?? new Notebook();
                    if (0 < notebook.Count) {
                        foreach (var todoList in notebook) {
                            sWriter.WriteLine(todoList.Plan);
                        }
                    }
                    else {
                        sWriter.WriteLine(Properties.Resources.Sentence1);
                    }
                    sWriter.WriteLine();
                }
                if (Properties.Settings.Default.footerCheck) {
                    sWriter.WriteLine(Properties.Settings.Default.footer);
                }
            }
            catch (DirectoryNotFoundException excep) {
                // Only a missing folder is shown to the user; other exceptions from reading a
                // daily report propagate after the writer and stream are disposed.
                System.Windows.Forms.MessageBox.Show(Properties.Resources.Error1 + "\n" + excep.Message, Properties.Resources.Caption2, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally {
                if (sWriter != null) sWriter.Dispose();
                if (fileStream != null) fileStream.Dispose();
            }
        }
    }
}
