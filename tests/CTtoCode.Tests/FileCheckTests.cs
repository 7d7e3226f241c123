/*
 * The file compare: FileCheck opened from Ct2Main's menu, its 对比 button showing a CheckCk that
 * compares the two files in its Load. Every compare starts five-second System.Timers timers that
 * call FileCheck.Theout from a pool thread, so each test keeps the form open until they have fired.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CTtoCode.Str_Form;
using CTtoCode.Style_Form;
using Xunit;

namespace CTtoCode.Tests
{
    public class FileCheckTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "filecheck" + Guid.NewGuid().ToString("N"));
        private readonly Ct2Main _main;
        private readonly FileCheck _f;
        /// <summary>
        /// Restarted by every Compare; Dispose waits on it, and it stays null when a test never
        /// compares.
        /// </summary>
        private Stopwatch _lastCompare;

        public FileCheckTests()
        {
            Directory.CreateDirectory(_dir);
            Ct2Main.FormList.Clear();
            _main = new Ct2Main();
            Ui.Click(_main, "fileCheck_Click");
            _f = Ct2Main.FormList.OfType<FileCheck>().Single();
        }

        public void Dispose()
        {
            // The timers fire about five seconds after the last compare; closing earlier could let
            // Theout Invoke into a disposed form on a pool thread.
            if (_lastCompare != null)
            {
                // Waiting 6.5 seconds after the last compare leaves a margin past the five-second
                // timers, and the wait gives up after 10 seconds.
                Ui.PumpUntil(() => _lastCompare.ElapsedMilliseconds > 6500, 10000);
            }
            _f.Close();
            _main.Dispose();
            Ct2Main.FormList.Clear();
            Directory.Delete(_dir, true);
        }

        private string Write(string name, params byte[] bytes)
        {
            var path = Path.Combine(_dir, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        /// <summary>
        /// Sets both paths, clicks 对比 through button3_Click and restarts the stopwatch, returning
        /// the click's messages.
        /// </summary>
        private List<string> Compare(string file1, string file2)
        {
            _f.wenjian1.Text = file1;
            _f.wenjian2.Text = file2;
            var messages = Ui.Click(_f, "button3_Click");
            _lastCompare = Stopwatch.StartNew();
            return messages;
        }

        private static byte[] Bytes(int length, params int[] changed)
        {
            // Byte i holds i, and each listed index is set to 0xEE, so Bytes(32, 1, 0x10) differs
            // from Bytes(32) at offsets 1 and 0x10.
            var bytes = Enumerable.Range(0, length).Select(i => (byte)i).ToArray();
            foreach (var i in changed)
            {
                bytes[i] = 0xEE;
            }
            return bytes;
        }

        [Fact]
        public void Compare_ListsEachDifferenceWithCount_AndTheoutHidesLabel1()
        {
            var a = Write("a.bin", Bytes(32));
            var b = Write("b.bin", Bytes(32, 1, 0x10));

            Assert.Empty(Compare(a, b));

            // Each line gives the offset and the first file's byte, here 01 and 10, since a keeps
            // byte i = i where b has EE.
            Assert.Equal("地址: 0x01 代码:01 \r\n地址: 0x10 代码:10 \r\n", _f.butongdaima.Text);
            Assert.True(_f.label9.Visible);
            Assert.Equal("一共有2处差异。", _f.label9.Text);
            Assert.True(_f.label1.Visible);
            Assert.Equal("100%", _f.label1.Text);

            // Theout hides label1 once its timer fires, within the ten-second wait.
            Assert.True(Ui.PumpUntil(() => !_f.label1.Visible, 10000));
        }

        [Fact]
        public void EqualFiles_OtherSizes_SamePath_AndMissingFile_SaySo_WithoutProgress()
        {
            _f.checkBox1.Checked = true;
            var a = Write("a.bin", Bytes(40));
            var same = Write("same.bin", Bytes(40));
            var diff = Write("diff.bin", Bytes(40, 39));
            var longer = Write("long.bin", Bytes(41));
            var missing = Path.Combine(_dir, "missing.bin");

            Assert.Empty(Compare(a, diff));
            // Offset 39 is listed as 0x27, with the first file's byte 27.
            Assert.Equal("地址: 0x27 代码:27 \r\n", _f.butongdaima.Text);
            Assert.Equal("一共有1处差异。", _f.label9.Text);

            // Each stopped compare clears the list of the one before.
            Assert.Equal(new[] { "两个文件的大小不相同。" }, Compare(a, longer));
            Assert.Equal("", _f.butongdaima.Text);

            Assert.Equal(new[] { "两个文件数据相同。" }, Compare(a, same));
            Assert.Equal("", _f.butongdaima.Text);

            // The same path is only warned about, then compared with itself.
            Assert.Equal(new[] { "两个文件路径相同。" }, Compare(a, a));
            Assert.Equal("", _f.butongdaima.Text);
            // Comparing a with itself finds nothing, so the count reads 0.
            Assert.Equal("一共有0处差异。", _f.label9.Text);

            var messages = Compare(a, missing);
            Assert.Single(messages);
            // The single message names the missing file.
            Assert.Contains("missing.bin", messages[0]);
            Assert.Equal("", _f.butongdaima.Text);

            // checkBox1 keeps the progress out of label1.
            Assert.False(_f.label1.Visible);
        }

        [Fact]
        public void SaveToFileDat_AppendsListToTxt_AndXdeltaCommandToBat()
        {
            Ui.Folders();
            var name = "filecheck" + Guid.NewGuid().ToString("N");
            var txt = Path.Combine("FileDat", name + ".txt");
            var bat = Path.Combine("FileDat", name + ".bat");
            try
            {
                // checkBox2 turns on saving, and textBox1 supplies the base name of the .txt and
                // .bat files under FileDat.
                _f.checkBox2.Checked = true;
                _f.textBox1.Text = name;
                var a = Write("a.bin", Bytes(8));
                var b = Write("b.bin", Bytes(8, 2));

                Assert.Empty(Compare(a, b));
                // Running two compares shows that both files are appended to rather than
                // rewritten.
                Assert.Empty(Compare(a, b));

                Assert.True(_f.label1.Visible);
                Assert.Equal("已存至FileDat", _f.label1.Text);
                Assert.Equal("地址: 0x02 代码:02 \r\n地址: 0x02 代码:02 \r\n", File.ReadAllText(txt));
                var command = "xdelta3.exe -e -s \"" + a + "\" \"" + b + "\" \"" + name + ".delta\"";
                // Commands are appended with no separator, so two compares give the same command
                // twice in a row, and the .delta name comes from textBox1.
                Assert.Equal(command + command, File.ReadAllText(bat));
            }
            finally
            {
                // The files are removed even when an assert fails.
                File.Delete(txt);
                File.Delete(bat);
            }
        }
    }
}
