/*
 * Reads dated work spans of staff from WORKER_SCHEDULE into dtsWorkerSchedule's WORKER_SCHEDULE
 * table, with service, cabinet and branch names joined in. It selects either all branches or one
 * branch, within a range of start times.
 */
using System;

namespace NorbeZa.Clinic.dtsWorkerScheduleTableAdapters
{
    /// <summary>
    /// Промежутки графика работы сотрудников (WORKER_SCHEDULE) с услугой, кабинетом и филиалом
    /// </summary>
    public class WORKER_SCHEDULETableAdapter : ClinicTableAdapter<dtsWorkerSchedule.WORKER_SCHEDULEDataTable>
    {
        /// <summary>
        /// The INNER JOIN on BRANCH means a span whose BRA_ID has no branch row is never loaded,
        /// while a missing service or cabinet only leaves those names null.
        /// </summary>
        private const string Select = "SELECT W.WORK_SCHED_ID, W.SERV_ID, W.WORK_ID, W.WORK_SCHED_BEGIN, W.WORK_SCHED_END, W.WORK_SCHED_DATE, W.WORK_SCHED_COMMENT, "
            + "S.SERV_NAME, W.BRA_ID, W.CAB_ID, C.CAB_NAME, C.CAB_NUMBER, B.BRA_NAME, B.BRA_DISPLAY_NAME FROM WORKER_SCHEDULE W "
            + "INNER JOIN BRANCH B ON B.BRA_ID = W.BRA_ID LEFT JOIN SERVICE S ON S.SERV_ID = W.SERV_ID LEFT JOIN CABINET C ON C.CAB_ID = W.CAB_ID";

        /// <summary>
        /// Only WORKER_SCHEDULE's own columns are passed to the base; the joined name columns are
        /// not in that list.
        /// </summary>
        public WORKER_SCHEDULETableAdapter()
            : base(Select, "WORKER_SCHEDULE", "WORK_SCHED_ID", true,
                "SERV_ID", "WORK_ID", "WORK_SCHED_BEGIN", "WORK_SCHED_END", "WORK_SCHED_DATE", "WORK_SCHED_COMMENT", "BRA_ID", "CAB_ID") { }

        /// <summary>
        /// Промежутки, начинающиеся с _BeginDate по _EndDate включительно
        /// </summary>
        public int Fill(dtsWorkerSchedule.WORKER_SCHEDULEDataTable _Table, DateTime _BeginDate, DateTime _EndDate)
        {
            // Only WORK_SCHED_BEGIN is compared, so a span that began before _BeginDate is left
            // out even if it runs past it. Both bounds are inclusive on the full date and time: an
            // _EndDate of a day at 00:00 excludes a span starting at 09:00 that day.
            return FillBy(_Table, Select + " WHERE W.WORK_SCHED_BEGIN >= @BEGIN_DATE AND W.WORK_SCHED_BEGIN <= @END_DATE",
                "@BEGIN_DATE", _BeginDate, "@END_DATE", _EndDate);
        }

        public int FillByBranch(dtsWorkerSchedule.WORKER_SCHEDULEDataTable _Table, DateTime _BeginDate, DateTime _EndDate, int _Bra_ID)
        {
            // The same start-time range as Fill, with BRA_ID added as a third bound parameter.
            return FillBy(_Table, Select + " WHERE W.WORK_SCHED_BEGIN >= @BEGIN_DATE AND W.WORK_SCHED_BEGIN <= @END_DATE AND W.BRA_ID = @BRA_ID",
                "@BEGIN_DATE", _BeginDate, "@END_DATE", _EndDate, "@BRA_ID", _Bra_ID);
        }
    }
}
