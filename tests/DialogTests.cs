/*
 * Opens each settings dialog through its menu or button, fills it as a user would through On
 * handlers, and checks the model, status tree and tips afterwards, often by running the next job.
 * chooseChip wraps the chip dialog: it finds the chip node, presses a button and asserts the
 * handler ran. Chip selection resets the buffer, option, buttons and auto items, so tests that
 * depend on a particular chip select it before opening another dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Burner.Forms;
using NUnit.Framework;

namespace Burner.Tests
{
    /// <summary>
    /// The settings dialogs of the window, used as the user does, and what they change in the next job.
    /// </summary>
    [TestFixture]
    public class DialogTests
    {
        /// <summary>
        /// Walks two levels of the tree, groups and then chips, matching the ChipInformation in
        /// each node's Tag; First throws if no chip has that name.
        /// </summary>
        private static TreeNode chipNode(TreeView tree, string name)
        {
            return tree.Nodes.Cast<TreeNode>().SelectMany(group => group.Nodes.Cast<TreeNode>())
                .First(node => ((ChipInformation)node.Tag).ChipName == name);
        }

        /// <summary>
        /// The handler is registered before the click so it runs when the modal chip dialog opens;
        /// AssertDone then proves it did.
        /// </summary>
        private static void chooseChip(App app, string name, string button)
        {
            app.Driver.On<ChipSelectForm>(form =>
            {
                App.Control<TreeView>(form, "tvChip").SelectedNode = chipNode(App.Control<TreeView>(form, "tvChip"), name);
                App.Press(form, button);
            });
            app.Click("chipSelectButton");
            app.Driver.AssertDone();
        }

        [Test]
        public void ChosenChipBecomesCurrentWithItsBufferAndButtons()
        {
            using (App app = new App())
            {
                chooseChip(app, "HR7P298FGS", "btnOK");

                Assert.AreEqual("HR7P298FGS", app.Model.CurrentChip.ChipName);
                // 32768 words at eight words per editor row give 4096 rows.
                Assert.AreEqual(32768 / 8, app.Model.bufferData.MaxLine);
                StringAssert.StartsWith("HR7P298FGS ：32768 word(32 K)", app.Find<TextBox>("chipInformationTB").Text);
                // Spaces are removed so the option is compared as one hex word.
                StringAssert.EndsWith("0xFFFFFFFF", app.Node("optionNode").Replace(" ", ""));
                Assert.IsFalse(app.Item("downloadButton").Visible);
                Assert.IsTrue(app.Item("chipEraseButton").Visible);
                Assert.Contains("HR7P298FGS", app.Model.ChipRecordList);
                // Choosing a chip clears all six auto run items.
                Assert.AreEqual(new[] { "", "", "", "", "", "" }, app.Model.autoRunItem);
                StringAssert.Contains(App.Text("commandType04"), app.Tips);
            }
        }

        [Test]
        public void CancelledChipChoiceChangesNothing()
        {
            using (App app = new App(false))
            {
                // The buffer object is kept so AreSame can prove cancelling did not replace it.
                BufferData buffer = app.Model.bufferData;
                chooseChip(app, "HR7P298FGS", "btnCancel");
                Assert.AreEqual("HR7P187F4D1", app.Model.CurrentChip.ChipName);
                Assert.AreSame(buffer, app.Model.bufferData);
            }
        }

        [Test]
        public void EveryChipOfTheCatalogueShowsItsInformationAndOptionForm()
        {
            using (App app = new App())
            {
                // Every chip in the catalogue is selected in turn; an OK reply is queued each time
                // because some chips show a message on selection.
                foreach (ChipInformation chip in app.Model.getChipInfoList())
                {
                    app.Driver.Answer(DialogResult.OK);
                    app.Model.changeSelectChip(chip);
                    StringAssert.StartsWith(chip.ChipName + " ：" + chip.RomCapacity + " word", app.Find<TextBox>("chipInformationTB").Text);
                    string shown = null;
                    app.Driver.On<OptionForm>(form =>
                    {
                        // The option text shown by the form must equal the chip's current option
                        // once spaces are stripped.
                        shown = App.Control<TextBox>(form, "tbOption").Text.Replace(" ", "");
                        App.Press(form, "okButton");
                    });
                    app.Click("setOptionButton");
                    app.Driver.AssertDone();
                    Assert.AreEqual(chip.CurrentOption, shown, chip.ChipName);
                    StringAssert.EndsWith("0x" + chip.CurrentOption, app.Node("optionNode").Replace(" ", ""), chip.ChipName);
                }
            }
        }

        [Test]
        public void ChangedOptionBitsAreSetDownloadedAndReadBack()
        {
            using (App app = new App())
            {
                // Setting WDTE and CP to their first entries changes the option to 3FEB.
                app.Driver.On<OptionForm>(form =>
                {
                    App.Control<ComboBox>(form, "WDTE").SelectedIndex = 0;
                    App.Control<ComboBox>(form, "CP").SelectedIndex = 0;
                    App.Press(form, "okButton");
                });
                app.Click("setOptionButton");
                Assert.AreEqual("3FEB", app.Model.CurrentChip.CurrentOption);
                string checkSum = app.Model.getDataCheckSum().ToUpper();
                string userID = app.Model.CurrentChip.UserID;
                // The user ID carries the checksum in characters 2-3 and 6-7; for a user ID
                // xxAAxxBB the checksum is AABB.
                Assert.AreEqual(checkSum, userID.Substring(2, 2) + userID.Substring(6, 2), "the user ID holds the checksum");
                Assert.AreEqual(App.Text("string019") + "：0x3FEB", app.Node("optionNode"));
                StringAssert.Contains(App.Text("commandType13"), app.Tips);

                // Resetting the option locally means the values seen next must come from the chip,
                // not the model.
                app.Model.CurrentChip.setDefaultOption();
                app.Model.CurrentChip.updateOptionBit(app.Model.CurrentChip.OptionString);
                string[] read = null;
                string encrypted = null;
                app.Driver.On<OptionForm>(form =>
                {
                    read = new[] { "WDTE", "CP", "FOSC" }.Select(n => App.Control<ComboBox>(form, n).Text).ToArray();
                    encrypted = App.Control<Label>(form, "lblChipEncrypt").Text;
                    App.Press(form, "okButton");
                });
                app.Click("readOptionButton");

                app.Driver.AssertDone();
                // The read form shows the choices written above, and the chip reports itself
                // encrypted.
                Assert.AreEqual(new[] { "禁止", "加密", "INTRC" }, read);
                Assert.AreEqual("芯片已加密", encrypted);
                StringAssert.Contains("当前芯片配置：FFFF 3FEB C014", app.Tips);
                StringAssert.Contains("芯片已加密", app.Tips);
            }
        }

        [Test]
        public void OptionFormRefusesReservedItemsAndBadInputValues()
        {
            using (App app = new App())
            {
                app.Driver.On<OptionForm>(form =>
                {
                    // Index 2 of FOSC is refused with a message and the form stays open; index 3
                    // is accepted and closes it.
                    App.Control<ComboBox>(form, "FOSC").SelectedIndex = 2;
                    App.Press(form, "okButton");
                    App.Control<ComboBox>(form, "FOSC").SelectedIndex = 3;
                    App.Press(form, "okButton");
                });
                app.Driver.Answer(DialogResult.OK);
                app.Click("setOptionButton");
                Assert.AreEqual("FOSC：" + App.Text("string091"), app.Driver.Messages[0]);

                app.Model.changeSelectChip(app.Chip("HR7P153FSS"));
                app.Driver.On<OptionForm>(form =>
                {
                    // The first input box is the only one used here, reached through the form's
                    // tbArray field.
                    TextBox input = App.Field<TextBox[]>(form, "tbArray")[0];
                    input.Text = "8";
                    App.Press(form, "okButton");
                    // A one-digit 8 is refused as malformed, F5 as above the maximum, and 20 is
                    // accepted.
                    input.Text = "F5";
                    App.Press(form, "okButton");
                    input.Text = "20";
                    App.Press(form, "okButton");
                });
                app.Driver.Answer(DialogResult.OK, DialogResult.OK);
                app.Click("setOptionButton");

                app.Driver.AssertDone();
                Assert.AreEqual(new[] { "OSCCAL设置不合法", "OSCCAL大于最大允许值" }, app.Driver.Messages.Skip(1).ToArray());
                Assert.AreEqual("20", app.Model.CurrentChip.InputTypeList[0].CurrentValue);
                // The accepted value sits at characters 16-17 of the option string.
                Assert.AreEqual("20", app.Model.CurrentChip.OptionString.Substring(16, 2));
            }
        }

        [Test]
        public void AutoItemsChosenOutOfOrderArePackedAndRunInThatOrder()
        {
            using (App app = new App())
            {
                // With the items cleared, items 03 and 00 are added in that order and must fill
                // the first two slots.
                app.Model.ClearSelectedAutoRunItem();
                app.Driver.On<AutoItemSelectForm>(form =>
                {
                    ListBox available = App.Control<ListBox>(form, "lbAvailable");
                    foreach (string item in new[] { App.Text("autoItem03"), App.Text("autoItem00") })
                    {
                        available.SelectedItem = item;
                        App.Press(form, "btnAdd");
                    }
                    App.Press(form, "btnOK");
                });
                app.Click("miAutoItemSet");

                Assert.AreEqual(new[] { App.Text("autoItem03"), App.Text("autoItem00"), "", "", "", "" }, app.Model.autoRunItem);
                Assert.AreEqual("自动项目1：" + App.Text("autoItem03"), app.Node("autoItemNode1"));
                // Unused slots leave their node with only the label.
                Assert.AreEqual("自动项目3：", app.Node("autoItemNode3"));
                app.ClearTips();
                app.Click("btnAutoRun");
                // Item 03's command must appear before item 00's in the run.
                Assert.Less(app.Tips.IndexOf(App.Text("commandType24")), app.Tips.IndexOf(App.Text("commandType21")));
            }
        }

        [Test]
        public void RunParametersChangeTheFrameTrailer()
        {
            using (App app = new App(false))
            {
                // The beep and pin check settings add two characters each to the frame trailer;
                // unchecking both turns 0100 into 0001.
                Assert.AreEqual("0100", app.Model.GetStrNeedBee() + app.Model.GetStrNeedPinCheck(app.Model.getRunPara().NeedPinCheck));
                app.Driver.On<RunParameterForm>(form =>
                {
                    App.Control<CheckBox>(form, "cbNeedBee").Checked = false;
                    App.Control<CheckBox>(form, "cbNeedPinCheck").Checked = false;
                    App.Press(form, "btnOK");
                });
                app.Click("miRunPara");

                app.Driver.AssertDone();
                Assert.AreEqual("0001", app.Model.GetStrNeedBee() + app.Model.GetStrNeedPinCheck(app.Model.getRunPara().NeedPinCheck));
            }
        }

        [Test]
        public void ProgramLimitRefusesTheNextProgramming()
        {
            using (App app = new App())
            {
                app.Driver.On<ProgramRecordForm>(form =>
                {
                    // A limit of zero still lets one programming through; the count of 1 then
                    // refuses the next one with a message and nothing in the tips.
                    App.Control<CheckBox>(form, "cbLimitProgramTimes").Checked = true;
                    App.Control<NumericUpDown>(form, "nudMaxProgramTimes").Value = 0;
                    App.Press(form, "btnOK");
                });
                app.Click("miProgramRecord");
                app.Click("chipProgramButton");
                StringAssert.Contains(App.Text("commandType23"), app.Tips);
                app.ClearTips();
                app.Click("chipProgramButton");
                Assert.AreEqual(App.Text("string115"), app.Driver.Messages.Single());
                Assert.AreEqual("", app.Tips);

                string shown = null;
                app.Driver.On<ProgramRecordForm>(form =>
                {
                    shown = App.Control<TextBox>(form, "tbProgramTimes").Text;
                    App.Press(form, "btnCancel");
                });
                app.Click("miProgramRecord");
                // Reopening the dialog shows the count of one and Cancel leaves it unchanged.
                Assert.AreEqual("1", shown);
            }
        }

        [Test]
        public void ErrorLimitRefusesProgramming()
        {
            using (App app = new App(false))
            {
                // Three attempts with one success give two errors, above the maximum of one, so
                // the check refuses programming and stores 2.
                app.Model.IsLimitProgramTimes = true;
                app.Model.ProgramTimes = 3;
                app.Model.ProgramSuccessTimes = 1;
                app.Model.MaxProgramErrTimes = 1;
                Assert.IsFalse(app.Model.CheckBeforeChipProgram());
                Assert.AreEqual(App.Text("string116"), app.Driver.Messages.Single());
                Assert.AreEqual(2, app.Model.ProgramErrTimes);
            }
        }
    }
}
