using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CTtoCode.Class;
using Xunit;

namespace CTtoCode.Tests
{
    /// <summary>
    /// A HexBox docked in a shown form, as the ROM editor holds it.
    /// </summary>
    public class HexBoxTests : IDisposable
    {
        readonly Form _form;
        readonly HexBox _box;

        public HexBoxTests()
        {
            _box = new HexBox { Dock = DockStyle.Fill };
            _form = new Form { ClientSize = new Size(500, 320) };
            _form.Controls.Add(_box);
            _form.Show();
        }

        public void Dispose()
        {
            _form.Close();
        }

        int Field(string name) => Ui.Get<int>(_box, name);

        [Fact]
        public void ByteDataSetsTheRowsAndResetsTheSelection()
        {
            _box.ByteData = new byte[40];
            _box.SelectedDataIndex = 20;
            _box.SelectionStartIndex = 12;
            _box.SelectionEndIndex = 20;

            _box.ByteData = new byte[33];
            Assert.Equal(3, Field("_mNLineCount"));
            Assert.Equal(0, _box.SelectedDataIndex);
            Assert.Equal(0, _box.SelectionStartIndex);
            Assert.Equal(0, _box.SelectionEndIndex);

            // SelectedDataIndex ignores negatives and clamps past the end to the last byte.
            _box.SelectedDataIndex = 5;
            _box.SelectedDataIndex = -1;
            Assert.Equal(5, _box.SelectedDataIndex);
            _box.SelectedDataIndex = 100;
            Assert.Equal(32, _box.SelectedDataIndex);
        }

        [Fact]
        public void StartAddrRoundsDownToSixteen()
        {
            _box.StartAddr = 0x1234;
            Assert.Equal(0x1230, _box.StartAddr);
            _box.StartAddr = -16;
            Assert.Equal(0x1230, _box.StartAddr);
        }

        [Fact]
        public void ScrollPositionsStayInTheirBounds()
        {
            var lines = Field("_mNLinesForDraw");
            Assert.True(lines > 1 && lines < 100);

            _box.ByteData = new byte[1600];
            _box.TopLineStartIndex = 1000;
            Assert.Equal(100 - lines + 1, _box.TopLineStartIndex);
            _box.TopLineStartIndex = -3;
            Assert.Equal(0, _box.TopLineStartIndex);
            _box.ByteData = new byte[16];
            _box.TopLineStartIndex = 5;
            Assert.Equal(0, _box.TopLineStartIndex);

            // The horizontal bar is laid out by painting; the shift runs from the bar width less
            // the canvas width up to 0.
            Assert.True(Ui.PumpUntil(() => Ui.Get<Rectangle>(_box, "_mRectHScroll").Width > 0));
            var bar = Ui.Get<Rectangle>(_box, "_mRectHScroll").Width;
            var canvas = Field("_mNCanvsWidth");
            Assert.True(bar < canvas);
            _box.LeftOffset = -10000;
            Assert.Equal(bar - canvas, _box.LeftOffset);
            _box.LeftOffset = 10;
            Assert.Equal(0, _box.LeftOffset);

            // A canvas narrower than the bar pins the shift at 0.
            _form.ClientSize = new Size(canvas + 100, 320);
            Assert.True(Ui.PumpUntil(() => Ui.Get<Rectangle>(_box, "_mRectHScroll").Width > canvas));
            _box.LeftOffset = -10;
            Assert.Equal(0, _box.LeftOffset);
        }

        [Fact]
        public void AProportionalFontIsRefusedAndAFixedOneRelaysTheColumns()
        {
            var font = _box.Font;
            var canvas = Field("_mNCanvsWidth");
            var e = Assert.Throws<ArgumentException>(() => _box.Font = new Font(FontFamily.GenericSansSerif, 10));
            Assert.Equal("字体必须为等宽字体", e.Message);
            Assert.Same(font, _box.Font);

            _box.Font = new Font("Courier New", 20);
            Assert.True(Field("_mNCanvsWidth") > canvas);
        }

        [Fact]
        public void AClickInAViewScrolledSidewaysSelectsTheDrawnByte()
        {
            _box.ByteData = new byte[64];
            Assert.True(Ui.PumpUntil(() => Ui.Get<Rectangle>(_box, "_mRectHScroll").Width > 0));
            _box.LeftOffset = -80;
            Assert.Equal(-80, _box.LeftOffset);
            // Byte 5 of row 1, where it is drawn: its column offset plus the shift.
            var at = new MouseEventArgs(MouseButtons.Left, 1, Ui.Get<int[]>(_box, "_mNArrHexLeftOffset")[5] - 80 + 2, _box.Font.Height * 2 + 2, 0);
            foreach (var handler in new[] { "OnMouseMove", "OnMouseDown" })
                typeof(HexBox).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_box, new object[] { at });
            Assert.Equal(21, _box.SelectedDataIndex);
        }

        /// <summary>
        /// Both BestWidth and the designer's verb size the control to its canvas plus the bar.
        /// </summary>
        [Fact]
        public void BestWidthFitsTheCanvasAndTheScrollBar()
        {
            var box = new HexBox { Width = 100, ScrollWidth = 12 };
            box.BestWidth();
            Assert.Equal(Ui.Get<int>(box, "_mNCanvsWidth") + 12, box.Width);

            // The verb, as the form designer shows it, reads the canvas width by the field's name.
            box.Width = 100;
            box.Site = new DesignSite { Component = box };
            var attribute = (DesignerAttribute)TypeDescriptor.GetAttributes(box)[typeof(DesignerAttribute)];
            var designer = (IDesigner)Activator.CreateInstance(Type.GetType(attribute.DesignerTypeName), true);
            designer.Initialize(box);
            designer.Verbs[0].Invoke();
            Assert.Equal(Ui.Get<int>(box, "_mNCanvsWidth") + 12, box.Width);
            designer.Dispose();
            box.Dispose();
        }

        /// <summary>
        /// The least site a control designer needs: a name and no services.
        /// </summary>
        class DesignSite : ISite
        {
            public IComponent Component { get; set; }
            public IContainer Container => null;
            public bool DesignMode => true;
            public string Name { get; set; } = "hexBox1";
            public object GetService(Type serviceType) => null;
        }
    }
}
