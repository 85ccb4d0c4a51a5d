/*
 * Runs Burner.exe and RegHRCC.exe under mono as separate processes and checks their exit codes and
 * the files they write: the project XML beside the hex file, and the values RegHRCC stores in
 * mono's file-based registry under a per-test HOME folder made by tempFolder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using NUnit.Framework;

namespace Burner.Tests
{
    /// <summary>
    /// Burner.exe &lt;chipName&gt; &lt;option&gt; &lt;hexFile&gt; and RegHRCC.exe, each run as its own process.
    /// </summary>
    [TestFixture]
    public class CommandLineTests
    {
        public static int Run(string exe, string arguments, string home, string folder = null)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments);
            info.UseShellExecute = false;
            info.WorkingDirectory = folder ?? Environment.CurrentDirectory;
            // MONO_IOMAP=all lets mono resolve file paths case-insensitively and with backslashes.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (home != null)
            {
                // Pointing HOME at a temporary folder keeps registry writes out of the real user
                // profile; null keeps the inherited HOME.
                info.EnvironmentVariables["HOME"] = home;
            }
            using (Process process = Process.Start(info))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        private static string tempFolder()
        {
            // The "N" format gives 32 hex digits without dashes, so each call gets a new empty
            // folder.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Test]
        public void ProjectFileIsWrittenBesideTheHexFile()
        {
            string folder = tempFolder();
            string hex = Path.Combine(folder, "demo.hex");
            File.Copy(App.WriteHex("command.hex", 0, 0x12, 0x34), hex);

            // Exit code 1 is expected for a known chip and an 8-character option; the project file
            // takes the hex file's folder and base name, so demo.hex yields demo.xml.
            Assert.AreEqual(1, Run("Burner.exe", "HR7P298FGS 12345678 " + hex, null));

            XmlDocument project = new XmlDocument();
            project.Load(Path.Combine(folder, "demo.xml"));
            Assert.AreEqual("demo", project.DocumentElement["projectName"].InnerText);
            Assert.AreEqual("HR7P298FGS", project.DocumentElement["chip"].InnerText);
            Assert.AreEqual("12345678", project.DocumentElement["option"].InnerText);
            StringAssert.StartsWith("FFFF12345678", project.DocumentElement["optionString"].InnerText);
            Assert.AreEqual(File.ReadAllText(hex), project.DocumentElement["programData"].InnerText);
        }

        [Test]
        public void ProjectIsNamedUpToTheLastDotWhenStartedFromAnotherFolder()
        {
            string folder = tempFolder();
            string hex = Path.Combine(folder, "demo.v2.hex");
            File.Copy(App.WriteHex("command.hex", 0, 0x12, 0x34), hex, true);

            // A full exe path and a different working folder check that output still lands beside
            // the hex file, and demo.v2.hex loses only its last extension, giving demo.v2.
            Assert.AreEqual(1, Run(Path.GetFullPath("Burner.exe"), "HR7P298FGS 12345678 " + hex, null, folder));
            StringAssert.Contains("<projectName>demo.v2</projectName>", File.ReadAllText(Path.Combine(folder, "demo.v2.xml")));
        }

        [Test]
        public void UnknownChipAndOptionOfTheWrongLengthAreRefused()
        {
            string hex = App.WriteHex("refused.hex", 0, 0x12, 0x34);
            // Exit code 2 marks an unknown chip; 3 marks a known chip whose option has the wrong
            // length, here 4 characters instead of 8.
            Assert.AreEqual(2, Run("Burner.exe", "NOCHIP 1234 " + hex, null));
            Assert.AreEqual(3, Run("Burner.exe", "HR7P298FGS 1234 " + hex, null));
        }

        private static string regHRCC = Path.GetFullPath("../../../RegHRCC/bin/Debug/RegHRCC.exe");

        private static string value(string home, string key, string name)
        {
            // Each registry key is a folder holding values.xml, and an empty key reads the
            // toolchains key itself; null comes back when the key or named value is missing.
            string file = Path.Combine(home, ".mono/registry/CurrentUser/software/ixberex/toolchains", key, "values.xml");
            if (!File.Exists(file))
            {
                return null;
            }
            XmlDocument values = new XmlDocument();
            values.Load(file);
            XmlNode node = values.SelectSingleNode("/values/value[@name='" + name + "']");
            return node == null ? null : node.InnerText;
        }

        [Test]
        public void RegHRCCInstallRegistersTheToolchainAsCurrent()
        {
            string home = tempFolder();
            // Installing with -vv2.1 stores key hrcc v2.1 and sets current to HRCC v2.1.
            Assert.AreEqual(0, Run(regHRCC, "-vv2.1", home));
            Assert.AreEqual("HRCC,HASM,HRCCLib", value(home, "hrcc v2.1", "support"));
            Assert.AreEqual("HRCC", value(home, "hrcc v2.1", "type"));
            Assert.IsNotEmpty(value(home, "hrcc v2.1", "path"));
            Assert.AreEqual("HRCC v2.1", value(home, "", "current"));

            // A later install of an older version still becomes current.
            Run(regHRCC, "-vv1.0.3", home);
            Assert.AreEqual("HRCC,HASM", value(home, "hrcc v1.0.3", "support"));
            Assert.AreEqual("HRCC v1.0.3", value(home, "", "current"));
        }

        [Test]
        public void RegHRCCUninstallMakesTheHighestRemainingCurrent()
        {
            string home = tempFolder();
            Run(regHRCC, "-vv1.0.3", home);
            Run(regHRCC, "-vv2.1", home);
            Run(regHRCC, "-vv1.5", home);

            // After installing 1.0.3, 2.1 and 1.5, removing 1.5 deletes its key and makes the
            // highest remaining version, 2.1, current; letter case of current is ignored.
            Run(regHRCC, "-vv1.5 -u", home);
            Assert.IsNull(value(home, "hrcc v1.5", "type"));
            Assert.AreEqual("hrcc v2.1", value(home, "", "current").ToLower());

            Run(regHRCC, "-vv2.1 -u", home);
            Run(regHRCC, "-vv1.0.3 -u", home);
            // With no versions left, current is an empty string rather than absent.
            Assert.AreEqual("", value(home, "", "current"));
        }

        [Test]
        public void RegHRCCWritesNothingWithoutAVersion()
        {
            string home = tempFolder();
            // -u without a version must not even create the registry folder.
            Run(regHRCC, "-u", home);
            Assert.IsFalse(Directory.Exists(Path.Combine(home, ".mono/registry")));
        }
    }
}
