/*
 * Options dialog for fixed header and footer text, each with a check box and a rich text box,
 * grouped under one group box. When the form is shown it loads the four values from the
 * user-scoped Settings, and when it closes it writes them back and calls Save, so they persist for
 * the next run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Assistant2.Properties;
namespace Assistant2
{
    public class FormOption : Form
    {
        private IContainer components = null;
        private CheckBox checkBoxHeader;
        private GroupBox groupBox1;
        private CheckBox checkBoxFooter;
        private RichTextBox richTextBoxFooter;
        private RichTextBox richTextBoxHeader;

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
            this.checkBoxHeader = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxFooter = new System.Windows.Forms.CheckBox();
            this.richTextBoxHeader = new System.Windows.Forms.RichTextBox();
            this.richTextBoxFooter = new System.Windows.Forms.RichTextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxHeader
            // 
            this.checkBoxHeader.AutoSize = true;
            this.checkBoxHeader.Location = new System.Drawing.Point(20, 18);
            this.checkBoxHeader.Name = "checkBoxHeader";
            this.checkBoxHeader.Size = new System.Drawing.Size(50, 16);
            this.checkBoxHeader.TabIndex = 0;
            this.checkBoxHeader.Text = "ヘッダ";
            this.checkBoxHeader.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.richTextBoxFooter);
            this.groupBox1.Controls.Add(this.richTextBoxHeader);
            this.groupBox1.Controls.Add(this.checkBoxFooter);
            this.groupBox1.Controls.Add(this.checkBoxHeader);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(393, 284);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "定型文";
            // 
            // checkBoxFooter
            // 
            this.checkBoxFooter.AutoSize = true;
            this.checkBoxFooter.Location = new System.Drawing.Point(20, 151);
            this.checkBoxFooter.Name = "checkBoxFooter";
            this.checkBoxFooter.Size = new System.Drawing.Size(47, 16);
            this.checkBoxFooter.TabIndex = 1;
            this.checkBoxFooter.Text = "フッタ";
            this.checkBoxFooter.UseVisualStyleBackColor = true;
            // 
            // richTextBoxHeader
            // 
            this.richTextBoxHeader.Location = new System.Drawing.Point(20, 40);
            this.richTextBoxHeader.Name = "richTextBoxHeader";
            this.richTextBoxHeader.Size = new System.Drawing.Size(352, 96);
            this.richTextBoxHeader.TabIndex = 2;
            this.richTextBoxHeader.Text = "";
            // 
            // richTextBoxFooter
            // 
            this.richTextBoxFooter.Location = new System.Drawing.Point(20, 173);
            this.richTextBoxFooter.Name = "richTextBoxFooter";
            this.richTextBoxFooter.Size = new System.Drawing.Size(352, 96);
            this.richTextBoxFooter.TabIndex = 3;
            this.richTextBoxFooter.Text = "";
            // 
            // FormOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 319);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.Name = "FormOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "オプション";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOption_FormClosing);
            this.Shown += new System.EventHandler(this.FormOption_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
           
        }

        public FormOption()
        {
            InitializeComponent();
        }

        private void FormOption_Shown(object sender, EventArgs e)
        {
            checkBoxHeader.Checked = Settings.Default.headerCheck;
            checkBoxFooter.Checked = Settings.Default.footerCheck;

            richTextBoxHeader.AppendText(Settings.Default.header);
            richTextBoxFooter.AppendText(Settings.Default.footer);
        }

        /// <summary>
        /// e.CloseReason is not checked, so the values are saved however the form is closed.
        /// </summary>
        private void FormOption_FormClosing(object sender, FormClosingEventArgs e)
        {
            Settings.Default.headerCheck = checkBoxHeader.Checked;
            Settings.Default.footerCheck = checkBoxFooter.Checked;

            Settings.Default.header = richTextBoxHeader.Text;
            Settings.Default.footer = richTextBoxFooter.Text;

            Settings.Default.Save();
        }
    }
}
