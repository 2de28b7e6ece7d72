using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using NorbeZa.Clinic.DataModel;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    [Collection("Database")]
    public class FinalActTests
    {
        private readonly DatabaseFixture m_Database;

        public FinalActTests(DatabaseFixture _Database)
        {
            m_Database = _Database;
        }

        private object Sql(string _SQL, params object[] _Parameters)
        {
            using (SqlConnection connection = new SqlConnection(m_Database.ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(_SQL, connection);
                for (int i = 0; i < _Parameters.Length; i += 2)
                    command.Parameters.AddWithValue((string)_Parameters[i], _Parameters[i + 1] ?? DBNull.Value);
                return command.ExecuteScalar();
            }
        }

        private const int MedOrg_ID = 500;

        /// <summary>
        /// Новый акт организации _Org_ID (мед. организация - из настроек пользователя)
        /// </summary>
        private static FinalAct CreateAct(int _Org_ID, int _MI_REQ_ID = 0)
        {
            int medOrg = ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID;
            ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID = MedOrg_ID;
            try
            {
                FinalAct act = new FinalAct();
                Assert.True(act.Create(_Org_ID, _MI_REQ_ID));
                return act;
            }
            finally
            {
                ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID = medOrg;
            }
        }

        /// <summary>
        /// Строка списка акта: лицо, пол, дата рождения, инвалидность, результат, причина непрохождения
        /// </summary>
        private static void AddPerson(FinalAct _Act, DataTable _List, int _Per_ID, string _Sex, DateTime _Born, bool _Disabled, int _Result, object _Reason)
        {
            _List.Rows.Add(_Act.FinalActHeader.Act_ID, _List.Rows.Count + 1, _Per_ID, "Лицо " + _Per_ID, null, null, null, _Born, _Sex,
                _Disabled ? (object)1 : null, null, _Result, null, _Reason, null, null, null);
        }

        private static int[] Counts(DataView _Paragraph)
        {
            DataRowView row = _Paragraph[0];
            return new int[] { (int)row["TOTAL_COUNT"], (int)row["WOMAN_COUNT"], (int)row["UNDER21_COUNT"], (int)row["DISABLED_COUNT"] };
        }

        [Fact]
        public void StatisticGroupsCountWomenYoungerAndDisabledAtTheActDate()
        {
            FinalAct act = CreateAct(1);
            act.FinalActHeader.Act_Date = new DateTime(2026, 6, 15);
            dtsFinalActData data = act.dtsFinalActData;
            // 21 год ровно в день акта - не младше 21; на день меньше - младше
            AddPerson(act, data.MedInspectionFinished, 1, "Муж", new DateTime(2005, 6, 15), false, 1, null);
            AddPerson(act, data.MedInspectionFinished, 2, "Жен", new DateTime(2005, 6, 16), true, 1, null);
            AddPerson(act, data.MedInspectionFinished, 3, "Жен", new DateTime(1980, 1, 1), false, 2, null);
            AddPerson(act, data.MedInspectionNotFinished, 4, "Муж", new DateTime(2010, 1, 1), false, 4, null);
            AddPerson(act, data.MedInspectionNotExist, 5, "Жен", new DateTime(1970, 1, 1), false, 5, 3);
            AddPerson(act, data.MedInspectionNotExist, 6, "Муж", new DateTime(1971, 1, 1), false, 5, 3);
            AddPerson(act, data.MedInspectionNotExist, 7, "Муж", new DateTime(1972, 1, 1), false, 5, 1);
            Assert.True(act.CopyPersonToList(4, FinalAct.PersonsListType.MedInspectionNotFinished, FinalAct.AnnexType.None,
                FinalAct.PersonsListType.Annex, FinalAct.AnnexType.FirstAnnex));

            int age = ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge;
            try
            {
                ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge = 21;
                act.RecalcStatistics();
                Assert.Equal(new int[] { 7, 3, 2, 1 }, Counts(act.P4Data));
                Assert.Equal(new int[] { 3, 2, 1, 1 }, Counts(act.P5Data));
                Assert.Equal(new int[] { 43, 67, 50, 100 }, Counts(act.P6Data));
                Assert.Equal(new int[] { 1, 0, 1, 0 }, Counts(act.P8Data));
                Assert.Equal(new int[] { 3, 1, 0, 0 }, Counts(act.P10Data));
                DataView reasons = act.MedInspRejectionDataDataView;
                Assert.Equal(2, reasons.Count);
                Assert.Equal(new object[] { 1, "Увольнение", 1 }, new object[] { reasons[0]["MI_RR_ID"], reasons[0]["MI_RR_NAME"], reasons[0]["PERSON_COUNT"] });
                Assert.Equal(new object[] { 3, "Отпуск", 2 }, new object[] { reasons[1]["MI_RR_ID"], reasons[1]["MI_RR_NAME"], reasons[1]["PERSON_COUNT"] });

                // таблица п. 12: результаты 1-3 прошедших и приложения 1-8 (строки 4-11)
                Assert.True(act.RecalcResults());
                DataView p12 = act.P12DataView;
                p12.RowFilter = "P12Row_ID IN (1, 2, 4)";
                Assert.Equal(new object[] { 2, 1, 1 }, new object[] { p12[0]["P12Row_TotalCount"], p12[1]["P12Row_TotalCount"], p12[2]["P12Row_TotalCount"] });
                Assert.Equal(1, p12[0]["P12Row_Under21Count"]);

                ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge = 30;
                act.RecalcStatistics();
                Assert.Equal(new int[] { 3, 2, 2, 1 }, Counts(act.P5Data));
            }
            finally
            {
                ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge = age;
            }
        }

        [Fact]
        public void MovingTakesThePersonOutOfHisListAndCopyingLeavesHim()
        {
            FinalAct act = CreateAct(1);
            dtsFinalActData data = act.dtsFinalActData;
            AddPerson(act, data.MedInspectionFinished, 1, "Муж", new DateTime(1980, 1, 1), false, 1, null);
            AddPerson(act, data.MedInspectionFinished, 2, "Жен", new DateTime(1981, 1, 1), false, 2, null);
            AddPerson(act, data.MedInspectionFinished, 3, "Жен", new DateTime(1982, 1, 1), false, 3, null);
            AddPerson(act, data.MedInspectionNotFinished, 4, "Муж", new DateTime(1983, 1, 1), false, 4, null);

            // перенос: из списка уходит, список перенумеровывается, в новом - в конце, с результатом списка
            Assert.True(act.MovePersonToList(1, FinalAct.PersonsListType.MedInspectionFinished, FinalAct.PersonsListType.MedInspectionNotFinished));
            DataView finished = act.MedInspectionFinishedDataView;
            Assert.Equal(new object[] { 2, 1, 3, 2 }, new object[] { finished[0]["PER_ID"], finished[0]["NUMBER"], finished[1]["PER_ID"], finished[1]["NUMBER"] });
            DataView notFinished = act.MedInspectionNotFinishedDataView;
            Assert.Equal(new object[] { 1, 2, 4 }, new object[] { notFinished[1]["PER_ID"], notFinished[1]["NUMBER"], notFinished[1]["RESULT_ID"] });
            // туда, где лицо уже есть, и оттуда, где его нет, - нельзя; списки не меняются
            Assert.False(act.MovePersonToList(4, FinalAct.PersonsListType.MedInspectionNotFinished, FinalAct.PersonsListType.MedInspectionNotFinished));
            Assert.False(act.MovePersonToList(1, FinalAct.PersonsListType.MedInspectionFinished, FinalAct.PersonsListType.MedInspectionNotExist));
            Assert.NotNull(act.LastException);
            Assert.Equal(2, notFinished.Count);
            // обратно в прошедшие: результата "не завершен" больше нет
            Assert.True(act.MovePersonToList(1, FinalAct.PersonsListType.MedInspectionNotFinished, FinalAct.PersonsListType.MedInspectionFinished));
            Assert.True(finished[2].Row.IsNull("RESULT_ID"));

            // копия: лицо остается в исходном списке; повторная копия в тот же список - нельзя
            Assert.True(act.CopyPersonToList(2, FinalAct.PersonsListType.MedInspectionFinished, FinalAct.AnnexType.None,
                FinalAct.PersonsListType.Annex, FinalAct.AnnexType.Annex2));
            Assert.False(act.CopyPersonToList(2, FinalAct.PersonsListType.MedInspectionFinished, FinalAct.AnnexType.None,
                FinalAct.PersonsListType.Annex, FinalAct.AnnexType.Annex2));
            Assert.True(act.CopyPersonToList(2, FinalAct.PersonsListType.Annex, FinalAct.AnnexType.Annex2,
                FinalAct.PersonsListType.Annex, FinalAct.AnnexType.Annex3));
            Assert.True(act.IsPersonInList(2, FinalAct.PersonsListType.MedInspectionFinished, FinalAct.AnnexType.None));
            Assert.True(act.IsPersonInList(2, FinalAct.PersonsListType.Annex, FinalAct.AnnexType.Annex2));
            Assert.True(act.IsPersonInList(2, FinalAct.PersonsListType.Annex, FinalAct.AnnexType.Annex3));
            Assert.False(act.IsPersonInList(2, FinalAct.PersonsListType.Annex, FinalAct.AnnexType.Annex4));
            Assert.Equal(3, finished.Count);
        }

        [Fact]
        public void ActNumberComesFromTheNumeratorAndIsUniqueInItsYearAndMedicalOrganization()
        {
            int org = 2;
            DateTime date = new DateTime(2030, 3, 1);
            FinalAct first = CreateAct(org);
            first.FinalActHeader.Act_Date = date;
            Assert.True(first.Commit());
            int number = first.FinalActHeader.Act_Number;

            // второй акт - по заявке организации
            int request = ProgramStart.ClinicApp.CurrentDB.GetNewID("Request");
            Sql("INSERT INTO MEDINSPECTION_REQUEST (MI_REQ_ID, POSTDOC_ID, MI_REQ_TYPE_ID, MI_TYPE_ID, MI_REQ_NUMBER, MI_REQ_DATE, ORG_ID, MEDORG_ID) " +
                "VALUES (@R, 0, 1, 2, '17', @D, @O, @M)", "@R", request, "@D", date, "@O", org, "@M", MedOrg_ID);
            FinalAct second = CreateAct(0, request);
            Assert.Equal(org, second.FinalActHeader.Org_ID);
            Assert.Equal("17", second.FinalActHeader["MI_REQ_NUMBER"]);
            second.FinalActHeader.Act_Date = date;
            Assert.True(second.Commit());
            Assert.Equal(number + 1, second.FinalActHeader.Act_Number);
            dtsRequests.REQUEST_CHILD_DOCUMENTS_INFODataTable children = new dtsRequests().REQUEST_CHILD_DOCUMENTS_INFO;
            new dtsRequestsTableAdapters.REQUEST_CHILD_DOCUMENTS_INFOTableAdapter().Fill(children, request);
            Assert.Equal(second.FinalActHeader.Act_ID, children[0]["ACT_ID"]);

            // номер первого акта занят, свой и новый - свободны
            Assert.False(second.ValidateFinalActNumber(number));
            Assert.True(second.ValidateFinalActNumber(number + 1));
            Assert.True(second.ValidateFinalActNumber(number + 100));

            // в другом году нумерация своя: номер сбрасывается и выдается заново
            Assert.False(second.IsNeedFinalActNumberRegenerate(date.AddMonths(1), MedOrg_ID));
            Assert.True(second.IsNeedFinalActNumberRegenerate(date.AddYears(1), MedOrg_ID));
            second.ChangeDate(date.AddYears(1));
            Assert.True(second.FinalActHeader.IsNull("Act_Number"));
            Assert.True(second.GenerateFinalActNumber());
            Assert.Equal(1, second.FinalActHeader.Act_Number);
            Assert.True(second.ValidateFinalActNumber(number));
        }

        [Fact]
        public void TemplateIsSavedAndReadBack()
        {
            FinalActTemplate defaults = new FinalActTemplate();
            Assert.True(defaults.FillDefaults());
            FinalActTemplate template = new FinalActTemplate();
            Assert.True(template.FillDefaults());
            template.GeneralProperties.FinalActReceiverName = "Роспотребнадзор по области";
            string file = Path.Combine(m_Database.Folder, "FinalActTemplate.xml");
            Assert.True(template.SaveToFile(file));
            Assert.True(template.Save(file));
            FinalActTemplate read = new FinalActTemplate();
            Assert.True(read.Load(file, defaults));
            Assert.Equal("Роспотребнадзор по области", read.GeneralProperties.FinalActReceiverName);
            Assert.Equal(2, read.Version);
            Assert.Equal(11, read.P12StructureDataView.Count);
            FinalActTemplate fromFile = new FinalActTemplate();
            Assert.True(fromFile.LoadFromFile(file));
            Assert.Equal("Председатель врачебной комиссии", fromFile.P17SignatoriesDataView[0]["Post"]);
            Assert.Equal("Роспотребнадзор по области", CreateAct(3).FinalActHeader["Act_Receiver"]);
        }
    }
}
