/*
 * Tests reception records and deferred form actions against the shared test database. NewWorker
 * and NewBranch insert rows with parameterized SQL and then load them back through the program's
 * own collections, so every test works with objects the application built itself. Basket turns
 * flat pairs into a ServiceBasket. The first test follows one record through its whole life:
 * create, add services, commit, reload, edit, clear, delete. The second test switches sales
 * channel types on an uncommitted record. The third runs a queued action on a test form and checks
 * what remains in the queue.
 */
using System;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.GUI;
using Xunit;
using static NorbeZa.Clinic.Tests.DatabaseFixture;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// Classes in the "Database" collection run one after another and share one DatabaseFixture, so
    /// inserts made by one test cannot interleave with those of another.
    /// </summary>
    [Collection("Database")]
    public class ReceptionRecordsTests
    {
        /// <summary>
        /// xUnit passes in the shared fixture. Nothing here uses it; the tests reach the database
        /// through Sql and ProgramStart.ClinicApp.
        /// </summary>
        public ReceptionRecordsTests(DatabaseFixture _Database)
        {
        }

        /// <summary>
        /// A doctor (worker) with a default reception of _Duration minutes, as a specialist in _Doct_ID
        /// </summary>
        internal static Worker NewWorker(string _Surname, int _Duration, int _Doct_ID)
        {
            // SCOPE_IDENTITY returns a numeric value, so Convert.ToInt32 is needed. It gives the
            // key of the WORKER row inserted by this same batch, which the WORKER_DOCTOR link
            // below then uses.
            int id = Convert.ToInt32(Sql("INSERT INTO WORKER (WORK_SURNAME, WORK_NAME, WORK_PATRONIMIC, DEG_ID, WORK_RECEPTION_DURATION) VALUES (@SURNAME, "
                + "N'Анна', N'Павловна', 1, @DURATION); SELECT SCOPE_IDENTITY()", "@SURNAME", _Surname, "@DURATION", _Duration));
            Sql("INSERT INTO WORKER_DOCTOR (WORK_ID, DOCT_ID) VALUES (@WORK_ID, @DOCT_ID)", "@WORK_ID", id, "@DOCT_ID", _Doct_ID);
            return ProgramStart.ClinicApp.CurrentDB.Workers.GetWorker(id);
        }

        /// <summary>
        /// A branch with its display name
        /// </summary>
        internal static Branch NewBranch(string _Name)
        {
            return ProgramStart.ClinicApp.CurrentDB.Branches.GetBranch(Convert.ToInt32(Sql("INSERT INTO BRANCH (BRA_NAME, BRA_DISPLAY_NAME, MEDORG_ID) VALUES (@NAME, "
                + "@DISPLAY_NAME, 1); SELECT SCOPE_IDENTITY()", "@NAME", _Name, "@DISPLAY_NAME", _Name + " (ул. Ленина, 1)")));
        }

        /// <summary>
        /// Arguments are read as (SERV_ID, COUNT) pairs, so the array must have an even length; a
        /// trailing odd element makes index i + 1 run past the end. For example, (1, 2, 2, 1) gives
        /// service 1 twice and service 2 once.
        /// </summary>
        internal static ServiceBasket Basket(params int[] _ServIdAndCount)
        {
            dtsDictionaries.ServiceBasketRowsDataTable rows = new dtsDictionaries().ServiceBasketRows;
            for (int i = 0; i < _ServIdAndCount.Length; i += 2)
            {
                dtsDictionaries.ServiceBasketRowsRow row = (dtsDictionaries.ServiceBasketRowsRow)rows.NewRow();
                row.SERV_ID = _ServIdAndCount[i];
                row.COUNT = _ServIdAndCount[i + 1];
                rows.Rows.Add(row);
            }
            return new ServiceBasket(rows);
        }

        [Fact]
        public void DurationComesFromServicesOrTheWorker()
        {
            ReceptionRecords records = ProgramStart.ClinicApp.CurrentDB.ReceptionRecords;
            Worker worker = NewWorker("Смирнова", 25, 1);
            ReceptionRecord record = records.CreateReceptionRecord(worker, 1, NewBranch("Филиал на Ленина"));
            // With no services in the basket, the duration falls back to the worker's own 25
            // minutes.
            Assert.Equal(25, record.Duration);
            Assert.Equal("Филиал на Ленина", record.ReceptionRecordRow.BRA_NAME);

            // Прием терапевта (20 мин) дважды и осмотр офтальмолога (20 мин)
            Assert.True(record.UpdateFormBasket(Basket(1, 2, 2, 1)));
            // 20 × 2 + 20 × 1 = 60 minutes, summed from the basket rather than taken from the
            // worker.
            Assert.Equal(60, record.ReceptionRecordRow.REC_REC_DURATION);
            record.ReceptionRecordRow.REC_REC_TIME = DateTime.Today.AddHours(9);
            // Commit needs a reception time, so REC_REC_TIME is set first; afterwards the row
            // holds its saved key.
            Assert.True(record.Commit());
            int id = record.ReceptionRecordRow.REC_REC_ID;
            Assert.True(id > 0);

            ReceptionRecord loaded = records.GetReceptionRecord(id);
            Assert.Equal(2, loaded.ReceptionRecordRow.GetRECEPTION_RECORD_SERVICESRows().Length);
            Assert.Equal("Смирнова Анна Павловна", loaded.ReceptionRecordRow.WORK_FIO);
            // Одна услуга убрана из корзины, количество другой изменено
            dtsDictionaries.ServiceBasketRowsDataTable basket = new dtsDictionaries().ServiceBasketRows;
            dtsReceptionRecords.RECEPTION_RECORD_SERVICESRow first = loaded.ReceptionRecordRow.GetRECEPTION_RECORD_SERVICESRows()[0];
            dtsDictionaries.ServiceBasketRowsRow kept = (dtsDictionaries.ServiceBasketRowsRow)basket.NewRow();
            // Copying REC_REC_SERV_ID into ID ties this basket row to the saved service row, so
            // the update edits that row instead of adding a new one.
            kept.ID = first.REC_REC_SERV_ID;
            kept.SERV_ID = first.SERV_ID;
            kept.COUNT = 3;
            basket.Rows.Add(kept);
            Assert.True(loaded.UpdateFormBasket(new ServiceBasket(basket)));
            // Both services are 20 minutes, so 3 × 20 = 60, whichever row came first.
            Assert.Equal(60, loaded.Duration);
            // Без услуг - длительность приема работника
            Assert.True(loaded.ClearServices());
            // Clearing services alone does not change the duration; CalculateDuration must run
            // before Duration drops back to the worker's 25 minutes.
            Assert.True(loaded.CalculateDuration());
            Assert.Equal(25, loaded.Duration);
            Assert.True(loaded.Commit());
            Assert.Empty(records.GetReceptionRecord(id).ReceptionRecordRow.GetRECEPTION_RECORD_SERVICESRows());

            Assert.True(records.DeleteReceptionRecord(id));
            // Loading a deleted key returns null and leaves a LastException whose message includes
            // that key.
            Assert.Null(records.GetReceptionRecord(id));
            Assert.Contains(id.ToString(), records.LastException.Message);
        }

        [Fact]
        public void SalesChannelFollowsItsType()
        {
            // Null worker and branch are accepted here; the record is never committed and is
            // rolled back at the end.
            ReceptionRecord record = ProgramStart.ClinicApp.CurrentDB.ReceptionRecords.CreateReceptionRecord(null, 0, null);
            dtsReceptionRecords.RECEPTION_RECORDRow row = record.ReceptionRecordRow;
            row["DIR_WORK_ID"] = 7;
            // Choosing the Worker type sets both the channel and the type, and clears any
            // DIR_WORK_ID that was already set.
            Assert.True(record.ChangeSalesChannelType(SalesChannelType.Worker));
            Assert.Equal(SalesChannels.SalesChannelWorker, row.SAL_CHAN_ID);
            Assert.Equal((int)SalesChannelType.Worker, row.SAL_CHAN_TYPE_ID);
            Assert.True(row.IsNull("DIR_WORK_ID"));
            Assert.True(record.ChangeSalesChannelType(SalesChannelType.Self));
            Assert.Equal(SalesChannels.SalesChannelSelf, row.SAL_CHAN_ID);
            Assert.True(record.ChangeSalesChannelType(SalesChannelType.Other));
            Assert.True(row.IsNull("SAL_CHAN_ID"));
            Assert.Equal((int)SalesChannelType.Other, row.SAL_CHAN_TYPE_ID);
            Assert.True(record.ChangeSalesChannelType(SalesChannelType.None));
            Assert.True(row.IsNull("SAL_CHAN_TYPE_ID"));
            Assert.True(record.Rollback());
        }

        /// <summary>
        /// Stands in for a real window: ProcessDeferredActions matches actions by form name and
        /// calls the named public method, and Calls records how many times it ran.
        /// </summary>
        private class DirectionsForm : Form
        {
            public int Calls;

            public bool CreateReceptionRecord(MedicalDirection _MedicalDirection)
            {
                Calls++;
                return true;
            }
        }

        [Fact]
        public void DeferredActionsRunOnTheFormTheyNameAndAMissingMethodFails()
        {
            string type = typeof(DirectionsForm).AssemblyQualifiedName;
            DeferredActionsList list = new DeferredActionsList();
            // Two actions name the form "DirectionsForm", and one names another form that is never
            // shown here.
            list.Add(new CreateReceptionRecordDeferredAction(type, "DirectionsForm", "CreateReceptionRecord", null));
            list.Add(new CreateReceptionRecordDeferredAction(type, "FormSchedule", "CreateReceptionRecord", null));
            list.Add(new CreateReceptionDocumentDeferredAction(type, "DirectionsForm", "CreateReceptionDocument", null));
            using (DirectionsForm form = new DirectionsForm())
            {
                form.Name = "DirectionsForm";
                // Only the single matching CreateReceptionRecord call runs. Both "DirectionsForm"
                // actions leave the list, even the one whose method this form lacks; the
                // "FormSchedule" action stays for its own form.
                GUIControlProvision.ProcessDeferredActions(form, list);
                Assert.Equal(1, form.Calls);
                // Действие другой формы остается в списке
                Assert.Single(list);
                Assert.Equal("FormSchedule", list[0].ExecutedFormName);

                CreateReceptionDocumentDeferredAction missing = new CreateReceptionDocumentDeferredAction(type, "DirectionsForm", "CreateReceptionDocument", null);
                Assert.Equal(DeferredActionType.CreateReceptionDocument, missing.ActionType);
                // Run on its own, an action whose method the form does not have returns false and
                // records why in LastException.
                Assert.False(missing.Execute(form));
                Assert.NotNull(missing.LastException);
            }
        }
    }
}
