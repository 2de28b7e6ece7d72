/*
 * Declares the data adapters for the clinic's dictionary tables in dtsDictionaries. Most adapters
 * only pass fixed arguments to the generic ClinicTableAdapter base: a SELECT statement, the table
 * name, the key column, a boolean flag and the remaining column names. A few adapters override
 * Fill or add a filtered fill; these call FillBy with the SQL text followed by alternating
 * parameter names and values. QueriesTableAdapter runs single-value queries through ExecuteScalar,
 * mostly counts of rows that reference a dictionary entry. TableAdapterManager passes its adapters
 * and the matching dataset tables, in parent-first order, to the base UpdateAll.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace NorbeZa.Clinic.dtsDictionariesTableAdapters
{
    /// <summary>
    /// The base arguments are, in order: the SELECT, the table name, the key column, a boolean flag
    /// (true here, as in most adapters), and the non-key columns. The key column is not repeated in
    /// that list, although the SELECT returns it first.
    /// </summary>
    public class BENEFITTableAdapter : ClinicTableAdapter<dtsDictionaries.BENEFITDataTable>
    {
        public BENEFITTableAdapter() : base("SELECT BEN_ID, BEN_CODE, BEN_NAME FROM BENEFIT ORDER BY BEN_NAME", "BENEFIT", "BEN_ID", true, "BEN_CODE", "BEN_NAME") { }
    }

    public class BLOODGROUPTableAdapter : ClinicTableAdapter<dtsDictionaries.BLOODGROUPDataTable>
    {
        /// <summary>
        /// Blood groups are sorted by key rather than by name, unlike most lookups in this file, so
        /// the list follows the numbering stored in the table.
        /// </summary>
        public BLOODGROUPTableAdapter() : base("SELECT BGROUP_ID, BGROUP_NAME FROM BLOODGROUP ORDER BY BGROUP_ID", "BLOODGROUP", "BGROUP_ID", true, "BGROUP_NAME") { }
    }

    public class CABINETTableAdapter : ClinicTableAdapter<dtsDictionaries.CABINETDataTable>
    {
        /// <summary>
        /// BRA_ID is a plain column here. Cabinets are sorted by CAB_NUMBER, so the order follows
        /// the number column's own type and collation.
        /// </summary>
        public CABINETTableAdapter() : base("SELECT CAB_ID, CAB_NAME, CAB_NUMBER, BRA_ID FROM CABINET ORDER BY CAB_NUMBER", "CABINET", "CAB_ID", true, "CAB_NAME", "CAB_NUMBER", "BRA_ID") { }
    }

    public class DEPARTMENTTableAdapter : ClinicTableAdapter<dtsDictionaries.DEPARTMENTDataTable>
    {
        public DEPARTMENTTableAdapter() : base("SELECT DEP_ID, DEP_NAME FROM DEPARTMENT ORDER BY DEP_NAME", "DEPARTMENT", "DEP_ID", true, "DEP_NAME") { }
    }

    public class DISABILITYTableAdapter : ClinicTableAdapter<dtsDictionaries.DISABILITYDataTable>
    {
        public DISABILITYTableAdapter() : base("SELECT DIS_ID, DIS_NAME FROM DISABILITY ORDER BY DIS_ID", "DISABILITY", "DIS_ID", true, "DIS_NAME") { }
    }

    public class DISCOUNTTableAdapter : ClinicTableAdapter<dtsDictionaries.DISCOUNTDataTable>
    {
        /// <summary>
        /// Discounts are listed by DISC_VALUE, so the list is ordered by amount and not by name.
        /// </summary>
        public DISCOUNTTableAdapter() : base("SELECT DISC_ID, DISC_NAME, DISC_VALUE FROM DISCOUNT ORDER BY DISC_VALUE", "DISCOUNT", "DISC_ID", true, "DISC_NAME", "DISC_VALUE") { }
    }

    public class DISCOUNT_CARD_TYPETableAdapter : ClinicTableAdapter<dtsDictionaries.DISCOUNT_CARD_TYPEDataTable>
    {
        /// <summary>
        /// DISC_ID links each card type to a row of DISCOUNT. Only the key is loaded, not the
        /// discount's name or value.
        /// </summary>
        public DISCOUNT_CARD_TYPETableAdapter() : base("SELECT DIS_CARD_TYPE_ID, DIS_CARD_TYPE_NAME, DISC_ID FROM DISCOUNT_CARD_TYPE ORDER BY DIS_CARD_TYPE_NAME", "DISCOUNT_CARD_TYPE", "DIS_CARD_TYPE_ID", true, "DIS_CARD_TYPE_NAME", "DISC_ID") { }
    }

    public class DISPENSARYGROUPTableAdapter : ClinicTableAdapter<dtsDictionaries.DISPENSARYGROUPDataTable>
    {
        public DISPENSARYGROUPTableAdapter() : base("SELECT DISGRP_ID, DISGRP_NAME FROM DISPENSARYGROUP ORDER BY DISGRP_ID", "DISPENSARYGROUP", "DISGRP_ID", true, "DISGRP_NAME") { }
    }

    public class MEASURETableAdapter : ClinicTableAdapter<dtsDictionaries.MEASUREDataTable>
    {
        public MEASURETableAdapter() : base("SELECT MEAS_ID, MEAS_NAME FROM MEASURE ORDER BY MEAS_NAME", "MEASURE", "MEAS_ID", true, "MEAS_NAME") { }
    }

    public class PAY_ACCOUNTTableAdapter : ClinicTableAdapter<dtsDictionaries.PAY_ACCOUNTDataTable>
    {
        public PAY_ACCOUNTTableAdapter() : base("SELECT PAY_ACC_ID, PAY_ACC_NAME FROM PAY_ACCOUNT ORDER BY PAY_ACC_NAME", "PAY_ACCOUNT", "PAY_ACC_ID", true, "PAY_ACC_NAME") { }
    }

    public class PAY_CASHTableAdapter : ClinicTableAdapter<dtsDictionaries.PAY_CASHDataTable>
    {
        /// <summary>
        /// LEFT JOIN keeps cash desks that have no PAY_ACC_ID; for those rows PAY_ACC_NAME comes
        /// back NULL. PAY_ACC_NAME is read for display but is left out of the column list given to
        /// the base, unlike PAY_ACC_ID.
        /// </summary>
        public PAY_CASHTableAdapter() : base("SELECT C.PAY_CASH_ID, C.PAY_CASH_NAME, C.PAY_ACC_ID, A.PAY_ACC_NAME FROM PAY_CASH C LEFT JOIN PAY_ACCOUNT A ON A.PAY_ACC_ID = C.PAY_ACC_ID ORDER BY C.PAY_CASH_NAME",
            "PAY_CASH", "PAY_CASH_ID", true, "PAY_CASH_NAME", "PAY_ACC_ID") { }
    }

    public class PAY_TERMINALTableAdapter : ClinicTableAdapter<dtsDictionaries.PAY_TERMINALDataTable>
    {
        /// <summary>
        /// Built like PAY_CASH: a LEFT JOIN to PAY_ACCOUNT adds PAY_ACC_NAME, and only PAY_ACC_ID
        /// is listed among the base columns.
        /// </summary>
        public PAY_TERMINALTableAdapter() : base("SELECT T.PAY_TERM_ID, T.PAY_TERM_NAME, T.PAY_ACC_ID, A.PAY_ACC_NAME FROM PAY_TERMINAL T LEFT JOIN PAY_ACCOUNT A ON A.PAY_ACC_ID = T.PAY_ACC_ID ORDER BY T.PAY_TERM_NAME",
            "PAY_TERMINAL", "PAY_TERM_ID", true, "PAY_TERM_NAME", "PAY_ACC_ID") { }
    }

    public class PAY_FUNDS_FLOWTableAdapter : ClinicTableAdapter<dtsDictionaries.PAY_FUNDS_FLOWDataTable>
    {
        /// <summary>
        /// Built like PAY_CASH and PAY_TERMINAL: the joined account name is selected but not passed
        /// in the column list.
        /// </summary>
        public PAY_FUNDS_FLOWTableAdapter() : base("SELECT F.PAY_FF_ID, F.PAY_FF_NAME, F.PAY_ACC_ID, A.PAY_ACC_NAME FROM PAY_FUNDS_FLOW F LEFT JOIN PAY_ACCOUNT A ON A.PAY_ACC_ID = F.PAY_ACC_ID ORDER BY F.PAY_FF_NAME",
            "PAY_FUNDS_FLOW", "PAY_FF_ID", true, "PAY_FF_NAME", "PAY_ACC_ID") { }
    }

    public class PAY_WORKPLACETableAdapter : ClinicTableAdapter<dtsDictionaries.PAY_WORKPLACEDataTable>
    {
        public PAY_WORKPLACETableAdapter() : base("SELECT PAY_WORKPLACE_ID, PAY_WORKPLACE_NAME, PAY_CASH_ID FROM PAY_WORKPLACE ORDER BY PAY_WORKPLACE_NAME", "PAY_WORKPLACE", "PAY_WORKPLACE_ID", true, "PAY_WORKPLACE_NAME", "PAY_CASH_ID") { }
    }

    public class PAY_WORKPLACE_TERMINALTableAdapter : ClinicTableAdapter<dtsDictionaries.PAY_WORKPLACE_TERMINALDataTable>
    {
        /// <summary>
        /// This is a link table between PAY_WORKPLACE and PAY_TERMINAL and has no ORDER BY, so row
        /// order is whatever the server returns. TableAdapterManager saves it after PAY_WORKPLACE.
        /// </summary>
        public PAY_WORKPLACE_TERMINALTableAdapter() : base("SELECT PAY_WP_TERM_ID, PAY_WORKPLACE_ID, PAY_TERM_ID FROM PAY_WORKPLACE_TERMINAL", "PAY_WORKPLACE_TERMINAL", "PAY_WP_TERM_ID", true, "PAY_WORKPLACE_ID", "PAY_TERM_ID") { }
    }

    public class PROJECTTableAdapter : ClinicTableAdapter<dtsDictionaries.PROJECTDataTable>
    {
        public PROJECTTableAdapter() : base("SELECT PRJ_ID, PRJ_NAME, PRJ_BSO_SERIAL FROM PROJECT ORDER BY PRJ_NAME", "PROJECT", "PRJ_ID", true, "PRJ_NAME", "PRJ_BSO_SERIAL") { }
    }

    public class PROMOTIONTableAdapter : ClinicTableAdapter<dtsDictionaries.PROMOTIONDataTable>
    {
        public PROMOTIONTableAdapter() : base("SELECT PROMO_ID, PROMO_NAME, PROMO_FORM_ID, PROMO_VALUE, PROMO_OBSOLETE FROM PROMOTION ORDER BY PROMO_NAME", "PROMOTION", "PROMO_ID", true, "PROMO_NAME", "PROMO_FORM_ID", "PROMO_VALUE", "PROMO_OBSOLETE") { }
    }

    public class PROMOTION_CONTEXTTableAdapter : ClinicTableAdapter<dtsDictionaries.PROMOTION_CONTEXTDataTable>
    {
        /// <summary>
        /// This table links a PROMOTION to a service through PROMO_ID and SERV_ID. It has no ORDER
        /// BY and is saved after PROMOTION.
        /// </summary>
        public PROMOTION_CONTEXTTableAdapter() : base("SELECT PROMO_CONT_ID, PROMO_ID, SERV_ID FROM PROMOTION_CONTEXT", "PROMOTION_CONTEXT", "PROMO_CONT_ID", true, "PROMO_ID", "SERV_ID") { }
    }

    public class PROMOTION_MATERIALSTableAdapter : ClinicTableAdapter<dtsDictionaries.PROMOTION_MATERIALSDataTable>
    {
        /// <summary>
        /// Each row ties a promotion to a material with a quantity, PROMO_MAT_COUNT. It has no
        /// ORDER BY and is saved after PROMOTION.
        /// </summary>
        public PROMOTION_MATERIALSTableAdapter() : base("SELECT PROMO_MAT_ID, PROMO_ID, MAT_ID, PROMO_MAT_COUNT FROM PROMOTION_MATERIALS", "PROMOTION_MATERIALS", "PROMO_MAT_ID", true, "PROMO_ID", "MAT_ID", "PROMO_MAT_COUNT") { }
    }

    public class SALES_CHANNELTableAdapter : ClinicTableAdapter<dtsDictionaries.SALES_CHANNELDataTable>
    {
        public SALES_CHANNELTableAdapter() : base("SELECT SAL_CHAN_ID, SAL_CHAN_NAME, SAL_CHAN_TYPE_ID, SAL_CHAN_OBSOLETE FROM SALES_CHANNEL ORDER BY SAL_CHAN_ID", "SALES_CHANNEL", "SAL_CHAN_ID", true, "SAL_CHAN_NAME", "SAL_CHAN_TYPE_ID", "SAL_CHAN_OBSOLETE") { }
    }

    public class SCHEDULE_MODELTableAdapter : ClinicTableAdapter<dtsDictionaries.SCHEDULE_MODELDataTable>
    {
        public SCHEDULE_MODELTableAdapter() : base("SELECT SCHED_MOD_ID, SCHED_MOD_NAME FROM SCHEDULE_MODEL ORDER BY SCHED_MOD_NAME", "SCHEDULE_MODEL", "SCHED_MOD_ID", true, "SCHED_MOD_NAME") { }
    }

    public class STATEMENTTableAdapter : ClinicTableAdapter<dtsDictionaries.STATEMENTDataTable>
    {
        public STATEMENTTableAdapter() : base("SELECT STATEMENT_ID, STATEMENT_TYPE_ID, STATEMENT_TEXT FROM STATEMENT ORDER BY STATEMENT_TEXT", "STATEMENT", "STATEMENT_ID", true, "STATEMENT_TYPE_ID", "STATEMENT_TEXT") { }
    }

    public class SUBDOCTYPETableAdapter : ClinicTableAdapter<dtsDictionaries.SUBDOCTYPEDataTable>
    {
        /// <summary>
        /// This adapter and BRANCH_ADDRESS are the only ones in the file that pass false as the
        /// flag. Rows are sorted by DOCTYPE_ID and then SUBDOCTYPE_ID, so the subtypes of one
        /// document type come together in key order.
        /// </summary>
        public SUBDOCTYPETableAdapter() : base("SELECT SUBDOCTYPE_ID, DOCTYPE_ID, SUBDOCTYPE_NAME, SUBDOCTYPE_MANDATORY FROM SUBDOCTYPE ORDER BY DOCTYPE_ID, SUBDOCTYPE_ID", "SUBDOCTYPE", "SUBDOCTYPE_ID", false, "DOCTYPE_ID", "SUBDOCTYPE_NAME", "SUBDOCTYPE_MANDATORY") { }
    }

    public class WORKER_POSTTableAdapter : ClinicTableAdapter<dtsDictionaries.WORKER_POSTDataTable>
    {
        public WORKER_POSTTableAdapter() : base("SELECT WORK_POST_ID, WORK_POST_NAME, WORK_POST_TYPE_ID FROM WORKER_POST ORDER BY WORK_POST_NAME", "WORKER_POST", "WORK_POST_ID", true, "WORK_POST_NAME", "WORK_POST_TYPE_ID") { }
    }

    public class SALARY_CALCULATION_TYPETableAdapter : ClinicTableAdapter<dtsDictionaries.SALARY_CALCULATION_TYPEDataTable>
    {
        public SALARY_CALCULATION_TYPETableAdapter() : base("SELECT SAL_CALC_TYPE_ID, SAL_CALC_TYPE_NAME, SAL_CALC_FORM_ID, SAC_CALC_TYPE_PERCENT1, SAC_CALC_TYPE_PERCENT2, SAC_CALC_TYPE_SUMM1, SAC_CALC_TYPE_SUMM2 FROM SALARY_CALCULATION_TYPE ORDER BY SAL_CALC_TYPE_NAME",
            "SALARY_CALCULATION_TYPE", "SAL_CALC_TYPE_ID", true, "SAL_CALC_TYPE_NAME", "SAL_CALC_FORM_ID", "SAC_CALC_TYPE_PERCENT1", "SAC_CALC_TYPE_PERCENT2", "SAC_CALC_TYPE_SUMM1", "SAC_CALC_TYPE_SUMM2") { }
    }

    public class PRICE_TYPETableAdapter : ClinicTableAdapter<dtsDictionaries.PRICE_TYPEDataTable>
    {
        /// <summary>
        /// The SELECT has no ORDER BY so that the constructor can append one for the full list
        /// while FillByPriceTypeID can append a WHERE clause instead.
        /// </summary>
        private const string SelectPriceTypes = "SELECT PRICE_TYPE_ID, PRICE_TYPE_NAME, PRICE_TYPE_OBSOLETE FROM PRICE_TYPE";

        /// <summary>
        /// The full list is sorted by PRICE_TYPE_ID, not by name.
        /// </summary>
        public PRICE_TYPETableAdapter() : base(SelectPriceTypes + " ORDER BY PRICE_TYPE_ID", "PRICE_TYPE", "PRICE_TYPE_ID", true, "PRICE_TYPE_NAME", "PRICE_TYPE_OBSOLETE") { }

        public int FillByPriceTypeID(dtsDictionaries.PRICE_TYPEDataTable _Table, int _PRICE_TYPE_ID)
        {
            // The same columns are loaded, but only the row with the given key, so the table gets
            // zero or one row. The return value is whatever FillBy returns.
            return FillBy(_Table, SelectPriceTypes + " WHERE PRICE_TYPE_ID = @PRICE_TYPE_ID", "@PRICE_TYPE_ID", _PRICE_TYPE_ID);
        }
    }

    /// <summary>
    /// Особый пункт фильтра "Все уровни цен" (PRICE_TYPE_ID = 0, порядок ниже OnlyPriceTypes) и уровни цен (порядок OnlyPriceTypes)
    /// </summary>
    public class PRICE_TYPE_FOR_FILTERTableAdapter : ClinicTableAdapter<dtsDictionaries.PRICE_TYPE_FOR_FILTERDataTable>
    {
        /// <summary>
        /// Only null is given to the base constructor; the query comes from the Fill override
        /// below.
        /// </summary>
        public PRICE_TYPE_FOR_FILTERTableAdapter() : base(null) { }

        public override int Fill(dtsDictionaries.PRICE_TYPE_FOR_FILTERDataTable _Table)
        {
            // The first SELECT adds a synthetic row with id 0 and PRICE_TYPE_ORDER set to
            // OnlyPriceTypes - 1; every real price type gets OnlyPriceTypes. Sorting by
            // PRICE_TYPE_ORDER first therefore puts the "all" row on top, and the real rows follow
            // in key order. For example, real ids 3 and 1 come back as 0, 1, 3. Column names come
            // from the aliases in the first SELECT, and the ORDER BY applies to the whole UNION.
            return FillBy(_Table, "SELECT 0 AS PRICE_TYPE_ID, @ALL_NAME AS PRICE_TYPE_NAME, 0 AS PRICE_TYPE_OBSOLETE, @ALL_ORDER AS PRICE_TYPE_ORDER " +
                "UNION ALL SELECT PRICE_TYPE_ID, PRICE_TYPE_NAME, PRICE_TYPE_OBSOLETE, @ORDER AS PRICE_TYPE_ORDER FROM PRICE_TYPE ORDER BY PRICE_TYPE_ORDER, PRICE_TYPE_ID",
                "@ALL_NAME", "<Все уровни цен>", "@ALL_ORDER", (int)DataModel.PriceTypeFilterType.OnlyPriceTypes - 1, "@ORDER", (int)DataModel.PriceTypeFilterType.OnlyPriceTypes);
        }
    }

    /// <summary>
    /// Список поликлиник и строка BRA_ID = 0 "Все поликлиники"
    /// </summary>
    public class BRANCHESTableAdapter : ClinicTableAdapter<dtsDictionaries.BRANCHESDataTable>
    {
        /// <summary>
        /// As with PRICE_TYPE_FOR_FILTER, only null is given to the base constructor and Fill
        /// supplies the query.
        /// </summary>
        public BRANCHESTableAdapter() : base(null) { }

        public override int Fill(dtsDictionaries.BRANCHESDataTable _Table)
        {
            // The synthetic row uses BRA_ID 0 and MEDORG_ID 0, and @ALL is used for both name
            // columns. Sorting by BRA_ID places it before every positive branch id. ISNULL falls
            // back to BRA_NAME when a branch has no display name, so BRA_DISPLAY_NAME is never
            // NULL in this result.
            return FillBy(_Table, "SELECT 0 AS BRA_ID, @ALL AS BRA_NAME, @ALL AS BRA_DISPLAY_NAME, 0 AS MEDORG_ID " +
                "UNION ALL SELECT BRA_ID, BRA_NAME, ISNULL(BRA_DISPLAY_NAME, BRA_NAME), MEDORG_ID FROM BRANCH ORDER BY BRA_ID",
                "@ALL", DataModel.Branches.AllBranches);
        }
    }

    public class BRANCHTableAdapter : ClinicTableAdapter<dtsDictionaries.BRANCHDataTable>
    {
        /// <summary>
        /// The query has no ORDER BY. It is shared by the constructor and the single-branch Fill,
        /// which appends a WHERE clause.
        /// </summary>
        private const string SelectBranch = "SELECT BRA_ID, BRA_NAME, BRA_DISPLAY_NAME, ADDR_ID, MEDORG_ID FROM BRANCH";

        public BRANCHTableAdapter() : base(SelectBranch, "BRANCH", "BRA_ID", true, "BRA_NAME", "BRA_DISPLAY_NAME", "ADDR_ID", "MEDORG_ID") { }

        public int Fill(dtsDictionaries.BRANCHDataTable _Table, int _BRA_ID)
        {
            // This overload sits next to the inherited one-argument Fill and loads just the branch
            // with the given BRA_ID.
            return FillBy(_Table, SelectBranch + " WHERE BRA_ID = @BRA_ID", "@BRA_ID", _BRA_ID);
        }
    }

    /// <summary>
    /// Адрес поликлиники (таблица ADDRESS)
    /// </summary>
    public class BRANCH_ADDRESSTableAdapter : ClinicTableAdapter<dtsDictionaries.BRANCH_ADDRESSDataTable>
    {
        /// <summary>
        /// This is static readonly and not const because string.Join runs at run time. Every column
        /// after ADDR_ID gets the "A." prefix: the first from the literal and the rest from the ",
        /// A." separator. For columns {X, Y} the text is "SELECT A.ADDR_ID, A.X, A.Y FROM ADDRESS
        /// A".
        /// </summary>
        private static readonly string SelectAddress = "SELECT A.ADDR_ID, A." + string.Join(", A.", dtsDictionaries.BRANCH_ADDRESSDataTable.BranchAddressColumns) + " FROM ADDRESS A";

        /// <summary>
        /// The table name and key are ADDRESS and ADDR_ID, but the default query inner joins
        /// BRANCH. Only addresses referenced by some branch are loaded.
        /// </summary>
        public BRANCH_ADDRESSTableAdapter() : base(SelectAddress + " INNER JOIN BRANCH B ON B.ADDR_ID = A.ADDR_ID", "ADDRESS", "ADDR_ID", false, dtsDictionaries.BRANCH_ADDRESSDataTable.BranchAddressColumns) { }

        public int Fill(dtsDictionaries.BRANCH_ADDRESSDataTable _Table, int _BRA_ID)
        {
            // The join is filtered to one branch, which yields that branch's address. A branch
            // whose ADDR_ID is NULL or unmatched yields no rows.
            return FillBy(_Table, SelectAddress + " INNER JOIN BRANCH B ON B.ADDR_ID = A.ADDR_ID WHERE B.BRA_ID = @BRA_ID", "@BRA_ID", _BRA_ID);
        }
    }

    /// <summary>
    /// Запросы справочников к БД
    /// </summary>
    public partial class QueriesTableAdapter : ClinicTableAdapter
    {
        /// <summary>
        /// Число ссылок на уровень цен: документы, расчеты заявок, цены услуг и позиций прейскуранта,
        /// мед. организации и договоры
        /// </summary>
        public int? IsPriceTypeUsing(int? _PRICE_TYPE_ID)
        {
            // Six scalar subqueries are added in one statement, so a single round trip returns the
            // total. For example, 2 documents and 1 contract give 3. Zero means no table listed
            // here refers to the price type. The sum of COUNTs is never NULL, so a value always
            // comes back.
            return ToInt(ExecuteScalar("SELECT (SELECT COUNT(*) FROM DOCUMENT WHERE PRICE_TYPE_ID = @PRICE_TYPE_ID) " +
                "+ (SELECT COUNT(*) FROM CALCULATION WHERE PRICE_TYPE_ID = @PRICE_TYPE_ID) " +
                "+ (SELECT COUNT(*) FROM PRICE_SERVICE WHERE PRICE_TYPE_ID = @PRICE_TYPE_ID) " +
                "+ (SELECT COUNT(*) FROM PRICE_VALUE WHERE PRICE_TYPE_ID = @PRICE_TYPE_ID) " +
                "+ (SELECT COUNT(*) FROM MEDICALORGANIZATION WHERE PRICE_TYPE_ID = @PRICE_TYPE_ID) " +
                "+ (SELECT COUNT(*) FROM CONTRACT WHERE PRICE_TYPE_ID = @PRICE_TYPE_ID)", "@PRICE_TYPE_ID", _PRICE_TYPE_ID));
        }

        /// <summary>
        /// Число ссылок на подтип документа: документы и позиции прейскуранта
        /// </summary>
        public int? IsSubDocTypeUsing(int? _SUBDOCTYPE_ID)
        {
            // The counts from DOCUMENT and PRICE are added; a non-zero result means the subtype is
            // still referenced in one of them.
            return ToInt(ExecuteScalar("SELECT (SELECT COUNT(*) FROM DOCUMENT WHERE SUBDOCTYPE_ID = @SUBDOCTYPE_ID) " +
                "+ (SELECT COUNT(*) FROM PRICE WHERE SUBDOCTYPE_ID = @SUBDOCTYPE_ID)", "@SUBDOCTYPE_ID", _SUBDOCTYPE_ID));
        }

        /// <summary>
        /// Число параметров и начислений зарплаты с данным видом расчета
        /// </summary>
        public int? IsSalaryCalcTypeUsing(int? _SAL_CALC_TYPE_ID)
        {
            // This works like the other usage checks. The result is the total count across
            // SalaryParameter and SalaryPayment for the given calculation type.
            return ToInt(ExecuteScalar("SELECT (SELECT COUNT(*) FROM SalaryParameter WHERE SAL_CALC_TYPE_ID = @SAL_CALC_TYPE_ID) " +
                "+ (SELECT COUNT(*) FROM SalaryPayment WHERE SAL_CALC_TYPE_ID = @SAL_CALC_TYPE_ID)", "@SAL_CALC_TYPE_ID", _SAL_CALC_TYPE_ID));
        }

        /// <summary>
        /// Наименование вида расчета зарплаты по формуле и числам (функция БД GetSalaryCalculationTypeName)
        /// </summary>
        public void GetSalaryCalculationTypeNameWrapper(int? _SAL_CALC_FORM_ID, double? _Percent1, double? _Percent2, double? _Summ1, double? _Summ2, ref string _Name)
        {
            // The value already held in _Name is not read; it is replaced by the scalar returned
            // by the database function, cast to string.
            _Name = (string)ExecuteScalar("SELECT dbo.GetSalaryCalculationTypeName(@SAL_CALC_FORM_ID, @PERCENT1, @PERCENT2, @SUMM1, @SUMM2)",
                "@SAL_CALC_FORM_ID", _SAL_CALC_FORM_ID, "@PERCENT1", _Percent1, "@PERCENT2", _Percent2, "@SUMM1", _Summ1, "@SUMM2", _Summ2);
        }

        /// <summary>
        /// ToInt turns the object returned by ExecuteScalar into a nullable int.
        /// </summary>
        private static int? ToInt(object _Value)
        {
            // A null from ExecuteScalar stays null instead of being converted.
            if (_Value == null)
                return null;
            // Convert.ToInt32 accepts the boxed integer the server returns for a sum of counts.
            return Convert.ToInt32(_Value);
        }
    }

    /// <summary>
    /// Сохранение связанных таблиц справочников в одной транзакции
    /// </summary>
    public class TableAdapterManager : ClinicTableAdapterManager
    {
        /// <summary>
        /// The fields hold the adapters the caller assigns through the properties below. Fields
        /// that are never assigned stay null and are still passed on in UpdateAll's array.
        /// </summary>
        private DOCTORTableAdapter m_DOCTORTableAdapter;
        private SERVICETableAdapter m_SERVICETableAdapter;
        private MATERIAL_NORMSTableAdapter m_MATERIAL_NORMSTableAdapter;
        private PRICE_SERVICE_SIMPLETableAdapter m_PRICE_SERVICE_SIMPLETableAdapter;
        private PRICE_SERVICETableAdapter m_PRICE_SERVICETableAdapter;
        private PAY_WORKPLACETableAdapter m_PAY_WORKPLACETableAdapter;
        private PAY_WORKPLACE_TERMINALTableAdapter m_PAY_WORKPLACE_TERMINALTableAdapter;
        private PROMOTIONTableAdapter m_PROMOTIONTableAdapter;
        private PROMOTION_CONTEXTTableAdapter m_PROMOTION_CONTEXTTableAdapter;
        private PROMOTION_MATERIALSTableAdapter m_PROMOTION_MATERIALSTableAdapter;

        /// <summary>
        /// These are plain pass-through properties. Setting one only changes which adapter
        /// UpdateAll hands to the base; nothing is created or validated here.
        /// </summary>
        public DOCTORTableAdapter DOCTORTableAdapter { get { return m_DOCTORTableAdapter; } set { m_DOCTORTableAdapter = value; } }
        public SERVICETableAdapter SERVICETableAdapter { get { return m_SERVICETableAdapter; } set { m_SERVICETableAdapter = value; } }
        public MATERIAL_NORMSTableAdapter MATERIAL_NORMSTableAdapter { get { return m_MATERIAL_NORMSTableAdapter; } set { m_MATERIAL_NORMSTableAdapter = value; } }
        public PRICE_SERVICE_SIMPLETableAdapter PRICE_SERVICE_SIMPLETableAdapter { get { return m_PRICE_SERVICE_SIMPLETableAdapter; } set { m_PRICE_SERVICE_SIMPLETableAdapter = value; } }
        public PRICE_SERVICETableAdapter PRICE_SERVICETableAdapter { get { return m_PRICE_SERVICETableAdapter; } set { m_PRICE_SERVICETableAdapter = value; } }
        public PAY_WORKPLACETableAdapter PAY_WORKPLACETableAdapter { get { return m_PAY_WORKPLACETableAdapter; } set { m_PAY_WORKPLACETableAdapter = value; } }
        public PAY_WORKPLACE_TERMINALTableAdapter PAY_WORKPLACE_TERMINALTableAdapter { get { return m_PAY_WORKPLACE_TERMINALTableAdapter; } set { m_PAY_WORKPLACE_TERMINALTableAdapter = value; } }
        public PROMOTIONTableAdapter PROMOTIONTableAdapter { get { return m_PROMOTIONTableAdapter; } set { m_PROMOTIONTableAdapter = value; } }
        public PROMOTION_CONTEXTTableAdapter PROMOTION_CONTEXTTableAdapter { get { return m_PROMOTION_CONTEXTTableAdapter; } set { m_PROMOTION_CONTEXTTableAdapter = value; } }
        public PROMOTION_MATERIALSTableAdapter PROMOTION_MATERIALSTableAdapter { get { return m_PROMOTION_MATERIALSTableAdapter; } set { m_PROMOTION_MATERIALSTableAdapter = value; } }

        /// <summary>
        /// Сохранение всех таблиц, адаптеры которых заданы (родительские таблицы перечислены раньше подчиненных)
        /// </summary>
        public int UpdateAll(dtsDictionaries _DataSet)
        {
            // The two arrays are parallel: the adapter at index i saves the table at index i, so a
            // new pair must be added to both arrays at the same position. Parents come before
            // their children: PAY_WORKPLACE before PAY_WORKPLACE_TERMINAL, which carries
            // PAY_WORKPLACE_ID, and PROMOTION before PROMOTION_CONTEXT and PROMOTION_MATERIALS,
            // which carry PROMO_ID.
            return UpdateAll(
                new ClinicTableAdapter[] { m_DOCTORTableAdapter, m_SERVICETableAdapter, m_MATERIAL_NORMSTableAdapter, m_PRICE_SERVICE_SIMPLETableAdapter, m_PRICE_SERVICETableAdapter,
                    m_PAY_WORKPLACETableAdapter, m_PAY_WORKPLACE_TERMINALTableAdapter, m_PROMOTIONTableAdapter, m_PROMOTION_CONTEXTTableAdapter, m_PROMOTION_MATERIALSTableAdapter },
                new DataTable[] { _DataSet.DOCTOR, _DataSet.SERVICE, _DataSet.MATERIAL_NORMS, _DataSet.PRICE_SERVICE_SIMPLE, _DataSet.PRICE_SERVICE,
                    _DataSet.PAY_WORKPLACE, _DataSet.PAY_WORKPLACE_TERMINAL, _DataSet.PROMOTION, _DataSet.PROMOTION_CONTEXT, _DataSet.PROMOTION_MATERIALS });
        }
    }
}
