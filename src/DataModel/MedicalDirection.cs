/*
 * Wraps one MEDICAL_DIRECTION row of a MedicalRecord together with its DataRowView, and edits it
 * in place: doctor, recommended worker, state, interval type and its service lines
 * (MED_DIRECTION_CONTEXT child rows). Commit and Rollback do no work themselves; they call
 * delegates attached by the owner and report success when none are attached. Every other change
 * writes straight into the row, catches failures into LastException and returns a bool.
 * UpdateFormBasket brings the service lines in line with a ServiceBasket by deleting, updating and
 * adding child rows.
 */
using System;
using System.Linq;

namespace NorbeZa.Clinic.DataModel
{
    class MedicalDirection
    {
        /// <summary>
        /// Handlers receive a ref to this object's LastException field, so a failure they record
        /// becomes visible through LastException.
        /// </summary>
        public delegate bool CommitDelegate(MedicalDirection _MedicalDirection, ref Exception _Exception);
        public delegate bool RollbackDelegate(MedicalDirection _MedicalDirection, ref Exception _Exception);

        #region Fields
        Exception m_LastException;

        dtsMedicalRecords.MEDICAL_DIRECTIONRow m_MedicalDirectionRow;
        System.Data.DataRowView m_MedicalDirectionRowView;
        MedicalRecord m_MedicalRecord;
        /// <summary>
        /// Cache for RecommendedWorker; ChangeRecommendedWorker keeps it in step with WORK_ID.
        /// </summary>
        Worker m_RecommendedWorker;
        #endregion

        #region Properties

        public Exception LastException
        {
            get
            {
                return m_LastException;
            }
        }

        public dtsMedicalRecords dtsMedicalRecords
        {
            get
            {
                return MedicalRecord.dtsMedicalRecords;
            }
        }

        public MedicalRecord MedicalRecord
        {
            get
            {
                return m_MedicalRecord;
            }
        }

        public Worker RecommendedWorker
        {
            get
            {
                // Loaded once from WORK_ID and then cached; it stays null while WORK_ID is null,
                // and a later direct write to WORK_ID does not refresh it.
                if (m_RecommendedWorker == null && !m_MedicalDirectionRow.IsWORK_IDNull())
                {
                    m_RecommendedWorker = ProgramStart.ClinicApp.CurrentDB.Workers.GetWorker(m_MedicalDirectionRow.WORK_ID);

                }
                return m_RecommendedWorker;
            }



        }

        /// <summary>
        /// Общая стоиомость услуг работ и товаров
        /// </summary>
        public double TotalSumm
        {
            get
            {
                double lSumTotal = 0;

                foreach (NorbeZa.Clinic.dtsMedicalRecords.MED_DIRECTION_CONTEXTRow DCrow in m_MedicalDirectionRow.GetMED_DIRECTION_CONTEXTRows())
                {
                    // Line total is cost × count, e.g. 2 × 150.25 + 1 × 99.99 = 400.49; the sum is
                    // rounded to 2 decimals with midpoints going to the even digit.
                    lSumTotal = lSumTotal + DCrow.MED_DIR_CONT_COST * DCrow.MED_DIR_CONT_COUNT;

                }
                lSumTotal = Math.Round(lSumTotal, 2, MidpointRounding.ToEven);
                return lSumTotal;
            }
        }

        public dtsMedicalRecords.MEDICAL_DIRECTIONRow MedicalDirectionRow
        {
            get
            {
                return m_MedicalDirectionRow;
            }
        }

        public System.Data.DataRowView MedicalDirectionRowView
        {
            get
            {
                return m_MedicalDirectionRowView;
            }
        }
        #endregion

        #region Constructors
        public MedicalDirection(MedicalRecord _MedicalRecord, dtsMedicalRecords.MEDICAL_DIRECTIONRow _MedicalDirectionRow, System.Data.DataRowView _MedicalDirectionRowView)
        {
            m_MedicalRecord = _MedicalRecord;
            m_MedicalDirectionRow = _MedicalDirectionRow;
            m_MedicalDirectionRowView = _MedicalDirectionRowView;
        }
        #endregion

        #region Events
        /// <summary>
        /// These are plain public delegate fields, not events: assigning replaces any earlier
        /// handler, and with several combined handlers only the last one's return value counts.
        /// </summary>
        public CommitDelegate OnCommitEvent;
        public RollbackDelegate OnRollbackEvent;
        #endregion

        #region Methods
        public bool Commit()
        {
            if (OnCommitEvent == null)
            {
                return true;
            }
            return OnCommitEvent(this, ref m_LastException);
        }

        /// <summary>
        /// Отменяет изменения
        /// </summary>
        /// <returns>
        /// True - отмена прошла удачно
        /// False - отмена прошла неудачно
        /// </returns>
        public bool Rollback()
        {
            if (OnRollbackEvent == null)
            {
                return true;
            }
            return OnRollbackEvent(this, ref m_LastException);
        }

        public bool Delete()
        {
            try
            {
                // Marks the row deleted; a row still in the Added state is removed from the table
                // at once. The change reaches the database only on commit.
                m_MedicalDirectionRow.Delete();
            }
            catch (Exception Ex)
            {
                m_LastException = Ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(Ex, this.GetType().Name, "");
                return false;
            }
            return true;
        }
        public virtual string GetAuthorInformationString()
        {
            // Gives "author (short date)". It starts with " (" when only the date is set, and is
            // empty when both are null. The date format follows the current culture.
            string OutStr = "";
            if (!m_MedicalDirectionRow.IsNull("MED_DIR_AUTHOR"))
            {
                OutStr = m_MedicalDirectionRow.MED_DIR_AUTHOR;
            }
            if (!m_MedicalDirectionRow.IsNull("MED_DIR_INPUT_DATE"))
            {
                OutStr = OutStr + " (" + m_MedicalDirectionRow.MED_DIR_INPUT_DATE.ToShortDateString() + ")";
            }

            return OutStr;
        }

        public bool ChangeIntervalTypeForRecommendedDate(IntervalType _IntervalType)
        {
            if (m_MedicalDirectionRow.INTERVAL_TYPE_ID_FOR_RECOMMENDED_DATE == (int)_IntervalType)
            {
                return true;
            }
            try
            {
                m_MedicalDirectionRow.INTERVAL_TYPE_ID_FOR_RECOMMENDED_DATE = (int)_IntervalType;
                // Every_Day clears the recommended date; other interval types keep whatever date
                // is set.
                if (_IntervalType == IntervalType.Every_Day)
                {
                    m_MedicalDirectionRow["MED_DIR_RECOMMENDED_DATE"] = System.DBNull.Value;
                }
            }
            catch (Exception Ex)
            {
                m_LastException = Ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(Ex, this.GetType().Name, "");
                return false;
            }
            return true;
        }

        public bool ChangeDoctor(int _Doct_ID)
        {
            try
            {
                // A null DOCT_ID counts as 0, so setting 0 on a row with no doctor is treated as
                // no change.
                int oldDoctID = 0;

                if (!m_MedicalDirectionRow.IsNull(dtsMedicalRecords.MEDICAL_DIRECTION.DOCT_IDColumn.ColumnName))
                {
                    oldDoctID = m_MedicalDirectionRow.DOCT_ID;
                }

                m_MedicalDirectionRow.DOCT_ID = _Doct_ID;

                // Only a real change of doctor clears the service lines and checks the worker.
                // Only the cached worker is checked: if RecommendedWorker was never read, the
                // field is null and WORK_ID is kept.
                if (oldDoctID != _Doct_ID)
                {
                    ClearServices();
                    if (m_RecommendedWorker != null && !m_RecommendedWorker.IsTheDoctor(_Doct_ID))
                    {
                        ChangeRecommendedWorker(null);
                    }
                }
            }
            catch (Exception Ex)
            {
                m_LastException = Ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(Ex, this.GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Изменение специалиста
        /// </summary>
        /// <param name="_NewWorker"></param>
        /// <returns></returns>
        public bool ChangeRecommendedWorker(Worker _NewWorker, int _Doct_ID = 0)
        {
            try
            {
                // Picking the worker already set returns at once, and _Doct_ID is ignored in that
                // case.
                if (_NewWorker != null && (!m_MedicalDirectionRow.IsNull("WORK_ID")) && m_MedicalDirectionRow.WORK_ID == _NewWorker.WorkerInfo.WORK_ID)
                {
                    return true;
                }

                m_RecommendedWorker = _NewWorker;

                if (_NewWorker == null)
                {
                    // Clearing the worker writes DBNull to WORK_ID but an empty string to
                    // WORK_FIO.
                    m_MedicalDirectionRow["WORK_ID"] = System.DBNull.Value;
                    m_MedicalDirectionRow["WORK_FIO"] = "";
                }
                else
                {
                    m_MedicalDirectionRow.WORK_ID = _NewWorker.WorkerInfo.WORK_ID;
                    m_MedicalDirectionRow.WORK_FIO = _NewWorker.FIO;
                    // A doctor id of 0 means "leave DOCT_ID as is"; it is applied only together
                    // with a non-null worker.
                    if (_Doct_ID != 0)
                    {
                        m_MedicalDirectionRow.DOCT_ID = _Doct_ID;
                    }
                }
            }
            catch (Exception Ex)
            {
                // Failures here and in ChangeState are stored but not written to the log.
                m_LastException = Ex;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Устанавливает состояние направления в АРМ процедурный 
        /// </summary>
        /// <param name="_State"></param>
        /// <returns></returns>
        public bool ChangeState(MedDirectionsState _State)
        {
            try
            {
                if (m_MedicalDirectionRow.MED_DIR_STATE_ID != (int)_State)
                {
                    m_MedicalDirectionRow.MED_DIR_STATE_ID = (int)_State;
                }

            }
            catch (Exception Ex)
            {
                m_LastException = Ex;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Очищает услуги (работы и товары) в мед направлении
        /// </summary>
        public bool ClearServices()
        {
            try
            {
                // GetChildRows returns an array snapshot, so deleting rows while iterating it is
                // allowed.
                foreach (dtsMedicalRecords.MED_DIRECTION_CONTEXTRow MDCR in m_MedicalDirectionRow.GetMED_DIRECTION_CONTEXTRows())
                {
                    MDCR.Delete();
                }
            }
            catch (Exception Ex)
            {
                m_LastException = Ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(Ex, this.GetType().Name, "");
                return false;
            }
            return true;
        }


        public bool UpdateFormBasket(ServiceBasket _ServiceBasket)
        {
            bool bNotInBasket;
            try
            {
                foreach (NorbeZa.Clinic.dtsMedicalRecords.MED_DIRECTION_CONTEXTRow DRow in m_MedicalDirectionRow.GetMED_DIRECTION_CONTEXTRows())
                {
                    // Rows already deleted are skipped, because reading columns of a deleted row
                    // throws.
                    if (DRow.RowState == System.Data.DataRowState.Deleted)
                    {
                        continue;
                    }
                    bNotInBasket = true;
                    // A new basket view is built for every line, so the cost grows with lines ×
                    // basket rows.
                    foreach (System.Data.DataRowView DView in _ServiceBasket.CreateBasketRowDataView())
                    {
                        dtsDictionaries.ServiceBasketRowsRow bRow = (dtsDictionaries.ServiceBasketRowsRow)DView.Row;
                        if (bRow.ID == DRow.MED_DIR_CONT_ID)
                        {
                            bNotInBasket = false;
                            break;
                        }
                    }

                    if (bNotInBasket)
                    {
                        DRow.Delete();
                    }
                }

                foreach (System.Data.DataRowView _DW in _ServiceBasket.CreateBasketRowDataView())
                {
                    dtsDictionaries.ServiceBasketRowsRow _DR = (dtsDictionaries.ServiceBasketRowsRow)_DW.Row;

                    // A null or zero basket ID marks a service not yet saved in this direction.
                    if ((!_DR.IsIDNull()) && _DR.ID != 0)
                    {
                        // The lookup is by primary key across the whole table, not only this
                        // direction's lines; an ID not found is silently skipped.
                        dtsMedicalRecords.MED_DIRECTION_CONTEXTRow nDR = dtsMedicalRecords.MED_DIRECTION_CONTEXT.FindByMED_DIR_CONT_ID(_DR.ID);
                        if (nDR != null)
                        {
                            nDR.MED_DIR_CONT_COUNT = _DR.COUNT;
                            nDR.MED_DIR_CONT_COST = _DR.COST;
                        }
                    }

                    else
                    {
                        dtsDictionaries.SERVICERow _sRow = ProgramStart.ClinicApp.CurrentDB.Services.GetServiceByID(_DR.SERV_ID);
                        // Basket rows whose service is no longer in the dictionary are dropped
                        // without error.
                        if (_sRow != null)
                        {

                            dtsMedicalRecords.MED_DIRECTION_CONTEXTRow DCR = dtsMedicalRecords.MED_DIRECTION_CONTEXT.NewMED_DIRECTION_CONTEXTRow();

                            DCR.MED_DIR_ID = m_MedicalDirectionRow.MED_DIR_ID;
                            DCR.SERV_ID = _DR.SERV_ID;
                            DCR.MED_DIR_CONT_COUNT = _DR.COUNT;
                            DCR.MED_DIR_CONT_COST = _DR.COST;
                            dtsMedicalRecords.MED_DIRECTION_CONTEXT.AddMED_DIRECTION_CONTEXTRow(DCR);
                        }
                    }

                }
            }
            catch (Exception Ex)
            {
                // Changes made before a failure stay in the dataset; the false result does not
                // undo them.
                this.m_LastException = Ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(Ex, this.GetType().Name, "");
                return false;
            }
            return true;
        }

        #endregion
    }
}
