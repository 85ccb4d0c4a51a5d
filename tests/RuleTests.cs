/*
 * Checks the low-level rules the jobs depend on, mostly without a device connection. Reply frames
 * are built with the program's own checksum and passed to the model's frame parser, and the test
 * reads the flags and tips that result. The other tests work directly on catalogue chips:
 * encryption detection, decoding and encoding option strings, and the helpers used by those steps.
 * The remaining tests cover language-file loading and the wait form's progress bar.
 */
using System;
using System.IO;
using System.Linq;
using NUnit.Framework;

namespace Burner.Tests
{
    /// <summary>
    /// The rules the jobs rest on: reply checking, the device's error and unknown replies,
    /// encryption detection and the option layouts of the shipped catalogue.
    /// </summary>
    [TestFixture]
    public class RuleTests
    {
        /// <summary>
        /// Builds a reply frame around a command code and a status code, with every other field
        /// zero.
        /// </summary>
        private static string reply(string command, string status)
        {
            // Example: reply("11", "05") gives "1905" + "11" + "0000" + "00000000" + "0000" +
            // "05", followed by the uppercased checksum of that text.
            string frame = "1905" + command + "0000" + "00000000" + "0000" + status;
            return frame + ToolFunction.GetInstance().calCheckSum(frame).ToUpper();
        }

        [Test]
        public void ReplyWithABadChecksumChangesNoFlag()
        {
            using (App app = new App(false))
            {
                string good = reply("11", "05");
                app.Model.IsSuccess = false;
                // Changes only the last hex digit, to "1" when it was "0" and to "0" otherwise, so
                // the checksum is always wrong. The parser must report it and leave IsSuccess as
                // it was.
                app.Model.analyseFrame(good.Substring(0, good.Length - 1) + (good.EndsWith("0") ? "1" : "0"));
                Assert.IsFalse(app.Model.IsSuccess);
                StringAssert.Contains(App.Text("string022"), app.Tips);

                // The same frame with its correct checksum does set the flag, so the earlier false
                // comes from the checksum check alone.
                app.Model.analyseFrame(good);
                Assert.IsTrue(app.Model.IsSuccess);
            }
        }

        [Test]
        public void UnknownStatusAndCommandTypeAreLogged()
        {
            using (App app = new App(false))
            {
                // One frame carries a status code the parser doesn't know, and the next carries an
                // unknown command type. Each is expected to be logged as its language text
                // followed by the raw code.
                app.Model.analyseFrame(reply("21", "7F"));
                app.Model.analyseFrame(reply("7E", "05"));
                StringAssert.Contains(App.Text("frameStateNo") + "7F", app.Tips);
                StringAssert.Contains(App.Text("commandTypeNo") + "7E", app.Tips);
            }
        }

        [Test]
        public void DeviceErrorRepliesReportAddressAndData()
        {
            using (App app = new App(false))
            {
                // These frames use their own layout: command, "0000", an eight-digit address, four
                // data digits, then status. The tip must show the address and data after
                // full-width colons.
                string frame = "1905220000" + "00000123" + "ABCD" + "08";
                app.Model.analyseFrame(frame + ToolFunction.GetInstance().calCheckSum(frame).ToUpper());
                frame = "1905240000" + "00000456" + "1234" + "0A";
                app.Model.analyseFrame(frame + ToolFunction.GetInstance().calCheckSum(frame).ToUpper());
                StringAssert.Contains(App.Text("string023") + "：00000123," + App.Text("string024") + "：ABCD", app.Tips);
                StringAssert.Contains(App.Text("string026") + "：00000456," + App.Text("string024") + "：1234", app.Tips);
            }
        }

        [Test]
        public void EncryptionIsReadFromTheCPBitOrTheEncryptWord()
        {
            using (App app = new App(false))
            {
                // 1024 "F" digits set every option bit to 1, so only the chip's own rule decides
                // the result.
                string option = new string('F', 1024);
                // The saved starting chip is judged by its CP bit alone. With the same option
                // string, CP = 1 means not encrypted and CP = 0 means encrypted.
                OptionBit cp = app.Model.CurrentChip.OptionBitList.Single(b => b.Name == "CP");
                cp.ValueBit = 1;
                Assert.IsFalse(app.Model.CheckChipEncrypt(option));
                cp.ValueBit = 0;
                Assert.IsTrue(app.Model.CheckChipEncrypt(option));

                // For this chip the option word decides: all "F" is not encrypted, and "0000" at
                // hex digits 24 to 27 is encrypted.
                app.Model.CurrentChip = app.Chip("HR7P298FGS");
                Assert.IsFalse(app.Model.CheckChipEncrypt(option));
                Assert.IsTrue(app.Model.CheckChipEncrypt(option.Substring(0, 24) + "0000" + option.Substring(28)));

                // This chip works the other way round, with the word at hex digits 12 to 15:
                // "0000" there means not encrypted.
                app.Model.CurrentChip = app.Chip("HR7P153FSS");
                Assert.IsTrue(app.Model.CheckChipEncrypt(option));
                Assert.IsFalse(app.Model.CheckChipEncrypt(option.Substring(0, 12) + "0000" + option.Substring(16)));
            }
        }

        [Test]
        public void EveryCatalogueOptionStringDecodesAndEncodesBack()
        {
            ChipInfoManage catalogue = new ChipInfoManage();
            // The shipped catalogue has exactly five chips, one for each option string type from
            // "1" to "5".
            Assert.AreEqual(5, catalogue.chipList.Count);
            CollectionAssert.AreEquivalent(new[] { "1", "2", "3", "4", "5" }, catalogue.chipList.Select(c => c.OptionStringType));
            foreach (ChipInformation chip in catalogue.chipList)
            {
                // Default option to string, string to bits, and bits back to an option must give
                // the default again.
                chip.setDefaultOption();
                chip.updateOptionBit(chip.OptionString);
                chip.updateOption();
                Assert.AreEqual(chip.DefaultOption, chip.CurrentOption, chip.ChipName);
                string encoded = chip.OptionString;
                int[] bits = chip.OptionBitList.Select(b => b.ValueBit).ToArray();

                // All bits are cleared first so the decode has to restore every one of them.
                chip.OptionBitList.ForEach(b => b.ValueBit = 0);
                chip.updateWithOptionString(encoded);
                Assert.AreEqual(bits, chip.OptionBitList.Select(b => b.ValueBit).ToArray(), chip.ChipName);
                Assert.AreEqual(chip.DefaultOption, chip.CurrentOption, chip.ChipName);
                // The user ID is two four-digit pieces. The first starts at hex digit UserIDLocate
                // × 2; the second follows 8 digits later for type "2" and 4 digits later
                // otherwise. For example, UserIDLocate 10 uses digits 20–23, then 28–31 or 24–27.
                Assert.AreEqual(chip.UserID, encoded.Substring(chip.UserIDLocate * 2, 4) + encoded.Substring(chip.UserIDLocate * 2 + (chip.OptionStringType == "2" ? 8 : 4), 4), chip.ChipName);
            }
        }

        [Test]
        public void OptionWordsAreEncodedInFull()
        {
            ChipInformation chip = new ChipInfoManage().getChipByName("HR7P201FHD");
            chip.OptionByteNum = 4;
            chip.UserIDLocate = 20;
            // 64 hex digits in total, with "1234" at digits 24 to 27.
            chip.OptionString = new string('F', 24) + "1234" + new string('F', 36);
            chip.OptionBitList.Single(b => b.Name == "WDTE").ValueBit = 0;
            chip.updateOption();
            string encoded = chip.OptionString;
            string option = chip.CurrentOption;
            // Encoding writes the complement of the word at digits 24–27 into digits 32–35.
            Assert.AreEqual(chip.notString(encoded.Substring(24, 4)), encoded.Substring(32, 4));
            chip.updateWithOptionString(encoded);
            Assert.AreEqual(option, chip.CurrentOption);

            // 21 = 16 + 4 + 1, which gives "10101" in five digits.
            Assert.AreEqual("10101", chip.intToBinaryString(21, 5));
        }

        [Test]
        public void HexTextIsSpacedByBytePairs()
        {
            // A space follows every pair of digits, including the last pair.
            Assert.AreEqual("AB CD EF ", ToolFunction.GetInstance().addSpace("ABCDEF"));
        }

        [Test]
        public void LanguageFileWithCommentsLoads()
        {
            string file = Path.Combine(Path.GetTempPath(), "language.xml");
            // Two comment nodes come before the only element, so loading has to skip nodes that
            // aren't elements.
            File.WriteAllText(file, "<res><!-- one --><!-- two --><testKey>text</testKey></res>");
            // The language singleton is reached through reflection and its getInstance method, and
            // is then reloaded from the temporary file.
            object res = typeof(ModelDLL).Assembly.GetType("Burner.LanguageRes").GetMethod("getInstance").Invoke(null, null);
            App.Invoke(res, "loadLanguageFile", file);
            Assert.AreEqual("text", App.Invoke(res, "getResString", "testKey"));
        }

        [Test]
        public void WaitFormWithoutAnExpectedTimeKeepsItsBarStill()
        {
            using (ThreadWaitForm form = new ThreadWaitForm("wait"))
            {
                // With no expected time given, repeated updates leave the bar at 0.
                form.updateProgress();
                form.updateProgress();
                Assert.AreEqual(0, App.Field<System.Windows.Forms.ProgressBar>(form, "progressBar").Value);
            }
        }
    }
}
