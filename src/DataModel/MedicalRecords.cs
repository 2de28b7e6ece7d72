/*
 * Loads, creates, saves and deletes medical records and medical directions through typed table
 * adapters over dtsMedicalRecords. The list loaders and the dependency checks fill the data set
 * given to the constructor, and the DataView factories expose it. The single-record methods
 * instead build a new data set per record and wrap it in a MedicalRecord. That record's commit and
 * rollback events are wired back to OnCommitMedicalRecord and OnRollbackMedicalRecord here. The
 * database methods catch exceptions, store the last one in LastException, log it, and report
 * failure by returning false or null instead of throwing.
 */
namespace NorbeZa.Clinic.DataModel
{
    using System;
    using System.Data;

    internal class MedicalRecords
    {
        /// <summary>
        /// Shared data set filled by the Load methods and the IsCanBeDeleted checks, and read by
        /// the DataView factories. The single-record methods never touch it.
        /// </summary>
        private dtsMedicalRecords m_dtsMedicalRecords;
        /// <summary>
        /// Set on each caught failure and never cleared on success, so callers should read it only
        /// right after a method reports failure.
        /// </summary>
        private Exception m_LastException;

        public Exception LastException
        {
            get
            {
                return this.m_LastException;
            }
        }

        public MedicalRecords(dtsMedicalRecords _dtsMedicalRecords)
        {
            this.m_dtsMedicalRecords = _dtsMedicalRecords;
        }

        /// <summary>
        /// Each call returns a new view over the shared MEDICAL_RECORDS table, showing whatever
        /// LoadByReceptionDocument last put there.
        /// </summary>
        public DataView CreateMedicalRecordsDataView()
        {
            DataView view = new DataView(this.m_dtsMedicalRecords.MEDICAL_RECORDS);
            return view;
        }

        /// <summary>
        /// Both LoadMedDirections methods fill this same table, so the view reflects whichever of
        /// them ran last.
        /// </summary>
        public DataView CreateMedicalDirectionsDataView()
        {
            DataView view = new DataView(this.m_dtsMedicalRecords.MEDICAL_DIRECTIONS);
            return view;
        }

        public bool LoadByReceptionDocument(int _RecDoc_ID)
        {
            try
            {
                dtsMedicalRecordsTableAdapters.MEDICAL_RECORDSTableAdapter mEDICAL_RECORDSTableAdapter = new dtsMedicalRecordsTableAdapters.MEDICAL_RECORDSTableAdapter();
                // A new adapter is created per call. Any exception from the query turns into a
                // false return.
                mEDICAL_RECORDSTableAdapter.FillByReceptionDocument(this.m_dtsMedicalRecords.MEDICAL_RECORDS, _RecDoc_ID);
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(exception, base.GetType().Name, "");
                return false;
            }
            return true;
        }

        public bool LoadMedDirectionsByReceptionDocument(int _RecDoc_ID)
        {
            try
            {
                dtsMedicalRecordsTableAdapters.MEDICAL_DIRECTIONSTableAdapter mEDICAL_DIRECTIONSTableAdapter = new dtsMedicalRecordsTableAdapters.MEDICAL_DIRECTIONSTableAdapter();
                mEDICAL_DIRECTIONSTableAdapter.FillByReceptionDocument(this.m_dtsMedicalRecords.MEDICAL_DIRECTIONS, _RecDoc_ID);
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(exception, base.GetType().Name, "");
                return false;
            }
            return true;
        }

        public bool LoadMedDirectionsByPerson(int _Per_ID)
        {
            try
            {
                dtsMedicalRecordsTableAdapters.MEDICAL_DIRECTIONSTableAdapter mEDICAL_DIRECTIONSTableAdapter = new dtsMedicalRecordsTableAdapters.MEDICAL_DIRECTIONSTableAdapter();
                // This fills the same MEDICAL_DIRECTIONS table as
                // LoadMedDirectionsByReceptionDocument, but selects by person instead of by
                // reception document.
                mEDICAL_DIRECTIONSTableAdapter.FillByPerson(this.m_dtsMedicalRecords.MEDICAL_DIRECTIONS, _Per_ID);
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(exception, base.GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the five tables that make up one record, all keyed by the same record id: header,
        /// context, diagnoses, directions and direction context. CreateMedicalRecord calls it with
        /// id 0 to prepare the tables before adding a new row. The loaders call it with a real id.
        /// </summary>
        private bool FillMedicalRecord(dtsMedicalRecords _dtsMedicalRecords, int _MedRec_ID)
        {
            dtsMedicalRecordsTableAdapters.MEDICAL_RECORDTableAdapter mEDICAL_RECORDTableAdapter = new dtsMedicalRecordsTableAdapters.MEDICAL_RECORDTableAdapter();
            dtsMedicalRecordsTableAdapters.MEDICAL_RECORD_CONTEXTTableAdapter mEDICAL_RECORD_CONTEXTTableAdapter = new dtsMedicalRecordsTableAdapters.MEDICAL_RECORD_CONTEXTTableAdapter();
            dtsMedicalRecordsTableAdapters.DIAGNOSISTableAdapter dIAGNOSISTableAdapter = new dtsMedicalRecordsTableAdapters.DIAGNOSISTableAdapter();
            dtsMedicalRecordsTableAdapters.MEDICAL_DIRECTIONTableAdapter mEDICAL_DIRECTIONTableAdapter = new dtsMedicalRecordsTableAdapters.MEDICAL_DIRECTIONTableAdapter();
            dtsMedicalRecordsTableAdapters.MED_DIRECTION_CONTEXTTableAdapter mED_DIRECTION_CONTEXTTableAdapter = new dtsMedicalRecordsTableAdapters.MED_DIRECTION_CONTEXTTableAdapter();
            try
            {
                // Tables are filled in this order. A failure partway leaves the earlier tables
                // filled and returns false.
                mEDICAL_RECORDTableAdapter.Fill(_dtsMedicalRecords.MEDICAL_RECORD, _MedRec_ID);
                mEDICAL_RECORD_CONTEXTTableAdapter.Fill(_dtsMedicalRecords.MEDICAL_RECORD_CONTEXT, _MedRec_ID);
                dIAGNOSISTableAdapter.Fill(_dtsMedicalRecords.DIAGNOSIS, _MedRec_ID);
                mEDICAL_DIRECTIONTableAdapter.Fill(_dtsMedicalRecords.MEDICAL_DIRECTION, _MedRec_ID);
                mED_DIRECTION_CONTEXTTableAdapter.Fill(_dtsMedicalRecords.MED_DIRECTION_CONTEXT, _MedRec_ID);
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(exception, base.GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The new record gets its own data set, so the shared one is unaffected. The
        /// MEDICAL_RECORD row is added with AddMEDICAL_RECORDRow, which puts it in Added state, so
        /// the commit handler inserts it.
        /// </summary>
        public MedicalRecord CreateMedicalRecord(ReceptionDocument _Document, Worker _Worker, int _Doct_ID)
        {
            try
            {
                dtsMedicalRecords _dtsMedicalRecords = new dtsMedicalRecords();
                if (!this.FillMedicalRecord(_dtsMedicalRecords, 0))
                {
                    return null;
                }
                dtsMedicalRecords.MEDICAL_RECORDRow row = _dtsMedicalRecords.MEDICAL_RECORD.NewMEDICAL_RECORDRow();
                // The key is taken from the database's id generator under the name MedicalRecord
                // before the row is added, so the row carries its final id from the start.
                row.MED_REC_ID = ProgramStart.ClinicApp.CurrentDB.GetNewID("MedicalRecord");
                row.MED_REC_DATE = _Document.DocumentInfo.DOC_DATE;
                row.REC_DOC_ID = _Document.ReceptionDocumentRow.REC_DOC_ID;
                row.WORK_ID = _Worker.WorkerInfo.WORK_ID;
                // An explicit doctor id wins. Passing 0 falls back to the worker's first doctor,
                // for example _Doct_ID 0 stores GetFirstDoctor_ID().
                if (_Doct_ID != 0)
                {
                    row.DOCT_ID = _Doct_ID;
                }
                else
                {
                    row.DOCT_ID = _Worker.GetFirstDoctor_ID();
                }
                // The author comes from the logged-in user and the input time from the local clock
                // at creation, not at commit.
                row.MED_REC_AUTHOR = ProgramStart.ClinicApp.SecurityToken.User.F_IO;
                row.MED_REC_INPUT_DATE = DateTime.Now;
                _dtsMedicalRecords.MEDICAL_RECORD.AddMEDICAL_RECORDRow(row);
                MedicalRecord record = new MedicalRecord(_dtsMedicalRecords, _Document, _Worker);
                // These subscriptions route the record's save and cancel back to this instance's
                // handlers.
                record.OnCommitEvent += new MedicalRecord.CommitDelegate(this.OnCommitMedicalRecord);
                record.OnRollbackEvent += new MedicalRecord.RollbackDelegate(this.OnRollbackMedicalRecord);
                return record;
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(exception, base.GetType().Name, "");
                return null;
            }
        }

        /// <summary>
        /// Loads an existing record into a new data set. It returns null when filling fails or no
        /// MEDICAL_RECORD row matches the id. Unlike CreateMedicalRecord, it passes no worker to
        /// MedicalRecord.
        /// </summary>
        public MedicalRecord GetMedicalRecord(int _MedRec_ID, ReceptionDocument _Document = null)
        {
            try
            {
                dtsMedicalRecords _dtsMedicalRecords = new dtsMedicalRecords();
                if (!this.FillMedicalRecord(_dtsMedicalRecords, _MedRec_ID))
                {
                    return null;
                }
                if (_dtsMedicalRecords.MEDICAL_RECORD.Rows.Count == 0)
                {
                    return null;
                }
                // With no document supplied, the reception document is fetched using the DOC_ID
                // column of the first loaded row. If that value is not an int, or the document is
                // not a ReceptionDocument, the cast throws and the catch returns null.
                ReceptionDocument receptionDocument = _Document ?? ((ReceptionDocument)ProgramStart.ClinicApp.CurrentDB.Documents.GetDocument(DocType.Reception, (int)_dtsMedicalRecords.MEDICAL_RECORD.Rows[0]["DOC_ID"], null));
                MedicalRecord Result = new MedicalRecord(_dtsMedicalRecords, receptionDocument, null);
                Result.OnCommitEvent += new MedicalRecord.CommitDelegate(this.OnCommitMedicalRecord);
                Result.OnRollbackEvent += new MedicalRecord.RollbackDelegate(this.OnRollbackMedicalRecord);
                return Result;
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(exception, base.GetType().Name, "");
                return null;
            }
        }

        /// <summary>
        /// Looks up the owning record id with a scalar query, then loads the record exactly as
        /// GetMedicalRecord does. A direction with no record yields null before any table is
        /// filled.
        /// </summary>
        public MedicalRecord GetMedicalRecordForMedicalDirection(int _MedDir_ID, ReceptionDocument _Document = null)
        {
            try
            {
                dtsMedicalRecordsTableAdapters.QueriesTableAdapter queriesTableAdapter = new dtsMedicalRecordsTableAdapters.QueriesTableAdapter();
                int? medRec_ID = queriesTableAdapter.GetMedicalRecordForMedicalDirection(_MedDir_ID);
                if (!medRec_ID.HasValue)
                {
                    return null;
                }
                dtsMedicalRecords _dtsMedicalRecords = new dtsMedicalRecords();
                if (!this.FillMedicalRecord(_dtsMedicalRecords, medRec_ID.Value))
                {
                    return null;
                }
                if (_dtsMedicalRecords.MEDICAL_RECORD.Rows.Count == 0)
                {
                    return null;
                }
                ReceptionDocument receptionDocument = _Document ?? ((ReceptionDocument)ProgramStart.ClinicApp.CurrentDB.Documents.GetDocument(DocType.Reception, (int)_dtsMedicalRecords.MEDICAL_RECORD.Rows[0]["DOC_ID"], null));
                MedicalRecord Result = new MedicalRecord(_dtsMedicalRecords, receptionDocument, null);
                Result.OnCommitEvent += new MedicalRecord.CommitDelegate(this.OnCommitMedicalRecord);
                Result.OnRollbackEvent += new MedicalRecord.RollbackDelegate(this.OnRollbackMedicalRecord);
                return Result;
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(exception, base.GetType().Name, "");
                return null;
            }
        }

        /// <summary>
        /// The new state goes straight to the database as the enum's integer value. The shared data
        /// set is not refreshed, so loaded views keep the old state until reloaded.
        /// </summary>
        public bool ChangeMedicalDirectionState(int _MedDir_ID, MedDirectionsState _State)
        {
            try
            {
                dtsMedicalRecordsTableAdapters.QueriesTableAdapter queriesTableAdapter = new dtsMedicalRecordsTableAdapters.QueriesTableAdapter();
                queriesTableAdapter.ChangeMedicalDirectionState(_MedDir_ID, (int)_State);
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(exception, base.GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same as ChangeMedicalDirectionState, but every direction tied to the given document is
        /// updated in one query.
        /// </summary>
        public bool ChangeMedicalDirectionStateByDocument(int _Doc_ID, MedDirectionsState _State)
        {
            try
            {
                dtsMedicalRecordsTableAdapters.QueriesTableAdapter queriesTableAdapter = new dtsMedicalRecordsTableAdapters.QueriesTableAdapter();
                queriesTableAdapter.ChangeMedicalDirectionStateByDocument(_Doc_ID, (int)_State);
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(exception, base.GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Commit handler called by MedicalRecord. It writes the record's own data set to the
        /// database and reports failure both through the return value and through the ref
        /// exception.
        /// </summary>
        public bool OnCommitMedicalRecord(MedicalRecord _Record, ref Exception _Exception)
        {
            // Cleared first so a caller checking _Exception after success sees null.
            _Exception = null;
            try
            {
                dtsMedicalRecordsTableAdapters.MEDICAL_RECORDTableAdapter mEDICAL_RECORDTableAdapter = new dtsMedicalRecordsTableAdapters.MEDICAL_RECORDTableAdapter();
                dtsMedicalRecordsTableAdapters.MEDICAL_RECORD_CONTEXTTableAdapter mEDICAL_RECORD_CONTEXTTableAdapter = new dtsMedicalRecordsTableAdapters.MEDICAL_RECORD_CONTEXTTableAdapter();
                dtsMedicalRecordsTableAdapters.DIAGNOSISTableAdapter dIAGNOSISTableAdapter = new dtsMedicalRecordsTableAdapters.DIAGNOSISTableAdapter();
                dtsMedicalRecordsTableAdapters.MEDICAL_DIRECTIONTableAdapter mEDICAL_DIRECTIONTableAdapter = new dtsMedicalRecordsTableAdapters.MEDICAL_DIRECTIONTableAdapter();
                dtsMedicalRecordsTableAdapters.MED_DIRECTION_CONTEXTTableAdapter mED_DIRECTION_CONTEXTTableAdapter = new dtsMedicalRecordsTableAdapters.MED_DIRECTION_CONTEXTTableAdapter();
                // The manager is given only the two direction adapters, so UpdateAll saves
                // directions and their context. The record header, record context and diagnoses
                // are saved just before it by their own adapters, header first.
                dtsMedicalRecordsTableAdapters.TableAdapterManager tableAdapterManager = new dtsMedicalRecordsTableAdapters.TableAdapterManager();
                tableAdapterManager.MEDICAL_DIRECTIONTableAdapter = mEDICAL_DIRECTIONTableAdapter;
                tableAdapterManager.MED_DIRECTION_CONTEXTTableAdapter = mED_DIRECTION_CONTEXTTableAdapter;
                mEDICAL_RECORDTableAdapter.Update(_Record.dtsMedicalRecords.MEDICAL_RECORD);
                mEDICAL_RECORD_CONTEXTTableAdapter.Update(_Record.dtsMedicalRecords.MEDICAL_RECORD_CONTEXT);
                dIAGNOSISTableAdapter.Update(_Record.dtsMedicalRecords.DIAGNOSIS);
                tableAdapterManager.UpdateAll(_Record.dtsMedicalRecords);
            }
            catch (Exception exception)
            {
                ProgramStart.ClinicApp.SaveExceptionToLog(exception, base.GetType().Name, "");
                this.m_LastException = exception;
                _Exception = this.m_LastException;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Nothing is written or undone here. The handler always reports success with a null
        /// exception.
        /// </summary>
        public bool OnRollbackMedicalRecord(MedicalRecord _Record, ref Exception _Exception)
        {
            _Exception = null;
            return true;
        }

        /// <summary>
        /// Deletes straight in the database by id. It does not check for dependents, so callers run
        /// IsMedicalDirectionCanBeDeleted first.
        /// </summary>
        public bool DeleteMedicalDirection(int _MedDir_ID)
        {
            try
            {
                dtsMedicalRecordsTableAdapters.QueriesTableAdapter queriesTableAdapter = new dtsMedicalRecordsTableAdapters.QueriesTableAdapter();
                queriesTableAdapter.DeleteMedicalDirection(_MedDir_ID);
                return true;
            }
            catch (Exception exception)
            {
                ProgramStart.ClinicApp.SaveExceptionToLog(exception, base.GetType().Name, "");
                this.m_LastException = exception;
                return false;
            }
        }

        /// <summary>
        /// Like DeleteMedicalDirection, this deletes by id without a dependency check.
        /// IsMedicalRecordCanBeDeleted is the matching check.
        /// </summary>
        public bool DeleteMedicalRecord(int _MedRec_ID)
        {
            try
            {
                dtsMedicalRecordsTableAdapters.QueriesTableAdapter queriesTableAdapter = new dtsMedicalRecordsTableAdapters.QueriesTableAdapter();
                queriesTableAdapter.DeleteMedicalRecord(_MedRec_ID);
                return true;
            }
            catch (Exception exception)
            {
                ProgramStart.ClinicApp.SaveExceptionToLog(exception, base.GetType().Name, "");
                this.m_LastException = exception;
                return false;
            }
        }

        /// <summary>
        /// Returns true only when no dependent items are found for the record.
        /// _DocumentsInformation gets one " - " line per dependent. Example: two dependents with
        /// DOC_INFO A and B give false and " - A\n - B\n". A query error also returns false, so
        /// false alone does not mean dependents exist.
        /// </summary>
        public bool IsMedicalRecordCanBeDeleted(int _MedRec_ID, ref string _DocumentsInformation)
        {
            bool bCanBeDeleted = true;
            _DocumentsInformation = "";
            try
            {
                dtsMedicalRecordsTableAdapters.DEPENDED_ITEMSTableAdapter dEPENDED_ITEMSTableAdapter = new dtsMedicalRecordsTableAdapters.DEPENDED_ITEMSTableAdapter();
                dEPENDED_ITEMSTableAdapter.FillByMedicalRecord(this.m_dtsMedicalRecords.DEPENDED_ITEMS, _MedRec_ID);
                if (this.m_dtsMedicalRecords.DEPENDED_ITEMS.Rows.Count > 0)
                {
                    bCanBeDeleted = false;
                }
                // The text is built from every dependent row even though the count has already
                // decided the result, so the caller can show the full list.
                foreach (dtsMedicalRecords.DEPENDED_ITEMSRow current in this.m_dtsMedicalRecords.DEPENDED_ITEMS)
                {
                    _DocumentsInformation = _DocumentsInformation + " - " + current.DOC_INFO + "\n";
                }
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(exception, base.GetType().Name, "");
                return false;
            }
            return bCanBeDeleted;
        }

        /// <summary>
        /// Same check as IsMedicalRecordCanBeDeleted, but dependents are looked up by direction id.
        /// </summary>
        public bool IsMedicalDirectionCanBeDeleted(int _MedDir_ID, ref string _DocumentsInformation)
        {
            bool bCanBeDeleted = true;
            _DocumentsInformation = "";
            try
            {
                dtsMedicalRecordsTableAdapters.DEPENDED_ITEMSTableAdapter dEPENDED_ITEMSTableAdapter = new dtsMedicalRecordsTableAdapters.DEPENDED_ITEMSTableAdapter();
                dEPENDED_ITEMSTableAdapter.FillByMedicalDirection(this.m_dtsMedicalRecords.DEPENDED_ITEMS, _MedDir_ID);
                if (this.m_dtsMedicalRecords.DEPENDED_ITEMS.Rows.Count > 0)
                {
                    bCanBeDeleted = false;
                }
                foreach (dtsMedicalRecords.DEPENDED_ITEMSRow current in this.m_dtsMedicalRecords.DEPENDED_ITEMS)
                {
                    _DocumentsInformation = _DocumentsInformation + " - " + current.DOC_INFO + "\n";
                }
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(exception, base.GetType().Name, "");
                return false;
            }
            return bCanBeDeleted;
        }
    }
}
