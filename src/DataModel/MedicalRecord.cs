/*
 * Wraps one medical record row from a dtsMedicalRecords dataset, together with its reception
 * document and the medical directions held in the same dataset. Commit and Rollback pass the
 * record to whatever handler the owner has attached, and keep the outcome and any exception on the
 * object. GetMedicalDirection and CreateMedicalDirection build MedicalDirection objects over
 * MEDICAL_DIRECTION rows and wire their commit and rollback events to this record's handlers.
 * Those handlers end or cancel the row edit in memory and log failures. The record row is taken
 * once at construction, so members that read it need the dataset to hold a record row by then.
 */
using System;
using System.Data;
using NorbeZa.Clinic;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Реализует функционал для работы с мединкарточками
    /// </summary>
    class MedicalRecord
    {
        /// <summary>
        /// Handlers report success as the return value and pass any failure back through the ref
        /// exception. Commit and Rollback hand in m_LastException, so the handler writes straight
        /// into it.
        /// </summary>
        public delegate bool CommitDelegate(MedicalRecord _Record, ref Exception _Exception);
        public delegate bool RollbackDelegate(MedicalRecord _Record, ref Exception _Exception);
        //----------------------------------------------
        // Принимающие события
        //----------------------------------------------
        public CommitDelegate OnCommitEvent;
        public RollbackDelegate OnRollbackEvent;
        //----------------------------------------------
        // Поля объекта
        //----------------------------------------------
        private dtsMedicalRecords m_dtsMedicalRecords;
        private Exception m_LastException;
        private bool m_Commited;
        //----------------------------------------------
        // Информация об объекте
        //----------------------------------------------
        private dtsMedicalRecords.MEDICAL_RECORDRow m_MedicalRecordRow;
        private ReceptionDocument m_ReceptionDocument;
        private Worker m_Worker;
        public Worker Worker { 
            get {
                // Looks the worker up by WORK_ID only when none was passed to the constructor,
                // then caches it. A null WORK_ID, or a lookup that returns null, leaves it null,
                // so the lookup is tried again on every read.
                if (m_Worker == null && m_MedicalRecordRow.IsWORK_IDNull() == false)
                    m_Worker = ProgramStart.ClinicApp.CurrentDB.Workers.GetWorker(m_MedicalRecordRow.WORK_ID);
                return m_Worker;
            }
        }
        public ReceptionDocument ReceptionDocument{
            get {
                return m_ReceptionDocument;
            }
        }
        public Exception LastException
        {
            get { return m_LastException; }
        }

        #region properties

        public dtsMedicalRecords dtsMedicalRecords
        {
            get { return m_dtsMedicalRecords; }
        }

        #endregion

        public string WorkerInfo
        {
            get
            {
                // The doctor is found by DOCT_ID. With no doctor found and no worker, the result
                // is a single space.
                string _sInfo = "";
                    dtsDictionaries.DOCTORRow _doctor = ProgramStart.ClinicApp.CurrentDB.Doctors.FindByID(m_MedicalRecordRow.DOCT_ID);
                    if (_doctor != null)
                        _sInfo = _doctor.DOCT_NAME;

                    // Worker may be null here, and then only the doctor name is returned.
                    return _sInfo + " " + (this.Worker != null ? this.Worker.F_IO : "");
            }
        }

        /// <summary>
        /// _Worker is optional. When it is omitted, the Worker property loads it on demand from the
        /// record row's WORK_ID.
        /// </summary>
        public MedicalRecord(dtsMedicalRecords _dtsMedicalRecords, ReceptionDocument _ReceptionDocument, Worker _Worker = null)
        {
            m_Commited = false;
            m_dtsMedicalRecords = _dtsMedicalRecords;
            m_ReceptionDocument = _ReceptionDocument;
            m_Worker = _Worker;
            if (m_dtsMedicalRecords.MEDICAL_RECORD.Rows.Count > 0)
                m_MedicalRecordRow = (dtsMedicalRecords.MEDICAL_RECORDRow)m_dtsMedicalRecords.MEDICAL_RECORD.Rows[0];
        }
        public bool IsCommited()
        {
            return m_Commited;
        }
        public bool IsNew()
        {
            // A row stays Added until its changes are accepted, so a record created in this
            // session and not yet saved counts as new.
            if (m_MedicalRecordRow.RowState == DataRowState.Added)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Фиксирование изменений
        /// </summary>
        /// <returns></returns>
        public bool Commit()
        {
            // With no handler there is nothing to persist through, so the record counts as
            // committed. With a handler, its return value decides, and any exception it reports
            // lands in LastException.
            if (OnCommitEvent == null)
                m_Commited = true;
            else
                m_Commited = OnCommitEvent(this, ref m_LastException);
            return m_Commited;
        }
        /// <summary>
        /// Отмена изменений
        /// </summary>
        /// <returns></returns>
        public bool Rollback()
        {
            // Rollback neither resets the committed flag nor touches the record row itself; all
            // the work is left to the handler.
            if (OnRollbackEvent == null)
                return true;
            else
                return OnRollbackEvent(this, ref m_LastException);
        }
        #region медицинские назначения

        /// <summary>
        /// Загружает медназначение
        /// </summary>
        /// <param name="_MedDir_ID"></param>
        /// <returns></returns>
        public MedicalDirection GetMedicalDirection(int _MedDir_ID)
        {
            try
            {
                // Scans DefaultView, so only rows that view currently shows can be found. A miss
                // or an exception yields null, and only the exception sets LastException.
                foreach (DataRowView _RowView in m_dtsMedicalRecords.MEDICAL_DIRECTION.DefaultView)
                {
                    dtsMedicalRecords.MEDICAL_DIRECTIONRow _MedicalDirectionRow = (dtsMedicalRecords.MEDICAL_DIRECTIONRow)_RowView.Row;
                    if (_MedicalDirectionRow.MED_DIR_ID == _MedDir_ID)
                    {
                        // Создадим объект по строке
                        MedicalDirection _MedicalDirection = new MedicalDirection(this, _MedicalDirectionRow, _RowView);
                        // Each call builds a fresh MedicalDirection over the row, so two lookups
                        // of the same id give two objects over one data row. Both report to this
                        // record's handlers.
                        _MedicalDirection.OnCommitEvent += new MedicalDirection.CommitDelegate(OnCommitMedicalDirection);
                        _MedicalDirection.OnRollbackEvent += new MedicalDirection.RollbackDelegate(OnRollbackMedicalDirection);
                        return _MedicalDirection;
                    }
                }
            }
            catch (Exception _ex)
            {
                m_LastException = _ex;
            }
            return null;
        }

        /// <summary>
        /// Создаёт запись о новом медназначении
        /// </summary>
        /// <returns></returns>
        public MedicalDirection CreateMedicalDirection()
        {
            try
            {
                // AddNew on the view starts a pending row. The fields below are copied from the
                // record row, the reception document and the signed-in user before EndEdit adds
                // the row to the table.
                DataRowView _MedicalDirectionRowView = m_dtsMedicalRecords.MEDICAL_DIRECTION.DefaultView.AddNew();
                dtsMedicalRecords.MEDICAL_DIRECTIONRow _MedicalDirectionRow = (dtsMedicalRecords.MEDICAL_DIRECTIONRow)_MedicalDirectionRowView.Row;

                _MedicalDirectionRow.MED_REC_ID = m_MedicalRecordRow.MED_REC_ID;
                _MedicalDirectionRow.MED_DIR_DATE = m_MedicalRecordRow.MED_REC_DATE;
                _MedicalDirectionRow.MED_DIR_STATE_ID = (int)MedDirectionsState.NotVisited;
                _MedicalDirectionRow.MED_DIR_INPUT_DATE = DateTime.Now;
                _MedicalDirectionRow.MED_DIR_AUTHOR = ProgramStart.ClinicApp.SecurityToken.User.F_IO;
                // A reception document without DocumentInfo throws here; the method then returns
                // null with LastException set.
                _MedicalDirectionRow.PRICE_TYPE_ID = m_ReceptionDocument.DocumentInfo.PRICE_TYPE_ID;
                _MedicalDirectionRow.INTERVAL_TYPE_ID_FOR_RECOMMENDED_DATE = (int)IntervalType.On_Date;
                // After EndEdit the row is in the table with RowState Added, which is the state
                // OnRollbackMedicalDirection checks later.
                _MedicalDirectionRowView.EndEdit();

                // Создадим объект по строке
                MedicalDirection _MedicalDirection = new MedicalDirection(this, _MedicalDirectionRow, _MedicalDirectionRowView);
                _MedicalDirection.OnCommitEvent += new MedicalDirection.CommitDelegate(OnCommitMedicalDirection);
                _MedicalDirection.OnRollbackEvent += new MedicalDirection.RollbackDelegate(OnRollbackMedicalDirection);
                return _MedicalDirection;
            }
            catch (Exception _ex)
            {
                m_LastException = _ex;
            }
            return null;
        }

        /// <summary>
        /// Фиксирование изменений и добавление в таблицу
        /// </summary>
        /// <param name="_MedicalDirection"></param>
        /// <returns></returns>
        public bool OnCommitMedicalDirection(MedicalDirection _MedicalDirection, ref Exception _Exception)
        {
            // This commit handler only ends the pending edit on the direction's row view in the
            // in-memory dataset. No adapter is called, so nothing reaches the database here. A
            // thrown exception is logged, returned through _Exception and yields false.
            _Exception = null;
            try
            {
                m_LastException = null;
                _MedicalDirection.MedicalDirectionRowView.EndEdit();
                if (m_LastException != null)
                    _Exception = m_LastException;
            }
            catch (Exception _ex)
            {
                m_LastException = _ex;
                _Exception = m_LastException;
                // Залогировать
                ProgramStart.ClinicApp.SaveExceptionToLog(_ex, this.GetType().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Отмена изменений
        /// </summary>
        /// <param name="_MedicalDirection"></param>
        /// <returns></returns>
        public bool OnRollbackMedicalDirection(MedicalDirection _MedicalDirection, ref Exception _Exception)
        {
            // This rollback handler reports failures the same way as the commit handler: logged,
            // returned through _Exception, and false.
            _Exception = null;
            try
            {
                m_LastException = null;
                // CancelEdit only undoes the current edit: a direction added since the last save
                // (ended at once, so that its services can refer to it) is removed with its services.
                _MedicalDirection.MedicalDirectionRowView.CancelEdit();
                // Rows that were already accepted only lose their pending edit and stay in the
                // table.
                if (_MedicalDirection.MedicalDirectionRow.RowState == DataRowState.Added)
                    _MedicalDirection.MedicalDirectionRow.Delete();
            }
            catch (Exception _ex)
            {
                m_LastException = _ex;
                _Exception = m_LastException;
                // Залогировать
                ProgramStart.ClinicApp.SaveExceptionToLog(_ex, this.GetType().Name);
                return false;
            }
            return true;
        }
        #endregion
    }
}
