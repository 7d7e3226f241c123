/*
 * Builds zero-filled ROM images in uniquely named temp .nes files and opens each in a Jtaixgq
 * reached through Ct2Main's ROM-edit menu handler. The tests then check what opening a ROM sets
 * up: the path, byte array, label and hex view, the team list chosen by language, the ROM-type
 * flags, the editors the tool buttons open and the team pointer selection. They also check that
 * dependent forms close when another ROM is opened or the editor is closed. Every test runs inside
 * try/finally, so Rom.Done closes the forms, empties Ct2Main.FormList and deletes the file even
 * when an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CTtoCode.Class;
using CTtoCode.Edit_Form;
using CTtoCode.Style_Form;
using Xunit;

namespace CTtoCode.Tests
{
    /// <summary>
    /// Builds ROM files and opens them in a Jtaixgq the way the main menu does.
    /// </summary>
    internal static class Rom
    {
        /// <summary>The team pointer table: two bytes a team, low byte first.</summary>
        public const int Table = 244418;

        public static string Make(Action<byte[]> fill)
        {
            // This creates 524304 zero bytes; Table (244418) and every offset the tests touch fall
            // inside that range.
            var b = new byte[0x80010];
            fill(b);
            var path = Path.Combine(Path.GetTempPath(), "ct2_" + Guid.NewGuid().ToString("N") + ".nes");
            File.WriteAllBytes(path, b);
            return path;
        }

        /// <summary>
        /// Teams count from 1: team 1's bytes sit at 244418 and 244419, and team 12's at 244440 and
        /// 244441.
        /// </summary>
        public static void Pointer(byte[] b, int team, int lo, int hi)
        {
            b[Table + (team - 1) * 2] = (byte)lo;
            b[Table + (team - 1) * 2 + 1] = (byte)hi;
        }

        public static void Fill(byte[] b, int from, int count, byte value)
        {
            for (var i = 0; i < count; i++) b[from + i] = value;
        }

        public static byte[] Bytes(byte[] b, int from, int count)
        {
            return b.Skip(from).Take(count).ToArray();
        }

        public static Jtaixgq Open(string path)
        {
            Ct2Main.FormList.Clear();
            var main = new Ct2Main();
            Ui.Click(main, "romEdit_Click");
            // The main window is not needed once the editor exists; the editor stays open and in
            // FormList.
            main.Dispose();
            var j = Ct2Main.FormList.OfType<Jtaixgq>().Single();
            j.OpenRom(path);
            return j;
        }

        public static void SetType(Jtaixgq j, int index)
        {
            Ui.Get<ComboBox>(j, "comboBox1").SelectedIndex = index;
        }

        /// <summary>
        /// Makes the folders and empties Rom_backups, so that the copies a save leaves can be
        /// counted.
        /// </summary>
        public static void ClearBackups()
        {
            Ui.Folders();
            // Every earlier file is deleted, so Backups returns only the copies made after this
            // call.
            foreach (var f in Directory.GetFiles("Rom_backups")) File.Delete(f);
        }

        public static byte[][] Backups()
        {
            return Directory.GetFiles("Rom_backups").Select(File.ReadAllBytes).ToArray();
        }

        public static void Done(string path, params Form[] forms)
        {
            // Null comes from a test whose Open failed before the form was assigned, and disposed
            // forms are skipped because calling Close on them throws ObjectDisposedException.
            foreach (var f in forms.Where(f => f != null && !f.IsDisposed)) f.Close();
            Ct2Main.FormList.Clear();
            File.Delete(path);
        }
    }

    public class JtaixgqTests
    {
        [Fact]
        public void OpenRomFillsHomeHexLabelAndHexView()
        {
            // One nonzero byte lets the array comparison below tell the file's bytes from an empty
            // buffer.
            var path = Rom.Make(b => b[0x10] = 0xAB);
            var j = Rom.Open(path);
            try
            {
                Assert.Equal(path, j.Home);
                Assert.Equal(File.ReadAllBytes(path), j.Hex);
                Assert.Equal(path, j.toolStripLabel2.Text);
                // Same is used rather than Equal because the hex view must hold the editor's own
                // array.
                Assert.Same(j.Hex, Ui.Get<HexBox>(j, "hexBox1").ByteData);
                Assert.All(new[] { "button1", "button2", "button3" }, n => Assert.True(Ui.Get<Button>(j, n).Enabled));
                // With data\config.txt as it stands, the Chinese folder is chosen and the team
                // list comes from its Team.txt.
                Assert.Equal(@"data\Chinese\", j.Lgtxt);
                Assert.Equal(File.ReadAllLines(@"data\Chinese\Team.txt"), j.duiwu.Items.Cast<string>());
            }
            finally
            {
                Rom.Done(path, j);
            }
        }

        [Fact]
        public void LgtxtFollowsTheLanguageInConfig()
        {
            // The original text is kept so the finally block can restore the file for the other
            // tests.
            var config = File.ReadAllText(@"data\config.txt");
            var path = Rom.Make(b => { });
            // The variable stays null until Open succeeds, so Done can still be called if Open
            // throws.
            Jtaixgq j = null;
            try
            {
                File.WriteAllText(@"data\config.txt", "language=English;");
                j = Rom.Open(path);
                Assert.Equal(@"data\English\", j.Lgtxt);
                Assert.Equal(File.ReadAllLines(@"data\English\Team.txt"), j.duiwu.Items.Cast<string>());
            }
            finally
            {
                File.WriteAllText(@"data\config.txt", config);
                Rom.Done(path, j);
            }
        }

        [Fact]
        public void EachRomTypeSetsOnlyItsFlag()
        {
            var path = Rom.Make(b => { });
            var j = Rom.Open(path);
            try
            {
                Assert.Equal(new[] { "3B(F)D10-3B(F)FFF", "4CC0-6000", "5000-7FFF", "512(66010)", "512(7E010)", "中文版768行", "中文版" },
                    Ui.Get<ComboBox>(j, "comboBox1").Items.Cast<string>());
                // Going from 6 down to 0 shows that each flag is cleared when another type is
                // picked, not only set.
                foreach (var i in new[] { 6, 5, 4, 3, 2, 1, 0 })
                {
                    Rom.SetType(j, i);
                    var flags = new[] { j.Ram4Cc0, j.Ram5000, j.Ram512, j.RamNew512, j.RamCn768, j.IsCn };
                    // Index i sets only the i-th flag: i = 3 gives only Ram512, i = 6 only IsCn,
                    // and i = 0 sets none of the six.
                    Assert.Equal(Enumerable.Range(1, 6).Select(k => k == i).ToArray(), flags);
                }
            }
            finally
            {
                Rom.Done(path, j);
            }
        }

        [Fact]
        public void ToolButtonsOpenOneEditorEachOnThisRom()
        {
            var path = Rom.Make(b => { });
            var j = Rom.Open(path);
            try
            {
                // Each button is clicked twice, yet afterwards only one AddPlayers and one SeCods
                // exist, making three forms with the editor.
                foreach (var button in new[] { "button1_Click", "button1_Click", "button2_Click", "button2_Click" })
                    Ui.Click(j, button);
                Assert.Same(j, Ct2Main.FormList.OfType<AddPlayers>().Single().F);
                var sc = Ct2Main.FormList.OfType<SeCods>().Single();
                // The search form shares the editor's byte array and ROM path.
                Assert.Same(j.Hex, sc.TdHex);
                Assert.Equal(path, sc.Romlink);
                Assert.Equal(3, Ct2Main.FormList.Count);
                // The loop walks a snapshot because closing a form takes it out of FormList, as
                // the next assertion shows.
                foreach (var f in Ct2Main.FormList.OfType<Form>().Where(f => f != j).ToList()) f.Close();
                Assert.Equal(new object[] { j }, Ct2Main.FormList.ToArray());
            }
            finally
            {
                Rom.Done(path, Ct2Main.FormList.OfType<Form>().ToArray());
            }
        }

        [Fact]
        public void ChoosingATeamSelectsItsPointerBytes()
        {
            var path = Rom.Make(b => { });
            var j = Rom.Open(path);
            try
            {
                j.duiwu.SelectedIndex = 11; // "12 ...": 244418 + 11 * 2
                var hex = Ui.Get<HexBox>(j, "hexBox1");
                // The selection covers both pointer bytes, and the top line is row 244440 / 16 =
                // 15277, which begins at 244432.
                Assert.Equal(new[] { 244440, 244440, 244441, 244440 / 16 },
                    new[] { hex.SelectedDataIndex, hex.SelectionStartIndex, hex.SelectionEndIndex, hex.TopLineStartIndex });
            }
            finally
            {
                Rom.Done(path, j);
            }
        }

        [Fact]
        public void OpeningAnotherRomClosesTheSearchAndInjectorOfTheOldOne()
        {
            // The same three-byte pattern sits at 0x100 in the first ROM and at 0x200 in the
            // second, so each write can be traced to its file.
            var a = Rom.Make(b => Rom.Fill(b, 0x100, 3, 0xAA));
            var path = Rom.Make(b => Rom.Fill(b, 0x200, 3, 0xAA));
            var j = Rom.Open(a);
            try
            {
                Ui.Click(j, "button2_Click");
                var sc = Ct2Main.FormList.OfType<SeCods>().Single();
                Ui.Click(sc, "button3_Click");
                j.OpenRom(path);
                // After the second ROM is opened, only the editor remains, so the old search and
                // injector forms are gone.
                Assert.Equal(new object[] { j }, Ct2Main.FormList.ToArray());

                Rom.ClearBackups();
                Ui.Click(j, "button2_Click");
                sc = Ct2Main.FormList.OfType<SeCods>().Single();
                Ui.Get<TextBox>(sc, "textBox1").Text = "AAAAAA";
                Ui.Click(sc, "button1_Click");
                Ui.Click(sc, "button3_Click");
                var ic = Ct2Main.FormList.OfType<IntCode>().Single();
                Ui.Get<RichTextBox>(ic, "richTextBox1").Text = "12";
                Assert.Equal(new[] { "写入成功" }, Ui.Click(ic, "button1_Click"));
                // The injector writes 0x12 at the hit in the current ROM and leaves the next byte
                // alone, while the first ROM stays untouched.
                Assert.Equal(new byte[] { 0x12, 0xAA }, Rom.Bytes(File.ReadAllBytes(path), 0x200, 2));
                Assert.Equal(new byte[] { 0xAA, 0xAA }, Rom.Bytes(File.ReadAllBytes(a), 0x100, 2));
            }
            finally
            {
                Rom.Done(a, Ct2Main.FormList.OfType<Form>().ToArray());
                File.Delete(path);
            }
        }

        [Fact]
        public void ClosingTheEditorClosesItsTeamEditor()
        {
            var path = Rom.Make(b => { });
            var j = Rom.Open(path);
            try
            {
                Ui.Click(j, "button1_Click");
                // The editor is closed while its team editor is open; the Single below fails if
                // that team editor was left behind.
                j.Close();
                var main = new Ct2Main();
                Ui.Click(main, "romEdit_Click");
                main.Dispose();
                j = Ct2Main.FormList.OfType<Jtaixgq>().Single();
                j.OpenRom(path);
                Ui.Click(j, "button1_Click");
                Assert.Same(j, Ct2Main.FormList.OfType<AddPlayers>().Single().F);
            }
            finally
            {
                Rom.Done(path, Ct2Main.FormList.OfType<Form>().ToArray());
            }
        }
    }
}
