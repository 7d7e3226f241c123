using System;
using System.Linq;
using System.Windows.Forms;
using CTtoCode.Str_Form;
using CTtoCode.Style_Form;
using Xunit;

namespace CTtoCode.Tests
{
    /// <summary>
    /// The converter is opened from the main window's menu. ↑ (button1) turns the offset into the
    /// index, ↓ (button2) turns the index into the offset.
    /// </summary>
    public class HexConverTests : IDisposable
    {
        readonly Ct2Main _main;
        readonly HexConver _form;
        readonly TextBox _index;
        readonly TextBox _offset;
        readonly ComboBox _layout;

        public HexConverTests()
        {
            Ct2Main.FormList.Clear();
            _main = new Ct2Main();
            _main.Show();
            Assert.Empty(Ui.Click(_main, "hexConver_Click"));
            _form = Ct2Main.FormList.OfType<HexConver>().Single();
            _index = Ui.Get<TextBox>(_form, "textBox1");
            _offset = Ui.Get<TextBox>(_form, "textBox2");
            _layout = Ui.Get<ComboBox>(_form, "comboBox1");
        }

        public void Dispose()
        {
            _form.Close();
            Ct2Main.FormList.Clear();
            _main.Dispose();
        }

        // Each direction starts from an emptied box.
        void AssertBothWays(string index, string offset)
        {
            _offset.Text = offset;
            _index.Text = "";
            Assert.Empty(Ui.Click(_form, "button1_Click"));
            Assert.Equal(index, _index.Text);

            _index.Text = index;
            _offset.Text = "";
            Assert.Empty(Ui.Click(_form, "button2_Click"));
            Assert.Equal(offset, _offset.Text);
        }

        [Fact]
        public void EachLayoutsSamplePairConvertsBothWays()
        {
            Assert.Equal(0, _layout.SelectedIndex);
            var samples = new[,]
            {
                { "00 60", "4CC0" }, { "00 50", "4CC0" }, { "00 60", "66010" },
                { "00 60", "7E010" }, { "00 FD", "3FD10" }, { "00 60", "4FB0" },
            };
            for (var i = 0; i < 6; i++)
            {
                _layout.SelectedIndex = i;
                Assert.Equal(samples[i, 0], _index.Text);
                Assert.Equal(samples[i, 1], _offset.Text);
                AssertBothWays(samples[i, 0], samples[i, 1]);
            }
        }

        [Fact]
        public void LayoutOneRangeEdgesAndRowSplits()
        {
            _layout.SelectedIndex = 1;
            // 24591 ends the first range; 50688 starts the second, on the same row 63.
            AssertBothWays("4F 63", "600F");
            AssertBothWays("50 63", "C600");
            // Row 6D: 53263 ends the second range, 61456 starts the third.
            AssertBothWays("5F 6D", "D00F");
            AssertBothWays("60 6D", "F010");
            // Row 7D: 65551 ends the third range, 72128 starts the next; 72799 ends the last.
            AssertBothWays("5F 7D", "1000F");
            AssertBothWays("60 7D", "119C0");
            AssertBothWays("FF 7F", "11C5F");

            // Offsets just past the first range or just before the second leave the index alone.
            foreach (var outside in new[] { "6010", "C5FF" })
            {
                _index.Text = "AA BB";
                _offset.Text = outside;
                Assert.Empty(Ui.Click(_form, "button1_Click"));
                Assert.Equal("AA BB", _index.Text);
            }
        }

        [Fact]
        public void LayoutFiveBothBranches()
        {
            _layout.SelectedIndex = 5;
            // Below 20000 hex: plus 4176, and back through the row table.
            AssertBothWays("10 6F", "5EC0");
            // From 20000 hex: minus 471056, and back through the high byte 5x rule.
            AssertBothWays("00 50", "78010");
        }

        [Fact]
        public void NoLayoutChosenChangesNothing()
        {
            _layout.SelectedIndex = -1;
            _index.Text = "00 60";
            _offset.Text = "1234";
            Assert.Empty(Ui.Click(_form, "button1_Click"));
            Assert.Empty(Ui.Click(_form, "button2_Click"));
            Assert.Equal("00 60", _index.Text);
            Assert.Equal("1234", _offset.Text);
        }
    }
}
