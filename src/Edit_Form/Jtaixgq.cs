/*
 * The ROM editor. The open button reads a .nes file into Hex and shows it in the hex view; the
 * ROM-type list sets the flag that tells the tools where the game keeps its added data; choosing a
 * team in duiwu selects that team's two pointer bytes in the view. Its buttons open the team
 * editor, the code search and the logo fix on the open ROM; when it opens another ROM or closes, the
 * tools opened on the old one close with it. Lgtxt is the data folder of the
 * language stored in data\config.txt, from which the team and player lists are read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CTtoCode.Class;
using CTtoCode.Style_Form;

namespace CTtoCode.Edit_Form
{
    /// <summary>
    /// Keeps the open ROM in the public fields Hex and Home, and the ROM type in six flags, for the
    /// tool windows it starts; each tool is given this form as F or Ffs. Load must run first, since
    /// it finds the language folder and fills duiwu from it. Until OpenRom has run, Hex is null and
    /// the three tool buttons stay disabled. The team editor and code search are looked up in
    /// Ct2Main.FormList, so one already listed is brought forward instead of a second being made.
    /// </summary>
    public class Jtaixgq : FormBase
    {
        /// <summary>
        /// Start of the team pointer table, two bytes a team, as AddPlayers reads it.
        /// </summary>
        private const int TeamPointerTable = 244418;
        private readonly LoadCode _ldc = new LoadCode();

        /// <summary>
        /// Null until OpenRom reads a file; the tools reach these bytes through this form.
        /// </summary>
        public byte[] Hex;
        /// <summary>
        /// Path of the open ROM, shown in toolStripLabel2 and handed to the logo fix.
        /// </summary>
        public string Home;
        public string Lgtxt;
        /// <summary>
        /// At most one of these six flags is true at a time; all stay false for item 0 or before
        /// any choice.
        /// </summary>
        public bool IsCn;
        public bool Ram4Cc0;
        public bool Ram5000;
        public bool Ram512;
        public bool RamNew512;
        public bool RamCn768;

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripLabel toolStripLabel1;
        public ToolStripLabel toolStripLabel2;
        private Panel panel1;
        private Label label1;
        private ComboBox comboBox1;
        private Label label2;
        /// <summary>
        /// Public, so other forms can read the team list, whose items start with a two-digit team
        /// number.
        /// </summary>
        public ComboBox duiwu;
        private Button button1;
        private Button button2;
        private Button button3;
        private HexBox hexBox1;
        private OpenFileDialog openFileDialog1;

        public Jtaixgq()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the language from data\config.txt and loads the team names for it into duiwu.
        /// </summary>
        private void Jtaixgq_Load(object sender, EventArgs e)
        {
            // The config file is read as GB2312, not UTF-8.
            var reader = new StreamReader(@"data\config.txt", Encoding.GetEncoding("GB2312"));
            var config = reader.ReadToEnd();
            reader.Close();
            // (?is) ignores case and lets . cross line breaks, and the lazy .+? stops at the first
            // ; after language=, so "language=cn;" gives "cn" and Lgtxt becomes data\cn\.
            var language = new Regex(String.Format("(?is)(?<={0}).+?(?={1})", Regex.Escape("language="), Regex.Escape(";"))).Match(config).ToString();
            Lgtxt = "data\\" + language + "\\";
            _ldc.LoadTxtCb(Lgtxt + "Team.txt", duiwu);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                OpenRom(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Reads the ROM into Hex, shows it and enables the tools.
        /// </summary>
        public void OpenRom(string path)
        {
            // Tools opened on the previous ROM are closed first, since they reach the ROM through
            // this form and would otherwise see the new Hex and Home.
            CloseTools();
            Home = path;
            Hex = File.ReadAllBytes(Home);
            toolStripLabel2.Text = Home;
            hexBox1.ByteData = Hex;
            // Enabled only here, because each tool works on Hex.
            button1.Enabled = true;
            button2.Enabled = true;
            button3.Enabled = true;
        }

        /// <summary>
        /// Items 0 to 6 set none, Ram4Cc0, Ram5000, Ram512, RamNew512, RamCn768 and IsCn.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var i = comboBox1.SelectedIndex;
            // Every flag is assigned on each change, so a new choice clears the one before.
            Ram4Cc0 = i == 1;
            Ram5000 = i == 2;
            Ram512 = i == 3;
            RamNew512 = i == 4;
            RamCn768 = i == 5;
            IsCn = i == 6;
        }

        private void duiwu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns until a ROM is open, and while nothing is selected.
            if (Hex == null || duiwu.SelectedItem == null) return;
            // Team "03" gives 244418 + (3 - 1) * 2 = 244422.
            var offset = TeamPointerTable + (int.Parse(duiwu.SelectedItem.ToString().Substring(0, 2)) - 1)*2;
            hexBox1.SelectedDataIndex = offset;
            hexBox1.SelectionStartIndex = offset;
            hexBox1.SelectionEndIndex = offset + 1;
            // The view has 16 bytes to a line, so 244422 / 16 = 15276 scrolls to the line holding
            // that pair.
            hexBox1.TopLineStartIndex = offset/16;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Any listed AddPlayers counts, whichever ROM editor opened it; the first one found is
            // activated and the method returns.
            foreach (var f in Ct2Main.FormList.OfType<AddPlayers>())
            {
                f.Activate();
                return;
            }
            var ap = new AddPlayers { F = this };
            // Listed before Show so that both this lookup and CloseTools can find it.
            Ct2Main.FormList.Add(ap);
            ap.Show();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            foreach (var f in Ct2Main.FormList.OfType<SeCods>())
            {
                f.Activate();
                return;
            }
            var sc = new SeCods { Ffs = this };
            Ct2Main.FormList.Add(sc);
            sc.Show();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // LogoFix is not put in FormList, so CloseTools never closes it; ShowDialog blocks
            // here until it is closed. It gets Hex, the path and the bare file name, so
            // "C:\r\a.nes" passes "a.nes".
            LogoFix.RomEditor = this;
            new LogoFix(Hex, Home, Path.GetFileName(Home)).ShowDialog();
        }

        /// <summary>
        /// Closes the team editors, code searches and data injectors opened on the ROM now open.
        /// </summary>
        private void CloseTools()
        {
            // ToList takes a snapshot, because a closing form may remove itself from FormList, and
            // changing an ArrayList while enumerating it throws. An IntCode is matched through the
            // Ffs of its own Ffs.
            foreach (var f in Ct2Main.FormList.OfType<Form>().ToList())
                if (f is AddPlayers a && a.F == this || f is SeCods s && s.Ffs == this || f is IntCode i && i.Ffs.Ffs == this)
                    f.Close();
        }

        private void Jtaixgq_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Tools go with this window, and removing it from FormList lets the menu open a new
            // ROM editor.
            CloseTools();
            Dispose();
            Ct2Main.FormList.Remove(this);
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
        /// The Fill-docked hex view is added before the Top-docked panel and tool strip, so the two
        /// bars claim the top first and the view fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            toolStripButton1 = new ToolStripButton();
            toolStripLabel1 = new ToolStripLabel();
            toolStripLabel2 = new ToolStripLabel();
            panel1 = new Panel();
            label1 = new Label();
            comboBox1 = new ComboBox();
            label2 = new Label();
            duiwu = new ComboBox();
            button1 = new Button();
            button2 = new Button();
            button3 = new Button();
            hexBox1 = new HexBox();
            openFileDialog1 = new OpenFileDialog();
            toolStrip1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // toolStrip1
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButton1, toolStripLabel1, toolStripLabel2 });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(700, 25);
            toolStrip1.TabIndex = 0;
            // toolStripButton1
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Text = "打开ROM";
            toolStripButton1.Click += toolStripButton1_Click;
            // toolStripLabel1
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Text = "文件:";
            // toolStripLabel2
            toolStripLabel2.Name = "toolStripLabel2";
            toolStripLabel2.Text = "";
            // panel1
            panel1.Controls.Add(label1);
            panel1.Controls.Add(comboBox1);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(duiwu);
            panel1.Controls.Add(button1);
            panel1.Controls.Add(button2);
            panel1.Controls.Add(button3);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 25);
            panel1.Name = "panel1";
            panel1.Size = new Size(700, 32);
            panel1.TabIndex = 1;
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(3, 9);
            label1.Name = "label1";
            label1.Text = "ROM类型:";
            // comboBox1
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Items.AddRange(new object[] { "3B(F)D10-3B(F)FFF", "4CC0-6000", "5000-7FFF", "512(66010)", "512(7E010)", "中文版768行", "中文版" });
            comboBox1.Location = new Point(62, 5);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(130, 20);
            comboBox1.TabIndex = 2;
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(200, 9);
            label2.Name = "label2";
            label2.Text = "球队:";
            // duiwu
            duiwu.DropDownStyle = ComboBoxStyle.DropDownList;
            duiwu.Location = new Point(236, 5);
            duiwu.Name = "duiwu";
            duiwu.Size = new Size(130, 20);
            duiwu.TabIndex = 3;
            duiwu.SelectedIndexChanged += duiwu_SelectedIndexChanged;
            // button1
            button1.Enabled = false;
            button1.Location = new Point(374, 4);
            button1.Name = "button1";
            button1.Size = new Size(100, 23);
            button1.TabIndex = 4;
            button1.Text = "球队编辑";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // button2
            button2.Enabled = false;
            button2.Location = new Point(480, 4);
            button2.Name = "button2";
            button2.Size = new Size(100, 23);
            button2.TabIndex = 5;
            button2.Text = "代码搜索";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // button3
            button3.Enabled = false;
            button3.Location = new Point(586, 4);
            button3.Name = "button3";
            button3.Size = new Size(100, 23);
            button3.TabIndex = 6;
            button3.Text = "LOGO修正";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // hexBox1
            hexBox1.Dock = DockStyle.Fill;
            hexBox1.Name = "hexBox1";
            hexBox1.TabIndex = 7;
            // openFileDialog1
            openFileDialog1.Filter = "NES ROM (*.nes)|*.nes";
            // Jtaixgq
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(700, 480);
            Controls.Add(hexBox1);
            Controls.Add(panel1);
            Controls.Add(toolStrip1);
            Name = "Jtaixgq";
            Text = "ROM编辑器";
            FormClosing += Jtaixgq_FormClosing;
            Load += Jtaixgq_Load;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
