using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Drives a program's form as a person would, on the simulated board
    static class Ui
    {
        public static T Open<T>(T form) where T : Form
        {
            form.Show();
            // lets Load and Shown handlers and the first timer ticks run before the job starts
            Pump(200);
            return form;
        }

        // shows the form, runs the job and closes the form, also when the job fails (its
        // FormClosing releases what it started)
        public static void Use<T>(T form, Action<T> job) where T : Form
        {
            using (form)
            {
                Open(form);
                try
                {
                    job(form);
                }
                finally
                {
                    // a form may close itself on an error, and closing a disposed form throws
                    if (!form.IsDisposed)
                        form.Close();
                }
            }
        }

        // the number a label shows, -1 while it shows none
        public static long Number(Label label)
        {
            long n;
            // a label that really shows -1 cannot be told from a blank one
            return long.TryParse(label.Text, out n) ? n : -1;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // searches nested controls; the name has to be unique in the form
            Control[] found = form.Controls.Find(name, true);
            Assert.True(found.Length == 1, "no control " + name);
            return (T)found[0];
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // do-while: pumps at least once even for 0 ms
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < end);
        }

        // pumps events until the condition holds; false after the time is over
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // the condition is checked before the timeout, so it gets a last check after the time
            // is over
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        // runs the action and reads and closes every message box it shows
        public static List<string> MessageBoxes(Action action)
        {
            List<string> texts = new List<string>();
            // a Windows Forms timer ticks on the UI thread; it still ticks while action is blocked
            // inside a modal message box
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                // a copy, because closing a form changes OpenForms while it is being enumerated
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (f.GetType().Name != "MessageBoxForm")
                        continue;
                    // depends on the private type name and field of the message box form in the
                    // WinForms in use
                    texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Close();
                }
            };
            closer.Start();
            action();
            // also closes a box shown just after the action returns
            Pump(100);
            closer.Stop();
            return texts;
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms)
                yield return f;
        }

        // the lines the simulated board writes on standard error while the action runs
        public static string StandardError(Action action)
        {
            string file = Path.GetTempFileName();
            // saves fd 2 so it can be restored; GetTempFileName has already created the file, so
            // no create flag is needed
            int saved = dup(2), fd = open(file, 1 /* O_WRONLY */);
            dup2(fd, 2);
            try
            {
                action();
            }
            finally
            {
                // restored before the file is read, so nothing writes into it while it is read
                dup2(saved, 2);
                close(fd);
                close(saved);
            }
            string text = File.ReadAllText(file);
            File.Delete(file);
            return text;
        }

        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
    }
}
