/*
 * Builds, loads, deletes and saves appointment records, giving each record its own
 * dtsReceptionRecords dataset wrapped in a ReceptionRecord. CreateReceptionRecord and
 * GetReceptionRecord attach OnCommitReceptionRecord and OnRollbackReceptionRecord to the record,
 * so its own Commit and Rollback come back here to write its dataset through table adapters or to
 * reject its changes. Every public method catches its exceptions, keeps the last one in
 * LastException, logs it and reports failure as null or false instead of throwing.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Записи на прием (CurrentDB.ReceptionRecords): каждая запись - в собственном наборе данных,
    /// сохраняется при ее Commit
    /// </summary>
    class ReceptionRecords
    {
        /// <summary>
        /// Set by every failing method and by a failed commit, and never cleared on success, so it
        /// only describes the most recent failure.
        /// </summary>
        private Exception m_LastException;

        public Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// Новая запись на прием (состояние "Записан") к работнику _Worker по специальности _Doct_ID (0 - любая)
        /// в филиал _Branch; работник и филиал могут быть не заданы
        /// </summary>
        public ReceptionRecord CreateReceptionRecord(Worker _Worker, int _Doct_ID, Branch _Branch)
        {
            try
            {
                dtsReceptionRecords _dtsReceptionRecords = new dtsReceptionRecords();
                // AddNew opens the row in edit mode; EndEdit below adds it to the table in the
                // Added state, which is what lets a later rollback remove it again.
                DataRowView rowView = _dtsReceptionRecords.RECEPTION_RECORD.DefaultView.AddNew();
                dtsReceptionRecords.RECEPTION_RECORDRow row = (dtsReceptionRecords.RECEPTION_RECORDRow)rowView.Row;
                // The appointment date is today with no time part, while the input date below
                // keeps the current time; duration 0 and not unscheduled are the starting values.
                row.REC_REC_DATE = DateTime.Now.Date;
                row.REC_REC_DURATION = 0;
                row.REC_REC_UNSCHEDULED = false;
                row.REC_REC_STATE_ID = (int)ReceptionRecordState.Recorded;
                row.REC_REC_AUTHOR = ProgramStart.ClinicApp.SecurityToken.User.F_IO;
                row.REC_REC_INPUT_DATE = DateTime.Now;
                rowView.EndEdit();

                // The branch is set before the worker and specialty; any change that fails throws
                // the record's own exception, so the catch below logs it and returns null instead
                // of a partly set record.
                ReceptionRecord record = new ReceptionRecord(_dtsReceptionRecords, rowView);
                if (_Branch != null && !record.ChangeBranch(_Branch.BranchInfo.BRA_ID))
                    throw record.LastException;
                // A given worker takes the specialty through ChangeWorker; without a worker,
                // ChangeDoctor runs only for a nonzero _Doct_ID, so no worker and _Doct_ID 0 sets
                // neither.
                if (_Worker != null)
                {
                    if (!record.ChangeWorker(_Worker, _Doct_ID))
                        throw record.LastException;
                }
                else if (_Doct_ID != 0 && !record.ChangeDoctor(_Doct_ID))
                    throw record.LastException;
                // Handlers are attached only after setup succeeds, so a record returned from here
                // saves and rolls back through this class.
                record.OnCommitEvent += new ReceptionRecord.CommitDelegate(OnCommitReceptionRecord);
                record.OnRollbackEvent += new ReceptionRecord.RollbackDelegate(OnRollbackReceptionRecord);
                return record;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return null;
            }
        }

        /// <summary>
        /// Запись на прием с ее услугами; null, если ее нет или при ошибке
        /// </summary>
        public ReceptionRecord GetReceptionRecord(int _RecRec_ID)
        {
            try
            {
                dtsReceptionRecords _dtsReceptionRecords = new dtsReceptionRecords();
                // Loads the single record by its code; an unknown code leaves the table empty and
                // the ArgumentException below ends in the catch, so the caller gets null with the
                // reason in LastException.
                new dtsReceptionRecordsTableAdapters.RECEPTION_RECORDTableAdapter().Fill(_dtsReceptionRecords.RECEPTION_RECORD, _RecRec_ID);
                if (_dtsReceptionRecords.RECEPTION_RECORD.Count == 0)
                    throw new ArgumentException("Запись на прием с кодом " + _RecRec_ID.ToString() + " не найдена", "_RecRec_ID");
                // Services are loaded only after the existence check, so no service query runs for
                // a missing record.
                new dtsReceptionRecordsTableAdapters.RECEPTION_RECORD_SERVICESTableAdapter().Fill(_dtsReceptionRecords.RECEPTION_RECORD_SERVICES, _RecRec_ID);

                // The view's first row is the only record loaded.
                ReceptionRecord record = new ReceptionRecord(_dtsReceptionRecords, _dtsReceptionRecords.RECEPTION_RECORD.DefaultView[0]);
                record.OnCommitEvent += new ReceptionRecord.CommitDelegate(OnCommitReceptionRecord);
                record.OnRollbackEvent += new ReceptionRecord.RollbackDelegate(OnRollbackReceptionRecord);
                return record;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return null;
            }
        }

        /// <summary>
        /// Удаление записи на прием с ее услугами
        /// </summary>
        public bool DeleteReceptionRecord(int _RecRec_ID)
        {
            try
            {
                // The record is not loaded first; the result is true whenever this query call
                // throws nothing.
                new dtsReceptionRecordsTableAdapters.QueriesTableAdapter().DeleteReceptionRecord(_RecRec_ID);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Сохранение записи и ее услуг в одной транзакции; новая запись получает код из БД
        /// </summary>
        public bool OnCommitReceptionRecord(ReceptionRecord _ReceptionRecord, ref Exception _Exception)
        {
            // Cleared first so the caller's variable is null on success and holds the failure only
            // when false is returned.
            _Exception = null;
            try
            {
                // The manager gets an adapter for each of the two tables of the record's dataset,
                // and UpdateAll then writes the record row and its service rows together.
                dtsReceptionRecordsTableAdapters.TableAdapterManager tableAdapterManager = new dtsReceptionRecordsTableAdapters.TableAdapterManager();
                tableAdapterManager.RECEPTION_RECORDTableAdapter = new dtsReceptionRecordsTableAdapters.RECEPTION_RECORDTableAdapter();
                tableAdapterManager.RECEPTION_RECORD_SERVICESTableAdapter = new dtsReceptionRecordsTableAdapters.RECEPTION_RECORD_SERVICESTableAdapter();
                tableAdapterManager.UpdateAll(_ReceptionRecord.dtsReceptionRecords);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                // The error goes both to this object's LastException and back through the ref
                // parameter to the record.
                _Exception = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Отмена несохраненных изменений записи (новая запись удаляется из своего набора)
        /// </summary>
        public bool OnRollbackReceptionRecord(ReceptionRecord _ReceptionRecord, ref Exception _Exception)
        {
            _Exception = null;
            // RejectChanges touches only this record's own dataset: added rows disappear, edited
            // rows get back their last accepted values, and other open records are unaffected;
            // success is always reported.
            _ReceptionRecord.dtsReceptionRecords.RejectChanges();
            return true;
        }
    }
}
