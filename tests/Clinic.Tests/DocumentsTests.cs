using System;
using System.Collections.Generic;
using System.Linq;
using NorbeZa.Clinic.DataModel;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    [Collection("Database")]
    public class DocumentsTests
    {
        public DocumentsTests(DatabaseFixture _Database)
        {
        }

        private static Documents Documents
        {
            get { return ProgramStart.ClinicApp.CurrentDB.Documents; }
        }

        internal static Person AddPerson(string _Surname, string _Sex, DateTime _BornDate)
        {
            Person person = ProgramStart.ClinicApp.CurrentDB.Persons.CreatePerson(PersonType.Patient);
            person.PersonInfo.PER_SURNAME = _Surname;
            person.PersonInfo.PER_NAME = "Тест";
            person.PersonInfo.PER_SEX = _Sex;
            person.PersonInfo.PER_BORN_DATE = _BornDate;
            Assert.True(person.Commit());
            return ProgramStart.ClinicApp.CurrentDB.Persons.GetPerson(person.PersonInfo.PER_ID);
        }

        // Справка: цена из прейскуранта (подтип = тип справки), скидка 10%, номер по нумератору справки при сохранении,
        // следующая справка того же года и мед. организации - следующий номер
        [Theory]
        [InlineData(DocType.CommissionRef, typeof(CommissionRefDocument), 1500)]
        [InlineData(DocType.DriveRef, typeof(DriveRefDocument), 1400)]
        [InlineData(DocType.GovernmentRef, typeof(GovernmentRefDocument), 1200)]
        [InlineData(DocType.MigrantRef, typeof(MigrantRefDocument), 2200)]
        [InlineData(DocType.PoolRef, typeof(PoolRefDocument), 500)]
        [InlineData(DocType.SportRef, typeof(SportRefDocument), 700)]
        public void CertificateIsNumberedPricedDiscountedAndSaved(DocType _DocType, Type _Class, double _Price)
        {
            Person person = AddPerson("Справкин", "Муж", new DateTime(1980, 1, 1));
            Document document = Documents.CreateDocument(_DocType, (int)_DocType, person);
            Assert.IsType(_Class, document);
            Assert.Equal(_Price, document.DocumentInfo.DOC_SUM);
            Assert.True(document.ChangeDiscount(3));
            Assert.Equal(_Price * 0.9, document.DocumentSumm);
            Assert.True(document.Commit());
            int number = (int)document.DocumentInfo.DOC_NUMBER;

            Document next = Documents.CreateDocument(_DocType, (int)_DocType, person);
            Assert.True(next.Commit());
            Assert.Equal(number + 1, (int)next.DocumentInfo.DOC_NUMBER);
            Assert.False(next.ValidateDocNumber(number));
            Assert.True(next.ValidateDocNumber(number + 1));
            Assert.True(next.ValidateDocNumber(number + 2));

            int doc_ID = document.DocumentInfo.DOC_ID;
            Assert.Equal(_DocType, Documents.GetDocumentType(doc_ID));
            Document loaded = Documents.GetDocument(_DocType, doc_ID);
            Assert.IsType(_Class, loaded);
            Assert.Equal(number, (int)loaded.DocumentInfo.DOC_NUMBER);
            Assert.Equal(_Price * 0.9, loaded.DocumentSumm);
            Assert.Equal(person.FIO, loaded.Person.FIO);
            Assert.Equal(1, loaded.dtsDocuments.Tables.Cast<System.Data.DataTable>()
                .Count(t => t.TableName.StartsWith("MED_REFERENCE_") && t.Rows.Count == 1 && (int)t.Rows[0]["DOC_ID"] == doc_ID));
        }
    }
}
