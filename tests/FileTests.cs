/*
 * Exercises HEX files, the data editor and projects through the window's menus and tool bar,
 * checking the buffer as HEX text and the messages raised. Files are written to the temp folder,
 * with WriteHex and Record building records from a byte address, a record type and data. Opening a
 * file raises the data editor, the option form and a download question in that order, so their
 * handlers and replies are queued before the click. Old-format files and projects ask extra
 * questions, answered in the order they appear.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace Burner.Tests
{
    /// <summary>
    /// HEX files, the data editor and projects, through the window's menus and tool bar.
    /// </summary>
    [TestFixture]
    public class FileTests
    {
        /// <summary>
        /// Returns the first four byte columns of a row, the high and low bytes of its first two
        /// words.
        /// </summary>
        private static string[] row(DataGridView grid, int index)
        {
            return Enumerable.Range(0, 4).Select(i => (string)grid.Rows[index].Cells["Col" + i].Value).ToArray();
        }

        [Test]
        public void OpenedHexFileIsShownPutInTheBufferAndDownloaded()
        {
            using (App app = new App())
            {
                // Bytes AA 55 12 34 at byte 0x20 are word 0x10, the first word of editor row 2.
                string hex = App.WriteHex("open.hex", 0x20, 0xAA, 0x55, 0x12, 0x34);
                string[] shown = null;
                app.Driver.ChooseFile(hex);
                app.Driver.On<DataEditForm>(form =>
                {
                    shown = row(App.Control<DataGridView>(form, "dvData"), 2);
                    App.Press(form, "btnOK");
                });
                app.Driver.On<OptionForm>(form => App.Press(form, "okButton"));
                app.Driver.Answer(DialogResult.Yes);
                app.Click("openFileButton");
                App.Pump(100);

                app.Driver.AssertDone();
                // Each word shows high byte first, so AA 55 appears as 55 AA.
                Assert.AreEqual(new[] { "55", "AA", "34", "12" }, shown);
                // The rest of the record is padded with the blank word 3FFF, written as FF 3F.
                StringAssert.Contains(":10002000AA551234FF3F", app.BufferHex());
                Assert.AreEqual(App.Text("string020") + "：0x" + app.Model.getDataCheckSum().ToUpper(), app.Node("checkSumNode"));
                Assert.AreEqual(hex, app.Find<TextBox>("tbFileName").Text);
                Assert.AreEqual(App.Text("string070"), app.Driver.Messages.Single());
                StringAssert.Contains(App.Text("commandType12"), app.Tips);
                StringAssert.Contains(App.Text("commandType13"), app.Tips);
            }
        }

        [Test]
        public void OldFormatFileSkipsItsConfigurationRecords()
        {
            using (App app = new App())
            {
                string hex = Path.Combine(Path.GetTempPath(), "old.hex");
                // A record of type 4 moves later data to a high address, so the FF 3B record lands
                // outside the data and must be skipped rather than refused.
                File.WriteAllText(hex, App.Record(0, 0, new byte[] { 0x01, 0x02 }) + App.Record(0, 4, new byte[] { 0xFF, 0xFF })
                    + App.Record(0, 0, new byte[] { 0xFF, 0x3B }) + ":00000001FF\r\n");
                app.Driver.ChooseFile(hex);
                // OK acknowledges the old-format notice and No declines the download question.
                app.Driver.Answer(DialogResult.OK, DialogResult.No);
                app.Driver.On<DataEditForm>(form => App.Press(form, "btnOK"));
                app.Driver.On<OptionForm>(form => App.Press(form, "okButton"));
                app.Click("openFileButton");

                app.Driver.AssertDone();
                StringAssert.StartsWith("此文件由低版本", app.Driver.Messages[0]);
                CollectionAssert.DoesNotContain(app.Driver.Messages, App.Text("string135"));
                // Only the first record reaches the buffer, followed by blank words.
                StringAssert.StartsWith(":100000000102FF3F", app.BufferHex());
            }
        }

        [Test]
        public void SavedHexFileLoadsBackToTheSameBuffer()
        {
            using (App app = new App(false))
            {
                // Forty bytes from byte 0x1FF0 cross several record boundaries, so saving and
                // reloading must join them back exactly.
                app.Model.bufferData.loadHexFile(App.WriteHex("data.hex", 0x1FF0, Enumerable.Range(0, 40).Select(i => (byte)i).ToArray()));
                string saved = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".hex");
                app.Driver.ChooseFile(saved);
                app.Click("saveFileButton");

                StringAssert.EndsWith(":00000001FF\r\n", File.ReadAllText(saved));
                // A fresh buffer for the same chip loads the saved file so both data and EEPROM
                // text can be compared.
                BufferData loaded = new BufferData(app.Model.CurrentChip);
                loaded.loadHexFile(saved);
                Assert.AreEqual(app.Model.bufferData.getHexDataString(), loaded.getHexDataString());
                Assert.AreEqual(app.Model.bufferData.getEEPROMDataString(), loaded.getEEPROMDataString());
            }
        }

        [Test]
        public void EditedByteChangesTheBufferAndTheChecksum()
        {
            using (App app = new App(false))
            {
                string before = app.Node("checkSumNode");
                // Col1 is the low byte of word 0, so the word becomes 3F5A.
                app.EditByte(0, "Col1", "5A", DialogResult.No);

                app.Driver.AssertDone();
                // The buffer array holds hex characters; the first four are word 0.
                char[,] buffer = app.Model.bufferData.getBufferDataArray();
                Assert.AreEqual("3F5A", new string(new[] { buffer[0, 0], buffer[0, 1], buffer[0, 2], buffer[0, 3] }));
                Assert.AreNotEqual(before, app.Node("checkSumNode"));
                StringAssert.EndsWith(app.Model.getDataCheckSum().ToUpper(), app.Node("checkSumNode"));
            }
        }

        [Test]
        public void CancelledEditLeavesTheBuffer()
        {
            using (App app = new App(false))
            {
                string before = app.Model.bufferData.getHexDataString();
                app.Driver.On<DataEditForm>(form =>
                {
                    // The change made in the grid must be dropped when the form is cancelled.
                    App.Control<DataGridView>(form, "dvData").Rows[0].Cells["Col1"].Value = "5A";
                    App.Press(form, "btnCancel");
                });
                app.Click("dataEditButton");

                app.Driver.AssertDone();
                Assert.AreEqual(before, app.Model.bufferData.getHexDataString());
            }
        }

        [Test]
        public void ProjectSavedAsXmlLoadsBackChipOptionUserIdAndData()
        {
            using (App app = new App())
            {
                app.Model.changeSelectChip(app.Chip("HR7P298FGS"));
                app.Model.bufferData.loadHexFile(App.WriteHex("project.hex", 0x40, 0x11, 0x22));
                // User ID, WDTE bit and data are set before saving so each can be checked after
                // loading.
                app.Model.CurrentChip.UserID = "12345678";
                app.Model.CurrentChip.OptionBitList.Single(b => b.Name == "WDTE").ValueBit = 0;
                app.Model.CurrentChip.updateOption();
                string option = app.Model.CurrentChip.CurrentOption;
                string data = app.BufferHex();
                string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                app.Driver.ChooseFile(Path.Combine(folder, "my.demo.xml"));
                app.Click("miSaveAsProject");
                Assert.AreEqual("工程保存成功", app.Driver.Messages.Last());
                // Only the last extension is removed from my.demo.xml to give the project name.
                StringAssert.Contains("<projectName>my.demo</projectName>", File.ReadAllText(Path.Combine(folder, "my.demo.xml")));

                // Another chip is selected first so loading must switch back to the saved one.
                app.Model.changeSelectChip(app.Chip("HR7P187F4D1"));
                app.Driver.ChooseFile(Path.Combine(folder, "my.demo.xml"));
                app.Click("miLoadProjectFile");

                Assert.AreEqual("HR7P298FGS", app.Model.CurrentChip.ChipName);
                Assert.AreEqual(option, app.Model.CurrentChip.CurrentOption);
                Assert.AreEqual(0, app.Model.CurrentChip.OptionBitList.Single(b => b.Name == "WDTE").ValueBit);
                Assert.AreEqual("12345678", app.Model.CurrentChip.UserID);
                Assert.AreEqual(data, app.BufferHex());
                StringAssert.Contains(App.Text("commandType13"), app.Tips);
            }
        }

        [Test]
        public void OldProjectLoadsItsChipAndOption()
        {
            using (App app = new App())
            {
                string prj = Path.Combine(Path.GetTempPath(), "old.PRJ");
                // Config bytes FF 3B give option 3BFF and bytes 34 12 78 56 give user ID 12345678,
                // one little-endian word per pair.
                byte[] config = { 0xFF, 0x3B, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x34, 0x12, 0x78, 0x56, 0xFF, 0xFF, 0xFF, 0xFF };
                File.WriteAllText(prj, App.Record(0x10, 0, new byte[] { 0x01, 0x02 }) + App.Record(0, 4, new byte[] { 0xFF, 0xFF })
                    + App.Record(0, 0, config) + ":07000100HR6P58SFFFFFFF00\r\n:00000001FF\r\n");
                app.Driver.ChooseFile(prj);
                // Two OKs and a No answer the old-project notices and the download question in
                // that order.
                app.Driver.Answer(DialogResult.OK, DialogResult.OK, DialogResult.No);
                app.Click("miLoadProjectFile");

                StringAssert.StartsWith("此工程文件由低版本", app.Driver.Messages[0]);
                Assert.AreEqual("HR6P58S", app.Model.CurrentChip.ChipName);
                Assert.AreEqual("3BFF", app.Model.CurrentChip.CurrentOption);
                Assert.AreEqual("12345678", app.Model.CurrentChip.UserID);
                StringAssert.StartsWith(":100010000102FF3F", app.BufferHex());
            }
        }

        [Test]
        public void FileWithoutTheIdentifyTagOrOfAnUnknownChipIsNotLoaded()
        {
            using (App app = new App(false))
            {
                // A project without the identify tag is refused as damaged.
                string xml = Path.Combine(Path.GetTempPath(), "other.xml");
                File.WriteAllText(xml, "<project><chip>HR6P58S</chip></project>");
                app.Driver.ChooseFile(xml);
                app.Click("miLoadProjectFile");
                Assert.AreEqual("工程文件已损坏或者是错误的工程文件!", app.Driver.Messages.Single());

                // With the tag but an unknown chip, loading is refused; the HEX project path
                // refuses the same chip the same way and the current chip stays.
                File.WriteAllText(xml, "<project><fileIdentify>ICIxridex</fileIdentify><chip>NOCHIP</chip><option>1234</option></project>");
                app.Driver.ChooseFile(xml);
                app.Click("miLoadProjectFile");
                string hex = Path.Combine(Path.GetTempPath(), "unknown.hex");
                File.WriteAllText(hex, ":0300000FNOCHIP\r\n:00000001FF\r\n");
                app.Model.loadProjectData(hex);

                Assert.AreEqual(new[] { "不支持芯片类型：NOCHIP", "不支持芯片类型：NOCHIP" }, app.Driver.Messages.Skip(1).ToArray());
                Assert.AreEqual("HR7P187F4D1", app.Model.CurrentChip.ChipName);
            }
        }

        [Test]
        public void AddressPastTheChipStopsTheLoad()
        {
            using (App app = new App(false))
            {
                string hex = Path.Combine(Path.GetTempPath(), "high.hex");
                // A type 4 record of 8000 puts the following data far past the chip, so the load
                // stops with one message.
                File.WriteAllText(hex, App.Record(0, 4, new byte[] { 0x80, 0x00 }) + App.Record(0, 0, new byte[] { 0x01, 0x02 }) + ":00000001FF\r\n");
                app.Model.bufferData.loadHexFile(hex);
                Assert.AreEqual(App.Text("string135"), app.Driver.Messages.Single());
            }
        }
    }
}
