/*
 * Smoke test of the main window: each listed menu item must end in its expected form, and no
 * message box may open on the way. It first commits an insurer, an employer, a patient with a
 * legal representative, a nominal request and a final act, so the prompts have something to pick.
 * For each item, a 50 ms WinForms timer looks for a newly visible form, records its type name and
 * answers it. It picks the row, types the number or file path, or cancels, and the last form
 * recorded must be the expected one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.GUI;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// Shares the "Database" collection, and so the started program and its database, with the
    /// other database tests.
    /// </summary>
    [Collection("Database")]
    public class MainFormTests
    {
        private readonly DatabaseFixture m_Database;

        /// <summary>
        /// xUnit passes the shared fixture that started the program as Main does.
        /// </summary>
        public MainFormTests(DatabaseFixture _Database)
        {
            m_Database = _Database;
        }

        /// <summary>
        /// Commits a new organization of the given type and returns its ORG_ID, which the
        /// organization grids later select.
        /// </summary>
        private static int AddOrganization(OrgType _OrgType, string _Name)
        {
            Organization organization = ProgramStart.ClinicApp.CurrentDB.Organizations.CreateOrganization(_OrgType);
            organization.OrganizationInfo.ORG_NAME = _Name;
            Assert.True(organization.Commit());
            return organization.OrganizationInfo.ORG_ID;
        }

        /// <summary>
        /// Commits a patient with surname, name, sex and birth date filled in, asserting that the
        /// commit succeeds.
        /// </summary>
        private static Person AddPerson(string _Surname)
        {
            Person person = ProgramStart.ClinicApp.CurrentDB.Persons.CreatePerson(PersonType.Patient);
            person.PersonInfo.PER_SURNAME = _Surname;
            person.PersonInfo.PER_NAME = "Тест";
            person.PersonInfo.PER_SEX = "Муж";
            person.PersonInfo.PER_BORN_DATE = new DateTime(1980, 1, 1);
            Assert.True(person.Commit());
            return person;
        }

        /// <summary>
        /// The program as Main starts it (the fixture), its main window, and each menu item reaching its form:
        /// what the item asks for first (a person, an organization, a number, a file) is chosen, the form is
        /// closed, and no error message opens on the way
        /// </summary>
        [Fact]
        public void EveryMenuItemOpensItsForm()
        {
            ClinicDB db = ProgramStart.ClinicApp.CurrentDB;
            // The program must run as a trial without license info.
            Assert.True(ProgramStart.ClinicApp.Trial);
            Assert.Null(ProgramStart.ClinicApp.LicenseInfo);

            int insurance_ID = AddOrganization(OrgType.Insurance, "Меню: страховая");
            int employer_ID = AddOrganization(OrgType.Other, "Меню: работодатель");
            Person patient = AddPerson("Менюшкин");
            // The second person is linked as the patient's representative and committed with the
            // patient, giving the legal representative items a record to open.
            dtsPersons.LEGAL_REPRESENTATIVERow legalRep = patient.dtsPersons.LEGAL_REPRESENTATIVE.NewLEGAL_REPRESENTATIVERow();
            legalRep.PER_ID = patient.PersonInfo.PER_ID;
            legalRep.LEGAL_REP_PER_ID = AddPerson("Представителев").PersonInfo.PER_ID;
            legalRep.LEGAL_REP_NAME = "Отец";
            patient.dtsPersons.LEGAL_REPRESENTATIVE.AddLEGAL_REPRESENTATIVERow(legalRep);
            Assert.True(patient.Commit());
            // The request's MI_REQ_ID is typed into the number prompt of every item except
            // miOpenFinalAct.
            Request request = db.Requests.CreateRequest(RequestType.NominalRequest);
            request.RequestInfo.MEDORG_ID = 1;
            Assert.True(request.ChangeOrganization(employer_ID));
            request.RequestInfo.MI_REQ_NUMBER = "Меню-1";
            Assert.True(request.Commit());
            FinalAct act = new FinalAct();
            Assert.True(act.Create(employer_ID));
            Assert.True(act.Commit());
            // The act number is what miOpenFinalAct's number prompt receives.
            int number = (int)act.FinalActHeader["Act_Number"];
            string workbook = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Workplaces.xlsx");

            Dictionary<string, string> forms = new Dictionary<string, string>();
            forms.Add("miAddInsOrganization", "FormInsOrganization");
            forms.Add("miEditInsOrganization", "FormInsOrganization");
            forms.Add("miAddLegalRep", "FormLegalRepPerson");
            forms.Add("miEditLegalRep", "FormLegalRepPerson");
            forms.Add("miImportPrerequest", "FormImportCustomPrerequest");
            forms.Add("miNewFinalAct", "FormFinalAct");
            forms.Add("miOpenFinalAct", "FormFinalAct");
            forms.Add("miReportMedInspection", "RepForm");
            forms.Add("miPersonsReceptionRecords", "FormPersonsReceptionRecords");

            using (MainForm main = new MainForm())
            {
                main.Show();
                foreach (KeyValuePair<string, string> item in forms)
                {
                    List<string> opened = new List<string>();
                    // The main window starts as seen, so only forms opened by the item count; the
                    // set and the list are new for each item.
                    HashSet<Form> seen = new HashSet<Form>(new Form[] { main });
                    using (Timer timer = new Timer())
                    {
                        timer.Interval = 50;
                        timer.Tick += delegate
                        {
                            Form form = null;
                            // If several new forms are visible, the last one found is answered and
                            // the others wait for later ticks.
                            foreach (Form open in Application.OpenForms)
                                if (!seen.Contains(open) && open.Visible)
                                    form = open;
                            if (form == null)
                                return;
                            seen.Add(form);
                            string name = form.GetType().Name;
                            opened.Add(name);
                            if (form is FormPersons)
                                Choose(form, "grdPersons", "PER_ID", patient.PersonInfo.PER_ID);
                            else if (form is FormOrganizations)
                                Choose(form, "grdOrganizations", "ORG_ID", item.Key == "miEditInsOrganization" ? insurance_ID : employer_ID);
                            else if (form is FormInputInt)
                            {
                                ((FormInputInt)form).updValue.Value = item.Key == "miOpenFinalAct" ? number : (int)request.RequestInfo["MI_REQ_ID"];
                                FormDriver.Find<Button>(form, "btnOK").PerformClick();
                            }
                            else if (form.Text == "Файл предварительной заявки")
                                OpenFile(form, workbook);
                            else
                                form.DialogResult = DialogResult.Cancel;
                        };
                        timer.Start();
                        // The timer answers the forms that open during this click and is disposed
                        // once the click returns.
                        FormDriver.ClickMenu(main, item.Key);
                    }
                    // The failure message lists the item and every form it opened, in order.
                    Assert.True(opened.Count > 0 && opened[opened.Count - 1] == item.Value && !opened.Exists(n => n.Contains("MessageBox")),
                        item.Key + ": " + string.Join(", ", opened));
                }
            }
        }

        /// <summary>
        /// Selects the row whose column holds _ID and confirms the form with OK.
        /// </summary>
        private static void Choose(Form _Form, string _Grid, string _Column, int _ID)
        {
            FormDriver.SelectRow(FormDriver.Find<DataGridView>(_Form, _Grid), _Column, _ID);
            FormDriver.Find<Button>(_Form, "btnOK").PerformClick();
        }

        /// <summary>
        /// Mono's file dialog: the file name typed in and the dialog accepted
        /// </summary>
        private static void OpenFile(Form _Dialog, string _File)
        {
            // Takes the first visible combo box in control-tree order that accepts typing (not
            // DropDownList) as the file name box, then clicks the dialog's AcceptButton.
            ComboBox name = null;
            foreach (Control control in AllControls(_Dialog))
                if (control is ComboBox && name == null && control.Visible && !((ComboBox)control).DropDownStyle.Equals(ComboBoxStyle.DropDownList))
                    name = (ComboBox)control;
            name.Text = _File;
            ((IButtonControl)_Dialog.AcceptButton).PerformClick();
        }

        /// <summary>
        /// Yields every descendant control lazily, depth first, with each parent before its
        /// children.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control _Parent)
        {
            foreach (Control control in _Parent.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control))
                    yield return child;
            }
        }
    }
}
