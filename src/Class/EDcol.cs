/*
 * Guesses a file's text encoding by reading the whole file into memory. Byte order marks are
 * checked first. A file with no byte at or above 0x80 is taken as ASCII. Otherwise NChardet's
 * guess is used, and the system default code page is the fallback when it names nothing.
 */
using System.IO;
using System.Text;

namespace CTtoCode.Class {
    public class EDcol {
        public static Encoding GetEncodingOfFile(string filename) {
            int len;
            byte[] btFile;
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read)) {
                btFile = new byte[fs.Length];
                len = fs.Read(btFile, 0, btFile.Length);
            }
            // The UTF-8 mark needs all three bytes to be present.
            if (btFile.Length > 2 && btFile[0] == 0xEF && btFile[1] == 0xBB && btFile[2] == 0xBF)
                return Encoding.UTF8;
            if (btFile.Length >= 2 && btFile[0] == 0xFF && btFile[1] == 0xFE) {
                // FF FE 00 00 is tested inside the FF FE branch, so a UTF-32 little endian mark is
                // not taken for UTF-16.
                if (btFile.Length >= 4 && btFile[2] == 0 && btFile[3] == 0)
                    return Encoding.UTF32;
                return Encoding.Unicode;
            }
            if (btFile.Length >= 2 && btFile[0] == 0xFE && btFile[1] == 0xFF)
                return Encoding.BigEndianUnicode;
            if (btFile.Length >= 4 && btFile[0] == 0 && btFile[1] == 0 && btFile[2] == 0xFE && btFile[3] == 0xFF)
                return Encoding.GetEncoding("UTF-32BE");
            var charsetObserver = new MyCharsetDetectionObserver();
            Detector det = new Detector();
            det.Init(charsetObserver);
            // An empty file passes this test and is reported as ASCII.
            if (det.IsAscii(btFile, len)) {
                return Encoding.ASCII;
            }
            det.DoIt(btFile, len, false);
            det.Done();
            if (!string.IsNullOrEmpty(charsetObserver.Charset)) {
                return Encoding.GetEncoding(charsetObserver.Charset);
            }
            return Encoding.Default;
        }
    }
}
