/*
 * Defines the ProfOsmotrs table that lists a request in the RepForm report, together with the
 * adapter that fills it: a single SELECT on MEDINSPECTION_REQUEST keyed by @MI_REQ_ID, with the
 * medical inspection type name, the organization and the number of people. The table lives in the
 * dtsRequests set, while the adapter sits alongside the report adapters.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Таблица ProfOsmotrs: заявка на медосмотр для отчета RepForm (остальные таблицы набора - в dtsRequests.cs).
    /// Конструктор набора данных добавляет ее в Tables
    /// </summary>
    public partial class dtsRequests
    {
        /// <summary>
        /// Looks the table up by name on every call, so it returns null if no table named
        /// "ProfOsmotrs" is in Tables.
        /// </summary>
        public ProfOsmotrsDataTable ProfOsmotrs { get { return (ProfOsmotrsDataTable)Tables["ProfOsmotrs"]; } }

        public class ProfOsmotrsDataTable : ClinicDataTable<ProfOsmotrsRow>
        {
            public ProfOsmotrsDataTable() : base("ProfOsmotrs")
            {
                Column("MI_REQ_ID", typeof(int));
                Column("MI_REQ_NUMBER", typeof(string));
                Column("MI_REQ_DATE", typeof(DateTime));
                Column("MI_TYPE_NAME", typeof(string));
                Column("ORG_NAME", typeof(string));
                Column("PER_COUNT", typeof(int));
            }
        }

        public class ProfOsmotrsRow : ClinicDataRow { internal ProfOsmotrsRow(DataRowBuilder _Builder) : base(_Builder) { } }
    }
}

namespace NorbeZa.Clinic.dtsReportsTableAdapters
{
    /// <summary>
    /// Заявка на медосмотр с видом медосмотра, организацией и числом лиц
    /// </summary>
    public class ProfOsmotrTableAdapter : ClinicTableAdapter<dtsRequests.ProfOsmotrsDataTable>
    {
        /// <summary>
        /// The subquery counts the request's entries in MEDINSPECTION_REQ_CONTEXT and gives 0 for a
        /// request with no people. The LEFT JOINs keep the request when it has no type or
        /// organization.
        /// </summary>
        private const string SQL = "SELECT R.MI_REQ_ID, R.MI_REQ_NUMBER, R.MI_REQ_DATE, T.MI_TYPE_NAME, O.ORG_NAME, " +
            "(SELECT COUNT(*) FROM dbo.MEDINSPECTION_REQ_CONTEXT C WHERE C.MI_REQ_ID = R.MI_REQ_ID) AS PER_COUNT " +
            "FROM dbo.MEDINSPECTION_REQUEST R LEFT JOIN dbo.MEDINSPECTION_TYPE T ON R.MI_TYPE_ID = T.MI_TYPE_ID " +
            "LEFT JOIN dbo.ORGANIZATION O ON R.ORG_ID = O.ORG_ID WHERE R.MI_REQ_ID = @MI_REQ_ID";

        public ProfOsmotrTableAdapter() : base(SQL) { }

        public int Fill(dtsRequests.ProfOsmotrsDataTable _Table, int _MI_REQ_ID) { return FillBy(_Table, SQL, "@MI_REQ_ID", _MI_REQ_ID); }
    }
}
