using System;
using System.Collections.Generic;

namespace RegHRCC
{
    class Program
    {
        private static String installPath = "";
        private static void install(string ver)
        {
            String regKeyBase = "HKEY_CURRENT_USER\\Software\\IXBEREX\\ToolChains";
            String toolchain = "HRCC " + ver.Trim();
            Microsoft.Win32.Registry.SetValue(regKeyBase + "\\" + toolchain, "path", installPath);
            // Versions starting "v1.0" omit HRCCLib from the supported tools; every other version
            // string gets all three.
            if (ver.StartsWith("v1.0", StringComparison.Ordinal))
            {
                Microsoft.Win32.Registry.SetValue(regKeyBase + "\\" + toolchain, "support", "HRCC,HASM");
            }
            else
            {
                Microsoft.Win32.Registry.SetValue(regKeyBase + "\\" + toolchain, "support", "HRCC,HASM,HRCCLib");
            }
            Microsoft.Win32.Registry.SetValue(regKeyBase + "\\" + toolchain, "type", "HRCC");
            // Install always makes this version current, even if a newer one is registered.
            Microsoft.Win32.Registry.SetValue(regKeyBase, "current", toolchain);
        }

        private static void uninstall(string ver)
        {
            String regKeyBase = "Software\\IXBEREX\\ToolChains";
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regKeyBase);
            String toolchain = "HRCC " + ver.Trim();
            // Deletes only when the version key exists, so removing an unknown version still
            // resets "current".
            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regKeyBase + "\\" + toolchain) != null)
            {
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(regKeyBase + "\\" + toolchain);
            }
            var list = new List<string>(regKey.GetSubKeyNames());
            list.Sort(compareVersions);
            string toolcode = "";
            if (list.Count != 0)
            {
                // The sort puts the highest version last, so "HRCC v1.10" sorts after "HRCC v1.9".
                toolcode = list[list.Count - 1];
                // Any subkey not starting with "HRCC" at the top of the sort leaves "current"
                // empty rather than falling back to a lower entry. Key names are compared without
                // case, as the registry stores them (Mono's registry returns them in lower case).
                if (!toolcode.StartsWith("HRCC", StringComparison.OrdinalIgnoreCase))
                {
                    toolcode = "";
                }
            }
            Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\" + regKeyBase, "current", toolcode);
        }

        // Key names are compared by the version after their "v"; a name without one is compared
        // as text.
        private static int compareVersions(string a, string b)
        {
            Version va, vb;
            if (Version.TryParse(a.Substring(a.LastIndexOf('v') + 1), out va) && Version.TryParse(b.Substring(b.LastIndexOf('v') + 1), out vb))
            {
                return va.CompareTo(vb);
            }
            return string.CompareOrdinal(a, b);
        }
        static void Main(string[] args)
        {
            string ver = "";
            // The install folder recorded is the one holding this executable, not the working
            // directory.
            installPath = System.IO.Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
            bool isUninstall = false;
            foreach (string arg in args)
            {
                if (arg.StartsWith("-v", StringComparison.Ordinal))
                {
                    // A later "-v" argument overrides an earlier one.
                    ver = arg.Substring(2);
                }
                else if (arg.StartsWith("-u", StringComparison.Ordinal))
                {
                    isUninstall = true;
                }
            }
            // Nothing is written without a "-v" version; "-u" alone does nothing.
            if (ver == "" || installPath == "")
            {
                return;
            }
            try
            {
                if (isUninstall)
                {
                    uninstall(ver);
                }
                else
                {
                    install(ver);
                }
            }
            catch (System.Exception e)
            {
                // The failure is reported and the exit code says so.
                Console.Error.WriteLine(e.Message);
                Environment.ExitCode = 1;
            }
        }
    }
}
