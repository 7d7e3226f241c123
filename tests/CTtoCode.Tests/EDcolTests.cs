/*
 * EDcol.GetEncodingOfFile, which the file search's text view reads .txt files with: byte order
 * marks, ASCII and empty files, and marked-less text guessed through the NChardet stand-in.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using CTtoCode.Class;
using Xunit;

namespace CTtoCode.Tests
{
    public class EDcolTests : IDisposable
    {
        private const string Chinese = "这是一段用来检测文件编码的中文文本。游戏里的文字代码必须正确地显示出来，" +
                                       "否则玩家就无法阅读人物之间的对话和菜单上的说明。";

        /// <summary>
        /// Each instance works in its own temporary directory, which Dispose deletes together with
        /// its files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "edcol" + Guid.NewGuid().ToString("N"));

        public EDcolTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private Encoding Detect(byte[] bytes)
        {
            // Every call writes a fresh file, so no two detections share one.
            var path = Path.Combine(_dir, Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllBytes(path, bytes);
            return EDcol.GetEncodingOfFile(path);
        }

        [Fact]
        public void TextWithoutMark_IsDetectedSoThatItDecodesBack()
        {
            var utf8 = Encoding.UTF8.GetBytes(Chinese);
            // The check is a round trip, not an encoding name: whichever encoding is picked must
            // decode the bytes back to the same text.
            Assert.Equal(Chinese, Detect(utf8).GetString(utf8));

            var gb2312 = Encoding.GetEncoding("GB2312").GetBytes(Chinese);
            Assert.Equal(Chinese, Detect(gb2312).GetString(gb2312));
        }

        [Fact]
        public void ByteOrderMarks_GiveTheirEncoding()
        {
            // The same four bytes follow each mark, so only the mark differs between cases.
            var text = new byte[] { 0x41, 0, 0x42, 0 };
            Assert.Equal(Encoding.UTF8, Detect(new byte[] { 0xEF, 0xBB, 0xBF }.Concat(text).ToArray()));
            Assert.Equal(Encoding.Unicode, Detect(new byte[] { 0xFF, 0xFE }.Concat(text).ToArray()));
            // FF FE 00 00 begins with the UTF-16 mark FF FE yet must give UTF32, so the four-byte
            // mark takes precedence over the two-byte one.
            Assert.Equal(Encoding.UTF32, Detect(new byte[] { 0xFF, 0xFE, 0, 0 }.Concat(text).ToArray()));
            Assert.Equal(Encoding.BigEndianUnicode, Detect(new byte[] { 0xFE, 0xFF }.Concat(text).ToArray()));
            Assert.Equal(Encoding.GetEncoding("UTF-32BE"), Detect(new byte[] { 0, 0, 0xFE, 0xFF }.Concat(text).ToArray()));
        }

        [Fact]
        public void AsciiAndEmptyFiles_AreAscii()
        {
            Assert.Equal(Encoding.ASCII, Detect(Encoding.ASCII.GetBytes("plain text\r\n")));
            // A file with no bytes at all also gives ASCII.
            Assert.Equal(Encoding.ASCII, Detect(new byte[0]));
        }
    }
}
