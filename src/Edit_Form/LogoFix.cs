/*
 * Overwrites the logo tile layout in the ROM byte array with bundled tile data, then passes the
 * array and its path to _ldc.Backed. Both handlers work the same way and differ only in which file
 * under data\Tile they read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CTtoCode.Class;
using CTtoCode.Style_Form;

namespace CTtoCode.Edit_Form {
    public class LogoFix : FormBase {
        public static Jtaixgq RomEditor;
        public string Home;
        public string RomName;
        public byte[] Xdaima;
        private readonly LoadCode _ldc = new LoadCode();

        private IContainer components;
        private Button button2;
        private Button button3;

        /// <summary>
        /// rom becomes the working image that both buttons modify, and path is the path later given
        /// to Backed.
        /// </summary>
        public LogoFix(byte[] rom, string path, string name) {
            InitializeComponent();
            Xdaima = rom;
            Home = path;
            RomName = name;
        }

        private void button2_Click(object sender, EventArgs e) {
            // The relative path resolves against the process working directory. The whole file is
            // copied starting at offset 0x11155, so it must fit inside Xdaima after that offset.
            var file = new FileStream("data\\Tile\\128_64.hex", FileMode.Open);
            var tiles = new byte[file.Length];
            file.Read(tiles, 0, Convert.ToInt32(file.Length));
            file.Close();
            tiles.CopyTo(Xdaima, 0x11155);
            _ldc.Backed(Home, Xdaima);
            MessageBox.Show("OK");
        }

        private void button3_Click(object sender, EventArgs e) {
            var file = new FileStream("data\\Tile\\168_48.hex", FileMode.Open);
            var tiles = new byte[file.Length];
            file.Read(tiles, 0, Convert.ToInt32(file.Length));
            file.Close();
            tiles.CopyTo(Xdaima, 0x11155);
            _ldc.Backed(Home, Xdaima);
            MessageBox.Show("OK");
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            button2 = new Button();
            button3 = new Button();
            SuspendLayout();
            // button2
            button2.Location = new Point(14, 9);
            button2.Name = "button2";
            button2.Size = new Size(139, 23);
            button2.TabIndex = 2;
            button2.Text = "修正 128X64 LOGO排列";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // button3
            button3.Location = new Point(14, 50);
            button3.Name = "button3";
            button3.Size = new Size(139, 23);
            button3.TabIndex = 3;
            button3.Text = "修正 168X48 LOGO排列";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // LogoFix
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(169, 78);
            Controls.Add(button3);
            Controls.Add(button2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LogoFix";
            StartPosition = FormStartPosition.CenterParent;
            Text = "LOGO修正工具";
            ResumeLayout(false);
        }
    }
}
