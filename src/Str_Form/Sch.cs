/*
 * The search window of CodeStr's code box. 下一个 and 上一个 search forward and backward through
 * the owner's Find methods; with 区分大小写 unticked the keyword is lowered and the owner's
 * case-ignoring forms are used, which compare with the lowered text. It closes when its owner goes,
 * and closing takes it out of CodeStr.SchFormList.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CTtoCode.Str_Form
{
    /// <summary>
    /// Holds its CodeStr in _f and sends each button to one of four find methods on it, picked by
    /// direction and by checkBox1; the search itself and the selection it moves live in CodeStr.
    /// The Disposed handler set in the constructor ties this window's life to its owner.
    /// </summary>
    public class Sch : FormBase
    {
        private readonly CodeStr _f;

        private IContainer components;
        private Label label1;
        public TextBox textBox1;
        public CheckBox checkBox1;
        private Button button1;
        private Button button2;

        public Sch(CodeStr f)
        {
            InitializeComponent();
            _f = f;
            // Disposed also fires when the owner is disposed without going through its own
            // closing.
            f.Disposed += (s, e) => Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                _f.Next_Find_Keyword(textBox1.Text);
            }
            else
            {
                // Only the keyword is lowered here, so "ABC" is sent as "abc".
                _f.NOupper_Next_Find_Keyword(textBox1.Text.ToLower());
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                _f.Pre_Find_Keyword(textBox1.Text);
            }
            else
            {
                _f.Noupper_Pre_Find_Keyword(textBox1.Text.ToLower());
            }
        }

        private void Sch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes it from the static list of open search windows, which CodeStr holds.
            CodeStr.SchFormList.Remove(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton is button1, so pressing Enter searches forward.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            textBox1 = new TextBox();
            checkBox1 = new CheckBox();
            button1 = new Button();
            button2 = new Button();
            SuspendLayout();
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(6, 11);
            label1.Name = "label1";
            label1.Text = "查找内容:";
            // textBox1
            textBox1.Location = new Point(70, 8);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(180, 21);
            textBox1.TabIndex = 0;
            // checkBox1
            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(8, 40);
            checkBox1.Name = "checkBox1";
            checkBox1.TabIndex = 1;
            checkBox1.Text = "区分大小写";
            checkBox1.UseVisualStyleBackColor = true;
            // button1
            button1.Location = new Point(110, 36);
            button1.Name = "button1";
            button1.Size = new Size(68, 23);
            button1.TabIndex = 2;
            button1.Text = "下一个";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // button2
            button2.Location = new Point(182, 36);
            button2.Name = "button2";
            button2.Size = new Size(68, 23);
            button2.TabIndex = 3;
            button2.Text = "上一个";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // Sch
            AcceptButton = button1;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(258, 66);
            Controls.Add(label1);
            Controls.Add(textBox1);
            Controls.Add(checkBox1);
            Controls.Add(button1);
            Controls.Add(button2);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "Sch";
            Text = "搜索代码";
            FormClosing += Sch_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
