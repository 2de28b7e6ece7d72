/*
 * Typed adapters that load one clinic document and its dependent rows into the dtsDocuments
 * tables. Each adapter holds a fixed SELECT text and passes it to ClinicTableAdapter, in most
 * cases together with a table name, a key column, a flag and a column list. Its Fill adds a WHERE
 * clause, sometimes with ORDER BY, and calls FillBy with a single integer parameter. Child tables
 * that store no DOC_ID (inspection context, reception context and reception materials) are
 * filtered through an INNER JOIN to their parent row, so callers still pass the document id.
 * QueriesTableAdapter returns single values through ExecuteScalar.
 */
namespace NorbeZa.Clinic.dtsDocumentsTableAdapters
{
    // Адаптеры документа: каждая таблица читается по документу (DOC_ID), таблицы справки на права -
    // по MR_DRIVE_ID. Таблицы документа заполнять в порядке ограничений набора данных:
    // RECEPTION_DOCUMENT, затем RECEPTION_DOCUMENT_CONTEXT, затем RECEPTION_DOCUMENT_MATERIAL;
    // MED_REFERENCE_DRIVE до таблиц его категорий и условий

    public class DOCUMENTTableAdapter : ClinicTableAdapter<dtsDocuments.DOCUMENTDataTable>
    {
        /// <summary>
        /// The two CASE expressions return NULL when the LEFT JOIN finds no person or worker.
        /// Without them CONCAT, which treats NULL arguments as empty strings, would return two
        /// spaces for a missing person or worker. For a person with surname A, name B and a NULL
        /// patronymic, PER_FIO comes out as "A B " with a trailing space. PER_FIO, PER_SEX and
        /// DIR_WORK_FIO come from joined tables and are absent from the constructor's column list.
        /// </summary>
        private const string Select = "SELECT D.DOC_ID, D.DOCTYPE_ID, D.SUBDOCTYPE_ID, D.DOC_NUMBER, D.DOC_DATE, D.PER_ID, "
            + "CASE WHEN P.PER_ID IS NULL THEN NULL ELSE CONCAT(P.PER_SURNAME, ' ', P.PER_NAME, ' ', ISNULL(P.PER_PATRONIMIC, '')) END AS PER_FIO, P.PER_SEX, "
            + "D.LEGAL_REP_ID, D.MEDORG_ID, D.BRA_ID, D.PRICE_TYPE_ID, D.DISC_ID, D.DIS_CARD_ID, D.DOC_SUM, D.DOC_SUM_DISCOUNT, "
            + "D.DOC_CONT_NUMBER, D.DOC_CONT_DATE, D.DOC_CONT_DATE_END, D.MED_COM_RES_ID, D.SAL_CHAN_TYPE_ID, D.SAL_CHAN_ID, D.DIR_WORK_ID, "
            + "CASE WHEN W.WORK_ID IS NULL THEN NULL ELSE CONCAT(W.WORK_SURNAME, ' ', ISNULL(W.WORK_NAME, ''), ' ', ISNULL(W.WORK_PATRONIMIC, '')) END AS DIR_WORK_FIO, "
            + "D.DOC_COMMENT, D.DOC_AUTHOR, D.DOC_INPUT_DATE "
            + "FROM DOCUMENT D LEFT JOIN PERSON P ON P.PER_ID = D.PER_ID LEFT JOIN WORKER W ON W.WORK_ID = D.DIR_WORK_ID";

        /// <summary>
        /// The column list names every D column of the query except DOC_ID, which goes separately
        /// as the key. The flag is false here and for MED_INSPECTION, but true for the other child
        /// adapters in this file.
        /// </summary>
        public DOCUMENTTableAdapter()
            : base(Select, "DOCUMENT", "DOC_ID", false, "DOCTYPE_ID", "SUBDOCTYPE_ID", "DOC_NUMBER", "DOC_DATE", "PER_ID", "LEGAL_REP_ID",
                  "MEDORG_ID", "BRA_ID", "PRICE_TYPE_ID", "DISC_ID", "DIS_CARD_ID", "DOC_SUM", "DOC_SUM_DISCOUNT", "DOC_CONT_NUMBER", "DOC_CONT_DATE",
                  "DOC_CONT_DATE_END", "MED_COM_RES_ID", "SAL_CHAN_TYPE_ID", "SAL_CHAN_ID", "DIR_WORK_ID", "DOC_COMMENT", "DOC_AUTHOR", "DOC_INPUT_DATE") { }

        public int Fill(dtsDocuments.DOCUMENTDataTable _Table, int _DOC_ID)
        {
            // Qualifies DOC_ID with the alias D because the query's FROM clause also joins PERSON
            // and WORKER. It filters on the key column named in the constructor, and no ORDER BY
            // is added.
            return FillBy(_Table, Select + " WHERE D.DOC_ID = @DOC_ID", "@DOC_ID", _DOC_ID);
        }
    }

    /// <summary>
    /// Материалы документа; материалы, добавленные вручную (без услуги), получают заголовок "Добавлено вручную"
    /// и тип услуги 100, как их заголовок в Document
    /// </summary>
    public class DOCUMENT_MATERIALTableAdapter : ClinicTableAdapter<dtsDocuments.DOCUMENT_MATERIALDataTable>
    {
        /// <summary>
        /// A material row whose SERV_ID is NULL, or points to no SERVICE row, gets the fallback
        /// name and service type. MAT_NAME prefers MAT_DISPLAY_NAME and uses MAT_NAME only when the
        /// display name is NULL. ROW_TYPE is the constant 1 and ROW_HEADER is a constant literal,
        /// so neither is read from any table.
        /// </summary>
        private const string Select = "SELECT M.DOC_MAT_ID, M.DOC_ID, M.SERV_ID, ISNULL(S.SERV_NAME, N'Добавлено вручную') AS SERV_NAME, "
            + "ISNULL(S.SERV_TYPE_ID, 100) AS SERV_TYPE_ID, M.MAT_ID, ISNULL(MT.MAT_DISPLAY_NAME, MT.MAT_NAME) AS MAT_NAME, M.DOC_MAT_NORM, M.DOC_MAT_NUMBER, "
            + "M.DOC_MAT_COST, M.DOC_MAT_COUNT, 1 AS ROW_TYPE, '' AS ROW_HEADER "
            + "FROM DOCUMENT_MATERIAL M LEFT JOIN SERVICE S ON S.SERV_ID = M.SERV_ID LEFT JOIN MATERIAL MT ON MT.MAT_ID = M.MAT_ID";

        /// <summary>
        /// Only the columns stored in DOCUMENT_MATERIAL are listed. The computed SERV_NAME,
        /// SERV_TYPE_ID, MAT_NAME, ROW_TYPE and ROW_HEADER are left out.
        /// </summary>
        public DOCUMENT_MATERIALTableAdapter()
            : base(Select, "DOCUMENT_MATERIAL", "DOC_MAT_ID", true, "DOC_ID", "SERV_ID", "MAT_ID", "DOC_MAT_NORM", "DOC_MAT_NUMBER", "DOC_MAT_COST", "DOC_MAT_COUNT") { }

        public int Fill(dtsDocuments.DOCUMENT_MATERIALDataTable _Table, int _DOC_ID)
        {
            // ORDER BY DOC_MAT_ID returns the materials in key order on every load.
            return FillBy(_Table, Select + " WHERE M.DOC_ID = @DOC_ID ORDER BY M.DOC_MAT_ID", "@DOC_ID", _DOC_ID);
        }
    }

    public class DOCUMENT_DIAGNOSISTableAdapter : ClinicTableAdapter<dtsDocuments.DOCUMENT_DIAGNOSISDataTable>
    {
        /// <summary>
        /// Only stored columns are selected. MKB_ID comes back as an id, with no joined name.
        /// </summary>
        private const string Select = "SELECT DOC_DIAG_ID, DOC_ID, DOC_DIAG_NUMBER, MKB_ID FROM DOCUMENT_DIAGNOSIS";

        public DOCUMENT_DIAGNOSISTableAdapter() : base(Select, "DOCUMENT_DIAGNOSIS", "DOC_DIAG_ID", true, "DOC_ID", "DOC_DIAG_NUMBER", "MKB_ID") { }

        public int Fill(dtsDocuments.DOCUMENT_DIAGNOSISDataTable _Table, int _DOC_ID)
        {
            // Diagnoses come back in DOC_DIAG_NUMBER order rather than key order. Rows with equal
            // numbers keep whatever relative order the server returns.
            return FillBy(_Table, Select + " WHERE DOC_ID = @DOC_ID ORDER BY DOC_DIAG_NUMBER", "@DOC_ID", _DOC_ID);
        }
    }

    /// <summary>
    /// Платежные документы, проведенные по документу: приход - поступление, расход - выплата
    /// </summary>
    public class PAY_DOCUMENTSTableAdapter : ClinicTableAdapter<dtsDocuments.PAY_DOCUMENTSDataTable>
    {
        /// <summary>
        /// A row whose PAY_OPER_ID is neither 1 nor 2 shows 0.0 in both sum columns. For example,
        /// PAY_OPER_ID = 2 with PAY_DOC_SUMM = 500 gives INCOME_SUMM 0.0 and EXPENSE_SUMM 500.
        /// PAY_OPER_ID and PAY_DOC_SUMM themselves are not selected.
        /// </summary>
        private const string Select = "SELECT PAY_DOC_ID, DOC_ID, "
            + "CASE WHEN PAY_OPER_ID = 1 THEN PAY_DOC_SUMM ELSE 0.0 END AS INCOME_SUMM, "
            + "CASE WHEN PAY_OPER_ID = 2 THEN PAY_DOC_SUMM ELSE 0.0 END AS EXPENSE_SUMM FROM PAY_DOCUMENT";

        /// <summary>
        /// Unlike the other adapters, this passes only the query, with no table name, key column,
        /// flag or column list.
        /// </summary>
        public PAY_DOCUMENTSTableAdapter() : base(Select) { }

        public int Fill(dtsDocuments.PAY_DOCUMENTSDataTable _Table, int _DOC_ID)
        {
            return FillBy(_Table, Select + " WHERE DOC_ID = @DOC_ID ORDER BY PAY_DOC_ID", "@DOC_ID", _DOC_ID);
        }
    }

    public class MED_INSPECTIONTableAdapter : ClinicTableAdapter<dtsDocuments.MED_INSPECTIONDataTable>
    {
        private const string Select = "SELECT MED_INSP_ID, DOC_ID, MI_REQ_ID, ORG_ID, CONT_ID, MI_TYPE_ID, MI_RES_ID, MED_INSP_REFERENCE_NUMBER, MED_INSP_NEXT_DATE FROM MED_INSPECTION";

        /// <summary>
        /// Passes false as the flag, the same value DOCUMENT passes.
        /// </summary>
        public MED_INSPECTIONTableAdapter()
            : base(Select, "MED_INSPECTION", "MED_INSP_ID", false, "DOC_ID", "MI_REQ_ID", "ORG_ID", "CONT_ID", "MI_TYPE_ID", "MI_RES_ID",
                  "MED_INSP_REFERENCE_NUMBER", "MED_INSP_NEXT_DATE") { }

        public int Fill(dtsDocuments.MED_INSPECTIONDataTable _Table, int _DOC_ID)
        {
            // There is no ORDER BY, so when a document has several inspections the server decides
            // their order.
            return FillBy(_Table, Select + " WHERE DOC_ID = @DOC_ID", "@DOC_ID", _DOC_ID);
        }
    }

    public class MED_INSPECTION_CONTEXTTableAdapter : ClinicTableAdapter<dtsDocuments.MED_INSPECTION_CONTEXTDataTable>
    {
        /// <summary>
        /// MED_INSPECTION_CONTEXT stores only MED_INSP_ID, so the INNER JOIN to MED_INSPECTION
        /// supplies M.DOC_ID for the filter. SERV_NAME comes through a LEFT JOIN and is NULL when
        /// no matching service exists.
        /// </summary>
        private const string Select = "SELECT C.MED_INSP_CONT_ID, C.MED_INSP_ID, C.SERV_ID, S.SERV_NAME, C.MED_INSP_CONT_USE, C.MED_INSP_CONT_DATE "
            + "FROM MED_INSPECTION_CONTEXT C INNER JOIN MED_INSPECTION M ON M.MED_INSP_ID = C.MED_INSP_ID LEFT JOIN SERVICE S ON S.SERV_ID = C.SERV_ID";

        public MED_INSPECTION_CONTEXTTableAdapter()
            : base(Select, "MED_INSPECTION_CONTEXT", "MED_INSP_CONT_ID", true, "MED_INSP_ID", "SERV_ID", "MED_INSP_CONT_USE", "MED_INSP_CONT_DATE") { }

        public int Fill(dtsDocuments.MED_INSPECTION_CONTEXTDataTable _Table, int _DOC_ID)
        {
            // Loads the context rows of every inspection of the document in one query, ordered by
            // context key.
            return FillBy(_Table, Select + " WHERE M.DOC_ID = @DOC_ID ORDER BY C.MED_INSP_CONT_ID", "@DOC_ID", _DOC_ID);
        }
    }

    /// <summary>
    /// This adapter and the government, migrant and pool adapters select only their key and DOC_ID,
    /// so their rows carry no further data.
    /// </summary>
    public class MED_REFERENCE_COMMISSIONTableAdapter : ClinicTableAdapter<dtsDocuments.MED_REFERENCE_COMMISSIONDataTable>
    {
        private const string Select = "SELECT MR_COMM_ID, DOC_ID FROM MED_REFERENCE_COMMISSION";

        public MED_REFERENCE_COMMISSIONTableAdapter() : base(Select, "MED_REFERENCE_COMMISSION", "MR_COMM_ID", true, "DOC_ID") { }

        public int Fill(dtsDocuments.MED_REFERENCE_COMMISSIONDataTable _Table, int _DOC_ID)
        {
            return FillBy(_Table, Select + " WHERE DOC_ID = @DOC_ID", "@DOC_ID", _DOC_ID);
        }
    }

    public class MED_REFERENCE_DRIVETableAdapter : ClinicTableAdapter<dtsDocuments.MED_REFERENCE_DRIVEDataTable>
    {
        /// <summary>
        /// MR_DRIVE_ID from these rows is the parameter that the category and condition adapters
        /// below take.
        /// </summary>
        private const string Select = "SELECT MR_DRIVE_ID, DOC_ID, MR_DRIVE_ORDER, MR_DRIVE_ACCESS FROM MED_REFERENCE_DRIVE";

        public MED_REFERENCE_DRIVETableAdapter() : base(Select, "MED_REFERENCE_DRIVE", "MR_DRIVE_ID", true, "DOC_ID", "MR_DRIVE_ORDER", "MR_DRIVE_ACCESS") { }

        public int Fill(dtsDocuments.MED_REFERENCE_DRIVEDataTable _Table, int _DOC_ID)
        {
            // No ORDER BY, so the server decides the order when a document has several drive rows.
            return FillBy(_Table, Select + " WHERE DOC_ID = @DOC_ID", "@DOC_ID", _DOC_ID);
        }
    }

    public class MED_REF_DRIVE_TRANSPORT_CATEGORYTableAdapter : ClinicTableAdapter<dtsDocuments.MED_REF_DRIVE_TRANSPORT_CATEGORYDataTable>
    {
        private const string Select = "SELECT MR_DRIVE_TRANSP_CAT_ID, MR_DRIVE_ID, TRANSP_CAT_ID FROM MED_REF_DRIVE_TRANSPORT_CATEGORY";

        public MED_REF_DRIVE_TRANSPORT_CATEGORYTableAdapter()
            : base(Select, "MED_REF_DRIVE_TRANSPORT_CATEGORY", "MR_DRIVE_TRANSP_CAT_ID", true, "MR_DRIVE_ID", "TRANSP_CAT_ID") { }

        /// <summary>
        /// Filters by MR_DRIVE_ID, not by document. A document with several MED_REFERENCE_DRIVE
        /// rows needs one call per drive row.
        /// </summary>
        public int Fill(dtsDocuments.MED_REF_DRIVE_TRANSPORT_CATEGORYDataTable _Table, int _MR_DRIVE_ID)
        {
            return FillBy(_Table, Select + " WHERE MR_DRIVE_ID = @MR_DRIVE_ID", "@MR_DRIVE_ID", _MR_DRIVE_ID);
        }
    }

    public class MED_REF_DRIVE_TRANSPORT_MED_CONDITIONTableAdapter : ClinicTableAdapter<dtsDocuments.MED_REF_DRIVE_TRANSPORT_MED_CONDITIONDataTable>
    {
        private const string Select = "SELECT MR_DRIVE_TRANSP_MED_COND_ID, MR_DRIVE_ID, TRANSP_MED_COND_ID FROM MED_REF_DRIVE_TRANSPORT_MED_CONDITION";

        public MED_REF_DRIVE_TRANSPORT_MED_CONDITIONTableAdapter()
            : base(Select, "MED_REF_DRIVE_TRANSPORT_MED_CONDITION", "MR_DRIVE_TRANSP_MED_COND_ID", true, "MR_DRIVE_ID", "TRANSP_MED_COND_ID") { }

        /// <summary>
        /// Same pattern as the category adapter: one call per MR_DRIVE_ID.
        /// </summary>
        public int Fill(dtsDocuments.MED_REF_DRIVE_TRANSPORT_MED_CONDITIONDataTable _Table, int _MR_DRIVE_ID)
        {
            return FillBy(_Table, Select + " WHERE MR_DRIVE_ID = @MR_DRIVE_ID", "@MR_DRIVE_ID", _MR_DRIVE_ID);
        }
    }

    public class MED_REFERENCE_GOVERNMENTTableAdapter : ClinicTableAdapter<dtsDocuments.MED_REFERENCE_GOVERNMENTDataTable>
    {
        private const string Select = "SELECT MR_GOV_ID, DOC_ID FROM MED_REFERENCE_GOVERNMENT";

        public MED_REFERENCE_GOVERNMENTTableAdapter() : base(Select, "MED_REFERENCE_GOVERNMENT", "MR_GOV_ID", true, "DOC_ID") { }

        public int Fill(dtsDocuments.MED_REFERENCE_GOVERNMENTDataTable _Table, int _DOC_ID)
        {
            return FillBy(_Table, Select + " WHERE DOC_ID = @DOC_ID", "@DOC_ID", _DOC_ID);
        }
    }

    public class MED_REFERENCE_MIGRANTTableAdapter : ClinicTableAdapter<dtsDocuments.MED_REFERENCE_MIGRANTDataTable>
    {
        private const string Select = "SELECT MR_MIGR_ID, DOC_ID FROM MED_REFERENCE_MIGRANT";

        public MED_REFERENCE_MIGRANTTableAdapter() : base(Select, "MED_REFERENCE_MIGRANT", "MR_MIGR_ID", true, "DOC_ID") { }

        public int Fill(dtsDocuments.MED_REFERENCE_MIGRANTDataTable _Table, int _DOC_ID)
        {
            return FillBy(_Table, Select + " WHERE DOC_ID = @DOC_ID", "@DOC_ID", _DOC_ID);
        }
    }

    public class MED_REFERENCE_POOLTableAdapter : ClinicTableAdapter<dtsDocuments.MED_REFERENCE_POOLDataTable>
    {
        private const string Select = "SELECT MR_POOL_ID, DOC_ID FROM MED_REFERENCE_POOL";

        public MED_REFERENCE_POOLTableAdapter() : base(Select, "MED_REFERENCE_POOL", "MR_POOL_ID", true, "DOC_ID") { }

        public int Fill(dtsDocuments.MED_REFERENCE_POOLDataTable _Table, int _DOC_ID)
        {
            return FillBy(_Table, Select + " WHERE DOC_ID = @DOC_ID", "@DOC_ID", _DOC_ID);
        }
    }

    public class MED_REFERENCE_SPORTTableAdapter : ClinicTableAdapter<dtsDocuments.MED_REFERENCE_SPORTDataTable>
    {
        /// <summary>
        /// Besides the key and DOC_ID, only MR_SPORT_SECTION is stored for this reference.
        /// </summary>
        private const string Select = "SELECT MR_SPORT_ID, DOC_ID, MR_SPORT_SECTION FROM MED_REFERENCE_SPORT";

        public MED_REFERENCE_SPORTTableAdapter() : base(Select, "MED_REFERENCE_SPORT", "MR_SPORT_ID", true, "DOC_ID", "MR_SPORT_SECTION") { }

        public int Fill(dtsDocuments.MED_REFERENCE_SPORTDataTable _Table, int _DOC_ID)
        {
            return FillBy(_Table, Select + " WHERE DOC_ID = @DOC_ID", "@DOC_ID", _DOC_ID);
        }
    }

    public class RECEPTION_DOCUMENTTableAdapter : ClinicTableAdapter<dtsDocuments.RECEPTION_DOCUMENTDataTable>
    {
        /// <summary>
        /// Links the document to a reception via REC_REC_ID, plus MED_DIR_ID, WORK_ID and DOCT_ID,
        /// all selected as plain ids without joins.
        /// </summary>
        private const string Select = "SELECT REC_DOC_ID, DOC_ID, REC_REC_ID, MED_DIR_ID, WORK_ID, DOCT_ID FROM RECEPTION_DOCUMENT";

        public RECEPTION_DOCUMENTTableAdapter()
            : base(Select, "RECEPTION_DOCUMENT", "REC_DOC_ID", true, "DOC_ID", "REC_REC_ID", "MED_DIR_ID", "WORK_ID", "DOCT_ID") { }

        public int Fill(dtsDocuments.RECEPTION_DOCUMENTDataTable _Table, int _DOC_ID)
        {
            return FillBy(_Table, Select + " WHERE DOC_ID = @DOC_ID", "@DOC_ID", _DOC_ID);
        }
    }

    public class RECEPTION_DOCUMENT_CONTEXTTableAdapter : ClinicTableAdapter<dtsDocuments.RECEPTION_DOCUMENT_CONTEXTDataTable>
    {
        /// <summary>
        /// Context rows hold only REC_DOC_ID, so the INNER JOIN to RECEPTION_DOCUMENT provides
        /// R.DOC_ID for filtering. SERV_NAME is NULL when the LEFT JOIN finds no service.
        /// </summary>
        private const string Select = "SELECT C.REC_DOC_CONT_ID, C.REC_DOC_ID, C.SERV_ID, S.SERV_NAME, C.REC_DOC_CONT_COUNT, C.REC_DOC_CONT_COST "
            + "FROM RECEPTION_DOCUMENT_CONTEXT C INNER JOIN RECEPTION_DOCUMENT R ON R.REC_DOC_ID = C.REC_DOC_ID LEFT JOIN SERVICE S ON S.SERV_ID = C.SERV_ID";

        public RECEPTION_DOCUMENT_CONTEXTTableAdapter()
            : base(Select, "RECEPTION_DOCUMENT_CONTEXT", "REC_DOC_CONT_ID", true, "REC_DOC_ID", "SERV_ID", "REC_DOC_CONT_COUNT", "REC_DOC_CONT_COST") { }

        public int Fill(dtsDocuments.RECEPTION_DOCUMENT_CONTEXTDataTable _Table, int _DOC_ID)
        {
            // Returns the context of every reception row of the document in one query, in
            // context-key order.
            return FillBy(_Table, Select + " WHERE R.DOC_ID = @DOC_ID ORDER BY C.REC_DOC_CONT_ID", "@DOC_ID", _DOC_ID);
        }
    }

    public class RECEPTION_DOCUMENT_MATERIALTableAdapter : ClinicTableAdapter<dtsDocuments.RECEPTION_DOCUMENT_MATERIALDataTable>
    {
        /// <summary>
        /// REC_DOC_CONT_ID ties each material to a context row, and REC_DOC_ID ties it to the
        /// reception row. As in DOCUMENT_MATERIAL, MAT_NAME prefers the display name and falls back
        /// to MAT_NAME when that is NULL.
        /// </summary>
        private const string Select = "SELECT M.REC_DOC_MAT_ID, M.REC_DOC_ID, M.REC_DOC_CONT_ID, M.MAT_ID, ISNULL(MT.MAT_DISPLAY_NAME, MT.MAT_NAME) AS MAT_NAME, "
            + "M.REC_DOC_MAT_COUNT, M.REC_DOC_MAT_COST "
            + "FROM RECEPTION_DOCUMENT_MATERIAL M INNER JOIN RECEPTION_DOCUMENT R ON R.REC_DOC_ID = M.REC_DOC_ID LEFT JOIN MATERIAL MT ON MT.MAT_ID = M.MAT_ID";

        public RECEPTION_DOCUMENT_MATERIALTableAdapter()
            : base(Select, "RECEPTION_DOCUMENT_MATERIAL", "REC_DOC_MAT_ID", true, "REC_DOC_ID", "REC_DOC_CONT_ID", "MAT_ID", "REC_DOC_MAT_COUNT", "REC_DOC_MAT_COST") { }

        public int Fill(dtsDocuments.RECEPTION_DOCUMENT_MATERIALDataTable _Table, int _DOC_ID)
        {
            // Filters through the joined reception row's DOC_ID, in material-key order.
            return FillBy(_Table, Select + " WHERE R.DOC_ID = @DOC_ID ORDER BY M.REC_DOC_MAT_ID", "@DOC_ID", _DOC_ID);
        }
    }

    /// <summary>
    /// Запросы документов: тип документа по коду, наименование подтипа документа
    /// </summary>
    public class QueriesTableAdapter : ClinicTableAdapter
    {
        public int? GetDocumentType(int _DOC_ID)
        {
            // DOCTYPE_ID is read straight from DOCUMENT, without loading the whole document row.
            object result = ExecuteScalar("SELECT DOCTYPE_ID FROM DOCUMENT WHERE DOC_ID = @DOC_ID", "@DOC_ID", _DOC_ID);
            // A null result becomes a null int?. Any other value goes through Convert.ToInt32,
            // which accepts whichever numeric type the provider returns, for example a short or a
            // long.
            return result == null ? (int?)null : System.Convert.ToInt32(result);
        }

        public string GetSubDocTypeName(int _SUBDOCTYPE_ID)
        {
            // The cast to string passes a null result through as null.
            return (string)ExecuteScalar("SELECT SUBDOCTYPE_NAME FROM SUBDOCTYPE WHERE SUBDOCTYPE_ID = @SUBDOCTYPE_ID", "@SUBDOCTYPE_ID", _SUBDOCTYPE_ID);
        }
    }
}
