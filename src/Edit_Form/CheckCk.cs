/*
 * Compares two files byte by byte, taking their paths from the FileCheck form F and writing the
 * results back to it. On load the form hides and runs CheckFiles on the UI thread. Files of equal
 * length are read in step, and each differing offset becomes a text line holding that offset and
 * the first file's byte. The list fills F.butongdaima with a count in F.label9, and if F.checkBox2
 * is checked it is appended to a text file in FileDat together with an xdelta3 command in a .bat
 * file. StartTimerAndClose then starts a one-shot five-second timer that calls F.Theout and closes
 * the form.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using CTtoCode.Str_Form;

#endregion

namespace CTtoCode.Edit_Form
{
    public class CheckCk : Form
    {
        /// <summary>
        ///     string默认但不同的地址0x
        /// </summary>
        private string _differences = "";

        /// <summary>
        ///     这是Str_Form.File_check类
        /// </summary>
        public FileCheck F;

        /// <summary>
        ///     必需的设计器变量。
        /// </summary>
        private IContainer components;

        /// <summary>
        ///     检测窗口
        /// </summary>
        public CheckCk()
        {
            InitializeComponent();
        }

        private void Check_ck_Load(object sender, EventArgs e)
        {
            // The whole compare runs inside Load, so the form is hidden before the blocking work
            // starts.
            Visible = false;
            CheckFiles();
        }

        /// <summary>
        ///     检测文件代码
        /// </summary>
        private void CheckFiles()
        {
            // Cleared first so an earlier result does not linger when this compare stops early.
            F.butongdaima.Text = "";

            string file1Path = F.wenjian1.Text; //把textbox文本送入字符串
            string file2Path = F.wenjian2.Text;
            // Identical paths only raise a warning; the compare still runs.
            if (file1Path == file2Path && file1Path != "" && file2Path != "")
            {
                MessageBox.Show(@"两个文件路径相同。");
            }


            try
            {
                // Both files are opened for reading only and leave others free to read and write,
                // so read-only, shared or identical paths open; a missing file throws, and the
                // catch below shows its message before StartTimerAndClose runs.
                using (FileStream fs1 = new FileStream(file1Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (FileStream fs2 = new FileStream(file2Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        //判断大小
                        if (fs1.Length != fs2.Length)
                        {
                            fs1.Close();
                            fs2.Close();
                            MessageBox.Show(@"两个文件的大小不相同。");
                        }
                        else
                        {
                            //开始读取单字节并比较
                            string differences = "";
                            // The loop makes Length + 1 passes; on the last one both reads return
                            // -1 at end of stream and compare equal, so no extra line is added.
                            for (int i = 0; i <= fs1.Length; i++)
                            {
                                F.File1Byte = fs1.ReadByte(); //第一个
                                F.File2Byte = fs2.ReadByte(); //第二个

                                if (F.File1Byte != F.File2Byte)
                                {
                                    // Position - 1 is the offset of the byte just read, e.g. a
                                    // first-file byte 0x41 at offset 16 gives "地址: 0x10 代码:41".
                                    differences += string.Format("地址: 0x{0:X2} 代码:{1:X2} \r\n", fs2.Position - 1,
                                        F.File1Byte);
                                }
                                if (F.File1Byte == F.File2Byte && F.File1Byte != -1 && i == fs1.Length)
                                {
                                    fs1.Close();
                                    fs2.Close();
                                }

                                // When F.checkBox1 is unchecked, progress is shown as a rounded
                                // percent, e.g. 50 of 200 bytes gives "25%", and DoEvents lets the
                                // label repaint during the loop.
                                if (!F.checkBox1.Checked)
                                {
                                    F.label1.Visible = true;
                                    F.label1.Text = (fs1.Length == 0 ? 100 : i/((float) fs1.Length)*100).ToString("F0") + @"%";
                                    Application.DoEvents();
                                }
                            }

                            // Identical paths fail this test, so the else branch runs even though
                            // differences is empty.
                            if (differences == "" && file1Path != file2Path && file1Path != "" && file2Path != "")
                            {
                                MessageBox.Show(@"两个文件数据相同。");
                                F.butongdaima.Visible = true;
                                fs1.Close();
                                fs2.Close();
                            }
                            else
                            {
                                F.butongdaima.Text = differences;
                                _differences = differences;
                                F.label9.Visible = true;
                                // Every entry ends with \r\n, leaving a trailing empty line, so
                                // one is subtracted; two differences give three lines and a count
                                // of 2, and an empty list gives 0.
                                F.label9.Text = string.Format("一共有{0}处差异。", Math.Max(F.butongdaima.Lines.Length - 1, 0));

                                fs1.Close();
                                fs2.Close();

                                //生成
                                if (F.checkBox2.Checked)
                                {
                                    //写入差异字节
                                    FileStream aFile = new FileStream(string.Format("FileDat\\{0}.txt",
                                        F.textBox1.Text), FileMode.Append);
                                    var sw = new StreamWriter(aFile, Encoding.UTF8);
                                    sw.Write(F.butongdaima.Text);
                                    sw.Close();
                                    aFile.Close();
                                    F.label1.Visible = true;
                                    F.label1.Text = @"已存至FileDat";

                                    //写入对比命令
                                    string setup = "xdelta3.exe -e -s \"" + F.wenjian1.Text + "\" \"" + F.wenjian2.Text +
                                                   "\" \"" + F.textBox1.Text + ".delta\"";
                                    FileStream aFile1 = new FileStream(string.Format("FileDat\\{0}.bat",
                                        F.textBox1.Text), FileMode.Append);
                                    var sw1 = new StreamWriter(aFile1, Encoding.Default);
                                    sw1.Write(setup);
                                    sw1.Close();
                                    aFile1.Close();


                                    // With checkBox2 checked this timer and the one in
                                    // StartTimerAndClose both fire, so F.Theout is called twice.
                                    var aTimer = new System.Timers.Timer(5000);
                                    aTimer.Elapsed += F.Theout;
                                    aTimer.AutoReset = false;
                                    aTimer.Enabled = true;
                                }
                            }
                        }

                        fs1.Close();
                        fs2.Close();
                    }
                }
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }
            StartTimerAndClose();
        }

        /// <summary>
        ///     启动计时器并显示差异后关闭窗口
        /// </summary>
        private void StartTimerAndClose()
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, not on the UI thread.
            var aTimer = new System.Timers.Timer(5000);
            // 把时间事件连结到装下面的代码的方法
            aTimer.Elapsed += F.Theout;
            //为计时器计时把autoreset设为假一次
            aTimer.AutoReset = false;
            //启用计时器
            aTimer.Enabled = true;
            // Writes the stored text back; when nothing was stored this leaves the box empty.
            F.butongdaima.Text = _differences; //添加不同到文本

            // Closing right after Load does not stop the timer, which still fires five seconds
            // later.
            Close();
        }

        /// <summary>
        ///     清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            // Check_ck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(26, 21);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CheckCk";
            this.Opacity = 0D;
            this.Text = "Check_ck";
            this.Load += new System.EventHandler(this.Check_ck_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
