/*
 * Loads each table of dtsShedule for one request id through FillBy of ClinicTableAdapter. Schedule
 * rows are selected directly by MI_REQ_ID, and documents are selected through the schedules of
 * that request. The request summary uses SQL shared from the calculation adapters imported here.
 */
using NorbeZa.Clinic.dtsCalculationTableAdapters;

namespace NorbeZa.Clinic.dtsSheduleTableAdapters
{
    // Адаптеры графика: все таблицы читаются по заявке (MI_REQ_ID)

    public class SHEDULETableAdapter : ClinicTableAdapter<dtsShedule.SHEDULEDataTable>
    {
        private const string Select = "SELECT SHED_ID, MI_REQ_ID, SHED_BEGIN_DATE, SHED_END_DATE, SHED_PERSON_COUNT, SHED_COMMENT FROM SHEDULE";

        public SHEDULETableAdapter()
            : base(Select, "SHEDULE", "SHED_ID", false, "MI_REQ_ID", "SHED_BEGIN_DATE", "SHED_END_DATE", "SHED_PERSON_COUNT", "SHED_COMMENT") { }

        public int Fill(dtsShedule.SHEDULEDataTable _Table, int _MI_REQ_ID)
        {
            // The filter is appended to the shared Select text, and the request id travels as the
            // @MI_REQ_ID parameter rather than inside the SQL string.
            return FillBy(_Table, Select + " WHERE MI_REQ_ID = @MI_REQ_ID", "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    /// <summary>
    /// Сопроводительный документ графика заявки
    /// </summary>
    public class POSTDOCUMENTTableAdapter : ClinicTableAdapter<dtsShedule.POSTDOCUMENTDataTable>
    {
        private const string Select = "SELECT POSTDOC_ID, POSTDOC_TYPE_ID, POSTDOC_DATE, POSTDOC_AUTHOR FROM POSTDOCUMENT";

        public POSTDOCUMENTTableAdapter() : base(Select, "POSTDOCUMENT", "POSTDOC_ID", false, "POSTDOC_TYPE_ID", "POSTDOC_DATE", "POSTDOC_AUTHOR") { }

        public int Fill(dtsShedule.POSTDOCUMENTDataTable _Table, int _MI_REQ_ID)
        {
            // POSTDOCUMENT has no request column, so the subquery picks documents whose id is a
            // SHED_ID of that request; a request with no schedule yields none. The subquery reads
            // SHEDULE in the database, so this does not depend on the SHEDULE table having been
            // filled first.
            return FillBy(_Table, Select + " WHERE POSTDOC_ID IN (SELECT SHED_ID FROM SHEDULE WHERE MI_REQ_ID = @MI_REQ_ID)", "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    public class RequestInfoTableAdapter : ClinicTableAdapter<dtsShedule.RequestInfoDataTable>
    {
        public RequestInfoTableAdapter() : base(RequestInfoSql.Select) { }

        public int Fill(dtsShedule.RequestInfoDataTable _Table, int _MI_REQ_ID)
        {
            // No WHERE is appended here. RequestInfoSql.Select is used as it stands and @MI_REQ_ID
            // is only bound, so any filtering by request is carried by that shared text.
            return FillBy(_Table, RequestInfoSql.Select, "@MI_REQ_ID", _MI_REQ_ID);
        }
    }
}
