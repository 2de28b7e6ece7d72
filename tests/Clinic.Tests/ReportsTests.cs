/*
 * Tests reports against the shared test database. A request for a medical examination is built up
 * step by step: a medical organization with a branch, a client organization, a new hazard tied to
 * two inspections, and two persons. That request is then opened through the main window's menu and
 * also printed silently to a PDF queue. A contract-data table adapter is filled for a document
 * with a legal representative and services. Print settings and smart buttons are saved to an
 * XmlDocument and read back, and the tests check the PrinterSettings they produce and how XML
 * entries that are incomplete or unknown are handled.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Reporting.WinForms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.GUI;
using Xunit;
using static NorbeZa.Clinic.Tests.DatabaseFixture;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// Отчеты: отчет о медосмотре по заявке, данные договора. Организации, лица и заявки сохраняют классы
    /// программы; строки справочников (мед. организация, вредности) и документ с услугами приема - простой SQL с параметрами
    /// </summary>
    [Collection("Database")]
    public class ReportsTests
    {
        /// <summary>
        /// A static counter gives each Request call a new explicit HAZ_ID, because HAZARD rows are
        /// inserted with their key supplied rather than generated. It starts high and is not reset
        /// between tests.
        /// </summary>
        private static int s_Hazard = 9000;

        public ReportsTests(DatabaseFixture _Database)
        {
        }

        /// <summary>
        /// Appending SELECT SCOPE_IDENTITY to the same batch returns the identity of the row just
        /// inserted. It only works for tables whose key is an identity column.
        /// </summary>
        private int Identity(string _Insert, params object[] _Parameters)
        {
            return Convert.ToInt32(Sql(_Insert + "; SELECT SCOPE_IDENTITY()", _Parameters));
        }

        /// <summary>
        /// Address keys come from GetNewID and are inserted explicitly, unlike organization or
        /// branch keys. A phone left out is stored as null.
        /// </summary>
        private int Address(string _Index, string _Town, string _Street, string _House, string _Flat, string _Phone = null)
        {
            int id = ProgramStart.ClinicApp.CurrentDB.GetNewID("Address");
            Sql("INSERT INTO ADDRESS (ADDR_ID, ADDR_INDEX, ADDR_TOWN, ADDR_STREET, ADDR_HOUSE, ADDR_FLAT, ADDR_PHONE) " +
                "VALUES (@ID, @INDEX, @TOWN, @STREET, @HOUSE, @FLAT, @PHONE)", "@ID", id, "@INDEX", _Index, "@TOWN", _Town,
                "@STREET", _Street, "@HOUSE", _House, "@FLAT", _Flat, "@PHONE", _Phone);
            return id;
        }

        /// <summary>
        /// Лицо, сохраненное классами программы: паспорт, СНИЛС, место работы в организации _Org_ID (0 - нет) с
        /// вредностью _Haz_ID (0 - нет), адрес проживания (он же адрес регистрации) - если задан город
        /// </summary>
        private static Person AddPerson(string _Surname, int _Org_ID, int _Haz_ID, string _Town = null, string _Street = null,
            string _House = null, string _Flat = null)
        {
            // The person is built and saved only through the program's classes. Address, workplace
            // and hazard rows are added to its data set and written by one Commit at the end.
            Person person = ProgramStart.ClinicApp.CurrentDB.Persons.CreatePerson(PersonType.Patient);
            person.PersonInfo.PER_SURNAME = _Surname;
            person.PersonInfo.PER_NAME = "Иван";
            person.PersonInfo.PER_SEX = "Муж";
            person.PersonInfo.PER_BORN_DATE = new DateTime(1980, 5, 17);
            person.PersonInfo["PER_PAS_SERIAL"] = "4501";
            person.PersonInfo["PER_PAS_NUMBER"] = "123456";
            person.PersonInfo.PER_SNILS = "123-456-789 01";
            if (_Town != null)
            {
                person.LiveAddress["ADDR_TOWN"] = _Town;
                person.LiveAddress["ADDR_STREET"] = _Street;
                person.LiveAddress["ADDR_HOUSE"] = _House;
                person.LiveAddress["ADDR_FLAT"] = _Flat;
            }
            if (_Org_ID != 0)
            {
                person.PostInfo.ORG_ID = _Org_ID;
                person.PostInfo["POST_NAME"] = "Сварщик";
                person.PostInfo["POST_DEPARTMENT"] = "Цех 1";
            }
            if (_Haz_ID != 0)
                person.dtsPersons.POST_HAZARDS.Rows.Add(null, person.PostInfo.POST_ID, _Haz_ID);
            Assert.True(person.Commit());
            return person;
        }

        /// <summary>
        /// Услуга из справочника услуг Clinic.sql
        /// </summary>
        private int Service(string _Name)
        {
            return Convert.ToInt32(Sql("SELECT SERV_ID FROM SERVICE WHERE SERV_NAME = @N", "@N", _Name));
        }

        /// <summary>
        /// Медицинская организация с поликлиникой: (MEDORG_ID, BRA_ID)
        /// </summary>
        private int[] MedOrganization()
        {
            // One address serves as both the organization's legal address and the branch address.
            // The report tests later expect it rendered with the postal index for the branch and
            // without it for the legal address.
            int addr = Address("125009", "Москва", "Тверская", "1", "3");
            int org = Identity("INSERT INTO ORGANIZATION (ORG_NAME, ORG_FULLNAME, ORG_LEGAL_ADDR) VALUES (N'Клиника', N'ООО \"Клиника\"', @ADDR)", "@ADDR", addr);
            int medorg = Identity("INSERT INTO MEDICALORGANIZATION (ORG_ID, MEDORG_NAME, MEDORG_LICENSE) VALUES (@ORG, N'Клиника', N'ЛО-77-01')", "@ORG", org);
            int branch = Identity("INSERT INTO BRANCH (BRA_NAME, MEDORG_ID, ADDR_ID) VALUES (N'Поликлиника на Тверской', @MEDORG, @ADDR)",
                "@MEDORG", medorg, "@ADDR", addr);
            // The returned order matters: index 0 is MEDORG_ID and index 1 is BRA_ID, and the
            // callers index it that way.
            return new int[] { medorg, branch };
        }

        /// <summary>
        /// Заявка на медосмотр двух лиц (Петров - первый, Сидоров - второй) одной должности с вредностью 4.4,
        /// по которой назначены осмотр врача и обследование
        /// </summary>
        private int Request()
        {
            int[] medorg = MedOrganization();
            Organization organization = ProgramStart.ClinicApp.CurrentDB.Organizations.CreateOrganization(OrgType.Other);
            organization.OrganizationInfo.ORG_NAME = "Стройтрест";
            Assert.True(organization.Commit());
            // Each call adds a new hazard, so repeated calls never reuse a HAZ_ID already in the
            // table.
            int org = organization.OrganizationInfo.ORG_ID, hazard = ++s_Hazard;
            Sql("INSERT INTO HAZARD (HAZ_ID, HAZ_CODE, HAZ_FULL_CODE, HAZTYPE_ID, HAZ_NAME) VALUES (@H, '4.4', N'4.4 (прил.1)', 1, N'Шум')", "@H", hazard);
            // The hazard is linked to inspections looked up by name, so the examination report
            // lists both of them for every person with this hazard.
            Sql("INSERT INTO HAZARD_DOCTORS (HAZ_ID, INSP_ID) SELECT @H, INSP_ID FROM INSPECTION WHERE INSP_NAME IN (N'Оториноларинголог', N'Электрокардиография')",
                "@H", hazard);

            NominalRequest request = (NominalRequest)ProgramStart.ClinicApp.CurrentDB.Requests.CreateRequest(RequestType.NominalRequest);
            request.RequestInfo["MI_REQ_NUMBER"] = "17";
            request.RequestInfo["ORG_ID"] = org;
            request.RequestInfo["MEDORG_ID"] = medorg[0];
            request.RequestInfo["BRA_ID"] = medorg[1];
            // Persons join the request as new rows in its context view, in the order added.
            // EndEdit is needed before Commit, or the row stays pending and is not saved.
            System.Data.DataView persons = request.CreateRequestContextDataView();
            // Only the first person gets a home address, so the report test can check one rendered
            // address.
            foreach (Person person in new Person[] { AddPerson("Петров", org, hazard, "Москва", "Ленина", "5", "12"), AddPerson("Сидоров", org, hazard) })
            {
                System.Data.DataRowView row = persons.AddNew();
                row["PER_ID"] = person.PersonInfo.PER_ID;
                row.EndEdit();
            }
            Assert.True(request.Commit());
            return request.RequestInfo.MI_REQ_ID;
        }

        [Fact]
        public void ReportWindowShowsTheMedicalExaminationOfARequest()
        {
            int request = Request();
            string text = null;
            // Отчеты -> Медосмотр... главного окна: код заявки вводится в FormInputInt, затем показывается RepForm.
            // Оба окна модальные, с ними работает таймер
            using (MainForm main = new MainForm())
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                int ticks = 0;
                timer.Interval = 100;
                // Both windows are modal, so PerformClick below only returns once they close. The
                // timer keeps ticking inside their message loops and drives them.
                timer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open is FormInputInt && open.Visible)
                        {
                            ((FormInputInt)open).updValue.Value = request;
                            open.DialogResult = DialogResult.OK;
                            return;
                        }
                        // When the report window shows, or after more than 300 checks of any form
                        // other than main (about 30 s if only one such form is open), the text of
                        // its first nested control is captured and the window closed. This stops a
                        // hung or error window from blocking the test.
                        if ((open is RepForm && open.Visible) || (open != main && ++ticks > 300))
                        {
                            text = open.Controls[0].Controls[0].Text;
                            open.Close();
                            return;
                        }
                    }
                };
                main.Show();
                timer.Start();
                ToolStripMenuItem reports = (ToolStripMenuItem)((MenuStrip)main.Controls["mnuMain"]).Items["miReports"];
                // Runs synchronously through both modal dialogs; text is set by the time it
                // returns.
                reports.DropDownItems["miReportMedInspection"].PerformClick();
            }
            Assert.DoesNotContain("error", text);
            Assert.Contains("MedicalProfOsmotr", text);
            Assert.Contains("Периодический", text);
            Assert.Contains("ООО \"Клиника\"", text);
            Assert.Contains("125009, Москва, Тверская, д. 1, оф. 3", text);
            Assert.Contains("Москва, Ленина, д. 5, кв. 12", text);
            // Persons must appear in the order they were added to the request, not in key or name
            // order.
            Assert.True(text.IndexOf("Петров") < text.IndexOf("Сидоров"), "persons in their order in the request");
            Assert.Contains("4.4 (прил.1)", text);
            Assert.Contains("Оториноларинголог", text);
            Assert.Contains("Электрокардиография", text);
            Assert.Contains("(4)", text); // бегунок: два осмотра у двух лиц
        }

        [Fact]
        public void ReportIsPrintedWithoutADialog()
        {
            string folder = PdfFolder();
            // Starting two seconds early allows for file-time rounding, so a file written at the
            // same moment still counts.
            DateTime start = DateTime.Now.AddSeconds(-2);
            using (RepForm form = new RepForm())
            {
                // A key that no request can have makes LoadRequest fail without throwing.
                Assert.False(form.LoadRequest(int.MaxValue)); // заявки с таким кодом нет
                Assert.True(form.LoadRequest(Request()));
                form.Show();
                CReportsSettings reports = new CReportsSettings(PrintForms());
                // Sets the primary A4 format with no duplex and the "PDF" printer.
                // GetPrinterSettings returns true for a primary format and gives the report
                // resource as the form name.
                reports.SetReportSettings(ClinicReportType.MedicalProfOsmotr, 1, "PDF", "", "A4", false, "");
                string formName = "";
                PrinterSettings settings = null;
                Assert.True(reports.GetPrinterSettings(ClinicReportType.MedicalProfOsmotr, 1, ref formName, ref settings));
                Assert.Equal("NorbeZa.Clinic.Reports.MedicalProfOsmotr.rdlc", formName);
                ((ReportViewer)form.Controls[0]).SilentPrint(settings);
            }
            // cups-pdf пишет файл задания чуть позже
            for (int i = 0; i < 120 && !PrintedSince(folder, start); i++)
                Thread.Sleep(500);
            Assert.True(PrintedSince(folder, start), "no PDF printed in " + folder);
        }

        /// <summary>
        /// cups-pdf пишет в ~/PDF пользователя задания: домашний каталог из /etc/passwd, а не $HOME тестов
        /// </summary>
        private static string PdfFolder()
        {
            // Each passwd line is colon separated: field 0 is the user name and field 5 the home
            // directory, so more than five fields are required. If no line matches, the process
            // user profile is used instead.
            foreach (string line in File.ReadAllLines("/etc/passwd"))
            {
                string[] fields = line.Split(':');
                if (fields.Length > 5 && fields[0] == Environment.UserName)
                    return Path.Combine(fields[5], "PDF");
            }
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        }

        private static bool PrintedSince(string _Folder, DateTime _Start)
        {
            if (!Directory.Exists(_Folder))
                return false;
            foreach (FileInfo file in new DirectoryInfo(_Folder).GetFiles("*.pdf"))
                if (file.LastWriteTime >= _Start && file.Length > 0)
                    return true;
            return false;
        }

        [Fact]
        public void ContractDataOfADocumentIsReadWithAddressesAndServices()
        {
            int[] medorg = MedOrganization();
            Person child = AddPerson("Кузнецов", 0, 0, "Москва", "Арбат", "10", "7");
            // The legal representative is another saved person, added to the child's own data set
            // so the one Commit below saves the link.
            dtsPersons.LEGAL_REPRESENTATIVERow legalRep = child.dtsPersons.LEGAL_REPRESENTATIVE.NewLEGAL_REPRESENTATIVERow();
            legalRep.PER_ID = child.PersonInfo.PER_ID;
            legalRep.LEGAL_REP_PER_ID = AddPerson("Кузнецова", 0, 0).PersonInfo.PER_ID;
            legalRep.LEGAL_REP_NAME = "Мать";
            child.dtsPersons.LEGAL_REPRESENTATIVE.AddLEGAL_REPRESENTATIVERow(legalRep);
            Assert.True(child.Commit());
            int person = child.PersonInfo.PER_ID, legal = legalRep.LEGAL_REP_ID;
            int doc = ProgramStart.ClinicApp.CurrentDB.GetNewID("Document");
            // The document total is 1500 and the discounted sum 1350, and the contract end date is
            // 30 days after its start.
            Sql("INSERT INTO DOCUMENT (DOC_ID, DOCTYPE_ID, PER_ID, LEGAL_REP_ID, MEDORG_ID, BRA_ID, DOC_NUMBER, DOC_DATE, DOC_SUM, DOC_SUM_DISCOUNT, " +
                "DOC_CONT_NUMBER, DOC_CONT_DATE, DOC_CONT_DATE_END) VALUES (@ID, 1, @P, @L, @M, @B, 5, @D, 1500, 1350, 42, @D, @E)", "@ID", doc, "@P", person, "@L", legal,
                "@M", medorg[0], "@B", medorg[1], "@D", new DateTime(2024, 2, 1), "@E", new DateTime(2024, 3, 2));
            int reception = Identity("INSERT INTO RECEPTION_DOCUMENT (DOC_ID) VALUES (@D)", "@D", doc);
            foreach (string service in new string[] { "Прием терапевта первичный", "Клинический анализ крови" })
            {
                Sql("INSERT INTO RECEPTION_DOCUMENT_CONTEXT (REC_DOC_ID, SERV_ID) VALUES (@R, @S)", "@R", reception, "@S", Service(service));
            }

            dtsReports.DogovorInfoDataTable table = new dtsReports.DogovorInfoDataTable();
            // Two services still give one row: SERVICE_NAME holds the first service and
            // SERVICE_LIST joins both with "; ".
            Assert.Equal(1, new dtsReportsTableAdapters.DogovorInfoTableAdapter().Fill(table, person, medorg[0], medorg[1], doc));
            System.Data.DataRow row = table.Rows[0];
            Assert.Equal("Москва, Арбат, д. 10, кв. 7", row["PERSON_LIVE_ADDR"]);
            Assert.Equal("Москва, Арбат, д. 10, кв. 7", row["PERSON_REG_ADDR"]);
            Assert.Equal("125009, Москва, Тверская, д. 1, оф. 3", row["BRA_POST_ADDR"]);
            Assert.Equal("Москва, Тверская, д. 1, оф. 3", row["MEDORG_LEGAL_ADDR"]);
            Assert.Equal("Кузнецова", row["LEG_PER_SURNAME"]);
            Assert.Equal("Прием терапевта первичный", row["SERVICE_NAME"]);
            Assert.Equal("Прием терапевта первичный; Клинический анализ крови", row["SERVICE_LIST"]);
            Assert.Equal("42", row["DOC_CONT_NUMBER"]);
            Assert.Equal("01.02.2024", row["DOC_CONT_DATE"]);
            // The end date minus the start date is 30 days.
            Assert.Equal("30", row["DOC_CONT_PERIOD"]);
            // 1500 − 1350 = 150.
            Assert.Equal(150.0, (double)row["DOC_DISCOUNT"]);
        }

        /// <summary>
        /// Печатные формы: медосмотр (A4 книжный, или две формы A5 на листе), договор (Letter альбомный или Legal
        /// другой формой)
        /// </summary>
        private static List<CPrintForm> PrintForms()
        {
            const string report = "NorbeZa.Clinic.Reports.MedicalProfOsmotr.rdlc";
            // Each form lists its primary format (flag true) and an alternative (flag false). The
            // A5 alternative may name the replacement form "MedicalProfOsmotrA5", and the contract
            // formats use plain names instead of a report resource.
            return new List<CPrintForm>(new CPrintForm[] {
                new CPrintForm(ClinicReportType.MedicalProfOsmotr, 1, "Медосмотр", new CPrintFormFormat("A4", report, LayoutType.Portrait, true),
                    new CPrintFormFormat("A5", report, LayoutType.Portrait, false, "MedicalProfOsmotrA5")),
                new CPrintForm(ClinicReportType.Dogovor, 7, "Договор", new CPrintFormFormat("Letter", "Dogovor", LayoutType.Landscape, true),
                    new CPrintFormFormat("Legal", "DogovorLegal", LayoutType.Portrait, false)) });
        }

        private static XmlDocument Settings()
        {
            // An empty root element for the settings classes to write into.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<settings/>");
            return doc;
        }

        [Fact]
        public void PrintSettingsAreSavedReadBackAndTurnedIntoPrinterSettings()
        {
            CReportsSettings settings = new CReportsSettings(PrintForms());
            settings.SetReportSettings(ClinicReportType.Dogovor, 7, "PDF", "", "Letter", false, "");
            // Using 0 for the form id overwrites the settings just stored for form 7, the only
            // contract form, so Legal paper and the "Manual Feed" source are what get saved.
            settings.SetReportSettings(ClinicReportType.Dogovor, 0, "PDF", "Manual Feed", "Legal", false, ""); // 0 - первая форма типа
            XmlDocument doc = Settings();
            Assert.True(settings.SaveSettings(doc));

            CReportsSettings loaded = new CReportsSettings(PrintForms());
            Assert.True(loaded.LoadSettings(doc));
            Assert.True(loaded.Equals(settings));
            string formName = "";
            PrinterSettings printer = null;
            // It returns false because Legal is the alternative format, but the printer settings
            // are still filled in.
            Assert.False(loaded.GetPrinterSettings(ClinicReportType.Dogovor, 7, ref formName, ref printer)); // не основной формат
            Assert.Equal("DogovorLegal", formName);
            Assert.Equal("PDF", printer.PrinterName);
            Assert.Equal(PaperKind.Legal, printer.DefaultPageSettings.PaperSize.Kind);
            Assert.Equal("Manual Feed", printer.DefaultPageSettings.PaperSource.SourceName);
            // Duplex was turned off, so it stays at Default whatever the report layout.
            Assert.Equal(Duplex.Default, printer.Duplex);
        }

        [Fact]
        public void SmartButtonsAreSavedAndLoaded()
        {
            List<CPrintForm> forms = PrintForms();
            CSmartButtons buttons = new CSmartButtons(forms);
            CSmartButton button = new CSmartButton();
            button.FormType = EnumClinicFormType.Reception;
            button.Name = "Договор и медосмотр";
            // The form and two numbers are given; after loading, the third argument comes back as
            // Count.
            button.Reports.Add(new CSmartButtonPrintForm(forms[1], 1, 2));
            button.Reports.Add(new CSmartButtonPrintForm(forms[0], 2, 1));
            buttons.Buttons.Add(button);
            XmlDocument doc = Settings();
            Assert.True(buttons.SaveSettings(doc));

            CSmartButtons loaded = new CSmartButtons(forms);
            Assert.True(loaded.LoadSettings(doc));
            Assert.True(loaded.Equals(buttons));
            Assert.Equal(2, loaded.Buttons[0].Reports[0].Count);
            // A copy made through the copying constructor still equals the original.
            Assert.True(new CSmartButtons(loaded).Equals(buttons));
        }

        [Fact]
        public void PaperFormatAndDuplexFollowTheChosenFormatAndTheOption()
        {
            CReportsSettings settings = new CReportsSettings(PrintForms());
            string formName = "";
            PrinterSettings printer = null;
            // без сохраненных настроек - основной формат формы
            Assert.True(settings.GetPrinterSettings(ClinicReportType.Dogovor, 0, ref formName, ref printer));
            Assert.Equal("Dogovor", formName);
            Assert.Equal(PaperKind.Letter, printer.DefaultPageSettings.PaperSize.Kind);

            Options.CReportOptions options = ProgramStart.ClinicApp.Options.ReportOptions;
            options.PrinterDuplexType = PrinterDuplexType.FromReport;
            settings.SetReportSettings(ClinicReportType.Dogovor, 7, "PDF", "", "Letter", false, "");
            // The second call replaces the first, so duplex is now on.
            settings.SetReportSettings(ClinicReportType.Dogovor, 7, "PDF", "", "Letter", true, "");
            Assert.True(settings.GetPrinterSettings(ClinicReportType.Dogovor, 7, ref formName, ref printer));
            Assert.Equal(Duplex.Horizontal, printer.Duplex); // альбомный формат
            settings.SetReportSettings(ClinicReportType.Dogovor, 7, "PDF", "", "Legal", true, "");
            settings.GetPrinterSettings(ClinicReportType.Dogovor, 7, ref formName, ref printer);
            Assert.Equal(Duplex.Vertical, printer.Duplex); // книжный формат
            // A fixed duplex option overrides the layout-based choice.
            options.PrinterDuplexType = PrinterDuplexType.Horizontal;
            settings.GetPrinterSettings(ClinicReportType.Dogovor, 7, ref formName, ref printer);
            Assert.Equal(Duplex.Horizontal, printer.Duplex);
            // The options object is shared application-wide, so it is reset here to keep later
            // tests from inheriting Horizontal.
            options.PrinterDuplexType = PrinterDuplexType.FromReport;

            // форма A4 на формате A5 - две формы на листе: лист повернут, печатается одна страница, поля 0,18"
            settings.SetReportSettings(ClinicReportType.MedicalProfOsmotr, 1, "PDF", "", "A5", false, "MedicalProfOsmotrA5");
            Assert.False(settings.GetPrinterSettings(ClinicReportType.MedicalProfOsmotr, 1, ref formName, ref printer));
            Assert.Equal("MedicalProfOsmotrA5", formName);
            Assert.True(printer.DefaultPageSettings.Landscape);
            Assert.Equal(PrintRange.SomePages, printer.PrintRange);
            Assert.Equal(1, printer.FromPage);
            Assert.Equal(1, printer.ToPage);
            // Margins are in hundredths of an inch, so 0.18" is 18.
            Assert.Equal(18, printer.DefaultPageSettings.Margins.Left);
            // замена формы, которой нет среди замен формата, не сохраняется
            settings = new CReportsSettings(PrintForms());
            // The replacement form name is not "MedicalProfOsmotrA5", so it is dropped and the
            // form name falls back to the report resource.
            settings.SetReportSettings(ClinicReportType.MedicalProfOsmotr, 1, "PDF", "", "A5", false, "Другая");
            settings.GetPrinterSettings(ClinicReportType.MedicalProfOsmotr, 1, ref formName, ref printer);
            Assert.Equal("NorbeZa.Clinic.Reports.MedicalProfOsmotr.rdlc", formName);
        }

        [Fact]
        public void SmartButtonReportWithoutANameIsLeftOutAndNotCounted()
        {
            XmlDocument doc = new XmlDocument();
            // Four entries. The first has no ReportName and the third names form 99, which is not
            // in the list, so both are dropped. The two that remain carry Number 5 and Number 2.
            doc.LoadXml("<settings><smartbuttonssettings><smartbutton><FormType>Reception</FormType><ButtonName>Печать</ButtonName><Reports>" +
                "<Report><ReportId>Dogovor</ReportId><PrintFormId>7</PrintFormId></Report>" +
                "<Report><ReportId>MedicalProfOsmotr</ReportId><ReportName>Медосмотр</ReportName><PrintFormId>1</PrintFormId><Number>5</Number></Report>" +
                "<Report><ReportId>Dogovor</ReportId><ReportName>Нет такой формы</ReportName><PrintFormId>99</PrintFormId></Report>" +
                "<Report><ReportId>Dogovor</ReportId><ReportName>Договор</ReportName><PrintFormId>7</PrintFormId><Count>3</Count><Number>2</Number></Report>" +
                "</Reports></smartbutton></smartbuttonssettings></settings>");
            CSmartButtons buttons = new CSmartButtons(PrintForms());
            Assert.True(buttons.LoadSettings(doc));
            List<CSmartButtonPrintForm> reports = buttons.Buttons[0].Reports;
            Assert.Equal(2, reports.Count);
            // The test expects the remaining reports ordered by Number: the contract (2) comes
            // before the medical examination (5), even though the XML lists 5 first.
            Assert.Equal(ClinicReportType.Dogovor, reports[0].PrintForm.ReportType);
            Assert.Equal(2, reports[0].Number);
            Assert.Equal(3, reports[0].Count);
            Assert.Equal(ClinicReportType.MedicalProfOsmotr, reports[1].PrintForm.ReportType);
            Assert.Equal(5, reports[1].Number);
        }
    }
}
