using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CTtoCode.Class;
using Xunit;

namespace CTtoCode.Tests
{
    /// <summary>
    /// One test for each family of LoadCode helpers. ROMs and text files are made in a temporary
    /// folder; backups that the saves leave in Rom_backups are removed afterwards.
    /// </summary>
    public class LoadCodeTests : IDisposable
    {
        readonly LoadCode _ldc = new LoadCode();
        readonly string _dir = Path.Combine(Path.GetTempPath(), "LoadCodeTests_" + Guid.NewGuid().ToString("N"));
        readonly string[] _backups;

        public LoadCodeTests()
        {
            Ui.Folders();
            Directory.CreateDirectory(_dir);
            _backups = Directory.GetFiles("Rom_backups");
        }

        public void Dispose()
        {
            foreach (var f in Directory.GetFiles("Rom_backups").Except(_backups))
            {
                File.Delete(f);
            }
            Directory.Delete(_dir, true);
        }

        string TempFile(string name, byte[] bytes)
        {
            var path = Path.Combine(_dir, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        string TempFile(string name, string text) => TempFile(name, Encoding.UTF8.GetBytes(text));

        static ComboBox Cb(params string[] items)
        {
            var cb = new ComboBox();
            cb.Items.AddRange(items);
            return cb;
        }

        static ListBox Lb(string item)
        {
            var lb = new ListBox();
            lb.Items.Add(item);
            lb.SelectedIndex = 0;
            return lb;
        }

        [Fact]
        public void BackedKeepsTheOldFileAndWritesTheNewBytes()
        {
            var rom = TempFile("a.nes", new byte[] { 1, 2, 3 });
            // Backups are named by the second, so start in a second no earlier save has used.
            var start = DateTime.Now.Second;
            while (DateTime.Now.Second == start)
            {
                Thread.Sleep(10);
            }

            _ldc.Backed(rom, new byte[] { 4, 5 });
            // A second save in the same second keeps the first backup.
            _ldc.Backed(rom, new byte[] { 6 });

            Assert.Equal(new byte[] { 6 }, File.ReadAllBytes(rom));
            var backup = Assert.Single(Directory.GetFiles("Rom_backups").Except(_backups));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(backup));
        }

        [Fact]
        public void ReadingBytesIntoControls()
        {
            var dz = new byte[] { 0x1A, 12, 0x23, 0x10, 0x20, 0x34, 0x12, 8, 0x3C, 0 };

            var hex = Cb("00 a", "1A b", "2B c");
            _ldc.GetCbFrist16_Hex16(hex, dz, 0);
            Assert.Equal(1, hex.SelectedIndex);
            var dec = Cb("1=a", "12=b", "123=c");
            _ldc.GetCb10_Hex10(dec, dz, 1);
            Assert.Equal(1, dec.SelectedIndex);

            // 0x23: the low digit picks the formation, the high digit the second list.
            ComboBox zx = Cb("0", "1", "2", "3"), zs = Cb("0", "1", "2", "3");
            _ldc.GetFormation(dz, 2, zx, zs);
            Assert.Equal(3, zx.SelectedIndex);
            Assert.Equal(2, zs.SelectedIndex);

            // Two one-byte values, then a 12-bit value from the third byte and the low digit of
            // the fourth: 0x234 = 564.
            TrackBar t1 = new TrackBar { Maximum = 255 }, t2 = new TrackBar { Maximum = 255 }, t3 = new TrackBar { Maximum = 4095 };
            GroupBox g1 = new GroupBox(), g2 = new GroupBox(), g3 = new GroupBox();
            var label = new Label();
            _ldc.GetSkillCode(dz, 3, t1, g1, t2, g2, t3, g3, label, dz, Lb("0A Fire"), "a", "b", "c", "d", "e", "f", "g", "h", "i");
            Assert.Equal(new[] { 16, 32, 564 }, new[] { t1.Value, t2.Value, t3.Value });
            Assert.Equal(new[] { "a16b10", "c32b20", "d564e" }, new[] { g1.Text, g2.Text, g3.Text });
            Assert.Equal("Firef10g20h34 12i564", label.Text);

            // Only when the list's selection is the given one: byte / 4 numbers the player from 2
            // to 11, 0x3C to 0x3F are random, other bytes keep the label.
            var list = Lb("x");
            TextBox box = new TextBox();
            var who = new Label { Text = "-" };
            _ldc.GetPassCode(list, 1, box, dz, 7, who);
            Assert.Equal(new[] { "", "-" }, new[] { box.Text, who.Text });
            _ldc.GetPassCode(list, 0, box, dz, 7, who);
            Assert.Equal(new[] { "08", "2号" }, new[] { box.Text, who.Text });
            _ldc.GetPassCode(list, 0, box, dz, 8, who);
            Assert.Equal(new[] { "3C", "随机" }, new[] { box.Text, who.Text });
            _ldc.GetPassCode(list, 0, box, dz, 9, who);
            Assert.Equal(new[] { "00", "随机" }, new[] { box.Text, who.Text });
        }

        [Fact]
        public void WritingControlsIntoBytesSavesTheRom()
        {
            var dz = new byte[20];
            var rom = TempFile("w.nes", dz);

            var cb = Cb("00 a", "1A b");
            cb.SelectedIndex = 1;
            _ldc.SaveCb16(dz, rom, cb, 0);
            _ldc.SaveTxt16(dz, rom, new TextBox { Text = "2F" }, 1);
            // 300 = 0x12C, low byte first.
            _ldc.SaveHpHight("300", dz, 2, rom);
            Assert.Equal(new byte[] { 0x1A, 0x2F, 0x2C, 0x01 }, dz.Take(4));

            // A 12-bit value whose top digit shares its byte with a flag digit (4).
            _ldc.Save2_1Hight("300", "4", dz, 4, rom);
            Assert.Equal(new byte[] { 0x2C, 0x41 }, dz.Skip(4).Take(2));
            // Small values drop the top digit only when the stored value was above 255; big ones
            // add it only when it was not.
            _ldc.SaveSmall255(dz, 4, rom, "100");
            Assert.Equal(new byte[] { 100, 0x40 }, dz.Skip(4).Take(2));
            _ldc.SaveSmall255(dz, 4, rom, "200");
            Assert.Equal(new byte[] { 200, 0x40 }, dz.Skip(4).Take(2));
            _ldc.SaveBig255(dz, 4, rom, "300");
            Assert.Equal(new byte[] { 0x2C, 0x41 }, dz.Skip(4).Take(2));
            _ldc.SaveBig255(dz, 4, rom, "400");
            Assert.Equal(new byte[] { 0x90, 0x41 }, dz.Skip(4).Take(2));

            ComboBox zx = Cb("0", "1", "2"), zs = Cb("0", "1", "2", "3");
            zx.SelectedIndex = 2;
            zs.SelectedIndex = 3;
            _ldc.SaveFormation(dz, 6, rom, zx, zs);
            Assert.Equal(0x23, dz[6]);

            // The skill head: the byte before it depends on the skill group and on heads 9E/B0;
            // a skill in no group writes nothing.
            _ldc.SaveSkillHeadListBoxBug(dz, rom, Lb("9E a"), 8, Lb("40 a"));
            _ldc.SaveSkillHeadListBoxBug(dz, rom, Lb("05 a"), 10, Lb("41 a"));
            _ldc.SaveSkillHeadListBoxBug(dz, rom, Lb("05 a"), 12, Lb("13 a"));
            _ldc.SaveSkillHeadListBoxBug(dz, rom, Lb("B0 a"), 14, Lb("12 a"));
            _ldc.SaveSkillHeadListBoxBug(dz, rom, Lb("05 a"), 16, Lb("99 a"));
            Assert.Equal(new byte[] { 0x55, 0x9E, 0x30, 0x05, 0x4F, 0x05, 0x31, 0xB0, 0, 0 }, dz.Skip(7).Take(10));

            Assert.Equal(dz, File.ReadAllBytes(rom));
        }

        [Fact]
        public void ChecksColourValidTextWhiteAndOtherTextRed()
        {
            var tb = new TextBox();
            var cb = Cb("11 a", "23 b", "88 c");
            var pd = Cb("00 a", "21 b");
            Func<Action<TextBox>, string, Color> check = (run, text) =>
            {
                tb.Text = text;
                run(tb);
                return tb.BackColor;
            };
            // Valid text also selects the list entry it starts; invalid text keeps the selection.
            Assert.Equal(Color.White, check(t => _ldc.TextChanged(t, cb), "23"));
            Assert.Equal(1, cb.SelectedIndex);
            Assert.Equal(Color.White, check(t => _ldc.TextChanged(t, cb), "88"));
            Assert.Equal(Color.Red, check(t => _ldc.TextChanged(t, cb), "19"));
            Assert.Equal(Color.Red, check(t => _ldc.TextChanged(t, cb), "91"));
            Assert.Equal(2, cb.SelectedIndex);

            Assert.Equal(Color.White, check(t => _ldc.PdTextChanged(t, pd), "21"));
            Assert.Equal(1, pd.SelectedIndex);
            Assert.Equal(Color.White, check(t => _ldc.PdTextChanged(t, pd), "13"));
            Assert.Equal(Color.Red, check(t => _ldc.PdTextChanged(t, pd), "04"));
            Assert.Equal(1, pd.SelectedIndex);

            // 08 to 2F and 3C to 3F are white.
            Assert.All(new[] { "08", "2F", "3C", "3F" }, t => Assert.Equal(Color.White, check(_ldc.tb08_2f, t)));
            Assert.All(new[] { "07", "30", "3B", "40" }, t => Assert.Equal(Color.Red, check(_ldc.tb08_2f, t)));
        }

        [Fact]
        public void TextFilesFillTheControls()
        {
            var cb = new ComboBox();
            _ldc.LoadTxtCb(TempFile("team.txt", "01 球队1\n02 球队2\n"), cb);
            Assert.Equal(new[] { "01 球队1", "02 球队2" }, cb.Items.Cast<string>());

            // One button a line, each raising the handler it is given.
            using (var form = new Form())
            {
                var fl = new FlowLayoutPanel { Dock = DockStyle.Fill };
                form.Controls.Add(fl);
                form.Show();
                object clicked = null;
                _ldc.SetConter1(fl, (s, e) => clicked = s, TempFile("keys.txt", "あ\nい"));
                var buttons = fl.Controls.Cast<Button>().ToList();
                Assert.Equal(new[] { "あ", "い" }, buttons.Select(b => b.Text));
                Assert.Equal(new object[] { "あ", "い" }, buttons.Select(b => b.Tag));
                buttons[1].PerformClick();
                Assert.Same(buttons[1], clicked);
                form.Close();
            }

            // The first 14 lines are a header; then ③type④name⑤meaning, with ②default=changed
            // before ③ for a check box.
            var text = string.Concat(Enumerable.Repeat("header\n", 14)) + "③CB④2B⑤Count\n②00=01③CK④1A⑤Flag";
            var table = new TableLayoutPanel();
            _ldc.SetConter_Str(TempFile("table.txt", text), table);
            var c = table.Controls;
            Assert.Equal(4, c.Count);
            var combo = Assert.IsType<ComboBox>(c[0]);
            Assert.Equal("2B", combo.Tag);
            Assert.Equal(256, combo.Items.Count);
            Assert.Equal("FF--255", combo.Items[255]);
            Assert.Equal("2B=Count", c[1].Text);
            var check = Assert.IsType<CheckBox>(c[2]);
            Assert.Equal(0x1A, check.TabIndex);
            Assert.Equal("00=01", check.Tag);
            Assert.Equal("1A=Flag 默认的数据：00 修改过数据：01", c[3].Text);
        }

        [Fact]
        public void DesRoundTripsAndGivesBackTheInputOnFailure()
        {
            const string plain = "ROM 文本 123";
            var secret = LoadCode.EncryptDes(plain, "abcdefgh");
            Assert.NotEqual(plain, secret);
            Assert.Equal(plain, LoadCode.DecryptDes(secret, "abcdefgh"));
            Assert.NotEqual(plain, LoadCode.DecryptDes(secret, "hgfedcba"));

            Assert.Equal(plain, LoadCode.EncryptDes(plain, "short"));
            Assert.Equal("not base64!", LoadCode.DecryptDes("not base64!", "abcdefgh"));
        }
    }
}
