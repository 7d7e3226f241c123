/*
 * Converts between a two-byte index and a hexadecimal file offset, using one of six fixed layouts
 * chosen in the list box. The index is typed as two hex bytes with the low byte first, such as "00
 * 60". The up button reads the offset box and fills the index box, and the down button does the
 * reverse. Both handlers branch on comboBox1.SelectedIndex, so each layout is a pair of inverse
 * formulas split across the two methods, and the item order in InitializeComponent must match
 * those indexes. Picking a layout fills both boxes with a sample pair that converts into each
 * other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CTtoCode.Str_Form
{
    public class HexConver : FormBase
    {
        private IContainer components;
        /// <summary>
        /// Index box: two hex bytes, low byte first, e.g. "00 60".
        /// </summary>
        private TextBox textBox1;
        /// <summary>
        /// Offset box: a hexadecimal file offset with no prefix.
        /// </summary>
        private TextBox textBox2;
        private Button button1;
        private Button button2;
        private ComboBox comboBox1;
        private Label label2;
        private Label label3;

        public HexConver()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Offset to index. The offset is parsed as hex, shifted by a fixed amount for the chosen
        /// layout and formatted as hex. Characters 2-3 of the result are written before characters
        /// 0-1, which gives the low-byte-first order. The result must have at least four hex digits
        /// or Substring throws, and a non-hex offset makes Convert.ToInt32 throw. With no layout
        /// chosen or an empty offset, the method just returns.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedItem == null)
            {
                return;
            }
            if (textBox2.Text == "")
            {
                return;
            }

            if (comboBox1.SelectedIndex == 0)
            {
                // Example: 4CC0 is 19648, plus 4928 is 24576 = 6000, shown as "00 60".
                var o = Convert.ToInt32(textBox2.Text, 16) + 4928;
                textBox1.Text = o.ToString("X2").Substring(2, 2) + " " + o.ToString("X2").Substring(0, 2);
            }
            // This layout is piecewise: each offset range has its own shift, and an offset outside
            // every range leaves the index box unchanged.
            if (comboBox1.SelectedIndex == 1)
            {
                int o = Convert.ToInt32(textBox2.Text, 16);
                // o is shifted in place, so the later range tests see the new value. The largest
                // shifted value here, 24591 + 832 = 25423, is below every later range, so only one
                // branch fires. Example: 4CC0 + 832 = 5000, shown as "00 50".
                if (o < 24592)
                {
                    o += 832;
                    textBox1.Text = o.ToString("X2").Substring(2, 2) + " " + o.ToString("X2").Substring(0, 2);
                }

                // Offsets from 50688 to 53263 start at index 6350 (50688 - 25264 = 25424), right
                // after the first range ends at 634F.
                if (o < 53264 && o > 50687)
                {
                    o -= 25264;
                    textBox1.Text = o.ToString("X2").Substring(2, 2) + " " + o.ToString("X2").Substring(0, 2);
                }

                if (o < 65552 && o > 61455)
                {
                    o -= 33456;
                    textBox1.Text = o.ToString("X2").Substring(2, 2) + " " + o.ToString("X2").Substring(0, 2);
                }
                // The last two ranges share one shift: 72128 maps to 7D60, and 72544 to 7F00, up
                // to 72799 at 7FFF.
                if (o < 72544 && o > 72127)
                {
                    o -= 40032;
                    textBox1.Text = o.ToString("X2").Substring(2, 2) + " " + o.ToString("X2").Substring(0, 2);
                }
                if (o > 72543 && o < 72800)
                {
                    o -= 40032;
                    textBox1.Text = o.ToString("X2").Substring(2, 2) + " " + o.ToString("X2").Substring(0, 2);
                }
            }
            // Layouts 2 to 4 each use one constant shift. Example: 66010 minus 393232 is 6000,
            // shown as "00 60".
            if (comboBox1.SelectedIndex == 2)
            {
                var o = Convert.ToInt32(textBox2.Text, 16) - 393232;
                textBox1.Text = o.ToString("X2").Substring(2, 2) + " " + o.ToString("X2").Substring(0, 2);
            }
            if (comboBox1.SelectedIndex == 3)
            {
                var o = Convert.ToInt32(textBox2.Text, 16) - 491536;
                textBox1.Text = o.ToString("X2").Substring(2, 2) + " " + o.ToString("X2").Substring(0, 2);
            }
            if (comboBox1.SelectedIndex == 4)
            {
                // Example: 3FD10 minus 196624 is FD00, shown as "00 FD".
                var o = Convert.ToInt32(textBox2.Text, 16) - 196624;
                textBox1.Text = o.ToString("X2").Substring(2, 2) + " " + o.ToString("X2").Substring(0, 2);
            }
            if (comboBox1.SelectedIndex == 5)
            {
                int o;
                // Offsets below 20000 hex move up by 4176, so 4FB0 becomes 6000. Larger offsets
                // move down by 471056, and the return keeps the second formula from also running.
                if (Convert.ToInt32(textBox2.Text, 16) < 131072)
                {
                    o = Convert.ToInt32(textBox2.Text, 16) + 4176;
                    textBox1.Text = o.ToString("X2").Substring(2, 2) + " " + o.ToString("X2").Substring(0, 2);
                    return;
                }
                o = Convert.ToInt32(textBox2.Text, 16) - 471056;
                textBox1.Text = o.ToString("X2").Substring(2, 2) + " " + o.ToString("X2").Substring(0, 2);

            }

        }

        /// <summary>
        /// Index to offset. After spaces are removed, the first two hex digits d are the low byte
        /// and the next two, du, are the high byte, so du + d rebuilds the 16-bit value. At least
        /// four hex digits must remain or Substring throws. The offset is written with at least two
        /// hex digits and no fixed width.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedItem == null)
            {
                return;
            }
            if (textBox1.Text == "")
            {
                return;
            }
            var replace = textBox1.Text.Replace(" ", "");
            var d = replace.Substring(0, 2);
            var du = replace.Substring(2, 2);
            if (comboBox1.SelectedIndex == 0)
            {
                // This undoes the button1_Click shift: "00 60" gives 6000 = 24576, and 24576 minus
                // 4928 is 19648 = 4CC0.
                var o = Convert.ToInt32(du + d, 16) - 4928;
                textBox2.Text = o.ToString("X2");
            }
            if (comboBox1.SelectedIndex == 1)
            {
                // o starts at 0, so a high byte above 7F, which no branch below handles, gives
                // offset 0.
                int o = 0;
                if (Convert.ToInt32(du, 16) < 99)
                {
                    o = Convert.ToInt32(du + d, 16) - 832;
                }
                // Row 63 is shared by two offset ranges and split on the first digit of the low
                // byte. d = 4F gives 24512 + 79 = 24591, the end of the first range. d = 50 gives
                // 50688 + 80 - 80 = 50688, the start of the second range.
                if (Convert.ToInt32(du, 16) == 99)
                {
                    if (Convert.ToInt32(d.Substring(0, 1), 16) < 5)
                    {
                        o = 24512 + Convert.ToInt32(d, 16);
                    }
                    else
                    {
                        o = 50688 + Convert.ToInt32(d, 16) - 80;
                    }
                }
                // High bytes 64 to 6C add back the 25264 that button1_Click subtracted.
                if (Convert.ToInt32(du, 16) < 109 && Convert.ToInt32(du, 16) > 99)
                {
                    o = 25264 + Convert.ToInt32(du + d, 16);
                }
                // Row 6D splits at a low byte of 60: 5F gives 53263 (D00F) and 60 gives 61456.
                if (Convert.ToInt32(du, 16) == 109)
                {
                    if (Convert.ToInt32(d.Substring(0, 1), 16) < 6)
                    {
                        o = 53168 + Convert.ToInt32(d, 16);
                    }
                    else
                    {
                        o = 61456 + Convert.ToInt32(d, 16) - 96;
                    }
                }
                if (Convert.ToInt32(du, 16) < 125 && Convert.ToInt32(du, 16) > 109)
                {
                    o = 33456 + Convert.ToInt32(du + d, 16);
                }
                // Row 7D likewise: a low byte of 60 gives 72128, the start of the next-to-last
                // range.
                if (Convert.ToInt32(du, 16) == 125)
                {
                    if (Convert.ToInt32(d.Substring(0, 1), 16) < 6)
                    {
                        o = 65456 + Convert.ToInt32(d, 16);
                    }
                    else
                    {
                        o = 72128 + Convert.ToInt32(d, 16) - 96;
                    }
                }
                // Rows 7E and 7F form the last range as 72288 + d and 72544 + d, so "FF 7F" gives
                // 72799.
                if (Convert.ToInt32(du, 16) == 126)
                {
                    o = 72288 + Convert.ToInt32(d, 16);
                }
                if (Convert.ToInt32(du, 16) == 127)
                {
                    o = 72544 + Convert.ToInt32(d, 16);
                }
                textBox2.Text = o.ToString("X2");
            }
            if (comboBox1.SelectedIndex == 2)
            {
                // This is the inverse of subtracting 393232, since 393216 + 16 = 393232, added to
                // du * 256 + d.
                var o = 393216 + Convert.ToInt32(du, 16) * 256 + Convert.ToInt32(d, 16) + 16;
                textBox2.Text = o.ToString("X2");
            }
            if (comboBox1.SelectedIndex == 3)
            {

                var o = 491520 + Convert.ToInt32(du, 16) * 256 + Convert.ToInt32(d, 16) + 16;
                textBox2.Text = o.ToString("X2");
            }
            if (comboBox1.SelectedIndex == 4)
            {

                var o = 196608 + Convert.ToInt32(du, 16) * 256 + Convert.ToInt32(d, 16) + 16;
                textBox2.Text = o.ToString("X2");
            }
            // Layout 5 rebuilds the offset row by row. Each high byte from 60 to 6F adds 256 more
            // than the one before to a base of 20400, so "00 60" gives 20400 = 4FB0, which undoes
            // the + 4176 branch. The cases match the high byte upper-cased, so 6a is 6A, and any
            // other high byte leaves o at 0 unless the next test applies.
            if (comboBox1.SelectedIndex == 5)
            {
                int o = 0;
                switch (textBox1.Text.Replace(" ", "").Substring(2, 2).ToUpper())
                {
                    case "60":
                        o = 20400 + Convert.ToInt32(d, 16);
                        break;
                    case "61":
                        o = 20656 + Convert.ToInt32(d, 16);
                        break;
                    case "62":
                        o = 20912 + Convert.ToInt32(d, 16);
                        break;
                    case "63":
                        o = 21168 + Convert.ToInt32(d, 16);
                        break;
                    case "64":
                        o = 21424 + Convert.ToInt32(d, 16);
                        break;
                    case "65":
                        o = 21680 + Convert.ToInt32(d, 16);
                        break;
                    case "66":
                        o = 21936 + Convert.ToInt32(d, 16);
                        break;
                    case "67":
                        o = 22192 + Convert.ToInt32(d, 16);
                        break;
                    case "68":
                        o = 22448 + Convert.ToInt32(d, 16);
                        break;
                    case "69":
                        o = 22704 + Convert.ToInt32(d, 16);
                        break;
                    case "6A":
                        o = 22960 + Convert.ToInt32(d, 16);
                        break;
                    case "6B":
                        o = 23216 + Convert.ToInt32(d, 16);
                        break;
                    case "6C":
                        o = 23472 + Convert.ToInt32(d, 16);
                        break;
                    case "6D":
                        o = 23728 + Convert.ToInt32(d, 16);
                        break;
                    case "6E":
                        o = 23984 + Convert.ToInt32(d, 16);
                        break;
                    case "6F":
                        o = 24240 + Convert.ToInt32(d, 16);
                        break;


                }
                // A high byte whose first digit is 5 uses 471040 + du * 256 + d + 16 instead. So
                // "00 50" gives 491536 = 78010, which button1_Click maps back to 5000.
                if (textBox1.Text.Replace(" ", "").Substring(2, 1) == "5")
                {
                    o = 471040 + Convert.ToInt32(du, 16) * 256 + Convert.ToInt32(d, 16) + 16;
                }
                textBox2.Text = o.ToString("X2");
            }


        }

        /// <summary>
        /// Fills both boxes with a sample pair for the chosen layout, and the two values convert
        /// into each other. For example, layout 4 uses "00 FD" and 3FD10.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedIndex == 0)
            {
                textBox1.Text = "00 60";
                textBox2.Text = "4CC0";
            }
            if (comboBox1.SelectedIndex == 1)
            {
                textBox1.Text = "00 50";
                textBox2.Text = "4CC0";
            }
            if (comboBox1.SelectedIndex == 2)
            {
                textBox1.Text = "00 60";
                textBox2.Text = "66010";
            }
            if (comboBox1.SelectedIndex == 3)
            {
                textBox1.Text = "00 60";
                textBox2.Text = "7E010";
            }
            if (comboBox1.SelectedIndex == 4)
            {
                textBox1.Text = "00 FD";
                textBox2.Text = "3FD10";
            }
            if (comboBox1.SelectedIndex == 5)
            {
                textBox1.Text = "00 60";
                textBox2.Text = "4FB0";
            }
        }

        /// <summary>
        /// Setting SelectedIndex to 0 raises comboBox1_SelectedIndexChanged, which fills in the
        /// same pair that the next two lines set.
        /// </summary>
        private void HexConver_Load(object sender, EventArgs e)
        {
            comboBox1.DropDownStyle = ComboBoxStyle.Simple;
            comboBox1.SelectedIndex = 0;
            textBox1.Text = "00 60";
            textBox2.Text = "4CC0";
        }

        /// <summary>
        /// Disposes the form and removes it from the static Ct2Main.FormList.
        /// </summary>
        private void HexConver_FormClosing(object sender, FormClosingEventArgs e)
        {
            Dispose();
            Style_Form.Ct2Main.FormList.Remove(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of comboBox1's items sets the SelectedIndex values 0 to 5 that both conversion
        /// handlers test. The ↑ button runs button1_Click and the ↓ button runs button2_Click.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(HexConver));
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            button1 = new Button();
            button2 = new Button();
            comboBox1 = new ComboBox();
            label2 = new Label();
            label3 = new Label();
            SuspendLayout();
            // textBox1
            textBox1.Location = new Point(211, 23);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(121, 21);
            textBox1.TabIndex = 4;
            // textBox2
            textBox2.Location = new Point(211, 83);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(121, 21);
            textBox2.TabIndex = 5;
            // button1
            button1.Location = new Point(223, 51);
            button1.Name = "button1";
            button1.Size = new Size(41, 23);
            button1.TabIndex = 6;
            button1.Text = "↑";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // button2
            button2.Location = new Point(282, 51);
            button2.Name = "button2";
            button2.Size = new Size(41, 23);
            button2.TabIndex = 7;
            button2.Text = "↓";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // comboBox1
            comboBox1.DropDownStyle = ComboBoxStyle.Simple;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] { "4CC0-6000", "5000-7FFF", "512(66010)", "512(7E010)", "3B(F)D10-3B(F)FFF", "中文版768行" });
            comboBox1.Location = new Point(13, 15);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(122, 102);
            comboBox1.TabIndex = 8;
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(141, 26);
            label2.Name = "label2";
            label2.Size = new Size(41, 12);
            label2.TabIndex = 10;
            label2.Text = "Index:";
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(141, 86);
            label3.Name = "label3";
            label3.Size = new Size(65, 12);
            label3.TabIndex = 11;
            label3.Text = "Offset(h):";
            // HexConver
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(347, 117);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(comboBox1);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(textBox2);
            Controls.Add(textBox1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "HexConver";
            Text = "Hex_Conver";
            FormClosing += HexConver_FormClosing;
            Load += HexConver_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
