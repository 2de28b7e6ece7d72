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

        // DocMedRefDrive numbers anew each year and for each medical organization, not per subtype
        [Fact]
        public void NumbersRestartByYearAndOrganizationButNotBySubtype()
        {
            ClinicDB db = ProgramStart.ClinicApp.CurrentDB;
            DateTime date = new DateTime(2031, 3, 1);
            Assert.Equal(1, db.GetNextNumber("DocMedRefDrive", date, "901", "41", "-----"));
            Assert.Equal(2, db.GetNextNumber("DocMedRefDrive", date.AddMonths(5), "901", "42", "-----"));
            Assert.Equal(1, db.GetNextNumber("DocMedRefDrive", date.AddYears(1), "901", "41", "-----"));
            Assert.Equal(1, db.GetNextNumber("DocMedRefDrive", date, "902", "41", "-----"));

            // a number given by hand moves the counter up, a smaller one leaves it
            Assert.True(db.SetNextNumber(10, "DocMedRefDrive", date, "901", "43", "-----"));
            Assert.True(db.SetNextNumber(3, "DocMedRefDrive", date, "901", "41", "-----"));
            Assert.Equal(11, db.GetNextNumber("DocMedRefDrive", date, "901", "41", "-----"));

            Assert.True(db.IsNumberMustBeChanged("DocMedRefDrive", true, false, false, false));
            Assert.True(db.IsNumberMustBeChanged("DocMedRefDrive", false, true, false, false));
            Assert.False(db.IsNumberMustBeChanged("DocMedRefDrive", false, false, true, false));
        }

        [Fact]
        public void NumberHeldByAnotherDocumentOfTheScopeIsFound()
        {
            ClinicDB db = ProgramStart.ClinicApp.CurrentDB;
            DateTime date = new DateTime(2032, 5, 20);
            int drive = AddDocument(DocType.DriveRef, 7, 5, date);
            int pool = AddDocument(DocType.PoolRef, 8, null, date);
            int other = db.GetNewID("Document");

            Assert.Equal(drive, db.ValidateNumber(7, other, "DocMedRefDrive", date, "903", "41", "-----"));
            Assert.Equal(0, db.ValidateNumber(7, drive, "DocMedRefDrive", date, "903", "41", "-----"));
            Assert.Equal(0, db.ValidateNumber(7, other, "DocMedRefDrive", date.AddYears(1), "903", "41", "-----"));
            Assert.Equal(0, db.ValidateNumber(7, other, "DocMedRefDrive", date, "904", "41", "-----"));
            Assert.Equal(0, db.ValidateNumber(8, other, "DocMedRefDrive", date, "903", "41", "-----"));
            Assert.Equal(pool, db.ValidateNumber(8, other, "DocMedRefPool", date, "903", "-----", "-----"));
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
