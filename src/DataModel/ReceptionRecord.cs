/*
 * Wraps one RECEPTION_RECORD row of a dtsReceptionRecords dataset, with an optional DataRowView
 * and a worker loaded on demand. It builds schedule, detail and full display texts from the row
 * plus doctor, state and worker lookups through ProgramStart.ClinicApp.CurrentDB. The Change
 * methods edit the row in memory only and cascade: a doctor change can clear services and unassign
 * the worker, and a new worker fills an empty duration. UpdateFormBasket aligns the child
 * RECEPTION_RECORD_SERVICES rows with a ServiceBasket and may recalculate the duration. Commit and
 * Rollback hand off to delegates set by the owner, and caught failures land in LastException and
 * yield false.
 */
using System;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Windows.Forms;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Объект записи на прием
    /// </summary>
    class ReceptionRecord
    {
        /// <summary>
        /// DataSet с записями 
        /// </summary>
        dtsReceptionRecords m_dtsReceptionRecords = null;

        /// <summary>
        /// Последняя ошибка объекта
        /// </summary>
        Exception m_LastException = null;
        /// <summary>
        /// Последняя ошибка объекта
        /// </summary>
        public Exception LastException { get { return m_LastException; } }

        /// <summary>
        /// DataSet с записями
        /// </summary>
        public dtsReceptionRecords dtsReceptionRecords { get { return m_dtsReceptionRecords; } }

        /// <summary>
        /// Строка записи на прием
        /// </summary>
        dtsReceptionRecords.RECEPTION_RECORDRow m_ReceptionRecordRow;

        /// <summary>
        /// Строковое представление записи на прием
        /// </summary>
        DataRowView m_ReceptionRecordRowView;

        /// <summary>
        /// Сотрудник
        /// </summary>
        Worker m_Worker;

        /// <summary>
        /// Сотрудник
        /// </summary>
        public Worker Worker
        {
            get
            {
                // The worker is loaded only when none is cached and WORK_ID is set, and the result
                // is cached. A null result leaves the cache empty, so the lookup runs again on the
                // next access.
                if (m_Worker == null && (!m_ReceptionRecordRow.IsWORK_IDNull()))
                {
                    m_Worker = ProgramStart.ClinicApp.CurrentDB.Workers.GetWorker(m_ReceptionRecordRow.WORK_ID);
                }
                return m_Worker;
            }
        }

        /// <summary>
        /// Строка записи на прием
        /// </summary>
        public dtsReceptionRecords.RECEPTION_RECORDRow ReceptionRecordRow { get { return m_ReceptionRecordRow; } }

        /// <summary>
        /// Строка записи на прием
        /// </summary>
        public DataRowView ReceptionRecordRowView { get { return m_ReceptionRecordRowView; } }

        // Информация о записи

        /// <summary>
        /// Краткая информация о записи на прием
        /// </summary>
        public string ShortInformation { get { return m_ReceptionRecordRow.PER_FIO; } }
        /// <summary>
        /// Информация о записи на прием: время и сотрудник к которому назначен прием
        /// </summary>
        public string ScheduleInformation
        {
            get
            {
                string sInfo = "";
                // Without a worker the text starts with a space. Unscheduled records show only the
                // date, and scheduled ones add the time from REC_REC_TIME.
                if (Worker != null)
                {
                    sInfo = Worker.F_IO;
                }
               
                sInfo += " " + m_ReceptionRecordRow.REC_REC_DATE.ToShortDateString();
                if (!m_ReceptionRecordRow.REC_REC_UNSCHEDULED)
                {
                    sInfo += " " + m_ReceptionRecordRow.REC_REC_TIME.ToShortTimeString();
                }
                return sInfo;
            }
        }

        /// <summary>
        /// Информация о записи на прием: пациент, предстоящие операции, запланированное время окончания записи
        /// </summary>
        public string DetailedInformation
        {
            get
            {
               string sInfo = "";

                // Nullable columns are tested by name with IsNull, because the typed properties
                // throw on DBNull.
                if (!m_ReceptionRecordRow.IsNull("BRA_DISPLAY_NAME"))
                {
                    sInfo = m_ReceptionRecordRow.BRA_DISPLAY_NAME + ":\n";
                }
                sInfo += m_ReceptionRecordRow.PER_FIO;
                if (!m_ReceptionRecordRow.IsNull("REC_REC_PHONE"))
                {
                    sInfo += ",\nтел. " + m_ReceptionRecordRow.REC_REC_PHONE;
                }
                if (!m_ReceptionRecordRow.IsNull("REC_REC_COMMENT"))
                {
                    sInfo += ".\nЖалобы: " + m_ReceptionRecordRow.REC_REC_COMMENT;
                }
                dtsReceptionRecords.RECEPTION_RECORD_SERVICESRow[] servRows = m_ReceptionRecordRow.GetRECEPTION_RECORD_SERVICESRows();
                if (servRows != null && servRows.Length > 0)
                {
                    sInfo += ".\nУслуги: ";
                    // Each service name is followed by a comma and a line break, so the list ends
                    // with a trailing separator.
                    foreach (dtsReceptionRecords.RECEPTION_RECORD_SERVICESRow servRow in servRows)
                    {
                        sInfo += servRow.SERV_NAME + ",\n";
                    }
                }

                return sInfo;
            }
        }
        /// <summary>
        /// Полная информация о записи на прием. 
        /// </summary>
        public string FullInformation
        {
            get
            {
                dtsDictionaries.DOCTORRow DOC = null;
                dtsCodificators.RECEPTION_RECORD_STATERow RES = null;
                // The doctor and state lookups stay null when their ID column is null, and their
                // lines are then left out of the text.
                if (!m_ReceptionRecordRow.IsDOCT_IDNull())
                {
                    DOC = ProgramStart.ClinicApp.CurrentDB.Doctors.FindByID(m_ReceptionRecordRow.DOCT_ID);
                }
                if (!m_ReceptionRecordRow.IsNull("REC_REC_STATE_ID"))
                {
                    RES = ProgramStart.ClinicApp.CurrentDB.Codificators.GetReceptionRecordStateByID(m_ReceptionRecordRow.REC_REC_STATE_ID);
                }
                string sInfo = "";

                if (!m_ReceptionRecordRow.IsNull("BRA_DISPLAY_NAME"))
                {
                    sInfo = m_ReceptionRecordRow.BRA_DISPLAY_NAME + ":\n";
                }

                // Reading Worker may trigger the lazy lookup. With no worker this line holds only
                // the label.
                sInfo += "Врач: " + (Worker != null ? Worker.F_IO : "") + "\n";
                if (DOC != null)
                {
                    sInfo += DOC.DOCT_NAME + "\n";
                }

                // Scheduled records take both the date and the time from REC_REC_TIME, while
                // unscheduled ones use REC_REC_DATE.
                if (m_ReceptionRecordRow.REC_REC_UNSCHEDULED)
                {
                    sInfo += "Дата приема: " + m_ReceptionRecordRow.REC_REC_DATE.ToShortDateString() + "\n";
                }
                else
                {
                    sInfo += "Дата и время приема: " + m_ReceptionRecordRow.REC_REC_TIME.ToShortDateString() + " " + m_ReceptionRecordRow.REC_REC_TIME.ToShortTimeString() + "\n";
                }
                sInfo += "\n";
                sInfo += "Пациент: " + m_ReceptionRecordRow.PER_FIO + "\n";
                // A missing phone or complaint still produces its line with a placeholder, unlike
                // DetailedInformation, which leaves those lines out.
                if (!m_ReceptionRecordRow.IsNull("REC_REC_PHONE"))
                {
                    sInfo += "тел.: " + m_ReceptionRecordRow.REC_REC_PHONE + "\n";
                }
                else
                {
                    sInfo += "тел.: -\n";
                }
                if (!m_ReceptionRecordRow.IsNull("REC_REC_COMMENT"))
                {
                    sInfo += "Жалобы: " + m_ReceptionRecordRow.REC_REC_COMMENT + "\n";
                }
                else
                {
                    sInfo += "Жалобы: нет данных\n";
                }
                dtsReceptionRecords.RECEPTION_RECORD_SERVICESRow[] servRows = m_ReceptionRecordRow.GetRECEPTION_RECORD_SERVICESRows();
                if (servRows != null && servRows.Length > 0)
                {
                    sInfo += "Услуги: ";
                    foreach (dtsReceptionRecords.RECEPTION_RECORD_SERVICESRow servRow in servRows)
                    {
                        sInfo += servRow.SERV_NAME + ",\n";
                    }
                }
                else
                {
                    sInfo += "Услуги: нет данных\n";
                }
                sInfo += "\n";
                if(RES != null)
                {
                    sInfo += "Статус записи: " + RES.REC_REC_STATE_NAME + "\n";
                }

                return sInfo;
            }
        }
        /// <summary>
        /// Продолжительность приема, мин.
        /// </summary>
        public int Duration
        {
            get
            {
                // A stored duration above zero wins. Otherwise the worker's default reception
                // duration is used, or 5 minutes when there is no worker. For example, a stored 0
                // and a worker default of 20 give 20.
                if (m_ReceptionRecordRow.IsNull("REC_REC_DURATION") || m_ReceptionRecordRow.REC_REC_DURATION <= 0)
                {
                    if (Worker == null)
                    {
                        // продолжительность приема по умолчанию, мин.
                        return 5;
                    }
                    else
                    {
                        return  Worker.WorkerInfo.WORK_RECEPTION_DURATION;
                    }
                }
                else
                {
                    return m_ReceptionRecordRow.REC_REC_DURATION;
                }
            }
        }
        /// <summary>
        /// Запланированное время окончания записи.
        /// </summary>
        public string DurationTimeText
        {
            get
            {
                // The result is today's midnight plus Duration, so it shows the length as a clock
                // time and ignores the record's own start time. For example, 90 minutes gives 1:30
                // in the short time format.
                DateTime StartTime = DateTime.Now;
                DateTime Date = StartTime.Date;
                DateTime EndTime = Date.AddMinutes(Duration);
                return EndTime.ToShortTimeString();
            }
        }

        /// <summary>
        /// The Exception is passed by ref so that a handler can fill the record's LastException
        /// directly. Commit and Rollback return the handler's result.
        /// </summary>
        public delegate bool CommitDelegate(ReceptionRecord _ReceptionRecord, ref Exception _Exception);
        public delegate bool RollbackDelegate(ReceptionRecord _ReceptionRecord, ref Exception _Exception);

        public CommitDelegate OnCommitEvent;
        public RollbackDelegate OnRollbackEvent;

        public ReceptionRecord(dtsReceptionRecords _dtsReceptionRecords, DataRowView _ReceptionRecordView, Worker _Worker = null)
        {
            m_dtsReceptionRecords = _dtsReceptionRecords;
            m_ReceptionRecordRowView = _ReceptionRecordView;
            // The view's row must belong to a RECEPTION_RECORD table, or the cast throws. A worker
            // passed in pre-fills the cache, so Worker does no lookup.
            m_ReceptionRecordRow = (dtsReceptionRecords.RECEPTION_RECORDRow)_ReceptionRecordView.Row;
            m_Worker = _Worker;

        }

        /// <summary>
        /// Устанавливает строку записи на прием встроке представления
        /// </summary>
        /// <param name="_ReceptionRecordView">Строка представления записи на прием</param>
        /// <returns>true - выполнено, false - ошибка</returns>
        public bool SetReceptionRecordRowView(DataRowView _ReceptionRecordView)
        {
            // The cached worker is kept as it is, so Worker goes on returning it until
            // ChangeWorker is called.
            m_ReceptionRecordRowView = _ReceptionRecordView;
            m_ReceptionRecordRow = (dtsReceptionRecords.RECEPTION_RECORDRow)_ReceptionRecordView.Row;
            return true;
        }

        /// <summary>
        /// Устанавливает запись на прием, исходя из переданной строки таблицы RECEPTION_RECORD
        /// </summary>
        /// <param name="_RecordRow">Строка таблицы RECEPTION_RECORD</param>
        /// <returns>true - выполнено, false - произошел сбой</returns>
        public bool SetReceptionRecordRow(dtsReceptionRecords.RECEPTION_RECORDRow _RecordRow)
        {
            m_ReceptionRecordRow = _RecordRow;
            // The view is dropped, so ReceptionRecordRowView returns null after this call.
            m_ReceptionRecordRowView = null;
            return true;
        }

        /// <summary>
        /// Изменяет врача в записи на прием
        /// </summary>
        /// <param name="_Doct_ID">ID врача</param>
        /// <returns>true - выполнено, false - произошла ошибка</returns>
        public bool ChangeDoctor(int _Doct_ID)
        {
            try
            {
                // A null DOCT_ID counts as 0, so assigning 0 to a record without a doctor is
                // treated as no change. The new ID is written before the comparison, whatever its
                // outcome.
                int OldDoctID = 0;
                if (!m_ReceptionRecordRow.IsNull("DOCT_ID"))
                {
                    OldDoctID = m_ReceptionRecordRow.DOCT_ID;
                }
                m_ReceptionRecordRow.DOCT_ID = _Doct_ID;
                if (OldDoctID != _Doct_ID)
                {
                    // Services are deleted and the worker removed only when the doctor really
                    // changes and the cached worker is not that doctor. ChangeWorker(null) then
                    // clears WORK_ID and WORK_FIO.
                    if(m_Worker != null && (!m_Worker.IsTheDoctor(_Doct_ID)))
                    {
                        ClearServices();
                        ChangeWorker(null);
                    }
                }
            }
            catch (Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Изменяет сотрудника в записи на прием
        /// </summary>
        /// <param name="_NewWorker">Новый сотрудник</param>
        /// <param name="_Doct_ID">ID врача (если > 0 - меняем одновременно)</param>
        /// <returns>true - выполнено, false - произошла ошибка</returns>
        public bool ChangeWorker(Worker _NewWorker, int _Doct_ID = 0)
        {
            try
            {
                // Re-assigning the worker already in WORK_ID returns at once. Passing null always
                // goes on and unassigns.
                if (_NewWorker != null && (!m_ReceptionRecordRow.IsNull("WORK_ID")) 
                    && m_ReceptionRecordRow.WORK_ID == _NewWorker.WorkerInfo.WORK_ID)
                {
                    return true;// нет смены сотрудника, нет необходимости выполнять операцию
                }

                m_Worker = _NewWorker;
                if (_NewWorker == null)
                {
                    // WORK_ID is set to DBNull through the indexer, because the typed property
                    // cannot take null.
                    m_ReceptionRecordRow["WORK_ID"] = DBNull.Value;
                    m_ReceptionRecordRow["WORK_FIO"] = "";
                }
                else
                {
                    m_ReceptionRecordRow.WORK_ID = _NewWorker.WorkerInfo.WORK_ID;
                    m_ReceptionRecordRow.WORK_FIO = _NewWorker.FIO;

                    // The worker's default duration is copied only when the record has none or 0,
                    // so a duration that is already set survives a worker change.
                    if (m_ReceptionRecordRow.IsNull("REC_REC_DURATION") || m_ReceptionRecordRow.REC_REC_DURATION == 0)
                    {
                        m_ReceptionRecordRow.REC_REC_DURATION = m_Worker.WorkerInfo.WORK_RECEPTION_DURATION;
                    }

                    // Если нужно - меняем врача в записи
                    if (_Doct_ID != 0)
                    {
                        m_ReceptionRecordRow.DOCT_ID = _Doct_ID;
                    }
                }
            }
            catch (Exception e)
            {
                // Unlike ChangeDoctor, this method stores the error but does not write it to the
                // log.
                m_LastException = e;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Изменяет филиал в записи на прием
        /// </summary>
        /// <param name="_Branch_ID">ID филиала</param>
        /// <returns>true - выполнено, false - произошла ошибка</returns>
        public bool ChangeBranch(int _Branch_ID)
        {
            try
            {
                // The new BRA_ID is stored before the branch lookup. When the lookup returns null,
                // the ID changes but BRA_NAME and BRA_DISPLAY_NAME keep the old branch's text, and
                // true is still returned.
                if (!ReceptionRecordRow.IsNull("BRA_ID") && _Branch_ID == ReceptionRecordRow.BRA_ID)
                {
                    return true; // нет необходимости менять филиал
                }
                ReceptionRecordRow.BRA_ID = _Branch_ID;
                Branch branch = ProgramStart.ClinicApp.CurrentDB.Branches.GetBranch(_Branch_ID);
                if (branch == null)
                {
                    return true; // если не смогли считать информацию о филиале, то так оставляем
                }
                ReceptionRecordRow.BRA_NAME = branch.BranchInfo.BRA_NAME;
                ReceptionRecordRow.BRA_DISPLAY_NAME = branch.BranchInfo.BRA_DISPLAY_NAME;
                
            }
            catch (Exception e)
            {
                m_LastException = e;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Изменяет Тип канала продаж в записи на прием.
        /// При изменении типа канала продаж тип оповещения меняется на указанный по умолчанию.
        /// </summary>
        /// <param name="_ChannelType">Новый Тип канала продаж</param>
        /// <returns>true - выполнено, false - произошла ошибка</returns>
        public bool ChangeSalesChannelType(SalesChannelType _ChannelType)
        {
            // This same-type check runs outside the try, comparing the enum's int value with
            // SAL_CHAN_TYPE_ID.
            if (!m_ReceptionRecordRow.IsNull("SAL_CHAN_TYPE_ID") && m_ReceptionRecordRow.SAL_CHAN_TYPE_ID == (int)_ChannelType)
            {
                return true;// нет смены типа канала продаж
            }

            try
            {
                // Every real change of channel type clears the referring worker's name and ID.
                m_ReceptionRecordRow.DIR_WORK_FIO = "";
                m_ReceptionRecordRow["DIR_WORK_ID"] = DBNull.Value;
                // Worker, ForeignWorker and Self map to fixed SalesChannels IDs, while Other and
                // None clear SAL_CHAN_ID. Any other enum value leaves SAL_CHAN_ID as it was.
                switch (_ChannelType)
                {
                    case SalesChannelType.Worker:
                        {
                            m_ReceptionRecordRow.SAL_CHAN_ID = SalesChannels.SalesChannelWorker;
                            break;
                        }
                    case SalesChannelType.ForeignWorker:
                        {
                            m_ReceptionRecordRow.SAL_CHAN_ID = SalesChannels.SalesChannelForeignWorker;
                            break;
                        }
                    case SalesChannelType.Self:
                        {
                            m_ReceptionRecordRow.SAL_CHAN_ID = SalesChannels.SalesChannelSelf;
                            break;
                        }
                    case SalesChannelType.Other:
                        {
                            m_ReceptionRecordRow["SAL_CHAN_ID"] = DBNull.Value;
                            break;
                        }
                    case SalesChannelType.None:
                        {
                            m_ReceptionRecordRow["SAL_CHAN_ID"] = DBNull.Value;
                            break;
                        }
                }

                // None clears the type column. Every other value, Other included, is stored as its
                // int.
                if (_ChannelType != SalesChannelType.None)
                {
                    m_ReceptionRecordRow.SAL_CHAN_TYPE_ID = (int)_ChannelType;
                }
                else
                {
                    m_ReceptionRecordRow["SAL_CHAN_TYPE_ID"] = DBNull.Value;
                }
            }
            catch (Exception e)
            {
                m_LastException = e;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Пересчитывает время выполения записи с учетом назначенных услуг. 
        /// При использовании общего метода, обязательно смотреть код обновления продолжительности записи в классе ReceptionRecordListCtrl, метод UpdateReceptionRecord 
        /// </summary>
        /// <returns>true - выполнено, false - ошибка</returns>
        public bool CalculateDuration()
        {
            try
            {
                int nDuration = 0;

                // Sums duration times count over service rows that are not deleted and have a
                // duration. For example, services of 15 min × 2 and 30 min × 1 give 60.
                foreach (dtsReceptionRecords.RECEPTION_RECORD_SERVICESRow serviceRow in m_ReceptionRecordRow.GetRECEPTION_RECORD_SERVICESRows())
                {
                    if (serviceRow.RowState != DataRowState.Deleted && !serviceRow.IsNull("SERV_DURATION"))
                    {
                        nDuration += serviceRow.SERV_DURATION * serviceRow.REC_REC_COUNT;
                    }
                }

                if (nDuration != 0)
                {
                    m_ReceptionRecordRow.REC_REC_DURATION = nDuration;
                }
                else
                {
                    // Zeroing first makes the Duration getter ignore the previously stored value
                    // and fall back to the worker's default or 5 minutes. That fallback is then
                    // written back.
                    m_ReceptionRecordRow.REC_REC_DURATION = 0;
                    m_ReceptionRecordRow.REC_REC_DURATION = Duration;
                }
            }
            catch (Exception e)
            {
                m_LastException = e;
                return false;
            }
            return true;
        }



        /// <summary>
        /// Применяет изменения к записям на прием
        /// </summary>
        /// <returns>true - выполнено, false - произошла ошибка</returns>
        public bool Commit()
        {
            // With no handler attached the call reports success without saving anything. The
            // handler gets m_LastException by ref to fill on failure.
            if (OnCommitEvent == null)
            {
                return true;
            }
            return OnCommitEvent(this, ref m_LastException);
        }

        /// <summary>
        /// Отменяет изменения записи на прием
        /// </summary>
        /// <returns>true - выполнено, false - произошла ошибка</returns>
        public bool Rollback()
        {
            // Same contract as Commit: with no handler nothing is undone and true is returned.
            if (OnRollbackEvent == null)
            {
                return true;
            }
            return OnRollbackEvent(this, ref m_LastException);
        }
        /// <summary>
        /// Удаляет назначенные врачом услуги
        /// </summary>
        /// <returns>true - выполнено, false - ошибка</returns>
        public bool ClearServices()
        {
            try 
            {
                // GetRECEPTION_RECORD_SERVICESRows returns an array, so deleting rows inside the
                // loop does not disturb it. DataRow.Delete removes newly added rows at once and
                // marks the others Deleted until the changes are saved.
                foreach (dtsReceptionRecords.RECEPTION_RECORD_SERVICESRow ServiceRow in m_ReceptionRecordRow.GetRECEPTION_RECORD_SERVICESRows())
                {
                    ServiceRow.Delete();
                }
            }
            catch(Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Обновляет назначенные услуги 
        /// </summary>
        /// <param name="_ServiceBasket">Корзина услуг с услугами, назначенными для приема</param>
        /// <returns>true - выполнено, false - ошибка</returns>
        public bool UpdateFormBasket(ServiceBasket _ServiceBasket)
        {
            try
            {
                // Сначала проверяем, не удалили ли врач услугу
                foreach (dtsReceptionRecords.RECEPTION_RECORD_SERVICESRow ServiceRow in m_ReceptionRecordRow.GetRECEPTION_RECORD_SERVICESRows())
                {
                    // In the first pass, each live service row is deleted when no basket row
                    // carries its REC_REC_SERV_ID. bFound stays true exactly in that case.
                    if (ServiceRow.RowState != DataRowState.Deleted)
                    {
                        bool bFound = true;
                        // A new view of the basket is built for every service row checked.
                        foreach (DataRowView BasketRowView in _ServiceBasket.CreateBasketRowDataView())
                        {
                            dtsDictionaries.ServiceBasketRowsRow SBRow = (dtsDictionaries.ServiceBasketRowsRow)BasketRowView.Row;
                            if (SBRow.ID == ServiceRow.REC_REC_SERV_ID)
                            {
                                bFound = false;
                                break;
                            }
                        }
                        if (bFound == true)
                        {
                            ServiceRow.Delete();
                        }
                    }
                }
                // теперь проверяем, не добавили ли вновь услугу
                foreach (DataRowView BasketRowView in _ServiceBasket.CreateBasketRowDataView())
                {
                    dtsDictionaries.ServiceBasketRowsRow SBRow = (dtsDictionaries.ServiceBasketRowsRow)BasketRowView.Row;
                    // In the second pass, a basket row with a nonzero ID points to an existing
                    // service row, whose count is updated. A row with a null or 0 ID is new and is
                    // built from the services dictionary; it is skipped when that service is not
                    // found.
                    if (!SBRow.IsIDNull() && SBRow.ID != 0)
                    {
                        dtsReceptionRecords.RECEPTION_RECORD_SERVICESRow ServiceRow = m_dtsReceptionRecords.RECEPTION_RECORD_SERVICES.FindByREC_REC_SERV_ID(SBRow.ID);
                        if (ServiceRow != null)
                        {
                            ServiceRow.REC_REC_COUNT = SBRow.COUNT;
                        }
                    }
                    else
                    {
                        dtsDictionaries.SERVICERow ServiceRow = ProgramStart.ClinicApp.CurrentDB.Services.GetServiceByID(SBRow.SERV_ID);
                        if (ServiceRow != null)
                        {
                            dtsReceptionRecords.RECEPTION_RECORD_SERVICESRow NewServicesRow = m_dtsReceptionRecords.RECEPTION_RECORD_SERVICES.NewRECEPTION_RECORD_SERVICESRow();
                            // Setting REC_REC_ID ties the new row to this record, so
                            // GetRECEPTION_RECORD_SERVICESRows returns it. A null service code is
                            // stored as an empty string.
                            NewServicesRow.REC_REC_ID = m_ReceptionRecordRow.REC_REC_ID;
                            NewServicesRow.SERV_ID = SBRow.SERV_ID;
                            NewServicesRow.SERV_NAME = ServiceRow.SERV_NAME;
                            if (!ServiceRow.IsSERV_CODENull())
                            {
                                NewServicesRow.SERV_CODE = ServiceRow.SERV_CODE;
                            }
                            else
                            {
                                NewServicesRow.SERV_CODE = "";
                            }
                            NewServicesRow.SERV_DURATION = ServiceRow.SERV_DURATION;
                            NewServicesRow.REC_REC_COUNT = SBRow.COUNT;

                            m_dtsReceptionRecords.RECEPTION_RECORD_SERVICES.AddRECEPTION_RECORD_SERVICESRow(NewServicesRow);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }

            // пересчитвыаем продолжительность, если это нужно
            if (ProgramStart.ClinicApp.Options.ReceptionOptions.nRecalculateReceptionDuration == 1)
            {
                return CalculateDuration();
            }

            return true;
        }

        public virtual string GetAuthorInformationString()
        {
            // Gives the author followed by the input date in parentheses. Each part is left out
            // when its column is null, and the result is an empty string when both are.
            string authorInformation = "";
            if (!ReceptionRecordRow .IsNull("REC_REC_AUTHOR"))
            {
                authorInformation = ReceptionRecordRow.REC_REC_AUTHOR;
            }
            if (!ReceptionRecordRow.IsNull("REC_REC_INPUT_DATE"))
            {
                authorInformation += " (" + ReceptionRecordRow.REC_REC_INPUT_DATE.ToShortDateString() + ")";
            }
            return authorInformation;
        }

    }
}
