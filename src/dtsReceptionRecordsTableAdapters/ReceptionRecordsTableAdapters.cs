/*
 * Loads and saves the tables of dtsReceptionRecords against SQL Server. Each adapter keeps a
 * SELECT with no WHERE or ORDER BY. Its Fill method appends a filter to that SELECT and passes one
 * parameter to the base FillBy. The joined display columns come back for showing but are left out
 * of the column lists the adapters pass for saving. QueriesTableAdapter deletes a record directly
 * in the database, and TableAdapterManager saves records and their services in one call, records
 * first.
 */
using System.Data;

namespace NorbeZa.Clinic.dtsReceptionRecordsTableAdapters
{
    public class RECEPTION_RECORDTableAdapter : ClinicTableAdapter<dtsReceptionRecords.RECEPTION_RECORDDataTable>
    {
        /// <summary>
        /// Must stay free of WHERE and ORDER BY, because Fill appends its WHERE clause to it. All
        /// joins are LEFT, so a record with no person, worker, director or branch still loads. The
        /// CONCAT names leave a trailing space when the patronymic is NULL: surname S and name N
        /// give 'S N '.
        /// </summary>
        private const string Select = "SELECT R.REC_REC_ID, R.PER_ID, CONCAT(P.PER_SURNAME, ' ', P.PER_NAME, ' ', ISNULL(P.PER_PATRONIMIC, '')) AS PER_FIO, P.PER_BORN_DATE, "
            + "R.REC_REC_DATE, R.REC_REC_TIME, R.REC_REC_DURATION, R.REC_REC_UNSCHEDULED, R.REC_REC_STATE_ID, R.WORK_ID, "
            + "CONCAT(W.WORK_SURNAME, ' ', W.WORK_NAME, ' ', ISNULL(W.WORK_PATRONIMIC, '')) AS WORK_FIO, R.DOCT_ID, R.BRA_ID, B.BRA_NAME, B.BRA_DISPLAY_NAME, "
            + "R.REC_REC_PHONE, R.REC_REC_COMMENT, R.SAL_CHAN_TYPE_ID, R.SAL_CHAN_ID, R.DIR_WORK_ID, "
            + "CONCAT(DW.WORK_SURNAME, ' ', DW.WORK_NAME, ' ', ISNULL(DW.WORK_PATRONIMIC, '')) AS DIR_WORK_FIO, R.MED_DIR_ID, R.DOC_ID, R.REC_REC_AUTHOR, R.REC_REC_INPUT_DATE "
            + "FROM dbo.RECEPTION_RECORD R LEFT JOIN dbo.PERSON P ON P.PER_ID = R.PER_ID LEFT JOIN dbo.WORKER W ON W.WORK_ID = R.WORK_ID "
            + "LEFT JOIN dbo.WORKER DW ON DW.WORK_ID = R.DIR_WORK_ID LEFT JOIN dbo.BRANCH B ON B.BRA_ID = R.BRA_ID";

        /// <summary>
        /// After the key, this lists only dbo.RECEPTION_RECORD's own columns. The person, worker
        /// and director names and the branch names are absent because they come from joined tables.
        /// </summary>
        public RECEPTION_RECORDTableAdapter()
            : base(Select, "dbo.RECEPTION_RECORD", "REC_REC_ID", true, "PER_ID", "REC_REC_DATE", "REC_REC_TIME", "REC_REC_DURATION", "REC_REC_UNSCHEDULED",
                "REC_REC_STATE_ID", "WORK_ID", "DOCT_ID", "BRA_ID", "REC_REC_PHONE", "REC_REC_COMMENT", "SAL_CHAN_TYPE_ID", "SAL_CHAN_ID", "DIR_WORK_ID",
                "MED_DIR_ID", "DOC_ID", "REC_REC_AUTHOR", "REC_REC_INPUT_DATE") { }

        public int Fill(dtsReceptionRecords.RECEPTION_RECORDDataTable _Table, int _RecRec_ID)
        {
            // Passing 42 loads the record whose REC_REC_ID is 42, or no rows if there is none.
            return FillBy(_Table, Select + " WHERE R.REC_REC_ID = @REC_REC_ID", "@REC_REC_ID", _RecRec_ID);
        }
    }

    public class RECEPTION_RECORD_SERVICESTableAdapter : ClinicTableAdapter<dtsReceptionRecords.RECEPTION_RECORD_SERVICESDataTable>
    {
        private const string Select = "SELECT RS.REC_REC_SERV_ID, RS.REC_REC_ID, RS.SERV_ID, S.SERV_NAME, S.SERV_CODE, S.SERV_DURATION, RS.REC_REC_COUNT "
            + "FROM dbo.RECEPTION_RECORD_SERVICES RS LEFT JOIN dbo.SERVICE S ON S.SERV_ID = RS.SERV_ID";

        public RECEPTION_RECORD_SERVICESTableAdapter()
            : base(Select, "dbo.RECEPTION_RECORD_SERVICES", "REC_REC_SERV_ID", true, "REC_REC_ID", "SERV_ID", "REC_REC_COUNT") { }

        public int Fill(dtsReceptionRecords.RECEPTION_RECORD_SERVICESDataTable _Table, int _RecRec_ID)
        {
            // Orders by REC_REC_SERV_ID so service lines load in key order. An id with no services
            // loads no rows.
            return FillBy(_Table, Select + " WHERE RS.REC_REC_ID = @REC_REC_ID ORDER BY RS.REC_REC_SERV_ID", "@REC_REC_ID", _RecRec_ID);
        }
    }

    /// <summary>
    /// Работники со специальностями; в филиале - те, у кого в шаблоне графика есть работа в нем
    /// </summary>
    public class MED_WORKERSTableAdapter : ClinicTableAdapter<dtsReceptionRecords.MED_WORKERSDataTable>
    {
        /// <summary>
        /// The INNER JOINs drop specialty links whose worker or doctor row is absent. There is no
        /// ORDER BY here because the constructor and FillByBranch each append their own, after any
        /// WHERE.
        /// </summary>
        private const string Select = "SELECT WD.WORK_DOCT_ID, WD.WORK_ID, CONCAT(W.WORK_SURNAME, ' ', W.WORK_NAME, ' ', ISNULL(W.WORK_PATRONIMIC, '')) AS WORK_FIO, "
            + "WD.DOCT_ID, D.DOCT_NAME FROM dbo.WORKER_DOCTOR WD INNER JOIN dbo.WORKER W ON W.WORK_ID = WD.WORK_ID INNER JOIN dbo.DOCTOR D ON D.DOCT_ID = WD.DOCT_ID";

        public MED_WORKERSTableAdapter() : base(Select + " ORDER BY WORK_FIO, D.DOCT_NAME") { }

        public int FillByBranch(dtsReceptionRecords.MED_WORKERSDataTable _Table, int _Bra_ID)
        {
            // A _Bra_ID of 0 makes the condition true for every row and returns all pairs. Any
            // other value keeps only workers with at least one schedule template that has a
            // context in that branch, for example C.BRA_ID = 5 for 5. EXISTS keeps one row per
            // pair even when several templates match.
            return FillBy(_Table, Select + " WHERE @BRA_ID = 0 OR EXISTS (SELECT 1 FROM dbo.WORKER_SCHEDULE_TEMPLATE T "
                + "INNER JOIN dbo.WORKER_SCHEDULE_TEMPLATE_CONTEXT C ON C.WORK_SCHED_TEMP_ID = T.WORK_SCHED_TEMP_ID WHERE T.WORK_ID = WD.WORK_ID AND C.BRA_ID = @BRA_ID) "
                + "ORDER BY WORK_FIO, D.DOCT_NAME", "@BRA_ID", _Bra_ID);
        }
    }

    /// <summary>
    /// Хранимые процедуры записей на прием, как текстовые запросы с параметрами
    /// </summary>
    public class QueriesTableAdapter : ClinicTableAdapter
    {
        /// <summary>
        /// Запись на прием; ее услуги удаляет каскад внешнего ключа
        /// </summary>
        public int DeleteReceptionRecord(int? _RecRec_ID)
        {
            // This runs only against the database, so rows already loaded into a
            // dtsReceptionRecords stay there until the table is refilled.
            return ExecuteNonQuery("DELETE FROM dbo.RECEPTION_RECORD WHERE REC_REC_ID = @REC_REC_ID", "@REC_REC_ID", _RecRec_ID);
        }
    }

    /// <summary>
    /// Сохранение записи на прием и ее услуг в одной транзакции
    /// </summary>
    public class TableAdapterManager : ClinicTableAdapterManager
    {
        /// <summary>
        /// Both are null until set through the properties below, and UpdateAll passes them on as
        /// they are.
        /// </summary>
        private RECEPTION_RECORDTableAdapter m_RECEPTION_RECORDTableAdapter;
        private RECEPTION_RECORD_SERVICESTableAdapter m_RECEPTION_RECORD_SERVICESTableAdapter;

        public RECEPTION_RECORDTableAdapter RECEPTION_RECORDTableAdapter { get { return m_RECEPTION_RECORDTableAdapter; } set { m_RECEPTION_RECORDTableAdapter = value; } }
        public RECEPTION_RECORD_SERVICESTableAdapter RECEPTION_RECORD_SERVICESTableAdapter { get { return m_RECEPTION_RECORD_SERVICESTableAdapter; } set { m_RECEPTION_RECORD_SERVICESTableAdapter = value; } }

        public int UpdateAll(dtsReceptionRecords _DataSet)
        {
            // Adapters and tables are paired by position, records first. A new record is saved
            // before its services, whose REC_REC_ID then takes the database key through the
            // DataSet relation's cascade.
            return UpdateAll(new ClinicTableAdapter[] { m_RECEPTION_RECORDTableAdapter, m_RECEPTION_RECORD_SERVICESTableAdapter },
                new DataTable[] { _DataSet.RECEPTION_RECORD, _DataSet.RECEPTION_RECORD_SERVICES });
        }
    }
}
