/*
 * Drives the team editor AddPlayers against ROM images from Rom.Make. Each fact points team 05's
 * two-byte table entry at a record, selects the team, and checks the combo boxes, the address in
 * label2, and what a save writes to the image, its file and its backups. Three facts cover where a
 * save moves a record, including the window at 0x3FD10 and the zero runs from 0x78010 under type
 * 6, and when it rewrites a record in place. The last fact checks which address each type and
 * pointer combination is read from.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CTtoCode.Edit_Form;
using CTtoCode.Style_Form;
using Xunit;

namespace CTtoCode.Tests
{
    public class AddPlayersTests
    {
        /// <summary>
        /// Formation 12, byte 34, roles 05 to 08, corner 71 1D 1E, slots 1, 2 and 10, end marker.
        /// </summary>
        private static readonly byte[] Record =
            { 0x12, 0x34, 5, 6, 7, 8, 0x71, 0x1D, 0x1E, 0x01, 0x0A, 0x02, 0x0B, 0x0A, 0x0C, 0x0F };

        /// <summary>sb1 to sb9, n1 to n11, then the slot list, as Record loads.</summary>
        private const string Loaded = "12 34 05 06 07 08 71 1D 1E 0A 0B -- -- -- -- -- -- -- 0C -- | No.01  0A 球员10/No.02  0B 球员11/Nb.10  0C 球员12/";

        private static ComboBox Cb(AddPlayers ap, string name)
        {
            return Ui.Get<ComboBox>(ap, name);
        }

        /// <summary>
        /// Renders the form as one line: the first two characters of each selected item in sb1 to
        /// sb9 and n1 to n11, or -- where nothing is selected, then the list with carriage returns
        /// dropped and line feeds turned into slashes. For Record, n1 = 0A, n2 = 0B and n10 = 0C
        /// come from the slot pairs 01 0A, 02 0B and 0A 0C, which come before the 0F end.
        /// </summary>
        private static string State(AddPlayers ap)
        {
            var boxes = Enumerable.Range(1, 9).Select(i => "sb" + i).Concat(Enumerable.Range(1, 11).Select(i => "n" + i));
            return string.Join(" ", boxes.Select(n => Cb(ap, n).SelectedItem == null ? "--" : Cb(ap, n).SelectedItem.ToString().Substring(0, 2)))
                   + " | " + Ui.Get<TextBox>(ap, "richTextBox1").Text.Replace("\r", "").Replace("\n", "/");
        }

        private static string Call(AddPlayers ap)
        {
            return Ui.Get<Label>(ap, "label2").Text;
        }

        /// <summary>Opens the team editor through the ROM editor's button.</summary>
        private static AddPlayers OpenEditor(Jtaixgq j)
        {
            Ui.Click(j, "button1_Click");
            // Single fails if the button opened no AddPlayers or more than one.
            return Ct2Main.FormList.OfType<AddPlayers>().Single();
        }

        /// <summary>Index 0 is team 04 (01 to 03 are removed), index 1 team 05.</summary>
        private static void Team(AddPlayers ap, int index)
        {
            // A combo box raises its change event only when the index differs, so re-selecting the
            // current team does not reload it.
            Cb(ap, "comboBox1").SelectedIndex = index;
        }

        /// <summary>Team 05 points (20 BB) at Record, at 0x30000 + 0xBB20 + 16.</summary>
        private static void BbTeam(byte[] b)
        {
            Rom.Pointer(b, 5, 0x20, 0xBB);
            Record.CopyTo(b, 0x3BB30);
        }

        [Fact]
        public void BbTeamLoadsThenMovesToTheFirstBlankRunThenSavesInPlace()
        {
            var path = Rom.Make(b =>
            {
                BbTeam(b);
                Rom.Fill(b, 0x3BD10, 32, 0xFF); // one byte short of a run
                // The first fill ends at 0x3BD2F and 0x3BD30 is left unfilled, so the first run
                // the save accepts starts at 0x3BD31.
                Rom.Fill(b, 0x3BD31, 0x100, 0xFF);
            });
            var j = Rom.Open(path);
            AddPlayers ap = null;
            try
            {
                ap = OpenEditor(j);
                Team(ap, 1);
                Assert.Equal("3BB30", Call(ap));
                Assert.Equal(Loaded, State(ap));

                Rom.ClearBackups();
                var old = File.ReadAllBytes(path);
                Assert.Equal(new[] { "Ok" }, Ui.Click(ap, "button1_Click"));
                // 21 BD is 0xBD21 = 0x3BD31 - 0x30000 - 0x10, the sum BbTeam uses, run backwards.
                Assert.Equal(new byte[] { 0x21, 0xBD }, Rom.Bytes(j.Hex, Rom.Table + 8, 2));
                // The 32 bytes at the new address hold the record followed by sixteen zero bytes.
                Assert.Equal(Record.Concat(new byte[16]), Rom.Bytes(j.Hex, 0x3BD31, 32));
                // Backups were cleared just before the save, so exactly one exists, and it holds
                // the file as it was before this save.
                Assert.Equal(old, Rom.Backups().Single());
                Assert.Equal(j.Hex, File.ReadAllBytes(path));
                Assert.Equal("3BD31", Call(ap));
                Assert.Equal(Loaded, State(ap));

                // Del in slot 2's group, then the second save rewrites the record where it is.
                Ui.Get<Button>(ap, "button3").PerformClick();
                Assert.Null(Cb(ap, "n2").SelectedItem);
                Rom.ClearBackups();
                Assert.Equal(new[] { "Ok" }, Ui.Click(ap, "button1_Click"));
                Assert.Equal(new byte[] { 0x21, 0xBD }, Rom.Bytes(j.Hex, Rom.Table + 8, 2));
                // The pair 02 0B is gone: 01 0A, 0A 0C and 0F make 14 bytes, at the same address,
                // since the pointer stayed 21 BD.
                Assert.Equal(new byte[] { 0x12, 0x34, 5, 6, 7, 8, 0x71, 0x1D, 0x1E, 0x01, 0x0A, 0x0A, 0x0C, 0x0F },
                    Rom.Bytes(j.Hex, 0x3BD31, 14));
                // The rest of the filled run, up to 0x3BD31 + 0x100, is still FF.
                Assert.All(Rom.Bytes(j.Hex, 0x3BD51, 0xE0), x => Assert.Equal(0xFF, x));
                Assert.Equal(j.Hex, File.ReadAllBytes(path));
                Assert.Equal("12 34 05 06 07 08 71 1D 1E 0A -- -- -- -- -- -- -- -- 0C -- | No.01  0A 球员10/Nb.10  0C 球员12/", State(ap));
            }
            finally
            {
                Rom.Done(path, ap, j);
            }
        }

        [Fact]
        public void SaveFallsBackToThe3FD10Window_KeepsPlayer15_AndWithNoFreeRunSavesNothing()
        {
            // Slot 2 holds player 15, whose byte 0F is also the end marker.
            var record = Record.ToArray();
            record[12] = 0x0F;
            const string loaded = "12 34 05 06 07 08 71 1D 1E 0A 0F -- -- -- -- -- -- -- 0C -- | No.01  0A 球员10/No.02  0F 球员15/Nb.10  0C 球员12/";
            var path = Rom.Make(b =>
            {
                BbTeam(b);
                record.CopyTo(b, 0x3BB30);
            });
            var j = Rom.Open(path);
            AddPlayers ap = null;
            try
            {
                ap = OpenEditor(j);
                Team(ap, 1);
                Assert.Equal(loaded, State(ap));
                Rom.ClearBackups();
                // With no free run, the save returns its not-found message and leaves the pointer,
                // the image's first 16 bytes and the backups as they were.
                Assert.Equal(new[] { "没有找到空地址,未保存。" }, Ui.Click(ap, "button1_Click"));
                Assert.Equal(new byte[] { 0x20, 0xBB }, Rom.Bytes(j.Hex, Rom.Table + 8, 2));
                Assert.Equal(new byte[16], Rom.Bytes(j.Hex, 0, 16));
                Assert.Empty(Rom.Backups());

                Rom.Fill(j.Hex, 0x3FD10, 32, 0xFF);
                Assert.Equal(new[] { "Ok" }, Ui.Click(ap, "button1_Click"));
                // 00 FD is 0xFD00 = 0x3FD10 - 0x30010.
                Assert.Equal(new byte[] { 0x00, 0xFD }, Rom.Bytes(j.Hex, Rom.Table + 8, 2));
                // All 16 bytes are written back, slot 2's 0F included, so a player byte equal to
                // the end marker does not cut the list short.
                Assert.Equal(record, Rom.Bytes(j.Hex, 0x3FD10, 16));
                Assert.Equal("3FD10", Call(ap));
                Assert.Equal(loaded, State(ap));
            }
            finally
            {
                Rom.Done(path, ap, j);
            }
        }

        [Fact]
        public void IsCnSaveMovesToTheFirstZeroRunFrom78010AndWritesTheFixedBytes()
        {
            var path = Rom.Make(b =>
            {
                BbTeam(b);
                Rom.Fill(b, 0x78010, 0x40, 0x11);
                Rom.Fill(b, 0x78020, 32, 0); // one byte short of a run; the run starts at 0x78050
            });
            var j = Rom.Open(path);
            AddPlayers ap = null;
            try
            {
                Rom.SetType(j, 6);
                ap = OpenEditor(j);
                Team(ap, 1);
                Rom.ClearBackups();
                var old = File.ReadAllBytes(path);

                // With no run of 33 zero bytes nothing is moved or saved.
                var scanned = Rom.Bytes(j.Hex, 0x78010, 8100);
                // The 8100 bytes are kept aside and overwritten with 0x11 so that no zero run
                // exists, then restored after the failed save.
                Rom.Fill(j.Hex, 0x78010, 8100, 0x11);
                Assert.Equal(new[] { "没有找到空地址,未保存。" }, Ui.Click(ap, "button1_Click"));
                Assert.Equal(new byte[] { 0x20, 0xBB }, Rom.Bytes(j.Hex, Rom.Table + 8, 2));
                Assert.Equal(new byte[16], Rom.Bytes(j.Hex, 0x10, 16));
                Assert.Empty(Rom.Backups());
                scanned.CopyTo(j.Hex, 0x78010);

                Assert.Equal(new[] { "Ok" }, Ui.Click(ap, "button1_Click"));
                // The 32 zeros at 0x78020 end at 0x78040, which is still inside the 0x11 fill, so
                // the first 33-byte zero run starts at 0x78050 and the pointer becomes 40 50.
                Assert.Equal(new byte[] { 0x40, 0x50 }, Rom.Bytes(j.Hex, Rom.Table + 8, 2));
                // Under type 6, the 16 bytes after the record are FF rather than zero.
                Assert.Equal(Record.Concat(Enumerable.Repeat((byte)0xFF, 16)), Rom.Bytes(j.Hex, 0x78050, 32));
                // The save also writes a fixed 63-byte block at 0x7FA70 and two-byte values at
                // 0x8000C and 0x06.
                Assert.Equal("48A23C20B4C4A23D20B9C4A90085D0A98085D1A90085D2A95085D3B1D091D2A5D0C9FFD009A5D1C9B0D003" +
                             "68D00EE6D0D002E6D1E6D2D002E6D3D0DF4C10FD",
                    string.Concat(Rom.Bytes(j.Hex, 0x7FA70, 63).Select(x => x.ToString("X2"))));
                Assert.Equal(new byte[] { 0x60, 0xFA }, Rom.Bytes(j.Hex, 0x8000C, 2));
                Assert.Equal(new byte[] { 0x32, 0xC0 }, Rom.Bytes(j.Hex, 0x06, 2));
                Assert.Equal(old, Rom.Backups().Single());
                Assert.Equal(j.Hex, File.ReadAllBytes(path));
                Assert.Equal("78050", Call(ap));
                Assert.Equal(Loaded, State(ap));

                // A moved record (high digit 5) is saved in place.
                Cb(ap, "sb2").SelectedIndex = 0x35;
                Rom.ClearBackups();
                Assert.Equal(new[] { "Ok" }, Ui.Click(ap, "button1_Click"));
                Assert.Equal(new byte[] { 0x40, 0x50 }, Rom.Bytes(j.Hex, Rom.Table + 8, 2));
                Assert.Equal(0x35, j.Hex[0x78051]);
                Assert.Equal(j.Hex, File.ReadAllBytes(path));
            }
            finally
            {
                Rom.Done(path, ap, j);
            }
        }

        [Fact]
        public void RamFlagsDecodeTheirWindows()
        {
            // Each row gives the ROM type, the pointer's low byte, its high byte, and the address
            // the record must be read from. For example, type 1 with pointer 10 62 reads at
            // 0x4ED0, and type 2 reaches 0x4ED0 from 10 52.
            var cases = new[]
            {
                new[] { 1, 0x10, 0x62, 0x4ED0 }, // Ram4Cc0
                new[] { 2, 0x10, 0x52, 0x4ED0 }, // Ram5000
                new[] { 2, 0x4F, 0x63, 0x600F },
                new[] { 2, 0x58, 0x63, 0xC608 },
                new[] { 2, 0x4F, 0x6D, 0xCFFF },
                new[] { 2, 0x50, 0x6D, 0xF000 },
                new[] { 2, 0x4F, 0x7D, 0xFFFF },
                new[] { 2, 0x60, 0x7D, 0x119C0 },
                new[] { 2, 0x00, 0x7E, 0x11A60 },
                new[] { 3, 0x00, 0x60, 0x66010 }, // Ram512
                new[] { 4, 0x00, 0x60, 0x7E010 }, // RamNew512
                new[] { 5, 0x10, 0x62, 0x51C0 }, // RamCn768, table row
                new[] { 5, 0x20, 0x75, 0x7A530 } // RamCn768, default
            };
            var path = Rom.Make(b => { });
            var j = Rom.Open(path);
            AddPlayers ap = null;
            try
            {
                ap = OpenEditor(j);
                var expected = cases.Select((c, k) => string.Format("{0} {1:X2}{2:X2}: {3:X2} {4}", c[0], c[1], c[2], c[3], k + 1));
                var actual = cases.Select((c, k) =>
                {
                    Rom.SetType(j, c[0]);
                    Rom.Pointer(j.Hex, 5, c[1], c[2]);
                    j.Hex[c[3] + 1] = (byte)(k + 1); // sb2's byte of the record
                    // Index 0 is selected first, so that selecting index 1 is a change and team 05
                    // is read again under the new type and pointer.
                    Team(ap, 0);
                    Team(ap, 1);
                    // sb2 showing index k + 1 shows that the read came from the row's address,
                    // where that value was written.
                    return string.Format("{0} {1:X2}{2:X2}: {3} {4}", c[0], c[1], c[2], Call(ap), Cb(ap, "sb2").SelectedIndex);
                }).ToList();
                Assert.Equal(expected, actual);
            }
            finally
            {
                Rom.Done(path, ap, j);
            }
        }
    }
}
