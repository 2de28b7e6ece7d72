/*
 * These tests build and check the final act for an employer's medical inspections. One end-to-end
 * test seeds an employer with five workers, their inspection documents and their results. It then
 * drives the main window and FormFinalAct through FormDriver and reflection to calculate,
 * rearrange and save an act, reloads it and runs the act template through the database and a file.
 * The other tests build acts with CreateAct and rows added by hand to check statistics, moving and
 * copying persons, and act numbering. Global user options are swapped during a test and restored
 * in finally blocks. Message boxes are closed by a timer and collected, so a test can assert that
 * none appeared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.GUI;
using Xunit;
using static NorbeZa.Clinic.Tests.DatabaseFixture;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// Tests in this collection run one at a time on one shared database fixture, because they
    /// write rows and change global options.
    /// </summary>
    [Collection("Database")]
    public class FinalActTests
    {
        /// <summary>
        /// The fixture is kept for its Folder, where the template test writes its XML file.
        /// </summary>
        private readonly DatabaseFixture m_Database;

        public FinalActTests(DatabaseFixture _Database)
        {
            m_Database = _Database;
        }

        /// <summary>
        /// Zero until CreateExaminedOrganization first creates the medical organization; later
        /// calls on the same instance reuse it and add only a new employer.
        /// </summary>
        private int m_MedOrg_ID;

        /// <summary>
        /// Организация с работниками, прошедшими медосмотры в этом году (организации и лица - классами программы,
        /// документы медосмотров и их результаты - строками SQL)
        /// </summary>
        private int CreateExaminedOrganization(out Dictionary<string, int> _Persons)
        {
            // The medical organization and its branch are created only on the first call; later
            // calls skip straight to the employer.
            Organizations organizations = ProgramStart.ClinicApp.CurrentDB.Organizations;
            if (m_MedOrg_ID == 0)
            {
                MedOrganization medical = (MedOrganization)organizations.CreateOrganization(OrgType.Medical);
                medical.OrganizationInfo.ORG_NAME = "Клиника";
                Assert.True(medical.Commit());
                // The medical organization's own ID is read from MedOrganizationInfo under the
                // MEDORG_ID key; it is a different value from the ORG_ID of the organization
                // record.
                m_MedOrg_ID = (int)medical.MedOrganizationInfo["MEDORG_ID"];
                Sql("INSERT INTO BRANCH (BRA_NAME, MEDORG_ID) VALUES (@N, @M)", "@N", "Поликлиника на Заводской", "@M", m_MedOrg_ID);
                // The branch row is inserted with SQL, outside the model, so the cached branch
                // list is reloaded; EditAct later expects this branch in the branch combo box.
                Assert.True(ProgramStart.ClinicApp.CurrentDB.Branches.Reload());
            }
            Organization employer = organizations.CreateOrganization(OrgType.Other);
            employer.OrganizationInfo.ORG_NAME = "ООО Завод";
            // The employer's contract is bound to the medical organization; the form later shows
            // its name in the contract list.
            employer.CreateContract("Договор на медосмотры").ContractInfo.MEDORG_ID = m_MedOrg_ID;
            Assert.True(employer.Commit());
            int org = employer.OrganizationInfo.ORG_ID;

            // All inspection documents are dated 10 January of the current year, so they fall
            // within the year the act covers.
            DateTime docDate = new DateTime(DateTime.Today.Year, 1, 10);
            _Persons = new Dictionary<string, int>();
            // фамилия, пол, дата рождения, инвалидность, результат (1-3 прошел, 4 не завершил, 5 не прошел), профзаболевание
            object[][] people = new object[][]
            {
                new object[] { "Антонов", "Муж", new DateTime(1970, 5, 1), false, 1, false },
                new object[] { "Белова", "Жен", docDate.AddYears(-20), true, 2, true },
                new object[] { "Власов", "Муж", new DateTime(1985, 3, 3), false, 3, false },
                new object[] { "Горина", "Жен", new DateTime(1990, 7, 7), false, 4, false },
                new object[] { "Данилов", "Муж", new DateTime(1960, 9, 9), false, 5, false }
            };
            // For each worker the loop commits a patient posted at the employer and inserts an
            // inspection document with the inspection result from the table. When the last column
            // is true it also adds a diagnosis row.
            foreach (object[] man in people)
            {
                Person person = ProgramStart.ClinicApp.CurrentDB.Persons.CreatePerson(PersonType.Patient);
                person.PersonInfo.PER_SURNAME = (string)man[0];
                person.PersonInfo.PER_NAME = "Иван";
                person.PersonInfo.PER_BORN_DATE = (DateTime)man[2];
                person.PersonInfo["PER_SEX"] = man[1];
                if ((bool)man[3])
                    person.PersonInfo["DIS_ID"] = 1;
                person.PostInfo.ORG_ID = org;
                person.PostInfo["POST_NAME"] = "Слесарь";
                person.PostInfo["POST_DEPARTMENT"] = "Цех 1";
                Assert.True(person.Commit());
                int per = person.PersonInfo.PER_ID;
                // IDs come from the program's GetNewID generators rather than being chosen by
                // hand, for rows that the model later reads as its own.
                int doc = ProgramStart.ClinicApp.CurrentDB.GetNewID("Document");
                Sql("INSERT INTO DOCUMENT (DOC_ID, DOCTYPE_ID, SUBDOCTYPE_ID, DOC_DATE, PER_ID, MEDORG_ID) VALUES (@D, 2, 32, @T, @P, @M)",
                    "@D", doc, "@T", docDate, "@P", per, "@M", m_MedOrg_ID);
                int insp = ProgramStart.ClinicApp.CurrentDB.GetNewID("MedInspection");
                Sql("INSERT INTO MED_INSPECTION (MED_INSP_ID, DOC_ID, ORG_ID, MI_TYPE_ID, MI_RES_ID) VALUES (@I, @D, @O, 2, @R)",
                    "@I", insp, "@D", doc, "@O", org, "@R", man[4]);
                if ((bool)man[5])
                    Sql("INSERT INTO MED_INSPECTION_DIAGNOSIS (MED_INSP_ID, MKB_ID, MI_DIAG_TYPE_ID, MED_INSP_DIAG_FIRST) VALUES (@I, @M, 2, 1)",
                        "@I", insp, "@M", "I10");
                // Workers are keyed by surname, so the assertions can name the expected persons.
                _Persons[(string)man[0]] = per;
            }
            return org;
        }

        private static void Invoke(object _Form, string _Method, params object[] _Args)
        {
            // Calls a non-public instance method by name, so event handlers can be fired without
            // real input. A wrong name makes GetMethod return null, and the call then fails with a
            // NullReferenceException.
            _Form.GetType().GetMethod(_Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_Form, _Args);
        }

        private static List<int> Persons(DataView _View)
        {
            // PER_IDs are collected in view order and rows without a person are skipped, so
            // comparing two lists checks both membership and order.
            List<int> result = new List<int>();
            foreach (DataRowView row in _View)
                if (!row.Row.IsNull("PER_ID"))
                    result.Add((int)row["PER_ID"]);
            return result;
        }

        /// <summary>
        /// Клик по кнопке действий с лицом (столбец 4) в строке _Row списка и пункт меню перемещения или копирования
        /// </summary>
        private static void PersonAction(FormFinalAct _Form, string _Grid, string _Source, string _Handler, int _Row, string _Menu, int _Item)
        {
            // страница с таблицей открыта, как у пользователя
            DataGridView grid = FormDriver.Field<DataGridView>(_Form, _Grid);
            // Each TabPage enclosing the grid is selected, from the innermost outward, so the grid
            // sits on a visible page as it would for a user.
            for (Control page = grid.Parent; page != null; page = page.Parent)
                if (page is TabPage)
                    ((TabControl)page.Parent).SelectedTab = (TabPage)page;
            // DoEvents lets the form process the tab changes before the row is chosen.
            Application.DoEvents();
            // The binding source position selects the row the handler and the menu command will
            // act on.
            FormDriver.Field<BindingSource>(_Form, _Source).Position = _Row;
            // The fake click falls on column 4, the action button of the row; the handler called
            // by name shows the action menu.
            Invoke(_Form, _Handler, grid,
                new DataGridViewCellMouseEventArgs(4, _Row, 2, 2, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            // The menu that was just shown is closed, and the chosen submenu item is clicked
            // directly. The item index picks the target list, such as 5 or 7 for annexes 5 and 7
            // in EditAct.
            FormDriver.Field<ContextMenuStrip>(_Form, "ccmPersonActions").Close();
            FormDriver.Field<ToolStripMenuItem>(_Form, _Menu).DropDownItems[_Item].PerformClick();
        }

        /// <summary>
        /// Окна сообщений закрываются, их текст собирается в список
        /// </summary>
        private static Timer WatchMessageBoxes(List<string> _Messages)
        {
            // A WinForms timer ticks on the UI thread, including during the modal loop of a
            // message box, so it can close a box that would otherwise block the test.
            Timer timer = new Timer();
            timer.Interval = 200;
            // On each tick at most one box is handled: its title and the text of its controls are
            // joined with " | ", and the method returns after closing it. A second box waits for
            // the next tick, 200 ms later.
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                    if (open.GetType().Name.Contains("MessageBox"))
                    {
                        string text = open.Text;
                        foreach (Control control in open.Controls)
                            text += " | " + control.Text;
                        _Messages.Add(text);
                        open.Close();
                        return;
                    }
            };
            timer.Start();
            // The timer keeps running until the caller stops it; the end-to-end test stops it
            // before its final check that no messages appeared.
            return timer;
        }

        /// <summary>
        /// Работа с формой нового акта: заполнение, перенос и копии лиц, член комиссии, сохранение
        /// </summary>
        private void EditAct(FormFinalAct _Form, FinalAct _Act, Dictionary<string, int> _Persons, List<string> _Messages)
        {
            Assert.Equal("ООО Завод", _Act.Organization.OrganizationInfo.ORG_NAME);
            Assert.Equal(m_MedOrg_ID, _Act.FinalActHeader.MedOrg_ID);
            // списки поликлиник и договоров показывают имена строк
            ComboBox branches = FormDriver.Find<ComboBox>(_Form, "cmbBranch");
            // Item 1 of each combo box is the branch or contract created by
            // CreateExaminedOrganization.
            Assert.Equal("Поликлиника на Заводской", branches.GetItemText(branches.Items[1]));
            ComboBox contracts = FormDriver.Find<ComboBox>(_Form, "cmbContract");
            Assert.Equal("Договор на медосмотры", contracts.GetItemText(contracts.Items[1]));
            // Calculating sorts workers by inspection result: results 1 to 3 count as finished, 4
            // as not finished and 5 as not done. Only the worker with a diagnosis row appears
            // among those with an occupational disease.
            FormDriver.Find<Button>(_Form, "btnCalculate").PerformClick();
            // The watcher collected nothing, so the calculation showed no message box.
            Assert.Empty(_Messages);
            Assert.Equal(new List<int> { _Persons["Антонов"], _Persons["Белова"], _Persons["Власов"] }, Persons(_Act.MedInspectionFinishedDataView));
            Assert.Equal(new List<int> { _Persons["Горина"] }, Persons(_Act.MedInspectionNotFinishedDataView));
            Assert.Equal(new List<int> { _Persons["Данилов"] }, Persons(_Act.MedInspectionNotExistDataView));
            Assert.Equal(new List<int> { _Persons["Белова"] }, Persons(_Act.WorkersWithProfIllnessDataView));
            Assert.Equal(new List<int> { _Persons["Горина"] }, Persons(_Act.GetAnnexDataView(FinalAct.AnnexType.FirstAnnex)));
            Assert.Equal("IX Болезни системы кровообращения", _Act.ProfIllnessDataView[0]["ILL_CLASS"]);
            Assert.Equal("3", FormDriver.Find<TextBox>(_Form, "txtP5Total_Count").Text);
            // столбцы-списки показывают названия своих строк
            DataGridViewCell result = FormDriver.Find<DataGridView>(_Form, "grdMedInspectionFinished").Rows[0].Cells["cmbResult_ID"];
            // Setting the value to 1 checks that the combo column turns a result ID into its name
            // through its data source.
            result.Value = 1;
            Assert.Equal("Медицинские противопоказания не выявлены", result.FormattedValue);

            // Власов (3-я строка п. 7) - в не завершивших; Антонов - копия в приложение 5, оттуда - в приложение 7
            PersonAction(_Form, "grdMedInspectionFinished", "bsMedInspectionFinished", "grdMedInspectionFinished_CellMouseClick", 2, "miPersonActionsMove", 1);
            PersonAction(_Form, "grdMedInspectionFinished", "bsMedInspectionFinished", "grdMedInspectionFinished_CellMouseClick", 0, "miPersonActionsCopy", 5);
            // The second copy starts from annex 5, whose grid uses the annex 1 click handler.
            PersonAction(_Form, "grdAnnex5", "bsAnnex5", "grdAnnex1_CellMouseClick", 0, "miPersonActionsCopy", 7);
            Assert.Equal(new List<int> { _Persons["Антонов"], _Persons["Белова"] }, Persons(_Act.MedInspectionFinishedDataView));
            Assert.Equal(new List<int> { _Persons["Горина"], _Persons["Власов"] }, Persons(_Act.MedInspectionNotFinishedDataView));
            // The paragraph 8 total is recalculated after the moves and reads 2.
            Assert.Equal("2", FormDriver.Find<TextBox>(_Form, "txtP8Total_Count").Text);

            // член комиссии - кнопкой в строке ввода таблицы и диалогом ввода текста
            FormDriver.WhenShown<FormInputText>(f =>
            {
                FormDriver.Find<TextBox>(f, "txtData").Text = "Терапевт Смирнова А.А.";
                FormDriver.Find<Button>(f, "btnOK").PerformClick();
            });
            FormDriver.SelectTab(_Form, "tbcFinalAct", "tpgCommission");
            DataGridView grdCommission = FormDriver.Find<DataGridView>(_Form, "grdCommission");
            // The target is the centre of column 2 in the last row, the grid's input row.
            System.Drawing.Rectangle cell = grdCommission.GetCellDisplayRectangle(2, grdCommission.RowCount - 1, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // Raising mouse down, up and click in that order on the grid copies a real click,
            // which opens the text dialog for the commission member.
            foreach (string name in new string[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grdCommission, new object[] { click });
            Assert.Single(_Act.dtsFinalActData.Commission.Select("MEMBER = 'Терапевт Смирнова А.А.'"));

            // OK saves the act; the OK dialog result shows the save went through.
            FormDriver.Find<Button>(_Form, "btnOK").PerformClick();
            Assert.Equal(DialogResult.OK, _Form.DialogResult);
        }

        [Fact]
        public void FinalActIsCalculatedEditedSavedAndOpenedAgain()
        {
            List<string> messages = new List<string>();
            // The watcher starts before any window opens, so any message box during the test is
            // recorded.
            Timer watch = WatchMessageBoxes(messages);
            Dictionary<string, int> persons;
            int org = CreateExaminedOrganization(out persons);

            // главное окно: организация выбирается в списке, открывается форма нового акта этой организации
            FinalAct act = null;
            // рабочее место пользователя - мед. организация теста, все ее поликлиники
            int medOrg = ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID;
            int branch = ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID;
            ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID = m_MedOrg_ID;
            ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID = 0;
            try
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    // Both handlers are registered before the menu click: the organization picker
                    // selects the test employer, and the act form is cancelled after its act
                    // object is captured.
                    FormDriver.WhenShown<FormOrganizations>(f =>
                    {
                        FormDriver.SelectRow(FormDriver.Find<DataGridView>(f, "grdOrganizations"), "ORG_ID", org);
                        FormDriver.Find<Button>(f, "btnOK").PerformClick();
                    });
                    FormDriver.WhenShown<FormFinalAct>(form =>
                    {
                        act = FormDriver.Field<FinalAct>(form, "m_FinalAct");
                        FormDriver.Find<Button>(form, "btnCancel").PerformClick();
                    });
                    FormDriver.ClickMenu(main, "miNewFinalAct");
                }
                Assert.Equal(org, act.FinalActHeader.Org_ID);
                // The act from the cancelled form was never committed.
                Assert.False(act.IsCommited());

                // новый акт, как его создает главное окно, - в форме
                act = new FinalAct();
                Assert.True(act.Create(org));
            }
            finally
            {
                ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID = medOrg;
                ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID = branch;
            }
            // The form opens in Add mode on an act that has not been saved yet, and EditAct saves
            // it with the OK button.
            using (FormFinalAct form = new FormFinalAct(ActionType.Add, act))
            {
                form.Show();
                EditAct(form, act, persons, messages);
            }

            FinalAct saved = new FinalAct();
            // The act is loaded again by ID; its lists, annexes, commission and paragraph 8 total
            // must match what was done in the form.
            Assert.True(saved.Load(act.FinalActHeader.Act_ID));
            Assert.Equal(act.FinalActHeader.Act_Number, saved.FinalActHeader.Act_Number);
            Assert.Equal(Persons(act.MedInspectionFinishedDataView), Persons(saved.MedInspectionFinishedDataView));
            Assert.Equal(Persons(act.MedInspectionNotFinishedDataView), Persons(saved.MedInspectionNotFinishedDataView));
            Assert.Equal(new List<int> { persons["Антонов"] }, Persons(saved.GetAnnexDataView(FinalAct.AnnexType.Annex5)));
            Assert.Equal(new List<int> { persons["Антонов"] }, Persons(saved.GetAnnexDataView(FinalAct.AnnexType.Annex7)));
            Assert.Equal(1, saved.CommissionDataView.Count);
            Assert.Equal("Терапевт Смирнова А.А.", saved.CommissionDataView[0]["MEMBER"]);
            Assert.Equal(2, (int)saved.P8Data[0]["TOTAL_COUNT"]);
            // Edit mode must show the stored act number and the stored paragraph 8 total.
            using (FormFinalAct form = new FormFinalAct(ActionType.Edit, saved))
            {
                form.Show();
                Assert.Equal(saved.FinalActHeader.Act_Number.ToString(), FormDriver.Find<TextBox>(form, "txtAct_Number").Text);
                Assert.Equal("2", FormDriver.Find<TextBox>(form, "txtP8Total_Count").Text);
            }

            // шаблон: в БД и в файле
            FinalActTemplate defaults = new FinalActTemplate();
            // Defaults are filled into a separate template, which is later passed to Load.
            Assert.True(defaults.FillDefaults());
            FinalActTemplate template = new FinalActTemplate();
            Assert.True(template.FillDefaults());
            template.GeneralProperties.FinalActReceiverName = "Роспотребнадзор по области";
            dtsFinalActTemplate.P17_SignatoriesRow signatory = template.dtsFinalActTemplate.P17_Signatories.NewP17_SignatoriesRow();
            // The added signatory is number 0, and after reading the file it is the first row of
            // the signatories view.
            signatory.Number = 0;
            signatory.Post = "Главный врач";
            signatory.FIO = "Петров П.П.";
            template.dtsFinalActTemplate.P17_Signatories.AddP17_SignatoriesRow(signatory);
            string file = Path.Combine(m_Database.Folder, "FinalActTemplate.xml");
            // The template is written to the file and then saved with the same path; the next act
            // below shows the saved receiver.
            Assert.True(template.SaveToFile(file));
            Assert.True(template.Save(file));
            FinalActTemplate read = new FinalActTemplate();
            Assert.True(read.Load(file, defaults));
            Assert.Equal("Роспотребнадзор по области", read.GeneralProperties.FinalActReceiverName);
            // The template read back reports version 2 and 11 rows in the paragraph 12 structure.
            Assert.Equal(2, read.Version);
            Assert.Equal(11, read.P12StructureDataView.Count);
            Assert.Equal("Главный врач", read.P17SignatoriesDataView[0]["Post"]);
            FinalActTemplate fromFile = new FinalActTemplate();
            Assert.True(fromFile.LoadFromFile(file));
            // The second signatory comes from the defaults, so it is still in the file after the
            // added row.
            Assert.Equal("Председатель врачебной комиссии", fromFile.P17SignatoriesDataView[1]["Post"]);
            FinalAct next = new FinalAct();
            Assert.True(next.Create(org));
            // A new act takes the receiver name from the saved template.
            Assert.Equal("Роспотребнадзор по области", next.FinalActHeader["Act_Receiver"]);
            // The timer is stopped before the last check, so no box can be collected after it.
            watch.Stop();
            Assert.Empty(messages);
        }
    
        /// <summary>
        /// Medical organization ID used by CreateAct and by the request row that the numbering test
        /// inserts.
        /// </summary>
        private const int MedOrg_ID = 500;

        /// <summary>
        /// Новый акт организации _Org_ID (мед. организация - из настроек пользователя)
        /// </summary>
        private static FinalAct CreateAct(int _Org_ID, int _MI_REQ_ID = 0)
        {
            // The user's medical organization is set only for the duration of Create and restored
            // in finally, even if Create fails.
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
            // Values go in by column position, so their order must match the list table. NUMBER is
            // the current row count plus 1, so numbering starts at 1. Disability is stored as 1 or
            // null.
            _List.Rows.Add(_Act.FinalActHeader.Act_ID, _List.Rows.Count + 1, _Per_ID, "Лицо " + _Per_ID, null, null, null, _Born, _Sex,
                _Disabled ? (object)1 : null, null, _Result, null, _Reason, null, null, null);
        }

        private static int[] Counts(DataView _Paragraph)
        {
            // Only the first row of the paragraph is read; its four counts are total, women,
            // younger persons and disabled persons.
            DataRowView row = _Paragraph[0];
            return new int[] { (int)row["TOTAL_COUNT"], (int)row["WOMAN_COUNT"], (int)row["UNDER21_COUNT"], (int)row["DISABLED_COUNT"] };
        }

        /// <summary>
        /// The act is dated 15 June 2026. Person 1 turns 21 that day and does not count as younger,
        /// while person 2, born a day later, does.
        /// </summary>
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
            // Person 4 is copied into the first annex before recalculation, so annex row 4 of
            // paragraph 12 has one person.
            Assert.True(act.CopyPersonToList(4, FinalAct.PersonsListType.MedInspectionNotFinished, FinalAct.AnnexType.None,
                FinalAct.PersonsListType.Annex, FinalAct.AnnexType.FirstAnnex));

            int age = ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge;
            try
            {
                ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge = 21;
                // Paragraph 4 covers all seven persons: 3 women, 2 younger (persons 2 and 4) and 1
                // disabled. Paragraph 5 covers the three finished persons.
                act.RecalcStatistics();
                Assert.Equal(new int[] { 7, 3, 2, 1 }, Counts(act.P4Data));
                Assert.Equal(new int[] { 3, 2, 1, 1 }, Counts(act.P5Data));
                // Paragraph 6 gives paragraph 5 as a rounded percentage of paragraph 4: 3/7 = 42.9
                // becomes 43, 2/3 becomes 67, 1/2 becomes 50 and 1/1 becomes 100.
                Assert.Equal(new int[] { 43, 67, 50, 100 }, Counts(act.P6Data));
                Assert.Equal(new int[] { 1, 0, 1, 0 }, Counts(act.P8Data));
                Assert.Equal(new int[] { 3, 1, 0, 0 }, Counts(act.P10Data));
                DataView reasons = act.MedInspRejectionDataDataView;
                // Rejection reasons are grouped by ID in ascending order: reason 1 has one person
                // and reason 3 has two.
                Assert.Equal(2, reasons.Count);
                Assert.Equal(new object[] { 1, "Увольнение", 1 }, new object[] { reasons[0]["MI_RR_ID"], reasons[0]["MI_RR_NAME"], reasons[0]["PERSON_COUNT"] });
                Assert.Equal(new object[] { 3, "Отпуск", 2 }, new object[] { reasons[1]["MI_RR_ID"], reasons[1]["MI_RR_NAME"], reasons[1]["PERSON_COUNT"] });

                // таблица п. 12: результаты 1-3 прошедших и приложения 1-8 (строки 4-11)
                Assert.True(act.RecalcResults());
                DataView p12 = act.P12DataView;
                p12.RowFilter = "P12Row_ID IN (1, 2, 4)";
                // Result 1 has two persons, result 2 has one, and annex row 4 holds the copied
                // person; of the two with result 1, only person 2 is under 21.
                Assert.Equal(new object[] { 2, 1, 1 }, new object[] { p12[0]["P12Row_TotalCount"], p12[1]["P12Row_TotalCount"], p12[2]["P12Row_TotalCount"] });
                Assert.Equal(1, p12[0]["P12Row_Under21Count"]);

                ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge = 30;
                act.RecalcStatistics();
                // With the age limit at 30, persons 1 and 2 count as younger while person 3, aged
                // 46, does not, so the younger count in paragraph 5 rises to 2.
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
            // A second copy into a list that already holds the person fails.
            Assert.False(act.CopyPersonToList(2, FinalAct.PersonsListType.MedInspectionFinished, FinalAct.AnnexType.None,
                FinalAct.PersonsListType.Annex, FinalAct.AnnexType.Annex2));
            // A copy can start from an annex, and the person then stays in every list already
            // holding them.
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
            // Organization 2 and the year 2030 give this test a numbering sequence of its own.
            int org = 2;
            DateTime date = new DateTime(2030, 3, 1);
            FinalAct first = CreateAct(org);
            first.FinalActHeader.Act_Date = date;
            Assert.True(first.Commit());
            int number = first.FinalActHeader.Act_Number;

            // второй акт - по заявке организации
            int request = ProgramStart.ClinicApp.CurrentDB.GetNewID("Request");
            // The request row is inserted with SQL; its number '17' must appear in the header of
            // the act created from it.
            Sql("INSERT INTO MEDINSPECTION_REQUEST (MI_REQ_ID, POSTDOC_ID, MI_REQ_TYPE_ID, MI_TYPE_ID, MI_REQ_NUMBER, MI_REQ_DATE, ORG_ID, MEDORG_ID) " +
                "VALUES (@R, 0, 1, 2, '17', @D, @O, @M)", "@R", request, "@D", date, "@O", org, "@M", MedOrg_ID);
            // With organization 0 and a request ID, the act takes its organization from the
            // request.
            FinalAct second = CreateAct(0, request);
            Assert.Equal(org, second.FinalActHeader.Org_ID);
            Assert.Equal("17", second.FinalActHeader["MI_REQ_NUMBER"]);
            second.FinalActHeader.Act_Date = date;
            Assert.True(second.Commit());
            Assert.Equal(number + 1, second.FinalActHeader.Act_Number);
            // After the commit, the request's child documents include the new act's ID.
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
            // Moving the act into the next year clears its number; GenerateFinalActNumber then
            // starts that year at 1, and the first act's number becomes free there.
            second.ChangeDate(date.AddYears(1));
            Assert.True(second.FinalActHeader.IsNull("Act_Number"));
            Assert.True(second.GenerateFinalActNumber());
            Assert.Equal(1, second.FinalActHeader.Act_Number);
            Assert.True(second.ValidateFinalActNumber(number));
        }
    }
}
