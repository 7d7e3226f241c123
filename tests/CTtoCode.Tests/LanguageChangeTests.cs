using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CTtoCode.Str_Form;
using CTtoCode.Style_Form;
using Xunit;

namespace CTtoCode.Tests
{
    /// <summary>
    /// The language chooser reads and rewrites data\config.txt in the output folder; every test puts
    /// back the shipped `language=Chinese;` line.
    /// </summary>
    public class LanguageChangeTests : IDisposable
    {
        const string Config = @"data\config.txt";
        static readonly string[] Names = { "Chinese", "English", "Japanese", "Espanish", "Turkey" };
        static readonly Encoding Gb2312 = Encoding.GetEncoding("GB2312");

        public void Dispose()
        {
            File.WriteAllText(Config, "language=Chinese;");
        }

        static LanguageChange Open(string config)
        {
            File.WriteAllText(Config, config, Gb2312);
            var f = new LanguageChange();
            Assert.Empty(Ui.Run(f.Show));
            return f;
        }

        [Fact]
        public void ChoosingALanguageRewritesTheConfigAndOkShowsTheMainWindow()
        {
            var f = Open("language=Chinese;\n注释=中文;");
            var combo = Ui.Get<ComboBox>(f, "comboBox1");
            Assert.Equal(0, combo.SelectedIndex);
            combo.SelectedIndex = 1;
            Assert.Equal("language=English;\n注释=中文;", File.ReadAllText(Config, Gb2312));

            Assert.Empty(Ui.Click(f, "button1_Click"));
            var main = Application.OpenForms.OfType<Ct2Main>().Single();
            Assert.False(f.Visible);
            Assert.True(main.Visible);
            main.Dispose();
            f.Close();
        }

        [Fact]
        public void LoadSelectsEachStoredLanguageAndEachChoiceWritesItsLine()
        {
            for (var i = 0; i < Names.Length; i++)
            {
                // Loading selects the stored language.
                var f = Open("language=" + Names[i] + ";\nkeep=1;");
                var combo = Ui.Get<ComboBox>(f, "comboBox1");
                Assert.Equal(i, combo.SelectedIndex);
                Assert.Equal("language=" + Names[i] + ";\nkeep=1;", File.ReadAllText(Config));

                // Choosing replaces the first line only; the next entry wraps to the first.
                var next = (i + 1) % Names.Length;
                combo.SelectedIndex = next;
                Assert.Equal("language=" + Names[next] + ";\nkeep=1;", File.ReadAllText(Config));
                f.Close();
            }

            // A value none of the five cases knows leaves nothing selected.
            var g = Open("language=French;");
            Assert.Equal(-1, Ui.Get<ComboBox>(g, "comboBox1").SelectedIndex);
            g.Close();
        }
    }
}
