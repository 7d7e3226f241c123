/*
 * The about box of CodeStr's 关于 menu: the program's name, version and what it does.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CTtoCode.Style_Form
{
    /// <summary>
    /// Builds the label text once in the constructor, taking the version from
    /// Application.ProductVersion, which reads the assembly's version attributes; it shows an OK
    /// button beside the label.
    /// </summary>
    public class AboutForm : FormBase
    {
        private IContainer components;
        public Label label1;
        private Button button1;

        public AboutForm()
        {
            InitializeComponent();
            label1.Text = "CTtoCode " + Application.ProductVersion + "\r\n\r\n" +
                          "游戏ROM(.nes)编辑工具:球队编辑、LOGO修正、代码搜索、数据注入、\r\n" +
                          "代码与文本互转、16进制地址转换、文件搜索和文件对比。";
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
        /// button1's DialogResult closes the box when it is shown with ShowDialog, and AcceptButton
        /// lets Enter do the same.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            button1 = new Button();
            SuspendLayout();
            // label1
            label1.Location = new Point(12, 12);
            label1.Name = "label1";
            label1.Size = new Size(380, 70);
            // button1
            button1.DialogResult = DialogResult.OK;
            button1.Location = new Point(160, 88);
            button1.Name = "button1";
            button1.Size = new Size(75, 23);
            button1.TabIndex = 0;
            button1.Text = "OK";
            button1.UseVisualStyleBackColor = true;
            // AboutForm
            AcceptButton = button1;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(404, 120);
            Controls.Add(label1);
            Controls.Add(button1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "关于";
            ResumeLayout(false);
        }
    }
}
