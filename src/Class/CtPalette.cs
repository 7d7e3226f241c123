/*
 * Reads the whole palette file from the data folder under the startup path once, at construction,
 * and turns three consecutive bytes into an opaque colour.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CTtoCode.Class
{
    public class CtPalette
    {
        // Nes palette color data
        private readonly byte[] _imageData;

        public CtPalette()
        {
            FileStream fs = new FileStream(Application.StartupPath + "\\data\\nes.pal", FileMode.Open, FileAccess.Read);
            // 读取数据
            _imageData = new byte[fs.Length];
            fs.Read(_imageData, 0, Convert.ToInt32(fs.Length));
            fs.Close();
        }

        public Color GetColor(int offset)
        {
            // offset counts bytes, not entries, so entry n starts at n * 3; an offset less than
            // three bytes from the end throws.
            return Color.FromArgb(_imageData[offset + 0], _imageData[offset + 1], _imageData[offset + 2]);
        }
    }
}
