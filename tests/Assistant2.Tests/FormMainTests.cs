/*
 * Drives the main form through its named controls. The test adds two plans, checks the second one,
 * writes a memo and saves. It then switches to another date and back, expecting the saved state to
 * reappear and the file to exist. The TemporaryFolder base makes the report land in a fresh
 * current folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Assistant2.Tests
{
    public class FormMainTests : TemporaryFolder
    {
        [Fact]
        public void SavedDayIsShownAgainWhenChosen()
        {
            using (var form = new FormMain())
            {
                // Controls are found by the Name set in InitializeComponent, so renaming a control
                // breaks this test.
                var picker = (DateTimePicker)form.Controls.Find("dateTimePicker", true)[0];
                var plan = form.Controls.Find("textBoxPlan", true)[0];
                var add = (Button)form.Controls.Find("buttonAdd", true)[0];
                var list = (CheckedListBox)form.Controls.Find("checkedListBoxPlan", true)[0];
                var memo = form.Controls.Find("richTextBoxMemo", true)[0];

                // Changing Value raises ValueChanged and runs the same reload a user pick would;
                // no file exists yet for this date.
                picker.Value = new DateTime(2024, 3, 7);
                plan.Text = "会議";
                add.PerformClick();
                // 追加すると入力欄は空になり、空の予定は追加されない
                add.PerformClick();
                plan.Text = "資料作成";
                add.PerformClick();
                // Index 1 is the second plan, because the empty click added no item.
                list.SetItemChecked(1, true);
                memo.Text = "メモ";
                ((Button)form.Controls.Find("buttonSave", true)[0]).PerformClick();

                // 8 March has no saved file, so the reload must leave the list and memo empty.
                picker.Value = new DateTime(2024, 3, 8);
                Assert.Empty(list.Items.Cast<object>());
                Assert.Equal("", memo.Text);

                picker.Value = new DateTime(2024, 3, 7);
                Assert.Equal(new object[] { "会議", "資料作成" }, list.Items.Cast<object>());
                Assert.False(list.GetItemChecked(0));
                Assert.True(list.GetItemChecked(1));
                Assert.Equal("メモ", memo.Text);
                // This relative path resolves inside the temporary current folder.
                Assert.True(File.Exists("DailyReport/2024/03/Daily_2024_03_07.xml"));
            }
        }
    }
}
