/*
 * Builds a tabbed window that turns typed game text into space-separated two-digit hexadecimal
 * codes and back. There is one tab per dictionary set, plus a tab that maps Chinese characters
 * through a line-based table. Text-to-code handlers scan the input greedily against a
 * string-to-int dictionary held by an IsConvertor, while code-to-text handlers pass the spaced hex
 * string to that converter's ToChars. Palette panels filled in the constructor append character
 * strings to the text boxes, and small helpers clear, strip spaces from, copy or re-space each
 * box. The Chinese tab reads a table loaded into an off-screen RichTextBox at Load, and four
 * public Find methods share one cursor to step through TextBox2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CTtoCode.Class;
using CTtoCode.Edit_Form;
using CTtoCode.Style_Form;

namespace CTtoCode.Str_Form
{
    /// <summary>
    /// Its static fields are shared by every open instance, so a second CodeStr reuses the same
    /// search-window list and the same CodeView reference.
    /// </summary>
    public class CodeStr : FormBase
    {
        /// <summary>
        /// Holds the search windows opened from TextBox2's context menu. Because it is static, one
        /// list serves every CodeStr instance, and toolStripMenuItem1_Click checks it so that no
        /// new Sch window is created while one is listed.
        /// </summary>
        public static ArrayList SchFormList = new ArrayList();
        /// <summary>
        /// Overwritten with a new dialog on every click of the About item.
        /// </summary>
        public static AboutForm F2;
        /// <summary>
        /// Shared by ct2jp_Click, ct1jp_Click and ct2en_Click. The first item clicked decides the
        /// mode number passed to CodeView, and later clicks on any of the three only activate that
        /// same window, since nothing in this class sets F3 back to null.
        /// </summary>
        public static CodeView F3;
        public static Jtaixgq F8;
        public static Dtaixgq F9;

        /// <summary>
        /// Each converter gets its DictSi in the constructor. En2Convertor uses _ld.En2 for the
        /// English tab and JpConvertor uses _ld.Jp for the first Japanese tab. The second Japanese
        /// tab splits its work: it reads Jp22Convertor (_ld.Jp22) when encoding and calls
        /// Jp2Convertor (_ld.Jp2) when decoding.
        /// </summary>
        public readonly IsConvertor En2Convertor = new IsConvertor();
        public readonly IsConvertor Jp2Convertor = new IsConvertor();
        public readonly IsConvertor Jp22Convertor = new IsConvertor();
        public readonly IsConvertor JpConvertor = new IsConvertor();

        /// <summary>
        /// Never added to Controls; it only carries the character table loaded in Code_Str_Load,
        /// whose Lines button369_Click and button1_Click read by index.
        /// </summary>
        private readonly RichTextBox _cncod = new RichTextBox();
        private readonly LvDate _ld = new LvDate();
        private readonly LoadCode _ldc = new LoadCode();

        /// <summary>
        /// Search cursor state shared by the four Find methods. _pos is the next start index in
        /// TextBox2 and _start marks that no search has run yet. _nextEnd records that a forward
        /// search found nothing and _preEnd that a backward one did, so the opposite direction then
        /// restarts from its far end.
        /// </summary>
        private bool _nextEnd;
        private int _pos;
        private bool _preEnd;
        private bool _start = true;

        public CodeStr()
        {
            // InitializeComponent must run first because the palette calls below pass in the
            // panels it creates.
            InitializeComponent();
            // Each palette panel is paired with its tab's click handler and a numbered data file.
            // button518_Click appends to textBox5, button136_Click to TextBox1 and button278_Click
            // to textBox4, so a panel's buttons feed the text box on the same tab.
            _ldc.SetConter1(flowLayoutPanel1,new EventHandler(button518_Click),"data\\OtherData\\" + "JP1\\JP_1_" + 1 + ".txt");
            _ldc.SetConter1(flowLayoutPanel2,new EventHandler(button518_Click), "data\\OtherData\\" + "JP1\\JP_1_" + 2 + ".txt");
            _ldc.SetConter1(flowLayoutPanel3, new EventHandler(button518_Click), "data\\OtherData\\" + "JP1\\JP_1_" + 3 + ".txt");
            _ldc.SetConter1(flowLayoutPanel4, new EventHandler(button518_Click), "data\\OtherData\\" + "JP1\\JP_1_" + 4 + ".txt");
            _ldc.SetConter1(flowLayoutPanel5, new EventHandler(button518_Click), "data\\OtherData\\" + "JP1\\JP_1_" + 5 + ".txt");

            _ldc.SetConter1(flowLayoutPanel6,new EventHandler(button136_Click),"data\\OtherData\\" + "JP2\\JP_2_" + 1 + ".txt");
            _ldc.SetConter1(flowLayoutPanel7, new EventHandler(button136_Click), "data\\OtherData\\" + "JP2\\JP_2_" + 2 + ".txt");
            _ldc.SetConter1(flowLayoutPanel8, new EventHandler(button136_Click), "data\\OtherData\\" + "JP2\\JP_2_" + 3 + ".txt");
            _ldc.SetConter1(flowLayoutPanel9, new EventHandler(button136_Click), "data\\OtherData\\" + "JP2\\JP_2_" + 4 + ".txt");
            _ldc.SetConter1(flowLayoutPanel10, new EventHandler(button136_Click), "data\\OtherData\\" + "JP2\\JP_2_" + 5 + ".txt");
            _ldc.SetConter1(flowLayoutPanel11, new EventHandler(button136_Click), "data\\OtherData\\" + "JP2\\JP_2_" + 6 + ".txt");
            _ldc.SetConter1(flowLayoutPanel12, new EventHandler(button136_Click), "data\\OtherData\\" + "JP2\\JP_2_" + 7 + ".txt");

            _ldc.SetConter1(flowLayoutPanel13, new EventHandler(button278_Click), "data\\OtherData\\" + "EN2\\EN_2_" + 1 + ".txt");
            _ldc.SetConter1(flowLayoutPanel14, new EventHandler(button278_Click), "data\\OtherData\\" + "EN2\\EN_2_" + 2 + ".txt");
            _ldc.SetConter1(flowLayoutPanel15, new EventHandler(button278_Click), "data\\OtherData\\" + "EN2\\EN_2_" + 3 + ".txt");
            _ldc.SetConter1(flowLayoutPanel16, new EventHandler(button278_Click), "data\\OtherData\\" + "EN2\\EN_2_" + 4 + ".txt");
            _ldc.SetConter1(flowLayoutPanel17, new EventHandler(button278_Click), "data\\OtherData\\" + "EN2\\EN_2_" + 5 + ".txt");
            _ldc.SetConter1(flowLayoutPanel18, new EventHandler(button278_Click), "data\\OtherData\\" + "EN2\\EN_2_" + 6 + ".txt");
            _ldc.SetConter1(flowLayoutPanel19, new EventHandler(button278_Click), "data\\OtherData\\" + "EN2\\EN_2_" + 7 + ".txt");


            // The converters receive their tables only here, so every conversion handler depends
            // on these assignments having run.
            JpConvertor.DictSi = _ld.Jp;
            En2Convertor.DictSi = _ld.En2;
            Jp2Convertor.DictSi = _ld.Jp2;
            Jp22Convertor.DictSi = _ld.Jp22;
        }

        /// <summary>
        /// Inserts c before every character whose index is a nonzero multiple of step, so "0A1B2C"
        /// with step 2 becomes "0A 1B 2C", with no leading or trailing separator. An empty string
        /// returns empty and a one-character string comes back unchanged. A step of zero throws
        /// DivideByZeroException as soon as index 1 is reached.
        /// </summary>
        public static string AddSpace(string str, int step, char c = ' ')
        {
            var sb = new StringBuilder();
            for (var i = 0; i < str.Length; i++)
            {
                if (i != 0 && i%step == 0)
                {
                    sb.Append(c);
                }
                sb.Append(str[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Second-Japanese palette buttons and the red next-page button route here. The button's
        /// Tag string, not its caption, is appended, so a button without a Tag throws
        /// NullReferenceException.
        /// </summary>
        private void button136_Click(object sender, EventArgs e)
        {
            TextBox1.Text += ((Button)sender).Tag.ToString();
        }

        /// <summary>
        /// English-tab palette buttons and button360 append their Tag to textBox4 the same way.
        /// </summary>
        private void button278_Click(object sender, EventArgs e)
        {
            textBox4.Text += ((Button)sender).Tag.ToString();
        }

        /// <summary>
        /// First-Japanese palette buttons, including the two red mark buttons, append their Tag to
        /// textBox5.
        /// </summary>
        private void button518_Click(object sender, EventArgs e)
        {
            textBox5.Text += ((Button)sender).Tag.ToString();
        }

        private void abouta_Click(object sender, EventArgs e)
        {
            F2 = new AboutForm();
            F2.ShowDialog();
        }

        public void ct2jp_Click(object sender, EventArgs e)
        {
            if (F3 == null)
            {
                F3 = new CodeView(1);
                F3.Show();
            }
            else
            {
                F3.Activate();
            }
        }

        private void ct1jp_Click(object sender, EventArgs e)
        {
            if (F3 == null)
            {
                F3 = new CodeView(2);
                F3.Show();
            }
            else
            {
                F3.Activate();
            }
        }

        private void ct2en_Click(object sender, EventArgs e)
        {
            if (F3 == null)
            {
                F3 = new CodeView(3);
                F3.Show();
            }
            else
            {
                F3.Activate();
            }
        }

        /// <summary>
        /// The clear, strip-space and copy helpers all follow one pattern per box: they first check
        /// there is something to act on, and otherwise only show a message and leave the text
        /// untouched.
        /// </summary>
        private void button104_Click(object sender, EventArgs e)
        {
            if (TextBox1.Text == "")
            {
                MessageBox.Show("亲~已经很干净了~");
                return;
            }
            TextBox1.Text = "";
            MessageBox.Show("文本清空了~", "报告~");
        }

        private void button158_Click(object sender, EventArgs e)
        {
            var text = TextBox1.Text;
            if (text.Contains(" "))
            {
                text = text.Replace(" ", "");
                TextBox1.Text = text;
                MessageBox.Show("已去掉文本中的空格~", "报告~");
            }
            else
            {
                MessageBox.Show("亲~木有空格，不要乱按。");
            }
        }

        private void button159_Click(object sender, EventArgs e)
        {
            if (TextBox1.Text.Length <= 0)
            {
                MessageBox.Show("亲~请输入点东西再让我拷贝吧！");
                return;
            }
            // RichTextBox.Copy copies only the selection, so the whole text is selected first; the
            // selection stays in place afterwards.
            TextBox1.Select(0, TextBox1.Text.Length);
            TextBox1.Copy();
            MessageBox.Show("文本已复制到粘贴板~");
        }

        /// <summary>
        /// Removes the 【 and 】 brackets before lookup, then encodes greedily. At each index it
        /// tries a three-character key, then two, then one, taking the longest match in
        /// Jp22Convertor.DictSi. Characters with no key are skipped without notice, so the code
        /// output can hold fewer codes than the input has characters.
        /// </summary>
        private void wenben_Click(object sender, EventArgs e)
        {
            var text = TextBox1.Text.Replace("】", "").Replace("【", "");
            if (text == "")
            {
                MessageBox.Show("亲~您木有输入任何文字，叫偶肿么转换捏？", "提示~");
                return;
            }
            var i = 0;
            var codes = new List<int>();
            while (i < text.Length)
            {
                // The remaining-length checks keep Substring inside the string; with only two
                // characters left, just the two- and one-character tries run.
                if (text.Length - i >= 3 && Jp22Convertor.DictSi.ContainsKey(text.Substring(i, 3)))
                {
                    codes.Add(Jp22Convertor.DictSi[text.Substring(i, 3)]);
                    i += 3;
                }
                else if (text.Length - i >= 2 && Jp22Convertor.DictSi.ContainsKey(text.Substring(i, 2)))
                {
                    codes.Add(Jp22Convertor.DictSi[text.Substring(i, 2)]);
                    i += 2;
                }
                else if (Jp22Convertor.DictSi.ContainsKey(text.Substring(i, 1)))
                {
                    codes.Add(Jp22Convertor.DictSi[text.Substring(i, 1)]);
                    i++;
                }
                else
                {
                    i++;
                }
            }


            // Each code takes three characters, two hex digits and a space, so this capacity fits
            // the output with some spare.
            var sb = new StringBuilder(codes.Count*3 + 10);
            foreach (var t in codes)
            {
                // X2 prints at least two uppercase hex digits, so the value 10 becomes "0A "; a
                // value above 255 would take more digits. Every code, the last included, ends with
                // a space.
                sb.AppendFormat("{0,2:X2} ", t);
            }
            TextBox2.Text = sb.ToString();
            MessageBox.Show("转换完毕~", "报告~");
        }

        private void button103_Click(object sender, EventArgs e)
        {
            if (TextBox2.Text == "")
            {
                MessageBox.Show("亲~已经很干净了~");
                return;
            }
            TextBox2.Text = "";
            MessageBox.Show("代码清空了~", "报告~");
        }

        /// <summary>
        /// Stripping the code box runs the codes together; daima then refuses anything longer than
        /// three characters until button281 re-adds spaces.
        /// </summary>
        private void button101_Click(object sender, EventArgs e)
        {
            var text = TextBox2.Text;
            if (text.Contains(" "))
            {
                text = text.Replace(" ", "");
                TextBox2.Text = text;
                MessageBox.Show("已去掉代码中的空格~", "报告~");
            }
            else
            {
                MessageBox.Show("亲~木有空格，不要乱按。");
            }
        }

        /// <summary>
        /// Decodes TextBox2 through Jp2Convertor.ToChars, not through the Jp22Convertor table used
        /// for encoding. Input of up to three characters, such as a single "0A" or "0A ", is
        /// decoded directly. Longer input must contain a space; otherwise a warning asks for spaces
        /// to be added and nothing is converted.
        /// </summary>
        private void daima_Click(object sender, EventArgs e)
        {
            var text = TextBox2.Text;
            if (text == "")
            {
                MessageBox.Show("亲~代码框没任何数据，请勿乱按！", "提示！");
                return;
            }
            if (TextBox2.Text.Length <= 3)
            {
                TextBox1.Text = Jp2Convertor.ToChars(text);
                MessageBox.Show("转换完毕~", "报告~");
            }
            else
            {
                if (text.IndexOf(" ", StringComparison.Ordinal) < 0)
                {
                    MessageBox.Show("将去掉空格的代码转成文本会出错，请点击“追加空格”按钮再进行转换", "警告~");
                }
                else
                {
                    TextBox1.Text = Jp2Convertor.ToChars(text);
                    MessageBox.Show("转换完毕~", "报告~");
                }
            }
        }

        private void button102_Click(object sender, EventArgs e)
        {
            if (TextBox2.Text.Length <= 0)
            {
                MessageBox.Show("亲~请输入点东西再让我拷贝吧！");
                return;
            }
            TextBox2.Select(0, TextBox2.Text.Length);
            TextBox2.Copy();
            MessageBox.Show("代码已复制到粘贴板~");
        }

        /// <summary>
        /// Only a first space at index 2 or later counts as already spaced. Text with no space, or
        /// whose first space is at index 0 or 1, goes through AddSpace with step 2, so "0A1B"
        /// becomes "0A 1B".
        /// </summary>
        private void button281_Click(object sender, EventArgs e)
        {
            var text = TextBox2.Text;
            if (text == "")
            {
                MessageBox.Show("代码框没任何数据，请勿乱按！", "提示！");
                return;
            }
            if (text.IndexOf(" ", StringComparison.Ordinal) > 1)
            {
                MessageBox.Show("每个代码后都已经含有空格，请勿重复添加！", "警告~");
                return;
            }
            TextBox2.Text = AddSpace(TextBox2.Text, 2);
            MessageBox.Show("每个代码后已追加一个空格，现在你可以把代码转换成字符了。", "报告~");
        }

        /// <summary>
        /// Encodes the English tab with the same three-two-one longest-match scan against
        /// En2Convertor.DictSi, silently dropping unknown characters. Unlike wenben_Click, it does
        /// not strip brackets first.
        /// </summary>
        private void button161_Click(object sender, EventArgs e)
        {
            var text = textBox4.Text;
            if (text == "")
            {
                MessageBox.Show("亲~您木有输入任何文字，叫偶肿么转换捏？", "提示~");
                return;
            }
            var i = 0;
            var codes = new List<int>();
            while (i < text.Length)
            {
                if (text.Length - i >= 3 && En2Convertor.DictSi.ContainsKey(text.Substring(i, 3)))
                {
                    codes.Add(En2Convertor.DictSi[text.Substring(i, 3)]);
                    i += 3;
                }
                else if (text.Length - i >= 2 && En2Convertor.DictSi.ContainsKey(text.Substring(i, 2)))
                {
                    codes.Add(En2Convertor.DictSi[text.Substring(i, 2)]);
                    i += 2;
                }
                else if (En2Convertor.DictSi.ContainsKey(text.Substring(i, 1)))
                {
                    codes.Add(En2Convertor.DictSi[text.Substring(i, 1)]);
                    i++;
                }
                else
                {
                    i++;
                }
            }

            var sb = new StringBuilder(codes.Count*3 + 10);
            foreach (var t in codes)
            {
                sb.AppendFormat("{0,2:X2} ", t);
            }
            textBox3.Text = sb.ToString();
            MessageBox.Show("转换完毕~", "报告~");
        }

        /// <summary>
        /// Unlike daima_Click there is no short-input exception: any code text without a space is
        /// refused, even a single code.
        /// </summary>
        private void button160_Click(object sender, EventArgs e)
        {
            var text = textBox3.Text;
            if (text == "")
            {
                MessageBox.Show("亲~代码框没任何数据，请勿乱按！", "提示！");
                return;
            }
            if (text.IndexOf(" ", StringComparison.Ordinal) < 0)
            {
                MessageBox.Show("将去掉空格的代码转成文本会出错，请点击“追加空格”按钮再进行转换", "警告~");
                return;
            }
            textBox4.Text = En2Convertor.ToChars(textBox3.Text);
            MessageBox.Show("转换完毕~", "报告~");
        }

        private void button133_Click(object sender, EventArgs e)
        {
            var text = textBox4.Text;
            if (text.Contains(" "))
            {
                text = text.Replace(" ", "");
                textBox4.Text = text;
                MessageBox.Show("已去掉文本中的空格~", "报告~");
            }
            else
            {
                MessageBox.Show("亲~木有空格，不要乱按。");
            }
        }

        private void button152_Click(object sender, EventArgs e)
        {
            if (textBox4.Text == "")
            {
                MessageBox.Show("亲~已经很干净了~");
                return;
            }
            textBox4.Text = "";
            MessageBox.Show("文本清空了~", "报告~");
        }

        private void button132_Click(object sender, EventArgs e)
        {
            if (textBox4.Text.Length <= 0)
            {
                MessageBox.Show("亲~请输入点东西再让我拷贝吧！");
                return;
            }
            textBox4.Select(0, textBox4.Text.Length);
            textBox4.Copy();
            MessageBox.Show("文本已复制到粘贴板~");
        }

        private void button135_Click(object sender, EventArgs e)
        {
            var text = textBox3.Text;
            if (text.Contains(" "))
            {
                text = text.Replace(" ", "");
                textBox3.Text = text;
                MessageBox.Show("已去掉文本中的空格~", "报告~");
            }
            else
            {
                MessageBox.Show("亲~木有空格，不要乱按。");
            }
        }

        private void button154_Click(object sender, EventArgs e)
        {
            if (textBox3.Text == "")
            {
                MessageBox.Show("亲~已经很干净了~");
                return;
            }
            textBox3.Text = "";
            MessageBox.Show("代码清空了~", "报告~");
        }

        private void button134_Click(object sender, EventArgs e)
        {
            if (textBox3.Text.Length <= 0)
            {
                MessageBox.Show("亲~请输入点东西再让我拷贝吧！");
                return;
            }
            textBox3.Select(0, textBox3.Text.Length);
            textBox3.Copy();
            MessageBox.Show("文本已复制到粘贴板~");
        }

        /// <summary>
        /// Same spacing rule as button281_Click, applied to textBox3.
        /// </summary>
        private void button248_Click(object sender, EventArgs e)
        {
            var text = textBox3.Text;
            if (text == "")
            {
                MessageBox.Show("代码框没任何数据，请勿乱按！", "提示！");
                return;
            }
            if (text.IndexOf(" ", StringComparison.Ordinal) > 1)
            {
                MessageBox.Show("每个代码后都已经含有空格，请勿重复添加！", "警告~");
                return;
            }
            textBox3.Text = AddSpace(textBox3.Text, 2);
            MessageBox.Show("每个代码后已追加一个空格，现在你可以把代码转换成字符了。", "报告~");
        }

        /// <summary>
        /// Encodes the first Japanese tab against JpConvertor.DictSi with the same longest-match
        /// scan and output format; brackets are not stripped.
        /// </summary>
        private void button519_Click(object sender, EventArgs e)
        {
            var text = textBox5.Text;
            if (text == "")
            {
                MessageBox.Show("亲~您木有输入任何文字，叫偶肿么转换捏？", "提示~");
                return;
            }
            var i = 0;
            var codes = new List<int>();
            while (i < text.Length)
            {
                if (text.Length - i >= 3 && JpConvertor.DictSi.ContainsKey(text.Substring(i, 3)))
                {
                    codes.Add(JpConvertor.DictSi[text.Substring(i, 3)]);
                    i += 3;
                }
                else if (text.Length - i >= 2 && JpConvertor.DictSi.ContainsKey(text.Substring(i, 2)))
                {
                    codes.Add(JpConvertor.DictSi[text.Substring(i, 2)]);
                    i += 2;
                }
                else if (JpConvertor.DictSi.ContainsKey(text.Substring(i, 1)))
                {
                    codes.Add(JpConvertor.DictSi[text.Substring(i, 1)]);
                    i++;
                }
                else
                {
                    i++;
                }
            }

            var sb = new StringBuilder(codes.Count*3 + 10);
            foreach (var t in codes)
            {
                sb.AppendFormat("{0,2:X2} ", t);
            }
            textBox6.Text = sb.ToString();
            MessageBox.Show("转换完毕~", "报告~");
        }

        /// <summary>
        /// Decodes textBox6 through JpConvertor.ToChars and refuses any text that contains no
        /// space.
        /// </summary>
        private void button520_Click(object sender, EventArgs e)
        {
            var text = textBox6.Text;
            if (text == "")
            {
                MessageBox.Show("亲~代码框没任何数据，请勿乱按！", "提示！");
                return;
            }
            if (text.IndexOf(" ", StringComparison.Ordinal) < 0)
            {
                MessageBox.Show("将去掉空格的代码转成文本会出错，请点击“追加空格”按钮再进行转换", "警告~");
                return;
            }
            textBox5.Text = JpConvertor.ToChars(textBox6.Text);
            MessageBox.Show("转换完毕~", "报告~");
        }

        private void button361_Click(object sender, EventArgs e)
        {
            var text = textBox5.Text;
            if (text.Contains(" "))
            {
                text = text.Replace(" ", "");
                textBox5.Text = text;
                MessageBox.Show("已去掉文本中的空格~", "报告~");
            }
            else
            {
                MessageBox.Show("亲~木有空格，不要乱按。");
            }
        }

        private void button364_Click(object sender, EventArgs e)
        {
            if (textBox5.Text == "")
            {
                MessageBox.Show("亲~已经很干净了~");
                return;
            }
            textBox5.Text = "";
            MessageBox.Show("文本清空了~", "报告~");
        }

        private void button366_Click(object sender, EventArgs e)
        {
            if (textBox5.Text.Length <= 0)
            {
                MessageBox.Show("亲~请输入点东西再让我拷贝吧！");
                return;
            }
            textBox5.Select(0, textBox5.Text.Length);
            textBox5.Copy();
            MessageBox.Show("文本已复制到粘贴板~");
        }

        /// <summary>
        /// Same spacing rule as button281_Click, applied to textBox6.
        /// </summary>
        private void button521_Click(object sender, EventArgs e)
        {
            var text = textBox6.Text;
            if (text == "")
            {
                MessageBox.Show("代码框没任何数据，请勿乱按！", "提示！");
                return;
            }
            if (text.IndexOf(" ", StringComparison.Ordinal) > 1)
            {
                MessageBox.Show("每个代码后都已经含有空格，请勿重复添加！", "警告~");
                return;
            }
            textBox6.Text = AddSpace(textBox6.Text, 2);
            MessageBox.Show("每个代码后已追加一个空格，现在你可以把代码转换成字符了。", "报告~");
        }

        private void button363_Click(object sender, EventArgs e)
        {
            var text = textBox6.Text;
            if (text.Contains(" "))
            {
                text = text.Replace(" ", "");
                textBox6.Text = text;
                MessageBox.Show("已去掉代码中的空格~", "报告~");
            }
            else
            {
                MessageBox.Show("亲~木有空格，不要乱按。");
            }
        }

        private void button365_Click(object sender, EventArgs e)
        {
            if (textBox6.Text == "")
            {
                MessageBox.Show("亲~已经很干净了~");
                return;
            }
            textBox6.Text = "";
            MessageBox.Show("代码清空了~", "报告~");
        }

        private void button362_Click(object sender, EventArgs e)
        {
            if (textBox6.Text.Length <= 0)
            {
                MessageBox.Show("亲~请输入点东西再让我拷贝吧！");
                return;
            }
            textBox6.Select(0, textBox6.Text.Length);
            textBox6.Copy();
            MessageBox.Show("代码已复制到粘贴板~");
        }

        /// <summary>
        /// Searches TextBox2 forward from _pos with a case-sensitive ordinal match. The first call
        /// on the form, or the first after a backward miss, restarts at index 0, and a negative
        /// _pos is clamped to 0. On a match the text is selected, this form is activated and _pos
        /// moves just past the match, so "ab" found at 4 sets _pos to 6. On a miss _pos stays -1
        /// and _nextEnd makes the next backward search begin at the end.
        /// </summary>
        public void Next_Find_Keyword(string keyword)
        {
            if (_start)
            {
                _pos = 0;
                _start = false;
            }
            if (_preEnd)
            {
                _pos = 0;
                _preEnd = false;
            }
            if (_pos < 0)
            {
                _pos = 0;
            }
            _pos = TextBox2.Text.IndexOf(keyword, _pos, StringComparison.Ordinal);
            if (_pos > -1 && _pos < TextBox2.Text.Length)
            {
                TextBox2.Select(_pos, keyword.Length);
                Activate();
                _pos = _pos + keyword.Length;
            }
            if (_pos == -1)
            {
                MessageBox.Show("找不到" + keyword);
                _nextEnd = true;
            }
        }

        /// <summary>
        /// Works like Next_Find_Keyword but matches against a lowercased copy of TextBox2. The
        /// keyword is used as given, not lowered, and indices found in the copy are used to select
        /// in the original text.
        /// </summary>
        public void NOupper_Next_Find_Keyword(string keyword)
        {
            if (_start)
            {
                _pos = 0;
                _start = false;
            }
            if (_preEnd)
            {
                _pos = 0;
                _preEnd = false;
            }
            if (_pos < 0)
            {
                _pos = 0;
            }
            var strCompare = TextBox2.Text.ToLower();
            _pos = strCompare.IndexOf(keyword, _pos, StringComparison.Ordinal);
            if (_pos > -1 && _pos < TextBox2.Text.Length)
            {
                // Repeating IndexOf from the same start returns the same index found just above.
                _pos = strCompare.IndexOf(keyword, _pos, StringComparison.Ordinal);
                TextBox2.Select(_pos, keyword.Length);
                Activate();
                _pos = _pos + keyword.Length;
            }
            if (_pos == -1)
            {
                MessageBox.Show("找不到" + keyword);
                _nextEnd = true;
            }
        }

        /// <summary>
        /// Backward counterpart working on the lowercased copy. The first call, a call after a
        /// forward miss, or a negative _pos starts from the text's end, and LastIndexOf looks back
        /// from _pos. After a match _pos moves to the index just before it, so a match ending there
        /// is found next. On a miss the not-found message shows and _preEnd sends the next forward
        /// search back to index 0.
        /// </summary>
        public void Noupper_Pre_Find_Keyword(string keyword)
        {
            if (_start)
            {
                _pos = TextBox2.Text.Length;
                _start = false;
            }
            if (_nextEnd)
            {
                _pos = TextBox2.Text.Length;
                _nextEnd = false;
            }
            if (_pos < 0)
            {
                _pos = TextBox2.Text.Length;
            }
            var strCompare = TextBox2.Text.ToLower();
            _pos = strCompare.LastIndexOf(keyword, _pos, StringComparison.Ordinal);
            if (_pos > -1)
            {
                TextBox2.Select(_pos, keyword.Length);
                Activate();
                _pos = _pos - 1;
            }
            else
            {
                MessageBox.Show("找不到" + keyword);
                _preEnd = true;
            }
        }

        /// <summary>
        /// Case-sensitive form of Noupper_Pre_Find_Keyword: it searches TextBox2.Text directly
        /// under the same cursor rules.
        /// </summary>
        public void Pre_Find_Keyword(string keyword)
        {
            if (_start)
            {
                _pos = TextBox2.Text.Length;
                _start = false;
            }
            if (_nextEnd)
            {
                _pos = TextBox2.Text.Length;
                _nextEnd = false;
            }
            if (_pos < 0)
            {
                _pos = TextBox2.Text.Length;
            }
            _pos = TextBox2.Text.LastIndexOf(keyword, _pos, StringComparison.Ordinal);
            if (_pos > -1)
            {
                TextBox2.Select(_pos, keyword.Length);
                Activate();
                _pos = _pos - 1;
            }
            else
            {
                MessageBox.Show("找不到" + keyword);
                _preEnd = true;
            }
        }

        /// <summary>
        /// While closing, disposes the form and removes it from Ct2Main.FormList.
        /// </summary>
        private void CodeStr_FormClosing(object sender, FormClosingEventArgs e)
        {
            Dispose();
            Ct2Main.FormList.Remove(this);
        }

        /// <summary>
        /// If any Sch is listed, each one is brought forward and no new one is made. Otherwise a
        /// new Sch receives this form, is owned by it, is added to the static list and is shown.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var ok = true;
            foreach (var frm in SchFormList.OfType<Sch>())
            {
                frm.Activate();
                ok = false;
            }

            if (!ok) return;

            var f = new Sch(this)
                        {
                            Owner = this
                        };
            SchFormList.Add(f);
            f.Show(this);
        }

        /// <summary>
        /// Passes the table path and the hidden _cncod box to _ldc.LoadTxtConter; the Chinese tab's
        /// buttons read _cncod.Lines afterwards.
        /// </summary>
        private void Code_Str_Load(object sender, EventArgs e)
        {
            _ldc.LoadTxtConter("data\\Tile\\CT2_Cn.txt", _cncod);
        }

        /// <summary>
        /// Converts Chinese text to codes by walking every table line in order. For each line,
        /// every occurrence of the character at position 8 is replaced by the line's first six
        /// characters, which hold the code text. Each line needs at least nine characters or
        /// Substring throws. The replacements run one after another over the growing text, so a
        /// later line whose character appears inside an earlier inserted code rewrites that code
        /// too; table order decides the result.
        /// </summary>
        private void button369_Click(object sender, EventArgs e)
        {
            if (richTextBox6.Text == "")
            {
                return;
            }
            // A scratch RichTextBox carries the text between replacements and is never shown.
            var t = new RichTextBox
                        {
                            Text = richTextBox6.Text,
                        };
            foreach (var line in _cncod.Lines)
            {
                var tt = t.Text;
                var character = line.Substring(8, 1);
                var code = line.Substring(0, 6);
                t.Text = tt.Replace(character, code);
            }
            richTextBox7.Text = t.Text;
            t.Dispose();
        }

        /// <summary>
        /// Decodes richTextBox7 into richTextBox6 in three stages: fixed four-code sequences, fixed
        /// two-code pairs, then a pass over the whole table. Every fixed rule takes its output
        /// character from position 8 of a hard-coded table line. The highest index used is 1136, so
        /// _cncod must have at least 1137 lines or the indexer throws.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (richTextBox7.Text == "")
            {
                return;
            }
            // Every pattern below ends with a space, so a trailing space is added to let the final
            // code match as well.
            if ((richTextBox7.Text.Substring(richTextBox7.Text.Length - 1, 1)) != " ")
            {
                richTextBox7.Text += " ";
            }
            var t = new RichTextBox
                        {
                            Text = richTextBox7.Text,
                        };
            // The four-code sequences are replaced before any pair so the shorter patterns below
            // cannot claim parts of them; each sequence yields two characters taken from two table
            // lines.
            t.Text = t.Text.Replace("02 00 02 01 ", _cncod.Lines[512].Substring(8, 1) + _cncod.Lines[513].Substring(8, 1));
            t.Text = t.Text.Replace("00 63 02 01 ", _cncod.Lines[99].Substring(8, 1) + _cncod.Lines[513].Substring(8, 1));
            t.Text = t.Text.Replace("03 00 01 F1 ", _cncod.Lines[768].Substring(8, 1) + _cncod.Lines[497].Substring(8, 1));
            t.Text = t.Text.Replace("03 01 00 8D ", _cncod.Lines[769].Substring(8, 1) + _cncod.Lines[141].Substring(8, 1));
            t.Text = t.Text.Replace("01 00 01 1A ", _cncod.Lines[256].Substring(8, 1) + _cncod.Lines[282].Substring(8, 1));
            t.Text = t.Text.Replace("03 0D 03 11 ", _cncod.Lines[781].Substring(8, 1) + _cncod.Lines[785].Substring(8, 1));
            // Each two-code pair maps to one table line, and its trailing space is consumed with
            // it. The pairs run in this listed order, so where pairs overlap, the one listed first
            // wins.
            t.Text = t.Text.Replace("01 1B ", _cncod.Lines[283].Substring(8, 1));
            t.Text = t.Text.Replace("02 09 ", _cncod.Lines[521].Substring(8, 1));
            t.Text = t.Text.Replace("01 0A ", _cncod.Lines[266].Substring(8, 1));
            t.Text = t.Text.Replace("00 63 ", _cncod.Lines[99].Substring(8, 1));
            t.Text = t.Text.Replace("00 39 ", _cncod.Lines[57].Substring(8, 1));
            t.Text = t.Text.Replace("02 10 ", _cncod.Lines[528].Substring(8, 1));
            t.Text = t.Text.Replace("02 20 ", _cncod.Lines[544].Substring(8, 1));
            t.Text = t.Text.Replace("02 30 ", _cncod.Lines[560].Substring(8, 1));
            t.Text = t.Text.Replace("02 40 ", _cncod.Lines[576].Substring(8, 1));
            t.Text = t.Text.Replace("02 50 ", _cncod.Lines[592].Substring(8, 1));
            t.Text = t.Text.Replace("02 60 ", _cncod.Lines[608].Substring(8, 1));
            t.Text = t.Text.Replace("02 70 ", _cncod.Lines[624].Substring(8, 1));
            t.Text = t.Text.Replace("02 80 ", _cncod.Lines[640].Substring(8, 1));
            t.Text = t.Text.Replace("02 90 ", _cncod.Lines[656].Substring(8, 1));
            t.Text = t.Text.Replace("02 A0 ", _cncod.Lines[672].Substring(8, 1));
            t.Text = t.Text.Replace("02 B0 ", _cncod.Lines[688].Substring(8, 1));
            t.Text = t.Text.Replace("02 C0 ", _cncod.Lines[704].Substring(8, 1));
            t.Text = t.Text.Replace("02 D0 ", _cncod.Lines[720].Substring(8, 1));
            t.Text = t.Text.Replace("02 E0 ", _cncod.Lines[736].Substring(8, 1));
            t.Text = t.Text.Replace("02 F0 ", _cncod.Lines[752].Substring(8, 1));
            t.Text = t.Text.Replace("03 10 ", _cncod.Lines[784].Substring(8, 1));
            t.Text = t.Text.Replace("03 20 ", _cncod.Lines[800].Substring(8, 1));
            t.Text = t.Text.Replace("03 30 ", _cncod.Lines[816].Substring(8, 1));
            t.Text = t.Text.Replace("03 40 ", _cncod.Lines[832].Substring(8, 1));
            t.Text = t.Text.Replace("03 50 ", _cncod.Lines[848].Substring(8, 1));
            t.Text = t.Text.Replace("03 60 ", _cncod.Lines[864].Substring(8, 1));
            t.Text = t.Text.Replace("03 70 ", _cncod.Lines[880].Substring(8, 1));
            t.Text = t.Text.Replace("03 80 ", _cncod.Lines[896].Substring(8, 1));
            t.Text = t.Text.Replace("03 90 ", _cncod.Lines[912].Substring(8, 1));
            t.Text = t.Text.Replace("03 A0 ", _cncod.Lines[928].Substring(8, 1));
            t.Text = t.Text.Replace("03 B0 ", _cncod.Lines[944].Substring(8, 1));
            t.Text = t.Text.Replace("03 C0 ", _cncod.Lines[960].Substring(8, 1));
            t.Text = t.Text.Replace("03 D0 ", _cncod.Lines[976].Substring(8, 1));
            t.Text = t.Text.Replace("03 E0 ", _cncod.Lines[992].Substring(8, 1));
            t.Text = t.Text.Replace("03 F0 ", _cncod.Lines[1008].Substring(8, 1));
            t.Text = t.Text.Replace("04 10 ", _cncod.Lines[1040].Substring(8, 1));
            t.Text = t.Text.Replace("04 20 ", _cncod.Lines[1056].Substring(8, 1));
            t.Text = t.Text.Replace("04 30 ", _cncod.Lines[1072].Substring(8, 1));
            t.Text = t.Text.Replace("04 40 ", _cncod.Lines[1088].Substring(8, 1));
            t.Text = t.Text.Replace("04 50 ", _cncod.Lines[1104].Substring(8, 1));
            t.Text = t.Text.Replace("04 60 ", _cncod.Lines[1120].Substring(8, 1));
            t.Text = t.Text.Replace("04 70 ", _cncod.Lines[1136].Substring(8, 1));
            t.Text = t.Text.Replace("00 01 ", _cncod.Lines[1].Substring(8, 1));
            t.Text = t.Text.Replace("00 0E ", _cncod.Lines[14].Substring(8, 1));
            t.Text = t.Text.Replace("00 10 ", _cncod.Lines[16].Substring(8, 1));
            t.Text = t.Text.Replace("00 20 ", _cncod.Lines[32].Substring(8, 1));
            t.Text = t.Text.Replace("00 30 ", _cncod.Lines[48].Substring(8, 1));
            t.Text = t.Text.Replace("00 40 ", _cncod.Lines[64].Substring(8, 1));
            t.Text = t.Text.Replace("00 50 ", _cncod.Lines[80].Substring(8, 1));
            t.Text = t.Text.Replace("00 60 ", _cncod.Lines[96].Substring(8, 1));
            t.Text = t.Text.Replace("00 70 ", _cncod.Lines[112].Substring(8, 1));
            t.Text = t.Text.Replace("00 80 ", _cncod.Lines[128].Substring(8, 1));
            t.Text = t.Text.Replace("00 90 ", _cncod.Lines[144].Substring(8, 1));
            t.Text = t.Text.Replace("00 A0 ", _cncod.Lines[160].Substring(8, 1));
            t.Text = t.Text.Replace("00 B0 ", _cncod.Lines[176].Substring(8, 1));
            t.Text = t.Text.Replace("00 C0 ", _cncod.Lines[192].Substring(8, 1));
            t.Text = t.Text.Replace("00 D0 ", _cncod.Lines[208].Substring(8, 1));
            t.Text = t.Text.Replace("00 E0 ", _cncod.Lines[224].Substring(8, 1));
            t.Text = t.Text.Replace("00 F0 ", _cncod.Lines[240].Substring(8, 1));
            t.Text = t.Text.Replace("01 00 ", _cncod.Lines[256].Substring(8, 1));
            t.Text = t.Text.Replace("01 10 ", _cncod.Lines[272].Substring(8, 1));
            t.Text = t.Text.Replace("01 20 ", _cncod.Lines[288].Substring(8, 1));
            t.Text = t.Text.Replace("01 30 ", _cncod.Lines[304].Substring(8, 1));
            t.Text = t.Text.Replace("01 32 ", _cncod.Lines[306].Substring(8, 1));
            t.Text = t.Text.Replace("01 40 ", _cncod.Lines[320].Substring(8, 1));
            t.Text = t.Text.Replace("01 50 ", _cncod.Lines[336].Substring(8, 1));
            t.Text = t.Text.Replace("01 60 ", _cncod.Lines[352].Substring(8, 1));
            t.Text = t.Text.Replace("01 70 ", _cncod.Lines[368].Substring(8, 1));
            t.Text = t.Text.Replace("01 80 ", _cncod.Lines[384].Substring(8, 1));
            t.Text = t.Text.Replace("01 90 ", _cncod.Lines[400].Substring(8, 1));
            t.Text = t.Text.Replace("01 A0 ", _cncod.Lines[416].Substring(8, 1));
            t.Text = t.Text.Replace("01 B0 ", _cncod.Lines[432].Substring(8, 1));
            t.Text = t.Text.Replace("01 C0 ", _cncod.Lines[448].Substring(8, 1));
            t.Text = t.Text.Replace("01 D0 ", _cncod.Lines[464].Substring(8, 1));
            t.Text = t.Text.Replace("01 E0 ", _cncod.Lines[480].Substring(8, 1));
            t.Text = t.Text.Replace("01 F0 ", _cncod.Lines[496].Substring(8, 1));
            // The final pass treats the first ten table lines differently from the rest. Those keep
            // the spaces between codes while they match, so a code cannot match from the middle of
            // another; the spaces left are dropped at the end.
            for (var i = 0; i < _cncod.Lines.Length; i++)
            {
                var line = _cncod.Lines[i];
                if (i <= 9)
                {
                    var tt = t.Text;
                    var character = line.Substring(8, 1);
                    var code = line.Substring(0, 5);
                    t.Text = tt.Replace(code, character);
                    if (code.Replace(" ", "") != "0373" && t.Text.IndexOf(code, StringComparison.Ordinal) == -1 && t.Text != tt)
                    {
                        if (t.Text.Substring(t.Text.LastIndexOf(character, StringComparison.Ordinal) + 1, 1) == " ")
                        {
                            t.Text = t.Text.Remove(t.Text.LastIndexOf(character, StringComparison.Ordinal) + 1, 1);
                        }
                    }
                }
                else
                {
                    var tt = t.Text;
                    var character = line.Substring(8, 1);
                    var code = line.Substring(0, 5);
                    t.Text = tt.Replace(code, character);
                }
            }
            richTextBox6.Text = t.Text.Replace(" ", "");
            t.Dispose();
        }

        /// <summary>
        /// Replaces every "FF" in richTextBox6 with a line break. The button caption asks for it to
        /// be used after decoding, since leftover hex digits could also contain FF.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            richTextBox6.Text = richTextBox6.Text.Replace("FF", "\r\n");
        }

        /// <summary>
        /// Disposes the designer container, which holds contextMenuStrip1, before the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 关于ToolStripMenuItem;
        private TabPage tabPage1;
        private Button button159;
        private Button button158;
        private Button button102;
        private Button button101;
        private Label label2;
        private Label label1;
        private Button button104;
        private Button button103;
        internal Button daima;
        internal Button wenben;
        private TabControl tabControl1;
        private TabPage tabPage2;
        internal GroupBox groupBox2;
        private Button button132;
        private Button button133;
        private Button button134;
        private Button button135;
        private Label label3;
        private Label label6;
        private Button button152;
        private Button button154;
        internal Button button160;
        internal Button button161;
        internal TextBox textBox3;
        internal TextBox textBox4;
        internal GroupBox GroupBox1;
        private Label label4;
        internal Button button359;
        private Button button248;
        private Button button281;
        private Label label7;
        private Label label5;
        private Label label8;
        internal Button button360;
        private Label label9;
        private TabPage tabPage3;
        private Button button361;
        private Button button362;
        private Button button363;
        private Label label10;
        private Label label11;
        private Button button364;
        private Button button365;
        private Button button366;
        internal GroupBox groupBox3;
        internal Button button468;
        internal Button button469;
        internal Button button519;
        internal TextBox textBox5;
        internal TextBox textBox6;
        internal Button button520;
        private ToolStripMenuItem 查看代码文档ToolStripMenuItem;
        private ToolStripMenuItem ct2jp;
        private ToolStripMenuItem ct2en;
        private ToolStripMenuItem ct1jp;
        private Button button521;
        private Label label12;
        private Label label13;
        private RichTextBox TextBox1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Public, and the only box the four Find methods search.
        /// </summary>
        public RichTextBox TextBox2;
        private TabPage tabPage4;
        private RichTextBox richTextBox7;
        private RichTextBox richTextBox6;
        private Button button369;
        private Label label14;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel3;
        private FlowLayoutPanel flowLayoutPanel4;
        private FlowLayoutPanel flowLayoutPanel5;
        private FlowLayoutPanel flowLayoutPanel6;
        private FlowLayoutPanel flowLayoutPanel7;
        private FlowLayoutPanel flowLayoutPanel8;
        private FlowLayoutPanel flowLayoutPanel9;
        private FlowLayoutPanel flowLayoutPanel10;
        private FlowLayoutPanel flowLayoutPanel11;
        private FlowLayoutPanel flowLayoutPanel12;
        private FlowLayoutPanel flowLayoutPanel13;
        private FlowLayoutPanel flowLayoutPanel14;
        private FlowLayoutPanel flowLayoutPanel15;
        private FlowLayoutPanel flowLayoutPanel16;
        private FlowLayoutPanel flowLayoutPanel17;
        private FlowLayoutPanel flowLayoutPanel18;
        private FlowLayoutPanel flowLayoutPanel19;
        private Button button1;
        private Button button2;

        /// <summary>
        /// Creates and lays out every control and wires all the click handlers. The tabs are added
        /// in the order tabPage1, tabPage4, tabPage2, tabPage3, so the Chinese page comes second.
        /// Only TextBox2 carries contextMenuStrip1, whose single item opens the search window. The
        /// red next-page buttons reuse the palette handlers and carry the Tag "np".
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            menuStrip1 = new MenuStrip();
            关于ToolStripMenuItem = new ToolStripMenuItem();
            查看代码文档ToolStripMenuItem = new ToolStripMenuItem();
            ct2jp = new ToolStripMenuItem();
            ct2en = new ToolStripMenuItem();
            ct1jp = new ToolStripMenuItem();
            tabPage1 = new TabPage();
            TextBox2 = new RichTextBox();
            contextMenuStrip1 = new ContextMenuStrip(components);
            toolStripMenuItem1 = new ToolStripMenuItem();
            TextBox1 = new RichTextBox();
            button281 = new Button();
            button159 = new Button();
            button158 = new Button();
            button102 = new Button();
            button101 = new Button();
            label2 = new Label();
            label1 = new Label();
            button104 = new Button();
            button103 = new Button();
            daima = new Button();
            wenben = new Button();
            GroupBox1 = new GroupBox();
            flowLayoutPanel12 = new FlowLayoutPanel();
            flowLayoutPanel11 = new FlowLayoutPanel();
            flowLayoutPanel10 = new FlowLayoutPanel();
            flowLayoutPanel9 = new FlowLayoutPanel();
            flowLayoutPanel8 = new FlowLayoutPanel();
            flowLayoutPanel7 = new FlowLayoutPanel();
            flowLayoutPanel6 = new FlowLayoutPanel();
            label9 = new Label();
            label4 = new Label();
            button359 = new Button();
            tabControl1 = new TabControl();
            tabPage4 = new TabPage();
            button2 = new Button();
            button1 = new Button();
            label14 = new Label();
            richTextBox7 = new RichTextBox();
            richTextBox6 = new RichTextBox();
            button369 = new Button();
            tabPage2 = new TabPage();
            label8 = new Label();
            label7 = new Label();
            label5 = new Label();
            button248 = new Button();
            groupBox2 = new GroupBox();
            button360 = new Button();
            flowLayoutPanel19 = new FlowLayoutPanel();
            flowLayoutPanel18 = new FlowLayoutPanel();
            flowLayoutPanel17 = new FlowLayoutPanel();
            flowLayoutPanel16 = new FlowLayoutPanel();
            flowLayoutPanel15 = new FlowLayoutPanel();
            flowLayoutPanel14 = new FlowLayoutPanel();
            flowLayoutPanel13 = new FlowLayoutPanel();
            button132 = new Button();
            button133 = new Button();
            button134 = new Button();
            button135 = new Button();
            label3 = new Label();
            label6 = new Label();
            button152 = new Button();
            button154 = new Button();
            button160 = new Button();
            button161 = new Button();
            textBox3 = new TextBox();
            textBox4 = new TextBox();
            tabPage3 = new TabPage();
            label12 = new Label();
            label13 = new Label();
            button521 = new Button();
            button361 = new Button();
            button362 = new Button();
            button363 = new Button();
            label10 = new Label();
            label11 = new Label();
            button364 = new Button();
            button365 = new Button();
            button366 = new Button();
            groupBox3 = new GroupBox();
            flowLayoutPanel5 = new FlowLayoutPanel();
            flowLayoutPanel4 = new FlowLayoutPanel();
            flowLayoutPanel3 = new FlowLayoutPanel();
            flowLayoutPanel2 = new FlowLayoutPanel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            button468 = new Button();
            button469 = new Button();
            button519 = new Button();
            textBox5 = new TextBox();
            textBox6 = new TextBox();
            button520 = new Button();
            menuStrip1.SuspendLayout();
            tabPage1.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            GroupBox1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage4.SuspendLayout();
            tabPage2.SuspendLayout();
            groupBox2.SuspendLayout();
            tabPage3.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // menuStrip1
            menuStrip1.Items.AddRange(new ToolStripItem[] { 关于ToolStripMenuItem, 查看代码文档ToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.RenderMode = ToolStripRenderMode.Professional;
            menuStrip1.Size = new Size(875, 24);
            menuStrip1.TabIndex = 112;
            menuStrip1.Text = "menuStrip1";
            // 关于ToolStripMenuItem
            关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            关于ToolStripMenuItem.Size = new Size(45, 20);
            关于ToolStripMenuItem.Text = "关于";
            关于ToolStripMenuItem.Click += new EventHandler(abouta_Click);
            // 查看代码文档ToolStripMenuItem
            查看代码文档ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { ct2jp, ct2en, ct1jp });
            查看代码文档ToolStripMenuItem.Name = "查看代码文档ToolStripMenuItem";
            查看代码文档ToolStripMenuItem.Size = new Size(97, 20);
            查看代码文档ToolStripMenuItem.Text = "查看代码文档";
            // ct2jp
            ct2jp.Name = "ct2jp";
            ct2jp.Size = new Size(171, 22);
            ct2jp.Text = "天使之翼2日文版";
            ct2jp.Click += new EventHandler(ct2jp_Click);
            // ct2en
            ct2en.Name = "ct2en";
            ct2en.Size = new Size(171, 22);
            ct2en.Text = "天使之翼2英文版";
            ct2en.Click += new EventHandler(ct2en_Click);
            // ct1jp
            ct1jp.Name = "ct1jp";
            ct1jp.Size = new Size(171, 22);
            ct1jp.Text = "天使之翼1日文版";
            ct1jp.Click += new EventHandler(ct1jp_Click);
            // tabPage1
            tabPage1.BackColor = Color.Transparent;
            tabPage1.Controls.Add(TextBox2);
            tabPage1.Controls.Add(TextBox1);
            tabPage1.Controls.Add(button281);
            tabPage1.Controls.Add(button159);
            tabPage1.Controls.Add(button158);
            tabPage1.Controls.Add(button102);
            tabPage1.Controls.Add(button101);
            tabPage1.Controls.Add(label2);
            tabPage1.Controls.Add(label1);
            tabPage1.Controls.Add(button104);
            tabPage1.Controls.Add(button103);
            tabPage1.Controls.Add(daima);
            tabPage1.Controls.Add(wenben);
            tabPage1.Controls.Add(GroupBox1);
            tabPage1.Cursor = Cursors.Default;
            tabPage1.Location = new Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3, 3, 3, 3);
            tabPage1.RightToLeft = RightToLeft.No;
            tabPage1.Size = new Size(868, 600);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "天使之翼2代日文版字符代码转换工具";
            tabPage1.UseVisualStyleBackColor = true;
            // TextBox2
            TextBox2.BackColor = SystemColors.Window;
            TextBox2.ContextMenuStrip = contextMenuStrip1;
            TextBox2.ForeColor = SystemColors.WindowText;
            TextBox2.Location = new Point(46, 170);
            TextBox2.Name = "TextBox2";
            TextBox2.Size = new Size(736, 110);
            TextBox2.TabIndex = 156;
            TextBox2.Text = "";
            // contextMenuStrip1
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1 });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(127, 26);
            // toolStripMenuItem1
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(126, 22);
            toolStripMenuItem1.Text = "搜索代码";
            toolStripMenuItem1.Click += new EventHandler(toolStripMenuItem1_Click);
            // TextBox1
            TextBox1.BackColor = SystemColors.Window;
            TextBox1.ForeColor = SystemColors.WindowText;
            TextBox1.Location = new Point(45, 8);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new Size(736, 110);
            TextBox1.TabIndex = 155;
            TextBox1.Text = "";
            // button281
            button281.Location = new Point(785, 168);
            button281.Name = "button281";
            button281.Size = new Size(75, 23);
            button281.TabIndex = 154;
            button281.Text = "追加空格";
            button281.UseVisualStyleBackColor = true;
            button281.Click += new EventHandler(button281_Click);
            // button159
            button159.Location = new Point(785, 91);
            button159.Name = "button159";
            button159.Size = new Size(75, 23);
            button159.TabIndex = 153;
            button159.Text = "复制文本";
            button159.UseVisualStyleBackColor = true;
            button159.Click += new EventHandler(button159_Click);
            // button158
            button158.Location = new Point(785, 10);
            button158.Name = "button158";
            button158.Size = new Size(75, 23);
            button158.TabIndex = 152;
            button158.Text = "去掉空格";
            button158.UseVisualStyleBackColor = true;
            button158.Click += new EventHandler(button158_Click);
            // button102
            button102.Location = new Point(785, 257);
            button102.Name = "button102";
            button102.Size = new Size(75, 23);
            button102.TabIndex = 151;
            button102.Text = "复制代码";
            button102.UseVisualStyleBackColor = true;
            button102.Click += new EventHandler(button102_Click);
            // button101
            button101.Location = new Point(785, 199);
            button101.Name = "button101";
            button101.Size = new Size(75, 23);
            button101.TabIndex = 120;
            button101.Text = "去掉空格";
            button101.UseVisualStyleBackColor = true;
            button101.Click += new EventHandler(button101_Click);
            // label2
            label2.AutoSize = true;
            label2.ForeColor = Color.Red;
            label2.Location = new Point(8, 193);
            label2.Name = "label2";
            label2.Size = new Size(34, 48);
            label2.TabIndex = 119;
            label2.Text = "代\r\n码";
            // label1
            label1.AutoSize = true;
            label1.ForeColor = Color.Red;
            label1.Location = new Point(5, 25);
            label1.Name = "label1";
            label1.Size = new Size(34, 48);
            label1.TabIndex = 118;
            label1.Text = "文\r\n本";
            // button104
            button104.Location = new Point(785, 50);
            button104.Name = "button104";
            button104.Size = new Size(75, 23);
            button104.TabIndex = 117;
            button104.Text = "清空文本";
            button104.UseVisualStyleBackColor = true;
            button104.Click += new EventHandler(button104_Click);
            // button103
            button103.Location = new Point(785, 228);
            button103.Name = "button103";
            button103.Size = new Size(75, 23);
            button103.TabIndex = 116;
            button103.Text = "清空代码";
            button103.UseVisualStyleBackColor = true;
            button103.Click += new EventHandler(button103_Click);
            // daima
            daima.Location = new Point(492, 120);
            daima.Name = "daima";
            daima.Size = new Size(122, 47);
            daima.TabIndex = 115;
            daima.Text = "代码→文本↑↑↑";
            daima.UseVisualStyleBackColor = true;
            daima.Click += new EventHandler(daima_Click);
            // wenben
            wenben.Location = new Point(203, 120);
            wenben.Name = "wenben";
            wenben.Size = new Size(122, 47);
            wenben.TabIndex = 114;
            wenben.Text = "文本→代码↓↓↓";
            wenben.UseVisualStyleBackColor = true;
            wenben.Click += new EventHandler(wenben_Click);
            // GroupBox1
            GroupBox1.Controls.Add(flowLayoutPanel12);
            GroupBox1.Controls.Add(flowLayoutPanel11);
            GroupBox1.Controls.Add(flowLayoutPanel10);
            GroupBox1.Controls.Add(flowLayoutPanel9);
            GroupBox1.Controls.Add(flowLayoutPanel8);
            GroupBox1.Controls.Add(flowLayoutPanel7);
            GroupBox1.Controls.Add(flowLayoutPanel6);
            GroupBox1.Controls.Add(label9);
            GroupBox1.Controls.Add(label4);
            GroupBox1.Controls.Add(button359);
            GroupBox1.Location = new Point(6, 278);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new Size(859, 318);
            GroupBox1.TabIndex = 111;
            GroupBox1.TabStop = false;
            // flowLayoutPanel12
            flowLayoutPanel12.Location = new Point(446, 143);
            flowLayoutPanel12.Name = "flowLayoutPanel12";
            flowLayoutPanel12.Size = new Size(407, 31);
            flowLayoutPanel12.TabIndex = 453;
            // flowLayoutPanel11
            flowLayoutPanel11.Location = new Point(6, 242);
            flowLayoutPanel11.Name = "flowLayoutPanel11";
            flowLayoutPanel11.Size = new Size(434, 33);
            flowLayoutPanel11.TabIndex = 452;
            // flowLayoutPanel10
            flowLayoutPanel10.Location = new Point(446, 177);
            flowLayoutPanel10.Name = "flowLayoutPanel10";
            flowLayoutPanel10.Size = new Size(407, 133);
            flowLayoutPanel10.TabIndex = 451;
            // flowLayoutPanel9
            flowLayoutPanel9.Location = new Point(446, 16);
            flowLayoutPanel9.Name = "flowLayoutPanel9";
            flowLayoutPanel9.Size = new Size(407, 124);
            flowLayoutPanel9.TabIndex = 450;
            // flowLayoutPanel8
            flowLayoutPanel8.Location = new Point(6, 143);
            flowLayoutPanel8.Name = "flowLayoutPanel8";
            flowLayoutPanel8.Size = new Size(434, 60);
            flowLayoutPanel8.TabIndex = 449;
            // flowLayoutPanel7
            flowLayoutPanel7.Location = new Point(6, 206);
            flowLayoutPanel7.Name = "flowLayoutPanel7";
            flowLayoutPanel7.Size = new Size(313, 33);
            flowLayoutPanel7.TabIndex = 448;
            // flowLayoutPanel6
            flowLayoutPanel6.Location = new Point(6, 16);
            flowLayoutPanel6.Name = "flowLayoutPanel6";
            flowLayoutPanel6.Size = new Size(434, 124);
            flowLayoutPanel6.TabIndex = 447;
            // label9
            label9.AutoSize = true;
            label9.Location = new Point(6, 295);
            label9.Name = "label9";
            label9.Size = new Size(437, 12);
            label9.TabIndex = 446;
            label9.Text = "■代表游戏里的空格，代码为00。键盘的空格键默认转换为游戏里的空格代码80。";
            // label4
            label4.AutoSize = true;
            label4.Location = new Point(6, 278);
            label4.Name = "label4";
            label4.Size = new Size(401, 12);
            label4.TabIndex = 445;
            label4.Text = "红色按钮代表下一页的控制符，简写为np  要用换行控制符可直接输回车。";
            // button359
            button359.BackColor = Color.Red;
            button359.FlatStyle = FlatStyle.Popup;
            button359.ForeColor = Color.Black;
            button359.Location = new Point(323, 209);
            button359.Name = "button359";
            button359.Size = new Size(72, 25);
            button359.TabIndex = 443;
            button359.Tag = "np";
            button359.Text = "next page";
            button359.UseVisualStyleBackColor = false;
            button359.Click += new EventHandler(button136_Click);
            // tabControl1
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Location = new Point(0, 34);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(876, 626);
            tabControl1.TabIndex = 111;
            // tabPage4
            tabPage4.Controls.Add(button2);
            tabPage4.Controls.Add(button1);
            tabPage4.Controls.Add(label14);
            tabPage4.Controls.Add(richTextBox7);
            tabPage4.Controls.Add(richTextBox6);
            tabPage4.Controls.Add(button369);
            tabPage4.Location = new Point(4, 24);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new Size(868, 598);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "中文字符转换";
            tabPage4.UseVisualStyleBackColor = true;
            // button2
            button2.Location = new Point(483, 574);
            button2.Name = "button2";
            button2.Size = new Size(376, 23);
            button2.TabIndex = 22;
            button2.Text = "FF转换行(请在代码转换为中文后再使用)";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);
            // button1
            button1.Location = new Point(471, 246);
            button1.Name = "button1";
            button1.Size = new Size(316, 41);
            button1.TabIndex = 21;
            button1.Text = "↑↑代码转中文字符↑↑";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // label14
            label14.AutoSize = true;
            label14.Location = new Point(6, 577);
            label14.Name = "label14";
            label14.Size = new Size(383, 12);
            label14.TabIndex = 20;
            label14.Text = "字库内不存在的字符无法转成代码 关于中文版的控制符...不明觉厉...";
            // richTextBox7
            richTextBox7.Location = new Point(8, 293);
            richTextBox7.Name = "richTextBox7";
            richTextBox7.Size = new Size(851, 281);
            richTextBox7.TabIndex = 19;
            richTextBox7.Text = "";
            // richTextBox6
            richTextBox6.Location = new Point(8, 13);
            richTextBox6.Name = "richTextBox6";
            richTextBox6.Size = new Size(851, 227);
            richTextBox6.TabIndex = 18;
            richTextBox6.Text = "我了个去！";
            // button369
            button369.Location = new Point(70, 246);
            button369.Name = "button369";
            button369.Size = new Size(316, 41);
            button369.TabIndex = 17;
            button369.Text = "↓↓中文字符转代码↓↓";
            button369.UseVisualStyleBackColor = true;
            button369.Click += new EventHandler(button369_Click);
            // tabPage2
            tabPage2.Controls.Add(label8);
            tabPage2.Controls.Add(label7);
            tabPage2.Controls.Add(label5);
            tabPage2.Controls.Add(button248);
            tabPage2.Controls.Add(groupBox2);
            tabPage2.Controls.Add(button132);
            tabPage2.Controls.Add(button133);
            tabPage2.Controls.Add(button134);
            tabPage2.Controls.Add(button135);
            tabPage2.Controls.Add(label3);
            tabPage2.Controls.Add(label6);
            tabPage2.Controls.Add(button152);
            tabPage2.Controls.Add(button154);
            tabPage2.Controls.Add(button160);
            tabPage2.Controls.Add(button161);
            tabPage2.Controls.Add(textBox3);
            tabPage2.Controls.Add(textBox4);
            tabPage2.Location = new Point(4, 24);
            tabPage2.Name = "tabPage2";
            tabPage2.Size = new Size(868, 598);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "天使之翼2代英文版字符代码转换工具";
            tabPage2.UseVisualStyleBackColor = true;
            // label8
            label8.AutoSize = true;
            label8.Location = new Point(19, 543);
            label8.Name = "label8";
            label8.Size = new Size(401, 12);
            label8.TabIndex = 446;
            label8.Text = "红色按钮代表下一页的控制符，简写为np  要用换行控制符可直接输回车。";
            // label7
            label7.AutoSize = true;
            label7.Location = new Point(19, 567);
            label7.Name = "label7";
            label7.Size = new Size(437, 12);
            label7.TabIndex = 169;
            label7.Text = "□代表游戏里的空格，代码为80。键盘的空格键默认转换为游戏里的空格代码20。";
            // label5
            label5.AutoSize = true;
            label5.Location = new Point(19, 519);
            label5.Name = "label5";
            label5.Size = new Size(173, 12);
            label5.TabIndex = 168;
            label5.Text = "英文版字符代码由陈一鸣提供。";
            // button248
            button248.Location = new Point(515, 203);
            button248.Name = "button248";
            button248.Size = new Size(75, 23);
            button248.TabIndex = 167;
            button248.Text = "追加空格";
            button248.UseVisualStyleBackColor = true;
            button248.Click += new EventHandler(button248_Click);
            // groupBox2
            groupBox2.Controls.Add(button360);
            groupBox2.Controls.Add(flowLayoutPanel19);
            groupBox2.Controls.Add(flowLayoutPanel18);
            groupBox2.Controls.Add(flowLayoutPanel17);
            groupBox2.Controls.Add(flowLayoutPanel16);
            groupBox2.Controls.Add(flowLayoutPanel15);
            groupBox2.Controls.Add(flowLayoutPanel14);
            groupBox2.Controls.Add(flowLayoutPanel13);
            groupBox2.Location = new Point(3, 233);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(859, 255);
            groupBox2.TabIndex = 166;
            groupBox2.TabStop = false;
            // button360
            button360.BackColor = Color.Red;
            button360.FlatStyle = FlatStyle.Popup;
            button360.ForeColor = Color.Black;
            button360.Location = new Point(134, 223);
            button360.Name = "button360";
            button360.Size = new Size(72, 25);
            button360.TabIndex = 444;
            button360.Tag = "np";
            button360.Text = "next page";
            button360.UseVisualStyleBackColor = false;
            button360.Click += new EventHandler(button278_Click);
            // flowLayoutPanel19
            flowLayoutPanel19.Location = new Point(7, 220);
            flowLayoutPanel19.Name = "flowLayoutPanel19";
            flowLayoutPanel19.Size = new Size(124, 32);
            flowLayoutPanel19.TabIndex = 276;
            // flowLayoutPanel18
            flowLayoutPanel18.Location = new Point(441, 154);
            flowLayoutPanel18.Name = "flowLayoutPanel18";
            flowLayoutPanel18.Size = new Size(410, 63);
            flowLayoutPanel18.TabIndex = 275;
            // flowLayoutPanel17
            flowLayoutPanel17.Location = new Point(441, 87);
            flowLayoutPanel17.Name = "flowLayoutPanel17";
            flowLayoutPanel17.Size = new Size(410, 63);
            flowLayoutPanel17.TabIndex = 274;
            // flowLayoutPanel16
            flowLayoutPanel16.Location = new Point(441, 20);
            flowLayoutPanel16.Name = "flowLayoutPanel16";
            flowLayoutPanel16.Size = new Size(410, 63);
            flowLayoutPanel16.TabIndex = 273;
            // flowLayoutPanel15
            flowLayoutPanel15.Location = new Point(7, 185);
            flowLayoutPanel15.Name = "flowLayoutPanel15";
            flowLayoutPanel15.Size = new Size(410, 32);
            flowLayoutPanel15.TabIndex = 272;
            // flowLayoutPanel14
            flowLayoutPanel14.Location = new Point(7, 149);
            flowLayoutPanel14.Name = "flowLayoutPanel14";
            flowLayoutPanel14.Size = new Size(410, 33);
            flowLayoutPanel14.TabIndex = 271;
            // flowLayoutPanel13
            flowLayoutPanel13.Location = new Point(7, 20);
            flowLayoutPanel13.Name = "flowLayoutPanel13";
            flowLayoutPanel13.Size = new Size(410, 126);
            flowLayoutPanel13.TabIndex = 270;
            // button132
            button132.Location = new Point(242, 203);
            button132.Name = "button132";
            button132.Size = new Size(75, 23);
            button132.TabIndex = 165;
            button132.Text = "复制文本";
            button132.UseVisualStyleBackColor = true;
            button132.Click += new EventHandler(button132_Click);
            // button133
            button133.Location = new Point(35, 203);
            button133.Name = "button133";
            button133.Size = new Size(75, 23);
            button133.TabIndex = 164;
            button133.Text = "去掉空格";
            button133.UseVisualStyleBackColor = true;
            button133.Click += new EventHandler(button133_Click);
            // button134
            button134.Location = new Point(785, 203);
            button134.Name = "button134";
            button134.Size = new Size(75, 23);
            button134.TabIndex = 163;
            button134.Text = "复制代码";
            button134.UseVisualStyleBackColor = true;
            button134.Click += new EventHandler(button134_Click);
            // button135
            button135.Location = new Point(605, 203);
            button135.Name = "button135";
            button135.Size = new Size(75, 23);
            button135.TabIndex = 162;
            button135.Text = "去掉空格";
            button135.UseVisualStyleBackColor = true;
            button135.Click += new EventHandler(button135_Click);
            // label3
            label3.AutoSize = true;
            label3.ForeColor = Color.Red;
            label3.Location = new Point(639, 7);
            label3.Name = "label3";
            label3.Size = new Size(112, 14);
            label3.TabIndex = 161;
            label3.Text = "代码输入输出框";
            // label6
            label6.AutoSize = true;
            label6.ForeColor = Color.Red;
            label6.Location = new Point(117, 7);
            label6.Name = "label6";
            label6.Size = new Size(112, 14);
            label6.TabIndex = 160;
            label6.Text = "文本输入输出框";
            // button152
            button152.Location = new Point(138, 203);
            button152.Name = "button152";
            button152.Size = new Size(75, 23);
            button152.TabIndex = 159;
            button152.Text = "清空文本";
            button152.UseVisualStyleBackColor = true;
            button152.Click += new EventHandler(button152_Click);
            // button154
            button154.Location = new Point(695, 203);
            button154.Name = "button154";
            button154.Size = new Size(75, 23);
            button154.TabIndex = 158;
            button154.Text = "清空代码";
            button154.UseVisualStyleBackColor = true;
            button154.Click += new EventHandler(button154_Click);
            // button160
            button160.Location = new Point(388, 137);
            button160.Name = "button160";
            button160.Size = new Size(103, 60);
            button160.TabIndex = 157;
            button160.Text = "←代码转到文本";
            button160.UseVisualStyleBackColor = true;
            button160.Click += new EventHandler(button160_Click);
            // button161
            button161.Location = new Point(388, 36);
            button161.Name = "button161";
            button161.Size = new Size(103, 60);
            button161.TabIndex = 156;
            button161.Text = "文本转到代码→";
            button161.UseVisualStyleBackColor = true;
            button161.Click += new EventHandler(button161_Click);
            // textBox3
            textBox3.Location = new Point(515, 37);
            textBox3.Multiline = true;
            textBox3.Name = "textBox3";
            textBox3.Size = new Size(345, 161);
            textBox3.TabIndex = 155;
            // textBox4
            textBox4.Location = new Point(8, 36);
            textBox4.Multiline = true;
            textBox4.Name = "textBox4";
            textBox4.Size = new Size(345, 161);
            textBox4.TabIndex = 154;
            // tabPage3
            tabPage3.Controls.Add(label12);
            tabPage3.Controls.Add(label13);
            tabPage3.Controls.Add(button521);
            tabPage3.Controls.Add(button361);
            tabPage3.Controls.Add(button362);
            tabPage3.Controls.Add(button363);
            tabPage3.Controls.Add(label10);
            tabPage3.Controls.Add(label11);
            tabPage3.Controls.Add(button364);
            tabPage3.Controls.Add(button365);
            tabPage3.Controls.Add(button366);
            tabPage3.Controls.Add(groupBox3);
            tabPage3.Controls.Add(button519);
            tabPage3.Controls.Add(textBox5);
            tabPage3.Controls.Add(textBox6);
            tabPage3.Controls.Add(button520);
            tabPage3.Location = new Point(4, 24);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(868, 598);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "天使之翼1代日文版字符代码转换工具";
            tabPage3.UseVisualStyleBackColor = true;
            // label12
            label12.AutoSize = true;
            label12.Location = new Point(56, 564);
            label12.Name = "label12";
            label12.Size = new Size(635, 12);
            label12.TabIndex = 183;
            label12.Text = "1.游戏中的空格代码为60，在这里直接用空格键代替输入。2.红色按钮゛ 和゜分别为日文假名右上角的2个点和1个圈。";
            // label13
            label13.AutoSize = true;
            label13.Location = new Point(17, 564);
            label13.Name = "label13";
            label13.Size = new Size(41, 12);
            label13.TabIndex = 182;
            label13.Text = "注释：";
            // button521
            button521.Location = new Point(515, 203);
            button521.Name = "button521";
            button521.Size = new Size(75, 23);
            button521.TabIndex = 181;
            button521.Text = "追加空格";
            button521.UseVisualStyleBackColor = true;
            button521.Click += new EventHandler(button521_Click);
            // button361
            button361.Location = new Point(35, 203);
            button361.Name = "button361";
            button361.Size = new Size(75, 23);
            button361.TabIndex = 179;
            button361.Text = "去掉空格";
            button361.UseVisualStyleBackColor = true;
            button361.Click += new EventHandler(button361_Click);
            // button362
            button362.Location = new Point(785, 203);
            button362.Name = "button362";
            button362.Size = new Size(75, 23);
            button362.TabIndex = 178;
            button362.Text = "复制代码";
            button362.UseVisualStyleBackColor = true;
            button362.Click += new EventHandler(button362_Click);
            // button363
            button363.Location = new Point(605, 203);
            button363.Name = "button363";
            button363.Size = new Size(75, 23);
            button363.TabIndex = 177;
            button363.Text = "去掉空格";
            button363.UseVisualStyleBackColor = true;
            button363.Click += new EventHandler(button363_Click);
            // label10
            label10.AutoSize = true;
            label10.ForeColor = Color.Red;
            label10.Location = new Point(639, 7);
            label10.Name = "label10";
            label10.Size = new Size(112, 14);
            label10.TabIndex = 176;
            label10.Text = "代码输入输出框";
            // label11
            label11.AutoSize = true;
            label11.ForeColor = Color.Red;
            label11.Location = new Point(117, 7);
            label11.Name = "label11";
            label11.Size = new Size(112, 14);
            label11.TabIndex = 175;
            label11.Text = "文本输入输出框";
            // button364
            button364.Location = new Point(138, 203);
            button364.Name = "button364";
            button364.Size = new Size(75, 23);
            button364.TabIndex = 174;
            button364.Text = "清空文本";
            button364.UseVisualStyleBackColor = true;
            button364.Click += new EventHandler(button364_Click);
            // button365
            button365.Location = new Point(695, 203);
            button365.Name = "button365";
            button365.Size = new Size(75, 23);
            button365.TabIndex = 173;
            button365.Text = "清空代码";
            button365.UseVisualStyleBackColor = true;
            button365.Click += new EventHandler(button365_Click);
            // button366
            button366.Location = new Point(242, 203);
            button366.Name = "button366";
            button366.Size = new Size(75, 23);
            button366.TabIndex = 180;
            button366.Text = "复制文本";
            button366.UseVisualStyleBackColor = true;
            button366.Click += new EventHandler(button366_Click);
            // groupBox3
            groupBox3.Controls.Add(flowLayoutPanel5);
            groupBox3.Controls.Add(flowLayoutPanel4);
            groupBox3.Controls.Add(flowLayoutPanel3);
            groupBox3.Controls.Add(flowLayoutPanel2);
            groupBox3.Controls.Add(flowLayoutPanel1);
            groupBox3.Controls.Add(button468);
            groupBox3.Controls.Add(button469);
            groupBox3.Location = new Point(3, 233);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(859, 284);
            groupBox3.TabIndex = 168;
            groupBox3.TabStop = false;
            // flowLayoutPanel5
            flowLayoutPanel5.Location = new Point(455, 170);
            flowLayoutPanel5.Name = "flowLayoutPanel5";
            flowLayoutPanel5.Size = new Size(384, 60);
            flowLayoutPanel5.TabIndex = 155;
            // flowLayoutPanel4
            flowLayoutPanel4.Location = new Point(16, 236);
            flowLayoutPanel4.Name = "flowLayoutPanel4";
            flowLayoutPanel4.Size = new Size(384, 33);
            flowLayoutPanel4.TabIndex = 154;
            // flowLayoutPanel3
            flowLayoutPanel3.Location = new Point(16, 170);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Size = new Size(384, 60);
            flowLayoutPanel3.TabIndex = 153;
            // flowLayoutPanel2
            flowLayoutPanel2.Location = new Point(455, 13);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new Size(384, 155);
            flowLayoutPanel2.TabIndex = 152;
            // flowLayoutPanel1
            flowLayoutPanel1.Location = new Point(16, 13);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(384, 154);
            flowLayoutPanel1.TabIndex = 151;
            // button468
            button468.BackColor = Color.Red;
            button468.FlatStyle = FlatStyle.Popup;
            button468.Location = new Point(489, 236);
            button468.Name = "button468";
            button468.Size = new Size(25, 25);
            button468.TabIndex = 49;
            button468.Tag = "゜";
            button468.Text = "゜";
            button468.UseVisualStyleBackColor = false;
            button468.Click += new EventHandler(button518_Click);
            // button469
            button469.BackColor = Color.Red;
            button469.FlatStyle = FlatStyle.Popup;
            button469.Location = new Point(458, 236);
            button469.Name = "button469";
            button469.Size = new Size(25, 25);
            button469.TabIndex = 48;
            button469.Tag = "゛";
            button469.Text = "゛";
            button469.UseVisualStyleBackColor = false;
            button469.Click += new EventHandler(button518_Click);
            // button519
            button519.Location = new Point(388, 36);
            button519.Name = "button519";
            button519.Size = new Size(103, 60);
            button519.TabIndex = 171;
            button519.Text = "文本转到代码→";
            button519.UseVisualStyleBackColor = true;
            button519.Click += new EventHandler(button519_Click);
            // textBox5
            textBox5.Location = new Point(8, 36);
            textBox5.Multiline = true;
            textBox5.Name = "textBox5";
            textBox5.Size = new Size(345, 161);
            textBox5.TabIndex = 169;
            // textBox6
            textBox6.Location = new Point(515, 37);
            textBox6.Multiline = true;
            textBox6.Name = "textBox6";
            textBox6.Size = new Size(345, 161);
            textBox6.TabIndex = 170;
            // button520
            button520.Location = new Point(388, 137);
            button520.Name = "button520";
            button520.Size = new Size(103, 60);
            button520.TabIndex = 172;
            button520.Text = "←代码转到文本";
            button520.UseVisualStyleBackColor = true;
            button520.Click += new EventHandler(button520_Click);
            // CodeStr
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(875, 660);
            Controls.Add(tabControl1);
            Controls.Add(menuStrip1);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "CodeStr";
            Opacity = 0.98;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Code ←→ Str";
            FormClosing += new FormClosingEventHandler(CodeStr_FormClosing);
            Load += new EventHandler(Code_Str_Load);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            groupBox2.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            groupBox3.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
