using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Assistant2
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public class FormMain : Form
    {
        private IContainer components = null;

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
            this.SuspendLayout();
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 400);
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Assistant";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Program.Mainはフォームを渡さずにメッセージループを回すので、作成時に自身を表示する
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            Show();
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
