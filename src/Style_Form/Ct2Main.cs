/*
 * The main window that LanguageChange's OK button shows. Its menu opens the tools, one instance
 * each: a form already in FormList is brought forward, otherwise a new one is listed and shown.
 * The forms take themselves out of FormList when they close. Closing this window ends the program,
 * since the language chooser is only hidden.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CTtoCode.Edit_Form;
using CTtoCode.Str_Form;

namespace CTtoCode.Style_Form
{
    /// <summary>
    /// Keeps the static FormList that the tool windows share, and sends each menu item through
    /// OpenOne with its form type. Jtaixgq searches the same list for its own tools, so any form
    /// put in it is seen by both.
    /// </summary>
    public class Ct2Main : FormBase
    {
        /// <summary>
        /// The open tool windows, one instance of each kind.
        /// </summary>
        public static ArrayList FormList = new ArrayList();

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem romEdit;
        private ToolStripMenuItem codeStr;
        private ToolStripMenuItem hexConver;
        private ToolStripMenuItem fileSearch;
        private ToolStripMenuItem fileCheck;

        public Ct2Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every listed form of type T is activated, not only the first, and a new one is made only
        /// when none is listed. The new() constraint lets it be built without arguments. The new
        /// form is listed before Show, so a click made while it is showing finds it.
        /// </summary>
        private static void OpenOne<T>() where T : Form, new()
        {
            var openNew = true;
            foreach (var f in FormList.OfType<T>())
            {
                f.Activate();
                openNew = false;
            }
            if (!openNew)
            {
                return;
            }
            var nf = new T();
            FormList.Add(nf);
            nf.Show();
        }

        private void romEdit_Click(object sender, EventArgs e)
        {
            OpenOne<Jtaixgq>();
        }

        private void codeStr_Click(object sender, EventArgs e)
        {
            OpenOne<CodeStr>();
        }

        private void hexConver_Click(object sender, EventArgs e)
        {
            OpenOne<HexConver>();
        }

        private void fileSearch_Click(object sender, EventArgs e)
        {
            OpenOne<FileTxtSearch>();
        }

        private void fileCheck_Click(object sender, EventArgs e)
        {
            OpenOne<FileCheck>();
        }

        private void Ct2Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Application.Exit ends the message loop, even though LanguageChange is still alive
            // but hidden.
            Application.Exit();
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
            menuStrip1 = new MenuStrip();
            romEdit = new ToolStripMenuItem();
            codeStr = new ToolStripMenuItem();
            hexConver = new ToolStripMenuItem();
            fileSearch = new ToolStripMenuItem();
            fileCheck = new ToolStripMenuItem();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // menuStrip1
            menuStrip1.Items.AddRange(new ToolStripItem[] { romEdit, codeStr, hexConver, fileSearch, fileCheck });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(484, 25);
            menuStrip1.TabIndex = 0;
            // romEdit
            romEdit.Name = "romEdit";
            romEdit.Text = "ROM编辑器";
            romEdit.Click += romEdit_Click;
            // codeStr
            codeStr.Name = "codeStr";
            codeStr.Text = "代码字符转换";
            codeStr.Click += codeStr_Click;
            // hexConver
            hexConver.Name = "hexConver";
            hexConver.Text = "16进制地址转换";
            hexConver.Click += hexConver_Click;
            // fileSearch
            fileSearch.Name = "fileSearch";
            fileSearch.Text = "文件搜索";
            fileSearch.Click += fileSearch_Click;
            // fileCheck
            fileCheck.Name = "fileCheck";
            fileCheck.Text = "文件对比";
            fileCheck.Click += fileCheck_Click;
            // Ct2Main
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(484, 61);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "Ct2Main";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CT2 ROM 工具";
            FormClosed += Ct2Main_FormClosed;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
