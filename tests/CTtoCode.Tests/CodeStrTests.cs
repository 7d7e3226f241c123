/*
 * The code/text converter (CodeStr), opened by Ct2Main's menu, with the search window, the code
 * table viewer and the about box it opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CTtoCode.Str_Form;
using CTtoCode.Style_Form;
using Xunit;

namespace CTtoCode.Tests
{
    public class CodeStrTests : IDisposable
    {
        /// <summary>
        /// This is the message a successful conversion returns on the Japanese and English tabs;
        /// the Chinese tab returns none.
        /// </summary>
        private const string Done = "转换完毕~";
        /// <summary>
        /// Returned when code text lacks spaces; the target box then keeps its old text.
        /// </summary>
        private const string NoSpaces = "将去掉空格的代码转成文本会出错，请点击“追加空格”按钮再进行转换";
        private readonly Ct2Main _main = new Ct2Main();
        private readonly CodeStr _cs;

        /// <summary>
        /// FormList, SchFormList and F3 are static and outlive each instance, so they are reset
        /// before the converter opens and again in Dispose.
        /// </summary>
        public CodeStrTests()
        {
            Ct2Main.FormList.Clear();
            CodeStr.SchFormList.Clear();
            CodeStr.F3 = null;
            Assert.Empty(Ui.Click(_main, "codeStr_Click"));
            _cs = Ct2Main.FormList.OfType<CodeStr>().Single();
        }

        public void Dispose()
        {
            CodeStr.F3?.Close();
            foreach (var f in CodeStr.SchFormList.OfType<Form>().Concat(Ct2Main.FormList.OfType<Form>()).ToList())
            {
                f.Close();
            }
            CodeStr.F2?.Dispose();
            CodeStr.F2 = null;
            Ct2Main.FormList.Clear();
            CodeStr.SchFormList.Clear();
            CodeStr.F3 = null;
            _main.Dispose();
        }

        private Control Box(string name)
        {
            return Ui.Get<Control>(_cs, name);
        }

        private List<string> Press(string handler)
        {
            return Ui.Click(_cs, handler);
        }

        /// <summary>
        /// Raises a button's Click event, as a click on it does.
        /// </summary>
        private static void Click(Button b)
        {
            // OnClick raises Click directly, whereas Button.PerformClick does nothing when the
            // button cannot be selected, as when its form is not shown.
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] {EventArgs.Empty});
        }

        [Fact]
        public void SecondJapaneseTabConvertsBothWays()
        {
            Box("TextBox1").Text = "あか【np】 きゃ";
            Assert.Equal(new[] {Done}, Press("wenben_Click"));
            // Each code is followed by a space: あ 02, か 0B, 【np】 C2, the space 80 and きゃ BF, five
            // codes for five tokens.
            Assert.Equal("02 0B C2 80 BF ", _cs.TextBox2.Text);
            Box("TextBox1").Text = "";
            Assert.Equal(new[] {Done}, Press("daima_Click"));
            Assert.Equal("あか【np】 きゃ", Box("TextBox1").Text);

            // Up to three characters decode without a space; longer code text needs them.
            _cs.TextBox2.Text = "C2";
            Assert.Equal(new[] {Done}, Press("daima_Click"));
            Assert.Equal("【np】", Box("TextBox1").Text);
            _cs.TextBox2.Text = "020BC2";
            Assert.Equal(new[] {NoSpaces}, Press("daima_Click"));
            // TextBox1 still holds 【np】 from the previous decode, so the refused conversion
            // changed nothing.
            Assert.Equal("【np】", Box("TextBox1").Text);
        }

        [Fact]
        public void AddSpaceSpacesCodeTextOnce()
        {
            Assert.Equal(new[] {"代码框没任何数据，请勿乱按！"}, Press("button281_Click"));
            _cs.TextBox2.Text = "020BC2";
            // Spaces go only between codes, with none at the end, unlike the encoder's output.
            Assert.Equal(new[] {"每个代码后已追加一个空格，现在你可以把代码转换成字符了。"}, Press("button281_Click"));
            Assert.Equal("02 0B C2", _cs.TextBox2.Text);
            // A second press is refused and the text is left unchanged.
            Assert.Equal(new[] {"每个代码后都已经含有空格，请勿重复添加！"}, Press("button281_Click"));
            Assert.Equal("02 0B C2", _cs.TextBox2.Text);
            Assert.Equal(new[] {Done}, Press("daima_Click"));
            // The spaced text now decodes, with 02 0B C2 giving あか【np】.
            Assert.Equal("あか【np】", Box("TextBox1").Text);
        }

        [Fact]
        public void EnglishTabConvertsBothWays()
        {
            Box("textBox4").Text = "Ab 1np";
            Assert.Equal(new[] {Done}, Press("button161_Click"));
            // On this tab A is 41, b 62, the space 20, 1 is 31 and np is the single code 81.
            Assert.Equal("41 62 20 31 81 ", Box("textBox3").Text);
            Box("textBox4").Text = "";
            Assert.Equal(new[] {Done}, Press("button160_Click"));
            Assert.Equal("Ab 1np", Box("textBox4").Text);

            Box("textBox3").Text = "41";
            // The second Japanese tab decodes an unspaced C2, but here even the two-character 41
            // is refused.
            Assert.Equal(new[] {NoSpaces}, Press("button160_Click"));
            Assert.Equal("Ab 1np", Box("textBox4").Text);
        }

        [Fact]
        public void FirstJapaneseTabConvertsTheVoicingMark()
        {
            Box("textBox5").Text = "か";
            // button469 appends the voicing mark ゛ to the text, as the next assert shows.
            Click(Ui.Get<Button>(_cs, "button469"));
            Box("textBox5").Text += "あ";
            Assert.Equal("か゛あ", Box("textBox5").Text);
            Assert.Equal(new[] {Done}, Press("button519_Click"));
            // On this tab か is 0A, ゛ is AA and あ is 01, where the second Japanese tab has か 0B and
            // あ 02.
            Assert.Equal("0A AA 01 ", Box("textBox6").Text);
            Box("textBox5").Text = "";
            Assert.Equal(new[] {Done}, Press("button520_Click"));
            Assert.Equal("か゛あ", Box("textBox5").Text);
        }

        [Fact]
        public void ChineseTabConvertsBothWays()
        {
            // 伀会 is the four-code sequence 01 00 01 1A, 乣 the fixed pair 00 63, 上 is 00 0A.
            Box("richTextBox6").Text = "伀会乣上";
            // The Chinese tab returns no message on success, and its output also ends each code
            // with a space.
            Assert.Empty(Press("button369_Click"));
            Assert.Equal("01 00 01 1A 00 63 00 0A ", Box("richTextBox7").Text);
            Box("richTextBox6").Text = "";
            Box("richTextBox7").Text = "01 00 01 1A 00 63 00 0A";
            Assert.Empty(Press("button1_Click"));
            Assert.Equal("伀会乣上", Box("richTextBox6").Text);
            // 儁亍 is 03 01 00 8D, 伊 the pair 01 0A and 倉 the pair 02 09: each fixed rule gives
            // back the character of its own code.
            Box("richTextBox7").Text = "03 01 00 8D 01 0A 02 09";
            Assert.Empty(Press("button1_Click"));
            Assert.Equal("儁亍伊倉", Box("richTextBox6").Text);
            // 05 10 has no line; 倴 is 02 34, not 丣 (00 23) read across the two codes.
            Box("richTextBox7").Text = "05 10 02 34";
            Assert.Empty(Press("button1_Click"));
            // A pair with no character comes back as its four hex digits, without a space.
            Assert.Equal("0510倴", Box("richTextBox6").Text);
        }

        [Fact]
        public void PaletteButtonsAppendTextsThatEncode()
        {
            // Panels 1 to 5 feed the first Japanese tab, 6 to 12 the second and 13 to 19 the
            // English tab, each tab with its own encode and decode handlers.
            PaletteRoundTrip(1, 5, "textBox5", "button519_Click", "button520_Click");
            PaletteRoundTrip(6, 12, "TextBox1", "wenben_Click", "daima_Click");
            PaletteRoundTrip(13, 19, "textBox4", "button161_Click", "button160_Click");
        }

        [Fact]
        public void EveryPaletteButtonLiesInsideItsPanel()
        {
            for (var p = 1; p <= 19; p++)
            {
                var panel = Ui.Get<FlowLayoutPanel>(_cs, "flowLayoutPanel" + p);
                // Button bounds are in the panel's client coordinates, so Contains checks that
                // each button lies wholly inside; all 19 panels are checked.
                Assert.All(panel.Controls.OfType<Button>(), b => Assert.True(panel.ClientRectangle.Contains(b.Bounds), p + ": " + b.Text));
            }
        }

        [Fact]
        public void LineBreakEncodesToFfAndBackOnTheSecondJapaneseAndEnglishTabs()
        {
            var text = "あ" + Environment.NewLine + "か";
            Box("TextBox1").Text = text;
            Assert.Equal(new[] {Done}, Press("wenben_Click"));
            // The line break encodes as FF between the codes and decodes back to
            // Environment.NewLine.
            Assert.Equal("02 FF 0B ", _cs.TextBox2.Text);
            Box("TextBox1").Text = "";
            Assert.Equal(new[] {Done}, Press("daima_Click"));
            Assert.Equal(text, Box("TextBox1").Text);

            text = "A" + Environment.NewLine + "b";
            Box("textBox4").Text = text;
            Assert.Equal(new[] {Done}, Press("button161_Click"));
            Assert.Equal("41 FF 62 ", Box("textBox3").Text);
            Box("textBox4").Text = "";
            Assert.Equal(new[] {Done}, Press("button160_Click"));
            Assert.Equal(text, Box("textBox4").Text);
        }

        /// <summary>
        /// Clicks every palette button of the panels, then encodes the tab's text and decodes it
        /// back.
        /// </summary>
        private void PaletteRoundTrip(int first, int last, string textBox, string encode, string decode)
        {
            var tags = "";
            for (var p = first; p <= last; p++)
            {
                foreach (var b in Ui.Get<FlowLayoutPanel>(_cs, "flowLayoutPanel" + p).Controls.OfType<Button>())
                {
                    Click(b);
                    tags += b.Tag;
                }
            }
            // More than 50 characters shows the panels were found and clicked, and the text
            // equalling the joined Tags shows that each click appends its button's Tag.
            Assert.True(tags.Length > 50);
            Assert.Equal(tags, Box(textBox).Text);
            Assert.Equal(new[] {Done}, Press(encode));
            Box(textBox).Text = "";
            Assert.Equal(new[] {Done}, Press(decode));
            Assert.Equal(tags, Box(textBox).Text);
        }

        [Fact]
        public void SchFindsForwardAndBackwardWithAndWithoutCase()
        {
            // In this text, 1B sits at index 3 and 1b at index 9.
            _cs.TextBox2.Text = "0A 1B 0A 1b";
            Assert.Empty(Press("toolStripMenuItem1_Click"));
            var sch = CodeStr.SchFormList.OfType<Sch>().Single();
            Assert.Empty(Press("toolStripMenuItem1_Click"));
            // A second open keeps the single Sch in SchFormList.
            Assert.Single(CodeStr.SchFormList);

            Func<string, List<string>> next = k => { sch.textBox1.Text = k; return Ui.Click(sch, "button1_Click"); };
            Func<string, List<string>> pre = k => { sch.textBox1.Text = k; return Ui.Click(sch, "button2_Click"); };
            Action<int> selected = i => Assert.Equal(i, _cs.TextBox2.SelectionStart);

            // Case ignored: both 1B and 1b are found.
            Assert.Empty(next("1B"));
            selected(3);
            Assert.Empty(next("1B"));
            selected(9);
            // After the last match the forward search fails. While case is ignored, its message
            // shows the key lower-cased; once checkBox1 is checked, the key appears as typed.
            Assert.Equal(new[] {"找不到1b"}, next("1B"));
            // Searching backward, the search first finds 1b at 9, then 1B at 3.
            Assert.Empty(pre("1B"));
            selected(9);
            Assert.Empty(pre("1B"));
            selected(3);
            Assert.Equal(new[] {"找不到1b"}, pre("1B"));

            sch.checkBox1.Checked = true;
            // With checkBox1 checked, 1b matches only at 9 and 1B only at 3.
            Assert.Empty(next("1b"));
            selected(9);
            Assert.Equal(new[] {"找不到1b"}, next("1b"));
            Assert.Empty(pre("1B"));
            selected(3);
            Assert.Equal(new[] {"找不到1B"}, pre("1B"));

            sch.Close();
            Assert.Empty(CodeStr.SchFormList);
        }

        [Fact]
        public void SchOpensAgainAfterTheConverterClosedWithItOpen()
        {
            Assert.Empty(Press("toolStripMenuItem1_Click"));
            var old = CodeStr.SchFormList.OfType<Sch>().Single();
            _cs.Close();
            Assert.Empty(Ui.Click(_main, "codeStr_Click"));
            var cs = Ct2Main.FormList.OfType<CodeStr>().Single();
            Assert.Empty(Ui.Click(cs, "toolStripMenuItem1_Click"));
            // The first Sch was disposed along with the converter it belonged to, and the new one
            // is owned by the new converter.
            Assert.True(old.IsDisposed);
            Assert.Same(cs, CodeStr.SchFormList.OfType<Sch>().Single().Owner);
        }

        [Fact]
        public void CodeViewShowsTheTableOfItsMenuItem()
        {
            var menus = new[] {"ct2jp_Click", "ct1jp_Click", "ct2en_Click"};
            var tables = new[] {"CT2_J.txt", "CT1_J.txt", "CT2_E.txt"};
            for (var i = 0; i < 3; i++)
            {
                Assert.Empty(Press(menus[i]));
                var view = CodeStr.F3;
                // Each menu item shows its file from data\Tile in a read-only text box.
                Assert.Equal(File.ReadAllText(Path.Combine("data", "Tile", tables[i])), view.textBox1.Text);
                Assert.True(view.textBox1.ReadOnly);
                Assert.Empty(Press(menus[(i + 1)%3]));
                // Choosing another menu item while the view is open keeps the same F3.
                Assert.Same(view, CodeStr.F3);
                view.Close();
                // Closing the view sets F3 back to null.
                Assert.Null(CodeStr.F3);
            }
        }

        [Fact]
        public void AboutBoxOpensAndCloses()
        {
            string text = null;
            var timer = new Timer {Interval = 30};
            // A Windows Forms timer ticks on this thread's message loop, so while abouta_Click is
            // still running, the tick can find the visible AboutForm, keep its label text and
            // press its AcceptButton.
            timer.Tick += (s, e) =>
            {
                var about = Application.OpenForms.OfType<AboutForm>().FirstOrDefault(f => f.Visible);
                if (about == null) return;
                text = about.label1.Text;
                about.AcceptButton.PerformClick();
            };
            timer.Start();
            try
            {
                Assert.Empty(Press("abouta_Click"));
            }
            finally
            {
                timer.Dispose();
            }
            Assert.StartsWith("CTtoCode ", text);
            // Pressing the accept button leaves F2 with DialogResult OK.
            Assert.Equal(DialogResult.OK, CodeStr.F2.DialogResult);
        }
    }
}
