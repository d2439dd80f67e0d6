/*
 * Tests saving and reading daily reports, building weekly and monthly text reports from them, and
 * storing the option dialog's settings. WriteDaily saves a report the same way the main form's
 * save button does. Each test runs in its own temporary folder, but Settings.Default is a static
 * instance whose values persist between tests in the process.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Assistant2.Properties;
using Xunit;

namespace Assistant2.Tests
{
    public class ReportTests : TemporaryFolder
    {
        /// <summary>
        /// 日報を1件書く
        /// </summary>
        private static void WriteDaily(int year, int month, int day, string memo, params TodoList[] plans)
        {
            // Mirrors buttonSave_Click: one notebook in a one-element queue, written to the path
            // for the given date.
            var notebook = new Notebook { Memo = memo };
            foreach (var plan in plans) notebook.AddTodoList(plan);
            var dailyReport = new DailyReport();
            dailyReport.CreateReport(dailyReport.GetFilePath(year, month, day), new Queue<Notebook>(new[] { notebook }));
        }

        [Fact]
        public void DailyReportIsReadBackWithChecksPlansAndMemo()
        {
            // The plan holds characters reserved in XML markup and the memo holds a line break;
            // both must come back unchanged.
            WriteDaily(2024, 3, 7, "メモ\n二行目", new TodoList(true, "会議"), new TodoList(false, "資料 <作成> & 送付"));

            Notebook notebook = new DailyReport().LoadReport("DailyReport/2024/03/Daily_2024_03_07.xml");

            var plans = new List<TodoList>();
            foreach (var plan in notebook) plans.Add(plan);
            // Both the count and the enumeration order are checked: the first saved plan is the
            // first read.
            Assert.Equal(2, notebook.Count);
            Assert.True(plans[0].Check);
            Assert.Equal("会議", plans[0].Plan);
            Assert.False(plans[1].Check);
            Assert.Equal("資料 <作成> & 送付", plans[1].Plan);
            Assert.Equal("メモ\n二行目", notebook.Memo);
        }

        [Fact]
        public void LoadReportOfMissingFileIsNull()
        {
            // The fresh folder holds no daily file, and the expected result is null rather than an
            // exception.
            Assert.Null(new WeeklyReport().LoadReport("DailyReport/2024/03/Daily_2024_03_07.xml"));
        }

        [Fact]
        public void WeeklyReportListsTheWeekFromSundayWithHeaderAndFooter()
        {
            // With both checks on, the header comes first, followed by a blank line, and the
            // footer comes last.
            Settings.Default.headerCheck = true;
            Settings.Default.header = "ヘッダ";
            Settings.Default.footerCheck = true;
            Settings.Default.footer = "フッタ";
            // Plans are listed without their check state. 1 March has only a memo yet still shows
            // 予定なし, so memos do not appear in the weekly output.
            WriteDaily(2024, 2, 26, "", new TodoList(true, "会議"), new TodoList(false, "出張"));
            WriteDaily(2024, 3, 1, "メモだけ");

            // 28 February 2024 is a Wednesday, so the week runs from Sunday 25 February and
            // includes the leap day.
            new WeeklyReport().CreateWeeklyReport(2024, 2, 28);

            string[] expected = {
                "ヘッダ", "",
                "2024/2/25", "予定なし", "",
                "2024/2/26", "会議", "出張", "",
                "2024/2/27", "予定なし", "",
                "2024/2/28", "予定なし", "",
                "2024/2/29", "予定なし", "",
                "2024/3/1", "予定なし", "",
                "2024/3/2", "予定なし", "",
                "フッタ",
            };
            // The file is named after the week's Sunday, not after the date passed in.
            Assert.Equal(expected, File.ReadAllLines("Report/Weekly/2024/Weekly_2024_02_25.txt"));
        }

        [Fact]
        public void MonthlyReportListsEveryDayOfTheMonth()
        {
            WriteDaily(2023, 2, 3, "", new TodoList(false, "会議"));

            // 2023 is not a leap year, so February ends on the 28th.
            new MonthlyReport().CreateMonthlyReport(2023, 2);

            string[] lines = File.ReadAllLines("Report/Monthly/2023/Monthly_2023_02.txt");
            // Each day gives its date line, then its plans or 予定なし, then a blank line; ten lines
            // cover days 1 to 3 and the start of day 4.
            Assert.Equal(new[] { "2023/2/1", "予定なし", "", "2023/2/2", "予定なし", "", "2023/2/3", "会議", "", "2023/2/4" }, lines.Take(10));
            Assert.Equal(new[] { "2023/2/28", "予定なし", "" }, lines.Skip(lines.Length - 3));
        }

        [Fact]
        public void OptionDialogStoresHeaderAndFooter()
        {
            using (var form = new FormOption())
            {
                form.Show();
                ((CheckBox)form.Controls.Find("checkBoxHeader", true)[0]).Checked = true;
                ((CheckBox)form.Controls.Find("checkBoxFooter", true)[0]).Checked = false;
                form.Controls.Find("richTextBoxHeader", true)[0].Text = "週報です";
                form.Controls.Find("richTextBoxFooter", true)[0].Text = "以上";
                form.Close();
            }

            // Reload re-reads the stored settings, so the assertions check what closing the dialog
            // saved rather than values still in memory.
            Settings.Default.Reload();
            Assert.True(Settings.Default.headerCheck);
            Assert.False(Settings.Default.footerCheck);
            Assert.Equal("週報です", Settings.Default.header);
            Assert.Equal("以上", Settings.Default.footer);
        }
    }
}
