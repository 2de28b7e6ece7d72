/*
 * Each class loads one complete lookup table from the dbo schema into its typed DataTable from
 * dtsCodificators, by passing a fixed SELECT text to the ClinicTableAdapter base constructor. None
 * of the queries has a WHERE clause or parameters, so every fetch returns all rows of its table,
 * sorted ascending by the first selected column. The classes share no state and need no call
 * order. They differ only in the SQL string and the table type named in the generic argument.
 */
namespace NorbeZa.Clinic.dtsCodificatorsTableAdapters
{
    // Адаптеры справочников-кодификаторов: только выборка

    public class DOCTYPETableAdapter : ClinicTableAdapter<dtsCodificators.DOCTYPEDataTable>
    {
        /// <summary>
        /// DOCTYPE is one of the few queries here with a third column: DOCTYPE_NAME_FULL is read
        /// alongside the short DOCTYPE_NAME. Dropping it from the select list means the full name
        /// is no longer brought back.
        /// </summary>
        public DOCTYPETableAdapter() : base("SELECT DOCTYPE_ID, DOCTYPE_NAME, DOCTYPE_NAME_FULL FROM dbo.DOCTYPE ORDER BY DOCTYPE_ID") { }
    }

    public class HAZARD_TYPETableAdapter : ClinicTableAdapter<dtsCodificators.HAZARD_TYPEDataTable>
    {
        /// <summary>
        /// The column names in this select list are the names the results carry. Renaming one here
        /// without the matching change on the typed table side breaks the link between the two.
        /// </summary>
        public HAZARD_TYPETableAdapter() : base("SELECT HAZTYPE_ID, HAZTYPE_NAME FROM dbo.HAZARD_TYPE ORDER BY HAZTYPE_ID") { }
    }

    public class INSPECTIONTYPETableAdapter : ClinicTableAdapter<dtsCodificators.INSPECTIONTYPEDataTable>
    {
        /// <summary>
        /// ORDER BY with no DESC sorts ascending. Stored ids 3, 1, 2 therefore arrive as 1, 2, 3,
        /// whatever order the rows were inserted in.
        /// </summary>
        public INSPECTIONTYPETableAdapter() : base("SELECT INSPTYPE_ID, INSPTYPE_NAME FROM dbo.INSPECTIONTYPE ORDER BY INSPTYPE_ID") { }
    }

    public class LIMITATION_AGE_TYPETableAdapter : ClinicTableAdapter<dtsCodificators.LIMITATION_AGE_TYPEDataTable>
    {
        /// <summary>
        /// Unlike its neighbours, this table's key column is LIM_AGE_TYPE, with no _ID suffix. It
        /// is both the first selected column and the sort key.
        /// </summary>
        public LIMITATION_AGE_TYPETableAdapter() : base("SELECT LIM_AGE_TYPE, LIM_AGE_TYPE_NAME FROM dbo.LIMITATION_AGE_TYPE ORDER BY LIM_AGE_TYPE") { }
    }

    public class MEDINSPECTION_TYPETableAdapter : ClinicTableAdapter<dtsCodificators.MEDINSPECTION_TYPEDataTable>
    {
        public MEDINSPECTION_TYPETableAdapter() : base("SELECT MI_TYPE_ID, MI_TYPE_NAME FROM dbo.MEDINSPECTION_TYPE ORDER BY MI_TYPE_ID") { }
    }

    public class MI_REQUEST_TYPETableAdapter : ClinicTableAdapter<dtsCodificators.MI_REQUEST_TYPEDataTable>
    {
        /// <summary>
        /// A constant query with no filter means every call fetches the whole MI_REQUEST_TYPE table
        /// again, not only rows that changed.
        /// </summary>
        public MI_REQUEST_TYPETableAdapter() : base("SELECT MI_REQ_TYPE_ID, MI_REQ_TYPE_NAME FROM dbo.MI_REQUEST_TYPE ORDER BY MI_REQ_TYPE_ID") { }
    }

    public class PERIODTableAdapter : ClinicTableAdapter<dtsCodificators.PERIODDataTable>
    {
        public PERIODTableAdapter() : base("SELECT PERIOD_ID, PERIOD_NAME FROM dbo.PERIOD ORDER BY PERIOD_ID") { }
    }

    public class PERSON_DOC_TYPETableAdapter : ClinicTableAdapter<dtsCodificators.PERSON_DOC_TYPEDataTable>
    {
        public PERSON_DOC_TYPETableAdapter() : base("SELECT PERSON_DOC_TYPE_ID, PERSON_DOC_TYPE_NAME FROM dbo.PERSON_DOC_TYPE ORDER BY PERSON_DOC_TYPE_ID") { }
    }

    public class MED_INSP_RESULTTableAdapter : ClinicTableAdapter<dtsCodificators.MED_INSP_RESULTDataTable>
    {
        /// <summary>
        /// Only two columns are read, the id and the name. Any other column the table holds is not
        /// loaded by this adapter.
        /// </summary>
        public MED_INSP_RESULTTableAdapter() : base("SELECT MI_RES_ID, MI_RES_NAME FROM dbo.MED_INSP_RESULT ORDER BY MI_RES_ID") { }
    }

    public class MED_INSP_RECOMMENDATIONTableAdapter : ClinicTableAdapter<dtsCodificators.MED_INSP_RECOMMENDATIONDataTable>
    {
        public MED_INSP_RECOMMENDATIONTableAdapter() : base("SELECT MI_RECOM_ID, MI_RECOM_NAME FROM dbo.MED_INSP_RECOMMENDATION ORDER BY MI_RECOM_ID") { }
    }

    public class CITIZENSHIPTableAdapter : ClinicTableAdapter<dtsCodificators.CITIZENSHIPDataTable>
    {
        public CITIZENSHIPTableAdapter() : base("SELECT CIT_ID, CIT_NAME FROM dbo.CITIZENSHIP ORDER BY CIT_ID") { }
    }

    public class DEGREETableAdapter : ClinicTableAdapter<dtsCodificators.DEGREEDataTable>
    {
        /// <summary>
        /// DEGREE follows the plain pattern: DEG_ID for ordering and DEG_NAME as the display text.
        /// </summary>
        public DEGREETableAdapter() : base("SELECT DEG_ID, DEG_NAME FROM dbo.DEGREE ORDER BY DEG_ID") { }
    }

    public class QUALIFICATIONTableAdapter : ClinicTableAdapter<dtsCodificators.QUALIFICATIONDataTable>
    {
        public QUALIFICATIONTableAdapter() : base("SELECT QUAL_ID, QUAL_NAME FROM dbo.QUALIFICATION ORDER BY QUAL_ID") { }
    }

    public class SERVICE_TYPETableAdapter : ClinicTableAdapter<dtsCodificators.SERVICE_TYPEDataTable>
    {
        public SERVICE_TYPETableAdapter() : base("SELECT SERV_TYPE_ID, SERV_TYPE_NAME FROM dbo.SERVICE_TYPE ORDER BY SERV_TYPE_ID") { }
    }

    public class PERSON_TYPETableAdapter : ClinicTableAdapter<dtsCodificators.PERSON_TYPEDataTable>
    {
        /// <summary>
        /// PERSON_TYPE rows come back sorted by PER_TYPE_ID, so the position of a row follows its
        /// id and not its name.
        /// </summary>
        public PERSON_TYPETableAdapter() : base("SELECT PER_TYPE_ID, PER_TYPE_NAME FROM dbo.PERSON_TYPE ORDER BY PER_TYPE_ID") { }
    }

    public class SPA_TREATMENT_TYPETableAdapter : ClinicTableAdapter<dtsCodificators.SPA_TREATMENT_TYPEDataTable>
    {
        public SPA_TREATMENT_TYPETableAdapter() : base("SELECT SPA_TREAT_TYPE_ID, SPA_TREAT_TYPE_NAME FROM dbo.SPA_TREATMENT_TYPE ORDER BY SPA_TREAT_TYPE_ID") { }
    }

    public class MED_INSP_DIAGNOSIS_TYPETableAdapter : ClinicTableAdapter<dtsCodificators.MED_INSP_DIAGNOSIS_TYPEDataTable>
    {
        public MED_INSP_DIAGNOSIS_TYPETableAdapter() : base("SELECT MI_DIAG_TYPE_ID, MI_DIAG_TYPE_NAME FROM dbo.MED_INSP_DIAGNOSIS_TYPE ORDER BY MI_DIAG_TYPE_ID") { }
    }

    public class RECEPTION_RECORD_STATETableAdapter : ClinicTableAdapter<dtsCodificators.RECEPTION_RECORD_STATEDataTable>
    {
        /// <summary>
        /// Besides id and name, REC_REC_STATE_COLOR is read for each record state. Removing it from
        /// the select list means the color is no longer loaded with the states.
        /// </summary>
        public RECEPTION_RECORD_STATETableAdapter() : base("SELECT REC_REC_STATE_ID, REC_REC_STATE_NAME, REC_REC_STATE_COLOR FROM dbo.RECEPTION_RECORD_STATE ORDER BY REC_REC_STATE_ID") { }
    }

    public class STATEMENT_TYPETableAdapter : ClinicTableAdapter<dtsCodificators.STATEMENT_TYPEDataTable>
    {
        public STATEMENT_TYPETableAdapter() : base("SELECT STATEMENT_TYPE_ID, STATEMENT_TYPE_NAME FROM dbo.STATEMENT_TYPE ORDER BY STATEMENT_TYPE_ID") { }
    }

    public class PRICE_CALCULATION_TYPETableAdapter : ClinicTableAdapter<dtsCodificators.PRICE_CALCULATION_TYPEDataTable>
    {
        /// <summary>
        /// To change which price calculation types are offered, edit the data in
        /// dbo.PRICE_CALCULATION_TYPE. The query itself picks every row.
        /// </summary>
        public PRICE_CALCULATION_TYPETableAdapter() : base("SELECT PRICE_CALC_TYPE_ID, PRICE_CALC_TYPE_NAME FROM dbo.PRICE_CALCULATION_TYPE ORDER BY PRICE_CALC_TYPE_ID") { }
    }

    public class MED_INSP_REJECTION_REASONTableAdapter : ClinicTableAdapter<dtsCodificators.MED_INSP_REJECTION_REASONDataTable>
    {
        public MED_INSP_REJECTION_REASONTableAdapter() : base("SELECT MI_RR_ID, MI_RR_NAME FROM dbo.MED_INSP_REJECTION_REASON ORDER BY MI_RR_ID") { }
    }

    public class PAY_DOCTYPETableAdapter : ClinicTableAdapter<dtsCodificators.PAY_DOCTYPEDataTable>
    {
        public PAY_DOCTYPETableAdapter() : base("SELECT PAY_DOCTYPE_ID, PAY_DOCTYPE_NAME FROM dbo.PAY_DOCTYPE ORDER BY PAY_DOCTYPE_ID") { }
    }

    public class PAY_OPERATIONTableAdapter : ClinicTableAdapter<dtsCodificators.PAY_OPERATIONDataTable>
    {
        /// <summary>
        /// An empty PAY_OPERATION table gives an empty result, not an error, since nothing in the
        /// query requires a row to exist.
        /// </summary>
        public PAY_OPERATIONTableAdapter() : base("SELECT PAY_OPER_ID, PAY_OPER_NAME FROM dbo.PAY_OPERATION ORDER BY PAY_OPER_ID") { }
    }

    public class SALARY_CALCULATION_FORMULATableAdapter : ClinicTableAdapter<dtsCodificators.SALARY_CALCULATION_FORMULADataTable>
    {
        public SALARY_CALCULATION_FORMULATableAdapter() : base("SELECT SAL_CALC_FORM_ID, SAL_CALC_FORM_NAME FROM dbo.SALARY_CALCULATION_FORMULA ORDER BY SAL_CALC_FORM_ID") { }
    }

    public class WORKER_POST_TYPETableAdapter : ClinicTableAdapter<dtsCodificators.WORKER_POST_TYPEDataTable>
    {
        /// <summary>
        /// Sorting is by WORK_POST_TYPE_ID. To list by WORK_POST_TYPE_NAME instead, change the
        /// ORDER BY clause here.
        /// </summary>
        public WORKER_POST_TYPETableAdapter() : base("SELECT WORK_POST_TYPE_ID, WORK_POST_TYPE_NAME FROM dbo.WORKER_POST_TYPE ORDER BY WORK_POST_TYPE_ID") { }
    }

    public class MED_COMISSION_RESULTTableAdapter : ClinicTableAdapter<dtsCodificators.MED_COMISSION_RESULTDataTable>
    {
        public MED_COMISSION_RESULTTableAdapter() : base("SELECT MED_COM_RES_ID, MED_COM_RES_NAME FROM dbo.MED_COMISSION_RESULT ORDER BY MED_COM_RES_ID") { }
    }

    public class TRANSPORT_CATEGORYTableAdapter : ClinicTableAdapter<dtsCodificators.TRANSPORT_CATEGORYDataTable>
    {
        /// <summary>
        /// TRANSP_CAT_OBSOLETE is selected but not filtered on, so retired categories are returned
        /// together with current ones. If they should be hidden, that has to happen after loading.
        /// TRANSP_CAT_CODE is read as a separate column from the name.
        /// </summary>
        public TRANSPORT_CATEGORYTableAdapter() : base("SELECT TRANSP_CAT_ID, TRANSP_CAT_CODE, TRANSP_CAT_NAME, TRANSP_CAT_OBSOLETE FROM dbo.TRANSPORT_CATEGORY ORDER BY TRANSP_CAT_ID") { }
    }

    public class TRANSPORT_MED_CONDITION_TYPETableAdapter : ClinicTableAdapter<dtsCodificators.TRANSPORT_MED_CONDITION_TYPEDataTable>
    {
        /// <summary>
        /// These rows are the types that TRANSPORT_MED_CONDITION refers to through
        /// TRANSP_MED_COND_TYPE_ID in the next query.
        /// </summary>
        public TRANSPORT_MED_CONDITION_TYPETableAdapter() : base("SELECT TRANSP_MED_COND_TYPE_ID, TRANSP_MED_COND_TYPE_NAME FROM dbo.TRANSPORT_MED_CONDITION_TYPE ORDER BY TRANSP_MED_COND_TYPE_ID") { }
    }

    public class TRANSPORT_MED_CONDITIONTableAdapter : ClinicTableAdapter<dtsCodificators.TRANSPORT_MED_CONDITIONDataTable>
    {
        /// <summary>
        /// Each condition carries TRANSP_MED_COND_TYPE_ID, which matches a row loaded by the
        /// adapter above. Loading both tables lets a condition be paired with its type name. As
        /// with transport categories, TRANSP_MED_COND_OBSOLETE is read but obsolete rows are not
        /// excluded.
        /// </summary>
        public TRANSPORT_MED_CONDITIONTableAdapter() : base("SELECT TRANSP_MED_COND_ID, TRANSP_MED_COND_NAME, TRANSP_MED_COND_TYPE_ID, TRANSP_MED_COND_OBSOLETE FROM dbo.TRANSPORT_MED_CONDITION ORDER BY TRANSP_MED_COND_ID") { }
    }

    public class SALES_CHANNEL_TYPETableAdapter : ClinicTableAdapter<dtsCodificators.SALES_CHANNEL_TYPEDataTable>
    {
        public SALES_CHANNEL_TYPETableAdapter() : base("SELECT SAL_CHAN_TYPE_ID, SAL_CHAN_TYPE_NAME FROM dbo.SALES_CHANNEL_TYPE ORDER BY SAL_CHAN_TYPE_ID") { }
    }

    public class MED_DIRECTION_STATETableAdapter : ClinicTableAdapter<dtsCodificators.MED_DIRECTION_STATEDataTable>
    {
        /// <summary>
        /// MED_DIRECTION_STATE rows are returned by MED_DIR_STATE_ID ascending.
        /// </summary>
        public MED_DIRECTION_STATETableAdapter() : base("SELECT MED_DIR_STATE_ID, MED_DIR_STATE_NAME FROM dbo.MED_DIRECTION_STATE ORDER BY MED_DIR_STATE_ID") { }
    }

    public class INTERVAL_TYPETableAdapter : ClinicTableAdapter<dtsCodificators.INTERVAL_TYPEDataTable>
    {
        public INTERVAL_TYPETableAdapter() : base("SELECT INTERVAL_TYPE_ID, INTERVAL_TYPE_NAME FROM dbo.INTERVAL_TYPE ORDER BY INTERVAL_TYPE_ID") { }
    }

    public class PROMOTION_FORMULATableAdapter : ClinicTableAdapter<dtsCodificators.PROMOTION_FORMULADataTable>
    {
        /// <summary>
        /// PROMOTION_FORMULA follows the same shape as the rest: all rows, id and name, sorted by
        /// PROMO_FORM_ID.
        /// </summary>
        public PROMOTION_FORMULATableAdapter() : base("SELECT PROMO_FORM_ID, PROMO_FORM_NAME FROM dbo.PROMOTION_FORMULA ORDER BY PROMO_FORM_ID") { }
    }
}
