/*
 * Connects a byte array holding a ROM image to WinForms controls. Load methods read one or a few
 * bytes at a given offset and turn them into a selection, trackbar value or label text. Most of
 * them format the byte as two uppercase hex digits and match that against the first two characters
 * of list items. Save methods do the reverse: they copy new bytes into the same array at the
 * offset and call Backed, which backs up the file on disk and then rewrites it from the whole
 * array. Callers must therefore share one array across every Save call, because each write
 * persists the entire buffer. The remaining methods load text files into lists or generated
 * controls, apply fonts and styles, and wrap DES string encryption.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using Image = System.Drawing.Image;
using PictureBox = System.Windows.Forms.PictureBox;
using TabControl = System.Windows.Forms.TabControl;
using TextBox = System.Windows.Forms.TextBox;

namespace CTtoCode.Class
{
    /// <summary>
    /// Holds no instance state apart from the static IV, so one instance can serve any form.
    /// </summary>
    public class LoadCode
    {
        /// <summary>
        /// 属性状态
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="cbBox"></param>
        public void TextChanged(TextBox textBox, ComboBox cbBox)
        {
            // Accepts exactly the 64 two-character codes whose tens and units digits are each 1 to
            // 8. For example, "37" passes, while "19" or "3" turn the box red. On a valid code,
            // every item whose first two characters equal the text is selected in turn, so the
            // last match wins. An item shorter than two characters makes Substring throw.
            if (textBox.Text == "11" || textBox.Text == "12" || textBox.Text == "13" || textBox.Text == "14" ||
                textBox.Text == "15" || textBox.Text == "16" || textBox.Text == "17" ||textBox.Text == "18" || 
                textBox.Text == "21" || textBox.Text == "22" ||
                textBox.Text == "23" ||  textBox.Text == "24" || textBox.Text == "25" || textBox.Text == "26" || 
                textBox.Text == "27" || textBox.Text == "28" ||
                textBox.Text == "31" ||  textBox.Text == "32" || textBox.Text == "33" || textBox.Text == "34" ||  
                textBox.Text == "35" || textBox.Text == "36" ||textBox.Text == "37" || textBox.Text == "38" ||
                textBox.Text == "41" ||  textBox.Text == "42" || textBox.Text == "43" || textBox.Text == "44" ||  
                textBox.Text == "45" || textBox.Text == "46" ||textBox.Text == "47" || textBox.Text == "48" ||
                textBox.Text == "51" || textBox.Text == "52" ||  textBox.Text == "53" || textBox.Text == "54" ||  
                textBox.Text == "55" || textBox.Text == "56" ||textBox.Text == "57" || textBox.Text == "58" ||
                textBox.Text == "61" ||  textBox.Text == "62" || textBox.Text == "63" || textBox.Text == "64" ||  
                textBox.Text == "65" || textBox.Text == "66" ||textBox.Text == "67" || textBox.Text == "68" ||
                textBox.Text == "71" ||  textBox.Text == "72" || textBox.Text == "73" || textBox.Text == "74" ||  
                textBox.Text == "75" || textBox.Text == "76" ||textBox.Text == "77" || textBox.Text == "78" ||
                textBox.Text == "81" ||  textBox.Text == "82" || textBox.Text == "83" || textBox.Text == "84" ||  
                textBox.Text == "85" || textBox.Text == "86" ||textBox.Text == "87" || textBox.Text == "88")
            {
                for (int i1 = 0; i1 < cbBox.Items.Count; i1++)
                {
                    if (cbBox.Items[i1].ToString().Substring(0, 2) == textBox.Text)
                    {
                        cbBox.SelectedIndex = i1;
                    }
                }
                // White marks a valid code even if no item matched; in that case the selection
                // stays as it was.
                textBox.BackColor = Color.White;
            }
            else
            {
                textBox.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// 潘达属性转换
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="cbBox"></param>
        public void PdTextChanged(TextBox textBox, ComboBox cbBox)
        {
            // Same scheme as TextChanged, but each digit must be 0 to 3, which gives 16 codes from
            // "00" to "33".
            if (textBox.Text == "00" || textBox.Text == "01" || textBox.Text == "02" || textBox.Text == "03" ||
               textBox.Text == "10" || textBox.Text == "11" || textBox.Text == "12" || textBox.Text == "13" ||
               textBox.Text == "20" || textBox.Text == "21" || textBox.Text == "22" || textBox.Text == "23" ||
               textBox.Text == "30" || textBox.Text == "31" || textBox.Text == "32" || textBox.Text == "33" )
            {
                for (int i1 = 0; i1 < cbBox.Items.Count; i1++)
                {
                    if (cbBox.Items[i1].ToString().Substring(0, 2) == textBox.Text)
                    {
                        cbBox.SelectedIndex = i1;
                    }
                }
                textBox.BackColor = Color.White;
            }
            else
            {
                textBox.BackColor = Color.Red;
            }
        }
        /// <summary>
        /// 根据byte改变combox的值
        /// </summary>
        /// <param name="b1"></param>
        /// <param name="dz"></param>
        /// <param name="startdz"></param>
        public void GetCbId(ComboBox b1,byte[] dz, int startdz)
        {
            // Selects the item whose index equals the byte value. A byte at or beyond the item
            // count leaves the selection unchanged; for example, byte 5 with 3 items does nothing.
            for (int i = 0; i < b1.Items.Count; i++)
            {
                if (i == dz[startdz])
                {
                    b1.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// 读取数据，表示十位
        /// </summary>
        /// <param name="t1"></param>
        /// <param name="dz"></param>
        /// <param name="dzint"></param>
        public void Get10(TextBox t1, byte[] dz, int dzint)
        {
            // Shows the byte in decimal with no padding, so 0x0A appears as "10".
            t1.Text = dz[dzint].ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 根据byte改变combox的值（
        /// </summary>
        /// <param name="b1"></param>
        /// <param name="b2"></param>
        /// <param name="name"></param>
        /// <param name="dz"></param>
        /// <param name="startdz"></param>
        public void GetCb1Str_Cb2Id(ComboBox b1, ComboBox b2, string name, byte[] dz, int startdz)
        {
            // Does nothing unless the first two characters of b1's text equal name. A b1 text
            // shorter than two characters throws.
            if (b1.Text.Substring(0,2) != name)
            { 
             return;
            }
            for (int i = 0; i < b2.Items.Count; i++)
            {
                // Bytes are formatted as two uppercase hex digits, so byte 10 is compared with
                // items beginning "0A". With several matches, the last one stays selected.
                if (b2.Items[i].ToString().Substring(0, 2) ==
                    dz[startdz].ToString("X2"))
                {
                    b2.SelectedIndex = i;
                }
            }
        }
        /// <summary>
        /// 判断下拉栏数据并便利
        /// </summary>
        /// <param name="b1"> 下拉栏</param>
        /// <param name="dz">数据</param>
        /// <param name="startdz">指针位置 </param>
        public void GetCbFrist16_Hex16(ComboBox b1, byte[] dz, int startdz)
        {
            // Same hex-prefix match as GetCb1Str_Cb2Id, without the guard on another combo box.
            for (int i = 0;i <b1.Items.Count;i++)
            {
                if  (b1.Items[i].ToString().Substring(0,2) == dz[startdz].ToString("X2"))
                {
                    b1.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// ListBox version of GetCbFrist16_Hex16, with the same last-match-wins selection.
        /// </summary>
        public void GetLbFrist16_Hex16(ListBox lb1, byte[] dz, int startdz)
        {
            for (int i = 0; i < lb1.Items.Count; i++)
            {
                if (lb1.Items[i].ToString().Substring(0, 2) == dz[startdz].ToString("X2"))
                {
                    lb1.SelectedIndex = i;
                }
            }
        }
        /// <summary>
        ///  判断下拉栏数据并便利(不是十六进制表示）
        /// </summary>
        /// <param name="b1"></param>
        /// <param name="dz"></param>
        /// <param name="startdz"></param>
        public void GetCb10_Hex10(ComboBox b1, byte[] dz, int startdz)
        {
            for (int i = 0; i < b1.Items.Count; i++)
            {
                // The regex takes the first run of characters that are not '=', which is the part
                // before '=' for items like "12=name". It is compared with the byte in decimal, so
                // byte 12 selects that item.
                if (Regex.Match(b1.Items[i].ToString(), @"[^=]+").Value ==
                    dz[startdz].ToString(CultureInfo.InvariantCulture))
                {
                    b1.SelectedIndex = i;
                }
            }            
        }

        /// <summary>
        /// 下拉栏数据变更状态(十六进制全栏取值）
        /// </summary>
        /// <param name="b1"></param>
        /// <param name="dz"></param>
        /// <param name="startdz"></param>
        public void GetCbStr_Hex16(ComboBox b1, byte[] dz, int startdz)
        {
            for (int i = 0;i <b1.Items.Count;i++)
            {
                // Here the whole item text must equal the two hex digits, so an item "0A" matches
                // byte 10 but "0A=x" does not.
                if (b1.Items[i].ToString() == dz[startdz].ToString("X2"))
                {
                    b1.SelectedIndex = i;
                }
            }
        }
        /// <summary>
        ///处理技能x3状态 
        /// </summary>
        /// <param name="dz"></param>
        /// <param name="startdz"></param>
        /// <param name="trk1"></param>
        /// <param name="gb1"></param>
        /// <param name="trk2"></param>
        /// <param name="gb2"></param>
        /// <param name="trk3"></param>
        /// <param name="gb3"></param>
        /// <param name="lb1"></param>
        /// <param name="rom"></param>
        public void GetSkillCode(byte[] dz, int startdz, TrackBar trk1, GroupBox gb1, TrackBar trk2, GroupBox gb2, 
                                TrackBar trk3, GroupBox gb3,Label lb1, byte[] rom, ListBox lcb1,string s1, string s2, 
                                string s3, string s4, string s5, string s6, string s7, string s8, string s9)
        {
            // Bytes at startdz and startdz+1 each drive one trackbar directly, 0 to 255. Each
            // group box caption joins the caller's text pieces with the decimal value and its hex
            // form. Setting a trackbar Value outside its Minimum and Maximum throws.
            string str1 = dz[startdz].ToString("X2");
            trk1.Value = Convert.ToInt32(str1, 16);
            gb1.Text = s1 + Convert.ToInt32(str1, 16) + s2 + str1;
            string str2 = dz[startdz + 1].ToString("X2");
            trk2.Value = Convert.ToInt32(str2, 16);
            gb2.Text = s3 + Convert.ToInt32(str2, 16) + s2 + str2;
            string str3 = dz[startdz + 2].ToString("X2");
            string str = dz[startdz + 3].ToString("X2");
            // The third value has 12 bits: the low hex digit of byte startdz+3 becomes the leading
            // digit in front of byte startdz+2. For example, 0x34 at +2 and 0x15 at +3 give
            // "5"+"34" = 0x534 = 1332, so trk3's Maximum must cover values up to 4095.
            string num = str.Substring(str.Length - 1, 1);
            trk3.Value = Convert.ToInt32(num + str3, 16);
            gb3.Text = s4 + Convert.ToInt32(num + str3, 16) + s5;
            // Computes the same 12-bit value again, this time from rom instead of dz, so the
            // summary label reflects rom's bytes even where dz differs.
            string i38Add =
                Convert.ToInt32(rom[startdz + 3].ToString("X2").Substring(1, 1) + rom[startdz + 2].ToString("X2"), 16)
                       .ToString(CultureInfo.InvariantCulture);
            //加载技能改变代码1-从xx 到xx,2-xx xx ff 范围，3-是否使用组合技能，要触发组合技能，需要哪些条件数据
            lb1.Text = string.Format("{0}{1}{2:X2}{3}{4:X2}{5}{6:X2} {7:X2}{8}{9}",
                                     lcb1.Text.Substring(3, lcb1.Text.Length-3), s6, rom[startdz], s7,
                                     rom[startdz + 1], s8, rom[startdz + 2],rom[startdz+3], s9, i38Add);
        }

        /// <summary>
        /// Decodes the same three values and byte layout as GetSkillCode, using fixed captions and
        /// no summary label. trk3 receives the 12-bit value built from the low digit of byte
        /// startdz+3 and byte startdz+2.
        /// </summary>
        public void GetPassSkillCode(byte[] dz, int startdz, TrackBar trk1, GroupBox gb1, TrackBar trk2, GroupBox gb2,
                             TrackBar trk3, GroupBox gb3)
        {
            string str1 = dz[startdz].ToString("X2");
            trk1.Value = Convert.ToInt32(str1, 16);
            gb1.Text = string.Format("暴力值:{0}  16进制代码:{1}", Convert.ToInt32(str1, 16), str1);
            string str2 = dz[startdz + 1].ToString("X2");
            trk2.Value = Convert.ToInt32(str2, 16);
            gb2.Text = string.Format("威力加成值:{0}  16进制代码:{1}", Convert.ToInt32(str2, 16), str2);
            string str3 = dz[startdz + 2].ToString("X2");
            string str = dz[startdz + 3].ToString("X2");
            string num = str.Substring(str.Length - 1, 1);
            trk3.Value = Convert.ToInt32(num + str3, 16);
            gb3.Text = string.Format("发动需要{0}点体力", Convert.ToInt32(num + str3, 16));
        }
        /// <summary>
        /// 获取指定文件夹下所有文件类型
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns></returns>
        public List<FileInfo> GetFilesByDir(string path)
        {
            // Lists only the files directly in the folder, not in subfolders. A missing folder
            // makes GetFiles throw.
            DirectoryInfo directory = new DirectoryInfo(path);
            return directory.GetFiles().ToList();

        }

        /// <summary>
        /// 加载技能图片
        /// </summary>
        /// <param name="str">特定字符串</param>
        /// <param name="dz">数据</param>
        /// <param name="startdz">指针位置</param>
        /// <param name="len">判断的字符串长度</param>
        /// <param name="lbskill">需要比较的字符串</param>
        /// <param name="handlist">技能头部列表</param>
        /// <param name="pcimglist">picturebox</param>
        /// <param name="lb">显示地址</param>
        public void GetSkillImageCode(string str, byte[] dz, int startdz, int len, ListBox lbskill, ListBox handlist, PictureBox pcimglist, Label lb)
        {

            // Leaves everything untouched, including lb, unless lbskill's text begins with str. A
            // len greater than the text length throws.
            if(lbskill.Text.Substring(0,len) != str)
            {
                return;
            }

            for (int i = 0;i < handlist.Items.Count; i++)
            {
                if (handlist.Items[i].ToString().Substring(0,2) == dz[startdz].ToString("X2"))
                {
                    handlist.SelectedIndex = i;
                    //获取文件路径
                    //获取文件名
                    //获取指定的文件名
                    foreach (var item in GetFilesByDir("data\\img").Where(fi => fi.Name.StartsWith(dz[startdz].ToString("X2"), StringComparison.Ordinal)))
                    { 
                        // Images are searched in data\img relative to the working directory. Each
                        // file whose name starts with the hex code overwrites ImageLocation, so
                        // the last one listed wins. If no file matches, the previous picture
                        // stays.
                        pcimglist.ImageLocation = item.FullName;
                    }
                }
            }
            // Shows the offset, not the byte, as hex padded to at least two digits; for example,
            // startdz 300 gives "0x12C".
            lb.Text = "0x" + startdz.ToString("X2"); 
        }
        public void GetPassCode(ListBox lb, int st, TextBox t1, byte[] dz, int startdz, Label lb1)
        {
            // Acts only while list item st is selected.
            if (lb.SelectedIndex != st)
            {
                return;
            }
            t1.Text = dz[startdz].ToString("X2");
            // The test "j / 4 + 160 in [160+n, 161+n)" reduces to integer j / 4 == n. So bytes 8
            // to 47 map to labels 2 to 11 in steps of four: 0x2A = 42, and 42 / 4 = 10, giving
            // label 10号. Bytes 60 to 63 give 随机. Any other byte leaves lb1 unchanged.
            int j = dz[startdz];
            if ((j / 4 + 160 >= 162) && (j / 4 + 160 < 163)) { lb1.Text = "2号"; }
            if ((j / 4 + 160 >= 163) && (j / 4 + 160 < 164)) { lb1.Text = "3号"; }
            if ((j / 4 + 160 >= 164) && (j / 4 + 160 < 165)) { lb1.Text = "4号"; }
            if ((j / 4 + 160 >= 165) && (j / 4 + 160 < 166)) { lb1.Text = "5号"; }
            if ((j / 4 + 160 >= 166) && (j / 4 + 160 < 167)) { lb1.Text = "6号"; }
            if ((j / 4 + 160 >= 167) && (j / 4 + 160 < 168)) { lb1.Text = "7号"; }
            if ((j / 4 + 160 >= 168) && (j / 4 + 160 < 169)) { lb1.Text = "8号"; }
            if ((j / 4 + 160 >= 169) && (j / 4 + 160 < 170)) { lb1.Text = "9号"; }
            if ((j / 4 + 160 >= 170) && (j / 4 + 160 < 171)) { lb1.Text = "10号"; }
            if ((j / 4 + 160 >= 171) && (j / 4 + 160 < 172)) { lb1.Text = "11号"; }
            if ((j / 4 + 160 >= 175) && (j / 4 + 160 < 176)) { lb1.Text = "随机"; }
            
        }

        //tb.text 08 - 2F
        public void tb08_2f( TextBox tb)
        {
            // Valid codes are exactly the uppercase hex strings 08 to 2F and 3C to 3F, the same
            // byte ranges GetPassCode turns into a label. Lowercase input such as "0a" is shown
            // red.
            if(  tb.Text == "08" || tb.Text == "09" || tb.Text == "0A" || tb.Text == "0B" || tb.Text == "0C" || tb.Text == "0D" || tb.Text == "0E" || 
                 tb.Text == "0F" || tb.Text == "10" || tb.Text == "11" || tb.Text == "12" || tb.Text == "13" || tb.Text == "14" || tb.Text == "15" ||
                 tb.Text == "16" || tb.Text == "17" || tb.Text == "18" || tb.Text == "19" || tb.Text == "1A" || tb.Text == "1B" || tb.Text == "1C" ||
                 tb.Text == "1D" || tb.Text == "1E" || tb.Text == "1F" || tb.Text == "20" || tb.Text == "21" || tb.Text == "22" || tb.Text == "23" ||
                tb.Text == "24" || tb.Text == "25" || tb.Text == "26" || tb.Text == "27" || tb.Text == "28" || tb.Text == "29" || tb.Text == "2A" ||
                tb.Text == "2B" || tb.Text == "2C" || tb.Text == "2D" || tb.Text == "2E" || tb.Text == "2F" || tb.Text == "3C" || tb.Text == "3D" ||
                tb.Text == "3E" || tb.Text == "3F")
            {
                tb.BackColor = Color.White;
            }
            else
            {
                tb.BackColor = Color.Red;
            }
        }

        public void GetFormation(byte[] dz, int startdz, ComboBox zx, ComboBox zs)
        {
            // Splits the byte's two hex digits: the high digit becomes zs's index and the low
            // digit zx's index, so 0x23 gives zs 2 and zx 3. Each digit is parsed as decimal, so a
            // byte containing a digit A to F throws, as does an index beyond either list.
            var str1 = dz[startdz].ToString("X2");
            var str2 = Convert.ToInt32(str1.Substring(0, 1));
            var str3 = Convert.ToInt32(str1.Substring(1, 1));
            zx.SelectedIndex = str3;
            zs.SelectedIndex = str2;

        }
        /// <summary>
        /// 加载txt文件
        /// </summary>
        /// <param name="loact"></param>
        /// <param name="cb"></param>
        public void LoadTxtCb(string loact, ComboBox cb)
        {
            // Appends each line of the file as one item and keeps any existing items. OpenText
            // reads the file as UTF-8.
            FileInfo txtList = new FileInfo(loact);
            StreamReader strList = txtList.OpenText();
            string inputL;
            while ((inputL = strList.ReadLine()) != null) { cb.Items.Add(inputL); }
            strList.Dispose();
        }

        /// <summary>
        /// 加载txt文件
        /// </summary>
        /// <param name="loact"></param>
        /// <param name="cb"></param>
        public void LoadTxtToolCb(string loact, ToolStripComboBox cb)
        {
            FileInfo txtList = new FileInfo(loact);
            StreamReader strList = txtList.OpenText();
            string inputL;
            while ((inputL = strList.ReadLine()) != null) { cb.Items.Add(inputL); }
            strList.Dispose();
        }
        /// <summary>
        /// ListBox counterpart of LoadTxtCb, appending one item per line.
        /// </summary>
        public void LoadTxtLb(string loact, ListBox lb)
        {
            FileInfo txtList = new FileInfo(loact);
            StreamReader strList = txtList.OpenText();
            string inputL;
            while ((inputL = strList.ReadLine()) != null) { lb.Items.Add(inputL); }
            strList.Dispose();
        }

        /// <summary>
        /// Stores the selected index itself as the byte, the inverse of GetCbId. No selection (-1),
        /// or an index over 255, makes Convert.ToByte throw before anything is written.
        /// </summary>
        public void SaveCb10(byte[] dz, string romPath, ComboBox cb1, int index)
        {
            new byte[] { Convert.ToByte(cb1.SelectedIndex) }.CopyTo(dz, index);
            
            //写入rom文件
            Backed(romPath,dz);
        }

        public void SaveLb10(byte[] dz, string romPath, ListBox cb1, int index)
        {
            new byte[] { Convert.ToByte(cb1.SelectedIndex) }.CopyTo(dz, index);
            
            //写入rom文件
            Backed(romPath, dz);
        }

        /// <summary>
        /// Stores the trackbar value as one byte; values over 255 throw before dz changes.
        /// </summary>
        public void SaveTb0(byte[] dz, string romPath, TrackBar cb1, int index)
        {
            new byte[] { Convert.ToByte(cb1.Value) }.CopyTo(dz, index);

            //写入rom文件
            Backed(romPath, dz);
        }
        /// <summary>
        /// Parses the first two characters of the selected item as hex, the inverse of
        /// GetCbFrist16_Hex16; an item "0A xxx" stores 0x0A.
        /// </summary>
        public void SaveCb16(byte[] dz, string romPath, ComboBox cb1, int index)
        {
            //字节
            var newReal = Convert.ToByte(Convert.ToInt32(cb1.SelectedItem.ToString().Substring(0, 2), 16));
            new byte[] { newReal }.CopyTo(dz, index);
            
            //写入rom文件
            Backed(romPath, dz);
        }

        /// <summary>
        /// Parses the text as decimal. Empty or non-numeric text throws FormatException, and values
        /// outside 0 to 255 throw OverflowException; in both cases neither dz nor the file changes.
        /// </summary>
        public void SaveTxt10(byte[] dz, string romPath, TextBox cb1, int index)
        {
            //字节
            var newret = Convert.ToByte(Convert.ToInt32(cb1.Text, 10));
            new byte[] { newret }.CopyTo(dz, index);
            
            //写入rom文件
            Backed(romPath, dz);
        }
        /// <summary>
        /// Same as SaveTxt10, but the text is read as hex, so "FF" stores 255.
        /// </summary>
        public void SaveTxt16(byte[] dz, string romPath, TextBox cb1, int index)
        {
            //字节
            var newret = Convert.ToByte(Convert.ToInt32(cb1.Text, 16));
            new byte[] { newret }.CopyTo(dz, index);
            
            //写入rom文件
            Backed(romPath, dz);
        }
        /// <summary>
        /// Copies the whole byt array starting at index; it must fit inside dz or CopyTo throws.
        /// </summary>
        public void SaveCbl10(byte[] dz, string romPath, byte[] byt, int index)
        {
            byt.CopyTo(dz, index);
            //写入rom文件
            Backed(romPath,dz);
        }

        /// <summary>
        /// 保存HP变量（0003 = 255
        /// </summary>
        /// <param name="hp"></param>
        /// <param name="dz"></param>
        /// <param name="index"></param>
        /// <param name="romPath"></param>
        public void SaveHpLow( string hp, byte[] dz, int index, string romPath)
        {
            // Writes a 16-bit little-endian value whose high byte is zero: "200" stores C8 00. The
            // byte after index is always overwritten with 0.
            byte tt1 = Convert.ToByte(hp);
           new byte[] {tt1, 0x00}.CopyTo(dz, index);
            //写入rom文件
            Backed(romPath, dz);
        }
        public void SaveHpHight( string hp, byte[] dz, int index, string romPath)
        {
            // Splits the decimal value into a low byte and the remaining high part. For example,
            // 300 formats as "12C": the leading "1" becomes the second byte and "2C" the first,
            // storing 2C 01 in little-endian order. X3 pads to at least three digits, so 200 gives
            // "0C8" and stores C8 00.
            var str1 = Convert.ToInt32(hp,10);
            string hexstr = str1.ToString("X3");
            int fir2 = Convert.ToInt32(hexstr.Substring(0, hexstr.Length - 2), 16);
            string sec2 = hexstr.Substring(hexstr.Length - 2, 1);
            string trd2 = hexstr.Substring(hexstr.Length - 1, 1);
            int fir3 = Convert.ToInt32(sec2 + trd2, 16);


            byte tt1 = Convert.ToByte(fir2);
            byte tt2 = Convert.ToByte(fir3);
            new byte[] { tt2, tt1 }.CopyTo(dz, index);
            
            
            //写入rom文件
            Backed(romPath, dz);
        }
        public void Save2_1Low(string hp, string hp2,  byte[] dz, int index, string romPath)
        {
            // Stores two hex strings as consecutive bytes in the order given.
            var tt1 = Convert.ToByte(Convert.ToInt32(hp, 16));
            var tt2 = Convert.ToByte(Convert.ToInt32(hp2, 16));
            new byte[] { tt1, tt2 }.CopyTo(dz, index);
            
            //写入rom文件
            Backed(romPath, dz);
        }
        public void Save2_1Hight(string hp, string hp2, byte[] dz, int index, string romPath)
        {
            // Packs a 12-bit decimal value together with a separate hex digit hp2. The value's
            // last two hex digits form the first byte, and its leading digit becomes the low digit
            // of the second byte, with hp2 as that byte's high digit. For example, hp "300"
            // ("12C") with hp2 "A" gives 2C A1, the layout GetSkillCode reads back. hp must be at
            // least 256 so that a third hex digit exists for Substring(2, 1).
            var str1 = Convert.ToInt32(hp, 10);
            string hexstr = str1.ToString("X2");
            string fir2 = hexstr.Substring(0, 1);
            string sec2 = hexstr.Substring(1, 1);
            string trd2 = hexstr.Substring(2, 1);
            int fir3 = Convert.ToInt32(sec2 + trd2, 16);


            var tt1 = Convert.ToByte(Convert.ToInt32(hp2 + fir2, 16));
            var tt2 = Convert.ToByte(fir3);
            new byte[] { tt2, tt1 }.CopyTo(dz, index);
           
            //写入rom文件
            Backed(romPath, dz);
        }
        public void SaveSkillHeadListBox(byte[] dz, string romPath, ListBox cb1, int index)
        {
            //字节
            var hex5 = Convert.ToByte(cb1.Text.Substring(0, 2), 16);
            // Writes two bytes starting one position before index. The first is a prefix byte:
            // 0x31 when the selected code is 9E or B0, 0x30 otherwise. The second is the code
            // itself, at index. With index 0 the write would start at -1 and throw.
            byte[] byte5;
            if (cb1.Text.Substring(0, 2) == "9E" || cb1.Text.Substring(0, 2) == "B0" )
            {
            byte5 = new byte[] { 0x31, hex5 };
            }
            else
            {
            byte5 = new byte[] { 0x30, hex5 };
            }
            byte5.CopyTo(dz, index -1);
            
            //写入rom文件
            Backed(romPath, dz);
        }
         /// <summary>
         /// Chooses the prefix byte from two sources: lb2's leading code picks a group, and cb1's
         /// code picks within that group's pair, where 9E or B0 take the first of the pair. The
         /// four group tests below are disjoint, so at most one writes and saves. If lb2 matches
         /// none, dz and the file stay unchanged.
         /// </summary>
         public void SaveSkillHeadListBoxBug(byte[] dz, string romPath, ListBox cb1, int index,ListBox lb2)
        {
            //字节
            var hex5 = Convert.ToByte(cb1.Text.Substring(0, 2), 16);
            byte[] byte5;  
            //判断为休息技能
             if  (lb2.Text.Substring(0, 2) == "40" || lb2.Text.Substring(0, 2) == "42" 
                || lb2.Text.Substring(0, 2) == "44" || lb2.Text.Substring(0, 2) == "46" 
                || lb2.Text.Substring(0, 2) == "48" || lb2.Text.Substring(0, 2) == "50" 
                || lb2.Text.Substring(0, 2) == "52" || lb2.Text.Substring(0, 2) == "29" 
                || lb2.Text.Substring(0, 2) == "54" || lb2.Text.Substring(0, 2) == "56" 
                || lb2.Text.Substring(0, 2) == "58" || lb2.Text.Substring(0, 2) == "61" 
                || lb2.Text.Substring(0, 2) == "63" || lb2.Text.Substring(0, 2) == "90" 
                || lb2.Text.Substring(0, 2) == "92" || lb2.Text.Substring(0, 2) == "64" 
                || lb2.Text.Substring(0, 2) == "66"                
                )
                 {
                     if (cb1.Text.Substring(0, 2) == "9E" || cb1.Text.Substring(0, 2) == "B0")
                     {
                         byte5 = new byte[] { 0x55, hex5 };
                     }
                     else
                     {
                         byte5 = new byte[] { 0x4F, hex5 };
                     }
                     byte5.CopyTo(dz, index - 1);
                     //写入rom文件
                     Backed(romPath, dz);
                 }
             //判断为休息技能
             if (lb2.Text.Substring(0, 2) == "41" || lb2.Text.Substring(0, 2) == "43"
                || lb2.Text.Substring(0, 2) == "45" || lb2.Text.Substring(0, 2) == "47"
                || lb2.Text.Substring(0, 2) == "49" || lb2.Text.Substring(0, 2) == "51"
                || lb2.Text.Substring(0, 2) == "53" || lb2.Text.Substring(0, 2) == "28"
                || lb2.Text.Substring(0, 2) == "55" || lb2.Text.Substring(0, 2) == "57"
                || lb2.Text.Substring(0, 2) == "59" || lb2.Text.Substring(0, 2) == "60"
                || lb2.Text.Substring(0, 2) == "62" || lb2.Text.Substring(0, 2) == "91"
                || lb2.Text.Substring(0, 2) == "93" || lb2.Text.Substring(0, 2) == "65"
                || lb2.Text.Substring(0, 2) == "67"
                )
             {
                 // Second group uses the same 0x31/0x30 prefixes as SaveSkillHeadListBox.
                 if (cb1.Text.Substring(0, 2) == "9E" || cb1.Text.Substring(0, 2) == "B0")
                 {
                     byte5 = new byte[] { 0x31, hex5 };
                 }
                 else
                 {
                     byte5 = new byte[] { 0x30, hex5 };
                 }
                 byte5.CopyTo(dz, index - 1);
                 //写入rom文件
                 Backed(romPath, dz);
             }

            // Item texts starting "13 " get the first group's 0x55/0x4F prefixes. This
            // three-character test needs lb2's text to be at least three characters long.
            if (lb2.Text.Substring(0,3) == "13 ")
            {
                if (cb1.Text.Substring(0, 2) == "9E" || cb1.Text.Substring(0, 2) == "B0")
                {
                    byte5 = new byte[] { 0x55, hex5 };
                }
                else
                {
                    byte5 = new byte[] { 0x4F, hex5 };
                }
                byte5.CopyTo(dz, index - 1);
                //写入rom文件
                Backed(romPath, dz);
            }

            // Item texts starting "12 " get the second group's 0x31/0x30 prefixes.
            if (lb2.Text.Substring(0, 3) == "12 ")
            {
                if (cb1.Text.Substring(0, 2) == "9E" || cb1.Text.Substring(0, 2) == "B0")
                {
                    byte5 = new byte[] { 0x31, hex5 };
                }
                else
                {
                    byte5 = new byte[] { 0x30, hex5 };
                }
                byte5.CopyTo(dz, index - 1);
                //写入rom文件
                Backed(romPath, dz);
            }
        }
        public void SaveLb(byte[] dz, string romPath, ListBox cb1, int index)
        {
            //字节
            var hex5 = Convert.ToByte(cb1.Text.Substring(0, 2), 16);

            // Stores the first two characters of the selected item parsed as hex, the inverse of
            // GetLbFrist16_Hex16.
            new byte[] { hex5 }.CopyTo(dz, index);
            //写入rom文件
            Backed(romPath, dz);
        }
        /// <summary>
        /// Same decimal conversion and failure behaviour as SaveTxt10.
        /// </summary>
        public void SaveTxtBox10(byte[] dz, string romPath, TextBox tb1, int index)
        {
            //字节
            var newret = Convert.ToByte(Convert.ToInt32(tb1.Text, 10));
            new byte[] { newret }.CopyTo(dz, index);
            
            //写入rom文件
            Backed(romPath, dz);
        }
        public void SaveSmall255(byte[] dz, int index, string romPath, string str)
        {
            // Reads the current 12-bit value the same way GetSkillCode does: the low digit of byte
            // index+1 in front of byte index. If that value is above 255, the second byte is
            // decremented by one and str becomes the low byte. For example, 2C A1 (0x12C = 300)
            // with str "200" becomes C8 A0. Otherwise only the low byte is replaced.
            string str1 = dz[index].ToString("X2");
            string str2 = dz[index+1].ToString("X2");
            string fir2 = str2.Substring(str2.Length - 1, 1);
            int fir3 = Convert.ToInt32(fir2 + str1, 16);
            if (fir3 > 255)
            {
                int i38Add = dz[index + 1] - 1;
                var str3 = Convert.ToByte(str);
                var byt = Convert.ToByte(i38Add);
                new byte[] { str3, byt }.CopyTo(dz, index);
                Backed(romPath, dz);
            }
            else
            {
                var tt1 = Convert.ToByte(str);
                new byte[] { tt1 }.CopyTo(dz, index);
                Backed(romPath, dz);
            }
            
           
        }
        public void SaveBig255(byte[] dz, int index, string romPath, string str)
        {
            // Writes a new value above 255 using only its last two hex digits as the low byte. str
            // must have at least three hex digits (256 or more) for Substring(2, 1). If the stored
            // value is already above 255, only the low byte changes. Otherwise the second byte is
            // incremented by one: C8 A0 with str "300" becomes 2C A1, and a second byte of FF
            // makes Convert.ToByte(256) throw.
            var str1 = Convert.ToInt32(str, 10);
            string hexstr = str1.ToString("X2");
            string sec2 = hexstr.Substring(1, 1);
            string trd2 = hexstr.Substring(2, 1);
            int fir3 = Convert.ToInt32(sec2 + trd2, 16);
            string str2 = dz[index].ToString("X2");
            string trd23 = dz[index + 1].ToString("X2");
            string frd2 = trd23.Substring(trd23.Length - 1, 1);
            int fir32 = Convert.ToInt32(frd2 + str2, 16);
            if (fir32 > 255)
            {
                var tt1 = Convert.ToByte(fir3);
                new byte[] { tt1 }.CopyTo(dz, index);
                Backed(romPath, dz);
            }
            else
            {
                int i38Add = dz[index + 1] + 1;
                var str3 = Convert.ToByte(fir3);
                var byt = Convert.ToByte(i38Add);
                new byte[] { str3, byt }.CopyTo(dz, index);
                Backed(romPath, dz);
            }
        }
        public void SaveFormation(byte[] dz, int index, string romPath, ComboBox cb1, ComboBox cb2)
        {
            // Concatenates the two indexes as decimal text and parses the result as hex. This is
            // the inverse of GetFormation when cb1 is the zs list: indexes 2 and 3 give "23" =
            // 0x23. Indexes above 9 add digits; 1 and 10 give "110", which exceeds 255 and throws.
            var str1 = cb1.SelectedIndex.ToString(CultureInfo.InvariantCulture);
            var str2 = cb2.SelectedIndex.ToString(CultureInfo.InvariantCulture);
            var byt = Convert.ToByte(Convert.ToInt32(str1 + str2, 16));
            new byte[] { byt }.CopyTo(dz, index);
            
            //写入rom文件
            Backed(romPath, dz);
        }
        
        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="romPath">保存文件地址</param>
        /// <param name="hex">数据</param>
        public void Backed(string romPath, byte[] hex)
        {
            // The backup name comes from the local time, formatted with the invariant culture,
            // with '/', ' ' and ':' replaced by '_', so the name changes once per second. A second
            // save within the same second finds the file and skips the copy, keeping that second's
            // first backup. The Rom_backups folder is relative to the working directory and must
            // exist for File.Copy to succeed.
            DateTime now = DateTime.Now;
            if (!File.Exists("Rom_backups/" + now.ToLocalTime().ToString(CultureInfo.InvariantCulture).Replace("/", "_").Replace(" ", "_").Replace(":", "_") + ".nes"))
            {
                File.Copy(romPath, "Rom_backups/" + now.ToLocalTime().ToString(CultureInfo.InvariantCulture).Replace("/", "_").Replace(" ", "_").Replace(":", "_") + ".nes");
            }
            // The copy is taken before FileMode.Create truncates romPath, so the backup holds the
            // file as it was before this save. If the copy throws, the ROM is not rewritten. The
            // whole array is then written, replacing the previous content.
            FileStream fs = new FileStream(romPath, FileMode.Create, FileAccess.ReadWrite);
            fs.Write(hex, 0, hex.Length);
            fs.Flush();
            fs.Close();
        }


        /// <summary>
        /// Deletes the file at str when it exists.
        /// </summary>
        public void checkfile_delet(string str)
        {
            //字符是否存在
            if (File.Exists(str))
            {
                //删除指定文件
                File.Delete(str);
            }
        }
        /// <summary>
        /// 从数据保存rom
        /// </summary>
        /// <param name="hom"></param>
        /// <param name="dz"></param>
        public void Savemod(string hom,byte[] dz)
        {
            // Writes the whole array to hom like Backed does, but takes no backup; an existing
            // file is truncated first.
            FileStream save = new FileStream(hom, FileMode.Create, FileAccess.ReadWrite);
            save.Write(dz, 0, dz.Length);
            save.Flush();
            save.Close();
        }


        /// <summary>
        /// 去除文件的只读属性
        /// </summary>
        /// <param name="cfile"></param>
        public void DelFile(string cfile)
        {
            // An empty path returns at once. When ReadOnly appears in the attribute text, the
            // attributes are set to Normal, which also clears every other attribute such as
            // Hidden.
            if (cfile.Equals(""))
                return;
            FileInfo fileInfo = new FileInfo(cfile);
            if (fileInfo.Attributes.ToString().IndexOf(FileAttributes.ReadOnly.ToString(), StringComparison.Ordinal) != -1)
            {
                fileInfo.Attributes = FileAttributes.Normal;
            }
        }
        public void LoadTxtShow(string cfile)
        {
            // Reads the whole file as UTF-8 and shows it in a single message box.
            StreamReader s = new StreamReader(cfile, Encoding.UTF8);
            string Conter_Str = s.ReadToEnd();
            s.Close();
            MessageBox.Show(Conter_Str);
        }
        public void LoadTxt(string cfile, string lstr)
        {
            StreamReader s = new StreamReader(cfile, Encoding.UTF8);
            string Conter_Str = s.ReadToEnd();
            s.Close();
           
        }
        public void LoadTxtConter(string cfile, Control c)
        {
            // Replaces the control's text with the entire UTF-8 file content.
            StreamReader s = new StreamReader(cfile, Encoding.UTF8);
            var timeIndex = s.ReadToEnd();
            s.Close();
            c.Text = timeIndex;
        }
        public void SetConter(string str, FlowLayoutPanel fl, EventHandler sb)
        {
            // The RichTextBox only splits str into lines. Each line becomes a 25 by 25 button
            // whose Text and Tag hold the line and whose Click runs sb, which receives the button
            // as sender. Buttons are appended after any already in the panel.
            RichTextBox richTextBox1 = new RichTextBox { Text = str};
            Button[] h = new Button[(richTextBox1.Lines.Length)];
            for (var i = 0; i < richTextBox1.Lines.Length; i++)
            {
                h[i] = new Button { Text = richTextBox1.Lines[i], Size = new Size(25, 25),Tag = richTextBox1.Lines[i],FlatStyle = FlatStyle.System};
                h[i].Click += sb;
                fl.Controls.Add(h[i]);
            }
        }

        public void SetConter_Str(string str,TableLayoutPanel fl)
        {
            RichTextBox richTextBox1 = new RichTextBox();
            StreamReader s = new StreamReader(str, Encoding.UTF8);
            richTextBox1.Text = s.ReadToEnd();
            s.Close();
            ComboBox[] cb = new ComboBox[(richTextBox1.Lines.Length)];
            Label[] lc = new Label[(richTextBox1.Lines.Length)];
            // The first 14 lines are skipped. Each later line must contain the markers ③, ④ and ⑤
            // in that order, optionally preceded by ②. The text between ② and ③ is a pair written
            // "a=b", between ③ and ④ the control type, between ④ and ⑤ a name, and after ⑤ a
            // description. A line missing ③, ④ or ⑤ makes Substring throw.
            for (var i = 14; i < richTextBox1.Lines.Length; i++)
            {
                String strx = richTextBox1.Lines[i];
                string strmr, strlx, strn, strm;
                int i1 = strx.IndexOf('③');
                int i2 = strx.IndexOf('④');
                int i3 = strx.IndexOf('⑤');
                if (strx.Contains("②")) { int i4 = strx.IndexOf('②'); strmr = strx.Substring(i4 + 1, i1 - i4 - 1); }
                else { strmr = ""; }
                strlx = strx.Substring(i1 + 1, i2 - i1 - 1);
                strn = strx.Substring(i2 + 1, i3 - i2 - 1);
                strm = strx.Substring(i3 + 1, strx.Length - i3 - 1);
                // Only types CB and CK add controls; any other type skips the line.
                switch (strlx)
                {
                    case "CB":
                        {
                            cb[i] = new ComboBox { Tag = strn, DropDownStyle = ComboBoxStyle.DropDownList };
                            // CB creates a drop-down list of all 256 byte values shown as hex and
                            // decimal, such as "1A--26", tagged with the name and followed by a
                            // label "name=description".
                            for (int j = 0; j <= 255; j++)
                            {
                                cb[i].Items.Add(j.ToString("X2") + "--" + j);
                            }
                            lc[i] = new Label { Text = strn + "=" + strm, AutoSize = true };
                            fl.Controls.Add(cb[i]); fl.Controls.Add(lc[i]);
                            break;
                        }
                    case "CK":
                        {
                            // CK parses the name as hex into TabIndex and keeps the pair in Tag.
                            // Its label shows the part before '=' as default data and the part
                            // after as modified data, so a CK line needs ② and an '=' before ③, or
                            // Substring throws.
                            CheckBox CK = new CheckBox { TabIndex = Convert.ToInt32(strn, 16), Tag = strmr };
                            int vv = strmr.IndexOf('=');
                            lc[i] = new Label { Text = strn + "=" + strm + " 默认的数据：" + strmr.Substring(0, vv) + " 修改过数据：" + strmr.Substring(vv + 1, strmr.Length - vv - 1), AutoSize = true };
                            fl.Controls.Add(CK); fl.Controls.Add(lc[i]);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Builds the same buttons as SetConter, with the lines read from a UTF-8 file instead of a
        /// string.
        /// </summary>
        public void SetConter1(FlowLayoutPanel fl, EventHandler sb, string cfile)
        {
            RichTextBox richTextBox1 = new RichTextBox();
            StreamReader s = new StreamReader(cfile, Encoding.UTF8);
            richTextBox1.Text = s.ReadToEnd();
            s.Close();
            Button[] h = new Button[(richTextBox1.Lines.Length)];
            for (var i = 0; i < richTextBox1.Lines.Length; i++)
            {
                h[i] = new Button { Text = richTextBox1.Lines[i], Size = new Size(25, 25), Tag = richTextBox1.Lines[i], FlatStyle = FlatStyle.System };
                h[i].Click += sb;
                fl.Controls.Add(h[i]);
            }
        }
        public void ComboBoxEnable(ComboBox cb1, int index)
        {
            // A disabled combo box keeps its current selection.
            if (!cb1.Enabled)
            {
                return;
            }
            cb1.SelectedIndex = index;
        }
        public void TxtEnable(TextBox tb, ComboBox cb)
        {
            tb.Visible = false;
            cb.Visible = true;
        }
        public void ComboBSeIn(TextBox tb, ComboBox cb)
        {
            tb.Visible = true;
            // The text box receives whatever follows the first '=' in the combo text. With no '=',
            // IndexOf returns -1 and the whole text is copied.
            tb.Text = cb.Text.Substring(cb.Text.IndexOf('=') + 1);
            cb.Visible = false;
        }

        public bool Txttrue(ListBox atcPalyerList)
        {
            // True when the first two characters of the selected item are one of the listed
            // uppercase hex codes; a text shorter than two characters throws.
            return atcPalyerList.Text.Substring(0, 2) == "26" || atcPalyerList.Text.Substring(0, 2) == "33" || atcPalyerList.Text.Substring(0, 2) == "39" ||
                atcPalyerList.Text.Substring(0, 2) == "40" || atcPalyerList.Text.Substring(0, 2) == "4C" || atcPalyerList.Text.Substring(0, 2) == "52" ||
                atcPalyerList.Text.Substring(0, 2) == "56" || atcPalyerList.Text.Substring(0, 2) == "5B" || atcPalyerList.Text.Substring(0, 2) == "69" ||
                atcPalyerList.Text.Substring(0, 2) == "74" || atcPalyerList.Text.Substring(0, 2) == "76" || atcPalyerList.Text.Substring(0, 2) == "79" ||
                atcPalyerList.Text.Substring(0, 2) == "7E" || atcPalyerList.Text.Substring(0, 2) == "81" || atcPalyerList.Text.Substring(0, 2) == "84" ||
                atcPalyerList.Text.Substring(0, 2) == "87" || atcPalyerList.Text.Substring(0, 2) == "8A" || atcPalyerList.Text.Substring(0, 2) == "8F" ||
                atcPalyerList.Text.Substring(0, 2) == "92" || atcPalyerList.Text.Substring(0, 2) == "97" || atcPalyerList.Text.Substring(0, 2) == "9A" ||
                atcPalyerList.Text.Substring(0, 2) == "9F" || atcPalyerList.Text.Substring(0, 2) == "A2" || atcPalyerList.Text.Substring(0, 2) == "A5" ||
                atcPalyerList.Text.Substring(0, 2) == "A8" || atcPalyerList.Text.Substring(0, 2) == "AB" || atcPalyerList.Text.Substring(0, 2) == "AE" ||
                atcPalyerList.Text.Substring(0, 2) == "B1" || atcPalyerList.Text.Substring(0, 2) == "B5" || atcPalyerList.Text.Substring(0, 2) == "BA" ||
                atcPalyerList.Text.Substring(0, 2) == "BD" || atcPalyerList.Text.Substring(0, 2) == "C2" || atcPalyerList.Text.Substring(0, 2) == "C5";
        }

        /// <summary>
        /// The label shows str1 followed by atcList's text for codes Txttrue accepts, and str2
        /// followed by it for all others.
        /// </summary>
        public void AiTxt(ListBox atcPalyerList, Label lb, ListBox atcList,string str1,string str2)
        {
        //加载号令ai说明
            if (Txttrue(atcPalyerList))
            {
                lb.Text = str1 + atcList.Text;
            }
            else
            {
                lb.Text = str2 + atcList.Text;
            }
        }
        public void LoadColor(TabControl tb,Color co)
        {
            // Colours every tab page; the TabControl's own background is not changed.
            for (int ii = 0; ii < tb.TabCount; ii++)
            {
                tb.TabPages[ii].BackColor = co;
            }
        }
        public void Getxiaoxiangimg(PictureBox pic,Control cb,string str)
        {
            // Collects the file names in folder str, then assigns each name whose first two
            // characters equal those of cb's text in turn. The last match in listing order is
            // therefore displayed, and no match leaves the picture as it was. A file name shorter
            // than two characters makes Substring throw.
            DirectoryInfo dir = new DirectoryInfo(str);
            FileInfo[] finfo = dir.GetFiles("*.*");
            System.Windows.Forms.ListBox ddd = new System.Windows.Forms.ListBox();
            foreach (FileInfo fi in finfo)
            {
                ddd.Items.Add(fi.Name);
            }
            foreach (var q in ddd.Items.Cast<object>().Where(t => cb.Text.Substring(0,2) == t.ToString().Substring(0,2)).Where(t => t != null))
            {
                pic.ImageLocation = (str + @"\" + q);
            }

        }

        public void CheckTimer(CheckBox cb,System.Windows.Forms.Timer tr)
        {
            // Enables the timer while the box is checked and disables it otherwise.
            if (cb.Checked)
            {
                tr.Enabled = true;
            }
            if (!cb.Checked)
            {
                tr.Enabled = false;
            }
        }
        public void SetFont(System.Windows.Forms.Form fmForm, string fontName)
        {
            // The font is applied only if an installed family has exactly that name, so an unknown
            // name leaves the form's font unchanged. The size is fixed at 9 points.
            foreach (var f in FontFamily.Families.Where(f => f.Name == fontName))
            {
                fmForm.Font = new Font(fontName, 9, FontStyle.Regular);
            }
        }

        /// <summary>
        /// 设置单独内层指定组件的字体类型
        /// </summary>
        /// <param name="c">控件</param>
        /// <param name="fontName">字体</param>
        public void SetFontc(System.Windows.Forms.Control c, string fontName)
        {
            // Single-control version of SetFont, with the same exact-name check and fixed size.
            foreach (var f in FontFamily.Families.Where(f => f.Name == fontName))
            {
                c.Font = new Font(fontName, 9, FontStyle.Regular);
            }
        }
        /// <summary>
        /// 加载字体
        /// </summary>
        /// <param name="fmForm"></param>
        public void LoadFont(System.Windows.Forms.Form fmForm)
        {
            try
            {
                // Loads data\font.ttf from the application folder into a private collection and
                // uses its first family at 9 points. Any failure, such as a missing file, shows a
                // bilingual warning and leaves the current font in place.
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                pfc.AddFontFile(System.Windows.Forms.Application.StartupPath + @"\data\font.ttf");   //加载字体文件位置
                Font myfont = new Font(pfc.Families[0].Name, 9, FontStyle.Regular, GraphicsUnit.Point, 134);
                fmForm.Font = myfont;
            }
            catch
            {
                MessageBox.Show("字体不存在或加载失败,程序将以默认字体显示\r\nCon't find font,use default font.",
                                "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }                
        }


        /// <summary>
        /// 加载单独的内层组件字体类型
        /// </summary>
        /// <param name="c"></param>
        public void LoadFontc(System.Windows.Forms.Control c)
        {
            try
            {
                // Loads the font the same way as LoadFont, but failures are swallowed without a
                // message.
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                pfc.AddFontFile(System.Windows.Forms.Application.StartupPath + @"\data\font.ttf");   //加载字体文件位置
                Font myfont = new Font(pfc.Families[0].Name, 9, FontStyle.Regular, GraphicsUnit.Point, 134);
                c.Font = myfont;
            }
            catch
            {


            }
        }

        /// <summary>
        /// 统一设置按钮FlatStyle
        /// </summary>
        /// <param name="control"></param>
        public void Focontrol(Control control)
        {
            // Walks the control tree. Buttons, combo boxes, radio buttons, labels and check boxes
            // get uniform styles, with Popup buttons left as they are. Only controls of other
            // types, such as panels and group boxes, are descended into. Combo boxes become
            // DropDownList, so typed text is no longer accepted.
            foreach (Control contr in control.Controls)
            {
                if (contr != null)
                {
                    if (contr is System.Windows.Forms.Button)
                    {

                        var buString = contr as System.Windows.Forms.Button;
                        if (buString != null && buString.FlatStyle != FlatStyle.Popup) buString.FlatStyle = FlatStyle.System;
                    }
                    else if (contr is System.Windows.Forms.ComboBox)
                    {
                        (contr as System.Windows.Forms.ComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
                    }
                    else if (contr is System.Windows.Forms.RadioButton)
                    {
                        (contr as System.Windows.Forms.RadioButton).FlatStyle = FlatStyle.System ;
                    }
                    else if (contr is System.Windows.Forms.Label)
                    {
                        (contr as System.Windows.Forms.Label).FlatStyle = FlatStyle.Standard;
                    }
                    else if (contr is System.Windows.Forms.CheckBox)
                    {
                        (contr as CheckBox).FlatStyle = FlatStyle.System;
                    }
                    else
                    {
                        Focontrol(contr);
                    }
                }
            }
        }

        /// <summary>
        /// Initialization vector shared by EncryptDes and DecryptDes; both must use the same bytes
        /// for a string to decrypt.
        /// </summary>
        private static readonly byte[] Keys = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        /// <summary>
        /// DES加密字符串
        /// </summary>
        /// <param name="encryptString">待加密的字符串</param>
        /// <param name="encryptKey">加密密钥,要求为8位</param>
        /// <returns>加密成功返回加密后的字符串，失败返回源串</returns>
        public static string EncryptDes(string encryptString, string encryptKey)
        {
            try
            {
                // Only the first eight characters of the key are used, encoded as UTF-8. A shorter
                // key makes Substring throw, and non-ASCII characters produce more than the eight
                // bytes DES takes. In either case the catch returns the input unchanged, so the
                // caller gets the plaintext back.
                byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                // The ciphertext is returned as Base64, the form DecryptDes expects.
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                return encryptString;
            }
        }


        /// <summary>
        /// DES解密字符串
        /// </summary>
        /// <param name="decryptString">待解密的字符串</param>
        /// <param name="decryptKey">解密密钥,要求为8位,和加密密钥相同</param>
        /// <returns>解密成功返回解密后的字符串，失败返源串</returns>
        public static string DecryptDes(string decryptString, string decryptKey)
        {
            try
            {
                // Reverses EncryptDes with the same first-eight-character key and IV. Input that
                // is not valid Base64, or that fails to decrypt, is caught and returned as is.
                byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch
            {
                return decryptString;
            }
        }
    }
}
