using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

// Mono's Windows Forms is not safe for forms made on several threads at once: tests run one by one
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// The run settings (written by Clinic.Tests.csproj) move the registry (HOME, MONO_REGISTRY_PATH)
    /// and the event log (MONO_EVENTLOG_TYPE) of the test host into testenv/ beside the tests; the
    /// licence settings file (Clinic.settings) is written beside Clinic.exe there.
    /// </summary>
    static class TestEnvironment
    {
        public const string OptionsKey = "Software\\Simplex\\NorbeZa\\Clinic";

        public static string SettingsFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Clinic.settings"); }
        }

        /// <summary>
        /// Removes the program's registry keys and licence file, only where the run settings put them
        /// </summary>
        public static void ClearOptions()
        {
            string testenv = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "testenv");
            if (!Path.GetFullPath(Environment.GetEnvironmentVariable("HOME") ?? "/").StartsWith(testenv)
                || !Path.GetFullPath(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") ?? "/").StartsWith(testenv))
                throw new InvalidOperationException("Clinic.runsettings is not applied: the registry is not the test one");
            Registry.CurrentUser.DeleteSubKeyTree(OptionsKey, false);
            Registry.LocalMachine.DeleteSubKeyTree(OptionsKey, false);
            File.Delete(SettingsFile);
            Properties.LicenseSettings.Default.Reload();
        }
    }
}
