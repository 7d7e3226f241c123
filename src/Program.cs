/*
 * Starts the program: makes the working folders that saving (Rom_backups) and the file compare
 * (FileDat) write into, then shows the language chooser, which opens the main window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CTtoCode.Str_Form;

namespace CTtoCode
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Directory.CreateDirectory("Rom_backups");
            Directory.CreateDirectory("FileDat");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LanguageChange());
        }
    }
}
