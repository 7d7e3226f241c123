/*
 * The file search: FileTxtSearch opened from Ct2Main's menu, its search button showing a Txtsec that
 * searches a folder tree written by the test on a background thread and closes itself.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CTtoCode.Edit_Form;
using CTtoCode.Str_Form;
using CTtoCode.Style_Form;
using Xunit;

namespace CTtoCode.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the constructor gives every test its own
    /// folder tree and window, and Dispose removes both.
    /// </summary>
    public class FileTxtSearchTests : IDisposable
    {
        /// <summary>
        /// These are indices of comboBox2: 0 makes the search match file names and 1 makes it match
        /// file contents, as the tests' results show.
        /// </summary>
        private const int NameMode = 0, ContentMode = 1;
        /// <summary>
        /// This is the text of a.txt: the keyword in three cases, starting at characters 2, 11 and
        /// 20, each six characters long.
        /// </summary>
        private const string Hits = "x NEEDLE y\nneedle z Needle";

        private readonly string _root = Path.Combine(Path.GetTempPath(), "filesearch" + Guid.NewGuid().ToString("N"));
        private readonly Ct2Main _main;
        private readonly FileTxtSearch _f;

        public FileTxtSearchTests()
        {
            // Each file tests one rule: a.txt hits by content, b.txt by nothing, Needle1.txt and
            // sub/needle2.txt by name only, needle3.dat by both but with the wrong type, and
            // sub/deep/d.txt by content two levels down on its second line.
            Directory.CreateDirectory(Path.Combine(_root, "sub", "deep"));
            File.WriteAllText(Path.Combine(_root, "a.txt"), Hits);
            File.WriteAllText(Path.Combine(_root, "b.txt"), "nothing here");
            File.WriteAllText(Path.Combine(_root, "Needle1.txt"), "none");
            File.WriteAllText(Path.Combine(_root, "needle3.dat"), "needle");
            File.WriteAllText(Path.Combine(_root, "sub", "needle2.txt"), "none");
            File.WriteAllText(Path.Combine(_root, "sub", "deep", "d.txt"), "first line\ndeep nEEdle");

            // The list is emptied so that Single below finds only the form this test opens; a form
            // left from another test would make it throw.
            Ct2Main.FormList.Clear();
            _main = new Ct2Main();
            Ui.Click(_main, "fileSearch_Click");
            _f = Ct2Main.FormList.OfType<FileTxtSearch>().Single();
        }

        public void Dispose()
        {
            // The property is static and one test sets it to true, so it is turned off again
            // before closing, for the later tests of the process.
            Control.CheckForIllegalCrossThreadCalls = false;
            _f.Close();
            _main.Dispose();
            Ct2Main.FormList.Clear();
            Directory.Delete(_root, true);
        }

        /// <summary>
        /// Sets up a search of .txt files under the test's folder, clicks the search button and
        /// waits for Txtsec to finish; returns the found file names, sorted.
        /// </summary>
        private string[] Search(int mode, bool subfolders, string keyword)
        {
            _f.comboBox2.SelectedIndex = mode;
            _f.comboBox1.SelectedItem = "txt";
            _f.checkBox1.Checked = subfolders;
            _f.textBox1.Text = _root;
            _f.textBox3.Text = keyword;
            Assert.Empty(Ui.Click(_f, "button1_Click"));
            // Both conditions are needed: the label must have left its in-progress text and the
            // Txtsec window must have closed, or the list could be read before the background
            // search finished.
            Assert.True(Ui.PumpUntil(() => _f.label8.Text != "搜索中,请等待..."
                                             && !Application.OpenForms.OfType<Txtsec>().Any()));
            // The list holds full paths. Names are sorted ordinally so the folder walk's order
            // doesn't matter, which puts Needle1.txt before needle2.txt because 'N' (0x4E) sorts
            // before 'n' (0x6E).
            return _f.listBox1.Items.Cast<string>().Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// Clicks the listed file of that name, as the mouse would.
        /// </summary>
        private void ClickItem(string name)
        {
            // The name must be in the list, because its index drives both the selection and the
            // point clicked.
            var index = _f.listBox1.Items.Cast<string>().ToList().FindIndex(i => Path.GetFileName(i) == name);
            _f.listBox1.SelectedIndex = index;
            var cell = _f.listBox1.GetItemRectangle(index);
            var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0);
            Assert.Empty(Ui.Run(() => typeof(FileTxtSearch).GetMethod("listBox1_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_f, new object[] { _f.listBox1, click })));
        }

        [Fact]
        public void ContentSearch_FindsFilesInSubfolders_AndClickedTxtShowsEveryHitInRed()
        {
            // The mixed-case keyword still finds both content hits, a.txt at the top and d.txt two
            // levels down, while the name-only files and the .dat file stay out.
            Assert.Equal(new[] { "a.txt", "d.txt" }, Search(ContentMode, true, "NeEdLe"));
            Assert.Equal("2条记录.", _f.label8.Text);
            Assert.Equal("搜索完毕", _f.label4.Text);

            ClickItem("a.txt");

            // Opening a .txt widens the form to show the file's text in richTextBox1; 733, checked
            // below, is the narrow width.
            Assert.Equal(1470, _f.Width);
            var view = Ui.Get<RichTextBox>(_f, "richTextBox1");
            Assert.Equal(Hits, view.Text);
            // Each character is selected on its own and kept if its selection colour is red.
            var red = Enumerable.Range(0, Hits.Length).Where(i =>
            {
                view.Select(i, 1);
                return view.SelectionColor.ToArgb() == Color.Red.ToArgb();
            });
            // The expected red indices are 2-7, 11-16 and 20-25, one run for each case variant in
            // Hits.
            var hitChars = new[] { 2, 11, 20 }.SelectMany(start => Enumerable.Range(start, 6));
            Assert.Equal(hitChars, red);

            // Another file goes to the system's program, which this machine may lack; the form
            // takes back its own width either way.
            _f.listBox1.Items.Add(Path.Combine(_root, "needle3.dat"));
            Record.Exception(() => ClickItem("needle3.dat"));
            Assert.Equal(733, _f.Width);

            // A file that another program holds locked is skipped.
            using (new FileStream(Path.Combine(_root, "a.txt"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                // FileShare.None makes every other open of a.txt fail while the stream lives, so
                // only d.txt is returned.
                Assert.Equal(new[] { "d.txt" }, Search(ContentMode, true, "needle"));
            }
        }

        [Fact]
        public void NameAndContentSearch_FollowSubfolderOption_AndFileType()
        {
            // The search thread leaves the window's controls to the window's own thread.
            Control.CheckForIllegalCrossThreadCalls = true;
            Assert.Equal(new[] { "Needle1.txt", "needle2.txt" }, Search(NameMode, true, "needle"));
            Assert.Equal("Count 2", _f.label8.Text);
            Assert.Equal("搜索完毕", _f.label4.Text);

            Assert.Equal(new[] { "Needle1.txt" }, Search(NameMode, false, "needle"));
            Assert.Equal("Count 1", _f.label8.Text);

            // Content mode without subfolders loses d.txt, and its count label has a different
            // format from name mode.
            Assert.Equal(new[] { "a.txt" }, Search(ContentMode, false, "needle"));
            Assert.Equal("1条记录.", _f.label8.Text);
            Assert.Equal("搜索完毕", _f.label4.Text);
        }

        [Fact]
        public void NothingFound_AndEmptyKeyword_SaySo()
        {
            // Each mode reports an empty result with its own message that names the keyword.
            Assert.Empty(Search(NameMode, true, "zzz"));
            Assert.Equal("Count 0", _f.label8.Text);
            Assert.Equal("未找到文件名含有 “zzz” 的文件", _f.label4.Text);

            Assert.Empty(Search(ContentMode, true, "zzz"));
            Assert.Equal("0条记录.", _f.label8.Text);
            Assert.Equal("未找到含有文本 “zzz” 的文件", _f.label4.Text);

            // With no keyword the click is refused before any search starts: label4 stays empty
            // and no Txtsec opens.
            _f.textBox3.Text = "";
            Assert.Equal(new[] { "请输入要查找的关键字" }, Ui.Click(_f, "button1_Click"));
            Assert.Equal("", _f.label4.Text);
            Assert.Empty(Application.OpenForms.OfType<Txtsec>());
        }
    }
}
