/*
 * Writes a run of hex bytes typed by the user into the ROM byte array at every hex address listed,
 * one per line, then passes the array and its path to _ldc.Backed. Ffs must be set before the form
 * loads, because the Load handler takes both the path and the array from it. Open windows are
 * tracked in the shared Ct2Main.FormList, which also keeps the CodeStr window to a single
 * instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CTtoCode.Class;
using CTtoCode.Style_Form;
using CTtoCode.Str_Form;

namespace CTtoCode.Edit_Form {
    public class IntCode : FormBase {
        private readonly LoadCode _ldc = new LoadCode();
        public SeCods Ffs;
        public string Romlink;
        public byte[] TheHex;

        private IContainer components;
        private GroupBox groupBox1;
        private RichTextBox richTextBox1;
        private Button button1;
        private Button button2;
        private GroupBox groupBox2;
        private Label label1;
        public TextBox textBox1;

        public IntCode() {
            InitializeComponent();
        }

        /// <summary>
        /// Removing itself from Ct2Main.FormList keeps later searches of that list from finding a
        /// closed form.
        /// </summary>
        private void IntCode_FormClosing(object sender, FormClosingEventArgs e) {
            Dispose();
            Ct2Main.FormList.Remove(this);
        }

        /// <summary>
        /// openNew stays true only when no CodeStr is registered; otherwise the existing windows
        /// are brought forward and no new one opens.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            var openNew = true;
            foreach (var f in Ct2Main.FormList.OfType<CodeStr>()) {
                f.Activate();
                openNew = false;
            }
            if (!openNew) return;
            var codeStr = new CodeStr();
            Ct2Main.FormList.Add(codeStr);
            codeStr.Show();
        }

        private void IntCode_Load(object sender, EventArgs e) {
            // TheHex refers to the same array as Ffs.TdHex, so writes made here change that array
            // too.
            Romlink = Ffs.Romlink;
            TheHex = Ffs.TdHex;
        }

        private void button1_Click(object sender, EventArgs e) {
            if (richTextBox1.Text == "" || textBox1.Text == "") {
                MessageBox.Show("数据或数据地址不得为空.");
                return;
            }

            var code = new RichTextBox {Text = richTextBox1.Text};
            code.Text = code.Text.Replace(" ", "").Replace("\r", "").Replace("\n", "").Trim();
            // Example: "0A1B2" becomes "0A 1B 2", which Strtobyte parses to 0x0A, 0x1B and 0x02.
            code.Text = AddSpace(code.Text, 2);
            // Every address gets the same bytes. A non-hex address, or a run that extends past the
            // end of the array, throws before Backed is reached.
            foreach (var address in from t in textBox1.Lines where t != "" select t)
                Strtobyte(code.Text, ' ').CopyTo(TheHex, Convert.ToInt32(address, 16));
            _ldc.Backed(Romlink, TheHex);
            MessageBox.Show("写入成功");
        }

        private static byte[] Strtobyte(string str, char dbc) {
            var b = str.Split(dbc);
            var heX = new byte[b.Length];
            for (var i = 0; i < b.Length; i++) {
                heX[i] = Convert.ToByte(Convert.ToInt32(b[i], 16));
            }
            return heX;
        }

        public static string AddSpace(string str, int step, char c = ' ') {
            var sb = new StringBuilder();
            for (var i = 0; i < str.Length; i++) {
                if (i != 0 && i%step == 0) sb.Append(c);
                sb.Append(str[i]);
            }
            return sb.ToString();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            groupBox1 = new GroupBox();
            richTextBox1 = new RichTextBox();
            textBox1 = new TextBox();
            button1 = new Button();
            button2 = new Button();
            groupBox2 = new GroupBox();
            label1 = new Label();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // groupBox1
            groupBox1.Controls.Add(richTextBox1);
            groupBox1.Location = new Point(3, 5);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(352, 121);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "代码";
            // richTextBox1
            richTextBox1.Dock = DockStyle.Fill;
            richTextBox1.Location = new Point(3, 17);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Size = new Size(346, 101);
            richTextBox1.TabIndex = 0;
            richTextBox1.Text = "";
            // textBox1
            textBox1.Location = new Point(6, 15);
            textBox1.MaxLength = int.MaxValue;
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ScrollBars = ScrollBars.Vertical;
            textBox1.Size = new Size(145, 86);
            textBox1.TabIndex = 2;
            // button1
            button1.Location = new Point(160, 195);
            button1.Name = "button1";
            button1.Size = new Size(195, 44);
            button1.TabIndex = 3;
            button1.Text = "写入";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // button2
            button2.Location = new Point(160, 158);
            button2.Name = "button2";
            button2.Size = new Size(195, 31);
            button2.TabIndex = 4;
            button2.Text = "启动代码字符转换工具";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // groupBox2
            groupBox2.Controls.Add(textBox1);
            groupBox2.Location = new Point(3, 132);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(157, 107);
            groupBox2.TabIndex = 5;
            groupBox2.TabStop = false;
            groupBox2.Text = "地址:";
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(177, 138);
            label1.Name = "label1";
            label1.Size = new Size(161, 12);
            label1.TabIndex = 6;
            label1.Text = "地址可写多个,每行一个地址.";
            // IntCode
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(361, 242);
            Controls.Add(label1);
            Controls.Add(groupBox2);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "IntCode";
            Text = "数据注入器";
            FormClosing += IntCode_FormClosing;
            Load += IntCode_Load;
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
