/*
 * Test helper: drives the forms on the test's thread. Message boxes block under Mono, so while an
 * action runs a timer closes every open message box and keeps its text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CTtoCode.Tests
{
    public static class Ui
    {
        /// <summary>
        /// Runs the action and returns the texts of the message boxes it showed, in order.
        /// </summary>
        public static List<string> Run(Action action)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// Pumps messages, closing message boxes as Run does, until the condition holds or the time
        /// runs out; returns the condition.
        /// </summary>
        public static bool PumpUntil(Func<bool> done, int ms = 10000)
        {
            var watch = Stopwatch.StartNew();
            Run(() =>
            {
                while (!done() && watch.ElapsedMilliseconds < ms)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            });
            return done();
        }

        /// <summary>
        /// Calls a private handler of a form, as a click on its control would.
        /// </summary>
        public static List<string> Click(object form, string handler)
        {
            return Run(() => form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(form, new object[] { form, EventArgs.Empty }));
        }

        /// <summary>
        /// Reads a field of a form, private or public.
        /// </summary>
        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Makes the folders that Program.Main makes, in the working folder.
        /// </summary>
        public static void Folders()
        {
            Directory.CreateDirectory("Rom_backups");
            Directory.CreateDirectory("FileDat");
        }
    }
}
