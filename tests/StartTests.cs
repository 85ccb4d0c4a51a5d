/*
 * Starts the whole program through App and checks what it shows after startup. The tests also
 * check that choices made before exit are read back by a fresh model. Other tests cover the tips
 * box and the About box. Each App's Dispose writes the data file back from the copy read when App
 * was first used, so one test's saved settings don't reach the next test. The one exception is a
 * test that deliberately reads its own saves inside the same App.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace Burner.Tests
{
    [TestFixture]
    public class StartTests
    {
        [Test]
        public void StartShowsTheSavedChipAndConnectsToTheDevice()
        {
            // This first App connects and then switches the device to a different chip before it
            // is disposed.
            using (App other = new App())
            {
                // The device is left holding another chip's information.
                other.Model.changeSelectChip(other.Chip("HR6P58S"));
            }
            using (App app = new App())
            {
                // The second start expects the saved chip, HR7P187F4D1, and expects to send chip
                // information again: the tips hold both command texts.
                Assert.AreEqual("HR7P187F4D1", app.Model.CurrentChip.ChipName);
                StringAssert.StartsWith("HR7P187F4D1 ：4096 word(4 K) + 256 word(0.25 K) EE", app.Find<TextBox>("chipInformationTB").Text);
                StringAssert.EndsWith("0x" + app.Model.CurrentChip.CurrentOption, app.Node("optionNode"));
                StringAssert.EndsWith("0x" + app.Model.getDataCheckSum().ToUpper(), app.Node("checkSumNode"));
                StringAssert.EndsWith("1.000", app.Node("firmwareVerNode"));
                StringAssert.EndsWith("1.100", app.Node("hardwareVerNode"));
                StringAssert.EndsWith("擦除", app.Node("autoItemNode1"));
                Assert.AreEqual("设备已连接", app.Find<StatusStrip>("statusStrip1").Items["connectStateLabel"].Text);
                StringAssert.Contains(App.Text("commandType02"), app.Tips);
                StringAssert.Contains(App.Text("commandType04"), app.Tips);
                // The chip information is current in the device once it has been sent.
                app.ClearTips();
                // A second connect with the same chip must not send again, and shows the "no
                // update needed" tip instead.
                app.Connect();
                StringAssert.DoesNotContain(App.Text("commandType02"), app.Tips);
                StringAssert.Contains("不需要更新设备中的芯片信息与时序文件", app.Tips);
            }
        }

        [Test]
        public void ExitSavesWhatTheNextStartReads()
        {
            using (App app = new App())
            {
                app.Model.AddChipToRecord(app.Chip("HR6P58S"));
                app.Model.changeSelectChip(app.Chip("HR7P298FGS"));
                app.Model.autoRunItem[0] = app.Model.allAutoItem[3];
                // The first exit question gets No and the second gets Yes. Messages[1] is the text
                // of that second question.
                app.Driver.Answer(DialogResult.No);
                app.Click("miExitSystem");
                Assert.IsTrue(app.View.Visible, "No keeps the window open");
                app.Driver.Answer(DialogResult.Yes);
                app.Click("miExitSystem");
                Assert.AreEqual("确信要退出？", app.Driver.Messages[1]);

                // A new model reads what exit saved: the selected chip, auto item 3 as the first
                // run step, and the record list with HR6P58S added.
                ModelDLL next = new ModelDLL();
                Assert.AreEqual("HR7P298FGS", next.CurrentChip.ChipName);
                Assert.AreEqual(new[] { "校验", "", "", "", "", "" }, next.autoRunItem);
                Assert.AreEqual(new[] { "HR7P187F4D1", "HR6P58S" }, next.ChipRecordList.ToArray());
            }
        }

        [Test]
        public void DoubleClickOnTheTipsClearsThem()
        {
            using (App app = new App())
            {
                RichTextBox tips = app.Find<RichTextBox>("tipsRichTextBox");
                app.Controller.appendTipInformation("x");
                // OnDoubleClick is protected, so it is called through reflection, which runs the
                // box's DoubleClick handlers.
                App.Invoke(tips, "OnDoubleClick", EventArgs.Empty);
                Assert.AreEqual("", tips.Text);
            }
        }

        [Test]
        public void LongTipsKeepComingPastTheTipsLimit()
        {
            using (App app = new App(false))
            {
                string tip = new string('x', 150);
                // 210 tips of 151 characters come to 31710 characters. The box must stay under
                // 30000 and still end with the latest tip.
                for (int i = 0; i < 210; i++)
                {
                    app.Controller.appendTipInformation(tip);
                }
                Assert.Less(app.Tips.Length, 30000);
                StringAssert.EndsWith("x\n", app.Tips);
            }
        }

        [Test]
        public void AboutShowsTheConfiguredVersion()
        {
            using (App app = new App(false))
            {
                string shown = null;
                // The handler reads the label and closes the form, and AssertDone confirms that
                // the form opened and nothing was left unanswered.
                app.Driver.On<AboutForm>(form =>
                {
                    shown = form.Controls.Find("labelSoftwareVersion", true)[0].Text;
                    form.Close();
                });
                app.Click("miAbout");
                app.Driver.AssertDone();
                Assert.AreEqual("软件版本：V 1.0.0", shown);
            }
        }
    }
}
