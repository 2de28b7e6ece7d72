/*
 * Loads the dtsCalculation tables for one medical-inspection request. Each adapter holds its
 * select text and a Fill that passes @MI_REQ_ID, plus @PRICE_TYPE_ID or @MODE where needed, to
 * FillBy as name-value pairs. Tables that belong to a calculation are reached through CALCULATION:
 * documents by POSTDOC_ID among its CALC_ID values, and contexts and scheduled inspections by
 * joining it on CALC_ID. The SQL fragments for price type, headcounts and hazard names come from
 * RequestsSql, so those columns change with that class. Four adapters also pass a table name, a
 * key column, a flag and column names to the base; the other three pass only the select.
 */
using NorbeZa.Clinic.dtsRequestsTableAdapters;

namespace NorbeZa.Clinic.dtsCalculationTableAdapters
{
    // Адаптеры расчета: все таблицы читаются по заявке (MI_REQ_ID)

    /// <summary>
    /// Сведения заявки для расчета и графика
    /// </summary>
    internal static class RequestInfoSql
    {
        /// <summary>
        /// Reads one request together with the organization name from a LEFT JOIN, so a request
        /// without a matching organization still gives a row, with ORG_NAME null. The RequestsSql
        /// fragments are spliced into text where R is the request alias.
        /// </summary>
        public const string Select = "SELECT R.MI_REQ_ID, R.MI_REQ_NUMBER, R.MI_REQ_DATE, R.MI_TYPE_ID, R.MI_REQ_TYPE_ID, R.ORG_ID, O.ORG_NAME, R.CONT_ID, R.MEDORG_ID, "
            + RequestsSql.PriceType + " AS PRICE_TYPE_ID, " + RequestsSql.CountMan + " AS COUNT_MAN, " + RequestsSql.CountWoman + " AS COUNT_WOMAN "
            + "FROM MEDINSPECTION_REQUEST R LEFT JOIN ORGANIZATION O ON O.ORG_ID = R.ORG_ID WHERE R.MI_REQ_ID = @MI_REQ_ID";
    }

    public class RequestInfoTableAdapter : ClinicTableAdapter<dtsCalculation.RequestInfoDataTable>
    {
        /// <summary>
        /// Only the select is given to the base, and Fill passes the same text to FillBy again.
        /// </summary>
        public RequestInfoTableAdapter() : base(RequestInfoSql.Select) { }

        public int Fill(dtsCalculation.RequestInfoDataTable _Table, int _MI_REQ_ID)
        {
            return FillBy(_Table, RequestInfoSql.Select, "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    /// <summary>
    /// Сопроводительный документ расчета заявки
    /// </summary>
    public class POSTDOCUMENTTableAdapter : ClinicTableAdapter<dtsCalculation.POSTDOCUMENTDataTable>
    {
        private const string Select = "SELECT POSTDOC_ID, POSTDOC_TYPE_ID, POSTDOC_DATE, POSTDOC_AUTHOR FROM POSTDOCUMENT";

        /// <summary>
        /// Base arguments are the select, the table name, the key column, false and the remaining
        /// columns. The false flag pairs with POSTDOCUMENTDataTable declaring its key without the
        /// third argument.
        /// </summary>
        public POSTDOCUMENTTableAdapter() : base(Select, "POSTDOCUMENT", "POSTDOC_ID", false, "POSTDOC_TYPE_ID", "POSTDOC_DATE", "POSTDOC_AUTHOR") { }

        public int Fill(dtsCalculation.POSTDOCUMENTDataTable _Table, int _MI_REQ_ID)
        {
            // The subquery keeps documents whose id equals a CALC_ID of the request's
            // calculations. A request with no calculation loads no documents.
            return FillBy(_Table, Select + " WHERE POSTDOC_ID IN (SELECT CALC_ID FROM CALCULATION WHERE MI_REQ_ID = @MI_REQ_ID)", "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    public class CALCULATIONTableAdapter : ClinicTableAdapter<dtsCalculation.CALCULATIONDataTable>
    {
        private const string Select = "SELECT CALC_ID, MI_REQ_ID, PRICE_TYPE_ID FROM CALCULATION";

        public CALCULATIONTableAdapter() : base(Select, "CALCULATION", "CALC_ID", false, "MI_REQ_ID", "PRICE_TYPE_ID") { }

        public int Fill(dtsCalculation.CALCULATIONDataTable _Table, int _MI_REQ_ID)
        {
            // A request may have several calculations, and all of them load, since only MI_REQ_ID
            // filters.
            return FillBy(_Table, Select + " WHERE MI_REQ_ID = @MI_REQ_ID", "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    public class CALCULATION_CONTEXTTableAdapter : ClinicTableAdapter<dtsCalculation.CALCULATION_CONTEXTDataTable>
    {
        /// <summary>
        /// CALCULATION is joined only to filter by request, because CALCULATION_CONTEXT has no
        /// MI_REQ_ID of its own. The LEFT JOIN on HAZARD keeps contexts whose hazard row is
        /// missing.
        /// </summary>
        private const string Select = "SELECT CC.CALC_CONT_ID, CC.CALC_ID, CC.HAZ_ID, " + RequestsSql.HazName + " AS HAZ_NAME, CC.MAN_COUNT, CC.WOMAN_COUNT "
            + "FROM CALCULATION_CONTEXT CC INNER JOIN CALCULATION K ON K.CALC_ID = CC.CALC_ID LEFT JOIN HAZARD H ON H.HAZ_ID = CC.HAZ_ID "
            + "WHERE K.MI_REQ_ID = @MI_REQ_ID ORDER BY CC.CALC_CONT_ID";

        public CALCULATION_CONTEXTTableAdapter() : base(Select, "CALCULATION_CONTEXT", "CALC_CONT_ID", true, "CALC_ID", "HAZ_ID", "MAN_COUNT", "WOMAN_COUNT") { }

        public int Fill(dtsCalculation.CALCULATION_CONTEXTDataTable _Table, int _HazardNamesMode, int _MI_REQ_ID)
        {
            // The hazard-name mode is passed as @MODE. The select text written here names only
            // @MI_REQ_ID, so @MODE can take effect only through the spliced RequestsSql.HazName
            // fragment.
            return FillBy(_Table, Select, "@MODE", _HazardNamesMode, "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    /// <summary>
    /// Особые осмотры предварительной заявки с ценами их услуг в прейскуранте @PRICE_TYPE_ID
    /// </summary>
    public class RequestSpecialInspectionsTableAdapter : ClinicTableAdapter<dtsCalculation.RequestSpecialInspectionsDataTable>
    {
        /// <summary>
        /// INSP_NAME takes the name of the service's lowest-id inspection and falls back to
        /// SERVICE.SERV_NAME through ISNULL, so a service with no INSPECTION row still gets a name.
        /// Prices join PRICE_SERVICE only for the given price type and DEG_ID 0. Without such a
        /// row, both prices are NULL and the inspection is still listed.
        /// </summary>
        private const string Select = "SELECT I.MI_PREREQ_INSP_ID, I.SERV_ID, ISNULL(IN1.INSP_NAME, S.SERV_NAME) AS INSP_NAME, I.MI_PREREQ_INSP_COUNT, "
            + "I.MI_PREREQ_INSP_SEX, I.LIM_AGE_TYPE, I.MI_PREREQ_INSP_AGE, P.PRICE_SERV_VALUE_MAN AS PRICE_VALUE_MAN, P.PRICE_SERV_VALUE_WOMAN AS PRICE_VALUE_WOMAN "
            + "FROM MI_PREREQUEST_INSPECTIONS I LEFT JOIN SERVICE S ON S.SERV_ID = I.SERV_ID "
            + "LEFT JOIN INSPECTION IN1 ON IN1.INSP_ID = (SELECT MIN(IN2.INSP_ID) FROM INSPECTION IN2 WHERE IN2.SERV_ID = I.SERV_ID) "
            + "LEFT JOIN PRICE_SERVICE P ON P.SERV_ID = I.SERV_ID AND P.PRICE_TYPE_ID = @PRICE_TYPE_ID AND P.DEG_ID = 0 "
            + "WHERE I.MI_REQ_ID = @MI_REQ_ID ORDER BY I.MI_PREREQ_INSP_ID";

        public RequestSpecialInspectionsTableAdapter() : base(Select) { }

        public int Fill(dtsCalculation.RequestSpecialInspectionsDataTable _Table, int _MI_REQ_ID, int _PRICE_TYPE_ID)
        {
            return FillBy(_Table, Select, "@MI_REQ_ID", _MI_REQ_ID, "@PRICE_TYPE_ID", _PRICE_TYPE_ID);
        }
    }

    /// <summary>
    /// Осмотры, планируемые расчетом заявки
    /// </summary>
    public class SHEDULED_INSPECTIONTableAdapter : ClinicTableAdapter<dtsCalculation.SHEDULED_INSPECTIONDataTable>
    {
        /// <summary>
        /// Rows stay one per scheduled inspection, ordered by SHED_INSP_ID, so the same service can
        /// appear several times. SERV_NAME is null when the SERVICE row is missing.
        /// </summary>
        private const string Select = "SELECT SI.SHED_INSP_ID, SI.CALC_ID, SI.SERV_ID, S.SERV_NAME, SI.MAN_COUNT, SI.WOMAN_COUNT "
            + "FROM SHEDULED_INSPECTION SI INNER JOIN CALCULATION K ON K.CALC_ID = SI.CALC_ID LEFT JOIN SERVICE S ON S.SERV_ID = SI.SERV_ID "
            + "WHERE K.MI_REQ_ID = @MI_REQ_ID ORDER BY SI.SHED_INSP_ID";

        public SHEDULED_INSPECTIONTableAdapter() : base(Select, "SHEDULED_INSPECTION", "SHED_INSP_ID", true, "CALC_ID", "SERV_ID", "MAN_COUNT", "WOMAN_COUNT") { }

        public int Fill(dtsCalculation.SHEDULED_INSPECTIONDataTable _Table, int _MI_REQ_ID)
        {
            return FillBy(_Table, Select, "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    /// <summary>
    /// Позиции расчета заявки с ценами прейскуранта @PRICE_TYPE_ID: цена документа медосмотра подтипа заявки на всех
    /// ее лиц (ORDER_TYPE 1; DOCT_ID - тип документа позиции, его переносит в прейскурант Price.FillPrice) и планируемые осмотры с ценами их услуг (ORDER_TYPE 2); без цены в прейскуранте - с пустой ценой
    /// </summary>
    public class CalculationInspectionsTableAdapter : ClinicTableAdapter<dtsCalculation.CalculationInspectionsDataTable>
    {
        /// <summary>
        /// Two parts joined by UNION ALL, so duplicates are kept. Part 1 takes PRICE rows with
        /// DOCTYPE_ID 2 and SUBDOCTYPE_ID equal to 30 plus the request's MI_TYPE_ID (MI_TYPE_ID 4
        /// selects 34) and prices them for the request's whole headcount; its INNER JOIN yields no
        /// row when no such PRICE exists. Part 2 groups the scheduled inspections of all the
        /// request's calculations by service: rows of one service with 3 and 4 men give MAN_COUNT
        /// 7. Its INNER JOINs drop services that lack a SERVICE or INSPECTION row.
        /// </summary>
        private const string Select = "SELECT 1 AS ORDER_TYPE, PR.PRICE_ID AS SERV_ID, PR.SUBDOCTYPE_ID AS INSP_ID, PR.PRICE_NAME AS INSP_NAME, NULL AS INSP_OFFICE, "
            + "NULL AS INSPTYPE_ID, PR.DOCTYPE_ID AS DOCT_ID, V.PRICE_VALUE_MAN, V.PRICE_VALUE_WOMAN, " + RequestsSql.CountMan + " AS MAN_COUNT, "
            + RequestsSql.CountWoman + " AS WOMAN_COUNT, " + RequestsSql.CountMan + " * ISNULL(V.PRICE_VALUE_MAN, 0.0) + "
            + RequestsSql.CountWoman + " * ISNULL(V.PRICE_VALUE_WOMAN, 0.0) AS TOTAL_SUM "
            + "FROM MEDINSPECTION_REQUEST R INNER JOIN PRICE PR ON PR.DOCTYPE_ID = 2 AND PR.SUBDOCTYPE_ID = 30 + R.MI_TYPE_ID "
            + "LEFT JOIN PRICE_VALUE V ON V.PRICE_ID = PR.PRICE_ID AND V.PRICE_TYPE_ID = @PRICE_TYPE_ID WHERE R.MI_REQ_ID = @MI_REQ_ID "
            + "UNION ALL SELECT 2 AS ORDER_TYPE, SI.SERV_ID, I.INSP_ID, I.INSP_NAME, I.INSP_OFFICE, I.INSPTYPE_ID, S.DOCT_ID, "
            + "P.PRICE_SERV_VALUE_MAN AS PRICE_VALUE_MAN, P.PRICE_SERV_VALUE_WOMAN AS PRICE_VALUE_WOMAN, SUM(SI.MAN_COUNT) AS MAN_COUNT, "
            + "SUM(SI.WOMAN_COUNT) AS WOMAN_COUNT, SUM(SI.MAN_COUNT) * ISNULL(P.PRICE_SERV_VALUE_MAN, 0.0) + SUM(SI.WOMAN_COUNT) * ISNULL(P.PRICE_SERV_VALUE_WOMAN, 0.0) AS TOTAL_SUM "
            + "FROM SHEDULED_INSPECTION SI INNER JOIN CALCULATION K ON K.CALC_ID = SI.CALC_ID INNER JOIN SERVICE S ON S.SERV_ID = SI.SERV_ID "
            + "INNER JOIN INSPECTION I ON I.INSP_ID = (SELECT MIN(I2.INSP_ID) FROM INSPECTION I2 WHERE I2.SERV_ID = SI.SERV_ID) "
            + "LEFT JOIN PRICE_SERVICE P ON P.SERV_ID = SI.SERV_ID AND P.PRICE_TYPE_ID = @PRICE_TYPE_ID AND P.DEG_ID = 0 "
            + "WHERE K.MI_REQ_ID = @MI_REQ_ID "
            + "GROUP BY SI.SERV_ID, I.INSP_ID, I.INSP_NAME, I.INSP_OFFICE, I.INSPTYPE_ID, S.DOCT_ID, P.PRICE_SERV_VALUE_MAN, P.PRICE_SERV_VALUE_WOMAN "
            + "ORDER BY ORDER_TYPE, INSP_NAME";

        /// <summary>
        /// The select's final ORDER BY applies to the whole union, so ORDER_TYPE 1 rows come first
        /// and each type is sorted by INSP_NAME.
        /// </summary>
        public CalculationInspectionsTableAdapter() : base(Select) { }

        public int Fill(dtsCalculation.CalculationInspectionsDataTable _Table, int _MI_REQ_ID, int _PRICE_TYPE_ID)
        {
            // One @PRICE_TYPE_ID drives PRICE_VALUE in part 1 and PRICE_SERVICE in part 2, so both
            // kinds of row are priced from the same price type.
            return FillBy(_Table, Select, "@MI_REQ_ID", _MI_REQ_ID, "@PRICE_TYPE_ID", _PRICE_TYPE_ID);
        }
    }
}
