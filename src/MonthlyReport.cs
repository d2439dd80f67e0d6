/*
 * Builds a plain-text monthly summary by reading every daily report of the month through the
 * inherited LoadReport and writing each day's plans in order. The year folder is created first,
 * and the whole month's file is rewritten on every call. Only plans are listed; checks and memos
 * are left out.
 */
namespace Assistant2 {
    using System;
    using System.Linq;
    using System.IO;

    /// <summary>
    /// 月報を作成するクラス
    /// </summary>
    class MonthlyReport : Report {
        /// <summary>
        /// MonthlyReportの新しいインスタンスを初期化
        /// </summary>
        public MonthlyReport() { }

		/// <summary>
        /// 月報の作成
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        public void CreateMonthlyReport(int year,int month) {
            if (!IsFolderMonthlyReport(year)) {
                CreateFolderMonthlyReport(year);
            }
            Calendar calendar = new Calendar();
            Date beginingOfTheMonth = calendar.GetBeginingOfTheMonth(year, month);
            Date endOfTheMonth = calendar.GetEndOfTheMonth(year, month);
            string filePath = GetFilePathMonthlyReport(year, month);
            FileStream fileStream = null;
            StreamWriter sWriter = null;
            try {
                fileStream = File.Open(filePath, FileMode.Create);
                sWriter = new StreamWriter(fileStream);
                {
                    // The loop runs from the Day of the month's first date to the Day of its last,
                    // both inclusive. The header line is unpadded, so month 3, day 7 prints Y/3/7
                    // while the daily path uses 03 and 07.
                    for (int i = beginingOfTheMonth.Day; i <= endOfTheMonth.Day; i++) {
                        string dailyReportPath = GetFilePathDailyReport(year, month, i);
                        sWriter.WriteLine(year.ToString() + "/" + month.ToString() + "/" + i.ToString());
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
                }
            }
            catch (DirectoryNotFoundException excep) {
                // Only a missing folder is reported to the user here; any other exception, such as
                // a Boolean.Parse failure in a daily report, leaves the method after the finally
                // block.
                System.Windows.Forms.MessageBox.Show(Properties.Resources.Error1 + "\n" + excep.Message, Properties.Resources.Caption2, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally {
                if (sWriter != null) sWriter.Dispose();
                if (fileStream != null) fileStream.Dispose();
            }
        }
    }
}
