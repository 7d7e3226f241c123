/*
 * Draws byte data as a hex dump of 16 bytes per row, with an address column, a hex area and an
 * ASCII area, plus thin scroll bars that the control paints itself. Init derives every column
 * position from the measured width of one character of the fixed-pitch font, and the drawing, hit
 * testing and scrolling code all read those offsets. Painting also rebuilds the scroll bar
 * rectangles that the mouse handlers test against, so hit testing follows the last paint.
 * Scrolling is held as a first visible row plus a pixel shift that is never positive. Selection is
 * held as an anchor byte plus an inclusive range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CTtoCode.Class
{
    [Designer(typeof(HexBoxDesigner))]
    public sealed class HexBox : Control
    {
        #region customs prop

        /// <summary>
        /// These colours are read only while painting; setting one does not invalidate, so a change
        /// shows at the next repaint.
        /// </summary>
        [Description("滚动条滑块高亮颜色"), DefaultValue(typeof(Color), "LightGray"), Category("Customs")]
        public Color ScrollHighColor { get; set; } = Color.LightGray;

        [Description("滚动条滑块默认颜色"), DefaultValue(typeof(Color), "Gray"), Category("Customs")]
        public Color ScrollForeColor { get; set; } = Color.Gray;

        [Description("滚动条背景颜色"), DefaultValue(typeof(Color), "Wheat"), Category("Customs")]
        public Color ScrollBackColor { get; set; } = Color.Wheat;

        [Description("地址列颜色"), DefaultValue(typeof(Color), "Blue"), Category("Customs")]
        public Color AddrColor { get; set; } = Color.Blue;

        [Description("行头颜色"), DefaultValue(typeof(Color), "Green"), Category("Customs")]
        public Color HeadColor { get; set; } = Color.Green;

        [Description("线条颜色"), DefaultValue(typeof(Color), "Orange"), Category("Customs")]
        public Color HeadLineColor { get; set; } = Color.Orange;

        [Description("16进制前景颜色"), DefaultValue(typeof(Color), "Black"), Category("Customs")]
        public Color HexForeColor { get; set; } = Color.Black;

        [Description("16进制高亮数据前景颜色"), DefaultValue(typeof(Color), "White"), Category("Customs")]
        public Color HexHighForeColor { get; set; } = Color.White;

        [Description("16进制高亮数据背景颜色"), DefaultValue(typeof(Color), "Blue"), Category("Customs")]
        public Color HexHighBackColor { get; set; } = Color.Blue;

        [Description("16进制选中数据前景颜色"), DefaultValue(typeof(Color), "DarkCyan"), Category("Customs")]
        public Color HexSelectedForeColor { get; set; } = Color.DarkCyan;

        [Description("16进制选中数据背景颜色"), DefaultValue(typeof(Color), "LightGray"), Category("Customs")]
        public Color HexSelectedBackColor { get; set; } = Color.LightGray;

        [Description("ASCII前景颜色"), DefaultValue(typeof(Color), "Black"), Category("Customs")]
        public Color AsciiForeColor { get; set; } = Color.Black;

        [Description("ASCII高亮数据前景颜色"), DefaultValue(typeof(Color), "White"), Category("Customs")]
        public Color AsciiHighForeColor { get; set; } = Color.White;

        [Description("ASCII高亮数据背景颜色"), DefaultValue(typeof(Color), "Blue"), Category("Customs")]
        public Color AsciiHighBackColor { get; set; } = Color.Blue;

        [Description("ASCII选中数据前景颜色"), DefaultValue(typeof(Color), "DarkCyan"), Category("Customs")]
        public Color AsciiSelectedForeColor { get; set; } = Color.DarkCyan;

        [Description("ASCII选中数据背景颜色"), DefaultValue(typeof(Color), "LightGray"), Category("Customs")]
        public Color AsciiSelectedBackColor { get; set; } = Color.LightGray;

        /// <summary>
        /// Thickness in pixels of both scroll bars; it is also taken off the space available for
        /// data.
        /// </summary>
        [Description("滚动条的宽度"), DefaultValue(5), Category("Customs")]
        public int ScrollWidth { get; set; } = 5;

        #endregion

        #region private fields

        /// <summary>
        /// Public field: assigning it directly skips the line count update and the selection reset
        /// that ByteData performs.
        /// </summary>
        public byte[] _byteData;
        int _selectionStartIndex;
        int _selectionEndIndex;
        /// <summary>
        /// Anchor byte of a mouse selection and the byte painted in the highlight colours; the
        /// range fields are ordered around it.
        /// </summary>
        int _selectedDataIndex;
        int _startAddr;
        /// <summary>
        /// First data row shown below the header, kept by TopLineStartIndex between 0 and its upper
        /// bound.
        /// </summary>
        int _topLineStartIndex;
        /// <summary>
        /// Horizontal pixel shift added to every drawn x; the setters keep it at or below zero, so
        /// content moves left.
        /// </summary>
        int _leftOffset;
        /// <summary>
        /// The scroll bar and thumb rectangles are rebuilt on each paint and then read by the mouse
        /// handlers.
        /// </summary>
        Rectangle _mRectHScroll;
        Rectangle _mRectHScrollTrack;
        Rectangle _mRectVScroll;
        Rectangle _mRectVScrollTrack;
        /// <summary>
        /// Full drawn width in pixels, set by Init; the designer reads this field by name through
        /// reflection.
        /// </summary>
        int _mNCanvsWidth;
        int _mNCharWidth;
        int _mNLineCount;
        /// <summary>
        /// Rows of data that fit below the header row.
        /// </summary>
        int _mNLinesForDraw;
        int _mNLeftLineOffset;
        int _mNRightLineOffset;
        int[] _mNArrHexLeftOffset;
        int[] _mNArrAscLeftOffset;
        /// <summary>
        /// Hover flags pick the thumb colour. The move flags mark an active thumb drag, and
        /// _mBRunSelect marks an active selection drag. Mouse up clears all of them.
        /// </summary>
        bool _mBMouseOnVScrollTrack;
        bool _mBMouseOnHScrollTrack;
        bool _mBMoveVScroll;
        bool _mBMoveHScroll;
        bool _mBRunSelect;
        /// <summary>
        /// Last pointer position stored by OnMouseMove; mouse down and the wheel use it for hit
        /// testing.
        /// </summary>
        Point _mPtCurrent;

        #endregion

        #region 构造函数

        public HexBox()
        {
            // User painting with double buffering avoids flicker; ResizeRedraw repaints on every
            // resize.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Setting Font runs the override below, which checks for fixed pitch and calls Init,
            // so _mNCanvsWidth is ready for the width set after it.
            Font = new Font("Courier New", 10);
            BackColor = Color.White;

            Width = _mNCanvsWidth + ScrollWidth;
            Height = (int)(Width * 0.618);
        }

        #endregion

        #region props

        [Description("需要显示的数据"), Category("Customs")]
        public byte[] ByteData
        {
            get
            {
                return _byteData;
            }
            set
            {
                if (value == _byteData)
                    return;

                if (value != null)
                {
                    // One row per 16 bytes, rounded up: 33 bytes give 3 rows. A null value leaves
                    // the previous row count in place.
                    _mNLineCount = (int)(Math.Ceiling(value.Length / 16.0));
                }

                _byteData = value;
                // The selection goes back to the first byte, but the scroll position is kept.
                _selectedDataIndex = 0;
                _selectionStartIndex = 0;
                _selectionEndIndex = 0;
                Invalidate();
            }
        }

        [Description("选中数据开始索引"), Browsable(false), DefaultValue(0), Category("Customs")]
        public int SelectionStartIndex
        {
            get
            {
                return _selectionStartIndex;
            }
            set
            {
                if (_selectionStartIndex == value)
                    return;
                _selectionStartIndex = value;
                Invalidate();
            }
        }

        [Description("选中数据结束索引"), Browsable(false), DefaultValue(0), Category("Customs")]
        public int SelectionEndIndex
        {
            get
            {
                return _selectionEndIndex;
            }
            set
            {
                if (_selectionEndIndex == value)
                    return;
                _selectionEndIndex = value;
                Invalidate();
            }
        }

        [Description("选中高亮数据索引"), Browsable(false), DefaultValue(0), Category("Customs")]
        public int SelectedDataIndex
        {
            get
            {
                return _selectedDataIndex;
            }
            set
            {
                // Negative values are ignored, and so are calls made with no data. Values past the
                // end clamp to the last byte: 100 on 40 bytes gives 39.
                if (value < 0)
                    return;
                if (_byteData == null)
                    return;
                if (value >= _byteData.Length)
                    value = _byteData.Length - 1;
                if (_selectedDataIndex == value)
                    return;
                _selectedDataIndex = value;
                Invalidate();
            }
        }

        [Description("起始地址"), DefaultValue(0), Category("Customs")]
        public int StartAddr
        {
            get
            {
                return _startAddr;
            }
            set
            {
                if (value < 0)
                    return;
                // Rounded down to a multiple of 16 so the labels line up with rows: 0x1234 becomes
                // 0x1230. Only the address labels use it.
                _startAddr = value - value % 16;
                Invalidate();
            }
        }

        [Description("起始绘制行索引"), Browsable(false), Category("Customs")]
        public int TopLineStartIndex
        {
            get
            {
                return _topLineStartIndex;
            }
            set
            {
                _topLineStartIndex = value;

                // The upper bound lets the view scroll one row past a full last page: 100 rows
                // with 20 visible allow tops 0 to 81. The lower clamp runs last, so data shorter
                // than the view pins the top at 0.
                if (_topLineStartIndex > _mNLineCount - _mNLinesForDraw + 1)
                    _topLineStartIndex = _mNLineCount - _mNLinesForDraw + 1;
                if (_topLineStartIndex < 0)
                    _topLineStartIndex = 0;
                Invalidate();
            }
        }

        [Description("画布水平位置偏移量"), Browsable(false), DefaultValue(0), Category("Customs")]
        public int LeftOffset
        {
            get
            {
                return _leftOffset;
            }
            set
            {
                _leftOffset = value;

                // The allowed range runs from the bar width minus the canvas width up to 0: a 395
                // pixel bar and a 632 pixel canvas give -237 to 0. A canvas narrower than the bar
                // forces the shift to 0.
                if (_leftOffset < _mRectHScroll.Width - _mNCanvsWidth)
                    _leftOffset = _mRectHScroll.Width - _mNCanvsWidth;
                if (_leftOffset > 0)
                    _leftOffset = 0;
                Invalidate();
            }
        }

        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                // A narrow and a wide letter differ in width in a proportional font, so any font
                // that is not fixed pitch is rejected before it is applied.
                Size szi = TextRenderer.MeasureText("i", value);
                Size szW = TextRenderer.MeasureText("W", value);

                if (szi.Width != szW.Width)
                {
                    throw new ArgumentException("字体必须为等宽字体");
                }

                base.Font = value;
                // Every column offset depends on the character width, so the layout is recomputed
                // for the new font.
                Init();
            }
        }

        #endregion

        #region 重写方法

        protected override void OnResize(EventArgs e)
        {
            int nLastLines = _mNLinesForDraw;
            // One row is taken off for the header.
            _mNLinesForDraw = (int)Math.Ceiling(Height / (double)Font.Height) - 1;

            // When the control grows, the top row moves up by the added rows, so the extra space
            // shows earlier data rather than empty rows past the end.
            if (_mNLinesForDraw - nLastLines > 0)
            {
                _topLineStartIndex = _topLineStartIndex - (_mNLinesForDraw - nLastLines);
            }
            if (_topLineStartIndex < 0)
                _topLineStartIndex = 0;

            // If the visible width already covers the canvas from the current shift, the shift is
            // raised until the right edge of the canvas meets the scroll bar, capped at 0.
            if ((Width - ScrollWidth - _leftOffset) >= _mNCanvsWidth)
            {
                _leftOffset = Width - ScrollWidth - _mNCanvsWidth;
                if (_leftOffset > 0)
                    _leftOffset = 0;
            }

            base.OnResize(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            _mPtCurrent = e.Location;

            // The thumb stays highlighted while it is dragged, even after the pointer leaves it;
            // Invalidate runs only when a flag changes.
            if (_mRectVScrollTrack.Contains(_mPtCurrent) || _mBMoveVScroll)
            {
                if (!_mBMouseOnVScrollTrack)
                {
                    _mBMouseOnVScrollTrack = true;
                    Invalidate();
                }
            }
            else if (_mBMouseOnVScrollTrack)
            {
                _mBMouseOnVScrollTrack = false;
                Invalidate();
            }

            if (_mRectHScrollTrack.Contains(_mPtCurrent) || _mBMoveHScroll)
            {
                if (!_mBMouseOnHScrollTrack)
                {
                    _mBMouseOnHScrollTrack = true;
                    Invalidate();
                }
            }
            else if (_mBMouseOnHScrollTrack)
            {
                _mBMouseOnHScrollTrack = false;
                Invalidate();
            }

            // An active thumb drag takes priority over selection, so only one action follows the
            // pointer.
            if (_mBMoveVScroll)
                SetVScrollPos(_mPtCurrent.Y);
            else if (_mBMoveHScroll)
                SetHScrollPos(_mPtCurrent.X);
            else if (_mBRunSelect)
            {
                int nEndIndex = GetSelectedDataIndex();
                if (nEndIndex != -1)
                {
                    // Start is kept at or below end on either side of the anchor: anchor 20 with
                    // the pointer on byte 12 gives 12 to 20.
                    if (nEndIndex < _selectedDataIndex)
                    {
                        SelectionEndIndex = _selectedDataIndex;
                        SelectionStartIndex = nEndIndex;
                    }
                    else
                    {
                        SelectionStartIndex = _selectedDataIndex;
                        SelectionEndIndex = nEndIndex;
                    }
                }
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Taking focus lets the control receive the wheel events handled below.
            Focus();

            if (e.Button == MouseButtons.Left)
            {
                // Hit tests use the point stored by the last mouse move, not e.Location. A click
                // on a bar jumps the thumb centre to the pointer and starts a drag.
                if (_mRectVScroll.Contains(_mPtCurrent))
                {
                    SetVScrollPos(_mPtCurrent.Y);
                    _mBMoveVScroll = true;
                }
                else if (_mRectHScroll.Contains(_mPtCurrent))
                {
                    SetHScrollPos(_mPtCurrent.X);
                    _mBMoveHScroll = true;
                }
                else
                {
                    int nSelectedIndex = GetSelectedDataIndex();
                    if (nSelectedIndex != -1)
                    {
                        // Clicking a byte makes it the anchor and collapses the range onto it.
                        SelectedDataIndex = nSelectedIndex;
                        SelectionEndIndex = SelectionStartIndex = nSelectedIndex;
                        _mBRunSelect = true;
                    }
                }
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Ends any drag or selection and clears hover highlighting.
            _mBMoveVScroll = false;
            _mBMoveHScroll = false;
            _mBMouseOnHScrollTrack = false;
            _mBMouseOnVScrollTrack = false;
            _mBRunSelect = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _mBMouseOnHScrollTrack = false;
            _mBMouseOnVScrollTrack = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Over the horizontal bar the wheel shifts 10 pixels; elsewhere it moves 3 rows. Wheel
            // up moves toward the start, and both setters clamp the result.
            if (_mRectHScroll.Contains(_mPtCurrent))
                LeftOffset = LeftOffset + ((e.Delta > 0) ? 10 : -10);
            else
                TopLineStartIndex = TopLineStartIndex + ((e.Delta > 0) ? -3 : 3);
            base.OnMouseWheel(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Data is drawn first so the header and the scroll bars paint over it; the bar methods
            // also rebuild the rectangles the mouse handlers test.
            if (_byteData != null)
                DrawHex(g);
            DrawHead(g);
            DrawVScroll(g);
            DrawHScroll(g);

            base.OnPaint(e);
        }

        #endregion

        #region privates

        private void Init()
        {
            // Averaging over a long string reduces rounding error in the width of one character.
            string str = "BBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBB";
            // Leaves room for the horizontal bar and subtracts one row for the header.
            _mNLinesForDraw = (int)Math.Ceiling((Height - ScrollWidth) / (double)Font.Height) - 1;

            //当前字体单个字符宽度
            _mNCharWidth = TextRenderer.MeasureText(str, Font).Width / str.Length;
            //左边第一根线的偏移量
            _mNLeftLineOffset = _mNCharWidth * 10;
            //右边第一根线的偏移量
            _mNRightLineOffset = _mNCharWidth * 51 + _mNLeftLineOffset;
            //画布宽度
            _mNCanvsWidth = _mNRightLineOffset + 18 * _mNCharWidth;//十六进制每隔8个字节会额外增加一个字符的位置

            //十六进制数据行排列的水平偏移量
            _mNArrHexLeftOffset = new int[16];
            //ASCII数据行排列的水平偏移量
            _mNArrAscLeftOffset = new int[16];
            // Each hex cell is 3 characters wide (two digits and a space) after a one-character
            // margin, and bytes 8 to 15 get one extra character of gap. ASCII cells are one
            // character wide. With a character width of 8, the left line sits at 80 and hex
            // columns start at 88 and 112, with byte 8 at 288 and byte 15 at 456. The right line
            // sits at 488, ASCII columns start at 496, and the canvas is 632 wide.
            for (int i = 0; i < 16; i++)
            {
                _mNArrHexLeftOffset[i] = _mNLeftLineOffset + _mNCharWidth + (i * _mNCharWidth * 3 + ((i > 7) ? _mNCharWidth : 0));
                _mNArrAscLeftOffset[i] = _mNRightLineOffset + _mNCharWidth + i * _mNCharWidth;
            }
        }

        private void DrawHead(Graphics g)
        {
            // The whole header is shifted by _leftOffset so it scrolls horizontally with the data.
            TextRenderer.DrawText(g, "  OFFSET ", Font, new Point(_leftOffset, 0), HeadColor);
            for (int i = 0; i < 16; i++)
            {
                TextRenderer.DrawText(g, i.ToString("X").PadLeft(2, '0'), Font, new Point(_mNArrHexLeftOffset[i] + _leftOffset, 0), HeadColor);
            }
            TextRenderer.DrawText(g, "ASCII", Font, new Point(_mNRightLineOffset + _mNCharWidth + _leftOffset, 0), HeadColor);

            using (Pen pen = new Pen(HeadLineColor))
            {
                // Two vertical separators bound the hex area, and a line under the header stops
                // before the vertical bar.
                g.DrawLine(pen, _mNLeftLineOffset + _leftOffset, 0, _mNLeftLineOffset + _leftOffset, Height);
                g.DrawLine(pen, _mNRightLineOffset + _leftOffset, 0, _mNRightLineOffset + _leftOffset, Height);
                g.DrawLine(pen, 0, Font.Height, Width - ScrollWidth - 1, Font.Height);
            }
        }

        private void DrawHex(Graphics g)
        {
            // Draws up to whichever ends first, the visible rows or the data.
            int nCurIndex = _topLineStartIndex + _mNLinesForDraw;
            if (nCurIndex > _mNLineCount)
                nCurIndex = _mNLineCount;

            for (int c = _topLineStartIndex; c < nCurIndex; c++)
            {
                // The address label is StartAddr plus 16 per row, in eight hex digits.
                string strAddr = (_startAddr + c * 16).ToString("X").PadLeft(8, '0') + "  ";
                // Row y is one font height below its index to skip the header row.
                TextRenderer.DrawText(g, strAddr, Font, new Point(_leftOffset, (c - _topLineStartIndex + 1) * Font.Height), AddrColor);

                int x = c * 16;
                for (int x1 = 0; x1 < 16; x1++)
                {
                    Color h_fColor = HexForeColor;
                    Color h_bColor = Color.Transparent;
                    Color a_fColor = AsciiForeColor;
                    Color a_bColor = Color.Transparent;

                    // The anchor byte takes the highlight colours over the range colours; the
                    // range includes both of its ends.
                    if (x == _selectedDataIndex)
                    {
                        h_fColor = HexHighForeColor;
                        h_bColor = HexHighBackColor;

                        a_fColor = AsciiHighForeColor;
                        a_bColor = AsciiHighBackColor;
                    }
                    else if (x >= _selectionStartIndex && x <= _selectionEndIndex)
                    {
                        h_fColor = HexSelectedForeColor;
                        h_bColor = HexSelectedBackColor;

                        a_fColor = AsciiSelectedForeColor;
                        a_bColor = AsciiSelectedBackColor;
                    }

                    TextRenderer.DrawText(g, _byteData[x].ToString("X").PadLeft(2, '0'), Font,
                                            new Point(_mNArrHexLeftOffset[x1] + _leftOffset, (c - _topLineStartIndex + 1) * Font.Height),
                                                        h_fColor, h_bColor);

                    // Zero shows as a dot; every other byte is cast directly to a char.
                    TextRenderer.DrawText(g, ((_byteData[x] == 0) ? '.' : (char)_byteData[x]).ToString(), Font,
                                            new Point(_mNArrAscLeftOffset[x1] + _leftOffset, (c - _topLineStartIndex + 1) * Font.Height),
                                                        a_fColor, a_bColor);

                    // The last row may be partial, so drawing stops after the final byte.
                    if (++x == _byteData.Length)
                        return;
                }
            }
        }

        private void DrawVScroll(Graphics g)
        {
            using (SolidBrush br = new SolidBrush(ScrollBackColor))
            {
                _mRectVScroll = new Rectangle(Width - ScrollWidth, 0, ScrollWidth, Height);
                g.FillRectangle(br, _mRectVScroll);

                // With no data only the bar background is drawn, and the thumb rectangle keeps its
                // previous value.
                if (_byteData == null)
                    return;

                // The thumb top is proportional to the first row: a 300 pixel bar with 100 rows
                // and top row 50 gives 150. Its height is the visible rows less one over the row
                // count, so 20 visible rows give ceil(300 × 19 / 100) = 57.
                _mRectVScrollTrack = new Rectangle(_mRectVScroll.Left, 0, ScrollWidth, 10)
                {
                    Y = (int)(_mRectVScroll.Height * (_topLineStartIndex / (double)_mNLineCount)),

                    Height = (int)Math.Ceiling(_mRectVScroll.Height * ((float)(_mNLinesForDraw - 1) / _mNLineCount))
                };

                // A thumb taller than the bar means everything fits, so the thumb is hidden with
                // zero height.
                if (_mRectVScrollTrack.Height > _mRectVScroll.Height)
                {
                    _mRectVScrollTrack.Height = 0;
                }

                br.Color = _mBMouseOnVScrollTrack ? ScrollHighColor : ScrollForeColor;
                g.FillRectangle(br, _mRectVScrollTrack);
            }
        }

        private void DrawHScroll(Graphics g)
        {
            _mRectHScroll = new Rectangle(0, Height - ScrollWidth, Width - ScrollWidth, ScrollWidth);
            _mRectHScrollTrack = new Rectangle(0, _mRectHScroll.Top, 10, ScrollWidth);

            // The thumb position is the shift as a share of the canvas. Its width is the bar width
            // squared over the canvas width: a 395 pixel bar and a 632 pixel canvas give
            // ceil(246.9) = 247. The thumb is hidden when it would fill the bar.
            _mRectHScrollTrack.X = (int)(_mRectHScroll.Width * (-_leftOffset / (double)_mNCanvsWidth));
            _mRectHScrollTrack.Width = (int)Math.Ceiling(_mRectHScroll.Width / (double)_mNCanvsWidth * _mRectHScroll.Width);

            if (_mRectHScrollTrack.Width >= _mRectHScroll.Width)
            {
                _mRectHScrollTrack.Width = 0;
            }

            using (SolidBrush br = new SolidBrush(ScrollBackColor))
            {
                g.FillRectangle(br, _mRectHScroll);
                br.Color = _mBMouseOnHScrollTrack ? ScrollHighColor : ScrollForeColor;
                g.FillRectangle(br, _mRectHScrollTrack);
            }
        }

        private void SetVScrollPos(int y)
        {
            // Centres the thumb on the pointer and maps its top to a row: pointer 180, thumb 60,
            // bar 300 and 100 rows give row 50. The property then clamps the result.
            int nTop = y - _mRectVScrollTrack.Height / 2;
            TopLineStartIndex = (int)(_mNLineCount * (nTop / (double)_mRectVScroll.Height));
        }

        private void SetHScrollPos(int x)
        {
            // The same mapping is used horizontally, negated because content moves left as the
            // thumb moves right.
            int nLeft = x - _mRectHScrollTrack.Width / 2;
            LeftOffset = -(int)(_mNCanvsWidth * (nLeft / (double)_mRectHScroll.Width));
        }

        private int GetSelectedDataIndex()
        {
            // The horizontal shift is taken off the pointer x before it is compared with the
            // unshifted column offsets.
            Point point = new Point(_mPtCurrent.X - _leftOffset, _mPtCurrent.Y);
            if (_byteData == null)
            {
                return -1;
            }
            int column = 0;
            bool found = false;
            // Row under the pointer, minus the header row.
            int row = point.Y / Font.Height - 1;
            // The gaps beside the separators map to the first or last column of their area.
            // Otherwise the column is the one before the first offset at or past x: with a
            // character width of 8, x = 300 finds byte 9 at 312 and picks column 8.
            if (point.X > _mNLeftLineOffset && point.X < _mNArrHexLeftOffset[1])
            {
                found = true;
            }
            else if (point.X > _mNRightLineOffset && point.X < _mNArrAscLeftOffset[1])
            {
                found = true;
            }
            else if (point.X > _mNArrHexLeftOffset[15] && point.X < _mNRightLineOffset)
            {
                column = 15;
                found = true;
            }
            else if (point.X > _mNArrAscLeftOffset[15])
            {
                column = 15;
                found = true;
            }
            else
            {
                for (int i = 1; i < _mNArrHexLeftOffset.Length; i++)
                {
                    if (_mNArrHexLeftOffset[i] >= point.X)
                    {
                        column = i - 1;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    for (int j = 1; j < _mNArrAscLeftOffset.Length; j++)
                    {
                        if (_mNArrAscLeftOffset[j] >= point.X)
                        {
                            column = j - 1;
                            found = true;
                            break;
                        }
                    }
                }
            }
            if (!found)
            {
                return -1;
            }
            // The row is clamped into the visible rows, so dragging above or below the view
            // selects the first or last visible row.
            if (row > _mNLinesForDraw - 1)
            {
                row = _mNLinesForDraw - 1;
            }
            else if (row < 0)
            {
                row = 0;
            }
            // The index is row times 16 plus column; a cell past the end of the data gives -1, as
            // missing data does.
            int index = (_topLineStartIndex + row) * 16 + column;
            if (index < _byteData.Length)
            {
                return index;
            }
            return -1;
        }

        #endregion

        #region publics

        public void BestWidth()
        {
            // Same sizing as the designer verb: canvas width plus the vertical bar.
            Width = _mNCanvsWidth + ScrollWidth;
        }

        #endregion

    }
}
