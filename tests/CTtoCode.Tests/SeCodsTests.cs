/*
 * The code search (SeCods), opened as the program opens it: the ROM editor's 代码搜索 button on a
 * ROM the test builds. IntCodeTests shares the setup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CTtoCode.Edit_Form;
using CTtoCode.Str_Form;
using CTtoCode.Style_Form;
using Xunit;

namespace CTtoCode.Tests
{
    /// <summary>
    /// A ROM editor holding a ROM built here, with SeCods opened by its 代码搜索 button.
    /// </summary>
    public sealed class SearchSetup : IDisposable
    {
        /// <summary>
        /// Each setup gets its own temp ROM name, so test instances do not share a file.
        /// </summary>
        public readonly string Rom = Path.Combine(Path.GetTempPath(), "secods_" + Guid.NewGuid().ToString("N") + ".nes");
        /// <summary>
        /// A 0x40-byte EE ROM means searches hit only the planted patterns, and 40 is the ROM
        /// length used by the range tests.
        /// </summary>
        public readonly byte[] Bytes = Enumerable.Repeat((byte)0xEE, 0x40).ToArray();
        public readonly SeCods Sc;
        private readonly Jtaixgq _editor = new Jtaixgq();

        public SearchSetup()
        {
            // The list is emptied first so that the Single lookup below finds only the search form
            // this editor opens.
            Ct2Main.FormList.Clear();
            // AA AA AA at 10 and AA AA at 30; 伊上 (01 0A, 00 0A) at 20; きゃア (BF, 55) at 28.
            new byte[] {0xAA, 0xAA, 0xAA}.CopyTo(Bytes, 0x10);
            new byte[] {0x01, 0x0A, 0x00, 0x0A}.CopyTo(Bytes, 0x20);
            new byte[] {0xBF, 0x55}.CopyTo(Bytes, 0x28);
            new byte[] {0xAA, 0xAA}.CopyTo(Bytes, 0x30);
            // The file must exist before OpenRom reads it.
            File.WriteAllBytes(Rom, Bytes);
            _editor.Show();
            _editor.OpenRom(Rom);
            Assert.Empty(Ui.Click(_editor, "button2_Click"));
            // Single fails if the button opened no search form or more than one.
            Sc = Ct2Main.FormList.OfType<SeCods>().Single();
        }

        public void Dispose()
        {
            // The loop iterates a copy, so it does not walk FormList itself while forms close.
            foreach (var f in Ct2Main.FormList.OfType<Form>().ToList())
            {
                f.Close();
            }
            _editor.Close();
            Ct2Main.FormList.Clear();
            File.Delete(Rom);
        }

        public T Get<T>(string field)
        {
            return Ui.Get<T>(Sc, field);
        }

        /// <summary>
        /// Types the text, clicks 查找, checks the messages and returns the result box.
        /// </summary>
        public string Find(string text, params string[] messages)
        {
            Get<TextBox>("textBox1").Text = text;
            // Messages are compared in order and count; passing none asserts that no message box
            // appeared.
            Assert.Equal(messages, Ui.Click(Sc, "button1_Click"));
            return Get<TextBox>("richTextBox1").Text;
        }

        public List<string> Type(string box, string text)
        {
            // Returns the message boxes that the box's own text-change handling raised, such as
            // bound errors.
            return Ui.Run(() => Get<TextBox>(box).Text = text);
        }

        /// <summary>
        /// Clicks 数据注入 and returns the injector it opened.
        /// </summary>
        public IntCode OpenInjector()
        {
            Assert.Empty(Ui.Click(Sc, "button3_Click"));
            return Ct2Main.FormList.OfType<IntCode>().Single();
        }
    }

    public class SeCodsTests : IDisposable
    {
        private readonly SearchSetup _s = new SearchSetup();

        public void Dispose()
        {
            _s.Dispose();
        }

        private string Find(string text, params string[] messages)
        {
            return _s.Find(text, messages);
        }

        [Fact]
        public void HexModeListsEveryOffsetTypedWithOrWithoutSpaces()
        {
            // AA AA matches at 10 and 11 inside AA AA AA, and again at 30; offsets are hex, one
            // per CRLF line.
            Assert.Equal("10\r\n11\r\n30\r\n", Find("AAAA"));
            Assert.Equal("10\r\n11\r\n30\r\n", Find("a aaa"));
            // The typed text is rewritten as lowercase byte pairs separated by spaces.
            Assert.Equal("aa aa", _s.Get<TextBox>("textBox1").Text);
            Assert.Equal("rom 中搜索不到 AA BB", Find("AABB"));
            Assert.Equal("rom 中搜索不到 AA BB", Find("", "请输入要查找的代码"));
            // A text of spaces only leaves nothing after the prefix in the not-found text.
            Assert.Equal("rom 中搜索不到 ", Find("  "));
        }

        [Fact]
        public void RangeKeepsStartUpToBeforeEndAndRefusesBadBounds()
        {
            _s.Get<CheckBox>("checkBox1").Checked = true;
            Assert.Empty(_s.Type("tt1", "11"));
            Assert.Empty(_s.Type("tt2", "30"));
            // With start 11 and end 30, hit 10 lies before the start and hit 30 equals the end, so
            // only 11 is left.
            Assert.Equal("11\r\n", Find("AAAA"));

            _s.Type("tt1", "0");
            _s.Type("tt2", "10");
            // The hit at 10 equals the end bound and is excluded, so range 0..10 finds nothing.
            Assert.Equal("在地址范围 0--10 内搜索不到 AA AA", Find("AAAA"));
            Assert.Equal("在地址范围 0--10 内搜索不到 AA BB", Find("AABB"));

            _s.Type("tt2", "");
            // A missing end bound shows a message and leaves the result box empty.
            Assert.Equal("", Find("AAAA", "查询条件错误,请填写完整 起始--结束 范围."));

            // The ROM is 0x40 bytes long: 40 is a valid bound, 41 is past it.
            Assert.Equal(new[] {"错误,起始地址超过了rom的长度."}, _s.Type("tt1", "41"));
            // A rejected bound clears its box.
            Assert.Equal("", _s.Get<TextBox>("tt1").Text);
            Assert.Equal(new[] {"错误,结束地址超过了rom的长度."}, _s.Type("tt2", "41"));
            Assert.Equal("", _s.Get<TextBox>("tt2").Text);
            // 40, equal to the ROM length, is accepted and kept.
            Assert.Empty(_s.Type("tt2", "40"));
            Assert.Equal("40", _s.Get<TextBox>("tt2").Text);
            Assert.Equal(new[] {"错误,起始地址不是十六进制数."}, _s.Type("tt1", "g"));
            Assert.Equal("", _s.Get<TextBox>("tt1").Text);
        }

        [Fact]
        public void ChineseAndJapaneseModesSearchTheirTableCodes()
        {
            _s.Get<RadioButton>("radioButton2").Checked = true;
            // 伊上 becomes the table codes 01 0A 00 0A planted at 20.
            Assert.Equal("20\r\n", Find("伊上"));
            _s.Get<RadioButton>("radioButton3").Checked = true;
            Assert.Equal("28\r\n", Find("きゃア"));
            // Text whose codes do not occur in the ROM is reported as not found, quoting the typed
            // text.
            Assert.Equal("rom 中搜索不到 かア", Find("かア"));
            Assert.Equal("rom 中搜索不到 #", Find("#"));
        }

        [Fact]
        public void HelpShowsAndConverterButtonsOpenOneCodeStr()
        {
            // Help shows the text file's contents as a single message box.
            Assert.Equal(new[] {File.ReadAllText(Path.Combine("data", "About_Txt", "Code_Search_Info.txt"))},
                         Ui.Click(_s.Sc, "button2_Click"));

            Assert.Empty(Ui.Click(_s.Sc, "button4_Click"));
            var cs = Ct2Main.FormList.OfType<CodeStr>().Single();
            var ic = _s.OpenInjector();
            Assert.Empty(Ui.Click(ic, "button2_Click"));
            // While a CodeStr is open, the injector's button reuses it instead of opening another.
            Assert.Same(cs, Ct2Main.FormList.OfType<CodeStr>().Single());

            cs.Close();
            Assert.Empty(Ui.Click(ic, "button2_Click"));
            // Once it is closed, the same button opens a new CodeStr.
            Assert.NotSame(cs, Ct2Main.FormList.OfType<CodeStr>().Single());
        }
    }
}
