/*
 * Drives the main window's chip commands through the App helper and checks what reaches the tips
 * box, the driver's message log, the model's counters and the buffer. Each test builds its own App
 * in a using block, so it is disposed even when an assertion throws. Replies to message boxes are
 * queued with Answer, and On registers a handler that runs when a form of that type opens, so both
 * must be set before the click that raises them. Several tests select a chip first, because the
 * chip decides which buttons show and whether data is downloaded ahead or carried by programming
 * itself.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Burner.Forms;
using NUnit.Framework;

namespace Burner.Tests
{
    /// <summary>
    /// The chip operations of the tool bar and menus, answered by the device stand-in.
    /// </summary>
    [TestFixture]
    public class DeviceTests
    {
        /// <summary>
        /// Programs four bytes from address 0 and verifies them, then changes one buffer byte that
        /// the file never wrote, so the second verify must fail at that word.
        /// </summary>
        [Test]
        public void DownloadedDataVerifiesAndAChangedByteFailsWithItsAddress()
        {
            using (App app = new App())
            {
                // WriteHex takes a file name, a byte address and the data bytes; the Yes reply
                // goes to the question the open raises.
                app.OpenFile(App.WriteHex("verify.hex", 0, 0x10, 0x20, 0x30, 0x40), DialogResult.Yes);
                app.Click("chipProgramButton");
                app.Click("chipCheckStripButton");
                StringAssert.Contains(App.Text("commandType24"), app.Tips);

                // Each editor row holds eight words and two byte columns per word, high byte
                // first, so row 1 starts at word 8 and Col2 is the high byte of word 9.
                app.EditByte(1, "Col2", "77", DialogResult.Yes);
                // Tips keep earlier output, so they are cleared to let the next assertion see only
                // the second verify.
                app.ClearTips();
                app.Click("chipCheckStripButton");
                // Word 9 was never written by the file, so the failure reports address 00000009
                // with 3FFF, the value an unwritten word of this chip holds.
                StringAssert.Contains(App.Text("string026") + "：00000009," + App.Text("string024") + "：3FFF", app.Tips);
            }
        }

        /// <summary>
        /// With the device closed, the download click must stop at its single message and leave no
        /// download command in the tips.
        /// </summary>
        [Test]
        public void DownloadIsRefusedWithoutAnOpenDevice()
        {
            using (App app = new App())
            {
                // Closing through DLLCaller directly means the window itself still believes
                // nothing has changed.
                DLLCaller.CloseDevice();
                app.Click("downloadButton");
                Assert.AreEqual(App.Text("string000"), app.Driver.Messages.Single());
                StringAssert.DoesNotContain(App.Text("string068"), app.Tips);
            }
        }

        /// <summary>
        /// An erase followed by a blank check passes; after a download and programming the same
        /// blank check must fail.
        /// </summary>
        [Test]
        public void ErasedChipIsBlankAndAProgrammedOneIsNot()
        {
            using (App app = new App())
            {
                app.Click("chipEraseButton");
                StringAssert.Contains(App.Text("commandType21"), app.Tips);
                StringAssert.Contains(App.Text("string039") + "：", app.Tips);
                app.Click("spaceCheckButton");
                StringAssert.Contains(App.Text("commandType22"), app.Tips);

                // The Yes reply is queued for the question the download click asks.
                app.Driver.Answer(DialogResult.Yes);
                app.Click("downloadButton");
                app.Click("chipProgramButton");
                app.ClearTips();
                app.Click("spaceCheckButton");
                // The failure names the first word, 00000000, since programming wrote the buffer
                // from word 0.
                StringAssert.Contains(App.Text("string023") + "：00000000," + App.Text("string024") + "：", app.Tips);
            }
        }

        /// <summary>
        /// Programs a file at byte 0x30, throws away the buffer, then reads the chip back and
        /// expects the same data and checksum.
        /// </summary>
        [Test]
        public void ProgrammedChipReadsBackTheDownloadedData()
        {
            using (App app = new App())
            {
                app.OpenFile(App.WriteHex("read.hex", 0x30, 0xDE, 0xAD, 0xBE, 0xEF), DialogResult.Yes);
                // The buffer is captured as HEX text so the read-back can be compared record for
                // record.
                string downloaded = app.BufferHex();
                app.Click("chipEraseButton");
                app.Click("chipProgramButton");
                StringAssert.Contains(App.Text("commandType23"), app.Tips);

                // Reselecting the current chip replaces the buffer, which is why it must differ
                // before the read and match after it.
                app.Model.changeSelectChip(app.Model.CurrentChip);
                Assert.AreNotEqual(downloaded, app.BufferHex());
                app.ReadChip();
                Assert.AreEqual(downloaded, app.BufferHex());
                // The checksum node must end with the model's checksum in upper case, so the
                // read-back also refreshed the status tree.
                StringAssert.EndsWith(app.Model.getDataCheckSum().ToUpper(), app.Node("checkSumNode"));
            }
        }

        [Test]
        public void LargeChipIsStreamedAndVerifiedByReadingBack()
        {
            using (App app = new App())
            {
                // This chip hides the download button, so the data is sent while programming and
                // verified by reading it back.
                app.Model.changeSelectChip(app.Chip("HR7P298FGS"));
                Assert.IsFalse(app.Item("downloadButton").Visible);
                // Byte address 0x8000 is word 0x4000; the No reply turns down the download
                // question that other chips would act on.
                app.OpenFile(App.WriteHex("large.hex", 0x8000, 0x01, 0x02, 0x03, 0x04), DialogResult.No);
                // The success counter is read before programming so the test can check it rose by
                // exactly one.
                int programmed = app.Model.ProgramSuccessTimes;
                app.Click("chipEraseButton");
                app.Click("chipProgramButton");
                StringAssert.Contains(App.Text("commandType23"), app.Tips);
                Assert.AreEqual(programmed + 1, app.Model.ProgramSuccessTimes);
                app.Click("chipCheckStripButton");
                // Pumping the window lets the verify finish and post its result before Tips is
                // read.
                App.Pump(200);
                StringAssert.Contains("芯片校验成功", app.Tips);
                StringAssert.Contains(App.Text("commandType2A"), app.Tips);

                // Row 0x800 times eight words is word 0x4000; setting Col0, its high byte, to 55
                // turns the buffer word 0201 into 5501.
                app.EditByte(0x800, "Col0", "55", DialogResult.No);
                app.ClearTips();
                app.Click("chipCheckStripButton");
                App.Pump(200);
                // The message gives the address 00004000, the chip word 0201 from bytes 01 02, and
                // the edited buffer word 5501.
                StringAssert.Contains("芯片校验失败，错误地址：00004000，芯片数据：0201,缓冲区数据：5501", app.Tips);
            }
        }

        [Test]
        public void EEPromFamilyChipStreamsItsImageAndEEPromAndVerifiesThem()
        {
            using (App app = new App())
            {
                // This chip also hides the download button; the test checks its image is
                // programmed and verified through the same read-back path.
                app.Model.changeSelectChip(app.Chip("HR7P201FHD"));
                Assert.IsFalse(app.Item("downloadButton").Visible);
                // Bytes 5A A5 at byte 0x8000 make word 0x4000 equal to A55A.
                app.OpenFile(App.WriteHex("family.hex", 0x8000, 0x5A, 0xA5), DialogResult.No);
                app.Click("chipEraseButton");
                app.Click("chipProgramButton");
                StringAssert.Contains(App.Text("commandType23"), app.Tips);
                app.Click("chipCheckStripButton");
                App.Pump(200);
                StringAssert.Contains("芯片校验成功", app.Tips);

                // Clearing the high byte of word 0x4000 leaves 005A in the buffer against A55A on
                // the chip.
                app.EditByte(0x800, "Col0", "00", DialogResult.No);
                app.ClearTips();
                app.Click("chipCheckStripButton");
                App.Pump(200);
                StringAssert.Contains("芯片校验失败，错误地址：00004000，芯片数据：A55A,缓冲区数据：005A", app.Tips);
            }
        }

        [Test]
        public void ChecksumIsReadFromTheChip()
        {
            using (App app = new App())
            {
                app.Click("chipEraseButton");
                app.Click("btnReadCheckSum");
                // After an erase the chip reports checksum E000, which the tips show right after
                // the command text with no separator.
                StringAssert.Contains(App.Text("commandType14") + "E000", app.Tips);
            }
        }

        [Test]
        public void EncryptAndOptionProgramShowTheDeviceReply()
        {
            using (App app = new App())
            {
                app.Click("encryptProgramButton");
                StringAssert.Contains(App.Text("commandType26"), app.Tips);

                // Selecting HR6P58S shows a message box, so its OK reply is queued first and the
                // message text is checked below.
                app.Driver.Answer(DialogResult.OK);
                app.Model.changeSelectChip(app.Chip("HR6P58S"));
                Assert.AreEqual(App.Text("string089"), app.Driver.Messages.Single());
                // This chip swaps the encrypt and erase buttons for an option program button.
                Assert.IsTrue(app.Item("btnOptionProgram").Visible);
                Assert.IsFalse(app.Item("encryptProgramButton").Visible);
                Assert.IsFalse(app.Item("chipEraseButton").Visible);
                app.Click("btnOptionProgram");
                StringAssert.Contains(App.Text("commandType25"), app.Tips);
            }
        }

        [Test]
        public void EEPromIsWrittenReadCheckedAndErased()
        {
            using (App app = new App())
            {
                string[] read = null;
                string checkedText = null;
                string[] erased = null;
                // The handler runs while the editor is open, so the results are kept in locals and
                // asserted after the click returns.
                app.Driver.On<EEpromDataForm>(form =>
                {
                    DataGridView grid = App.Control<DataGridView>(form, "dvEE");
                    // Cells [0,1] and [15,15] are edited, written to the chip, overwritten
                    // locally, and then read back to prove the values came from the chip.
                    grid.Rows[0].Cells[1].Value = "5A";
                    grid.Rows[15].Cells[15].Value = "C3";
                    App.Press(form, "btnDownloadEEprom");
                    grid.Rows[0].Cells[1].Value = "00";
                    grid.Rows[15].Cells[15].Value = "00";
                    App.Press(form, "btnReadEEProm");
                    read = new[] { (string)grid.Rows[0].Cells[1].Value, (string)grid.Rows[15].Cells[15].Value };
                    App.Press(form, "btnCheckEEProm");
                    checkedText = App.Control<RichTextBox>(form, "rtbTips").Text;
                    // Erasing and reading again must leave FF in both cells.
                    App.Press(form, "btnEraseEEProm");
                    App.Press(form, "btnReadEEProm");
                    erased = new[] { (string)grid.Rows[0].Cells[1].Value, (string)grid.Rows[15].Cells[15].Value };
                    // Closing the form ends the modal dialog so the click on miEEPROM can return.
                    form.Close();
                });
                app.Click("miEEPROM");

                // AssertDone confirms every queued handler and reply was used.
                app.Driver.AssertDone();
                Assert.AreEqual(new[] { "5A", "C3" }, read);
                Assert.AreEqual(App.Text("string087"), checkedText);
                Assert.AreEqual(new[] { "FF", "FF" }, erased);
                StringAssert.Contains(App.Text("commandType2C"), app.Tips);
                StringAssert.Contains(App.Text("commandType2E"), app.Tips);
                StringAssert.Contains(App.Text("commandType2B"), app.Tips);
            }
        }

        /// <summary>
        /// Choosing a chip outside the family makes the EEPROM menu show one message instead of
        /// opening the editor.
        /// </summary>
        [Test]
        public void EEPromEditorIsOnlyForItsChipFamily()
        {
            using (App app = new App())
            {
                app.Model.changeSelectChip(app.Chip("HR7P298FGS"));
                app.Click("miEEPROM");
                Assert.AreEqual(App.Text("string049"), app.Driver.Messages.Single());
            }
        }

        [Test]
        public void AutoRunDoesTheItemsInOrderAndStopsAtTheFirstFailure()
        {
            using (App app = new App())
            {
                app.Click("btnAutoRun");
                string tips = app.Tips;
                // Each command text's position in the tips is looked up; every index must be above
                // zero and ascending, so all four ran in that order.
                int[] order = new[] { "commandType21", "commandType22", "commandType23", "commandType24" }.Select(k => tips.IndexOf(App.Text(k))).ToArray();
                Assert.That(order, Is.All.GreaterThan(0));
                Assert.That(order, Is.Ordered);
                // The run ends by reporting its total time.
                StringAssert.Contains("总时间：", tips);

                // A file of zero words makes the chip data differ from what the first run
                // programmed.
                app.OpenFile(App.WriteHex("auto.hex", 0, 0x00, 0x00), DialogResult.Yes);
                app.Model.ClearSelectedAutoRunItem();
                // Three items are set in reverse order; the first of them fails, so the run stops
                // and the erase that would come last never appears.
                app.Model.autoRunItem[0] = App.Text("autoItem02");
                app.Model.autoRunItem[1] = App.Text("autoItem01");
                app.Model.autoRunItem[2] = App.Text("autoItem00");
                app.ClearTips();
                app.Click("btnAutoRun");
                StringAssert.Contains(App.Text("string023"), app.Tips);
                StringAssert.Contains(App.Text("string052"), app.Tips);
                StringAssert.DoesNotContain(App.Text("commandType21"), app.Tips);
            }
        }

        [Test]
        public void SerialNumberIsProgrammedAndAdvanced()
        {
            using (App app = new App())
            {
                // Numbering is turned on for words 10 to 11 with start value 05; the addresses are
                // hex, so word 0x10 is byte 0x20 in the HEX text.
                app.Driver.On<AutoNumSetForm>(form =>
                {
                    App.Control<RadioButton>(form, "rbOpenAutoNum").Checked = true;
                    App.Control<TextBox>(form, "tbStartAddress").Text = "10";
                    App.Control<TextBox>(form, "tbEndAddress").Text = "11";
                    App.Control<TextBox>(form, "tbStartValue").Text = "05";
                    App.Press(form, "btnOK");
                });
                app.Click("miAutoNumSet");
                app.Click("chipEraseButton");
                app.Click("chipProgramButton");
                StringAssert.Contains(App.Text("commandType15"), app.Tips);
                // The programming uses value 5 and then advances the model's counter to 6.
                Assert.AreEqual(6UL, app.Model.AutoNumValue);

                app.ReadChip();
                // The record at byte 0x20 holds words 3F00 and 3F05, the value 05 spread over the
                // two words one byte each.
                StringAssert.Contains(":10002000003F053F", app.BufferHex());

                // Add raises the value to 7, then three decreases leave it at 5, so one of them is
                // refused and the last message records that.
                app.Click("miAutoNumAdd");
                Assert.AreEqual(7UL, app.Model.AutoNumValue);
                app.Click("miAutoNumDecrease");
                app.Click("miAutoNumDecrease");
                app.Click("miAutoNumDecrease");
                Assert.AreEqual(5UL, app.Model.AutoNumValue);
                Assert.AreEqual(App.Text("string118"), app.Driver.Messages.Last());
            }
        }

        [Test]
        public void NumberingSwitchedOffKeepsTheCheckedRange()
        {
            // The start address box is emptied but numbering is switched off, so the dialog must
            // accept and keep the old start address.
            using (App app = new App(false))
            {
                int start = app.Model.AutoNumStartAddress;
                app.Driver.On<AutoNumSetForm>(form =>
                {
                    App.Control<TextBox>(form, "tbStartAddress").Text = "";
                    App.Control<RadioButton>(form, "rbCloseAutoNum").Checked = true;
                    App.Press(form, "btnOK");
                });
                app.Click("miAutoNumSet");

                app.Driver.AssertDone();
                Assert.IsFalse(app.Model.IsAutoNum);
                Assert.AreEqual(start, app.Model.AutoNumStartAddress);
            }
        }

        [Test]
        public void OfflineNumberingIsSentToTheDevice()
        {
            using (App app = new App())
            {
                // Offline numbering is set on this chip and must be sent to the device, which
                // confirms it in the tips.
                app.Model.changeSelectChip(app.Chip("HR7P153FSS"));
                app.Driver.On<AutoNumSetForm>(form =>
                {
                    App.Control<RadioButton>(form, "rbAutoNumOffline").Checked = true;
                    App.Control<TextBox>(form, "tbStartAddress").Text = "0";
                    App.Control<TextBox>(form, "tbEndAddress").Text = "3";
                    App.Control<TextBox>(form, "tbStartValue").Text = "1234";
                    App.Press(form, "btnOK");
                });
                app.Click("miAutoNumSet");
                StringAssert.Contains("脱机序号设置成功", app.Tips);
                Assert.IsTrue(app.Model.IsOfflineAutoNum);
            }
        }

        [Test]
        public void MassProductionCountsChipsUntilExit()
        {
            using (App app = new App())
            {
                // A single item keeps each cycle short so two successes arrive within the wait.
                app.Model.ClearSelectedAutoRunItem();
                app.Model.autoRunItem[0] = App.Text("autoItem00");
                app.Click("menuItemMassive");
                Assert.AreEqual(App.Text("string133"), app.Node("massiveModeStateNode"));
                // PumpUntil pumps until the condition holds or 10000 ms pass; the node text is the
                // failure message on timeout.
                Assert.IsTrue(App.PumpUntil(() => app.Node("successNode") == App.Text("string057") + ":2", 10000), app.Node("successNode"));
                app.Click("miExitMassiveMode");
                // Leaving the mode is asynchronous, so the test waits for its message before
                // checking the state node.
                Assert.IsTrue(App.PumpUntil(() => app.Tips.Contains(App.Text("string053")), 5000));
                Assert.AreEqual(App.Text("string132"), app.Node("massiveModeStateNode"));
                // Two successes and no failures give a rate starting at 100.
                StringAssert.StartsWith(App.Text("string055") + ":100", app.Node("successRateNode"));
            }
        }

        [Test]
        public void MassProductionStopsAtItsMaximum()
        {
            using (App app = new App())
            {
                // Mass control with a maximum of one lets one cycle run, after which the loop
                // stops with a message box answered by the queued OK.
                app.Driver.On<MassiveSetForm>(form =>
                {
                    App.Control<CheckBox>(form, "cbNeedMassiveControl").Checked = true;
                    App.Control<NumericUpDown>(form, "nudMassiveBurnerMaxTimes").Value = 1;
                    App.Press(form, "btnOK");
                });
                app.Click("miMassiveControl");
                app.Driver.Answer(DialogResult.OK);
                app.Click("menuItemMassive");
                Assert.IsTrue(App.PumpUntil(() => app.Tips.Contains("自动过程由于次数限制终止"), 10000), app.Tips);
                Assert.AreEqual("超过量产最大允许次数,自动过程终止", app.Driver.Messages.Single());
                // The stop is counted as one failure.
                Assert.AreEqual(App.Text("string056") + ":1", app.Node("failureNode"));
                // Exiting afterwards leaves the window out of the mode before disposal.
                app.Click("miExitMassiveMode");
            }
        }

        [Test]
        public void FirmwareUpdateEndsWithTheDevicesCompletion()
        {
            using (App app = new App(false))
            {
                // The device reports 0x1001 here, which the window shows as version 1.001 when
                // offering an update.
                DLLCaller.SetWorkState(258, 0x1001);
                try
                {
                    // Yes accepts the update so the test can see the device's completion text.
                    app.Driver.Answer(DialogResult.Yes);
                    app.Connect();
                    App.Pump(100);
                    StringAssert.Contains("1.001", app.Driver.Messages[0]);
                    StringAssert.Contains(App.Text("string075"), app.Tips);
                }
                finally
                {
                    // The device state is set back to 0x1000 in finally so later tests start from
                    // it even when an assertion fails.
                    DLLCaller.SetWorkState(258, 0x1000);
                }
            }
        }

        [Test]
        public void HiddenTestAndDeviceListButtonsReachTheDevice()
        {
            using (App app = new App())
            {
                // test() is called directly because its button is hidden; the tips must show both
                // commands it sends.
                app.Controller.test();
                StringAssert.Contains(App.Text("commandType02"), app.Tips);
                StringAssert.Contains(App.Text("commandType04"), app.Tips);
                // The hidden handler is invoked by its name and must print the device list entry.
                App.Invoke(app.View, "encryptAutoButton_Click", null, EventArgs.Empty);
                StringAssert.Contains("USB Chip Programmer\n0X501", app.Tips);
            }
        }
    }
}
