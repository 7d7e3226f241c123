/*
 * Shows one code table read-only: 1 the second Japanese table, 2 the first Japanese table, 3 the
 * English table. Closing sets CodeStr.F3 back to null, so the menu opens a new one next time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CTtoCode.Class;

namespace CTtoCode.Str_Form
{
    /// <summary>
    /// Fills textBox1 through LoadCode.LoadTxtConter from the table file that the constructor's
    /// argument picks, and keeps no other state.
    /// </summary>
    public class CodeView : FormBase
    {
        private readonly LoadCode _ldc = new LoadCode();

        private IContainer components;
        public TextBox textBox1;

        /// <summary>
        /// Only 1, 2 and 3 are handled; any other value leaves the title blank and the box empty.
        /// </summary>
        public CodeView(int i)
        {
            InitializeComponent();
            switch (i)
            {
                case 1:
                    Text = "2代日文版代码表";
                    _ldc.LoadTxtConter("data\\Tile\\CT2_J.txt", textBox1);
                    break;
                case 2:
                    Text = "1代日文版代码表";
                    _ldc.LoadTxtConter("data\\Tile\\CT1_J.txt", textBox1);
                    break;
                case 3:
                    Text = "2代英文版代码表";
                    _ldc.LoadTxtConter("data\\Tile\\CT2_E.txt", textBox1);
                    break;
            }
        }

        private void CodeView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the static reference lets CodeStr tell that no table view is open.
            CodeStr.F3 = null;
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
            textBox1 = new TextBox();
            SuspendLayout();
            // textBox1
            textBox1.Dock = DockStyle.Fill;
            textBox1.MaxLength = int.MaxValue;
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.ScrollBars = ScrollBars.Vertical;
            textBox1.TabIndex = 0;
            // CodeView
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(240, 400);
            Controls.Add(textBox1);
            Name = "CodeView";
            FormClosing += CodeView_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
