using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CTtoCode.Class;
using Xunit;

namespace CTtoCode.Tests
{
    public class CtPaletteTests
    {
        /// <summary>
        /// CtPalette reads data\nes.pal under Application.StartupPath; entry n starts at byte n × 3.
        /// </summary>
        [Fact]
        public void GetColorGivesEachEntryAtThreeTimesItsNumber()
        {
            var pal = File.ReadAllBytes(Path.Combine(Application.StartupPath, "data", "nes.pal"));
            Assert.Equal(192, pal.Length);

            var palette = new CtPalette();
            for (var n = 0; n < 64; n++)
            {
                Assert.Equal(Color.FromArgb(255, pal[n * 3], pal[n * 3 + 1], pal[n * 3 + 2]), palette.GetColor(n * 3));
            }
            // An offset less than three bytes from the end has no whole colour.
            Assert.Throws<IndexOutOfRangeException>(() => palette.GetColor(190));
        }
    }
}
