/*
 * Test for the ROM editor's LOGO button. A WinForms timer watches for the LogoFix dialog while
 * Ui.Click runs the editor's handler and pumps messages. When the dialog appears, the timer clicks
 * the chosen button and closes the dialog. The test builds a ROM with EE bytes around 0x11155. It
 * checks that each button writes a run of counting tiles from 0x11155, keeps a single backup equal
 * to the previous file, and leaves the editor's bytes matching the saved file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CTtoCode.Edit_Form;
using Xunit;

namespace CTtoCode.Tests
{
    public class LogoFixTests
    {
        /// <summary>
        /// Clicks the ROM editor's LOGO button; while its dialog is up, a timer clicks the given
        /// button of the dialog and then closes it. Returns the message texts.
        /// </summary>
        private static List<string> Fix(Jtaixgq j, string button)
        {
            var timer = new Timer { Interval = 50 };
            var seen = false;
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<LogoFix>().FirstOrDefault();
                // The dialog may not exist yet on early ticks; returning keeps the timer running
                // until the handler opens it.
                if (dialog == null) return;
                // Stopping first means a later tick cannot click a second dialog or click this one
                // twice.
                timer.Stop();
                seen = true;
                Ui.Get<Button>(dialog, button).PerformClick();
                dialog.Close();
            };
            try
            {
                timer.Start();
                var texts = Ui.Click(j, "button3_Click");
                // Without this check a run where no dialog appeared would pass on its message
                // texts alone.
                Assert.True(seen);
                return texts;
            }
            finally
            {
                // The timer is disposed even if an assertion fails, so it cannot keep ticking into
                // later tests.
                timer.Dispose();
            }
        }

        /// <summary>Tiles 00 to count - 1, then the ROM's own EE.</summary>
        private static byte[] Tiles(int count)
        {
            // Tiles(126) gives 00..7D and then EE, 127 bytes; the trailing EE shows that nothing
            // past the run was written.
            return Enumerable.Range(0, count).Select(x => (byte)x).Concat(new byte[] { 0xEE }).ToArray();
        }

        [Fact]
        public void EachButtonCopiesItsTileFileTo11155AndSavesWithABackup()
        {
            // 0x100 EE bytes from 0x11100 cover 0x11154 and the whole tile run, so any unwritten
            // byte reads EE.
            var path = Rom.Make(b => Rom.Fill(b, 0x11100, 0x100, 0xEE));
            var j = Rom.Open(path);
            try
            {
                Rom.ClearBackups();
                var old = File.ReadAllBytes(path);
                Assert.Equal(new[] { "OK" }, Fix(j, "button3"));
                Assert.Same(j, LogoFix.RomEditor);
                // The byte just before 0x11155 keeps the fill, so writing starts exactly at
                // 0x11155.
                Assert.Equal(0xEE, j.Hex[0x11154]);
                Assert.Equal(Tiles(126), Rom.Bytes(j.Hex, 0x11155, 127));
                Assert.Equal(old, Rom.Backups().Single());
                Assert.Equal(j.Hex, File.ReadAllBytes(path));

                // Backups are cleared again so that Single sees only this second save's backup.
                Rom.ClearBackups();
                old = File.ReadAllBytes(path);
                Assert.Equal(new[] { "OK" }, Fix(j, "button2"));
                Assert.Equal(Tiles(128), Rom.Bytes(j.Hex, 0x11155, 129));
                Assert.Equal(old, Rom.Backups().Single());
                Assert.Equal(j.Hex, File.ReadAllBytes(path));
            }
            finally
            {
                Rom.Done(path, j);
            }
        }
    }
}
