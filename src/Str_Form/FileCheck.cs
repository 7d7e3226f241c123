/*
 * The file compare window. Two paths are picked, and 对比 shows a CheckCk, which compares the two
 * files byte by byte and writes the differences, the count and its progress back into this form.
 * With checkBox2 the list is also saved under FileDat with the name in textBox1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using CTtoCode.Edit_Form;
using CTtoCode.Style_Form;

namespace CTtoCode.Str_Form
{
    /// <summary>
    /// Holds the inputs and outputs of a comparison, while the work itself is done by a CheckCk
    /// that gets this form as F and writes back into its public controls and fields. This form
    /// never reads checkBox1, checkBox2, textBox1, label9 or the two byte fields itself; they are
    /// there for CheckCk. Theout is the handler CheckCk's timer raises.
    /// </summary>
    public class FileCheck : FormBase
    {
        /// <summary>
        /// The byte last read from each file; CheckCk writes them while comparing.
        /// </summary>
        public int File1Byte;
        public int File2Byte;

        private IContainer components;
        public TextBox wenjian1;
        public TextBox wenjian2;
        public TextBox butongdaima;
        public TextBox textBox1;
        public Label label1;
        public Label label9;
        public CheckBox checkBox1;
        public CheckBox checkBox2;
        private Button button1;
        private Button button2;
        private Button button3;
        private Label label2;
        private Label label3;
        private Label label4;
        private OpenFileDialog openFileDialog1;

        public FileCheck()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called by CheckCk's timer on a pool thread, so label1 is hidden on the form's own thread.
        /// </summary>
        public void Theout(object source, ElapsedEventArgs e)
        {
            // Invoke throws on a form whose handle is gone, and the timer can fire after this form
            // has closed, so such a call is skipped.
            if (!IsHandleCreated) return;
            // Invoke blocks the timer's thread until the form's thread has run the lambda.
            Invoke(new MethodInvoker(() => label1.Visible = false));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                wenjian1.Text = openFileDialog1.FileName;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                wenjian2.Text = openFileDialog1.FileName;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Not put in FormList, so each click starts another CheckCk.
            new CheckCk { F = this }.Show();
        }

        private void FileCheck_FormClosing(object sender, FormClosingEventArgs e)
        {
            Dispose();
            // Taking itself out of FormList lets the menu open a new compare window.
            Ct2Main.FormList.Remove(this);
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
        /// textBox1 starts as "patch", the name the list is saved under when checkBox2 is ticked.
        /// </summary>
        private void InitializeComponent()
        {
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            wenjian1 = new TextBox();
            wenjian2 = new TextBox();
            button1 = new Button();
            button2 = new Button();
            button3 = new Button();
            butongdaima = new TextBox();
            label1 = new Label();
            label9 = new Label();
            checkBox1 = new CheckBox();
            checkBox2 = new CheckBox();
            textBox1 = new TextBox();
            openFileDialog1 = new OpenFileDialog();
            SuspendLayout();
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(6, 11);
            label2.Name = "label2";
            label2.Text = "文件1:";
            // wenjian1
            wenjian1.Location = new Point(50, 8);
            wenjian1.Name = "wenjian1";
            wenjian1.Size = new Size(300, 21);
            wenjian1.TabIndex = 0;
            // button1
            button1.Location = new Point(356, 7);
            button1.Name = "button1";
            button1.Size = new Size(60, 23);
            button1.TabIndex = 1;
            button1.Text = "浏览";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(6, 40);
            label3.Name = "label3";
            label3.Text = "文件2:";
            // wenjian2
            wenjian2.Location = new Point(50, 37);
            wenjian2.Name = "wenjian2";
            wenjian2.Size = new Size(300, 21);
            wenjian2.TabIndex = 2;
            // button2
            button2.Location = new Point(356, 36);
            button2.Name = "button2";
            button2.Size = new Size(60, 23);
            button2.TabIndex = 3;
            button2.Text = "浏览";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // checkBox1
            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(8, 66);
            checkBox1.Name = "checkBox1";
            checkBox1.TabIndex = 4;
            checkBox1.Text = "不显示进度";
            checkBox1.UseVisualStyleBackColor = true;
            // checkBox2
            checkBox2.AutoSize = true;
            checkBox2.Location = new Point(110, 66);
            checkBox2.Name = "checkBox2";
            checkBox2.TabIndex = 5;
            checkBox2.Text = "保存结果到FileDat";
            checkBox2.UseVisualStyleBackColor = true;
            // label4
            label4.AutoSize = true;
            label4.Location = new Point(240, 68);
            label4.Name = "label4";
            label4.Text = "文件名:";
            // textBox1
            textBox1.Location = new Point(290, 64);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(126, 21);
            textBox1.TabIndex = 6;
            textBox1.Text = "patch";
            // button3
            button3.Location = new Point(8, 92);
            button3.Name = "button3";
            button3.Size = new Size(408, 27);
            button3.TabIndex = 7;
            button3.Text = "对比";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // butongdaima
            butongdaima.Location = new Point(8, 125);
            butongdaima.MaxLength = int.MaxValue;
            butongdaima.Multiline = true;
            butongdaima.Name = "butongdaima";
            butongdaima.ReadOnly = true;
            butongdaima.ScrollBars = ScrollBars.Vertical;
            butongdaima.Size = new Size(408, 200);
            butongdaima.TabIndex = 8;
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(8, 332);
            label1.Name = "label1";
            label1.Visible = false;
            // label9
            label9.AutoSize = true;
            label9.Location = new Point(200, 332);
            label9.Name = "label9";
            label9.Visible = false;
            // FileCheck
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(424, 352);
            Controls.Add(label2);
            Controls.Add(wenjian1);
            Controls.Add(button1);
            Controls.Add(label3);
            Controls.Add(wenjian2);
            Controls.Add(button2);
            Controls.Add(checkBox1);
            Controls.Add(checkBox2);
            Controls.Add(label4);
            Controls.Add(textBox1);
            Controls.Add(button3);
            Controls.Add(butongdaima);
            Controls.Add(label1);
            Controls.Add(label9);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "FileCheck";
            Text = "文件对比";
            FormClosing += FileCheck_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
