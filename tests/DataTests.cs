/*
 * Writes the app list and the settings through SetAppXML and SetConfigXML to a temporary file,
 * loads them back and compares every field. It then opens FormMain on deliberately malformed files
 * and checks two things: a message is shown for each fault, and the well-formed entries ahead of
 * the fault still load and can be used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace ResetLaunch.Tests
{
    /// <summary>The two files the jobs rest on: what is written reads back, and a bad file reaches the user.</summary>
    [TestFixture]
    public class DataTests
    {
        /// <summary>
        /// NUnit runs this after every test, including a failed one.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            Ui.CleanUp();
        }

        [Test]
        public void XmlFilesReadBackWhatTheyWrote()
        {
            string file = Path.Combine(Ui.NewFolder(), "data.xml");
            // The first entry fills every field, using a name and option with spaces, a path and
            // the upper wait limit of 3600. The second leaves all fields but id and name at their
            // defaults, so both filled and unset values must survive the round trip.
            List<SetAppData> apps = new List<SetAppData>
            {
                new SetAppData { AppId = 1, AppName = "a b", AppFileName = "/x/y", AppOption = "-p 1", AppWaitTime = 3600, ForceStop = true },
                new SetAppData { AppId = 2, AppName = "c" },
            };
            new SetAppXML(apps).Save(file);
            SetAppXML apps2 = new SetAppXML();
            apps2.Load(file);
            // Each entry is flattened to one string so a mismatch shows which entry differed.
            // AppMode is compared even though neither entry sets it.
            Func<SetAppData, string> show = a => string.Join("|", a.AppId, a.AppName, a.AppFileName, a.AppOption, a.AppWaitTime, a.ForceStop, a.AppMode);
            CollectionAssert.AreEqual(apps.Select(show), apps2.XmlAppList.Select(show));

            SetConfig conf = new SetConfig { UseLocation = true, Location = new Point(-5, 7) };
            conf.StartBtn.SetKey(true, false, false);
            conf.StopBtn.SetKey(true, false, true);
            conf.RestartBtn.SetKey(false, true, true);
            new SetConfigXML(conf).Save(file);
            SetConfigXML conf2 = new SetConfigXML();
            conf2.Load(file);
            // Going by these expectations, the three SetKey flags stand for 1, 2 and 4 in argument
            // order: (true,false,false) gives 1, (true,false,true) gives 5 and (false,true,true)
            // gives 6.
            Assert.AreEqual(new[] { 1, 5, 6 }, new[] { conf2.confXml.StartBtn, conf2.confXml.StopBtn, conf2.confXml.RestartBtn }.Select(k => k.KeyConf));
            Assert.IsTrue(conf2.confXml.UseLocation);
            // A negative coordinate must read back unchanged.
            Assert.AreEqual(new Point(-5, 7), conf2.confXml.Location);
        }

        [Test]
        public void MalformedFilesAreShownAndTheEntriesBeforeTheErrorKept()
        {
            string dir = Ui.NewFolder();
            // The start key element holds text where a number is expected.
            File.WriteAllText(Path.Combine(dir, "SetConfig.xml"), "<ConfigData><StartButton>x</StartButton></ConfigData>");
            Ui.WriteApps(dir, Ui.App(1, "good", 0, false), "<AppData><Id>two</Id><Name>bad</Name></AppData>");
            // The expected message comes from the runtime instead of a literal, so the check holds
            // under any culture.
            string notANumber = Assert.Throws<FormatException>(() => int.Parse("x")).Message;

            FormMain main = Ui.Open(dir, Ui.Ok, Ui.Ok);

            // One format message is expected for the settings file and one for the entry whose id
            // is not a number.
            CollectionAssert.AreEqual(new[] { notANumber, notANumber }, Ui.Said);
            CollectionAssert.AreEqual(new[] { "good" }, Ui.Find<ComboBox>(main, "comboBoxAppList").Items);
            // The entry that loaded before the bad one must still start from the main window.
            Ui.Click(main, "buttonStart");
            Ui.OneSleep();
        }
    }
}
