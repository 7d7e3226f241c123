/*
 * Lets the user choose the interface language stored in data\config.txt, then opens the main
 * window. On load it reads the current language= value and selects the matching list entry. After
 * that, every change of selection rewrites the file at once. The OK button hides this window and
 * shows a new Ct2Main.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using CTtoCode.Style_Form;

namespace CTtoCode.Str_Form
{
    public class LanguageChange : FormBase
    {
        private IContainer components;
        private ComboBox comboBox1;
        private Button button1;

        public LanguageChange()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stays false until LanguageChange_Load has selected the stored language, so that first
        /// selection does not rewrite the config file.
        /// </summary>
        private bool _loaded;

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                SetLanguage(comboBox1);
            }
        }
        /// <summary>
        /// Reads the whole config as GB2312 and takes its first line, as split by
        /// RichTextBox.Lines, to be the current language line. It replaces every occurrence of that
        /// text in the file with the new setting and writes the file back. The first line must hold
        /// the language setting; an empty file has no first line, and Lines[0] then throws. List
        /// indexes 0 to 4 map, in order, to Chinese, English, Japanese, Espanish and Turkey.
        /// </summary>
        public void SetLanguage(ComboBox combo)//换语言
        {
            string newConfig = "";
            var reader = new StreamReader(@"data\config.txt", Encoding.GetEncoding("GB2312"));
            var config = reader.ReadToEnd();
            reader.Close();
            var re = new RichTextBox { Text = config };
            var language = re.Lines[0];
            re.Dispose();
            switch (combo.SelectedIndex)
            {
                case 0:
                    newConfig = config.Replace(language, "language=Chinese;");
                    break;
                case 1:
                    newConfig = config.Replace(language, "language=English;");
                    break;
                case 2:
                    newConfig = config.Replace(language, "language=Japanese;");
                    break;
                case 3:
                    newConfig = config.Replace(language, "language=Espanish;");
                    break;
                case 4:
                    newConfig = config.Replace(language, "language=Turkey;");
                    break;
            }
            var writer = new StreamWriter(@"data\config.txt", false, Encoding.GetEncoding("GB2312"));
            writer.Write(newConfig);
            writer.Close();
        }

        private void LanguageChange_Load(object sender, EventArgs e)
        {
            var reader = new StreamReader(@"data\config.txt", Encoding.GetEncoding("GB2312"));
            var config = reader.ReadToEnd();
            reader.Close();
            // Takes the shortest text between the first "language=" and the next ";", ignoring
            // case. A value that matches none of the five cases leaves nothing selected.
            var regex = new Regex(String.Format("(?is)(?<={0}).+?(?={1})", Regex.Escape("language="), Regex.Escape(";")));
            var stored = regex.Match(config).ToString();
            switch (stored)
            {
                case "English":
                    comboBox1.SelectedIndex = 1;
                    break;
                case "Chinese":
                    comboBox1.SelectedIndex = 0;
                    break;
                case "Japanese":
                    comboBox1.SelectedIndex = 2;
                    break;
                case "Espanish":
                    comboBox1.SelectedIndex = 3;
                    break;
                case "Turkey":
                    comboBox1.SelectedIndex = 4;
                    break;
            }
            _loaded = true;

        }

        /// <summary>
        /// This window is hidden, not closed, so it stays alive while Ct2Main runs.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ShowInTaskbar = false;
            Hide();
            var mainForm = new Ct2Main();
            mainForm.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(LanguageChange));
            comboBox1 = new ComboBox();
            button1 = new Button();
            SuspendLayout();
            // comboBox1
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] { "中文", "English", "日本语", "España", "Türkiye" });
            comboBox1.Location = new Point(40, 11);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(121, 20);
            comboBox1.TabIndex = 1;
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            // button1
            button1.Location = new Point(55, 37);
            button1.Name = "button1";
            button1.Size = new Size(91, 24);
            button1.TabIndex = 2;
            button1.Text = "OK";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // LanguageChange
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(203, 73);
            ControlBox = false;
            Controls.Add(button1);
            Controls.Add(comboBox1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimizeBox = false;
            Name = "LanguageChange";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Choose Language";
            TopMost = true;
            Load += LanguageChange_Load;
            ResumeLayout(false);
        }
    }
}
