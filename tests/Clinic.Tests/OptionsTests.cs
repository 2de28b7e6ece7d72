/*
 * Checks that options written by one OptionsManager are read back by a new one. It also checks
 * that values kept in an older registry layout are moved into the new stores on the first load and
 * read from there afterwards. Each test starts from TestEnvironment.ClearOptions. The Options
 * collection keeps the two tests from running in parallel, because they share one registry key and
 * one settings file.
 */
using System.IO;
using Microsoft.Win32;
using NorbeZa.Clinic.Options;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    [Collection("Options")]
    public class OptionsTests
    {
        [Fact]
        public void LocalOptionsAreFoundAgainAfterRestart()
        {
            TestEnvironment.ClearOptions();
            OptionsManager first = new OptionsManager();
            first.LoadLocalOptions();
            first.GeneralUserOptions.nBranchID = 7;
            first.GUIOptions.FormPersonsReceptionRecordsOptions.cGrid1Columns = "colDate:120";
            first.LicensesOptions.LicensesKeys.Add(new byte[] { 0x0A, 0xFF });
            first.SaveHKCUOptions();
            first.SaveLicense();
            // Reload rereads the licence settings from their saved file, so the second manager
            // cannot pass just by reusing values still held in memory.
            Properties.LicenseSettings.Default.Reload();

            OptionsManager second = new OptionsManager();
            second.LoadLocalOptions();
            Assert.Equal(7, second.GeneralUserOptions.nBranchID);
            Assert.Equal("colDate:120", second.GUIOptions.FormPersonsReceptionRecordsOptions.cGrid1Columns);
            Assert.True(second.HKCUOptions.IsEqual(first.HKCUOptions) && second.GUIOptions.IsEqual(first.GUIOptions));
            Assert.Equal(new byte[] { 0x0A, 0xFF }, Assert.Single(second.LicensesOptions.LicensesKeys));
        }

        [Fact]
        public void OldRegistryLayoutIsMovedOnce()
        {
            TestEnvironment.ClearOptions();
            RegistryKey old = Registry.CurrentUser.CreateSubKey(TestEnvironment.OptionsKey + "\\GeneralOptions");
            old.SetValue("nMedOrganizationID", 5, RegistryValueKind.DWord);
            old.SetValue("nCanDeleteDocuments", 0, RegistryValueKind.DWord);
            old.SetValue("ActivationKey", new byte[] { 0xAB, 0xCD }, RegistryValueKind.Binary);
            Registry.CurrentUser.CreateSubKey(TestEnvironment.OptionsKey + "\\FormMainOptions").SetValue("nWidth", 640, RegistryValueKind.DWord);
            Registry.CurrentUser.CreateSubKey(TestEnvironment.OptionsKey + "\\ReportOptions").SetValue("PrinterDuplexType", 2, RegistryValueKind.DWord);

            OptionsManager moved = new OptionsManager();
            moved.LoadLocalOptions();
            // The old ReportOptions value 2 is read into the per-user options as Horizontal on
            // this first load.
            Assert.Equal(PrinterDuplexType.Horizontal, moved.GeneralUserOptions.PrinterDuplexType);
            // The old subkeys are removed after the move, which keeps a later start from moving
            // them again.
            Assert.Null(Registry.CurrentUser.OpenSubKey(TestEnvironment.OptionsKey + "\\GeneralOptions"));
            Assert.Null(Registry.CurrentUser.OpenSubKey(TestEnvironment.OptionsKey + "\\FormMainOptions"));

            // the second start reads the new layout: per-user, GUI, machine and licence stores
            Properties.LicenseSettings.Default.Reload();
            OptionsManager restarted = new OptionsManager();
            restarted.LoadLocalOptions();
            // Each old value now comes from its new store: the organization id from the per-user
            // options, the width from the GUI options, the delete flag from the security options
            // and the key from the licence options.
            Assert.Equal(5, restarted.GeneralUserOptions.nMedOrganizationID);
            Assert.Equal(640, restarted.GUIOptions.FormMainOptions.nWidth);
            Assert.Equal(0, restarted.SecurityOptions.nCanDeleteDocuments);
            Assert.Equal(new byte[] { 0xAB, 0xCD }, restarted.LicensesOptions.ActivationKey);
            // The activation key is also found written into the licence settings file.
            Assert.Contains("ABCD", File.ReadAllText(TestEnvironment.SettingsFile));
        }
    }
}
