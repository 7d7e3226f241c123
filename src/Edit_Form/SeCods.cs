/*
 * Searches the owning form's loaded byte array for every occurrence of a byte pattern and lists the
 * offsets where it matches, in hex, one per line. The find button builds the pattern in one of
 * three ways, chosen by the radio buttons: hex typed directly, Chinese text swapped for codes from
 * a table file read at load, or Japanese text looked up greedily in the Jp2Convertor dictionary.
 * All three then regroup the digits into pairs, parse them as hex, scan the data and, if asked,
 * keep only hits inside an address range. Ffs must be assigned before the form is shown, because
 * loading and every search read Ffs.Hex. Helper windows are opened through the shared
 * Ct2Main.FormList, which holds at most one of each kind, and this form removes itself from that
 * list when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CTtoCode.Class;
using CTtoCode.Style_Form;
using CTtoCode.Str_Form;

namespace CTtoCode.Edit_Form
{
    /// <summary>
    ///     代码搜索器
    /// </summary>
    public class SeCods : FormBase
    {
        /// <summary>
        /// Lookup from text fragments to code values, used only by the Japanese search; its DictSi
        /// is assigned _ld.Jp2 in the constructor.
        /// </summary>
        public readonly IsConvertor Jp2Convertor = new IsConvertor();

        /// <summary>
        /// Holds the Chinese table text read at load; each line is read as a six-character code at
        /// indexes 0-5 and the character it stands for at index 8.
        /// </summary>
        private readonly RichTextBox _cncod = new RichTextBox();

        /// <summary>
        /// Holds the text of the Japanese table file, filled in the Load handler.
        /// </summary>
        private readonly RichTextBox _jpcod = new RichTextBox();
        private readonly LvDate _ld = new LvDate();
        private readonly LoadCode _ldc = new LoadCode();
        /// <summary>
        /// Owning form: its Hex array is the data searched, and its toolStripLabel2 text is copied
        /// into Romlink on load, so it must be set before Show.
        /// </summary>
        public Jtaixgq Ffs;
        public string Romlink;
        /// <summary>
        /// Set in the Load handler; TdHex refers to the same array as Ffs.Hex, not a copy.
        /// </summary>
        public byte[] TdHex;
        
        private IContainer components;
        private TextBox textBox1;
        private Button button1;
        /// <summary>
        /// A read-only multiline TextBox that shows either hit offsets, one per line, or a
        /// not-found message; the data-injection button tells the two apart by the not-found
        /// phrase.
        /// </summary>
        private TextBox richTextBox1;
        private CheckBox checkBox1;
        private TextBox tt1;
        private TextBox tt2;
        private Label label1;
        private Label label2;
        private RadioButton radioButton1;
        private Panel panel1;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private Button button2;
        private Button button3;
        private Button button4;

        public SeCods()
        {
            InitializeComponent();
            Jp2Convertor.DictSi = _ld.Jp2;
        }

        /// <summary>
        /// Inserts c before every step-th character, never at the start or end: with step 2,
        /// "0A1F2B" becomes "0A 1F 2B", and an empty string stays empty. The searches use it to
        /// split a run of hex digits into the tokens Strtobyte expects.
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
        ///     搜索字符串（反回两者匹配的地方地址）
        /// </summary>
        /// <param name="s">被找的字符串</param>
        /// <param name="pattern">要找的字符</param>
        private static void Cbindex(byte[] s, byte[] pattern, ComboBox cb)
        {
            // Brute-force scan that compares each start offset from 0 to s.Length - pattern.Length
            // byte by byte, so overlapping hits are all reported; a pattern longer than s, or an
            // empty one, yields no hits.
            var zhiLength = s.Length;
            var len = pattern.Length;
            for (var i = 0; len > 0 && i <= zhiLength - len; i++)
            {
                var match = true;
                for (var j = 0; j < len; j++)
                {
                    if (s[i + j] == pattern[j]) continue;
                    match = false;
                    break;
                }
                if (match)
                {
                    // Offsets are stored as uppercase hex with at least two digits (5 becomes
                    // "05", 0x1A3 becomes "1A3"); the range filter parses them back in base 16.
                    cb.Items.Add(i.ToString("X2"));
                }
            }
        }

        /// <summary>
        ///     字符串转成bye类型
        /// </summary>
        /// <param name="str">字符串</param>
        /// <param name="dbc">字符之间的分隔符</param>
        /// <returns>bye[]</returns>
        private static byte[] Strtobyte(string str, char dbc)
        {
            // Each token between separators is read as a hex number and narrowed to a byte, so "0A
            // 1F" split on ' ' gives {0x0A, 0x1F}, and an empty string gives no bytes;
            // Convert.ToByte throws OverflowException for a token above FF.
            var strr = str.Split(new[] {dbc}, StringSplitOptions.RemoveEmptyEntries);
            var bb = new byte[strr.Length];
            for (var i = 0; i < strr.Length; i++)
            {
                bb[i] = Convert.ToByte(Convert.ToInt32(strr[i], 16));
            }
            return bb;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Hidden ComboBox used only as a list that Cbindex fills with offset strings; it is
            // never added to the form.
            var hits = new ComboBox();
            if (textBox1.Text != "")
            {
                if (radioButton1.Checked)
                {
                    richTextBox1.Text = "";
                    // User spacing is discarded first, so IndexOf then returns -1, the test
                    // passes, and the digits are always regrouped in pairs: "0a1 f2b" becomes "0a
                    // 1f 2b".
                    textBox1.Text = textBox1.Text.Replace(" ", "");
                    if (textBox1.Text.IndexOf(" ", StringComparison.Ordinal) <= 1)
                    {
                        textBox1.Text = AddSpace(textBox1.Text, 2, ' ');
                    }
                    Cbindex(Ffs.Hex, Strtobyte(textBox1.Text, ' '), hits);
                    if (hits.Items.Count > 0)
                    {
                        var results = "";
                        if (checkBox1.Checked)
                        {
                            if (tt1.Text != "" && tt2.Text != "")
                            {
                                // Keeps offsets with start <= offset < end, with both boxes parsed
                                // as hex: given 100 and 200, hit 1FF is listed and 200 is not.
                                // Each kept hit is followed by CRLF.
                                var outputs = hits.Items.Cast<Object>()
                                    .Where((t) =>
                                           Convert.ToInt32(t.ToString(), 16) >= Convert.ToInt32(tt1.Text, 16) &&
                                           Convert.ToInt32(t.ToString(), 16) < Convert.ToInt32(tt2.Text, 16))
                                    .Aggregate("", (current, t) => current + t + "\r\n");
                                richTextBox1.Text = outputs;
                                // If no hit falls in range the aggregate is empty, so an empty
                                // string after stripping line breaks means the range holds no
                                // match.
                                if (richTextBox1.Text.Replace("\n", "").Replace("\r", "") == "")
                                {
                                    richTextBox1.Text = string.Format("在地址范围 {0}--{1} 内搜索不到 {2}", tt1.Text, tt2.Text,
                                                                      textBox1.Text);
                                }
                            }
                            else
                            {
                                // Both bounds are required; the output box was cleared above and
                                // stays empty.
                                MessageBox.Show("查询条件错误,请填写完整 起始--结束 范围.");
                            }
                        }
                        else
                        {
                            // Without a range, every hit is listed in scan order, which is
                            // ascending offset.
                            results = hits.Items.Cast<Object>().Select((t) => t.ToString())
                                .Aggregate(results, (current, oo) => current + oo + "\r\n");
                            richTextBox1.Text = results;
                        }
                    }
                    else
                    {
                        // No hit anywhere; the message quotes the text as typed, not the converted
                        // pattern.
                        richTextBox1.Text = checkBox1.Checked
                                                ? string.Format("在地址范围 {0}--{1} 内搜索不到 {2}", tt1.Text, tt2.Text,
                                                                textBox1.Text)
                                                : string.Format("rom 中搜索不到 {0}", textBox1.Text);
                    }
                }
                if (radioButton2.Checked)
                {
                    //替换字符
                    var he = new RichTextBox {Text = textBox1.Text};
                    // Each table line replaces every occurrence of its character with its
                    // six-character code, in table order, across the whole input.
                    foreach (var line in _cncod.Lines)
                    {
                        var text = he.Text;
                        var character = line.Substring(8, 1);
                        var code = line.Substring(0, 6);
                        he.Text = text.Replace(character, code);
                    }
                    richTextBox1.Text = "";
                    // After regrouping, a six-character code yields three pattern bytes.
                    he.Text = he.Text.Replace(" ", "");
                    if (he.Text.IndexOf(" ", StringComparison.Ordinal) <= 1)
                    {
                        he.Text = AddSpace(he.Text, 2, ' ');
                    }
                    Cbindex(Ffs.Hex, Strtobyte(he.Text, ' '), hits);
                    if (hits.Items.Count > 0)
                    {
                        var results = "";
                        if (checkBox1.Checked)
                        {
                            if (tt1.Text != "" && tt2.Text != "")
                            {
                                var outputs = hits.Items.Cast<Object>()
                                    .Where((t) =>
                                           Convert.ToInt32(t.ToString(), 16) >= Convert.ToInt32(tt1.Text, 16) &&
                                           Convert.ToInt32(t.ToString(), 16) < Convert.ToInt32(tt2.Text, 16))
                                    .Aggregate("", (current, t) => current + t + "\r\n");
                                richTextBox1.Text = outputs;
                                if (richTextBox1.Text.Replace("\n", "").Replace("\r", "") == "")
                                {
                                    // As in the hex branch, the message shows the original Chinese
                                    // text rather than the codes searched.
                                    richTextBox1.Text = string.Format("在地址范围 {0}--{1} 内搜索不到 {2}", tt1.Text, tt2.Text,
                                                                      textBox1.Text);
                                }
                            }
                            else
                            {
                                MessageBox.Show("查询条件错误,请填写完整 起始--结束 范围.");
                            }
                        }
                        else
                        {
                            results = hits.Items.Cast<Object>().Select((t) => t.ToString())
                                .Aggregate(results, (current, oo) => current + oo + "\r\n");
                            richTextBox1.Text = results;
                        }
                    }
                    else
                    {
                        richTextBox1.Text = checkBox1.Checked
                                                ? string.Format("在地址范围 {0}--{1} 内搜索不到 {2}", tt1.Text, tt2.Text,
                                                                textBox1.Text)
                                                : string.Format("rom 中搜索不到 {0}", textBox1.Text);
                    }
                }
                if (radioButton3.Checked)
                {
                    var he = new RichTextBox { Text = textBox1.Text };
                    // Spaces are dropped only when the first one sits beyond index 1; otherwise
                    // they stay and are skipped by the loop below unless the table has an entry
                    // for them.
                    if (he.Text.IndexOf(" ", StringComparison.Ordinal) > 1)
                    {
                        he.Text = he.Text.Replace(" ", "");
                    }
                    var i = 0;
                    var codes = new List<int>();
                    // Greedy longest match: at each position a three-character key is tried, then
                    // two, then one, and a character with no entry is stepped over, so the loop
                    // always advances. If both "ab" and "a" are keys, "ab" is taken as one value.
                    while (i < he.Text.Length)
                    {
                        if ((he.Text.Length - i >= 3) && Jp2Convertor.DictSi.ContainsKey(he.Text.Substring(i, 3)))
                        {
                            codes.Add(Jp2Convertor.DictSi[he.Text.Substring(i, 3)]);
                            i += 3;
                        }
                        else if ((he.Text.Length - i >= 2) && Jp2Convertor.DictSi.ContainsKey(he.Text.Substring(i, 2)))
                        {
                            codes.Add(Jp2Convertor.DictSi[he.Text.Substring(i, 2)]);
                            i += 2;
                        }
                        else if (Jp2Convertor.DictSi.ContainsKey(he.Text.Substring(i, 1)))
                        {
                            codes.Add(Jp2Convertor.DictSi[he.Text.Substring(i, 1)]);
                            i++;
                        }
                        else
                        {
                            i++;
                        }
                    }
                    // Each value is written as at least two uppercase hex digits plus a space (5
                    // becomes "05 "); the capacity assumes three characters per value.
                    var sb = new StringBuilder(codes.Count*3 + 10);
                    foreach (var code in codes)
                    {
                        sb.AppendFormat("{0,2:X2} ", code);
                    }
                    he.Text = sb.ToString();
                    richTextBox1.Text = "";
                    // The spaces are then removed and the digits re-paired, the same as in the hex
                    // mode, before the scan.
                    he.Text = he.Text.Replace(" ", "");
                    if (he.Text.IndexOf(" ", StringComparison.Ordinal) <= 1)
                    {
                        he.Text = AddSpace(he.Text, 2, ' ');
                    }
                    Cbindex(Ffs.Hex, Strtobyte(he.Text, ' '), hits);
                    if (hits.Items.Count > 0)
                    {
                        var results = "";
                        if (checkBox1.Checked)
                        {
                            if (tt1.Text != "" && tt2.Text != "")
                            {
                                // Same inclusive-start, exclusive-end filter as the other modes;
                                // this branch returns as soon as the output is set.
                                var outputs = hits.Items.Cast<Object>()
                                    .Where((t) =>
                                           Convert.ToInt32(t.ToString(), 16) >= Convert.ToInt32(tt1.Text, 16) &&
                                           Convert.ToInt32(t.ToString(), 16) < Convert.ToInt32(tt2.Text, 16))
                                    .Aggregate("", (current, t) => current + t + "\r\n");
                                richTextBox1.Text = outputs;
                                if (richTextBox1.Text.Replace("\n", "").Replace("\r", "") == "")
                                {
                                    richTextBox1.Text = string.Format("在地址范围 {0}--{1} 内搜索不到 {2}", tt1.Text, tt2.Text,
                                                                      textBox1.Text);
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("查询条件错误,请填写完整 起始--结束 范围.");
                                return;
                            }
                        }
                        else
                        {
                            results = hits.Items.Cast<Object>().Select((t) => t.ToString())
                                .Aggregate(results, (current, oo) => current + oo + "\r\n");
                            richTextBox1.Text = results;
                            return;
                        }
                    }
                    else
                    {
                        if (checkBox1.Checked)
                        {
                            richTextBox1.Text = string.Format("在地址范围 {0}--{1} 内搜索不到 {2}", tt1.Text, tt2.Text,
                                                              textBox1.Text);
                            return;
                        }
                        // This message also shows the typed Japanese text.
                        richTextBox1.Text = "rom 中搜索不到 " + textBox1.Text;
                        return;
                    }
                }
            }
            else MessageBox.Show("请输入要查找的代码");
        }

        private void SeCods_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing the form from the shared list means a later scan of Ct2Main.FormList no
            // longer finds it.
            Dispose();
            Ct2Main.FormList.Remove(this);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The range boxes keep their text while hidden, but the search reads them only when
            // this box is checked.
            if (checkBox1.Checked)
            {
                label1.Visible = true;
                label2.Visible = true;
                tt1.Visible = true;
                tt2.Visible = true;
            }
            else
            {
                label1.Visible = false;
                label2.Visible = false;
                tt1.Visible = false;
                tt2.Visible = false;
            }
        }

        private void tt2_TextChanged(object sender, EventArgs e)
        {
            if (tt2.Text == "") return;
            // Checked on every keystroke as hex; an end equal to the data length is accepted,
            // which suits the exclusive upper bound of the filter. Clearing the box raises
            // TextChanged again, and that call returns at the empty check.
            if (!int.TryParse(tt2.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var end))
            {
                MessageBox.Show("错误,结束地址不是十六进制数.");
                tt2.Text = "";
            }
            else if (end > Ffs.Hex.Length)
            {
                MessageBox.Show("错误,结束地址超过了rom的长度.");
                tt2.Text = "";
            }
        }

        private void tt1_TextChanged(object sender, EventArgs e)
        {
            if (tt1.Text == "") return;
            // The start is checked the same way: a start equal to the data length passes, and a
            // larger one clears the box.
            if (!int.TryParse(tt1.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var start))
            {
                MessageBox.Show("错误,起始地址不是十六进制数.");
                tt1.Text = "";
            }
            else if (start > Ffs.Hex.Length)
            {
                MessageBox.Show("错误,起始地址超过了rom的长度.");
                tt1.Text = "";
            }
        }

        private void SeCods_Load(object sender, EventArgs e)
        {
            // Both tables are read relative to the working directory with Encoding.Default, the
            // system ANSI code page, so their characters decode correctly only if the files use
            // that code page.
            var decc = new StreamReader("data\\Tile\\CT2_Cn.txt", Encoding.Default);
            _cncod.Text = decc.ReadToEnd();
            decc.Close();
            var decj = new StreamReader("data\\Tile\\CT2_J.txt", Encoding.Default);
            _jpcod.Text = decj.ReadToEnd();
            decj.Close();
            // Runs after Ffs has been set; TdHex and Romlink are taken from the owner here, once.
            TdHex = Ffs.Hex;
            Romlink = Ffs.toolStripLabel2.Text;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Shows the help text file through _ldc.
            _ldc.LoadTxtShow("data\\About_Txt\\Code_Search_Info.txt");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            var openNew = true;
            // Single instance: if an IntCode is already open it is brought to the front and no new
            // one is created.
            foreach (var iis in Ct2Main.FormList.OfType<IntCode>())
            {
                iis.Activate();
                openNew = false;
            }
            if (!openNew)
            {
                return;
            }
            // The new IntCode gets this form as its Ffs; the results are copied into it only when
            // the output holds offsets, which is recognised by the absence of the not-found
            // phrase.
            var tc = new IntCode
            {
                Ffs = this
            };
            Ct2Main.FormList.Add(tc);
            tc.Show();
            if (richTextBox1.Text.IndexOf("搜索不到", StringComparison.Ordinal) < 0)
            {
                tc.textBox1.Text = richTextBox1.Text;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            var openNew = true;
            // The same single-instance check, here for the character conversion window.
            foreach (var cs in Ct2Main.FormList.OfType<CodeStr>())
            {
                cs.Activate();
                openNew = false;
            }
            if (!openNew)
            {
                return;
            }
            var csd = new CodeStr();
            Ct2Main.FormList.Add(csd);
            csd.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit dispose, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the event handlers; radioButton1 starts checked, so hex
        /// input is the default mode, and the range labels and boxes start hidden until checkBox1
        /// is ticked.
        /// </summary>
        private void InitializeComponent()
        {
            textBox1 = new TextBox();
            button1 = new Button();
            richTextBox1 = new TextBox();
            checkBox1 = new CheckBox();
            tt1 = new TextBox();
            tt2 = new TextBox();
            label1 = new Label();
            label2 = new Label();
            radioButton1 = new RadioButton();
            panel1 = new Panel();
            radioButton3 = new RadioButton();
            radioButton2 = new RadioButton();
            button2 = new Button();
            button3 = new Button();
            button4 = new Button();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // textBox1
            // 
            textBox1.Location = new Point(87, 6);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(286, 19);
            textBox1.TabIndex = 0;
            // 
            // button1
            // 
            button1.Location = new Point(6, 6);
            button1.Name = "button1";
            button1.Size = new Size(75, 23);
            button1.TabIndex = 1;
            button1.Text = "查找";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // richTextBox1
            // 
            richTextBox1.Location = new Point(6, 35);
            richTextBox1.MaxLength = int.MaxValue;
            richTextBox1.Multiline = true;
            richTextBox1.Name = "richTextBox1";
            richTextBox1.ReadOnly = true;
            richTextBox1.ScrollBars = ScrollBars.Vertical;
            richTextBox1.Size = new Size(537, 192);
            richTextBox1.TabIndex = 3;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(7, 239);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(102, 17);
            checkBox1.TabIndex = 5;
            checkBox1.Text = "指定地址范围";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            // 
            // tt1
            // 
            tt1.BorderStyle = BorderStyle.FixedSingle;
            tt1.Location = new Point(168, 234);
            tt1.Name = "tt1";
            tt1.Size = new Size(61, 19);
            tt1.TabIndex = 6;
            tt1.Visible = false;
            tt1.TextChanged += tt1_TextChanged;
            // 
            // tt2
            // 
            tt2.BorderStyle = BorderStyle.FixedSingle;
            tt2.Location = new Point(269, 234);
            tt2.Name = "tt2";
            tt2.Size = new Size(61, 19);
            tt2.TabIndex = 7;
            tt2.Visible = false;
            tt2.TextChanged += tt2_TextChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(133, 240);
            label1.Name = "label1";
            label1.Size = new Size(35, 12);
            label1.TabIndex = 8;
            label1.Text = "起始:";
            label1.Visible = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(234, 240);
            label2.Name = "label2";
            label2.Size = new Size(35, 12);
            label2.TabIndex = 9;
            label2.Text = "结束:";
            label2.Visible = false;
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Checked = true;
            radioButton1.Location = new Point(3, 3);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(53, 17);
            radioButton1.TabIndex = 10;
            radioButton1.TabStop = true;
            radioButton1.Text = "代码";
            radioButton1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(radioButton3);
            panel1.Controls.Add(radioButton2);
            panel1.Controls.Add(radioButton1);
            panel1.Location = new Point(378, 6);
            panel1.Name = "panel1";
            panel1.Size = new Size(165, 20);
            panel1.TabIndex = 11;
            // 
            // radioButton3
            // 
            radioButton3.AutoSize = true;
            radioButton3.Location = new Point(109, 3);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new Size(53, 17);
            radioButton3.TabIndex = 12;
            radioButton3.Text = "日文";
            radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new Point(56, 3);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(53, 17);
            radioButton2.TabIndex = 11;
            radioButton2.Text = "中文";
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            button2.Location = new Point(491, 233);
            button2.Name = "button2";
            button2.Size = new Size(52, 23);
            button2.TabIndex = 12;
            button2.Text = "说明";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // button3
            // 
            button3.Location = new Point(334, 233);
            button3.Name = "button3";
            button3.Size = new Size(61, 23);
            button3.TabIndex = 13;
            button3.Text = "数据注入";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // button4
            // 
            button4.Location = new Point(399, 233);
            button4.Name = "button4";
            button4.Size = new Size(89, 23);
            button4.TabIndex = 14;
            button4.Text = "字符转换工具";
            button4.UseVisualStyleBackColor = true;
            button4.Click += button4_Click;
            // 
            // SeCods
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(548, 260);
            Controls.Add(button4);
            Controls.Add(button3);
            Controls.Add(button2);
            Controls.Add(panel1);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(tt2);
            Controls.Add(tt1);
            Controls.Add(checkBox1);
            Controls.Add(richTextBox1);
            Controls.Add(button1);
            Controls.Add(textBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "SeCods";
            Text = "代码搜索器";
            FormClosing += SeCods_FormClosing;
            Load += SeCods_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
