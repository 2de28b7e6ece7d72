/*
 * Tests the request layer of the clinic data model against the shared test database. Nominal
 * requests list persons, and prerequests list posts with head counts. The tests check how both
 * group by hazards, sex and workplaces, then cover calculations, schedules, medical inspection
 * documents and results built from a request. Static helpers create and commit organizations,
 * workers and nominal requests, asserting each commit, so every test builds its own data on top of
 * what the database already holds. All access goes through ProgramStart.ClinicApp.CurrentDB.
 * AssertGroups turns each group into a string, so expected groupings are short literals compared
 * without regard to order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Exchange;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// Membership in the "Database" collection makes xUnit share one DatabaseFixture with the other
    /// test classes and run these tests one after another.
    /// </summary>
    [Collection("Database")]
    public class RequestsTests
    {
        /// <summary>
        /// Taking the fixture makes xUnit create it before the tests of the collection run; the
        /// constructor stores nothing from it.
        /// </summary>
        public RequestsTests(DatabaseFixture _Database)
        {
        }

        /// <summary>
        /// Read on every access, so the helpers always use whatever database the application holds
        /// at that moment.
        /// </summary>
        private static ClinicDB DB
        {
            get { return ProgramStart.ClinicApp.CurrentDB; }
        }

        /// <summary>
        /// The ID is read only after Commit has been asserted to succeed, and it is the ORG_ID that
        /// requests and workers refer to.
        /// </summary>
        private static int AddOrganization(OrgType _OrgType, string _Name)
        {
            Organization organization = DB.Organizations.CreateOrganization(_OrgType);
            organization.OrganizationInfo.ORG_NAME = _Name;
            Assert.True(organization.Commit());
            return organization.OrganizationInfo.ORG_ID;
        }

        private static int AddMedOrganization(string _Name)
        {
            // The cast relies on CreateOrganization returning a MedOrganization for
            // OrgType.Medical. The helper returns MEDORG_ID rather than ORG_ID, because that is
            // the key AddNominalRequest writes into RequestInfo.MEDORG_ID.
            MedOrganization medical = (MedOrganization)DB.Organizations.CreateOrganization(OrgType.Medical);
            medical.OrganizationInfo.ORG_NAME = _Name;
            Assert.True(medical.Commit());
            return (int)medical.MedOrganizationInfo["MEDORG_ID"];
        }

        // Работник организации: должность, подразделение и вредности должности
        private static Person AddWorker(int _Org_ID, string _Surname, string _Sex, string _Post, string _Department, params int[] _Hazards)
        {
            // Workers differ only in surname, sex, post, department and hazards; first name and
            // birth date are fixed, and only the varying fields affect the groupings checked
            // below.
            Person person = DB.Persons.CreatePerson(PersonType.Patient);
            person.PersonInfo.PER_SURNAME = _Surname;
            person.PersonInfo.PER_NAME = "Тест";
            person.PersonInfo.PER_SEX = _Sex;
            person.PersonInfo.PER_BORN_DATE = new DateTime(1985, 3, 1);
            person.PostInfo.ORG_ID = _Org_ID;
            person.PostInfo["POST_NAME"] = _Post;
            person.PostInfo["POST_DEPARTMENT"] = _Department;
            // Each hazard ID becomes one POST_HAZARDS row linked to the worker's post through
            // POST_ID. A hazard repeated in _Hazards would add a second row.
            foreach (int haz_ID in _Hazards)
                person.dtsPersons.POST_HAZARDS.Rows.Add(null, person.PostInfo.POST_ID, haz_ID);
            Assert.True(person.Commit());
            return person;
        }

        private static NominalRequest AddNominalRequest(int _Org_ID, int _MedOrg_ID, params Person[] _Persons)
        {
            // ChangeOrganization must succeed before the number is built from the organization ID,
            // so organization 42 gets "П-42". Persons are added before the single Commit, so the
            // request is stored with its context in one step.
            NominalRequest request = (NominalRequest)DB.Requests.CreateRequest(RequestType.NominalRequest);
            request.RequestInfo.MEDORG_ID = _MedOrg_ID;
            Assert.True(request.ChangeOrganization(_Org_ID));
            request.RequestInfo.MI_REQ_NUMBER = "П-" + _Org_ID.ToString();
            AddPersons(request, _Persons);
            Assert.True(request.Commit());
            return request;
        }

        private static void AddPersons(NominalRequest _Request, params Person[] _Persons)
        {
            // AddNew on the view adds a row to the table behind it once EndEdit is called. Only
            // PER_ID and PER_FIO are set here; MI_REQ_CONT_NUM is not set by the helper, and the
            // tests check its values after a reload.
            DataView context = _Request.CreateRequestContextDataView();
            foreach (Person person in _Persons)
            {
                DataRowView row = context.AddNew();
                row["PER_ID"] = person.PersonInfo.PER_ID;
                row["PER_FIO"] = person.FIO;
                row.EndEdit();
            }
        }

        private static List<RequestItemsGroup> Groups(Request _Request, params RequestItemsGroupType[] _Types)
        {
            // The types go in as a set, so a repeated type counts once. This helper always passes
            // true as the second argument, while some prerequest checks call the method with false
            // directly.
            return _Request.GetRequestItemsGroups(new HashSet<RequestItemsGroupType>(_Types), true);
        }

        // Группы без учета порядка, каждая - "вредности:мужчины/женщины:места работы мужчины/женщины"
        private static void AssertGroups(string[] _Expected, List<RequestItemsGroup> _Groups)
        {
            // Hazard IDs are sorted inside each string, so a worker entered with hazards 2,1
            // yields "1,2". Workplaces keep the order the grouping produced and show only
            // Post_Name, so two departments with the same post appear as separate entries with one
            // name. Example: one male and one female fitter with hazards 1,2 give "1,2:1/1:Слесарь
            // 1/1".
            Assert.Equal(_Expected.OrderBy(s => s, StringComparer.Ordinal), _Groups.Select(g => string.Join(",", g.Hazards.Select(h => h.Haz_ID).OrderBy(h => h)) + ":" + g.ManCount + "/" + g.WomanCount + ":"
                + string.Join(",", g.Workplaces.Select(w => w.Post_Name + " " + w.Man_Count + "/" + w.Woman_Count))).OrderBy(s => s, StringComparer.Ordinal));
        }

        [Fact]
        public void NominalRequestIsSavedLoadedAndGrouped()
        {
            // Four workers: two fitters of both sexes with the same hazards in different order, an
            // electrician with hazard 3, and an accountant with no hazards. The request is saved
            // with MEDORG_ID 0.
            int org_ID = AddOrganization(OrgType.Other, "Машзавод");
            Person fitter = AddWorker(org_ID, "Слесарев", "Муж", "Слесарь", "Цех 1", 1, 2);
            Person fitterWoman = AddWorker(org_ID, "Слесарева", "Жен", "Слесарь", "Цех 1", 2, 1);
            Person electrician = AddWorker(org_ID, "Монтеров", "Муж", "Электрик", "Цех 2", 3);
            Person accountant = AddWorker(org_ID, "Счетова", "Жен", "Бухгалтер", null);
            NominalRequest saved = AddNominalRequest(org_ID, 0, fitter, fitterWoman, electrician, accountant);

            // Reloading by MI_REQ_ID checks what Commit stored rather than the object still in
            // memory.
            NominalRequest request = (NominalRequest)DB.Requests.GetRequest(saved.RequestInfo.MI_REQ_ID);
            Assert.Equal(org_ID, request.RequestInfo.ORG_ID);
            Assert.Equal("Машзавод", request.Organization.OrganizationInfo.ORG_NAME);
            // Context rows come back numbered 1 to 4 in the order the persons were added.
            Assert.Equal(new[] { 1, 2, 3, 4 }, request.CreateRequestContextDataView().Cast<DataRowView>().Select(r => (int)r["MI_REQ_CONT_NUM"]));
            Assert.True(request.IsPersonExistInRequest(electrician.PersonInfo.PER_ID));

            // By hazards alone, both fitters fall into one group counted 1/1. The accountant,
            // added with no hazards, is expected in a group keyed 10000.
            AssertGroups(new[] { "10000:0/1:Бухгалтер 0/1", "1,2:1/1:Слесарь 1/1", "3:1/0:Электрик 1/0" }, Groups(request, RequestItemsGroupType.ByHazards));
            // Adding BySex splits the fitter group into a male and a female group with the same
            // hazards.
            AssertGroups(new[] { "10000:0/1:Бухгалтер 0/1", "1,2:0/1:Слесарь 0/1", "1,2:1/0:Слесарь 1/0", "3:1/0:Электрик 1/0" },
                Groups(request, RequestItemsGroupType.ByHazards, RequestItemsGroupType.BySex));
            // Without ByHazards the hazard part of each string is empty, and there is one group
            // per post and sex.
            AssertGroups(new[] { ":1/0:Слесарь 1/0", ":1/0:Электрик 1/0", ":0/1:Слесарь 0/1", ":0/1:Бухгалтер 0/1" },
                Groups(request, RequestItemsGroupType.BySex, RequestItemsGroupType.ByWorkplaces));

            // Лицо, добавленное второй раз, - повтор, и после удаления другой строки; удаленная строка не сохраняется,
            // номера идут подряд
            List<string> doubles = new List<string>();
            // The fitter is added a fifth time as a repeat. By view order, index 2 is the
            // electrician, so removing it does not touch either fitter row. The doubling check
            // still returns true and lists the fitter's FIO exactly once.
            AddPersons(request, fitter);
            Assert.True(request.RemoveContextRow((int)request.CreateRequestContextDataView()[2]["MI_REQ_CONT_ID"]));
            Assert.True(request.CheckPersonsDoubling(doubles));
            Assert.Equal(new[] { fitter.FIO }, doubles);
            int first_ID = (int)request.CreateRequestContextDataView()[0]["MI_REQ_CONT_ID"];
            // After removing the first row as well, 4 + 1 − 2 = 3 rows remain. After commit and
            // reload they are renumbered 1, 2, 3, with the repeated fitter in the last place.
            Assert.True(request.RemoveContextRow(first_ID));
            Assert.True(request.Commit());
            request = (NominalRequest)DB.Requests.GetRequest(saved.RequestInfo.MI_REQ_ID);
            Assert.Equal(new[] { 1, 2, 3 }, request.CreateRequestContextDataView().Cast<DataRowView>().Select(r => (int)r["MI_REQ_CONT_NUM"]));
            Assert.Equal(fitter.PersonInfo.PER_ID, request.CreateRequestContextDataView()[2]["PER_ID"]);

            // Deleting this request succeeds and GetRequest then returns null. The last test
            // expects the delete to fail for a request that has inspection documents.
            Assert.True(DB.Requests.DeleteRequest(saved.RequestInfo.MI_REQ_ID));
            Assert.Null(DB.Requests.GetRequest(saved.RequestInfo.MI_REQ_ID));
        }

        [Fact]
        public void PrerequestIsSavedLoadedAndGrouped()
        {
            // A prerequest's context rows describe posts with counts of men and women instead of
            // named persons.
            Prerequest request = (Prerequest)DB.Requests.CreateRequest(RequestType.Prerequest);
            Assert.True(request.ChangeOrganization(AddOrganization(OrgType.Other, "Стройтрест")));
            // Без договора - прайс-лист по умолчанию медицинской организации пользователя (другие тесты меняют ее)
            ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID = 1;
            Assert.Equal(1, request.PriceType_ID);
            DataView rows = request.CreateRequestContextDataView();
            DataView hazards = request.CreateHazardsContextDataView();
            // The lambda ends the context row with EndEdit and then reads its MI_PREREQ_CONT_ID.
            // Each hazard row is linked to that ID, one row per hazard ID passed.
            Action<string, string, int, int, int[]> add = (post, department, men, women, haz) =>
            {
                DataRowView row = rows.AddNew();
                row["POST_NAME"] = post;
                row["POST_DEPARTMENT"] = department;
                row["MI_PREREQ_CONT_MAN_COUNT"] = men;
                row["MI_PREREQ_CONT_WOMAN_COUNT"] = women;
                row.EndEdit();
                foreach (int haz_ID in haz)
                {
                    DataRowView hazard = hazards.AddNew();
                    hazard["MI_PREREQ_CONT_ID"] = row["MI_PREREQ_CONT_ID"];
                    hazard["HAZ_ID"] = haz_ID;
                    hazard.EndEdit();
                }
            };
            // Painters on two sections and the welder share hazard 1. The cook has hazards 4 and
            // 3, which the group key shows sorted as "3,4". That makes 1 + 1 + 2 + 1 = 5 hazard
            // rows in all.
            add("Маляр", "Участок 1", 3, 2, new[] { 1 });
            add("Сварщик", "Участок 1", 4, 0, new[] { 1 });
            add("Повар", "Столовая", 0, 5, new[] { 4, 3 });
            add("Маляр", "Участок 2", 1, 0, new[] { 1 });
            // The special inspection is service 15 for two women, with age limit type Older at 40.
            // After reload its SERV_NAME must read "Маммография".
            DataRowView inspection = request.CreateSpecialInspectionsDataView().AddNew();
            inspection["MI_REQ_ID"] = request.RequestInfo.MI_REQ_ID;
            inspection["SERV_ID"] = 15;
            inspection["MI_PREREQ_INSP_COUNT"] = 2;
            inspection["MI_PREREQ_INSP_SEX"] = "Жен";
            inspection["LIM_AGE_TYPE"] = (int)LimitationAgeType.Older;
            inspection["MI_PREREQ_INSP_AGE"] = 40;
            inspection.EndEdit();
            Assert.True(request.Commit());

            Prerequest loaded = (Prerequest)DB.Requests.GetRequest(request.RequestInfo.MI_REQ_ID);
            Assert.Equal(RequestType.Prerequest, loaded.RequestType);
            // The four context rows are numbered 1 to 4 after reload.
            Assert.Equal(new[] { 1, 2, 3, 4 }, loaded.CreateRequestContextDataView().Cast<DataRowView>().Select(r => (int)r["MI_PREREQ_CONT_NUM"]));
            Assert.Equal(5, loaded.CreateHazardsContextDataView().Count);
            Assert.Equal("Маммография", loaded.CreateSpecialInspectionsDataView()[0]["SERV_NAME"]);

            // With flag false, both painter rows (3/2 and 1/0) merge into one workplace "Маляр
            // 4/2". The hazard-1 group totals 3 + 4 + 1 = 8 men and 2 women.
            AssertGroups(new[] { "1:8/2:Маляр 4/2,Сварщик 4/0", "3,4:0/5:Повар 0/5" }, loaded.GetRequestItemsGroups(
                new HashSet<RequestItemsGroupType> { RequestItemsGroupType.ByHazards }, false));
            // With BySex, the two women painters form their own hazard-1 group, leaving 8/0 for
            // the men.
            AssertGroups(new[] { "1:0/2:Маляр 0/2", "1:8/0:Маляр 4/0,Сварщик 4/0", "3,4:0/5:Повар 0/5" }, loaded.GetRequestItemsGroups(
                new HashSet<RequestItemsGroupType> { RequestItemsGroupType.ByHazards, RequestItemsGroupType.BySex }, false));
            // С подразделениями маляры двух участков - разные места работы
            AssertGroups(new[] { "1:1/0:Маляр 1/0", "1:3/2:Маляр 3/2", "1:4/0:Сварщик 4/0", "3,4:0/5:Повар 0/5" },
                Groups(loaded, RequestItemsGroupType.ByHazards, RequestItemsGroupType.ByWorkplaces));

            // Строка удаляется вместе со своими вредностями, и в БД тоже
            Assert.True(loaded.RemoveContextRow((int)loaded.CreateRequestContextDataView()[2]["MI_PREREQ_CONT_ID"]));
            // The removed row was index 2, the cook with two hazard rows.
            Assert.True(loaded.Commit());
            // The SQL counts hazard rows whose context row no longer exists in the database. Zero
            // shows the cook's hazard rows were deleted along with the row.
            Assert.Equal(0, Convert.ToInt32(DatabaseFixture.Sql("SELECT COUNT(*) FROM MI_PREREQUEST_HAZARDS WHERE MI_PREREQ_CONT_ID NOT IN (SELECT MI_PREREQ_CONT_ID FROM MEDINSPECTION_PREREQ_CONTEXT)")));
            // A fresh load now has only the hazard-1 group, because the cook's group disappeared
            // with its row.
            AssertGroups(new[] { "1:8/2:Маляр 4/2,Сварщик 4/0" }, DB.Requests.GetRequest(request.RequestInfo.MI_REQ_ID)
                .GetRequestItemsGroups(new HashSet<RequestItemsGroupType> { RequestItemsGroupType.ByHazards }, false));
        }

        // Расчет: число мужчин и женщин по вредностям, цена медосмотра заявки по прейскуранту, новая цена переносится
        // в другой прейскурант; график: все лица заявки; оба удаляются
        [Fact]
        public void CalculationAndSheduleAreCreatedOptimizedAndDeleted()
        {
            int org_ID = AddOrganization(OrgType.Other, "Хлебозавод");
            // The male baker has hazards 1 and 2, the female baker hazard 1, and the loader hazard
            // 3. The request refers to a newly created medical organization.
            NominalRequest request = AddNominalRequest(org_ID, AddMedOrganization("Поликлиника"), AddWorker(org_ID, "Пекарев", "Муж", "Пекарь", "Цех", 1, 2),
                AddWorker(org_ID, "Пекарева", "Жен", "Пекарь", "Цех", 1), AddWorker(org_ID, "Грузчиков", "Муж", "Грузчик", "Склад", 3));
            Assert.False(request.IsCalculationExist);

            // A calculation that was never saved comes back new. Its rows count people per hazard:
            // hazard 1 has both bakers (1/1), and hazard 2 and hazard 3 one man each. A person
            // with two hazards is counted under each of them.
            Calculation calculation = request.GetCalculation();
            Assert.True(calculation.IsNew());
            Assert.Equal(new[] { "1:1/1", "2:1/0", "3:1/0" }, calculation.dtsCalculation.CALCULATION_CONTEXT.Rows.Cast<DataRow>()
                .Select(r => r["HAZ_ID"] + ":" + r["MAN_COUNT"] + "/" + r["WOMAN_COUNT"]).OrderBy(x => x));
            Assert.True(calculation.Commit());
            // The same request object reports the calculation as existing once it has been
            // committed.
            Assert.True(request.IsCalculationExist);
            Shedule shedule = request.GetShedule();
            // The schedule counts 3 persons, matching the three people in the request.
            Assert.Equal(3, shedule.SheduleInfo.SHED_PERSON_COUNT);
            Assert.True(shedule.Commit());

            // After reload, CALC_ID and SHED_ID refer to the committed calculation and schedule,
            // and GetCalculation returns the stored one with its three rows.
            request = (NominalRequest)DB.Requests.GetRequest(request.RequestInfo.MI_REQ_ID);
            Assert.Equal(calculation.CalculationInfo.CALC_ID, request.CALC_ID);
            Assert.Equal(shedule.SheduleInfo.SHED_ID, request.SHED_ID);
            calculation = request.GetCalculation();
            Assert.False(calculation.IsNew());
            Assert.Equal(3, calculation.dtsCalculation.CALCULATION_CONTEXT.Rows.Count);

            // Периодический медосмотр по основному прейскуранту: 2 мужчины по 1650, 1 женщина по 2450
            CalculationPriceOptimization optimization = new CalculationPriceOptimization(calculation, calculation.dtsCalculation);
            Assert.True(optimization.LoadCalculationInspection());
            // 2 × 1650 + 2450 = 5750.
            Assert.Equal(5750, optimization.TotalSum);
            Assert.Equal(1650, optimization.AverageManCost);
            dtsCalculation.CalculationInspectionsRow row = (dtsCalculation.CalculationInspectionsRow)optimization.CreateDataView()[0].Row;
            // Lowering the male price of the first inspection row from 1650 to 1500 takes 2 × 150
            // = 300 off the total, giving 5450.
            row.PRICE_VALUE_MAN = 1500;
            Assert.True(optimization.RecalculateSummForInspection(1, row.SERV_ID));
            Assert.Equal(5450, optimization.TotalSum);

            // A new price type is filled from the optimization. Document price lookup then gives
            // the edited male price of 1500 and the unchanged female price of 2450. DB.Price is
            // loaded again after the check.
            PriceType priceType = DB.PriceTypes.CreatePriceType();
            priceType.PriceTypeInfo.PRICE_TYPE_NAME = "Хлебозавод";
            Assert.True(priceType.Commit());
            Assert.True(DB.Price.FillPrice(priceType.PriceTypeInfo.PRICE_TYPE_ID, optimization));
            Assert.True(DB.Price.Save());
            Assert.Equal(1500, DB.Price.GetPriceForDocument(DocType.MedInspection, 32, "Муж", priceType.PriceTypeInfo.PRICE_TYPE_ID));
            Assert.Equal(2450, DB.Price.GetPriceForDocument(DocType.MedInspection, 32, "Жен", priceType.PriceTypeInfo.PRICE_TYPE_ID));
            Assert.True(DB.Price.Load());

            // Deleting both clears the flags on the object and after a reload. GetCalculation then
            // returns a new calculation again.
            Assert.True(request.DeleteCalculation());
            Assert.True(request.DeleteShedule());
            Assert.False(request.IsCalculationExist || request.IsSheduleExist);
            request = (NominalRequest)DB.Requests.GetRequest(request.RequestInfo.MI_REQ_ID);
            Assert.False(request.IsCalculationExist || request.IsSheduleExist);
            Assert.True(request.GetCalculation().IsNew());
        }

        // Документы медосмотров лицам поименной заявки, результаты по заявке и за период, пакет обмена с результатами
        [Fact]
        public void MedInspectionDocumentsAndResultsOfNominalRequestAreExported()
        {
            int org_ID = AddOrganization(OrgType.Other, "Депо");
            int medOrg_ID = AddMedOrganization("Медцентр");
            // The driver has hazard 2, and the dispatcher has no hazards.
            Person driver = AddWorker(org_ID, "Машинистов", "Муж", "Машинист", "Депо", 2);
            Person dispatcher = AddWorker(org_ID, "Диспетчерова", "Жен", "Диспетчер", "Депо");
            NominalRequest request = AddNominalRequest(org_ID, medOrg_ID, driver, dispatcher);

            DateTime date = new DateTime(2033, 4, 10);
            // The method is called twice, yet only two documents exist, one per person, so the
            // second call adds none.
            Assert.True(request.CreateMedInspectionDocuments(date, MedInspectionResultType.NoContraindications));
            Assert.True(request.CreateMedInspectionDocuments(date, MedInspectionResultType.NoContraindications));
            DataView documents = request.GetMedinspectionDocuments();
            Assert.Equal(2, documents.Count);

            // Осмотры документа машиниста отмечены пройденными, медосмотр диспетчера не завершен
            documents.RowFilter = "PER_ID = " + dispatcher.PersonInfo.PER_ID;
            // The row filter leaves only the dispatcher's document at index 0; its result is
            // changed to NotFinished.
            MedInspectionDocument unfinished = (MedInspectionDocument)DB.Documents.GetDocument(DocType.MedInspection, (int)documents[0]["DOC_ID"]);
            unfinished.MedInspection.MI_RES_ID = (int)MedInspectionResultType.NotFinished;
            Assert.True(unfinished.Commit());
            // The filter now selects the driver's document.
            documents.RowFilter = "PER_ID = " + driver.PersonInfo.PER_ID;
            int doc_ID = (int)documents[0]["DOC_ID"];
            Assert.Equal(DocType.MedInspection, DB.Documents.GetDocumentType(doc_ID));
            MedInspectionDocument passed = (MedInspectionDocument)DB.Documents.GetDocument(DocType.MedInspection, doc_ID);
            // The driver's document is priced at 1650.
            Assert.Equal(1650, passed.DocumentSumm);
            // Two inspection rows are added: service 5 marked as used and service 13 not. Only the
            // used one appears in the export, as a "Терапевт" doctor inspection.
            foreach (int serv_ID in new[] { 5, 13 })
            {
                dtsDocuments.MED_INSPECTION_CONTEXTRow row = passed.dtsDocuments.MED_INSPECTION_CONTEXT.NewMED_INSPECTION_CONTEXTRow();
                row.MED_INSP_ID = passed.MedInspection.MED_INSP_ID;
                row.SERV_ID = serv_ID;
                row.MED_INSP_CONT_USE = serv_ID == 5;
                passed.dtsDocuments.MED_INSPECTION_CONTEXT.AddMED_INSPECTION_CONTEXTRow(row);
            }
            Assert.True(passed.Commit());
            // The committed document has a nonzero number.
            Assert.NotEqual(0, passed.DocumentInfo.DOC_NUMBER);

            // Лицо, добавленное после создания документов, медосмотр не прошло
            AddPersons(request, AddWorker(org_ID, "Путейцев", "Муж", "Путеец", "Депо", 3));
            Assert.True(request.Commit());
            // Results count 2 men and 1 woman. One inspection is finished (driver), one is not
            // finished (dispatcher), and one person has no document (the track worker, added after
            // the documents were created).
            MedInspectionResults results = request.GetMedInspectionResults();
            Assert.Equal(new[] { 2, 1, 1, 1, 1 }, new[] { results.ManCount, results.WomanCount, results.MedInspectionFinishedCount,
                results.MedInspectionNotFinishedCount, results.MedInspectionNotExistCount });

            // A window from the day before through the document date finds both documents, with
            // one document for the driver. A window starting the day after finds none.
            MedInspectionResults byPeriod = new MedInspectionResults(new dtsRequests());
            Assert.True(byPeriod.FillByPeriod(org_ID, 0, date.AddDays(-1), date, MedInspectionType.Periodic, medOrg_ID, 0));
            Assert.Equal(2, byPeriod.DefaultDataView.Count);
            Assert.Equal(1, byPeriod.GetDocumentsCountForPerson(driver.PersonInfo.PER_ID));
            Assert.True(byPeriod.FillByPeriod(org_ID, 0, date.AddDays(1), date.AddDays(2), MedInspectionType.Periodic, medOrg_ID, 0));
            Assert.Equal(0, byPeriod.DefaultDataView.Count);

            // The package goes from the medical organization to the organization. It has one item
            // per person, three in all, including the person without a document, whose code is
            // NotExist.
            ExchangePackage package = results.SaveToExchangePackage(org_ID, medOrg_ID);
            Assert.Equal("Медцентр", package.Sender.Name);
            Assert.Equal("Депо", package.Reciever.Name);
            MedExaminationResultsDocument exported = (MedExaminationResultsDocument)package.Document;
            Assert.Equal(3, exported.Items.Count);
            PersonExaminationResult result = exported.Items.Single(i => i.Person.Surname == "Машинистов");
            Assert.Equal(request.RequestInfo.MI_REQ_NUMBER, result.RequestNumber);
            Assert.Equal((int)MedInspectionResultType.NoContraindications, result.ResultCode);
            Assert.Equal(date, result.DatePassing);
            Assert.Equal(new[] { "Терапевт" }, result.Inspections.Select(i => i.Name));
            Assert.Equal(InspectionType.Doctor, result.Inspections[0].Type);
            Assert.Equal((int)MedInspectionResultType.NotExist, exported.Items.Single(i => i.Person.Surname == "Путейцев").ResultCode);
            // Deleting a request that has medical inspection documents is expected to fail.
            Assert.False(DB.Requests.DeleteRequest(request.RequestInfo.MI_REQ_ID));
        }
    }
}
