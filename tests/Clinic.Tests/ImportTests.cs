/*
 * Tests reading a prerequest workbook and checking its workplaces against the hazards of the
 * database. ImportSourceTests opens the workbook with the validator's predefined columns and calls
 * Parse, which finds the header row and maps columns by header. LoadData then builds records from
 * that mapping. PrerequestImportValidatorTests reuse OpenWorkbook, load the data and hand it to a
 * validator working on the current database of ProgramStart.ClinicApp. The validator tests share
 * that database with the other "Database" tests, so the hazard one of them adds is rolled back in
 * a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NorbeZa.Clinic.Import;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// Reading the workbook of a prerequest: header row, column mapping, records, files that are no workbook
    /// </summary>
    public class ImportSourceTests
    {
        /// <summary>
        /// Resolved against the test run's base directory, so the result does not depend on the
        /// current directory; the wizard test uses the same path.
        /// </summary>
        internal static string Workbook
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Workplaces.xlsx"); }
        }

        /// <summary>
        /// The source is parsed but not loaded; callers call LoadData or pass it to the wizard, and
        /// they close it.
        /// </summary>
        internal static ImportSource OpenWorkbook()
        {
            ImportSource source = new ImportSource(Workbook, PrerequestImportValidator.CreatePredefinedColumns());
            source.Parse();
            return source;
        }

        /// <summary>
        /// The same assertions run for both formats, so both must give identical headers, mapping
        /// and records.
        /// </summary>
        [Theory]
        [InlineData("Workplaces.xlsx")]
        [InlineData("Workplaces.xls")]
        public void ColumnsAreMappedByTheirHeadersAndRecordsBuiltFromTheMapping(string _File)
        {
            ImportSource source = new ImportSource(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", _File), PrerequestImportValidator.CreatePredefinedColumns());
            source.Parse();

            // The title above the table is skipped: headers on row 3, data from row 4
            Assert.Equal(4, source.FirstRowIndex);
            // Headers are collected in source order so the whole list can be compared at once.
            List<string> headers = new List<string>();
            foreach (ImportSourceColumn column in source.ImportSourceColumns)
                headers.Add(column.Header);
            Assert.Equal(new string[] { "№ п/п", "Подразделение", "Должность", "Вредные факторы", "Мужчин", "Женщин", "Примечание" }, headers);
            // Assert.Single returns the only column mapped to the field: "Должность", third in the
            // header list, has index 2.
            Assert.Equal(2, Assert.Single(source.GetPredefinedColumnByName("POST_NAME").ImportSourceColumns).Index);
            Assert.Equal("Женщин", Assert.Single(source.GetPredefinedColumnByName("WOMAN_COUNT").ImportSourceColumns).Header);

            source.LoadData();
            // The first record spans sheet rows 4 and 5 and carries both hazard parts joined by ",
            // ", as the next lines check.
            Assert.Equal(12, source.Rows.Count);
            // A row without a post continues the record above it
            Assert.Equal("1.1.4 (прил.1), 1 (прил. 2)", source.Rows[0]["WP_HAZARDS"]);
            // Record positions are sheet row numbers: the first record starts at FirstRowIndex, 4.
            Assert.Equal(4, source.Rows[0].FirstRowNumInSource);
            Assert.Equal(5, source.Rows[0].LastRowNumInSource);
            Assert.Equal("Сварщик", source.Rows[1]["POST_NAME"]);
            Assert.Equal("4.4", source.Rows[3]["WP_HAZARDS"]);
            // Counts stay strings here ("3"); converting them is the validator's job.
            Assert.Equal("3", source.Rows[0]["MAN_COUNT"]);

            // A field mapped onto two columns joins their values; parsing again restores the default mapping
            PredefinedImportSourceColumn department = source.GetPredefinedColumnByName("POST_DEPARTMENT");
            // "Примечание" is added as a second column of the department field, so the next
            // LoadData joins both values, giving "Цех №1, смена".
            foreach (ImportSourceColumn column in source.ImportSourceColumns)
                if (column.Header == "Примечание")
                    department.ImportSourceColumns.Add(column);
            source.LoadData();
            Assert.Equal("Цех №1, смена", source.Rows[0]["POST_DEPARTMENT"]);
            // Closing and parsing again rebuilds the mapping, so a column added by hand is gone
            // and the department maps to one column again.
            source.Close();
            source.Parse();
            Assert.Single(department.ImportSourceColumns);
        }

        [Fact]
        public void AFileThatIsNotAWorkbookIsRejected()
        {
            // The file has an .xlsx name but holds plain text, so Parse must reject it by content
            // rather than by extension.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            File.WriteAllText(file, "Должность;Вредные факторы\nТокарь;4.4\n");
            try
            {
                Assert.Throws<ImportSourceIncorrectedException>(() => new ImportSource(file, PrerequestImportValidator.CreatePredefinedColumns()).Parse());
            }
            finally
            {
                // Deleted in finally so the temp file goes even if the assertion fails; after that
                // LoadData on the same path must report a missing file.
                File.Delete(file);
            }
            Assert.Throws<ImportSourceNotExistsException>(() => new ImportSource(file, PrerequestImportValidator.CreatePredefinedColumns()).LoadData());
        }
    }

    /// <summary>
    /// Checking the workplaces read from the workbook against the hazards of the database
    /// </summary>
    [Collection("Database")]
    public class PrerequestImportValidatorTests
    {
        /// <summary>
        /// Returns the HAZ_ID of each hazard child row in order; a null HAZ_ID, left by an
        /// unmatched code, becomes 0, so the position of an unknown code shows up.
        /// </summary>
        internal static List<int> HazardIds(DataRowView _Workplace)
        {
            List<int> ids = new List<int>();
            foreach (dtsImportCustomRequest.WORKPLACE_HAZARDSRow row in ((dtsImportCustomRequest.WORKPLACERow)_Workplace.Row).GetWORKPLACE_HAZARDSRows())
                ids.Add(row.IsNull("HAZ_ID") ? 0 : row.HAZ_ID);
            return ids;
        }

        /// <summary>
        /// _ForceRows is passed to Validate as is: 0 keeps all 12 workplaces,
        /// ProgramStart.MaxPrereq keeps only that many.
        /// </summary>
        private static PrerequestImportValidator Validate(int _ForceRows)
        {
            ImportSource source = ImportSourceTests.OpenWorkbook();
            source.LoadData();
            PrerequestImportValidator validator = new PrerequestImportValidator(ProgramStart.ClinicApp);
            validator.Validate(source, _ForceRows);
            return validator;
        }

        [Fact]
        public void HazardCodesAreMatchedWithTheHazardsOfTheDatabase()
        {
            PrerequestImportValidator validator = Validate(0);
            DataView workplaces = validator.CreateWorkplacesDataView();

            Assert.Equal(new int[] { 1, 3 }, HazardIds(workplaces[0]));   // "1.1.4 (прил.1)" and "1 (прил. 2)"
            Assert.Equal(new int[] { 10000 }, HazardIds(workplaces[2]));  // "0." - without hazards
            Assert.Equal(new int[] { 2 }, HazardIds(workplaces[3]));      // 4.4 typed as a number
            Assert.Equal(new int[] { 2 }, HazardIds(workplaces[4]));      // "п.4.4"

            // An unknown code puts its workplace in error, and the import waits for it
            dtsImportCustomRequest.WORKPLACERow welder = (dtsImportCustomRequest.WORKPLACERow)workplaces[1].Row;
            // "4.4" matches 2 and the unknown "99.9" leaves 0; the row gets ERROR 1 and a column
            // error naming the code, and IsImportPossible stays false while it is in error.
            Assert.Equal(new int[] { 2, 0 }, HazardIds(workplaces[1]));
            Assert.Equal(1, welder["ERROR"]);
            Assert.Contains("99.9", welder.GetColumnError("WP_HAZARDS"));
            Assert.False(validator.IsImportPossible());

            // A code without its annex is found where it exists once; one hazard named twice is kept once
            welder["WP_HAZARDS"] = "4.4; 4.4 (прил.1)\n18";
            Assert.True(validator.ValidateRow(welder, true, false));
            Assert.Equal(new int[] { 2, 4 }, HazardIds(workplaces[1]));
            Assert.Equal(0, welder["ERROR"]);
            Assert.True(validator.IsImportPossible());

            // A count that is not a number sets a column error on MAN_COUNT.
            welder["MAN_COUNT"] = "два";
            validator.ValidateRow(welder, false, false);
            Assert.NotEqual("", welder.GetColumnError("MAN_COUNT"));

            // A code found in both annexes needs its annex
            DataRowView factor = ProgramStart.ClinicApp.CurrentDB.Hazards.DefaultDataView.AddNew();
            factor["HAZ_ID"] = 999; factor["HAZ_CODE"] = "18"; factor["HAZ_FULL_CODE"] = "18 (прил.1)"; factor["HAZTYPE_ID"] = 1; factor["HAZ_NAME"] = "Тест";
            factor.EndEdit();
            try
            {
                Assert.Null(validator.FindHazard("18"));
                Assert.Equal(4, (int)validator.FindHazard("18 прил. 2")["HAZ_ID"]);
                Assert.Equal(999, (int)validator.FindHazard("п.18 (прил.1)")["HAZ_ID"]);
            }
            finally
            {
                // Rolling back removes hazard 999 from the shared dictionary for the other tests;
                // the assertion checks that the rollback succeeded.
                Assert.True(ProgramStart.ClinicApp.CurrentDB.Hazards.Rollback());
            }
        }

        [Fact]
        public void TheTrialLimitTakesTheFirstWorkplacesOfTheFile()
        {
            // With the trial limit, the kept workplaces are the first of the file, starting with
            // "Токарь". PersonCount counts only their people.
            PrerequestImportValidator validator = Validate(ProgramStart.MaxPrereq);
            DataView workplaces = validator.CreateWorkplacesDataView();
            Assert.Equal(ProgramStart.MaxPrereq, workplaces.Count);
            Assert.Equal("Токарь", workplaces[0]["POST_NAME"]);
            Assert.Equal("10", workplaces[ProgramStart.MaxPrereq - 1]["NUMBER"]);
            Assert.Equal(16, validator.PersonCount);

            // Without a limit all 12 records become workplaces.
            Assert.Equal(12, Validate(0).CreateWorkplacesDataView().Count);
        }
    }
}
