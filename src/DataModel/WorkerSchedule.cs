using System;
using System.Collections.Generic;
using System.Linq;

using NorbeZa.Clinic;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Wraps the WORKER_SCHEDULE table of a dataset passed in by the caller; every load, edit and
    /// save works on that shared table. Failures are logged and kept in LastException instead of
    /// being thrown.
    /// </summary>
    class WorkerSchedule
    {
        dtsWorkerSchedule m_dtsWorkerSchedule;

        Exception m_LastException;
        public Exception LastException { get { return m_LastException; } }

        public System.Data.DataView DefaultDataView { get { return m_dtsWorkerSchedule.WORKER_SCHEDULE.DefaultView; } }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="_dtsWorkerSchedule">Набор данных, в котором будет работать класс</param>
        public WorkerSchedule(dtsWorkerSchedule _dtsWorkerSchedule)
        {
            m_dtsWorkerSchedule = _dtsWorkerSchedule;
            // FindRows in GetDataRowViewForTimePeriod searches the default view by its sort key,
            // so this sort on WORK_SCHED_ID must stay in place for that lookup to work.
            m_dtsWorkerSchedule.WORKER_SCHEDULE.DefaultView.Sort = "WORK_SCHED_ID";
        }

        /// <summary>
        /// Загружает временные промежутки по указанному периоду, а так же информацию о работниках,
        /// оказываемых услугах, кабенетах и филиалах клиники.
        /// </summary>
        /// <param name="_BeginDate">Начальная дата выбора</param>
        /// <param name="_EndDate">Конечная дата выбора</param>
        /// <param name="_Branch_ID">Код филиала. Если 0 или не задано, будут выбраны графики работников по всем филиалам.</param>
        /// <returns>Если загрузка прошла успешно, то истину, в противном случае ложь.</returns>
        public bool Load(DateTime _BeginDate, DateTime _EndDate, int _Branch_ID = 0)
        {
            try
            {
                NorbeZa.Clinic.dtsWorkerScheduleTableAdapters.WORKER_SCHEDULETableAdapter wstAdapter = new NorbeZa.Clinic.dtsWorkerScheduleTableAdapters.WORKER_SCHEDULETableAdapter();

                // The end date is stretched to the last second of its day, so periods starting on
                // that day are included; for a 10 March end the bound is 10 March 23:59:59. Fill
                // runs without a branch filter when the code is 0.
                if (_Branch_ID == 0)
                    wstAdapter.Fill(m_dtsWorkerSchedule.WORKER_SCHEDULE, _BeginDate.Date, _EndDate.Date.AddDays(1).AddSeconds(-1));
                else
                    wstAdapter.FillByBranch(m_dtsWorkerSchedule.WORKER_SCHEDULE, _BeginDate.Date, _EndDate.Date.AddDays(1).AddSeconds(-1), _Branch_ID);

                return true;
            }
            catch (Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
        }

        /// <summary>
        /// Формирует выборку временных промежутков для указанного работника
        /// </summary>
        /// <param name="_Work_ID">Код работника</param>
        /// <returns>Выборку временных промежутков</returns>
        public System.Data.DataView GetScheduleForWorker(int _Work_ID)
        {
            return new System.Data.DataView(m_dtsWorkerSchedule.WORKER_SCHEDULE)
            {
                RowFilter = "WORK_ID = " + _Work_ID.ToString()
            };
        }

        /// <summary>
        /// Формирует выборку временных промежутков для указанной даты
        /// </summary>
        /// <param name="_Date">Дата для поиска расписания</param>
        /// <param name="_Work_ID">Код работника для поиска расписания. Если не указан, будут проанализированы все работники.</param>
        /// <returns>Выборку временных промежутков</returns>
        public System.Data.DataView GetScheduleForDate(DateTime _Date, int _Work_ID = 0)
        {
            System.Data.DataView dview = new System.Data.DataView(m_dtsWorkerSchedule.WORKER_SCHEDULE);
            // The date is compared as the local short date string, so the filter follows the
            // current culture's date format.
            string filter = "WORK_SCHED_DATE = '" + _Date.Date.ToShortDateString() + "'";
            if (_Work_ID != 0)
                filter += " AND WORK_ID = " + _Work_ID.ToString();
            dview.RowFilter = filter;

            return dview;
        }

        /// <summary>
        /// Creates a period for the worker in the branch chosen in the user options and adds it to
        /// the table at once, so Rollback discards it. Returns null and records the error on
        /// failure.
        /// </summary>
        public dtsWorkerSchedule.WORKER_SCHEDULERow CreateNewTimePeriod(int _Work_ID)
        {
            try
            {
                Branch branch = ProgramStart.ClinicApp.CurrentDB.Branches.GetBranch(ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID);

                dtsWorkerSchedule.WORKER_SCHEDULERow newTimePeriodRow = m_dtsWorkerSchedule.WORKER_SCHEDULE.NewWORKER_SCHEDULERow();
                newTimePeriodRow.WORK_ID = _Work_ID;
                newTimePeriodRow.BRA_ID = branch.BranchInfo.BRA_ID;
                newTimePeriodRow.BRA_NAME = branch.BranchInfo.BRA_NAME;
                newTimePeriodRow.BRA_DISPLAY_NAME = branch.BranchInfo.BRA_DISPLAY_NAME;
                m_dtsWorkerSchedule.WORKER_SCHEDULE.AddWORKER_SCHEDULERow(newTimePeriodRow);

                return newTimePeriodRow;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
                return null;
            }
        }

        /// <summary>
        /// Returns null both when no row has this WORK_SCHED_ID and when the lookup throws.
        /// </summary>
        public System.Data.DataRowView GetDataRowViewForTimePeriod(dtsWorkerSchedule.WORKER_SCHEDULERow _TimePeriodRow)
        {
            try
            {
                System.Data.DataRowView[] findedRows = m_dtsWorkerSchedule.WORKER_SCHEDULE.DefaultView.FindRows(_TimePeriodRow.WORK_SCHED_ID);
                if ((findedRows == null)||(findedRows.Length == 0))
                    return null;
                else
                    return findedRows[0];
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
                return null;
            }
        }

        public bool DeleteTimePeriod(dtsWorkerSchedule.WORKER_SCHEDULERow _TimePeriodRow)
        {
            try
            {
                // Only marks the row as deleted; the database row is removed by Commit, and
                // Rollback restores it.
                _TimePeriodRow.Delete();
                return true;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
                return false;
            }
        }

        public bool Commit()
        {
            try
            {
                NorbeZa.Clinic.dtsWorkerScheduleTableAdapters.WORKER_SCHEDULETableAdapter wstAdapter = new NorbeZa.Clinic.dtsWorkerScheduleTableAdapters.WORKER_SCHEDULETableAdapter();
                // Sends every pending insert, update and delete in the table to the database in
                // one call.
                wstAdapter.Update(m_dtsWorkerSchedule.WORKER_SCHEDULE);
                return true;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
                return false;
            }
        }

        public bool Rollback()
        {
            try
            {
                // Undoes every unsaved change in the table, including rows made by
                // CreateNewTimePeriod and FillWorkerSchedule.
                m_dtsWorkerSchedule.WORKER_SCHEDULE.RejectChanges();
                return true;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
                return false;
            }
        }

        /// <summary>
        /// Формирует план работ исходя из графиков для сотрудника на указанный период
        /// </summary>
        /// <param name="_Worker">Сотрудник, для которого формируется расписание</param>
        /// <param name="_BeginDate">Начало периода</param>
        /// <param name="_EndDate">Конец периода</param>
        /// <param name="_StartWeekNumber">Номер недели графика, с которого будет начинаться план</param>
        /// <returns>Истину, если операция успешна, в противном случае ложь</returns>
        bool FillWorkerSchedule(Worker _Worker, DateTime _BeginDate, DateTime _EndDate, int _StartWeekNumber)
        {
            try
            {
                // A worker with no template keeps their existing rows untouched and counts as
                // success.
                WorkerScheduleTemplate wst = _Worker.ScheduleTemplate;
                if (!wst.IsTemplateExist)
                    return true;

                // удаление существующих элементов расписания в памяти
                System.Data.DataRow[] dr = m_dtsWorkerSchedule.WORKER_SCHEDULE.Select("WORK_ID = " + _Worker.WorkerInfo.WORK_ID.ToString());
                // Every loaded row of this worker is deleted, not only those inside the period,
                // before the template is expanded again.
                foreach (System.Data.DataRow row in dr)
                    row.Delete();

                int nCurrentWeekNumber = _StartWeekNumber;

                // The range is widened to whole weeks, so days before the start and after the end
                // of the period are filled too.
                DateTime endDate = Week.LastDateOfWeek(_EndDate);
                for (DateTime dayBeginWeek = Week.FirstDateOfWeek(_BeginDate); dayBeginWeek < endDate; dayBeginWeek = dayBeginWeek.AddDays(7))
                {
                    // Template weeks repeat cyclically: with 3 template weeks and start week 2,
                    // the plan goes 2, 3, 1, 2, 3, and so on. A start number above the week count
                    // begins at week 1.
                    if (nCurrentWeekNumber > wst.WeeksCount)
                        nCurrentWeekNumber = 1;
                    dtsWorker.WORKER_SCHEDULE_TEMPLATERow tRow = wst.GetTemplateForWeek(nCurrentWeekNumber);

                    // A template week with no row leaves that calendar week empty, but the week
                    // counter still moves on.
                    if (tRow != null)
                    {
                        foreach (dtsWorker.WORKER_SCHEDULE_TEMPLATE_CONTEXTRow wstc in tRow.GetWORKER_SCHEDULE_TEMPLATE_CONTEXTRows())
                        {
                            dtsWorkerSchedule.WORKER_SCHEDULERow newRow = m_dtsWorkerSchedule.WORKER_SCHEDULE.NewWORKER_SCHEDULERow();
                            newRow.WORK_ID = _Worker.WorkerInfo.WORK_ID;
                            // Day 1 is the first day of the week, so day 3 falls two days after
                            // it; only the time of day from the template's begin value is kept.
                            // For week start 4 March, day 3 and 09:30 the result is 6 March 09:30.
                            newRow.WORK_SCHED_BEGIN = dayBeginWeek.AddDays(wstc.WORK_SCHED_TEMP_CONT_DAY - 1).Date.AddTicks(wstc.WORK_SCHED_TEMP_CONT_BEGIN.TimeOfDay.Ticks);
                            // The end uses the same day as the begin, so an end time earlier than
                            // the begin time gives a period ending before it starts.
                            newRow.WORK_SCHED_END = dayBeginWeek.AddDays(wstc.WORK_SCHED_TEMP_CONT_DAY - 1).Date.AddTicks(wstc.WORK_SCHED_TEMP_CONT_END.TimeOfDay.Ticks);
                            newRow.WORK_SCHED_DATE = newRow.WORK_SCHED_BEGIN.Date;

                            // Copied through the indexer so DBNull values in optional template
                            // fields pass over without a typed getter throwing.
                            newRow["WORK_SCHED_COMMENT"] = wstc["WORK_SCHED_TEMP_CONT_COMMENT"];
                            newRow["SERV_ID"] = wstc["SERV_ID"];
                            newRow["SERV_NAME"] = wstc["SERV_NAME"];
                            newRow["BRA_ID"] = wstc["BRA_ID"];
                            newRow["BRA_NAME"] = wstc["BRA_NAME"];
                            newRow["BRA_DISPLAY_NAME"] = wstc["BRA_DISPLAY_NAME"];
                            newRow["CAB_ID"] = wstc["CAB_ID"];
                            newRow["CAB_NAME"] = wstc["CAB_NAME"];
                            newRow["CAB_NUMBER"] = wstc["CAB_NUMBER"];

                            m_dtsWorkerSchedule.WORKER_SCHEDULE.AddWORKER_SCHEDULERow(newRow);
                        }
                    }

                    nCurrentWeekNumber++;
                }

                return true;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
                return false;
            }
        }

        /// <summary>
        /// Формирует план работ исходя из графиков для списка сотрудников на указанный период.
        /// </summary>
        /// <param name="_Workers">Список сотрудников</param>
        /// <param name="_BeginDate">Начало периода</param>
        /// <param name="_EndDate">Конец периода</param>
        /// <param name="_StartWeekNumber">Номер недели графика, с которого будет начинаться план</param>
        /// <returns>Истину, если операция успешна, в противном случае ложь</returns>
        public bool FillWorkersSchedule(List<Worker> _Workers, DateTime _BeginDate, DateTime _EndDate, int _StartWeekNumber)
        {
            try
            {
                // Loads all branches for the whole weeks that FillWorkerSchedule regenerates, so each
                // worker's old rows are present to be deleted before the new ones are written.
                if (!Load(Week.FirstDateOfWeek(_BeginDate), Week.LastDateOfWeek(_EndDate)))
                    return false;
                
                foreach (Worker w in _Workers)
                {
                    // On the first failure nothing is saved, yet the rows already changed stay in
                    // the table until Rollback or the next Commit.
                    if(!FillWorkerSchedule(w, _BeginDate, _EndDate, _StartWeekNumber))
                        return false;
                }

                return Commit();
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
                return false;
            }
        }
    }
}
