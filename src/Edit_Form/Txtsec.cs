/*
 * Runs a file search on a background thread from a hidden, minimized helper form, reading every
 * setting from the FileTxtSearch form F and writing results back to it. Depending on F's mode it
 * matches either file base names (SearchNames, then SearchNames2 for subfolders, via SearchName) or
 * file contents (SearchFiles, then SearchFiles2, via SearchFile). The top-level methods walk the
 * chosen directory and drive F's progress bar, then hand each subfolder to the recursive variants,
 * which only add matches. Matches gather in DsListBox, are copied into F.listBox1 at the end, and
 * the form closes itself. F must be assigned before the form is shown, because Load reads it at
 * once.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CTtoCode.Str_Form;
using System.Threading;

#endregion

// ReSharper disable once CheckNamespace
namespace CTtoCode.Edit_Form
{
    public class Txtsec : Form
    {
        /// <summary>
        ///     搜索的
        /// </summary>
        public ListBox DsListBox = new ListBox();

        /// <summary>
        ///     这是Str_Form.File_txt_search类
        /// </summary>
        public FileTxtSearch F;

        /// <summary>
        ///     是否包含子目录
        /// </summary>
        public bool Tree;

        /// <summary>
        ///     必需的设计器变量。
        /// </summary>
        private IContainer components;

        /// <summary>
        ///     扫描类
        /// </summary>
        public Txtsec()
        {
            InitializeComponent();
        }

        private void txtsec_Load(object sender, EventArgs e)
        {
            DsListBox.Items.Clear();
            // Copied once at load, so toggling F.checkBox1 during a running search has no effect
            // on it.
            Tree = F.checkBox1.Checked;

            // Index 0 runs the name search; any other index, including -1 when nothing is
            // selected, runs the content search.
            if (F.comboBox2.SelectedIndex == 0)
            {
                // Load returns at once, and the form stays open until the worker thread calls
                // Close.
                new Thread(Go1).Start();
            }
            else
            {
                new Thread(Go2).Start();
            }
        }

        //这个是搜索文件名线程
        private void Go1()
        {
            // textBox3 supplies the search text, textBox1 the directory and comboBox1 the
            // extension, with every "/" in the directory doubled before use.
            SearchNames(F.textBox3.Text, F.textBox1.Text.Replace("/", "//"), F.comboBox1.Text, Tree);
            // Read after SearchNames returns, so the count includes matches from every subfolder
            // level.
            OnF(() => F.label8.Text = @"Count " + DsListBox.Items.Count);
            Invoke(new MethodInvoker(Close));
        }

        //这个是搜索文件线程
        private void Go2()
        {
            // Same argument mapping as the name search; only the matching test differs.
            SearchFiles(F.textBox3.Text, F.textBox1.Text.Replace("/", "//"), F.comboBox1.Text, Tree);
            OnF(() => F.label8.Text = DsListBox.Items.Count + @"条记录.");
            Invoke(new MethodInvoker(Close));
        }

        /// <summary>
        ///     在F的线程上改F的控件,F关闭后不再改
        /// </summary>
        private void OnF(MethodInvoker m)
        {
            if (F.IsHandleCreated) F.Invoke(m);
        }

        /// <summary>
        ///     搜索文件
        /// </summary>
        /// <param name="strSearch">要找的文本</param>
        /// <param name="fileName">处理目标路径</param>
        /// <returns></returns>
        public bool SearchFile(string strSearch, string fileName)
        {
            // Reads the file line by line in the system default code page and compares upper-cased
            // text ordinally, stopping at the first hit, e.g. search "abc" matches the line
            // "xxABCxx". Each line is tested alone, so text split across a line break is not
            // found, and an empty file, or one that cannot be opened, gives false.
            bool found = false;
            StreamReader sr;
            try
            {
                sr = new StreamReader(fileName, Encoding.Default);
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            string str;
            while ((str = sr.ReadLine()) != null)
            {
                if (str.ToUpper().IndexOf(strSearch.ToUpper(), StringComparison.Ordinal) != -1)
                {
                    found = true;
                    break;
                }
            }
            sr.Close();
            return found;
        }

        /// <summary>
        ///     搜索文件名
        /// </summary>
        /// <param name="strSearch">搜索文本</param>
        /// <param name="fileName">要提取的,文件名</param>
        /// <returns></returns>
        public bool SearchName(string strSearch, string fileName)
        {
            // Only the base name is tested, since the folder and extension are stripped, e.g.
            // "C:\dir\Report.txt" matches "port" because "REPORT" contains "PORT", but does not
            // match "txt".
            var findText = Path.GetFileNameWithoutExtension(fileName.ToUpper());
            return findText.IndexOf(strSearch.ToUpper(), StringComparison.Ordinal) != -1;
        }

        /// <summary>
        ///     搜索文件找到你输入的文本.
        /// </summary>
        /// <param name="strSearch">要找的文本</param>
        /// <param name="strDir">处理目录</param>
        /// <param name="strExp">扩展名</param>
        /// <param name="tree">true/false</param>
        public void SearchFiles(string strSearch, string strDir, string strExp, bool tree)
        {
            // With no directory only a message is shown, but the summary block below still runs
            // and reports that nothing was found.
            if (strDir == "")
            {
                MessageBox.Show(@"请输入要搜索的目录");
            }
            else
            {
                //搜索文件清单
                DirectoryInfo dr = new DirectoryInfo(strDir);
                FileInfo[] fis = new FileInfo[0];
                try
                {
                    // The pattern is "*." plus the extension, e.g. "txt" gives "*.txt"; if listing
                    // throws, its error is shown, fis stays empty and subfolders are still tried.
                    fis = dr.GetFiles("*." + strExp);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                //搜索目录文件清单
                for (int i = 0; i < fis.Length; i++)
                {
                    // The maximum is reset on every pass and the value is i + 1, so the bar is
                    // full on the last file.
                    OnF(() => F.progressBar1.Maximum = fis.Length);
                    OnF(() => F.progressBar1.Value = i + 1);
                    FileInfo fi = fis[i];
                    if (SearchFile(strSearch, fi.FullName))
                    {
                        //如果有就添加到清单
                        DsListBox?.Items.Add(fi.FullName.Replace("/", "//"));
                    }
                }

                //选择了包含子目录
                if (tree)
                {
                    DirectoryInfo[] dis = new DirectoryInfo[0];
                    try
                    {
                        // A failed listing leaves dis empty, so no recursion happens from this
                        // folder.
                        dis = dr.GetDirectories();
                    }
                    catch
                    {
                    }
                    for (int i = 0; i < dis.Length; i++)
                    {
                        // The bar is reused for subfolders, advancing once per top-level
                        // subfolder; deeper levels never move it.
                        OnF(() => F.progressBar1.Maximum = dis.Length);
                        OnF(() => F.progressBar1.Value = i + 1);
                        DirectoryInfo di = dis[i];
                        // Passing true keeps recursion going at every depth.
                        SearchFiles2(strSearch, di.FullName.Replace("/", "//"), strExp, true);
                    }
                }
            }
            //搜索结束显示清单
            if (DsListBox != null && DsListBox.Items.Count == 0)
            {
                OnF(() => F.label4.Text = @"未找到含有文本 “" + F.textBox3.Text + @"” 的文件");
            }
            else
            {
                if (DsListBox != null)
                    foreach (string t in DsListBox.Items)
                    {
                        OnF(() => F.listBox1.Items.Add(t));
                    }
                OnF(() => F.label4.Text = @"搜索完毕");
            }
        }

        /// <summary>
        ///     如果需要搜索目录
        /// </summary>
        /// <param name="strSearch">搜索包含文本文件</param>
        /// <param name="strDir">处理目录</param>
        /// <param name="strExp">扩展名</param>
        /// <param name="tree">true/false</param>
        public void SearchFiles2(string strSearch, string strDir, string strExp, bool tree)
        {
            //搜索目录内的扩展名文件
            if (strDir == "")
            {
                MessageBox.Show(@"请输入要搜索的目录");
            }
            else
            {
                DirectoryInfo dr = new DirectoryInfo(strDir);
                // Unlike the top-level search, a missing subfolder is skipped without any message.
                if (!Directory.Exists(strDir))
                {
                    return;
                }

                FileInfo[] fis = new FileInfo[0];
                try
                {
                    fis = dr.GetFiles("*." + strExp);
                }
                catch
                {
                }

                // The filter is lazy, so each file is opened and read only as the loop reaches it.
                foreach (var fi in
                    fis.Where(t => SearchFile(strSearch, t.FullName)))
                {
                    DsListBox.Items.Add(fi.FullName.Replace("/", "//"));
                }

                //当选择时则继续搜索目录内的目录文件
                if (tree)
                {
                    DirectoryInfo[] dis = new DirectoryInfo[0];
                    try
                    {
                        dis = dr.GetDirectories();
                    }
                    catch
                    {
                    }
                    foreach (var di in dis)
                    {
                        SearchFiles2(strSearch, di.FullName.Replace("/", "//"), strExp, true);
                    }
                }
            }
        }

        /// <summary>
        ///     搜索文件名含有文本的文件
        /// </summary>
        /// <param name="strSearch">要找的文本</param>
        /// <param name="strDir">处理目录</param>
        /// <param name="strExp">处理扩展名</param>
        /// <param name="tree">true/false</param>
        public void SearchNames(string strSearch, string strDir, string strExp, bool tree)
        {
            //搜索文件
            if (strDir == "")
            {
                // As in the content search, an empty directory still falls through to the summary
                // and the not-found message.
                MessageBox.Show(@"请输入要搜索的目录");
            }
            else
            {
                DirectoryInfo dr = new DirectoryInfo(strDir);
                FileInfo[] fis = new FileInfo[0];
                try
                {
                    fis = dr.GetFiles("*." + strExp);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                // Progress handling matches the content search: full bar on the last file of this
                // folder.
                for (int i = 0; i < fis.Length; i++)
                {
                    OnF(() => F.progressBar1.Maximum = fis.Length);
                    OnF(() => F.progressBar1.Value = i + 1);
                    FileInfo fi = fis[i];

                    if (SearchName(strSearch, fi.FullName))
                    {
                        DsListBox.Items.Add(fi.FullName.Replace("/", "//"));
                    }
                }

                //当选择搜索子目录时
                if (tree)
                {
                    DirectoryInfo[] dis = new DirectoryInfo[0];
                    try
                    {
                        dis = dr.GetDirectories();
                    }
                    catch
                    {
                    }
                    for (int i = 0; i < dis.Length; i++)
                    {
                        OnF(() => F.progressBar1.Maximum = dis.Length);
                        OnF(() => F.progressBar1.Value = i + 1);
                        DirectoryInfo di = dis[i];
                        // Subfolders go to SearchNames2, which adds matches but leaves the progress
                        // bar alone.
                        SearchNames2(strSearch, di.FullName.Replace("/", "//"), strExp, true);
                    }
                }
            }
            //搜索结束显示清单
            if (DsListBox.Items.Count == 0)
            {
                OnF(() => F.label4.Text = @"未找到文件名含有 “" + F.textBox3.Text + @"” 的文件");
            }
            else
            {
                foreach (string t in DsListBox.Items)
                {
                    OnF(() => F.listBox1.Items.Add(t));
                }
                OnF(() => F.label4.Text = @"搜索完毕");
            }
        }

        /// <summary>
        ///     搜索子目录内文件名含有文本的文件
        /// </summary>
        /// <param name="strSearch">要找的文本</param>
        /// <param name="strDir">文件目录</param>
        /// <param name="strExp">扩展名</param>
        /// <param name="tree">true/false</param>
        public void SearchNames2(string strSearch, string strDir, string strExp, bool tree)
        {
            //搜索文件
            if (strDir == "")
            {
                MessageBox.Show(@"请输入要搜索的目录");
            }
            else
            {
                DirectoryInfo dr = new DirectoryInfo(strDir);
                try
                {
                    // Listing and matching share one try, so any failure drops the rest of this
                    // folder's files while its subfolders are still searched.
                    FileInfo[] fis = dr.GetFiles(string.Format("*.{0}", strExp));

                    foreach (FileInfo di in fis.Where(t => SearchName(strSearch, t.FullName)))
                    {
                        DsListBox.Items.Add(di.FullName.Replace("/", "//"));
                    }
                }
                catch
                {
                }

                //当选择搜索子目录时
                if (tree)
                {
                    DirectoryInfo[] dis = new DirectoryInfo[0];
                    try
                    {
                        dis = dr.GetDirectories();
                    }
                    catch
                    {
                    }
                    foreach (DirectoryInfo di in dis)
                    {
                        // Recursion ends only where a folder has no subfolders or cannot be
                        // listed.
                        SearchNames2(strSearch, di.FullName.Replace("/", "//"), strExp, true);
                    }
                }
            }
        }

        /// <summary>
        ///     清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and disposal is explicit.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///     设计器支持所需的方法 - 不要
        ///     用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Txtsec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(10, 10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Txtsec";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "txtsec";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.txtsec_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
