/*
 * The data injector (IntCode), opened from SeCods' 数据注入 button with the search hits.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CTtoCode.Tests
{
    public class IntCodeTests : IDisposable
    {
        private readonly SearchSetup _s = new SearchSetup();

        public void Dispose()
        {
            _s.Dispose();
        }

        [Fact]
        public void InjectorWritesTheBytesAtEveryHitAfterABackup()
        {
            Ui.Folders();
            var before = Directory.GetFiles("Rom_backups");

            // Nothing found: the injector opens without addresses and refuses to write.
            _s.Find("AABB");
            var ic = _s.OpenInjector();
            Assert.Equal("", ic.textBox1.Text);
            Ui.Get<RichTextBox>(ic, "richTextBox1").Text = "12 34";
            Assert.Equal(new[] {"数据或数据地址不得为空."}, Ui.Click(ic, "button1_Click"));
            ic.Close();

            _s.Find("AAAA");
            ic = _s.OpenInjector();
            Assert.Equal("10\r\n11\r\n30\r\n", ic.textBox1.Text);
            Assert.Equal(new[] {"数据或数据地址不得为空."}, Ui.Click(ic, "button1_Click"));
            Assert.Equal(_s.Bytes, File.ReadAllBytes(_s.Rom));

            // Typed spacing and line breaks are ignored; the second address overwrites the tail of
            // the first write.
            Ui.Get<RichTextBox>(ic, "richTextBox1").Text = "1 2\n34";
            Assert.Equal(new[] {"写入成功"}, Ui.Click(ic, "button1_Click"));
            var expected = (byte[])_s.Bytes.Clone();
            new byte[] {0x12, 0x12, 0x34}.CopyTo(expected, 0x10);
            new byte[] {0x12, 0x34}.CopyTo(expected, 0x30);
            Assert.Equal(expected, File.ReadAllBytes(_s.Rom));

            var backup = Directory.GetFiles("Rom_backups").Except(before).Single();
            Assert.Equal(_s.Bytes, File.ReadAllBytes(backup));
            File.Delete(backup);
        }
    }
}
