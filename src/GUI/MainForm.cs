/*
 * The program's main window and its menu handlers. The constructor registers the window with
 * ProgramStart.ClinicApp, which also gives access to the status-bar methods for showing an action
 * name and progress. Reference-book handlers follow the same pattern: choose or create an object
 * through CurrentDB, open its editing form, and report failures with ShowError using the
 * LastException of the source. Adding or editing a legal representative changes the patient's
 * LEGAL_REPRESENTATIVE rows and then saves them with patient.Commit.
 */
using System;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Главное окно программы
    /// </summary>
    internal partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            // Registration happens in the constructor, so it is in place before the form is shown
            // or loaded.
            ProgramStart.ClinicApp.MainForm = this;
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Отчет о медосмотре по заявке; окна выбора заявки нет, поэтому вводится ее код (MI_REQ_ID)
        /// </summary>
        private void miReportMedInspection_Click(object sender, EventArgs e)
        {
            using (FormInputInt formRequest = new FormInputInt(1, "Код заявки на медосмотр", 1, int.MaxValue))
            {
                if (formRequest.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The report form is created only after a code is entered, and it is disposed
                // before the input form.
                using (RepForm formReport = new RepForm())
                {
                    // LoadRequest returns false when the request data cannot be read; the report
                    // is then not shown.
                    if (!formReport.LoadRequest((int)formRequest.updValue.Value))
                    {
                        MessageBox.Show(this, "Не удалось прочитать данные заявки", "Отчет о медосмотре", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    formReport.ShowDialog(this);
                }
            }
        }

        #region Лицензия и ход длительных действий (CClinicApp)
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Once the form has loaded, its controls are passed to the license manager under the
            // MainForm form type.
            ProgramStart.ClinicApp.LicenseManager.CustomizeControlsAccodingToLicenseInfo(EnumClinicFormType.MainForm, this);
        }

        internal void SetActionName(string _Name)
        {
            lblActionName.Text = _Name;
            // Refresh repaints the status bar at once, so the text appears even while a long
            // action keeps the UI thread busy.
            stsMain.Refresh();
        }

        internal void StartUndeterminedProgress()
        {
            // Marquee style shows activity without a known end.
            prgAction.Style = ProgressBarStyle.Marquee;
            prgAction.Visible = true;
            stsMain.Refresh();
        }

        internal void StopAction()
        {
            // Hides the progress bar and clears the label, undoing both of the calls above.
            prgAction.Visible = false;
            lblActionName.Text = "";
            stsMain.Refresh();
        }
        #endregion

        #region Справочники: страховые организации, законные представители
        private void ShowError(string _Message, Exception _Exception)
        {
            // Appends the exception text when there is one. Example: "Не удалось создать
            // организацию: <message>"; with a null exception only the message is shown.
            MessageBox.Show(_Message + (_Exception != null ? ": " + _Exception.Message : ""), "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void miAddInsOrganization_Click(object sender, EventArgs e)
        {
            Organizations organizations = ProgramStart.ClinicApp.CurrentDB.Organizations;
            // A null result means creation failed, and the error comes from the collection's
            // LastException.
            InsOrganization organization = (InsOrganization)organizations.CreateOrganization(OrgType.Insurance);
            if (organization == null)
            {
                ShowError("Не удалось создать организацию", organizations.LastException);
                return;
            }
            using (FormInsOrganization form = new FormInsOrganization(ActionType.Add, organization))
                form.ShowDialog(this);
        }

        private void miEditInsOrganization_Click(object sender, EventArgs e)
        {
            Organizations organizations = ProgramStart.ClinicApp.CurrentDB.Organizations;
            int org_ID;
            // The chooser lists insurance organizations only; cancelling ends the handler.
            using (FormOrganizations choose = new FormOrganizations(ActionType.Choose, OrgType.Insurance, 0))
            {
                if (choose.ShowDialog(this) != DialogResult.OK)
                    return;
                org_ID = choose.Result_ID;
            }
            InsOrganization organization = (InsOrganization)organizations.GetOrganization(OrgType.Insurance, org_ID);
            if (organization == null)
            {
                ShowError("Не удалось загрузить организацию", organizations.LastException);
                return;
            }
            using (FormInsOrganization form = new FormInsOrganization(ActionType.Edit, organization))
                form.ShowDialog(this);
        }

        /// <summary>
        /// Пациент, выбранный в списке; null - выбор отменен или ошибка
        /// </summary>
        private Person ChoosePatient()
        {
            int per_ID;
            using (FormPersons choose = new FormPersons(ActionType.Choose, PersonType.Patient, 0, null, ""))
            {
                // Returns null without a message on cancel, and null after showing the error when
                // loading fails, so callers simply return on null.
                if (choose.ShowDialog(this) != DialogResult.OK)
                    return null;
                per_ID = choose.Result_ID;
            }
            Person patient = ProgramStart.ClinicApp.CurrentDB.Persons.GetPerson(per_ID);
            if (patient == null)
                ShowError("Не удалось загрузить пациента", ProgramStart.ClinicApp.CurrentDB.Persons.LastException);
            return patient;
        }

        /// <summary>
        /// Новый законный представитель выбранного пациента
        /// </summary>
        private void miAddLegalRep_Click(object sender, EventArgs e)
        {
            Person patient = ChoosePatient();
            if (patient == null)
                return;
            // The representative is created as a patient-type person.
            Person legalRep = ProgramStart.ClinicApp.CurrentDB.Persons.CreatePerson(PersonType.Patient);
            if (legalRep == null)
            {
                ShowError("Не удалось создать представителя", ProgramStart.ClinicApp.CurrentDB.Persons.LastException);
                return;
            }
            using (FormLegalRepPerson form = new FormLegalRepPerson(ActionType.Add, legalRep, patient, ""))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                // The link row is added only after the form closes with OK; it pairs the patient's
                // PER_ID with the person the form returns and the role entered.
                dtsPersons.LEGAL_REPRESENTATIVERow row = patient.dtsPersons.LEGAL_REPRESENTATIVE.NewLEGAL_REPRESENTATIVERow();
                row.PER_ID = patient.PersonInfo.PER_ID;
                row.LEGAL_REP_PER_ID = form.Result_ID;
                row.LEGAL_REP_NAME = form.LegalRepRole;
                patient.dtsPersons.LEGAL_REPRESENTATIVE.AddLEGAL_REPRESENTATIVERow(row);
            }
            // The new link row is saved together with the patient; if Commit fails, the error is
            // shown.
            if (!patient.Commit())
                ShowError("Не удалось сохранить представителя пациента", patient.LastException);
        }

        /// <summary>
        /// Последний добавленный законный представитель выбранного пациента
        /// </summary>
        private void miEditLegalRep_Click(object sender, EventArgs e)
        {
            Person patient = ChoosePatient();
            if (patient == null)
                return;
            dtsPersons.LEGAL_REPRESENTATIVEDataTable legalReps = patient.dtsPersons.LEGAL_REPRESENTATIVE;
            if (legalReps.Count == 0)
            {
                MessageBox.Show("У пациента нет законных представителей", "Законные представители", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The last row of the table is taken as the representative to edit.
            dtsPersons.LEGAL_REPRESENTATIVERow row = legalReps[legalReps.Count - 1];
            Person legalRep = ProgramStart.ClinicApp.CurrentDB.Persons.GetPerson(row.LEGAL_REP_PER_ID);
            if (legalRep == null)
            {
                ShowError("Не удалось загрузить представителя", ProgramStart.ClinicApp.CurrentDB.Persons.LastException);
                return;
            }
            // A null role is passed as an empty string; reading a null column of a typed row
            // directly would throw.
            using (FormLegalRepPerson form = new FormLegalRepPerson(ActionType.Edit, legalRep, patient, row.IsNull("LEGAL_REP_NAME") ? "" : row.LEGAL_REP_NAME))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                // Only the role is written back, and it is saved by the patient's Commit;
                // cancelling returns without saving.
                row.LEGAL_REP_NAME = form.LegalRepRole;
            }
            if (!patient.Commit())
                ShowError("Не удалось сохранить представителя пациента", patient.LastException);
        }
        #endregion
    }
}
