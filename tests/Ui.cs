using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace ResetLaunch.Tests
{
    /// <summary>
    /// Drives the program's own forms under Mono as a user would. Modal dialogs (message boxes,
    /// FormAppList, FormConfig) are answered in the order they open by a timer that runs in their
    /// message loops; a dialog with no answer left, or whose answer fails, is cancelled through its
    /// DialogResult (Close would validate its fields first under Mono) and fails the test.
    /// </summary>
    static class Ui
    {
        /// <summary>The option every test program (/bin/sleep) is started with, a prefix of it.</summary>
        public const string Arg = "3599.";

        /// <summary>Texts of the message boxes answered so far in this test.</summary>
        public static readonly List<string> Said = new List<string>();
        public static readonly Action<Form> Ok = Press("OK"), Yes = Press("Yes"), No = Press("No");

        static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        static readonly HashSet<Form> seen = new HashSet<Form>();
        static readonly List<string> errors = new List<string>();
        static System.Windows.Forms.Timer timer;

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "resetlaunch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A folder with an empty SetConfig.xml and an AppList.xml of the given entries.</summary>
        public static string Folder(params string[] apps)
        {
            string dir = NewFolder();
            File.WriteAllText(Path.Combine(dir, "SetConfig.xml"), "<ConfigData />");
            WriteApps(dir, apps);
            return dir;
        }

        public static void WriteApps(string dir, params string[] apps)
        {
            File.WriteAllText(Path.Combine(dir, "AppList.xml"), "<AppDataList>" + string.Concat(apps) + "</AppDataList>");
        }

        /// <summary>One AppList.xml entry that runs /bin/sleep with the option Arg + n.</summary>
        public static string App(int id, string name, int wait, bool force, int n = 1)
        {
            return string.Format("<AppData><Id>{0}</Id><Name>{1}</Name><FileName>/bin/sleep</FileName><Option>{2}{3}</Option>"
                + "<WaitTime>{4}</WaitTime><ForceStop>{5}</ForceStop></AppData>", id, name, Arg, n, wait, force);
        }

        /// <summary>Shows FormMain as Program.Main does, reading its files from dir instead of the exe's folder.</summary>
        public static FormMain Open(string dir, params Action<Form>[] replies)
        {
            FormMain main = new FormMain();
            typeof(FormMain).GetField("startpath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, dir);
            Run(main.Show, replies);
            return main;
        }

        /// <summary>
        /// Runs act; each modal form it opens gets the next reply, and every reply must be used.
        /// A reply may call Run again for the dialogs it opens itself.
        /// </summary>
        public static void Run(Action act, params Action<Form>[] replies)
        {
            Assert.AreEqual(0, answers.Count, "replies still pending");
            foreach (Action<Form> reply in replies)
            {
                answers.Enqueue(reply);
            }
            bool top = timer == null;
            if (top)
            {
                timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += Answer;
                timer.Start();
            }
            try
            {
                act();
            }
            finally
            {
                int left = answers.Count;
                answers.Clear();
                if (top)
                {
                    timer.Dispose();
                    timer = null;
                }
                if (left > 0)
                {
                    errors.Add(left + " dialog(s) expected but not shown");
                }
            }
            if (top && errors.Count > 0)
            {
                string all = string.Join("\n", errors);
                errors.Clear();
                Assert.Fail(all);
            }
        }

        static void Answer(object sender, EventArgs e)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
            if (form == null)
            {
                return;
            }
            seen.Add(form);
            if (answers.Count == 0)
            {
                errors.Add("unexpected dialog: " + Message(form));
                form.BeginInvoke((Action)(() => form.DialogResult = DialogResult.Cancel));
                return;
            }
            Action<Form> reply = answers.Dequeue();
            form.BeginInvoke((Action)(() =>
            {
                try
                {
                    reply(form);
                }
                catch (Exception ex)
                {
                    errors.Add(ex.ToString());
                    form.DialogResult = DialogResult.Cancel;
                }
            }));
        }

        /// <summary>The text of Mono's message box, or the title of another form.</summary>
        static string Message(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? form.Text : (string)text.GetValue(form);
        }

        static Action<Form> Press(string button)
        {
            return form =>
            {
                Assert.AreEqual("MessageBoxForm", form.GetType().Name, "a message box was expected, not " + form.Text);
                Said.Add(Message(form));
                form.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            };
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        /// <summary>
        /// Presses and releases the mouse on a button as a user does, so that the field left behind
        /// is validated first (PerformClick skips that under Mono).
        /// </summary>
        public static void MouseClick(Control parent, string name)
        {
            Button button = Find<Button>(parent, name);
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (int message in new[] { 0x201, 0x202 })
            {
                // WM_LBUTTONDOWN with the left button held, then WM_LBUTTONUP, both at (5, 5).
                wndProc.Invoke(button, new object[] { System.Windows.Forms.Message.Create(button.Handle, message, (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)0x50005) });
            }
        }

        /// <summary>Keeps the message loop running until done holds or ms have passed; returns done.</summary>
        public static bool Pump(Func<bool> done, int ms = 10000)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done() && clock.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        public static void Wait(int ms)
        {
            Pump(() => false, ms);
        }

        /// <summary>Process ids of the running /bin/sleep programs whose option starts with arg.</summary>
        public static List<int> Sleeps(string arg = Arg)
        {
            List<int> found = new List<int>();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(dir), out pid))
                {
                    continue;
                }
                try
                {
                    if (File.ReadAllText(Path.Combine(dir, "cmdline")).StartsWith("/bin/sleep\0" + arg))
                    {
                        found.Add(pid);
                    }
                }
                catch (IOException)
                {
                    // the process ended while the folder was listed
                }
            }
            return found;
        }

        /// <summary>Waits for exactly one test program with option arg to run other than old, and returns its id.</summary>
        public static int OneSleep(int old = 0, string arg = Arg)
        {
            Assert.IsTrue(Pump(() => Sleeps(arg).Count == 1 && Sleeps(arg)[0] != old), "one new program expected: " + arg);
            return Sleeps(arg)[0];
        }

        /// <summary>Ends every test program and closes every form a test left open.</summary>
        public static void CleanUp()
        {
            foreach (int pid in Sleeps())
            {
                try
                {
                    Process.GetProcessById(pid).Kill();
                }
                catch (Exception)
                {
                    // already gone
                }
            }
            Wait(300);
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Said.Clear();
            seen.Clear();
        }
    }
}
