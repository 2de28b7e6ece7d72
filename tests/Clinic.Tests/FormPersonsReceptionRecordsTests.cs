/*
 * A single xUnit test prepares a patient, a new branch, an oculist with a weekly schedule there,
 * and a therapist's direction to doctor 2. It also adds two reception records for the patient and
 * then works the patient's reception-records form through its toolbar buttons. Each button click
 * runs inside FormDriver.Run, which passes the dialogs it opens, in order, to the listed handlers,
 * so each handler list must match those dialogs exactly. Results are checked through the form's
 * BindingSource, by reloading records, and by reading the direction state with SQL. The changed
 * branch option and the deferred actions list are restored in finally.
 */
using System;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.GUI;
using NorbeZa.Clinic.Security;
using Xunit;
using static NorbeZa.Clinic.Tests.DatabaseFixture;
using static NorbeZa.Clinic.Tests.ReceptionRecordsTests;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// Placing the class in the "Database" collection makes it share DatabaseFixture with the other
    /// tests there, and xUnit runs the tests of one collection one after another.
    /// </summary>
    [Collection("Database")]
    public class FormPersonsReceptionRecordsTests
    {
        /// <summary>
        /// The fixture is requested only so that xUnit sets it up before the test; nothing is
        /// stored.
        /// </summary>
        public FormPersonsReceptionRecordsTests(DatabaseFixture _Database)
        {
        }

        /// <summary>
        /// Builds and commits a record for today at 10:00 in the given state. A direction id of 0
        /// leaves MED_DIR_ID unset. The returned REC_REC_ID is read after Commit.
        /// </summary>
        private static int Add(Person _Patient, Worker _Worker, Branch _Branch, ReceptionRecordState _State, int _MedDir_ID)
        {
            ReceptionRecord record = ProgramStart.ClinicApp.CurrentDB.ReceptionRecords.CreateReceptionRecord(_Worker, 2, _Branch);
            record.ReceptionRecordRow.PER_ID = _Patient.PersonInfo.PER_ID;
            record.ReceptionRecordRow.REC_REC_TIME = DateTime.Today.AddHours(10);
            record.ReceptionRecordRow.REC_REC_STATE_ID = (int)_State;
            if (_MedDir_ID != 0)
                record.ReceptionRecordRow.MED_DIR_ID = _MedDir_ID;
            Assert.True(record.Commit());
            return record.ReceptionRecordRow.REC_REC_ID;
        }

        private static int DirectionState(int _MedDir_ID)
        {
            // Reads the state from the table rather than from a loaded object, so the test sees
            // what the form's actions actually wrote.
            return Convert.ToInt32(Sql("SELECT MED_DIR_STATE_ID FROM MEDICAL_DIRECTION WHERE MED_DIR_ID = @ID", "@ID", _MedDir_ID));
        }

        [Fact]
        public void PatientsRecordsAreListedFilteredAddedEditedDeletedAndGetTheirDocument()
        {
            Person patient = ProgramStart.ClinicApp.CurrentDB.Persons.CreatePerson(PersonType.Patient);
            patient.PersonInfo.PER_SURNAME = "Записева";
            patient.PersonInfo.PER_NAME = "Ольга";
            patient.PersonInfo.PER_BORN_DATE = new DateTime(1980, 5, 6);
            // This phone is what the record added through the form is expected to carry.
            patient.LiveAddress["ADDR_PHONE"] = "8-900-555-11-22";
            Assert.True(patient.Commit());
            Branch branch = NewBranch("Филиал на Садовой");
            // The user's branch is saved before it is switched to the new branch, and finally puts
            // it back so later tests see the original value.
            int userBranch = ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID;
            ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID = branch.BranchInfo.BRA_ID;
            // The 30 and 2 given here are what the record added through the form is later expected
            // to have as Duration and DOCT_ID.
            Worker oculist = NewWorker("Белова", 30, 2);
            // The second INSERT takes SCOPE_IDENTITY() from the first in the same batch, so the
            // 09:00–15:00 day-1 slot in the new branch belongs to the template row just created.
            Sql("INSERT INTO WORKER_SCHEDULE_TEMPLATE (WORK_ID, WORK_SCHED_TEMP_WEEK) VALUES (@WORK_ID, 1); "
                + "INSERT INTO WORKER_SCHEDULE_TEMPLATE_CONTEXT (WORK_SCHED_TEMP_ID, WORK_SCHED_TEMP_CONT_DAY, WORK_SCHED_TEMP_CONT_BEGIN, WORK_SCHED_TEMP_CONT_END, BRA_ID) "
                + "VALUES (SCOPE_IDENTITY(), 1, '1900-01-01 09:00', '1900-01-01 15:00', @BRA_ID)", "@WORK_ID", oculist.WorkerInfo.WORK_ID, "@BRA_ID", branch.BranchInfo.BRA_ID);

            // Направление терапевта к офтальмологу, по нему пациент записан; уже посещено
            ReceptionDocument therapy = (ReceptionDocument)ProgramStart.ClinicApp.CurrentDB.Documents.GetDocument(DocType.Reception,
                MedicalRecordsTests.NewReceptionDocument(patient.PersonInfo.PER_ID, 21, 0));
            Worker therapist = NewWorker("Терапевтова", 20, 1);
            MedicalRecord medicalRecord = ProgramStart.ClinicApp.CurrentDB.MedicalRecords.CreateMedicalRecord(therapy, therapist, 0);
            MedicalDirection direction = medicalRecord.CreateMedicalDirection();
            // The && chain stops at the first step that returns false, so the assert fails unless
            // the doctor change and both commits all succeed.
            Assert.True(direction.ChangeDoctor(2) && direction.Commit() && medicalRecord.Commit());
            int dirId = direction.MedicalDirectionRow.MED_DIR_ID;
            // The direction starts as Visited, so the later switches to NotVisited and back to
            // Visited show that the form changed it.
            Assert.True(ProgramStart.ClinicApp.CurrentDB.MedicalRecords.ChangeMedicalDirectionState(dirId, MedDirectionsState.Visited));
            int byDirection = Add(patient, oculist, branch, ReceptionRecordState.Recorded, dirId);
            // Запись по направлению: канал продаж - направивший работник, услуга - прием офтальмолога
            ReceptionRecord directed = ProgramStart.ClinicApp.CurrentDB.ReceptionRecords.GetReceptionRecord(byDirection);
            // Setting the worker channel and the directing worker here lets the generated document
            // be checked for the same values.
            Assert.True(directed.ChangeSalesChannelType(SalesChannelType.Worker));
            directed.ReceptionRecordRow["DIR_WORK_ID"] = therapist.WorkerInfo.WORK_ID;
            Assert.True(directed.UpdateFormBasket(Basket(2, 1)) && directed.Commit());
            // A second record in Rejection state gives the state filter and the delete something
            // to act on.
            int rejected = Add(patient, oculist, branch, ReceptionRecordState.Rejection, 0);

            try
            {
                // Show, not ShowDialog, keeps the test thread free to drive the form while the
                // form stays open.
                using (FormPersonsReceptionRecords form = new FormPersonsReceptionRecords(ActionType.Edit, patient))
                {
                    form.Show();
                    BindingSource records = FormDriver.Field<BindingSource>(form, "bsPersonsReceptionRecordsDataRelation");
                    // Two rows are expected: the directed record and the rejected one.
                    Assert.Equal(2, records.Count);
                    Assert.Equal("Белова Анна Павловна", FormDriver.Find<DataGridView>(form, "grdReceptionRecords").Rows[0].Cells[2].FormattedValue);
                    Assert.Equal(200, FormDriver.Field<ToolStripTextBox>(form, "txtSearch").Width);
                    // Отбор по состоянию: строки списка состояний идут за "Все" в порядке их кодов
                    FormDriver.Field<ToolStripComboBox>(form, "cmbReceptionRecordState").SelectedIndex = (int)ReceptionRecordState.Rejection;
                    // Only the rejected record matches the filter.
                    Assert.Equal(1, records.Count);
                    FormDriver.Field<ToolStripButton>(form, "btnClearReceptionRecordStateFilter").PerformClick();
                    Assert.Equal(2, records.Count);

                    // Новая запись: врач, затем запись с жалобами; телефон - пациента
                    FormDriver.Run(FormDriver.Field<ToolStripButton>(form, "btnAdd").PerformClick,
                        f =>
                        {
                            // The first dialog lists doctors, with the oculist in the first row,
                            // and OK accepts it.
                            Assert.Equal("Офтальмолог", FormDriver.Find<DataGridView>(f, "grdMedWorkers").Rows[0].Cells[1].FormattedValue);
                            FormDriver.Click((FormMedWorkers)f, "btnOK");
                        },
                        f =>
                        {
                            FormDriver.Field<TextBox>(f, "txtComment").Text = "Снижение зрения";
                            FormDriver.Click((FormReceptionRecord)f, "btnOK");
                        });
                    // The count rises from 2 to 3, and the current row is taken to be the new
                    // record.
                    Assert.Equal(3, records.Count);
                    int added = ((dtsPersons.RECEPTION_RECORDSRow)((System.Data.DataRowView)records.Current).Row).REC_REC_ID;
                    ReceptionRecord addedRecord = ProgramStart.ClinicApp.CurrentDB.ReceptionRecords.GetReceptionRecord(added);
                    Assert.Equal("Белова Анна Павловна", addedRecord.ReceptionRecordRow.WORK_FIO);
                    Assert.Equal(2, addedRecord.ReceptionRecordRow.DOCT_ID);
                    Assert.Equal("8-900-555-11-22", addedRecord.ReceptionRecordRow.REC_REC_PHONE);
                    Assert.Equal("Снижение зрения", addedRecord.ReceptionRecordRow.REC_REC_COMMENT);
                    Assert.Equal(30, addedRecord.Duration);

                    // Пациент не явился по записи с направлением: направление снова не посещено
                    records.Position = records.Find("REC_REC_ID", byDirection);
                    FormDriver.Run(FormDriver.Field<ToolStripButton>(form, "btnEdit").PerformClick, f =>
                    {
                        FormDriver.Field<ComboBox>(f, "cmbState").SelectedValue = (int)ReceptionRecordState.NotVisited;
                        FormDriver.Click(f, "btnOK");
                    });
                    // Marking the directed record NotVisited turns its direction back from Visited
                    // to NotVisited.
                    Assert.Equal((int)MedDirectionsState.NotVisited, DirectionState(dirId));
                    Assert.Equal((int)ReceptionRecordState.NotVisited, ((dtsPersons.RECEPTION_RECORDSRow)((System.Data.DataRowView)records.Current).Row).REC_REC_STATE_ID);

                    // Find returns the list index of the rejected record, which becomes the
                    // current row for the delete.
                    records.Position = records.Find("REC_REC_ID", rejected);
                    // The only dialog is the delete confirmation, answered with Yes.
                    FormDriver.Run(FormDriver.Field<ToolStripButton>(form, "btnDelete").PerformClick, f => f.DialogResult = DialogResult.Yes);
                    Assert.Equal(2, records.Count);
                    // Find returning -1 shows the row is gone from the list, not just filtered
                    // out.
                    Assert.Equal(-1, records.Find("REC_REC_ID", rejected));

                    // Прием по записи с направлением: документ с услугой записи по цене и каналом продаж записи, запись выполнена
                    // (не оплачена), направление посещено
                    records.Position = records.Find("REC_REC_ID", byDirection);
                    // Exactly one dialog, the new reception document, is expected and confirmed.
                    FormDriver.Run(FormDriver.Field<ToolStripButton>(form, "btnCreateReceptionDocument").PerformClick, f => FormDriver.Click((FormDocReception)f, "btnOK"));
                    ReceptionRecord done = ProgramStart.ClinicApp.CurrentDB.ReceptionRecords.GetReceptionRecord(byDirection);
                    // The state is read from a freshly loaded record rather than from the list
                    // row.
                    Assert.Equal((int)ReceptionRecordState.ReceptionDone, done.ReceptionRecordRow.REC_REC_STATE_ID);
                    ReceptionDocument document = (ReceptionDocument)ProgramStart.ClinicApp.CurrentDB.Documents.GetDocument(DocType.Reception, done.ReceptionRecordRow.DOC_ID);
                    Assert.Equal(patient.PersonInfo.PER_ID, document.DocumentInfo.PER_ID);
                    // The full 1300 remains as RestSumm, so the document is unpaid and its line
                    // cost equals the price of the record's service.
                    Assert.Equal(1300, document.RestSumm);
                    Assert.Equal(1300, document.dtsDocuments.RECEPTION_DOCUMENT_CONTEXT[0].REC_DOC_CONT_COST);
                    Assert.Equal((int)SalesChannelType.Worker, document.DocumentInfo.SAL_CHAN_TYPE_ID);
                    Assert.Equal(therapist.WorkerInfo.WORK_ID, document.DocumentInfo["DIR_WORK_ID"]);
                    Assert.Equal(dirId, document.ReceptionDocumentRow.MED_DIR_ID);
                    // Creating the document marks the direction Visited again.
                    Assert.Equal((int)MedDirectionsState.Visited, DirectionState(dirId));

                    // Документ уже есть: он открывается; отложенное действие другой формы остается и закрывает список
                    ProgramStart.ClinicApp.DeferredActionsList.Add(new CreateReceptionRecordDeferredAction("NorbeZa.Clinic.GUI.FormSchedule", "FormSchedule", "CreateReceptionRecord", direction));
                    // Because the record already has a document, the click first opens a dialog,
                    // answered OK, and then the existing document form, so Run needs two handlers
                    // here.
                    FormDriver.Run(FormDriver.Field<ToolStripButton>(form, "btnCreateReceptionDocument").PerformClick,
                        f => f.DialogResult = DialogResult.OK,
                        f => FormDriver.Click((FormDocReception)f, "btnOK"));
                    // The deferred action added for the schedule form is not consumed and is still
                    // the list's only entry.
                    Assert.Single(ProgramStart.ClinicApp.DeferredActionsList);
                    // The list form sets its own DialogResult to OK once the deferred action is
                    // pending.
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
            }
            finally
            {
                ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID = userBranch;
                // Clearing the list keeps the added deferred action from reaching other tests.
                ProgramStart.ClinicApp.DeferredActionsList.Clear();
            }
        }
    }
}
