/*
 * These tests run the clinic's document model against the shared test database. Each test creates
 * patients, builds documents of several types through the Documents collection of the current
 * database, changes them, commits them and reloads them. The reload shows that prices, discounts,
 * numbers and type-specific data come back as they were saved. AddPerson is the common entry
 * point: it commits a patient and returns a freshly fetched copy. Numbering and price lists live
 * in the shared database, so number checks compare relative values such as number + 1. The one
 * exception is a test that dates its documents in a distant year of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorbeZa.Clinic.DataModel;
using Xunit;
using static NorbeZa.Clinic.Tests.DatabaseFixture;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// xUnit runs classes in the same named collection one after another and gives them one fixture
    /// instance; these tests change shared rows and global options, so they must not run in
    /// parallel with other tests on that database.
    /// </summary>
    [Collection("Database")]
    public class DocumentsTests
    {
        /// <summary>
        /// Taking the fixture as a parameter makes xUnit build the shared database before any test
        /// of this class runs; all later access goes through ProgramStart.ClinicApp and the
        /// fixture's static Sql helper.
        /// </summary>
        public DocumentsTests(DatabaseFixture _Database)
        {
        }

        /// <summary>
        /// The property is read again on every use, so it always returns the collection of whatever
        /// database the application has open at that moment.
        /// </summary>
        private static Documents Documents
        {
            get { return ProgramStart.ClinicApp.CurrentDB.Documents; }
        }

        /// <summary>
        /// Commits a new patient and asserts that the commit succeeded, so a failed save stops the
        /// calling test at once rather than at some later assertion.
        /// </summary>
        internal static Person AddPerson(string _Surname, string _Sex, DateTime _BornDate)
        {
            Person person = ProgramStart.ClinicApp.CurrentDB.Persons.CreatePerson(PersonType.Patient);
            person.PersonInfo.PER_SURNAME = _Surname;
            person.PersonInfo.PER_NAME = "Тест";
            person.PersonInfo.PER_SEX = _Sex;
            person.PersonInfo.PER_BORN_DATE = _BornDate;
            Assert.True(person.Commit());
            // The person is fetched again by the ID it got at commit, so callers work with the
            // stored state rather than the object built above.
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
            // The discount card is inserted with plain SQL, outside the model, so the person is
            // fetched again on the next line; only then does the Person object see the card.
            Person person = AddPerson("Справкин", "Муж", new DateTime(1980, 1, 1));
            Sql("INSERT INTO DISCOUNT_CARD (PER_ID, DISC_ID) VALUES (@PER_ID, 3)", "@PER_ID", person.PersonInfo.PER_ID);
            person = ProgramStart.ClinicApp.CurrentDB.Persons.GetPerson(person.PersonInfo.PER_ID);
            // The subtype passed is the document type's own value, which selects the price-list
            // entry for that certificate.
            Document document = Documents.CreateDocument(_DocType, (int)_DocType, person);
            Assert.IsType(_Class, document);
            // DOC_SUM keeps the list price, while DocumentSumm below is the amount after the
            // discount. For CommissionRef, 1500 becomes 1500 * 0.9 = 1350.
            Assert.Equal(_Price, document.DocumentInfo.DOC_SUM);
            Assert.True(document.SetDiscountOnTheBasisOfDiscountCard(person));
            Assert.Equal(_Price * 0.9, document.DocumentSumm);
            // The commission result is set before the commit so that the reload further down can
            // check that it was stored.
            Assert.True(document.ChangeMedCommissionResult(MedCommissionResult.Fit));
            Assert.True(document.Commit());
            // The number is read only after Commit, because the document receives it from the
            // numerator when it is saved.
            int number = (int)document.DocumentInfo.DOC_NUMBER;

            // Лицо без карты: ни скидки, ни карты прежнего лица
            Document next = Documents.CreateDocument(_DocType, (int)_DocType, person);
            // The discount is first taken from the carded person and only then the person is
            // switched and the discount recomputed. The SQL check below then shows that the first
            // person's card did not stay on the document.
            Assert.True(next.SetDiscountOnTheBasisOfDiscountCard(person));
            Assert.True(next.ChangePerson(AddPerson("Бескартов", "Муж", new DateTime(1980, 1, 1)).PersonInfo.PER_ID));
            Assert.True(next.SetDiscountOnTheBasisOfDiscountCard(next.Person));
            Assert.True(next.Commit());
            // The static Sql helper returns a scalar here; DBNull.Value means the DIS_CARD_ID
            // column is empty in the stored row.
            Assert.Equal(DBNull.Value, Sql("SELECT DIS_CARD_ID FROM DOCUMENT WHERE DOC_ID = @ID", "@ID", next.DocumentInfo.DOC_ID));
            // A different patient still receives the next number, because the numerator is shared
            // by documents of the same type, year and medical organization.
            Assert.Equal(number + 1, (int)next.DocumentInfo.DOC_NUMBER);
            // ValidateDocNumber rejects a number held by another document, accepts the document's
            // own number and accepts an unused one.
            Assert.False(next.ValidateDocNumber(number));
            Assert.True(next.ValidateDocNumber(number + 1));
            Assert.True(next.ValidateDocNumber(number + 2));

            // The type is looked up from the ID alone first, and that type is then used to load
            // the document as the same concrete class.
            int doc_ID = document.DocumentInfo.DOC_ID;
            Assert.Equal(_DocType, Documents.GetDocumentType(doc_ID));
            Document loaded = Documents.GetDocument(_DocType, doc_ID);
            Assert.IsType(_Class, loaded);
            Assert.Equal(number, (int)loaded.DocumentInfo.DOC_NUMBER);
            Assert.Equal(_Price * 0.9, loaded.DocumentSumm);
            Assert.Equal(person.FIO, loaded.Person.FIO);
            Assert.Equal((int)MedCommissionResult.Fit, loaded.DocumentInfo.MED_COM_RES_ID);
            // Exactly one MED_REFERENCE_ table in the loaded data set holds a single row for this
            // document, so the type-specific data went into one table.
            Assert.Equal(1, loaded.dtsDocuments.Tables.Cast<System.Data.DataTable>()
                .Count(t => t.TableName.StartsWith("MED_REFERENCE_") && t.Rows.Count == 1 && (int)t.Rows[0]["DOC_ID"] == doc_ID));
        }

        // Прейскурант документов заполняется из основного с наценкой 10% и округлением до 10 рублей; документ,
        // переведенный на новый прейскурант, получает его цену
        [Fact]
        public void DocumentPriceListIsFilledFromAnotherWithMarginAndRounding()
        {
            // A new price type is created so that the fill below writes into an empty price list.
            ClinicDB db = ProgramStart.ClinicApp.CurrentDB;
            PriceType priceType = db.PriceTypes.CreatePriceType();
            priceType.PriceTypeInfo.PRICE_TYPE_NAME = "Для организаций";
            Assert.True(priceType.Commit());
            int priceType_ID = priceType.PriceTypeInfo.PRICE_TYPE_ID;
            Assert.True(db.Price.Load());
            // The arguments ask for a 0.1 margin, rounding to ten rubles and medical-inspection
            // entries only; the pool certificate check below relies on that last restriction.
            Assert.True(db.Price.FillPrice(priceType_ID, 1, 0.1, Options.DiscountRoundType.TenRubles, Price.FillingType.MedInspectionOnly));
            // Save and then Load make the lookups below read stored prices, not the values just
            // filled in memory.
            Assert.True(db.Price.Save());
            Assert.True(db.Price.Load());

            // 2650 + 10% = 2915 -> 2920, 1850 + 10% = 2035 -> 2040; справки не заполнялись
            Assert.Equal(2920, db.Price.GetPriceForDocument(DocType.MedInspection, 31, "Жен", priceType_ID));
            Assert.Equal(2040, db.Price.GetPriceForDocument(DocType.MedInspection, 31, "Муж", priceType_ID));
            // Zero means there is no price for that certificate under the new type, because the
            // fill skipped certificates.
            Assert.Equal(0, db.Price.GetPriceForDocument(DocType.PoolRef, 7, "Муж", priceType_ID));

            // A new document starts on its default price, 2650 for a woman with subtype 31;
            // ChangePriceType then moves it to 2920.
            Document document = Documents.CreateDocument(DocType.MedInspection, 31, AddPerson("Ценова", "Жен", new DateTime(1990, 1, 1)));
            Assert.Equal(2650, document.DocumentInfo.DOC_SUM);
            Assert.True(document.ChangePriceType(priceType_ID));
            Assert.Equal(2920, document.DocumentSumm);
            // The contract text joins the document type name and the subtype name; the static
            // overload builds the same kind of text from raw type and subtype values.
            Assert.Equal("Медосмотр - Предварительный медосмотр", document.GetDocumentStringForContract());
            Assert.Equal("Справка в бассейн", Documents.GetDocumentStringForContract((int)DocType.PoolRef, 7));
        }

        // Осмотры документа медосмотра - по полу и возрасту лица; материалы их услуг входят в сумму, если материалы
        // для медосмотров учитываются (неоплачиваемые - без стоимости)
        [Fact]
        public void MedInspectionDocumentTakesInspectionsAndMaterialsBySexAndAge()
        {
            // Service IDs are sorted before comparison, so the checks do not depend on the order
            // of the inspection rows.
            Func<Document, int[]> inspections = d => d.dtsDocuments.MED_INSPECTION_CONTEXT.Select(r => r.SERV_ID).OrderBy(x => x).ToArray();
            DateTime today = DateTime.Today;
            // This woman is born one day too late to turn 40 today, so she is still 39. The woman
            // created below turns exactly 40 today and also receives service 15, so that age
            // boundary counts the birthday itself.
            Assert.Equal(new[] { 5, 10, 11, 12, 13, 14 }, inspections(Documents.CreateDocument(DocType.MedInspection, 31,
                AddPerson("Молодова", "Жен", today.AddYears(-40).AddDays(1)))));
            // This 50-year-old man has no service 10, which both women receive, so the selection
            // also depends on sex.
            Assert.Equal(new[] { 5, 11, 12, 13, 14 }, inspections(Documents.CreateDocument(DocType.MedInspection, 31,
                AddPerson("Молодов", "Муж", today.AddYears(-50)))));

            Options.CMaterialsOptions materials = ProgramStart.ClinicApp.Options.MaterialsOptions;
            // The materials option is global, so the try block confines the change to this part of
            // the test, and finally clears it even when an assertion fails.
            materials.cDocTypes = ((int)DocType.MedInspection).ToString();
            try
            {
                Person person = AddPerson("Зрелова", "Жен", today.AddYears(-40));
                MedInspectionDocument document = (MedInspectionDocument)Documents.CreateDocument(DocType.MedInspection, 31, person);
                Assert.Equal(new[] { 5, 10, 11, 12, 13, 14, 15 }, inspections(document));
                // 2650 + пробирка 25 + контейнер 15; перчатки не оплачиваются
                Assert.Equal(2690, document.DocumentInfo.DOC_SUM);
                // Three materials are listed, but only two of them add to the sum: 2650 + 25 + 15
                // = 2690. The unpaid one is counted without a cost.
                Assert.Equal(3, document.MaterialsInfo.Count);
                Assert.True(document.Commit());

                MedInspectionDocument loaded = (MedInspectionDocument)Documents.GetDocument(DocType.MedInspection, document.DocumentInfo.DOC_ID);
                // Subtype 31 reloads as a preliminary inspection, the same subtype the
                // contract-string test names as a preliminary medical inspection.
                Assert.Equal((int)MedInspectionType.Preliminary, loaded.MedInspection.MI_TYPE_ID);
                // Seven context rows are stored, one for each service checked above.
                Assert.Equal(7, loaded.MedInspection.GetMED_INSPECTION_CONTEXTRows().Length);
                Assert.Equal(2690, loaded.DocumentSumm);
                Assert.Equal(3, loaded.MaterialsInfo.Count);
                // Material rows reload in the order they were stored; only some carry a header
                // text and the rest have an empty string.
                Assert.Equal(new[] { "Клинический анализ крови", "", "", "Клинический анализ мочи", "" },
                    loaded.dtsDocuments.DOCUMENT_MATERIAL.Select(r => r.ROW_HEADER));
            }
            finally
            {
                materials.cDocTypes = "";
            }
        }

        // Справка на права: приказ, разрешенные категории (кроме устаревших) и медицинские ограничения и показания
        [Fact]
        public void DriverCertificateKeepsTransportCategoriesAndConditions()
        {
            // A new driver certificate starts on Order344; the test switches it to Order831 before
            // saving.
            DriveRefDocument document = (DriveRefDocument)Documents.CreateDocument(DocType.DriveRef, 4, AddPerson("Водителев", "Муж", new DateTime(1975, 6, 1)));
            Assert.Equal((int)DriveRefDocument.Order.Order344, document.DriveReference.MR_DRIVE_ORDER);
            List<DriveRefDocument.TransportCategory> categories = document.GetTransportCategoryList();
            Assert.Equal(10, categories.Count);
            Assert.Equal("B - Легковые автомобили", categories[1].ToString());
            // Only the B and C categories are checked; the list position of each entry is
            // irrelevant here.
            categories.Where(c => c.Category.TRANSP_CAT_CODE == "B" || c.Category.TRANSP_CAT_CODE == "C").ToList().ForEach(c => c.Checked = true);
            document.UpdateTransportCategoryList(categories);
            // The same list is applied twice; the reload below still finds exactly B and C, so
            // repeating the update does not duplicate stored rows.
            document.UpdateTransportCategoryList(categories);
            List<DriveRefDocument.TransportMedCondition> conditions = document.GetTransportMedConditionList();
            // Ограничения (кроме устаревшего), затем показания
            Assert.Equal(new[] { 1, 1, 2, 2, 2 }, conditions.Select(c => (int)c.Type));
            // This checks the first restriction and, at index 3, the second indication in the list
            // order shown above.
            conditions[0].Checked = true;
            conditions[3].Checked = true;
            document.UpdateTransportMedConditionList(conditions);
            Assert.True(document.ChangeOrder(DriveRefDocument.Order.Order831));
            Assert.True(document.Commit());

            DriveRefDocument loaded = (DriveRefDocument)Documents.GetDocument(DocType.DriveRef, document.DocumentInfo.DOC_ID);
            Assert.Equal((int)DriveRefDocument.Order.Order831, loaded.DriveReference.MR_DRIVE_ORDER);
            categories = loaded.GetTransportCategoryList();
            // Only the checked categories are compared, in list order, so B must come before C.
            Assert.Equal(new[] { "B", "C" }, categories.Where(c => c.Checked).Select(c => c.Category.TRANSP_CAT_CODE));
            Assert.Equal(new[] { 1, 5 }, loaded.GetTransportMedConditionList().Where(c => c.Checked).Select(c => c.MedCondition.TRANSP_MED_COND_ID));

            // Unchecking C and committing again must remove its stored row; the fresh load below
            // sees B alone.
            categories.Single(c => c.Category.TRANSP_CAT_CODE == "C").Checked = false;
            loaded.UpdateTransportCategoryList(categories);
            Assert.True(loaded.Commit());
            Assert.Equal(new[] { "B" }, ((DriveRefDocument)Documents.GetDocument(DocType.DriveRef, document.DocumentInfo.DOC_ID))
                .GetTransportCategoryList().Where(c => c.Checked).Select(c => c.Category.TRANSP_CAT_CODE));
        }

        // Номер, данный вручную, поднимает нумератор; с нового года нумерация начинается заново; новый номер нужен
        // при смене года или мед. организации, но не подтипа; номер договора - по своему нумератору
        [Fact]
        public void DocumentNumbersFollowTheirNumeratorByYearAndHandGivenNumbers()
        {
            // Every document in this test is a pool certificate with subtype 7 for the same
            // person, so all of them draw on one numerator.
            Person person = AddPerson("Номеров", "Муж", new DateTime(1970, 2, 2));
            Func<DateTime, Document> create = date =>
            {
                Document d = Documents.CreateDocument(DocType.PoolRef, 7, person);
                Assert.True(d.ChangeDate(date));
                return d;
            };
            // A year far from the present keeps these numbers apart from the documents the other
            // tests create with current dates.
            DateTime day = new DateTime(2041, 2, 1);
            Document byHand = create(day);
            // A number set by hand before the first commit is kept, and the numerator continues
            // from it, so the next document gets 41.
            byHand.DocumentInfo.DOC_NUMBER = 40;
            // FillContract assigns a contract number from its own numerator and sets the contract
            // end date to the document date plus the default period in days.
            Assert.True(byHand.FillContract());
            Assert.True(byHand.Commit());
            Document next = create(day.AddMonths(3));
            Assert.True(next.FillContract());
            Assert.True(next.Commit());
            Assert.Equal(41, (int)next.DocumentInfo.DOC_NUMBER);
            Assert.Equal(byHand.DocumentInfo.DOC_CONT_NUMBER + 1, next.DocumentInfo.DOC_CONT_NUMBER);
            Assert.Equal(day.AddDays(ProgramStart.ClinicApp.Options.PersonContractOptions.nDefaultPeriod), byHand.DocumentInfo.DOC_CONT_DATE_END);
            // ValidateContractNumber rejects a contract number that another document already
            // holds.
            Assert.False(next.ValidateContractNumber(byHand.DocumentInfo.DOC_CONT_NUMBER));

            Document nextYear = create(day.AddYears(1));
            // This document is committed without FillContract; in the new year its document number
            // restarts at 1.
            Assert.True(nextYear.Commit());
            Assert.Equal(1, (int)nextYear.DocumentInfo.DOC_NUMBER);
            Assert.True(next.IsNeedDocNumberRegenerate(day.AddYears(1), next.DocumentInfo.MEDORG_ID, 7));
            Assert.True(next.IsNeedDocNumberRegenerate(day, next.DocumentInfo.MEDORG_ID + 1, 7));
            // A change of subtype alone, here from 7 to 70, does not call for a new number, while
            // a change of year or of medical organization does.
            Assert.False(next.IsNeedDocNumberRegenerate(day, next.DocumentInfo.MEDORG_ID, 70));
        }
    }
}
