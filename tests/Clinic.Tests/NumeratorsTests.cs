/*
 * Checks ClinicDB.ValidateNumber, which returns the DOC_ID of another document already holding a
 * number in a numerator's scope, or 0 when the number is free. Two documents are saved through the
 * table adapter with the same date, organization 903 and subtype 41, and only the first has
 * contract number 5. The checks then vary one argument at a time.
 */
using System;
using NorbeZa.Clinic.DataModel;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    [Collection("Database")]
    public class NumeratorsTests
    {
        public NumeratorsTests(DatabaseFixture _Database)
        {
        }

        [Fact]
        public void NumberHeldByAnotherDocumentOfTheScopeIsFound()
        {
            ClinicDB db = ProgramStart.ClinicApp.CurrentDB;
            DateTime date = new DateTime(2032, 5, 20);
            int drive = AddDocument(DocType.DriveRef, 7, 5, date);
            int pool = AddDocument(DocType.PoolRef, 8, null, date);
            int other = db.GetNewID("Document");

            // other is a fresh id that belongs to no document, so it excludes nothing. Passing
            // drive itself returns 0, as do a date a year later and organization 904.
            Assert.Equal(drive, db.ValidateNumber(7, other, "DocMedRefDrive", date, "903", "41", "-----"));
            Assert.Equal(0, db.ValidateNumber(7, drive, "DocMedRefDrive", date, "903", "41", "-----"));
            Assert.Equal(0, db.ValidateNumber(7, other, "DocMedRefDrive", date.AddYears(1), "903", "41", "-----"));
            Assert.Equal(0, db.ValidateNumber(7, other, "DocMedRefDrive", date, "904", "41", "-----"));
            // Number 8 under the drive scope misses the pool document, which is held only in its
            // own scope.
            Assert.Equal(0, db.ValidateNumber(8, other, "DocMedRefDrive", date, "903", "41", "-----"));
            Assert.Equal(pool, db.ValidateNumber(8, other, "DocMedRefPool", date, "903", "-----", "-----"));
            // The contract-number scope matches drive through its DOC_CONT_NUMBER of 5.
            Assert.Equal(drive, db.ValidateNumber(5, other, "ContractNumber", date, "903", "-----", "-----"));
        }

        private static int AddDocument(DocType _DocType, int _Number, int? _ContractNumber, DateTime _Date)
        {
            dtsDocuments dts = new dtsDocuments();
            dtsDocuments.DOCUMENTRow row = dts.DOCUMENT.NewDOCUMENTRow();
            row.DOC_ID = ProgramStart.ClinicApp.CurrentDB.GetNewID("Document");
            row.DOCTYPE_ID = (int)_DocType;
            row.SUBDOCTYPE_ID = 41;
            row.DOC_NUMBER = _Number;
            row.DOC_DATE = _Date;
            row.MEDORG_ID = 903;
            if (_ContractNumber.HasValue)
                row.DOC_CONT_NUMBER = _ContractNumber.Value;
            dts.DOCUMENT.AddDOCUMENTRow(row);
            new dtsDocumentsTableAdapters.DOCUMENTTableAdapter().Update(dts.DOCUMENT);
            return row.DOC_ID;
        }
    }
}
