/*
 * Main window where the user picks a date, edits that day's plan list with check marks and a memo,
 * and saves them as a daily report. Changing the picked date reloads the list and memo from the
 * report file for that date. Save collects every list item in display order, with its check state,
 * into one Notebook and hands it to DailyReport.CreateReport. The weekly and monthly buttons pass
 * only the picked date to their report classes, and closing the window ends the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace Assistant2
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose only forwards to
        /// the base class.
        /// </summary>
        private IContainer components = null;
        private DateTimePicker dateTimePicker;
        private Button buttonSave;
        private Button buttonWeekly;
        private Button buttonMonthly;
        private Button buttonOption;
        private Button buttonExit;
        private TextBox textBoxPlan;
        private Button buttonAdd;
        private CheckedListBox checkedListBoxPlan;
        private Label labelMemo;
        private RichTextBox richTextBoxMemo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonWeekly = new System.Windows.Forms.Button();
            this.buttonMonthly = new System.Windows.Forms.Button();
            this.buttonOption = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.textBoxPlan = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.checkedListBoxPlan = new System.Windows.Forms.CheckedListBox();
            this.labelMemo = new System.Windows.Forms.Label();
            this.richTextBoxMemo = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker.Location = new System.Drawing.Point(12, 12);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(150, 19);
            this.dateTimePicker.TabIndex = 0;
            this.dateTimePicker.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(12, 41);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(73, 23);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonWeekly
            // 
            this.buttonWeekly.Location = new System.Drawing.Point(89, 41);
            this.buttonWeekly.Name = "buttonWeekly";
            this.buttonWeekly.Size = new System.Drawing.Size(73, 23);
            this.buttonWeekly.TabIndex = 2;
            this.buttonWeekly.Text = "週報作成";
            this.buttonWeekly.UseVisualStyleBackColor = true;
            this.buttonWeekly.Click += new System.EventHandler(this.buttonWeekly_Click);
            // 
            // buttonMonthly
            // 
            this.buttonMonthly.Location = new System.Drawing.Point(166, 41);
            this.buttonMonthly.Name = "buttonMonthly";
            this.buttonMonthly.Size = new System.Drawing.Size(73, 23);
            this.buttonMonthly.TabIndex = 3;
            this.buttonMonthly.Text = "月報作成";
            this.buttonMonthly.UseVisualStyleBackColor = true;
            this.buttonMonthly.Click += new System.EventHandler(this.buttonMonthly_Click);
            // 
            // buttonOption
            // 
            this.buttonOption.Location = new System.Drawing.Point(243, 41);
            this.buttonOption.Name = "buttonOption";
            this.buttonOption.Size = new System.Drawing.Size(73, 23);
            this.buttonOption.TabIndex = 4;
            this.buttonOption.Text = "オプション";
            this.buttonOption.UseVisualStyleBackColor = true;
            this.buttonOption.Click += new System.EventHandler(this.buttonOption_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(320, 41);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(73, 23);
            this.buttonExit.TabIndex = 5;
            this.buttonExit.Text = "終了";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // textBoxPlan
            // 
            this.textBoxPlan.Location = new System.Drawing.Point(12, 76);
            this.textBoxPlan.Name = "textBoxPlan";
            this.textBoxPlan.Size = new System.Drawing.Size(300, 19);
            this.textBoxPlan.TabIndex = 6;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(318, 74);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 7;
            this.buttonAdd.Text = "追加";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // checkedListBoxPlan
            // 
            this.checkedListBoxPlan.CheckOnClick = true;
            this.checkedListBoxPlan.Location = new System.Drawing.Point(12, 103);
            this.checkedListBoxPlan.Name = "checkedListBoxPlan";
            this.checkedListBoxPlan.Size = new System.Drawing.Size(381, 130);
            this.checkedListBoxPlan.TabIndex = 8;
            // 
            // labelMemo
            // 
            this.labelMemo.AutoSize = true;
            this.labelMemo.Location = new System.Drawing.Point(12, 242);
            this.labelMemo.Name = "labelMemo";
            this.labelMemo.Size = new System.Drawing.Size(27, 12);
            this.labelMemo.TabIndex = 9;
            this.labelMemo.Text = "メモ";
            // 
            // richTextBoxMemo
            // 
            this.richTextBoxMemo.Location = new System.Drawing.Point(12, 260);
            this.richTextBoxMemo.Name = "richTextBoxMemo";
            this.richTextBoxMemo.Size = new System.Drawing.Size(381, 96);
            this.richTextBoxMemo.TabIndex = 10;
            this.richTextBoxMemo.Text = "";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 368);
            this.Controls.Add(this.dateTimePicker);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonWeekly);
            this.Controls.Add(this.buttonMonthly);
            this.Controls.Add(this.buttonOption);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.textBoxPlan);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.checkedListBoxPlan);
            this.Controls.Add(this.labelMemo);
            this.Controls.Add(this.richTextBoxMemo);
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Assistant";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Program.Mainはフォームを渡さずにメッセージループを回すので、作成時に自身を表示する
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            // InitializeComponent never sets the picker's value, so ValueChanged does not fire
            // during construction; the first report is loaded here instead.
            LoadDailyReport();
            Show();
        }

        /// <summary>
        /// 選んだ日付の日報を読み込む。日報がなければ予定とメモを空にする
        /// </summary>
        private void LoadDailyReport()
        {
            // Both views are cleared before the early return below, so a date without a saved
            // report shows an empty list and memo.
            checkedListBoxPlan.Items.Clear();
            richTextBoxMemo.Clear();
            DateTime date = dateTimePicker.Value;
            DailyReport dailyReport = new DailyReport();
            string filePath = dailyReport.GetFilePath(date.Year, date.Month, date.Day);
            // DailyReport.LoadReportは存在チェックをしないので、ここで確かめる
            if (!File.Exists(filePath)) return;
            Notebook notebook = dailyReport.LoadReport(filePath);
            // Plans are added in the order the notebook yields them, which keeps the list order
            // through a save and reload.
            foreach (var todoList in notebook)
            {
                // Items.Add(item, check)ではMonoがチェックを描かないことがあるので、SetItemCheckedで付ける
                int index = checkedListBoxPlan.Items.Add(todoList.Plan);
                checkedListBoxPlan.SetItemChecked(index, todoList.Check);
            }
            richTextBoxMemo.Text = notebook.Memo;
        }

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            LoadDailyReport();
        }

        /// <summary>
        /// 予定を追加する。空の予定は追加しない
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Only empty text is refused; whitespace-only text and duplicate plans are still
            // added.
            if (textBoxPlan.Text.Length == 0) return;
            checkedListBoxPlan.Items.Add(textBoxPlan.Text);
            // Clearing the box means a second click without new typing adds nothing.
            textBoxPlan.Clear();
        }

        /// <summary>
        /// 選んだ日付の日報を保存する
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            Notebook notebook = new Notebook();
            for (int i = 0; i < checkedListBoxPlan.Items.Count; i++)
            {
                notebook.AddTodoList(new TodoList(checkedListBoxPlan.GetItemChecked(i), (string)checkedListBoxPlan.Items[i]));
            }
            notebook.Memo = richTextBoxMemo.Text;
            // CreateReport takes a queue of notebooks, so saving a single day passes a queue
            // holding only this one.
            Queue<Notebook> queue = new Queue<Notebook>();
            queue.Enqueue(notebook);
            DateTime date = dateTimePicker.Value;
            DailyReport dailyReport = new DailyReport();
            dailyReport.CreateReport(dailyReport.GetFilePath(date.Year, date.Month, date.Day), queue);
        }

        /// <summary>
        /// 選んだ日付の週の週報を作成する
        /// </summary>
        private void buttonWeekly_Click(object sender, EventArgs e)
        {
            DateTime date = dateTimePicker.Value;
            // Only the date is passed, not the form's contents, so plans not yet saved cannot
            // appear in the weekly report.
            new WeeklyReport().CreateWeeklyReport(date.Year, date.Month, date.Day);
        }

        /// <summary>
        /// 選んだ日付の月の月報を作成する
        /// </summary>
        private void buttonMonthly_Click(object sender, EventArgs e)
        {
            DateTime date = dateTimePicker.Value;
            // The day is dropped; only the year and month choose the report.
            new MonthlyReport().CreateMonthlyReport(date.Year, date.Month);
        }

        /// <summary>
        /// オプション画面を開く。設定はFormOptionが閉じるときに保存する
        /// </summary>
        private void buttonOption_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it after the dialog returns.
            using (FormOption formOption = new FormOption())
            {
                formOption.ShowDialog(this);
            }
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, which exits the application.
            Close();
        }

        /// <summary>
        /// 画面を閉じたらプログラムを終了する
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
