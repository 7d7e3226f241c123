/*
 * Opens each of Ct2Main's five tool forms from its menu handler and checks that FormList holds one
 * instance at a time. The constructor clears the static FormList and shows a fresh main window.
 * Dispose closes every form still listed, so a form left open by one case does not meet the next.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CTtoCode.Edit_Form;
using CTtoCode.Str_Form;
using CTtoCode.Style_Form;
using Xunit;

namespace CTtoCode.Tests
{
    public class Ct2MainTests : IDisposable
    {
        readonly Ct2Main _main;

        public Ct2MainTests()
        {
            Ct2Main.FormList.Clear();
            _main = new Ct2Main();
            _main.Show();
        }

        public void Dispose()
        {
            // ToList copies the list first, since closing a form removes it from FormList.
            foreach (var f in Ct2Main.FormList.OfType<Form>().ToList())
            {
                f.Close();
            }
            Ct2Main.FormList.Clear();
            _main.Dispose();
        }

        /// <summary>
        /// Each menu item opens its form once: a second click keeps the same one, and closing the
        /// form takes it out of FormList so that the next click opens a new one.
        /// </summary>
        [Theory]
        [InlineData("romEdit_Click", typeof(Jtaixgq))]
        [InlineData("codeStr_Click", typeof(CodeStr))]
        [InlineData("hexConver_Click", typeof(HexConver))]
        [InlineData("fileSearch_Click", typeof(FileTxtSearch))]
        [InlineData("fileCheck_Click", typeof(FileCheck))]
        public void MenuItemOpensOneFormThatLeavesTheListOnClose(string handler, Type type)
        {
            Assert.Empty(Ui.Click(_main, handler));
            var first = Assert.Single(Ct2Main.FormList.OfType<Form>());
            Assert.IsType(type, first);
            Assert.True(first.Visible);

            Assert.Empty(Ui.Click(_main, handler));
            Assert.Same(first, Assert.Single(Ct2Main.FormList.OfType<Form>()));

            Ui.Run(first.Close);
            Assert.Empty(Ct2Main.FormList);
            Assert.True(first.IsDisposed);

            Assert.Empty(Ui.Click(_main, handler));
            // A click after the close builds a new instance rather than reusing the disposed one.
            Assert.NotSame(first, Assert.Single(Ct2Main.FormList.OfType<Form>()));
        }
    }
}
