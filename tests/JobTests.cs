/*
 * Drives FormMain and the registration and settings dialogs it opens the way a user would, through
 * named controls. After each action it checks the files written to the folder, the combo box
 * items, the enabled state of the run buttons, the messages expected in order and the programs
 * running. Small helpers read the three run buttons' state, flatten the saved AppList.xml into
 * name=value strings, and fill and commit one registration row. The restart tests time the gap
 * with Stopwatch, and the system-restart test changes PATH and the working directory, restoring
 * both in a finally block.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using NUnit.Framework;

namespace ResetLaunch.Tests
{
    /// <summary>One test for each job of the program, through FormMain and the dialogs it opens.</summary>
    [TestFixture]
    public class JobTests
    {
        [TearDown]
        public void TearDown()
        {
            Ui.CleanUp();
        }

        /// <summary>
        /// The order is start, stop, restart, which the expected arrays below follow.
        /// </summary>
        static bool[] Enabled(FormMain main)
        {
            return new[] { "buttonStart", "buttonStop", "buttonRestart" }.Select(n => Ui.Find<Button>(main, n).Enabled).ToArray();
        }

        /// <summary>
        /// Each AppData element becomes one line of name=value pairs in file order, so a missing,
        /// extra or reordered element changes the string.
        /// </summary>
        static string[] Saved(string dir)
        {
            return XDocument.Load(Path.Combine(dir, "AppList.xml")).Root.Elements("AppData")
                .Select(a => string.Join(" ", a.Elements().Select(e => e.Name + "=" + e.Value))).ToArray();
        }

        /// <summary>
        /// Values are typed straight into the controls before 登録 (buttonSet) commits the row. The
        /// wait time is passed as text so that invalid input can be tried too.
        /// </summary>
        static void AddEntry(Form list, string name, string file, string option, string wait, bool force)
        {
            Ui.Click(list, "buttonAdd");
            Ui.Find<TextBox>(list, "textBoxAppName").Text = name;
            Ui.Find<TextBox>(list, "textBoxAppFileName").Text = file;
            Ui.Find<TextBox>(list, "textBoxAppParam").Text = option;
            Ui.Find<TextBox>(list, "textBoxAppWaitTime").Text = wait;
            Ui.Find<CheckBox>(list, "checkBoxForcedStop").Checked = force;
            Ui.Click(list, "buttonSet");
        }

        [Test]
        public void Start_ListsTheRegisteredNamesWithTheFirstSelected()
        {
            FormMain main = Ui.Open(Ui.Folder(Ui.App(1, "alpha", 0, false), Ui.App(2, "beta", 0, false)));
            ComboBox combo = Ui.Find<ComboBox>(main, "comboBoxAppList");

            // With both files present and valid, no message is expected and every run button is
            // enabled.
            Assert.AreEqual("ResetLaunch", main.Text);
            CollectionAssert.AreEqual(new[] { "alpha", "beta" }, combo.Items);
            Assert.AreEqual(0, combo.SelectedIndex);
            CollectionAssert.AreEqual(new[] { true, true, true }, Enabled(main));
            Assert.IsTrue(Ui.Find<RadioButton>(main, "radioButtonTimeWait").Checked);
            CollectionAssert.IsEmpty(Ui.Said);
        }

        [Test]
        public void Start_FromAnEmptyFolderReportsBothFilesMissing()
        {
            // An empty folder has neither file, so the settings message and then the no-apps
            // message are expected in turn.
            FormMain main = Ui.Open(Ui.NewFolder(), Ui.Ok, Ui.Ok);

            CollectionAssert.AreEqual(new[] { "環境設定データを新規に作成します", "アプリが登録されていません" }, Ui.Said);
            Assert.AreEqual(0, Ui.Find<ComboBox>(main, "comboBoxAppList").Items.Count);
            // With no entries the run buttons stay disabled.
            CollectionAssert.AreEqual(new[] { false, false, false }, Enabled(main));
        }

        [Test]
        public void Register_SavesEntriesRenumbersOnDeleteAndCancelWritesNothing()
        {
            string dir = Ui.NewFolder();
            FormMain main = Ui.Open(dir, Ui.Ok, Ui.Ok);
            ComboBox combo = Ui.Find<ComboBox>(main, "comboBoxAppList");

            Ui.Run(() => Ui.Click(main, "buttonRegist"), list =>
            {
                AddEntry(list, "one", "/bin/one", "-a b", "5", true);
                AddEntry(list, "two", "/bin/two", "", "0", false);
                ListViewItem row = Ui.Find<ListView>(list, "listViewApp").Items[1];
                // The row shows id, name, wait, force flag and the 未使用 status, but not the path or
                // option.
                CollectionAssert.AreEqual(new[] { "2", "two", "0", "False", "未使用" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Ui.Click(list, "buttonSave");
            });
            // An empty option is still written as an element, which appears as "Option=".
            CollectionAssert.AreEqual(new[]
            {
                "Id=1 Name=one FileName=/bin/one Option=-a b WaitTime=5 ForceStop=True",
                "Id=2 Name=two FileName=/bin/two Option= WaitTime=0 ForceStop=False",
            }, Saved(dir));
            CollectionAssert.AreEqual(new[] { "one", "two" }, combo.Items);

            // The second entry is selected first so the test can check that the selection follows
            // it after the entry above it is deleted.
            combo.SelectedIndex = 1;
            Ui.Run(() => Ui.Click(main, "buttonRegist"), list =>
            {
                // 登録 is locked again once the row being edited is deleted.
                Ui.Find<ListView>(list, "listViewApp").Items[0].Selected = true;
                Ui.Click(list, "buttonEdit");
                Ui.Click(list, "buttonDelete");
                Ui.Click(list, "buttonSet");
                Ui.Click(list, "buttonSave");
            });
            // Deleting id 1 renumbers the remaining entry from 2 to 1.
            CollectionAssert.AreEqual(new[] { "Id=1 Name=two FileName=/bin/two Option= WaitTime=0 ForceStop=False" }, Saved(dir));
            CollectionAssert.AreEqual(new[] { "two" }, combo.Items);
            Assert.AreEqual("two", combo.SelectedItem);

            // This snapshot is used to show that cancelling, and saving with nothing changed, both
            // leave the file text identical.
            string before = File.ReadAllText(Path.Combine(dir, "AppList.xml"));
            Ui.Run(() => Ui.Click(main, "buttonRegist"), list =>
            {
                AddEntry(list, "three", "/bin/three", "", "1", false);
                Ui.Find<ListView>(list, "listViewApp").Items[0].Selected = true;
                Ui.Click(list, "buttonEdit");
                Ui.Find<TextBox>(list, "textBoxAppName").Text = "dos";
                Ui.Click(list, "buttonSet");
                Ui.Click(list, "buttonCansel");
            });
            // Both the added row and the rename are dropped by 取消, on disk and in the combo box.
            Assert.AreEqual(before, File.ReadAllText(Path.Combine(dir, "AppList.xml")));
            CollectionAssert.AreEqual(new[] { "two" }, combo.Items);
            Ui.Run(() => Ui.Click(main, "buttonRegist"), list => Ui.Click(list, "buttonSave"));
            Assert.AreEqual(before, File.ReadAllText(Path.Combine(dir, "AppList.xml")));
        }

        [Test]
        public void Register_WaitTimeMustBeANumberFrom0To3600()
        {
            FormMain main = Ui.Open(Ui.Folder());
            // The expected message comes from the runtime, so it matches whatever culture the
            // tests run under.
            string notANumber = Assert.Throws<FormatException>(() => int.Parse("x")).Message;

            Ui.Run(() => Ui.Click(main, "buttonRegist"), list =>
            {
                Ui.Click(list, "buttonAdd");
                TextBox wait = Ui.Find<TextBox>(list, "textBoxAppWaitTime");
                wait.Focus();
                // An empty value and "x" fail to parse, -1 and 3601 fall outside the range, and
                // only 3600, the upper bound, is accepted and adds a row.
                foreach (string text in new[] { "", "x", "-1", "3601", "3600" })
                {
                    // A rejected value keeps the focus in the field and 登録 does nothing, so the next one is typed there.
                    wait.Text = text;
                    // Each rejected value expects exactly one message to be answered, and the
                    // accepted value expects none.
                    Ui.Run(() => Ui.MouseClick(list, "buttonSet"), text == "3600" ? new Action<Form>[0] : new[] { Ui.Ok });
                    Assert.AreEqual(text != "3600", wait.Focused, text);
                    Assert.AreEqual(text == "3600" ? 1 : 0, Ui.Find<ListView>(list, "listViewApp").Items.Count, text);
                }

                // 取消 still closes the dialog while the field holds a rejected value.
                Ui.Click(list, "buttonAdd");
                wait.Focus();
                wait.Text = "x";
                Ui.MouseClick(list, "buttonCansel");
                Assert.AreEqual(DialogResult.Cancel, list.DialogResult);
            });
            // Parse failures show the runtime's format message, while the two range failures show
            // separate messages for a negative value and for one above 3600.
            CollectionAssert.AreEqual(new[] { notANumber, notANumber, "再起動待ち時間の値が誤っています", "再起動待ち時間は3600秒以内にして下さい" }, Ui.Said);
        }

        [Test]
        public void StartRunsTheSelectedProgramOnlyOnce()
        {
            FormMain main = Ui.Open(Ui.Folder(Ui.App(1, "sleeper", 0, false)));

            Ui.Click(main, "buttonStart");
            int pid = Ui.OneSleep();
            // A second start on a running entry is refused with a message, and the one program
            // from the first start is still the only one running.
            Ui.Run(() => Ui.Click(main, "buttonStart"), Ui.Ok);

            CollectionAssert.AreEqual(new[] { "アプリは起動中です" }, Ui.Said);
            CollectionAssert.AreEqual(new[] { pid }, Ui.Sleeps());
        }

        [Test]
        public void StopEndsTheProgramAndFreesTheEntry()
        {
            FormMain main = Ui.Open(Ui.Folder(Ui.App(1, "sleeper", 0, false)));
            Ui.Click(main, "buttonStart");
            int pid = Ui.OneSleep();

            Ui.Click(main, "buttonStop");
            // The stop must end the program within the wait allowed. After a short settle the
            // entry's status column must read 未使用 again.
            Assert.IsTrue(Ui.Pump(() => Ui.Sleeps().Count == 0));
            Ui.Wait(300);
            string status = null;
            Ui.Run(() => Ui.Click(main, "buttonRegist"), list =>
            {
                status = Ui.Find<ListView>(list, "listViewApp").Items[0].SubItems[4].Text;
                Ui.Click(list, "buttonCansel");
            });
            Assert.AreEqual("未使用", status);

            // A second stop finds nothing running and shows a single message.
            Ui.Run(() => Ui.Click(main, "buttonStop"), Ui.Ok);
            CollectionAssert.AreEqual(new[] { "アプリは起動中ではありません" }, Ui.Said);
            Ui.Click(main, "buttonStart");
            // The freed entry must start a fresh program.
            Ui.OneSleep(pid);
        }

        [Test]
        public void RestartWaitsTheEntrysTimeThenStartsItAgain()
        {
            // The second entry is given a one-second wait, which the elapsed-time check at the end
            // relies on. The last argument tells the two entries' programs apart.
            FormMain main = Ui.Open(Ui.Folder(Ui.App(1, "other", 0, false, 1), Ui.App(2, "sleeper", 1, false, 2)));
            Ui.Find<ComboBox>(main, "comboBoxAppList").SelectedIndex = 1;
            Ui.Click(main, "buttonStart");
            int pid = Ui.OneSleep(0, Ui.Arg + 2);

            Stopwatch clock = Stopwatch.StartNew();
            Ui.Click(main, "buttonRestart");
            // The entry above it is deleted while the restart waits: the wait keeps to its own entry.
            Ui.Run(() => Ui.Click(main, "buttonRegist"), list =>
            {
                Ui.Find<ListView>(list, "listViewApp").Items[0].Selected = true;
                Ui.Click(list, "buttonDelete");
                Ui.Click(list, "buttonSave");
            });
            Ui.OneSleep(pid, Ui.Arg + 2);

            // At least 1000 ms shows the restart used its own entry's one-second wait, even though
            // deleting the entry above it shifted every index.
            Assert.GreaterOrEqual(clock.ElapsedMilliseconds, 1000);
        }

        [Test]
        public void RestartAtOnceSkipsTheWaitAndAForcedStopEntryComesBack()
        {
            FormMain main = Ui.Open(Ui.Folder(Ui.App(1, "plain", 5, false, 1), Ui.App(2, "forced", 0, true, 2)));
            // This selects restart without waiting.
            Ui.Find<RadioButton>(main, "radioButtonNoWait").PerformClick();
            ComboBox combo = Ui.Find<ComboBox>(main, "comboBoxAppList");

            // The loop covers a plain entry with a 5 second wait and a forced-stop entry. Each
            // restart must finish in under 4000 ms, which is less than the plain entry's wait,
            // proving the wait is skipped.
            for (int i = 0; i < 2; i++)
            {
                combo.SelectedIndex = i;
                Ui.Click(main, "buttonStart");
                int pid = Ui.OneSleep(0, Ui.Arg + (i + 1));
                Stopwatch clock = Stopwatch.StartNew();
                Ui.Click(main, "buttonRestart");
                Ui.OneSleep(pid, Ui.Arg + (i + 1));
                Assert.Less(clock.ElapsedMilliseconds, 4000, combo.Text);
            }
        }

        [Test]
        public void SettingsDemandKeysAndKeepTheWindowPosition()
        {
            string dir = Ui.Folder(Ui.App(1, "sleeper", 0, false));
            string file = Path.Combine(dir, "SetConfig.xml");
            FormMain main = Ui.Open(dir);
            // The window is moved before the settings dialog opens so the saved location is this
            // point.
            main.Location = new Point(150, 120);

            Ui.Run(() => Ui.Click(main, "buttonConfig"), config =>
            {
                Assert.AreEqual("動作設定 Ver.1.0.0", config.Text);
                Ui.Find<CheckBox>(config, "checkBoxStartCtrl").Checked = true;
                Ui.Find<CheckBox>(config, "checkBoxUseLocation").Checked = true;
                Ui.Click(config, "buttonOK");
            });
            XElement saved = XDocument.Load(file).Root;
            // In file order, the elements are the start, stop and restart key codes, then the
            // use-location flag, then x and y. Ticking only Ctrl for start gives 2.
            CollectionAssert.AreEqual(new[] { "2", "0", "0", "True", "150", "120" }, saved.Elements().Select(e => e.Value));
            // With Ctrl demanded, a plain click must start nothing.
            Ui.Click(main, "buttonStart");
            Ui.Wait(300);
            CollectionAssert.IsEmpty(Ui.Sleeps());

            main.Dispose();
            // Reopening from the same folder shows that the saved position is applied at start-up.
            main = Ui.Open(dir);
            Assert.AreEqual(new Point(150, 120), main.Location);

            string before = File.ReadAllText(file);
            Ui.Run(() => Ui.Click(main, "buttonConfig"), config =>
            {
                CheckBox ctrl = Ui.Find<CheckBox>(config, "checkBoxStartCtrl");
                Assert.IsTrue(ctrl.Checked);
                ctrl.Checked = false;
                Ui.Click(config, "buttonCansel");
            });
            // Cancel leaves the settings file unchanged, so Ctrl is still demanded and the next
            // plain click again starts nothing.
            Assert.AreEqual(before, File.ReadAllText(file));
            Ui.Click(main, "buttonStart");
            Ui.Wait(300);
            CollectionAssert.IsEmpty(Ui.Sleeps());
        }

        [Test]
        public void SystemRestartRunsShutdownToRestartOrPowerOff()
        {
            string dir = Ui.Folder();
            // The stubs folder lies three levels above the test assembly. It goes first in PATH
            // with a ":" separator so its shutdown is found before any other.
            string stubs = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Ui).Assembly.CodeBase).LocalPath), "../../../stubs"));
            string path = Environment.GetEnvironmentVariable("PATH");
            string cwd = Environment.CurrentDirectory;
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + path);
            // The working directory moves to the test folder, where shutdown.log is expected.
            Environment.CurrentDirectory = dir;
            try
            {
                FormMain main = Ui.Open(dir);
                Ui.Run(() => Ui.Click(main, "buttonConfig"), config =>
                {
                    // The three reboot clicks are answered yes, yes and no in order. The first
                    // restarts with "/r /t 0", the second, with checkBoxNoReboot ticked, powers
                    // off with "/p", and the declined third adds nothing.
                    Ui.Click(config, "buttonReboot");
                    Ui.Find<CheckBox>(config, "checkBoxNoReboot").Checked = true;
                    Ui.Click(config, "buttonReboot");
                    Ui.Click(config, "buttonReboot");
                    Ui.Click(config, "buttonCansel");
                }, Ui.Yes, Ui.Yes, Ui.No);

                string log = Path.Combine(dir, "shutdown.log");
                // After two lines appear, a short settle lets any unexpected third line show up
                // before the exact comparison.
                Assert.IsTrue(Ui.Pump(() => File.Exists(log) && File.ReadAllLines(log).Length == 2));
                Ui.Wait(300);
                CollectionAssert.AreEqual(new[] { "/r /t 0", "/p" }, File.ReadAllLines(log));
            }
            finally
            {
                // Both values are restored even when an assertion fails, so later tests keep the
                // normal PATH and directory.
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.CurrentDirectory = cwd;
            }
        }
    }
}
