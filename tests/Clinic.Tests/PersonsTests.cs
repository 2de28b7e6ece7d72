/*
 * Tests the persons module against the shared database and, in its form test, through the
 * program's windows. Helpers save people and organizations and run the list filter. The tests
 * check saving, counting, hazard names, deletion rules, the lookup that finds an existing person,
 * and filtering by name words and organization with a row limit. The last test adds and edits a
 * legal representative from the main window. Its handlers are registered with FormDriver.WhenShown
 * before the click that opens each form, so each handler fills and closes its form when it
 * appears.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.GUI;
using NorbeZa.Clinic.GUI.CustomControls;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// Shares the Database collection's fixture, so these tests never run in parallel with the
    /// other database tests.
    /// </summary>
    [Collection("Database")]
    public class PersonsTests
    {
        private readonly DatabaseFixture m_Database;

        public PersonsTests(DatabaseFixture _Database)
        {
            m_Database = _Database;
        }

        private static Persons Persons
        {
            // Read from the application on each use, so every helper and test works on the same
            // Persons module and its CurrentFilter.
            get { return ProgramStart.ClinicApp.CurrentDB.Persons; }
        }

        /// <summary>
        /// Новое лицо, сохраненное в БД; место работы - в организации _Org_ID (0 - без организации)
        /// </summary>
        private static Person AddPerson(string _Surname, string _Name, string _Patronimic, DateTime _BornDate, int _Org_ID = 0)
        {
            Person person = Persons.CreatePerson(PersonType.Patient);
            person.PersonInfo.PER_SURNAME = _Surname;
            person.PersonInfo.PER_NAME = _Name;
            person.PersonInfo.PER_PATRONIMIC = _Patronimic;
            person.PersonInfo.PER_BORN_DATE = _BornDate;
            if (_Org_ID != 0)
                person.PostInfo.ORG_ID = _Org_ID;
            Assert.True(person.Commit());
            return person;
        }

        private static int AddOrganization(string _Name)
        {
            Organization organization = ProgramStart.ClinicApp.CurrentDB.Organizations.CreateOrganization(OrgType.Other);
            organization.OrganizationInfo.ORG_NAME = _Name;
            Assert.True(organization.Commit());
            return organization.OrganizationInfo.ORG_ID;
        }

        private static string[] Listed(string _FIO, int _Org_ID)
        {
            // The filter persists between calls, so it is cleared first; otherwise an organization
            // set by one call would still narrow the next.
            Persons.CurrentFilter.Clear();
            Persons.CurrentFilter.FIO = _FIO;
            if (_Org_ID != 0)
                Persons.CurrentFilter.SetOrganization(_Org_ID, "");
            Assert.True(Persons.Load(true));
            DataView view = Persons.DefaultDataView;
            string[] fio = new string[view.Count];
            for (int i = 0; i < fio.Length; i++)
                fio[i] = (string)view[i]["PER_FIO"];
            // The names are sorted, so the expected arrays do not depend on load order.
            Array.Sort(fio);
            return fio;
        }

        [Fact]
        public void PersonIsCreatedFoundByDocumentsCountedAndDeleted()
        {
            int count = Persons.GetTotalPersonsCount();
            Person person = Persons.CreatePerson(PersonType.Patient);
            person.PersonInfo.PER_SURNAME = "Документов";
            person.PersonInfo.PER_NAME = "Иван";
            person.PersonInfo.PER_BORN_DATE = new DateTime(1990, 5, 6);
            // Passport fields are set by column name through the row indexer.
            person.PersonInfo["PER_PAS_SERIAL"] = "4510";
            person.PersonInfo["PER_PAS_NUMBER"] = "123456";
            person.PersonInfo.PER_SNILS = "123-456-789 01";
            foreach (int haz_ID in new int[] { 4, 3 })
                person.dtsPersons.POST_HAZARDS.Rows.Add(null, person.PostInfo.POST_ID, haz_ID);
            Assert.True(person.Commit());
            int per_ID = person.PersonInfo.PER_ID;
            Assert.Equal(count + 1, Persons.GetTotalPersonsCount());
            // The hazard names come back as one string with "; " between them.
            Assert.Equal("Работы на высоте; Работы в медицинских организациях", Persons.GetPersonsHazNames(per_ID, person.PostInfo.POST_ID, 1));

            // The lookup matches on passport serial and number, while the SNILS, names and birth
            // date given here are empty or differ.
            Person found = Persons.GetPersonByPersonInfo("", 21, "4510", "123456", null, "", "", "", DateTime.Today, "");
            Assert.Equal(per_ID, found.PersonInfo.PER_ID);
            // FIO joins the surname and the name with no trailing space when there is no
            // patronymic.
            Assert.Equal("Документов Иван", found.FIO);
            Assert.Equal(found.PersonInfo.PER_LIVE_ADDR, found.PersonInfo.PER_REG_ADDR);
            // With no addresses entered, the loaded person has equal live and registration
            // addresses, and the flag saying so is set.
            Assert.True(found.bRegAddressEqualLive);

            // Законного представителя другого лица удалить нельзя
            Person child = AddPerson("Документов", "Петя", "", new DateTime(2020, 1, 1));
            dtsPersons.LEGAL_REPRESENTATIVERow legalRep = child.dtsPersons.LEGAL_REPRESENTATIVE.NewLEGAL_REPRESENTATIVERow();
            legalRep.PER_ID = child.PersonInfo.PER_ID;
            legalRep.LEGAL_REP_PER_ID = per_ID;
            legalRep.LEGAL_REP_NAME = "Отец";
            child.dtsPersons.LEGAL_REPRESENTATIVE.AddLEGAL_REPRESENTATIVERow(legalRep);
            Assert.True(child.Commit());
            string information = "";
            Assert.False(Persons.IsPersonCanBeDeleted(per_ID, ref information));
            // The reason text names the role and the represented person on one line ending in \n.
            Assert.Equal(" - Законный представитель (Отец) для : Документов Петя\n", information);
            Assert.True(Persons.IsPersonCanBeDeleted(child.PersonInfo.PER_ID, ref information));
            Assert.True(Persons.DeletePerson(child.PersonInfo.PER_ID));

            Assert.True(Persons.DeletePerson(per_ID));
            Assert.Equal(count, Persons.GetTotalPersonsCount());
            // After deletion, a lookup by the person's SNILS returns null.
            Assert.Null(Persons.GetPersonByPersonInfo("123-456-789 01", 21, "", "", null, "", "", "", DateTime.Today, ""));
        }

        [Fact]
        public void FindPersonTriesSnilsThenDocumentThenNameAndBirthDate()
        {
            Person byName = AddPerson("Поисков", "Петр", "", new DateTime(1970, 1, 2));
            Person byDocument = Persons.CreatePerson(PersonType.Patient);
            byDocument.PersonInfo.PER_SURNAME = "Поисков";
            byDocument.PersonInfo.PER_NAME = "Петр";
            byDocument.PersonInfo.PER_BORN_DATE = new DateTime(1970, 1, 2);
            byDocument.PersonInfo["PERSON_DOC_TYPE_ID"] = 3;
            byDocument.PersonInfo["PER_DOC_NUMBER"] = "77";
            byDocument.PersonInfo["PER_DOC_DATE"] = new DateTime(2015, 3, 4);
            byDocument.PersonInfo.PER_SNILS = "999";
            Assert.True(byDocument.Commit());
            // The surname and sex are fixed, and the lambda returns 0 when nothing is found.
            Func<string, int, string, DateTime?, string, DateTime, int> find = (snils, docType, number, docDate, name, born) =>
            {
                Person p = Persons.GetPersonByPersonInfo(snils, docType, "", number, docDate, "Поисков", name, "", born, "Муж");
                return p == null ? 0 : p.PersonInfo.PER_ID;
            };
            int idName = byName.PersonInfo.PER_ID, idDocument = byDocument.PersonInfo.PER_ID;

            // SNILS 999 matches even though the name and birth date differ.
            Assert.Equal(idDocument, find("999", 21, "", null, "Иван", DateTime.Today));
            Assert.Equal(idDocument, find("000", 3, "77", new DateTime(2015, 3, 4), "Иван", DateTime.Today));
            // The same document with its date one day later finds nothing, so the date is part of
            // the match.
            Assert.Equal(0, find("000", 3, "77", new DateTime(2015, 3, 5), "Иван", DateTime.Today));
            // A number without a matching type and date finds nothing either.
            Assert.Equal(0, find("", 21, "77", null, "Иван", DateTime.Today));
            // По имени и дате рождения - последний введенный из совпавших
            Assert.Equal(idDocument, find("", 3, "", null, "Петр", new DateTime(1970, 1, 2)));
            // A birth date one day off finds neither person.
            Assert.Equal(0, find("", 3, "", null, "Петр", new DateTime(1970, 1, 3)));
            Assert.True(Persons.DeletePerson(idDocument));
            // Once the later person is deleted, the earlier one is the only match left.
            Assert.Equal(idName, find("", 3, "", null, "Петр", new DateTime(1970, 1, 2)));
        }

        [Fact]
        public void PersonsAreFilteredByNameWordsQuotesAndOrganization()
        {
            int org_ID = AddOrganization("Фильтр-завод");
            AddPerson("Фильтрова", "Анна", "Петровна", new DateTime(1980, 1, 1), org_ID);
            AddPerson("Фильтрова", "Алла", "Ивановна", new DateTime(1981, 1, 1));
            AddPerson("Фильтров", "Олег", "", new DateTime(1982, 1, 1), org_ID);
            // A surname with an apostrophe checks that a quote in the search text still matches.
            AddPerson("Фильт'ров", "Олег", "", new DateTime(1983, 1, 1));

            // A limit of 0 and a limit of 100, above the four persons added, give the same lists.
            foreach (int top in new int[] { 0, 100 })
            {
                ProgramStart.ClinicApp.Options.GeneralUserOptions.nMaxShowingPersonsCount = top;
                Assert.Equal(new string[] { "Фильтров Олег", "Фильтрова Алла Ивановна", "Фильтрова Анна Петровна" }, Listed("Фильтров", 0));
                Assert.Equal(new string[] { "Фильтрова Анна Петровна" }, Listed("Фильтрова Ан", 0));
                // Each query word matches the start of the surname, name and patronymic in turn,
                // so "А" and "Ив" pick the one whose name starts with А and whose patronymic
                // starts with Ив.
                Assert.Equal(new string[] { "Фильтрова Алла Ивановна" }, Listed("Фильтрова А Ив", 0));
                Assert.Equal(new string[] { "Фильт'ров Олег" }, Listed("Фильт'", 0));
                Assert.Equal(new string[] { "Фильтров Олег", "Фильтрова Анна Петровна" }, Listed("Фильтров", org_ID));
            }
            // Ограничение: последние введенные лица
            ProgramStart.ClinicApp.Options.GeneralUserOptions.nMaxShowingPersonsCount = 2;
            // With a limit of 2, the list keeps the two most recently entered matches. In the
            // organization these are both of its members. For the surname prefix they are the
            // third and second persons added, because the fourth does not match it.
            Assert.Equal(new string[] { "Фильтров Олег", "Фильтрова Анна Петровна" }, Listed("", org_ID));
            Assert.Equal(2, Listed("", 0).Length);
            Assert.Equal(new string[] { "Фильтров Олег", "Фильтрова Алла Ивановна" }, Listed("Фильтров", 0));
            // The limit and the filter are shared state, so they are reset for later tests.
            ProgramStart.ClinicApp.Options.GeneralUserOptions.nMaxShowingPersonsCount = 0;
            Persons.CurrentFilter.Clear();
        }

        /// <summary>
        /// Answers the next FormPersons: finds the person by surname and chooses it
        /// </summary>
        private static void ChoosePerson(string _Surname, int _Per_ID)
        {
            FormDriver.WhenShown<FormPersons>(f =>
            {
                FormDriver.Find<TextBox>(f, "txtFIO").Text = _Surname;
                FormDriver.Find<Button>(f, "btnFind").PerformClick();
                // SelectRow picks the grid row whose PER_ID equals _Per_ID, so other persons with
                // the same surname do not matter.
                FormDriver.SelectRow(FormDriver.Find<DataGridView>(f, "grdPersons"), "PER_ID", _Per_ID);
                FormDriver.Find<Button>(f, "btnOK").PerformClick();
            });
        }

        [Fact]
        public void LegalRepresentativeIsAddedAndEditedFromTheMainWindow()
        {
            int org_ID = AddOrganization("Представительство");
            Person patient = Persons.CreatePerson(PersonType.Patient);
            patient.PersonInfo.PER_SURNAME = "Ребенков";
            patient.PersonInfo.PER_NAME = "Ваня";
            patient.PostInfo["POST_NAME"] = "Школьник";
            Assert.True(patient.Commit());
            int patient_ID = patient.PersonInfo.PER_ID;
            bool autoComplete = false;
            string parentInfo = null;

            // The using block disposes MainForm at the end, so the window does not outlive the
            // test.
            using (MainForm main = new MainForm())
            {
                main.Show();
                // Handlers are registered first because the menu click further down opens the
                // person chooser and then the legal representative form.
                ChoosePerson("Ребенков", patient_ID);
                FormDriver.WhenShown<FormLegalRepPerson>(form =>
                {
                    parentInfo = FormDriver.Find<Label>(form, "lblParentPersonInfo").Text;
                    FormDriver.Find<ComboBox>(form, "cmbLegalRepRole").Text = "Мать";
                    FormDriver.Type(form, "txtSurname", "Ребенкова");
                    FormDriver.Type(form, "txtName", "Мария");
                    FormDriver.Type(form, "txtBornDate", "02.03.1985");
                    FormDriver.SelectTab(form, "tcPersonInfo", "tpgAddress");
                    FormDriver.Type(form, "txtLiveStreet", "Садовая");

                    // Место работы; списки автозаполнения заполняются в фоне
                    FormDriver.SelectTab(form, "tcPersonInfo", "tpgWork");
                    // WaitFor polls until the post-name list contains the post name saved for the
                    // patient above. The flag is asserted only after the form closes, outside the
                    // handler.
                    autoComplete = FormDriver.WaitFor(() => FormDriver.Find<DBAutoCompleteTextBox>(form, "txtPostName").AutoCompleteCustomSource.Contains("Школьник"));
                    FormDriver.Type(form, "txtPostName", "Бухгалтер");
                    // The organization chooser handler must be in place before
                    // btnChooseOrganization is clicked.
                    FormDriver.WhenShown<FormOrganizations>(f =>
                    {
                        FormDriver.SelectRow(FormDriver.Find<DataGridView>(f, "grdOrganizations"), "ORG_ID", org_ID);
                        FormDriver.Find<Button>(f, "btnOK").PerformClick();
                    });
                    FormDriver.Find<Button>(form, "btnChooseOrganization").PerformClick();

                    FormDriver.SelectTab(form, "tcPersonInfo", "tpgDiscountCard");
                    FormDriver.WhenShown<FormDiscountCard>(f =>
                    {
                        FormDriver.Type(f, "txtNumber", "К-100");
                        FormDriver.Find<Button>(f, "btnOK").PerformClick();
                    });
                    // The add buttons are grid button cells, so ClickButtonCell raises the grid's
                    // cell click that opens each dialog.
                    ClickButtonCell(FormDriver.Find<DataGridViewEx>(form, "grdDiscountCard"), "btnAddDiscountCard");

                    FormDriver.SelectTab(form, "tcPersonInfo", "tpgDMSPolicy");
                    FormDriver.WhenShown<FormDMSPolicy>(f =>
                    {
                        FormDriver.Type(f, "txtSerialNumber", "ДМС-7");
                        FormDriver.Find<Button>(f, "btnOK").PerformClick();
                    });
                    ClickButtonCell(FormDriver.Find<DataGridViewEx>(form, "grdDMSPolicy"), "btnAddDMSPolicy");
                    FormDriver.Find<Button>(form, "btnOK").PerformClick();
                });
                // This click runs the handlers above in order: first choose the patient, then fill
                // the representative form.
                FormDriver.ClickMenu(main, "miAddLegalRep");
                Assert.True(autoComplete);
                Assert.Equal("Законный представитель пациента: Ребенков Ваня", parentInfo);

                // The patient's LEGAL_REPRESENTATIVE row links to the new person and holds the
                // role.
                dtsPersons.LEGAL_REPRESENTATIVERow legalRep = Persons.GetPerson(patient_ID).dtsPersons.LEGAL_REPRESENTATIVE[0];
                Assert.Equal("Мать", legalRep.LEGAL_REP_NAME);
                Person saved = Persons.GetPerson(legalRep.LEGAL_REP_PER_ID);
                Assert.Equal("Ребенкова Мария", saved.FIO);
                Assert.Equal(new DateTime(1985, 3, 2), saved.PersonInfo.PER_BORN_DATE);
                Assert.Equal("Садовая", saved.LiveAddress["ADDR_STREET"]);
                Assert.Equal(org_ID, saved.PostInfo.ORG_ID);
                Assert.Equal("Бухгалтер", saved.PostInfo["POST_NAME"]);
                // Пустые строки ввода списков не сохраняются
                Assert.Equal("К-100", saved.dtsPersons.DISCOUNT_CARD.Single()["DIS_CARD_NUMBER"]);
                Assert.Equal("ДМС-7", saved.dtsPersons.DMS_POLICY.Single()["DMS_POL_SERIAL_NUMBER"]);

                ChoosePerson("Ребенков", patient_ID);
                FormDriver.WhenShown<FormLegalRepPerson>(form =>
                {
                    // The edit form opens on the saved representative. Its title and birth-date
                    // box are captured to check that they show the saved name and date.
                    parentInfo = form.Text + FormDriver.Find<MaskedTextBox>(form, "txtBornDate").Text;
                    FormDriver.Find<ComboBox>(form, "cmbLegalRepRole").Text = "Опекун";
                    FormDriver.Type(form, "txtName", "Марина");
                    FormDriver.Find<Button>(form, "btnOK").PerformClick();
                });
                FormDriver.ClickMenu(main, "miEditLegalRep");
                Assert.Equal("Ребенкова Мария 02.03.1985", parentInfo);
                // Editing changes both the representative's own name and the role stored on the
                // patient's row.
                Assert.Equal("Ребенкова Марина", Persons.GetPerson(legalRep.LEGAL_REP_PER_ID).FIO);
                Assert.Equal("Опекун", Persons.GetPerson(patient_ID).dtsPersons.LEGAL_REPRESENTATIVE[0].LEGAL_REP_NAME);
            }
        }

        /// <summary>
        /// A click on the button cell of the first row: the mouse press makes it the current cell,
        /// then the click reaches the grid
        /// </summary>
        private static void ClickButtonCell(DataGridViewEx _Grid, string _Column)
        {
            int column = _Grid.Columns[_Column].Index;
            _Grid.CurrentCell = _Grid.Rows[0].Cells[column];
            // OnCellMouseClick is not public, so it is looked up with the Instance and NonPublic
            // flags and invoked on the grid with a left click on row 0 of the column. If the
            // lookup returned null, the Invoke call would throw NullReferenceException.
            typeof(DataGridView).GetMethod("OnCellMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(_Grid, new object[] { new DataGridViewCellMouseEventArgs(column, 0, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
        }
    }
}
