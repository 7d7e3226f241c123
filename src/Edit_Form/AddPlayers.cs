/*
 * Edits one team's record inside the byte image held in F.Hex. Choosing a team in comboBox1 reads a
 * two-byte pointer (low byte first) from the table at TeamPointerTable. That pointer is turned into
 * an image offset by rules that depend on the edition and on the Ram flags, and the formation,
 * role, corner-kick and numbered-slot boxes are filled from the record found there. Saving rebuilds
 * the record as a hex string from those boxes, converts it with AddSpace and Strtobyte, and writes
 * it either in place or into a newly found blank run, redirecting the pointer to it. The save side
 * must produce pointers that the load side decodes back to the same offset. After a save the
 * selections are re-raised so every box reloads from the changed bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace CTtoCode.Edit_Form
{
    public partial class AddPlayers : FormBase
    {
        /// <summary>
        /// Start of the team pointer table: each team owns two bytes, low byte first, at 244418 +
        /// (team number − 1) × 2, so team 12 uses offsets 244440 and 244441.
        /// </summary>
        private const int TeamPointerTable = 244418;
        /// <summary>
        /// Shared loader; it fills the combo boxes from the text files, and after a save it
        /// receives F.Home and F.Hex through Backed.
        /// </summary>
        private readonly Class.LoadCode Ldc = new Class.LoadCode();
        /// <summary>
        /// Must be assigned before the form loads, because every handler reads Lgtxt, Hex, IsCn and
        /// the Ram flags from it, and the save reselects items in its duiwu box.
        /// </summary>
        public Jtaixgq F;

        public AddPlayers()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the designer-created components together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Disposes the form and removes it from Style_Form.Ct2Main.FormList so it is no longer
        /// listed there once closed.
        /// </summary>
        private void Add_Players_FormClosing(object sender, FormClosingEventArgs e)
        {
            Dispose();
            Style_Form.Ct2Main.FormList.Remove(this);
        }

        private void AddPlayers_Load(object sender, EventArgs e)
        {
            // Every role box and every numbered slot gets the full Player.txt list in file order,
            // so an item's index equals the player byte stored in the record. The read path relies
            // on this when it sets SelectedIndex directly from that byte.
            Ldc.LoadTxtCb(F.Lgtxt + "Player.txt", sb3);
            Ldc.LoadTxtCb(F.Lgtxt + "Player.txt", sb4);
            Ldc.LoadTxtCb(F.Lgtxt + "Player.txt", sb5);
            Ldc.LoadTxtCb(F.Lgtxt + "Player.txt", sb6);

            Ldc.LoadTxtCb(F.Lgtxt + "Player.txt", n1);
            Ldc.LoadTxtCb(F.Lgtxt + "Player.txt", n2);
            Ldc.LoadTxtCb(F.Lgtxt + "Player.txt", n3);
            Ldc.LoadTxtCb(F.Lgtxt + "Player.txt", n4);
            Ldc.LoadTxtCb(F.Lgtxt + "Player.txt", n5);
            Ldc.LoadTxtCb(F.Lgtxt + "Player.txt", n6);
            Ldc.LoadTxtCb(F.Lgtxt + "Player.txt", n7);
            Ldc.LoadTxtCb(F.Lgtxt + "Player.txt", n8);
            Ldc.LoadTxtCb(F.Lgtxt + "Player.txt", n9);
            Ldc.LoadTxtCb(F.Lgtxt + "Player.txt", n10);
            Ldc.LoadTxtCb(F.Lgtxt + "Player.txt", n11);

            // Team.txt is read again as one text so that single lines can be looked up by index
            // through the Lines of a RichTextBox.
            var sr = new System.IO.StreamReader(F.Lgtxt + "Team.txt", Encoding.GetEncoding("UTF-8"));
            var texts = sr.ReadToEnd();
            sr.Close();
            var rt = new RichTextBox {Text = texts};

            // The entries equal to Lines[0], Lines[1], Lines[2], Lines[18], Lines[35] and
            // Lines[36] are then removed so they cannot be chosen; Items.Remove drops only the
            // first matching item and ignores text that is not present.
            Ldc.LoadTxtCb(F.Lgtxt + "Team.txt", comboBox1);
            comboBox1.Items.Remove(rt.Lines[0]);
            comboBox1.Items.Remove(rt.Lines[1]);
            comboBox1.Items.Remove(rt.Lines[2]);

            comboBox1.Items.Remove(rt.Lines[18]);

            comboBox1.Items.Remove(rt.Lines[35]);
            comboBox1.Items.Remove(rt.Lines[36]);

            // sb2 is filled with 00 to FF in order, so its SelectedIndex always equals the byte
            // value it shows.
            for (var j = 0; j < 256; j++)
            {
                sb2.Items.Add(j.ToString("X2"));
            }
        }


        /// <summary>
        /// True when the lowest bit is set. The slot list uses it to tell slot-number bytes (even
        /// positions) from player bytes (odd positions).
        /// </summary>
        public static bool IsOddNumber(int value)
        {
            return ((value & 1) == 1);
        }

        /// <summary>
        /// Decodes the selected team's pointer into the record offset call, then fills every box
        /// from the record's bytes and lists the numbered slots in richTextBox1.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Player.txt is needed here by line index, to turn each slot's player byte into a
            // name.
            var sr = new System.IO.StreamReader(F.Lgtxt + "Player.txt", Encoding.GetEncoding("UTF-8"));
            var texts = sr.ReadToEnd();
            sr.Close();
            var rt = new RichTextBox {Text = texts};
            richTextBox1.Text = "";

            // The team number is the first two characters of the item, parsed as decimal: an item
            // starting with 05 gives 244418 + 4 × 2 = 244426. Text that does not start with two
            // digits makes int.Parse throw.
            var offset1 = TeamPointerTable + (int.Parse(comboBox1.SelectedItem.ToString().Substring(0, 2)) - 1)*2;
            var h1 = F.Hex[offset1];
            var h2 = F.Hex[offset1 + 1];

            // Shows the pointer's own offset and its two bytes in hex.
            label1.Text = offset1.ToString("X2") + "：" + F.Hex[offset1].ToString("X2") + " " +
                          F.Hex[offset1 + 1].ToString("X2");

            int call;
            // High bytes BA, BB and BC use the same base on every edition: 0x30000 + h2 × 256 + h1
            // + 16, so h1 = 0x20 and h2 = 0xBB give 0x3BB30.
            if ((h2 == 0xBB || h2 == 0xBC || h2 == 0xBA))
            {
                call = 196608 + (h2*256) + h1 + 16;
            }
            else
            {
                var haif = 0;
                // On IsCn images the base follows the high hex digit of h2: B or F select 0x30000,
                // and 5 or 6 select 0x73000. Any other digit leaves the base at 0.
                if (F.IsCn)
                {
                    switch (h2.ToString("X2").Substring(0, 1))
                    {
                        case "B":
                        case "F":
                            haif = 0x30000;
                            break;
                        case "5":
                        case "6":
                            haif = 0x73000;
                            break;
                    }
                    // With h2 = 0x60 and h1 = 0x20 this gives 0x73000 + 0x6000 + 0x20 + 16 =
                    // 0x79030.
                    call = haif + (h2*256) + h1 + 16;
                }
                else
                {
                    // On the other editions B or F still use 0x30000, while 5, 6 or 7 lead into
                    // the table branch below, which depends on the Ram flags.
                    switch (h2.ToString("X2").Substring(0, 1))
                    {
                        case "B":
                        case "F":
                            haif = 0x30000;
                            break;
                        case "7":
                        case "6":
                        case "5":
                            haif = 0x4CC0;
                            break;
                    }
                    var jiashu = 0;
                    // The Ram flags are tested one after another, so when several are set the last
                    // one that assigns jiashu decides it.
                    if (haif == 0x4CC0)
                    {
                        // High bytes 0x60 to 0x73 each select a 0x100-byte window starting at
                        // 0x4CC0: h2 = 0x62 and h1 = 0x10 give 0x4EC0 + 0x10 = 0x4ED0. Other high
                        // bytes leave jiashu unchanged.
                        if (F.Ram4Cc0)
                        {
                            switch (h2.ToString("X2"))
                            {
                                case "60":
                                    jiashu = 0x4CC0 + h1;
                                    break;
                                case "61":
                                    jiashu = 0x4DC0 + h1;
                                    break;
                                case "62":
                                    jiashu = 0x4EC0 + h1;
                                    break;
                                case "63":
                                    jiashu = 0x4FC0 + h1;
                                    break;
                                case "64":
                                    jiashu = 0x50C0 + h1;
                                    break;
                                case "65":
                                    jiashu = 0x51C0 + h1;
                                    break;
                                case "66":
                                    jiashu = 0x52C0 + h1;
                                    break;
                                case "67":
                                    jiashu = 0x53C0 + h1;
                                    break;
                                case "68":
                                    jiashu = 0x54C0 + h1;
                                    break;
                                case "69":
                                    jiashu = 0x55C0 + h1;
                                    break;
                                case "6A":
                                    jiashu = 0x56C0 + h1;
                                    break;
                                case "6B":
                                    jiashu = 0x57C0 + h1;
                                    break;
                                case "6C":
                                    jiashu = 0x58C0 + h1;
                                    break;
                                case "6D":
                                    jiashu = 0x59C0 + h1;
                                    break;
                                case "6E":
                                    jiashu = 0x5AC0 + h1;
                                    break;
                                case "6F":
                                    jiashu = 0x5BC0 + h1;
                                    break;
                                case "70":
                                    jiashu = 0x5CC0 + h1;
                                    break;
                                case "71":
                                    jiashu = 0x5DC0 + h1;
                                    break;
                                case "72":
                                    jiashu = 0x5EC0 + h1;
                                    break;
                                case "73":
                                    jiashu = 0x5FC0 + h1;
                                    break;
                            }
                        }
                        // Same window layout but starting from high byte 0x50. The sequence is
                        // split at 0x63, 0x6D and 0x7D, where the address jumps to a new area;
                        // after each split, every step of h2 adds 0x100 from the new area's start.
                        if (F.Ram5000)
                        {
                            switch (h2.ToString("X2"))
                            {
                                case "50":
                                    jiashu = 0x4CC0 + h1;
                                    break;
                                case "51":
                                    jiashu = 0x4DC0 + h1;
                                    break;
                                case "52":
                                    jiashu = 0x4EC0 + h1;
                                    break;
                                case "53":
                                    jiashu = 0x4FC0 + h1;
                                    break;
                                case "54":
                                    jiashu = 0x50C0 + h1;
                                    break;
                                case "55":
                                    jiashu = 0x51C0 + h1;
                                    break;
                                case "56":
                                    jiashu = 0x52C0 + h1;
                                    break;
                                case "57":
                                    jiashu = 0x53C0 + h1;
                                    break;
                                case "58":
                                    jiashu = 0x54C0 + h1;
                                    break;
                                case "59":
                                    jiashu = 0x55C0 + h1;
                                    break;
                                case "5A":
                                    jiashu = 0x56C0 + h1;
                                    break;
                                case "5B":
                                    jiashu = 0x57C0 + h1;
                                    break;
                                case "5C":
                                    jiashu = 0x58C0 + h1;
                                    break;
                                case "5D":
                                    jiashu = 0x59C0 + h1;
                                    break;
                                case "5E":
                                    jiashu = 0x5AC0 + h1;
                                    break;
                                case "5F":
                                    jiashu = 0x5BC0 + h1;
                                    break;
                                case "60":
                                    jiashu = 0x5CC0 + h1;
                                    break;
                                case "61":
                                    jiashu = 0x5DC0 + h1;
                                    break;
                                case "62":
                                    jiashu = 0x5EC0 + h1;
                                    break;
                                case "63":
                                    // Splits on the high hex digit of h1. Below 5, h1 stays in the
                                    // lower window (h1 = 0x4F gives 0x600F). From 0x50 it moves to
                                    // 0xC600 + h1 − 0x50, so h1 = 0x58 gives 0xC608 and h1 = 0xFF
                                    // ends at 0xC6AF, just below the 0xC6B0 where case 64 begins.
                                    if (Convert.ToInt32(h1.ToString("X2").Substring(0, 1), 16) < 5)
                                    {
                                        jiashu = 0x5FC0 + h1;
                                    }
                                    else
                                    {
                                        jiashu = 0xC600 + h1 - 0x50;
                                    }
                                    break;
                                case "64":
                                    jiashu = 0xC6B0 + h1;
                                    break;
                                case "65":
                                    jiashu = 0xC7B0 + h1;
                                    break;
                                case "66":
                                    jiashu = 0xC8B0 + h1;
                                    break;
                                case "67":
                                    jiashu = 0xC9B0 + h1;
                                    break;
                                case "68":
                                    jiashu = 0xCAB0 + h1;
                                    break;
                                case "69":
                                    jiashu = 0xCBB0 + h1;
                                    break;
                                case "6A":
                                    jiashu = 0xCCB0 + h1;
                                    break;
                                case "6B":
                                    jiashu = 0xCDB0 + h1;
                                    break;
                                case "6C":
                                    jiashu = 0xCEB0 + h1;
                                    break;
                                case "6D":
                                    // Same split: h1 below 0x50 gives 0xCFB0 + h1, up to 0xCFFF.
                                    // h1 = 0x50 gives 0xF010 + 0x50 − 0x60 = 0xF000, and h1 = 0xFF
                                    // gives 0xF0AF, right before case 6E's 0xF0B0.
                                    if (Convert.ToInt32(h1.ToString("X2").Substring(0, 1), 16) < 5)
                                    {
                                        jiashu = 0xCFB0 + h1;
                                    }
                                    else
                                    {
                                        jiashu = 0xF010 + h1 - 0x60;
                                    }
                                    break;
                                case "6E":
                                    jiashu = 0xF0B0 + h1;
                                    break;
                                case "6F":
                                    jiashu = 0xF1B0 + h1;
                                    break;
                                case "70":
                                    jiashu = 0xF2B0 + h1;
                                    break;
                                case "71":
                                    jiashu = 0xF3B0 + h1;
                                    break;
                                case "72":
                                    jiashu = 0xF4B0 + h1;
                                    break;
                                case "73":
                                    jiashu = 0xF5B0 + h1;
                                    break;
                                case "74":
                                    jiashu = 0xF6B0 + h1;
                                    break;
                                case "75":
                                    jiashu = 0xF7B0 + h1;
                                    break;
                                case "76":
                                    jiashu = 0xF8B0 + h1;
                                    break;
                                case "77":
                                    jiashu = 0xF9B0 + h1;
                                    break;
                                case "78":
                                    jiashu = 0xFAB0 + h1;
                                    break;
                                case "79":
                                    jiashu = 0xFBB0 + h1;
                                    break;
                                case "7A":
                                    jiashu = 0xFCB0 + h1;
                                    break;
                                case "7B":
                                    jiashu = 0xFDB0 + h1;
                                    break;
                                case "7C":
                                    jiashu = 0xFEB0 + h1;
                                    break;
                                case "7D":
                                    // h1 below 0x50 reaches at most 0xFFFF. From 0x50 the address
                                    // continues at 0x119B0, and h1 = 0xFF gives 0x11A5F, next to
                                    // case 7E's 0x11A60.
                                    if (Convert.ToInt32(h1.ToString("X2").Substring(0, 1), 16) < 5)
                                    {
                                        jiashu = 0xFFB0 + h1;
                                    }
                                    else
                                    {
                                        jiashu = 0x119C0 + h1 - 0x60;
                                    }
                                    break;
                                case "7E":
                                    jiashu = 0x11A60 + h1;
                                    break;
                                case "7F":
                                    jiashu = 0x11B60 + h1;
                                    break;
                            }
                        }
                        // These two flags skip the table and use a flat base: h2 = 0x60 and h1 =
                        // 0x00 give 0x66010 with Ram512, or 0x7E010 with RamNew512.
                        if (F.Ram512)
                        {
                            jiashu = 0x60000 + (h2*256) + h1 + 16;
                        }
                        if (F.RamNew512)
                        {
                            jiashu = 0x78000 + (h2*256) + h1 + 16;
                        }
                        // High bytes 0x60 to 0x6F map to 0x100-byte windows starting at 0x4FB0.
                        // Any other high byte falls back to 0x73000 + h2 × 256 + h1 + 16.
                        if (F.RamCn768)
                        {
                            switch (h2.ToString("X2"))
                            {
                                case "60":
                                    jiashu = 0x4FB0 + h1;
                                    break;
                                case "61":
                                    jiashu = 0x50B0 + h1;
                                    break;
                                case "62":
                                    jiashu = 0x51B0 + h1;
                                    break;
                                case "63":
                                    jiashu = 0x52B0 + h1;
                                    break;
                                case "64":
                                    jiashu = 0x53B0 + h1;
                                    break;
                                case "65":
                                    jiashu = 0x54B0 + h1;
                                    break;
                                case "66":
                                    jiashu = 0x55B0 + h1;
                                    break;
                                case "67":
                                    jiashu = 0x56B0 + h1;
                                    break;
                                case "68":
                                    jiashu = 0x57B0 + h1;
                                    break;
                                case "69":
                                    jiashu = 0x58B0 + h1;
                                    break;
                                case "6A":
                                    jiashu = 0x59B0 + h1;
                                    break;
                                case "6B":
                                    jiashu = 0x5AB0 + h1;
                                    break;
                                case "6C":
                                    jiashu = 0x5BB0 + h1;
                                    break;
                                case "6D":
                                    jiashu = 0x5CB0 + h1;
                                    break;
                                case "6E":
                                    jiashu = 0x5DB0 + h1;
                                    break;
                                case "6F":
                                    jiashu = 0x5EB0 + h1;
                                    break;
                                default:
                                    jiashu = 0x73000 + (h2*256) + h1 + 16;
                                    break;
                            }
                        }
                        // call takes whatever the flag checks left in jiashu; with no matching
                        // flag or case it stays 0.
                        call = jiashu;
                    }
                    else
                    {
                        // Base for high digit B or F: h2 = 0xBD and h1 = 0x00 give 0x3BD10, the
                        // same offset the save path picks when it moves a record into the first
                        // blank run.
                        call = 196608 + (h2*256) + h1 + 16;
                    }
                }
            }
            // All slots are cleared first because the save path writes only slots that have a
            // selection; a slot left over from the previously shown team would otherwise be saved
            // into this one.
            n1.SelectedItem = null;
            n2.SelectedItem = null;
            n3.SelectedItem = null;
            n4.SelectedItem = null;
            n5.SelectedItem = null;
            n6.SelectedItem = null;
            n7.SelectedItem = null;
            n8.SelectedItem = null;
            n9.SelectedItem = null;
            n10.SelectedItem = null;
            n11.SelectedItem = null;


            // Record layout from call: byte 0 feeds sb1, byte 1 sb2, bytes 2 to 5 the role boxes
            // sb3 to sb6, and bytes 6 to 8 the corner boxes sb7 to sb9. Slot pairs follow from
            // byte 9.
            label2.Text = call.ToString("X2");
            // sb1, sb7, sb8 and sb9 list only some byte values, so each box is searched for the
            // item whose text equals the byte in two-digit hex. If none matches, that box keeps
            // its previous selection.
            for (var i = 0; i < sb1.Items.Count; i++)
            {
                if (sb1.Items[i].ToString() == F.Hex[call].ToString("X2"))
                {
                    sb1.SelectedIndex = i;
                }
            }
            // sb2 and the Player.txt boxes list every value in order, so the byte is used directly
            // as the index. A byte at or beyond the box's item count makes the SelectedIndex
            // setter throw.
            sb2.SelectedIndex = F.Hex[call + 1];
            sb3.SelectedIndex = F.Hex[call + 2];
            sb4.SelectedIndex = F.Hex[call + 3];
            sb5.SelectedIndex = F.Hex[call + 4];
            sb6.SelectedIndex = F.Hex[call + 5];

            for (var i = 0; i < sb7.Items.Count; i++)
            {
                if (sb7.Items[i].ToString() == F.Hex[call + 6].ToString("X2"))
                {
                    sb7.SelectedIndex = i;
                }
            }
            for (var i = 0; i < sb8.Items.Count; i++)
            {
                if (sb8.Items[i].ToString() == F.Hex[call + 7].ToString("X2"))
                {
                    sb8.SelectedIndex = i;
                }
            }
            for (var i = 0; i < sb9.Items.Count; i++)
            {
                if (sb9.Items[i].ToString() == F.Hex[call + 8].ToString("X2"))
                {
                    sb9.SelectedIndex = i;
                }
            }

            // Slot pairs start nine bytes in: an even position holds the slot number and the next
            // odd position holds the player index. At most 11 pairs (22 bytes) are read.
            var numb = call + 9;
            for (var i = 0; i < 22; i++)
            {
                // 0x0F ends the list only in a number position; in a player position it is player
                // 15.
                if (F.Hex[numb + i] == 0x0F && !IsOddNumber(i))
                {
                    break;
                }
                if (!(IsOddNumber(i)))
                {
                    // Builds one line per pair: bytes 01 05 give "No.01", two spaces, then
                    // Lines[5] of Player.txt.
                    richTextBox1.Text += "No." + F.Hex[numb + i].ToString("X2");
                }
                else
                {
                    richTextBox1.Text += "  " + rt.Lines[F.Hex[numb + i]] + "\r\n";
                }
            }
            // Slot numbers are printed in hex, so slots 10 and 11 would read No.0A and No.0B;
            // these two labels are rewritten as Nb.10 and Nb.11.
            richTextBox1.Text = richTextBox1.Text.Replace("No.0A", "Nb.10");
            richTextBox1.Text = richTextBox1.Text.Replace("No.0B", "Nb.11");

            // A second pass over the same pairs puts each player into the box for its slot number.
            // Numbers outside 1 to 0x0B match no case and are skipped.
            for (var i = 0; i < 22; i++)
            {
                if (F.Hex[numb + i] == 0x0F && !IsOddNumber(i))
                {
                    break;
                }
                if ((IsOddNumber(i)))
                {
                    continue;
                }
                switch (F.Hex[numb + i])
                {
                    case 1:
                        n1.SelectedIndex = F.Hex[numb + i + 1];
                        break;
                    case 2:

                        n2.SelectedIndex = F.Hex[numb + i + 1];

                        break;
                    case 3:

                        n3.SelectedIndex = F.Hex[numb + i + 1];

                        break;
                    case 4:

                        n4.SelectedIndex = F.Hex[numb + i + 1];

                        break;
                    case 5:

                        n5.SelectedIndex = F.Hex[numb + i + 1];

                        break;
                    case 6:

                        n6.SelectedIndex = F.Hex[numb + i + 1];

                        break;
                    case 7:

                        n7.SelectedIndex = F.Hex[numb + i + 1];

                        break;
                    case 8:

                        n8.SelectedIndex = F.Hex[numb + i + 1];

                        break;
                    case 9:

                        n9.SelectedIndex = F.Hex[numb + i + 1];

                        break;
                    case 0x0A:
                        n10.SelectedIndex = F.Hex[numb + i + 1];

                        break;
                    case 0x0B:

                        n11.SelectedIndex = F.Hex[numb + i + 1];

                        break;
                }
            }
        }

        /// <summary>
        /// Turns a separated hex string into bytes, one per token: "01 0A 0F" with ' ' gives {0x01,
        /// 0x0A, 0x0F}. A token that is not hex text, or whose value is above FF, throws.
        /// </summary>
        private static byte[] Strtobyte(string str, char dbc)
        {
            var strs = str.Split(dbc);
            var bt = new byte[strs.Length];
            for (var i = 0; i < strs.Length; i++)
            {
                bt[i] = Convert.ToByte(Convert.ToInt32(strs[i], 16));
            }
            return bt;
        }


        /// <summary>
        /// Inserts c before every step-th character except the first, so "01020F" with step 2
        /// becomes "01 02 0F". This gives the spaced form that Strtobyte splits.
        /// </summary>
        public static string AddSpace(string str, int step, char c = ' ')
        {
            var sb = new StringBuilder();
            for (var i = 0; i < str.Length; i++)
            {
                if (i != 0 && i%step == 0)
                    sb.Append(c);
                sb.Append(str[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Rebuilds the selected team's record from the boxes and writes it into F.Hex. A record
        /// still at a BA, BB or BC pointer is moved to a blank run and the pointer is redirected; a
        /// record that was already moved is overwritten where it is.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Nothing is saved without a team. All nine sb boxes must also have a selection,
            // because SelectedItem.ToString() is called on each of them.
            if (comboBox1.SelectedItem == null) return;
            var teamIndex = comboBox1.SelectedIndex;
            // Same pointer slot as on the read path, read fresh from F.Hex so the branches below
            // see the current location.
            var offset1 = TeamPointerTable + (int.Parse(comboBox1.SelectedItem.ToString().Substring(0, 2)) - 1)*2;
            var h1 = F.Hex[offset1];
            var h2 = F.Hex[offset1 + 1];

            // The first nine bytes are the first two characters of each sb item, in the same order
            // the read path loads them.
            var texts = sb1.SelectedItem.ToString().Substring(0, 2) + sb2.SelectedItem.ToString().Substring(0, 2) +
                        sb3.SelectedItem.ToString().Substring(0, 2)
                        + sb4.SelectedItem.ToString().Substring(0, 2) + sb5.SelectedItem.ToString().Substring(0, 2) +
                        sb6.SelectedItem.ToString().Substring(0, 2)
                        + sb7.SelectedItem.ToString().Substring(0, 2) + sb8.SelectedItem.ToString().Substring(0, 2) +
                        sb9.SelectedItem.ToString().Substring(0, 2);


            // Only slots with a selection are written, each as its slot number followed by the
            // player's two characters. With three slots filled the record is 9 + 3 × 2 + 1 = 16
            // bytes; with all eleven it is 9 + 22 + 1 = 32 bytes.
            if (n1.SelectedItem != null)
            {
                texts = texts + "01" + n1.SelectedItem.ToString().Substring(0, 2);
            }
            if (n2.SelectedItem != null)
            {
                texts = texts + "02" + n2.SelectedItem.ToString().Substring(0, 2);
            }
            if (n3.SelectedItem != null)
            {
                texts = texts + "03" + n3.SelectedItem.ToString().Substring(0, 2);
            }
            if (n4.SelectedItem != null)
            {
                texts = texts + "04" + n4.SelectedItem.ToString().Substring(0, 2);
            }
            if (n5.SelectedItem != null)
            {
                texts = texts + "05" + n5.SelectedItem.ToString().Substring(0, 2);
            }
            if (n6.SelectedItem != null)
            {
                texts = texts + "06" + n6.SelectedItem.ToString().Substring(0, 2);
            }
            if (n7.SelectedItem != null)
            {
                texts = texts + "07" + n7.SelectedItem.ToString().Substring(0, 2);
            }
            if (n8.SelectedItem != null)
            {
                texts = texts + "08" + n8.SelectedItem.ToString().Substring(0, 2);
            }
            if (n9.SelectedItem != null)
            {
                texts = texts + "09" + n9.SelectedItem.ToString().Substring(0, 2);
            }
            if (n10.SelectedItem != null)
            {
                texts = texts + "0A" + n10.SelectedItem.ToString().Substring(0, 2);
            }
            if (n11.SelectedItem != null)
            {
                texts = texts + "0B" + n11.SelectedItem.ToString().Substring(0, 2);
            }
            // Appends the 0x0F end marker that the read loops stop at, then spaces the string into
            // two-character tokens for Strtobyte.
            texts = AddSpace(texts + "0F", 2, ' ');
            // On IsCn images a fixed byte block is written at 0x7FA70 on every save, before the
            // record itself is placed.
            if (F.IsCn)
            {
                //中文版新寻找空地址
                Strtobyte(
                    AddSpace(
                        "48 A2 3C 20 B4 C4 A2 3D 20 B9 C4 A9 00 85 D0 A9 80 85 D1 A9 00 85 D2 A9 50 85 D3 B1 D0 91 D2 A5 D0 C9 FF D0 09 A5 D1 C9 B0 D0 03 68 D0 0E E6 D0 D0 02 E6 D1 E6 D2 D0 02 E6 D3 D0 DF 4C 10 FD".Replace(" ", ""),
                        2), ' ').CopyTo(F.Hex, 0x7FA70);
                // The two-byte values at 0x8000C and 0x06 are also rewritten on every IsCn save,
                // whether or not the record moves.
                new byte[] {0x60, 0xFA}.CopyTo(F.Hex, 0x8000C);
                new byte[] {0x32, 0xC0}.CopyTo(F.Hex, 0x06);

                // A record still at a BA, BB or BC pointer is moved. The scan runs from 0x78010
                // for 33 consecutive zero bytes, one more than the largest 32-byte record, and
                // takes the first start it finds.
                if ((h2 == 0xBA || h2 == 0xBB || h2 == 0xBC))
                {
                    var dizhi = 0;
                    for (var i = 0; i < 8064; i++)
                    {
                        if (F.Hex[0x78010 + i] == 0 && F.Hex[0x78010 + i + 1] == 0 && F.Hex[0x78010 + i + 2] == 0 &&
                            F.Hex[0x78010 + i + 3] == 0
                            && F.Hex[0x78010 + i + 4] == 0 && F.Hex[0x78010 + i + 5] == 0 && F.Hex[0x78010 + i + 6] == 0 &&
                            F.Hex[0x78010 + i + 7] == 0
                            && F.Hex[0x78010 + i + 8] == 0 && F.Hex[0x78010 + i + 9] == 0 && F.Hex[0x78010 + i + 10] == 0
                            && F.Hex[0x78010 + i + 11] == 0
                            && F.Hex[0x78010 + i + 12] == 0 && F.Hex[0x78010 + i + 13] == 0 && F.Hex[0x78010 + i + 14] ==
                            0 && F.Hex[0x78010 + i + 15] == 0
                            && F.Hex[0x78010 + i + 16] == 0 && F.Hex[0x78010 + i + 17] == 0 && F.Hex[0x78010 + i + 18] ==
                            0 && F.Hex[0x78010 + i + 19] == 0
                            && F.Hex[0x78010 + i + 20] == 0 && F.Hex[0x78010 + i + 21] == 0 && F.Hex[0x78010 + i + 22] ==
                            0 && F.Hex[0x78010 + i + 23] == 0
                            && F.Hex[0x78010 + i + 24] == 0 && F.Hex[0x78010 + i + 25] == 0 && F.Hex[0x78010 + i + 26] ==
                            0 && F.Hex[0x78010 + i + 27] == 0
                            && F.Hex[0x78010 + i + 28] == 0 && F.Hex[0x78010 + i + 29] == 0 && F.Hex[0x78010 + i + 30] ==
                            0 && F.Hex[0x78010 + i + 31] == 0 && F.Hex[0x78010 + i + 32] == 0)
                        {
                            dizhi = 0x78010 + i;
                            break;
                        }
                    }
                    if (dizhi == 0)
                    {
                        MessageBox.Show(@"没有找到空地址,未保存。");
                        return;
                    }
                    // Converts the found offset back into pointer form: 0x78010 − 0x73000 − 16 =
                    // 0x5000, stored as low byte 0x00 then high byte 0x50, which the read path
                    // maps back to 0x78010 through its 0x73000 base. Offsets in this scan range
                    // always give four hex digits (0x5000 to 0x6F7F), which the two-character
                    // split needs.
                    var freeOffset = dizhi;
                    dizhi = dizhi - 0x73000 - 16;
                    var h = dizhi.ToString("X2").Substring(0, 2);
                    var y = Convert.ToInt32(dizhi.ToString("X2").Substring(2, 2), 16);
                    var x = Convert.ToInt32(h, 16);
                    new[] {Convert.ToByte(y), Convert.ToByte(x)}.CopyTo(F.Hex, offset1);
                    // The run is filled with 0xFF before the record is written over it. Those 32
                    // bytes are then no longer all zero, so a later scan skips them even when the
                    // record is shorter.
                    new byte[]
                        {
                            255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255,
                            255, 255, 255, 255, 255, 255,
                            255, 255, 255, 255, 255, 255, 255
                        }.CopyTo(F.Hex, freeOffset);
                    Strtobyte(texts, ' ').CopyTo(F.Hex, freeOffset);
                }
                // A record that was already moved (high digit 5 or 6) is rewritten at its current
                // offset, computed as on the read path.
                if ((h2.ToString("X2").Substring(0, 1) == "5" || h2.ToString("X2").Substring(0, 1) == "6"))
                {
                    var dizhi = 0x73000 + (h2*256) + 16 + h1;
                    Strtobyte(texts, ' ').CopyTo(F.Hex, dizhi);
                }
            }
            else
            {
                // The other editions move a BA, BB or BC record into a run of 0xFF bytes, trying a
                // window from 0x3BD10 first and one from 0x3FD10 if the first has none.
                if ((h2 == 0xBA || h2 == 0xBB || h2 == 0xBC))
                {
                    var dizhi = 0;
                    var tisok = true;
                    // Looks for 33 consecutive 0xFF bytes starting at 0x3BD10 + i for i below 700.
                    // tisok ends true only when a run was found and the loop broke on it.
                    for (var i = 0; i < 700; i++)
                    {
                        if (F.Hex[0x3BD10 + i] == 0xFF && F.Hex[0x3BD10 + i + 1] == 0xFF && F.Hex[0x3BD10 + i + 2] == 0xFF &&
                            F.Hex[0x3BD10 + i + 3] == 0xFF
                            && F.Hex[0x3BD10 + i + 4] == 0xFF && F.Hex[0x3BD10 + i + 5] == 0xFF &&
                            F.Hex[0x3BD10 + i + 6] == 0xFF && F.Hex[0x3BD10 + i + 7] == 0xFF
                            && F.Hex[0x3BD10 + i + 8] == 0xFF && F.Hex[0x3BD10 + i + 9] == 0xFF &&
                            F.Hex[0x3BD10 + i + 10] == 0xFF && F.Hex[0x3BD10 + i + 11] == 0xFF
                            && F.Hex[0x3BD10 + i + 12] == 0xFF && F.Hex[0x3BD10 + i + 13] == 0xFF &&
                            F.Hex[0x3BD10 + i + 14] == 0xFF && F.Hex[0x3BD10 + i + 15] == 0xFF
                            && F.Hex[0x3BD10 + i + 16] == 0xFF && F.Hex[0x3BD10 + i + 17] == 0xFF &&
                            F.Hex[0x3BD10 + i + 18] == 0xFF && F.Hex[0x3BD10 + i + 19] == 0xFF
                            && F.Hex[0x3BD10 + i + 20] == 0xFF && F.Hex[0x3BD10 + i + 21] == 0xFF &&
                            F.Hex[0x3BD10 + i + 22] == 0xFF && F.Hex[0x3BD10 + i + 23] == 0xFF
                            && F.Hex[0x3BD10 + i + 24] == 0xFF && F.Hex[0x3BD10 + i + 25] == 0xFF &&
                            F.Hex[0x3BD10 + i + 26] == 0xFF && F.Hex[0x3BD10 + i + 27] == 0xFF
                            && F.Hex[0x3BD10 + i + 28] == 0xFF && F.Hex[0x3BD10 + i + 29] == 0xFF &&
                            F.Hex[0x3BD10 + i + 30] == 0xFF && F.Hex[0x3BD10 + i + 31] == 0xFF &&
                            F.Hex[0x3BD10 + i + 32] == 0xFF)
                        {
                            // The first run found wins; the flag then stops the loop.
                            dizhi = 0x3BD10 + i;
                            tisok = true;
                        }
                        else
                        {
                            tisok = false;
                        }
                        if (tisok)
                        {
                            break;
                        }
                        if (i < 700 || tisok) continue;
                        tisok = false;
                        break;
                    }
                    // Fallback window: the first start from 0x3FD10 that has 32 consecutive 0xFF
                    // bytes.
                    if (!tisok)
                    {
                        for (var i = 0; i < 700; i++)
                        {
                            if (F.Hex[0x3FD10 + i] == 0xFF && F.Hex[0x3FD10 + i + 1] == 0xFF &&
                                F.Hex[0x3FD10 + i + 2] == 0xFF && F.Hex[0x3FD10 + i + 3] == 0xFF
                                && F.Hex[0x3FD10 + i + 4] == 0xFF && F.Hex[0x3FD10 + i + 5] == 0xFF &&
                                F.Hex[0x3FD10 + i + 6] == 0xFF && F.Hex[0x3FD10 + i + 7] == 0xFF
                                && F.Hex[0x3FD10 + i + 8] == 0xFF && F.Hex[0x3FD10 + i + 9] == 0xFF &&
                                F.Hex[0x3FD10 + i + 10] == 0xFF && F.Hex[0x3FD10 + i + 11] == 0xFF
                                && F.Hex[0x3FD10 + i + 12] == 0xFF && F.Hex[0x3FD10 + i + 13] == 0xFF &&
                                F.Hex[0x3FD10 + i + 14] == 0xFF && F.Hex[0x3FD10 + i + 15] == 0xFF
                                && F.Hex[0x3FD10 + i + 16] == 0xFF && F.Hex[0x3FD10 + i + 17] == 0xFF &&
                                F.Hex[0x3FD10 + i + 18] == 0xFF && F.Hex[0x3FD10 + i + 19] == 0xFF
                                && F.Hex[0x3FD10 + i + 20] == 0xFF && F.Hex[0x3FD10 + i + 21] == 0xFF &&
                                F.Hex[0x3FD10 + i + 22] == 0xFF && F.Hex[0x3FD10 + i + 23] == 0xFF
                                && F.Hex[0x3FD10 + i + 24] == 0xFF && F.Hex[0x3FD10 + i + 25] == 0xFF &&
                                F.Hex[0x3FD10 + i + 26] == 0xFF && F.Hex[0x3FD10 + i + 27] == 0xFF
                                && F.Hex[0x3FD10 + i + 28] == 0xFF && F.Hex[0x3FD10 + i + 29] == 0xFF &&
                                F.Hex[0x3FD10 + i + 30] == 0xFF && F.Hex[0x3FD10 + i + 31] == 0xFF)
                            {
                                dizhi = 0x3FD10 + i;
                                break;
                            }
                        }
                    }
                    if (dizhi == 0)
                    {
                        MessageBox.Show(@"没有找到空地址,未保存。");
                        return;
                    }
                    // Pointer form is offset − 0x30000 − 16: 0x3BD10 gives 0xBD00, stored as 0x00
                    // then 0xBD, and 0x3FD10 gives 0xFD00. High digits B and F both read back
                    // through the 0x30000 base.
                    var freeOffset = dizhi;
                    dizhi = dizhi - 0x30000 - 16;
                    var hex = dizhi.ToString("X2").Substring(0, 2);
                    var hy = Convert.ToInt32(dizhi.ToString("X2").Substring(2, 2), 16);
                    var hx = Convert.ToInt32(hex, 16);
                    new[] {Convert.ToByte(hy), Convert.ToByte(hx)}.CopyTo(F.Hex, offset1);
                    // Zeroes the 32 bytes before writing, so any bytes past a shorter record are 0
                    // instead of the 0xFF the scan looks for, and a later scan will not reuse
                    // them.
                    new byte[32].CopyTo(F.Hex, freeOffset);
                    Strtobyte(texts, ' ').CopyTo(F.Hex, freeOffset);
                }
                // Records already in the BD to BF or FD to FF areas are overwritten in place at
                // the read path's offset.
                if ((h2 == 0xBD || h2 == 0xBE || h2 == 0xBF || h2 == 0xFD || h2 == 0xFE || h2 == 0xFF))
                {
                    var dizhi = 0x30000 + (h2*256) + 16 + h1;
                    Strtobyte(texts, ' ').CopyTo(F.Hex, dizhi);
                }
            }
            // F.Hex, now holding both the new pointer and the record, is passed with F.Home to
            // Ldc.Backed after either branch.
            Ldc.Backed(F.Home, F.Hex);
            MessageBox.Show(@"Ok");
            // Setting index 0, then 1, then the saved index always forces a real change, so
            // SelectedIndexChanged runs and the boxes reload from the updated bytes even when
            // teamIndex is 0 or 1. This needs at least two items in the list.
            comboBox1.SelectedIndex = 0;
            comboBox1.SelectedIndex = 1;
            comboBox1.SelectedIndex = teamIndex;

            // F.duiwu gets the same 0, 1, original sequence so that its selection change fires
            // again against the edited image.
            if (F.duiwu.SelectedItem != null)
            {
                var tindex = F.duiwu.SelectedIndex;
                F.duiwu.SelectedIndex = 0;
                F.duiwu.SelectedIndex = 1;
                F.duiwu.SelectedIndex = tindex;
            }
        }

        /// <summary>
        /// Shared by every Del button: clears each ComboBox inside the button's parent group box,
        /// which holds only that slot's box, so the slot is left out at the next save.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Only a Button sender has a parent to search; any other sender does nothing.
            var button = sender as Button;
            if (button != null)
                foreach (var c in button.Parent.Controls)
                {
                    var control = c as ComboBox;
                    if (control != null)
                        control.SelectedItem = null;
                }
        }
    }
}
