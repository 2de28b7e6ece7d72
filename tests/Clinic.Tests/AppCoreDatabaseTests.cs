/*
 * Integration tests that drive the clinic application against the shared database fixture and
 * check what survives a restart. The tests cover system options saved and read back, defaults for
 * options missing from the OPTIONS table, numerator edits rolled back or saved, a licence
 * activation key kept while trial mode stays on, and the main window's status strip showing an
 * action's progress. Restart reloads licence settings, requires ProgramStart.StartApplication to
 * succeed and returns the options that the new start loaded. Tests that change system options call
 * ResetSystemOptions in a finally block, which refills DBaseOptions with defaults and saves the
 * system options, so later tests in the collection start from those values.
 */
using System.Data;
using System.Windows.Forms;
using NorbeZa.Clinic.GUI;
using NorbeZa.Clinic.Options;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// xUnit runs tests of one collection one after another, so these tests never run in parallel
    /// with other database tests.
    /// </summary>
    [Collection("Database")]
    public class AppCoreDatabaseTests
    {
        /// <summary>
        /// Asking for the fixture makes xUnit create the collection's DatabaseFixture before these
        /// tests run.
        /// </summary>
        public AppCoreDatabaseTests(DatabaseFixture _Database)
        {
        }

        private static OptionsManager Restart()
        {
            Properties.LicenseSettings.Default.Reload();
            Assert.True(ProgramStart.StartApplication());
            // This is read from ProgramStart.ClinicApp after the restart, so callers see what
            // StartApplication loaded, not the object they held before.
            return ProgramStart.ClinicApp.Options;
        }

        private static void ResetSystemOptions()
        {
            ProgramStart.ClinicApp.Options.DBaseOptions.FillDefaults();
            ProgramStart.ClinicApp.Options.SaveSystemOptions();
        }

        [Fact]
        public void SystemOptionsAreFoundAgainAfterRestart()
        {
            OptionsManager options = ProgramStart.ClinicApp.Options;
            options.GeneralSystemOptions.nDiscountRoundType = DiscountRoundType.TenRubles;
            options.FinalActOptions.nYangerPersonAge = 21;
            options.SaveSystemOptions();
            try
            {
                OptionsManager restarted = Restart();
                Assert.Equal(DiscountRoundType.TenRubles, restarted.GeneralSystemOptions.nDiscountRoundType);
                Assert.Equal(21, restarted.FinalActOptions.nYangerPersonAge);
            }
            finally
            {
                ResetSystemOptions();
            }
        }

        [Fact]
        public void SystemOptionsMissingFromDatabaseTakeDefaults()
        {
            dtsOptionsTableAdapters.OPTIONSTableAdapter adapter = new dtsOptionsTableAdapters.OPTIONSTableAdapter();
            adapter.DeleteAll();
            // This change is never saved, so after the restart the emptied table can only be
            // refilled from defaults; Count() > 0 then shows that startup wrote rows back.
            ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge = 30;
            OptionsManager restarted = Restart();
            Assert.True(restarted.DBaseOptions.IsEqual(new DBaseOptionsGroup()));
            Assert.True(adapter.Count() > 0);

            // one value taken out of the table: it alone comes back as its default
            restarted.FinalActOptions.nYangerPersonAge = 30;
            restarted.PersonContractOptions.nDefaultPeriod = 90;
            restarted.SaveSystemOptions();
            dtsOptions.OPTIONSDataTable table = adapter.GetData();
            foreach (dtsOptions.OPTIONSRow row in table.Select("OPT_KEY = 'FinalActOptions' AND OPT_NAME = 'nYangerPersonAge'"))
                row.Delete();
            adapter.Update(table);
            try
            {
                restarted = Restart();
                // 18 is expected as the default of nYangerPersonAge because its row was deleted,
                // while nDefaultPeriod keeps the saved 90, so only the missing row falls back.
                Assert.Equal(18, restarted.FinalActOptions.nYangerPersonAge);
                Assert.Equal(90, restarted.PersonContractOptions.nDefaultPeriod);
            }
            finally
            {
                ResetSystemOptions();
            }
        }

        [Fact]
        public void NumeratorsAreLoadedEditedAndSaved()
        {
            Numerators numerators = ProgramStart.ClinicApp.Options.Numerators;
            Assert.True(numerators.Load());
            Assert.Equal(3, numerators.CreateNumeratorObjectTypeDataView().Count);
            DataView view = numerators.CreateNumeratorDataView();
            view.RowFilter = "NUM_NAME = 'DocMedRefDrive'";
            Assert.False((bool)view[0]["NUM_BY_SUBDOC"]);

            view[0]["NUM_BY_SUBDOC"] = true;
            Assert.True(numerators.IsModified());
            // Rollback must drop the unsaved NUM_BY_SUBDOC edit, both in IsModified and in the row
            // the view shows.
            Assert.True(numerators.Rollback());
            Assert.False(numerators.IsModified() || (bool)view[0]["NUM_BY_SUBDOC"]);

            view[0]["NUM_CAPTION"] = "Справки на права";
            Assert.True(numerators.Save());
            Numerators reloaded = Restart().Numerators;
            Assert.True(reloaded.Load());
            // After the restart, the count is checked on a fresh Load, so the saved caption comes
            // from the database rather than from memory.
            Assert.Equal(15, reloaded.DefaultDataView.Count);
            DataView saved = reloaded.CreateNumeratorDataView();
            saved.RowFilter = "NUM_NAME = 'DocMedRefDrive'";
            Assert.Equal("Справки на права", saved[0]["NUM_CAPTION"]);
        }

        [Fact]
        public void TrialKeepsLicenceKeyWithoutAcceptingIt()
        {
            ProgramStart.ClinicApp.Options.LicensesOptions.ActivationKey = new byte[] { 0x12, 0x34, 0x56 };
            ProgramStart.ClinicApp.Options.SaveLicense();
            OptionsManager restarted = Restart();
            Assert.Equal(new byte[] { 0x12, 0x34, 0x56 }, restarted.LicensesOptions.ActivationKey);
            // The key bytes come back unchanged, yet the application stays in trial mode with no
            // licence info, so storing a key does not activate it.
            Assert.True(ProgramStart.ClinicApp.Trial);
            Assert.Null(ProgramStart.ClinicApp.LicenseInfo);
        }

        [Fact]
        public void MainWindowShowsTheProgressOfAnAction()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                ToolStripItemCollection status = ((StatusStrip)form.Controls["stsMain"]).Items;
                ProgramStart.ClinicApp.ContiniousActionSetActionName("Загрузка...");
                ProgramStart.ClinicApp.ContiniousActionStartUndeterminedProgressVisualisation();
                Assert.Equal("Загрузка...", status["lblActionName"].Text);
                Assert.True(status["prgAction"].Visible);
                ProgramStart.ClinicApp.ContiniousActionStopAction();
                Assert.False(status["prgAction"].Visible);
            }
            // This call comes after the form has been disposed, and the test fails if it throws.
            ProgramStart.ClinicApp.ContiniousActionSetActionName("после закрытия окна");
        }
    }
}
