/*
 * Exercises the medical record workflow against the shared test database. A reception document is
 * inserted directly by SQL, and a record is created on it with a direction, a service basket and a
 * recommended worker. Both are committed and then found again by the direction id. The direction's
 * state is changed first by id and then through a second reception document made by it. A
 * reception record and that second document then depend on the direction, and neither the
 * direction nor the record can be deleted until both are gone.
 */
using System;
using System.Data;
using NorbeZa.Clinic.DataModel;
using Xunit;
using static NorbeZa.Clinic.Tests.DatabaseFixture;
using static NorbeZa.Clinic.Tests.ReceptionRecordsTests;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// Classes in the Database collection share one DatabaseFixture and are not run in parallel
    /// with each other, so rows added by one test stay in the database for the others.
    /// </summary>
    [Collection("Database")]
    public class MedicalRecordsTests
    {
        public MedicalRecordsTests(DatabaseFixture _Database)
        {
        }

        /// <summary>
        /// A reception document of patient _Per_ID by a doctor, with its RECEPTION_DOCUMENT row (MED_DIR_ID - the
        /// direction it was made by, 0 - none); returns the document's DOC_ID
        /// </summary>
        internal static int NewReceptionDocument(int _Per_ID, int _Number, int _MedDir_ID)
        {
            int docId = ProgramStart.ClinicApp.CurrentDB.GetNewID("Document");
            // Both rows go in one batch under the same DOC_ID. A zero direction is passed as null,
            // so the RECEPTION_DOCUMENT row carries no direction; the cast to object lets the
            // conditional mix null with an int.
            Sql("INSERT INTO DOCUMENT (DOC_ID, DOCTYPE_ID, DOC_NUMBER, DOC_DATE, PER_ID, PRICE_TYPE_ID) VALUES (@DOC_ID, 1, @NUMBER, '2024-03-01', @PER_ID, 1); "
                + "INSERT INTO RECEPTION_DOCUMENT (DOC_ID, MED_DIR_ID) VALUES (@DOC_ID, @MED_DIR_ID)", "@DOC_ID", docId, "@NUMBER", _Number, "@PER_ID", _Per_ID,
                "@MED_DIR_ID", _MedDir_ID == 0 ? null : (object)_MedDir_ID);
            return docId;
        }

        [Fact]
        public void RecordWithDirectionIsSavedChangedAndDeletedWhenNothingDependsOnIt()
        {
            MedicalRecords records = ProgramStart.ClinicApp.CurrentDB.MedicalRecords;
            Worker therapist = NewWorker("Кузнецова", 20, 1);
            Worker oculist = NewWorker("Орлова", 15, 2);
            int docId = NewReceptionDocument(501, 11, 0);
            ReceptionDocument document = (ReceptionDocument)ProgramStart.ClinicApp.CurrentDB.Documents.GetDocument(DocType.Reception, docId);

            // Специальность записи - первая специальность работника
            MedicalRecord record = records.CreateMedicalRecord(document, therapist, 0);
            Assert.True(record.IsNew());
            // The worker text is the specialty followed by the surname and the initials.
            Assert.Equal("Терапевт Кузнецова А.П.", record.WorkerInfo);
            MedicalDirection direction = record.CreateMedicalDirection();
            Assert.True(direction.ChangeDoctor(2));
            Assert.True(direction.ChangeRecommendedWorker(oculist));
            dtsDictionaries.ServiceBasketRowsDataTable basket = new dtsDictionaries().ServiceBasketRows;
            basket.Rows.Add(null, null, 2, null, 2, 450.5);
            Assert.True(direction.UpdateFormBasket(new ServiceBasket(basket)));
            // The basket row's 2 and 450.5 give the direction total 2 × 450.5 = 901.
            Assert.Equal(901, direction.TotalSumm);
            Assert.True(direction.Commit());
            Assert.True(record.Commit());
            // The record's id is read from its dataset only after Commit, once the saved row holds
            // it.
            int recId = record.dtsMedicalRecords.MEDICAL_RECORD[0].MED_REC_ID;
            int dirId = direction.MedicalDirectionRow.MED_DIR_ID;
            Assert.True(dirId > 0);

            // The record is found again through the direction id alone, with its reception
            // document loaded along with it.
            MedicalRecord loaded = records.GetMedicalRecordForMedicalDirection(dirId);
            Assert.False(loaded.IsNew());
            Assert.Equal(docId, loaded.ReceptionDocument.DocumentInfo.DOC_ID);
            MedicalDirection loadedDirection = loaded.GetMedicalDirection(dirId);
            Assert.Equal(901, loadedDirection.TotalSumm);
            // WORK_FIO holds the recommended worker's full name, not the initials form that
            // WorkerInfo uses.
            Assert.Equal("Орлова Анна Павловна", loadedDirection.MedicalDirectionRow.WORK_FIO);
            Assert.Equal(oculist.WorkerInfo.WORK_ID, loadedDirection.RecommendedWorker.WorkerInfo.WORK_ID);
            // Врач второго направления записи не снимает услуги первого
            MedicalDirection second = loaded.CreateMedicalDirection();
            Assert.True(second.ChangeDoctor(1));
            Assert.Equal(901, loadedDirection.TotalSumm);
            // Отмененное новое направление убирается из записи
            Assert.True(second.Rollback());
            Assert.Equal(1, loaded.dtsMedicalRecords.MEDICAL_DIRECTION.Rows.Count);

            // Состояние направления: по коду и по документу приема, оформленному по направлению
            Assert.True(records.ChangeMedicalDirectionState(dirId, MedDirectionsState.Visited));
            Assert.True(records.LoadMedDirectionsByPerson(501));
            // The view is made once over the directions table. The later
            // LoadMedDirectionsByReceptionDocument call refills that table, so directions[0] at
            // the state-name check already shows the reloaded row without a new view.
            DataView directions = records.CreateMedicalDirectionsDataView();
            Assert.Equal(1, directions.Count);
            Assert.Equal((int)MedDirectionsState.Visited, directions[0]["MED_DIR_STATE_ID"]);
            int byDirection = NewReceptionDocument(501, 12, dirId);
            // Here the state is set through a reception document whose RECEPTION_DOCUMENT row
            // points to the direction. It is then seen by loading the directions of the record's
            // own document.
            Assert.True(records.ChangeMedicalDirectionStateByDocument(byDirection, MedDirectionsState.NotVisited));
            Assert.True(records.LoadMedDirectionsByReceptionDocument(document.ReceptionDocumentRow.REC_DOC_ID));
            Assert.Equal("Не посещено", directions[0]["MED_DIR_STATE_NAME"]);

            // От направления зависят документ приема и запись на прием: ни направление, ни запись не удаляются
            ReceptionRecord reception = ProgramStart.ClinicApp.CurrentDB.ReceptionRecords.CreateReceptionRecord(oculist, 2, null);
            reception.ReceptionRecordRow.MED_DIR_ID = dirId;
            reception.ReceptionRecordRow.REC_REC_DATE = new DateTime(2024, 3, 5);
            Assert.True(reception.Commit());
            string info = null;
            Assert.False(records.IsMedicalDirectionCanBeDeleted(dirId, ref info));
            Assert.Equal(" - Прием №12 от 01.03.2024\n - Запись на прием от 05.03.2024\n", info);
            Assert.False(records.IsMedicalRecordCanBeDeleted(recId, ref info));
            // info is replaced on each check, not appended to. After the direction check it
            // already held two lines, yet the record check still yields exactly 2 newline-ended
            // lines.
            Assert.Equal(2, info.Split('\n').Length - 1);
            Assert.False(records.DeleteMedicalRecord(recId));
            Assert.NotNull(records.GetMedicalRecord(recId, document));

            // Removing the reception record leaves the second reception document as the only thing
            // holding the direction.
            Assert.True(ProgramStart.ClinicApp.CurrentDB.ReceptionRecords.DeleteReceptionRecord(reception.ReceptionRecordRow.REC_REC_ID));
            // Документ приема, оформленный по направлению, не дает удалить направление
            Assert.False(records.DeleteMedicalDirection(dirId));
            // The document's RECEPTION_DOCUMENT row is deleted by SQL. After that the check passes
            // and resets info to an empty string.
            Sql("DELETE FROM RECEPTION_DOCUMENT WHERE DOC_ID = @DOC_ID", "@DOC_ID", byDirection);
            Assert.True(records.IsMedicalDirectionCanBeDeleted(dirId, ref info));
            Assert.Equal("", info);
            Assert.True(records.DeleteMedicalDirection(dirId));
            Assert.Null(records.GetMedicalRecordForMedicalDirection(dirId));
            // Deleting the direction also removes its MED_DIRECTION_CONTEXT rows, so none remain
            // for its id.
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM MED_DIRECTION_CONTEXT WHERE MED_DIR_ID = @ID", "@ID", dirId)));
            Assert.True(records.IsMedicalRecordCanBeDeleted(recId, ref info));
            Assert.True(records.DeleteMedicalRecord(recId));
            Assert.Null(records.GetMedicalRecord(recId, document));
        }
    }
}
