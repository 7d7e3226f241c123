/*
 * Lets the user pick a folder, a file type and a keyword, then hands the search to an
 * Edit_Form.Txtsec window that is given this form, and lists results in listBox1. Choosing the
 * search mode in comboBox2 refills the type list and clears old results. In text-content mode,
 * clicking a listed .txt file loads it into a right-hand RichTextBox, shown by widening the form,
 * with every keyword hit marked; other files go to the system's default program. The search button
 * stores the keyword upper-cased in _keyWord and the click handler reads it back, so a search must
 * run before hits can be highlighted.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CTtoCode.Str_Form
{
    public class FileTxtSearch : FormBase
    {
        /// <summary>
        /// Upper-cased search keyword; null until the first search with a non-empty keyword.
        /// </summary>
        private string _keyWord;

        private IContainer components;
        private ToolTip toolTip1;
        private RichTextBox richTextBox1;
        private FolderBrowserDialog folderBrowser;
        public Label label6;
        public Label label5;
        public ComboBox comboBox2;
        public RadioButton radioButton2;
        public RadioButton radioButton1;
        public Label label4;
        public Label label7;
        public Button button2;
        public ComboBox comboBox1;
        public CheckBox checkBox1;
        public Label label3;
        public Label label2;
        public Label label1;
        public ListBox listBox1;
        public TextBox textBox3;
        public TextBox textBox1;
        public Button button1;
        public ProgressBar progressBar1;
        public Label label8;

        public FileTxtSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears old results, rejects an empty keyword, and stores it upper-cased so highlighting
        /// can later match case-insensitively against an upper-cased copy of the file text.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            label4.Text = "";
            if (textBox3.Text == "")
            {
                MessageBox.Show("请输入要查找的关键字");
                return;
            }

            _keyWord = textBox3.Text.ToUpper();
            label8.Text = "搜索中,请等待...";
            // The new window receives this form through F; the search itself happens there.
            var ts = new Edit_Form.Txtsec {F = this};
            ts.Show();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = folderBrowser.SelectedPath;
            }
        }

        private void FileTxtSearch_Load(object sender, EventArgs e)
        {
            // Setting index 1 fires comboBox2_SelectedIndexChanged, which fills comboBox1 before
            // its index is set on the next line.
            comboBox2.SelectedIndex = 1;
            comboBox1.SelectedIndex = 0;
        }

        private void listBox1_MouseClick(object sender, MouseEventArgs e)
        {
#region comment
            if (listBox1.Items.Count == 0 || listBox1.SelectedItem == null)
            {
                return;
            }
            // Re-selects the item under the cursor; a point below the last item yields -1, which
            // ends the handler.
            var index = listBox1.IndexFromPoint(e.X, e.Y);
            listBox1.SelectedIndex = index;
            if (listBox1.SelectedIndex == -1)
            {
                return;
            }
            // Only the exact extension ".txt" qualifies for the side panel; the comparison is
            // case-sensitive, so ".TXT" goes to the default program.
            if (Path.GetExtension(listBox1.SelectedItem.ToString()) != ".txt")
            {
                Width = 733;
                System.Diagnostics.Process.Start(listBox1.SelectedItem.ToString());

                return;
            }

            if (radioButton2.Checked)
            {
                // richTextBox1 sits at x=724, past the 717-wide client area, so widening the form
                // to 1470 is what makes it visible.
                Width = 1470;
                var code = Class.EDcol.GetEncodingOfFile(listBox1.SelectedItem.ToString());
                Console.WriteLine("{0} : {1}", listBox1.SelectedItem, code.EncodingName);
                // The detected encoding is used, but the true flag lets a byte order mark in the
                // file take precedence.
                using (var sr = new StreamReader(listBox1.SelectedItem.ToString(), code, true))
                {
                    richTextBox1.Clear();
                    var s = sr.ReadToEnd();
                    richTextBox1.AppendText(s);
                }

                var value = richTextBox1.Text.ToUpper();
                var font = new Font("Verdana", 16, FontStyle.Regular, GraphicsUnit.Point);
                //由于是从头对比，所以记数器，文件越大，记数器的数越大
                int start = 0, end = 0;
                // Searching resumes past the end of each hit, so hits never overlap: "AA" in
                // "AAAA" matches at 0 and 2 only.
                while ((start = value.IndexOf(_keyWord, start, StringComparison.Ordinal)) != -1)
                {
                    end++;
                    richTextBox1.Focus();
                    richTextBox1.SelectionStart = start;
                    richTextBox1.SelectionLength = _keyWord.Length;
                    richTextBox1.SelectionFont = font;
                    richTextBox1.SelectionColor = Color.Red;
                    start += _keyWord.Length;
                }

                richTextBox1.Focus();
                // Selecting the first hit leaves the caret there and scrolls the panel to it
                // before focus returns to the list.
                var findIndex = value.IndexOf(_keyWord, StringComparison.Ordinal);
                if (findIndex != -1)
                    //这里是突出某一个搜索出来的内容,用上面的方法已经能令搜索到的内容突出显示了
                    //所以这里的只是记录最后选择搜索到的内容
                {
                    richTextBox1.Select(findIndex, _keyWord.Length);
                }

                listBox1.Focus();
            }
            else
            {
                // Reached for .txt files when radioButton1 (system default program) is chosen.
                Width = 733;
                System.Diagnostics.Process.Start(listBox1.SelectedItem.ToString());
            }
#endregion

        }

        /// <summary>
        /// Index 0 is file-name search with types nes, txt, exe and *; index 1 is content search
        /// with txt, dat and *, and re-enables the open-mode radio buttons.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.SelectedIndex == 0)
            {
                comboBox1.Items.Clear();
                comboBox1.Items.Add("nes");
                comboBox1.Items.Add("txt");
                comboBox1.Items.Add("exe");
                comboBox1.Items.Add("*");
                comboBox1.SelectedIndex = 0;
                Width = 733;
            }
            if (comboBox2.SelectedIndex == 1)
            {
                comboBox1.Items.Clear();
                comboBox1.Items.Add("txt");
                comboBox1.Items.Add("dat");
                comboBox1.Items.Add("*");
                radioButton1.Enabled = true;
                radioButton2.Enabled = true;
                comboBox1.SelectedIndex = 0;
            }

            listBox1.Items.Clear();
        }

        private void FileTxtSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            Dispose();
            //最后一次删除
            CTtoCode.Style_Form.Ct2Main.FormList.Remove(this);
        }

        private void FileTxtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Enter in any control of the form starts
            // a search; button1_Click ignores its arguments, hence the nulls.
            if (e.KeyCode == Keys.Return)
            {
                button1_Click(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, which was created with it as its container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// textBox1 is disabled, so the folder can be changed only through button2's dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip1 = new ToolTip(this.components);
            this.label6 = new Label();
            this.label5 = new Label();
            this.comboBox2 = new ComboBox();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.richTextBox1 = new RichTextBox();
            this.label4 = new Label();
            this.folderBrowser = new FolderBrowserDialog();
            this.label7 = new Label();
            this.button2 = new Button();
            this.comboBox1 = new ComboBox();
            this.checkBox1 = new CheckBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.listBox1 = new ListBox();
            this.textBox3 = new TextBox();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.progressBar1 = new ProgressBar();
            this.label8 = new Label();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ImeMode = ImeMode.NoControl;
            this.label6.Location = new Point(197, 45);
            this.label6.Name = "label6";
            this.label6.Size = new Size(31, 14);
            this.label6.TabIndex = 35;
            this.label6.Text = "格式";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = ImeMode.NoControl;
            this.label5.Location = new Point(658, 493);
            this.label5.Name = "label5";
            this.label5.Size = new Size(50, 14);
            this.label5.TabIndex = 34;
            this.label5.Text = "tellerex";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "文件名称搜索",
            "文本内容搜索"});
            this.comboBox2.Location = new Point(51, 42);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(138, 22);
            this.comboBox2.TabIndex = 33;
            this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.ImeMode = ImeMode.NoControl;
            this.radioButton2.Location = new Point(461, 43);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(85, 18);
            this.radioButton2.TabIndex = 32;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "本工具打开";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.ImeMode = ImeMode.NoControl;
            this.radioButton1.Location = new Point(559, 43);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(121, 18);
            this.radioButton1.TabIndex = 31;
            this.radioButton1.Text = "系统默认打开方式";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.Location = new Point(724, 9);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            this.richTextBox1.ShowSelectionMargin = true;
            this.richTextBox1.Size = new Size(728, 472);
            this.richTextBox1.TabIndex = 30;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = ImeMode.NoControl;
            this.label4.Location = new Point(6, 491);
            this.label4.Name = "label4";
            this.label4.Size = new Size(39, 14);
            this.label4.TabIndex = 29;
            this.label4.Text = "        ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ImeMode = ImeMode.NoControl;
            this.label7.Location = new Point(350, 45);
            this.label7.Name = "label7";
            this.label7.Size = new Size(90, 14);
            this.label7.TabIndex = 36;
            this.label7.Text = "* 表示所有格式";
            // 
            // button2
            // 
            this.button2.ImeMode = ImeMode.NoControl;
            this.button2.Location = new Point(622, 9);
            this.button2.Name = "button2";
            this.button2.Size = new Size(87, 27);
            this.button2.TabIndex = 28;
            this.button2.Text = "选择";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "txt",
            "dat",
            "*"});
            this.comboBox1.Location = new Point(237, 42);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(105, 22);
            this.comboBox1.TabIndex = 27;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.ImeMode = ImeMode.NoControl;
            this.checkBox1.Location = new Point(461, 73);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(86, 18);
            this.checkBox1.TabIndex = 26;
            this.checkBox1.Text = "包含子目录";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = ImeMode.NoControl;
            this.label3.Location = new Point(10, 75);
            this.label3.Name = "label3";
            this.label3.Size = new Size(31, 14);
            this.label3.TabIndex = 25;
            this.label3.Text = "内容";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = ImeMode.NoControl;
            this.label2.Location = new Point(10, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(31, 14);
            this.label2.TabIndex = 24;
            this.label2.Text = "类型";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = ImeMode.NoControl;
            this.label1.Location = new Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(31, 14);
            this.label1.TabIndex = 23;
            this.label1.Text = "目录";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.ItemHeight = 14;
            this.listBox1.Location = new Point(8, 103);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(700, 382);
            this.listBox1.TabIndex = 22;
            this.listBox1.MouseClick += new MouseEventHandler(this.listBox1_MouseClick);
            // 
            // textBox3
            // 
            this.textBox3.Location = new Point(51, 69);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(390, 22);
            this.textBox3.TabIndex = 21;
            this.textBox3.Text = "0528";
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new Point(51, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(550, 22);
            this.textBox1.TabIndex = 20;
            this.textBox1.Text = "Code_data";
            // 
            // button1
            // 
            this.button1.ImeMode = ImeMode.NoControl;
            this.button1.Location = new Point(559, 66);
            this.button1.Name = "button1";
            this.button1.Size = new Size(139, 27);
            this.button1.TabIndex = 19;
            this.button1.Text = "回车或者点我查找";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(8, 486);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(434, 27);
            this.progressBar1.TabIndex = 37;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(451, 493);
            this.label8.Name = "label8";
            this.label8.Size = new Size(39, 14);
            this.label8.TabIndex = 38;
            this.label8.Text = "        ";
            // 
            // FileTxtSearch
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(717, 514);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Font = new Font("Tahoma", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "FileTxtSearch";
            this.Text = "文件文本内容搜索工具";
            this.FormClosing += new FormClosingEventHandler(this.FileTxtSearch_FormClosing);
            this.Load += new EventHandler(this.FileTxtSearch_Load);
            this.KeyDown += new KeyEventHandler(this.FileTxtSearch_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
