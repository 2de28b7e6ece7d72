/*
 * Holds the clinic's reference lists: document types, hazard and inspection types, age limits,
 * inspection and request types, periods, results, payment kinds, transport categories and
 * conditions, and similar tables. The constructor wraps InitClass in BeginInit and EndInit, and
 * each property returns its tableX field unchanged. Every table class builds its schema in a
 * public constructor with one integer key, a name column and, for a few tables, extra columns.
 * Each also has an internal constructor that takes an existing DataTable. Some tables add a typed
 * FindBy method on the key, and only a few row classes expose typed properties.
 */
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Справочники-кодификаторы (только чтение): поля tableX, свойства таблиц и классы таблиц и строк.
    /// Таблицы создает InitClass из dtsCodificators.Designer.cs
    /// </summary>
    public partial class dtsCodificators : DataSet
    {
        /// <summary>
        /// Starts as IncludeSchema, the DataSet setting under which serialized data carries its
        /// schema along.
        /// </summary>
        private SchemaSerializationMode _schemaSerializationMode = SchemaSerializationMode.IncludeSchema;
        /// <summary>
        /// One field per reference table. Each property reads its field, so the values seen are
        /// whatever InitClass set during construction.
        /// </summary>
        private DOCTYPEDataTable tableDOCTYPE;
        private HAZARD_TYPEDataTable tableHAZARD_TYPE;
        private INSPECTIONTYPEDataTable tableINSPECTIONTYPE;
        private LIMITATION_AGE_TYPEDataTable tableLIMITATION_AGE_TYPE;
        private MEDINSPECTION_TYPEDataTable tableMEDINSPECTION_TYPE;
        private MI_REQUEST_TYPEDataTable tableMI_REQUEST_TYPE;
        private PERIODDataTable tablePERIOD;
        private PERSON_DOC_TYPEDataTable tablePERSON_DOC_TYPE;
        private MED_INSP_RESULTDataTable tableMED_INSP_RESULT;
        private MED_INSP_RECOMMENDATIONDataTable tableMED_INSP_RECOMMENDATION;
        private CITIZENSHIPDataTable tableCITIZENSHIP;
        private DEGREEDataTable tableDEGREE;
        private QUALIFICATIONDataTable tableQUALIFICATION;
        private SERVICE_TYPEDataTable tableSERVICE_TYPE;
        private PERSON_TYPEDataTable tablePERSON_TYPE;
        private SPA_TREATMENT_TYPEDataTable tableSPA_TREATMENT_TYPE;
        private MED_INSP_DIAGNOSIS_TYPEDataTable tableMED_INSP_DIAGNOSIS_TYPE;
        private RECEPTION_RECORD_STATEDataTable tableRECEPTION_RECORD_STATE;
        private STATEMENT_TYPEDataTable tableSTATEMENT_TYPE;
        private PRICE_CALCULATION_TYPEDataTable tablePRICE_CALCULATION_TYPE;
        private MED_INSP_REJECTION_REASONDataTable tableMED_INSP_REJECTION_REASON;
        private PAY_DOCTYPEDataTable tablePAY_DOCTYPE;
        private PAY_OPERATIONDataTable tablePAY_OPERATION;
        private SALARY_CALCULATION_FORMULADataTable tableSALARY_CALCULATION_FORMULA;
        private WORKER_POST_TYPEDataTable tableWORKER_POST_TYPE;
        private MED_COMISSION_RESULTDataTable tableMED_COMISSION_RESULT;
        private TRANSPORT_CATEGORYDataTable tableTRANSPORT_CATEGORY;
        private TRANSPORT_MED_CONDITION_TYPEDataTable tableTRANSPORT_MED_CONDITION_TYPE;
        private TRANSPORT_MED_CONDITIONDataTable tableTRANSPORT_MED_CONDITION;
        private SALES_CHANNEL_TYPEDataTable tableSALES_CHANNEL_TYPE;
        private MED_DIRECTION_STATEDataTable tableMED_DIRECTION_STATE;
        private INTERVAL_TYPEDataTable tableINTERVAL_TYPE;
        private PROMOTION_FORMULADataTable tablePROMOTION_FORMULA;

        public dtsCodificators()
        {
            // BeginInit and EndInit bracket InitClass so that the DataSet treats the table setup
            // as one initialization, which EndInit completes.
            BeginInit();
            InitClass();
            EndInit();
        }

        /// <summary>
        /// The properties have getters only, so callers use the table instances built at
        /// construction.
        /// </summary>
        public DOCTYPEDataTable DOCTYPE { get { return tableDOCTYPE; } }
        public HAZARD_TYPEDataTable HAZARD_TYPE { get { return tableHAZARD_TYPE; } }
        public INSPECTIONTYPEDataTable INSPECTIONTYPE { get { return tableINSPECTIONTYPE; } }
        public LIMITATION_AGE_TYPEDataTable LIMITATION_AGE_TYPE { get { return tableLIMITATION_AGE_TYPE; } }
        public MEDINSPECTION_TYPEDataTable MEDINSPECTION_TYPE { get { return tableMEDINSPECTION_TYPE; } }
        public MI_REQUEST_TYPEDataTable MI_REQUEST_TYPE { get { return tableMI_REQUEST_TYPE; } }
        public PERIODDataTable PERIOD { get { return tablePERIOD; } }
        public PERSON_DOC_TYPEDataTable PERSON_DOC_TYPE { get { return tablePERSON_DOC_TYPE; } }
        public MED_INSP_RESULTDataTable MED_INSP_RESULT { get { return tableMED_INSP_RESULT; } }
        public MED_INSP_RECOMMENDATIONDataTable MED_INSP_RECOMMENDATION { get { return tableMED_INSP_RECOMMENDATION; } }
        public CITIZENSHIPDataTable CITIZENSHIP { get { return tableCITIZENSHIP; } }
        public DEGREEDataTable DEGREE { get { return tableDEGREE; } }
        public QUALIFICATIONDataTable QUALIFICATION { get { return tableQUALIFICATION; } }
        public SERVICE_TYPEDataTable SERVICE_TYPE { get { return tableSERVICE_TYPE; } }
        public PERSON_TYPEDataTable PERSON_TYPE { get { return tablePERSON_TYPE; } }
        public SPA_TREATMENT_TYPEDataTable SPA_TREATMENT_TYPE { get { return tableSPA_TREATMENT_TYPE; } }
        public MED_INSP_DIAGNOSIS_TYPEDataTable MED_INSP_DIAGNOSIS_TYPE { get { return tableMED_INSP_DIAGNOSIS_TYPE; } }
        public RECEPTION_RECORD_STATEDataTable RECEPTION_RECORD_STATE { get { return tableRECEPTION_RECORD_STATE; } }
        public STATEMENT_TYPEDataTable STATEMENT_TYPE { get { return tableSTATEMENT_TYPE; } }
        public PRICE_CALCULATION_TYPEDataTable PRICE_CALCULATION_TYPE { get { return tablePRICE_CALCULATION_TYPE; } }
        public MED_INSP_REJECTION_REASONDataTable MED_INSP_REJECTION_REASON { get { return tableMED_INSP_REJECTION_REASON; } }
        public PAY_DOCTYPEDataTable PAY_DOCTYPE { get { return tablePAY_DOCTYPE; } }
        public PAY_OPERATIONDataTable PAY_OPERATION { get { return tablePAY_OPERATION; } }
        public SALARY_CALCULATION_FORMULADataTable SALARY_CALCULATION_FORMULA { get { return tableSALARY_CALCULATION_FORMULA; } }
        public WORKER_POST_TYPEDataTable WORKER_POST_TYPE { get { return tableWORKER_POST_TYPE; } }
        public MED_COMISSION_RESULTDataTable MED_COMISSION_RESULT { get { return tableMED_COMISSION_RESULT; } }
        public TRANSPORT_CATEGORYDataTable TRANSPORT_CATEGORY { get { return tableTRANSPORT_CATEGORY; } }
        public TRANSPORT_MED_CONDITION_TYPEDataTable TRANSPORT_MED_CONDITION_TYPE { get { return tableTRANSPORT_MED_CONDITION_TYPE; } }
        public TRANSPORT_MED_CONDITIONDataTable TRANSPORT_MED_CONDITION { get { return tableTRANSPORT_MED_CONDITION; } }
        public SALES_CHANNEL_TYPEDataTable SALES_CHANNEL_TYPE { get { return tableSALES_CHANNEL_TYPE; } }
        public MED_DIRECTION_STATEDataTable MED_DIRECTION_STATE { get { return tableMED_DIRECTION_STATE; } }
        public INTERVAL_TYPEDataTable INTERVAL_TYPE { get { return tableINTERVAL_TYPE; } }

        public class DOCTYPEDataTable : ClinicDataTable<DOCTYPERow>
        {
            /// <summary>
            /// DOCTYPE carries two name columns, DOCTYPE_NAME and DOCTYPE_NAME_FULL. Its key name
            /// matches PRICE.DOCTYPE_ID, which the calculation-items select copies into DOCT_ID.
            /// </summary>
            public DOCTYPEDataTable() : base("DOCTYPE") { Key("DOCTYPE_ID", typeof(int)); Column("DOCTYPE_NAME", typeof(string)); Column("DOCTYPE_NAME_FULL", typeof(string)); }
            internal DOCTYPEDataTable(DataTable _Table) : base(_Table) { }
            /// <summary>
            /// Like every FindBy method below, it only forwards the value to the base Find, so it
            /// relies on DOCTYPE_ID being the declared key.
            /// </summary>
            public DOCTYPERow FindByDOCTYPE_ID(int _ID) { return Find(_ID); }
        }

        public class DOCTYPERow : ClinicDataRow
        {
            /// <summary>
            /// The row exposes both names but not the id; the id is read through the indexer.
            /// </summary>
            internal DOCTYPERow(DataRowBuilder _Builder) : base(_Builder) { }
            public string DOCTYPE_NAME { get { return Get<string>("DOCTYPE_NAME"); } }
            public string DOCTYPE_NAME_FULL { get { return Get<string>("DOCTYPE_NAME_FULL"); } }
        }

        public class HAZARD_TYPEDataTable : ClinicDataTable<HAZARD_TYPERow>
        {
            /// <summary>
            /// HAZARD_TYPE has neither a FindBy method nor typed row members, so HAZTYPE_NAME is
            /// read by column name through the row indexer.
            /// </summary>
            public HAZARD_TYPEDataTable() : base("HAZARD_TYPE") { Key("HAZTYPE_ID", typeof(int)); Column("HAZTYPE_NAME", typeof(string)); }
            internal HAZARD_TYPEDataTable(DataTable _Table) : base(_Table) { }
        }

        public class HAZARD_TYPERow : ClinicDataRow
        {
            internal HAZARD_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class INSPECTIONTYPEDataTable : ClinicDataTable<INSPECTIONTYPERow>
        {
            /// <summary>
            /// INSPTYPE_ID is also the column name that CalculationInspections fills in ORDER_TYPE
            /// 2 rows. This table offers no FindBy, so matching on that id goes through untyped
            /// lookups.
            /// </summary>
            public INSPECTIONTYPEDataTable() : base("INSPECTIONTYPE") { Key("INSPTYPE_ID", typeof(int)); Column("INSPTYPE_NAME", typeof(string)); }
            internal INSPECTIONTYPEDataTable(DataTable _Table) : base(_Table) { }
        }

        public class INSPECTIONTYPERow : ClinicDataRow
        {
            internal INSPECTIONTYPERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class LIMITATION_AGE_TYPEDataTable : ClinicDataTable<LIMITATION_AGE_TYPERow>
        {
            /// <summary>
            /// The key column is named LIM_AGE_TYPE, without an _ID suffix; this is the same name
            /// the preliminary-request special inspections use for their age-limit column.
            /// </summary>
            public LIMITATION_AGE_TYPEDataTable() : base("LIMITATION_AGE_TYPE") { Key("LIM_AGE_TYPE", typeof(int)); Column("LIM_AGE_TYPE_NAME", typeof(string)); }
            internal LIMITATION_AGE_TYPEDataTable(DataTable _Table) : base(_Table) { }
            /// <summary>
            /// Typed lookup on LIM_AGE_TYPE; the row class is empty, so the found row's
            /// LIM_AGE_TYPE_NAME is read by column name.
            /// </summary>
            public LIMITATION_AGE_TYPERow FindByLIM_AGE_TYPE(int _ID) { return Find(_ID); }
        }

        public class LIMITATION_AGE_TYPERow : ClinicDataRow
        {
            internal LIMITATION_AGE_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class MEDINSPECTION_TYPEDataTable : ClinicDataTable<MEDINSPECTION_TYPERow>
        {
            /// <summary>
            /// MI_TYPE_ID is the column RequestInfo reads from the request. The calculation-items
            /// select adds 30 to it to choose the price subtype, so type 5 looks up subtype 35.
            /// </summary>
            public MEDINSPECTION_TYPEDataTable() : base("MEDINSPECTION_TYPE") { Key("MI_TYPE_ID", typeof(int)); Column("MI_TYPE_NAME", typeof(string)); }
            internal MEDINSPECTION_TYPEDataTable(DataTable _Table) : base(_Table) { }
            public MEDINSPECTION_TYPERow FindByMI_TYPE_ID(int _ID) { return Find(_ID); }
        }

        public class MEDINSPECTION_TYPERow : ClinicDataRow
        {
            internal MEDINSPECTION_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// Unlike most rows here, this one exposes both its id and its name as typed getters.
            /// </summary>
            public int MI_TYPE_ID { get { return Get<int>("MI_TYPE_ID"); } }
            public string MI_TYPE_NAME { get { return Get<string>("MI_TYPE_NAME"); } }
            /// <summary>
            /// ToString returns the name, so anything that formats the row as text, such as a list
            /// control without a display member, shows MI_TYPE_NAME.
            /// </summary>
            public override string ToString() { return MI_TYPE_NAME; }
        }

        public class MI_REQUEST_TYPEDataTable : ClinicDataTable<MI_REQUEST_TYPERow>
        {
            /// <summary>
            /// The key name MI_REQ_TYPE_ID matches RequestInfo's column of the same name. The table
            /// has no FindBy, and its row class has no typed members.
            /// </summary>
            public MI_REQUEST_TYPEDataTable() : base("MI_REQUEST_TYPE") { Key("MI_REQ_TYPE_ID", typeof(int)); Column("MI_REQ_TYPE_NAME", typeof(string)); }
            internal MI_REQUEST_TYPEDataTable(DataTable _Table) : base(_Table) { }
        }

        public class MI_REQUEST_TYPERow : ClinicDataRow
        {
            internal MI_REQUEST_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class PERIODDataTable : ClinicDataTable<PERIODRow>
        {
            /// <summary>
            /// PERIOD has a typed FindByPERIOD_ID but an empty row class, so PERIOD_NAME is read by
            /// column name after the lookup.
            /// </summary>
            public PERIODDataTable() : base("PERIOD") { Key("PERIOD_ID", typeof(int)); Column("PERIOD_NAME", typeof(string)); }
            internal PERIODDataTable(DataTable _Table) : base(_Table) { }
            public PERIODRow FindByPERIOD_ID(int _ID) { return Find(_ID); }
        }

        public class PERIODRow : ClinicDataRow
        {
            internal PERIODRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class PERSON_DOC_TYPEDataTable : ClinicDataTable<PERSON_DOC_TYPERow>
        {
            /// <summary>
            /// PERSON_DOC_TYPE is a plain id and name list. It has no FindBy, so lookups by
            /// PERSON_DOC_TYPE_ID go through untyped table access.
            /// </summary>
            public PERSON_DOC_TYPEDataTable() : base("PERSON_DOC_TYPE") { Key("PERSON_DOC_TYPE_ID", typeof(int)); Column("PERSON_DOC_TYPE_NAME", typeof(string)); }
            internal PERSON_DOC_TYPEDataTable(DataTable _Table) : base(_Table) { }
        }

        public class PERSON_DOC_TYPERow : ClinicDataRow
        {
            internal PERSON_DOC_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class MED_INSP_RESULTDataTable : ClinicDataTable<MED_INSP_RESULTRow>
        {
            /// <summary>
            /// MED_INSP_RESULT offers a typed lookup on MI_RES_ID through FindByMI_RES_ID. Its row
            /// has no typed name getter.
            /// </summary>
            public MED_INSP_RESULTDataTable() : base("MED_INSP_RESULT") { Key("MI_RES_ID", typeof(int)); Column("MI_RES_NAME", typeof(string)); }
            internal MED_INSP_RESULTDataTable(DataTable _Table) : base(_Table) { }
            public MED_INSP_RESULTRow FindByMI_RES_ID(int _ID) { return Find(_ID); }
        }

        public class MED_INSP_RESULTRow : ClinicDataRow
        {
            internal MED_INSP_RESULTRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class MED_INSP_RECOMMENDATIONDataTable : ClinicDataTable<MED_INSP_RECOMMENDATIONRow>
        {
            /// <summary>
            /// MED_INSP_RECOMMENDATION has no FindBy and an empty row class; MI_RECOM_NAME is
            /// reached through the indexer.
            /// </summary>
            public MED_INSP_RECOMMENDATIONDataTable() : base("MED_INSP_RECOMMENDATION") { Key("MI_RECOM_ID", typeof(int)); Column("MI_RECOM_NAME", typeof(string)); }
            internal MED_INSP_RECOMMENDATIONDataTable(DataTable _Table) : base(_Table) { }
        }

        public class MED_INSP_RECOMMENDATIONRow : ClinicDataRow
        {
            internal MED_INSP_RECOMMENDATIONRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class CITIZENSHIPDataTable : ClinicDataTable<CITIZENSHIPRow>
        {
            /// <summary>
            /// CITIZENSHIP is a plain id and name list with no typed lookup and no typed row
            /// members.
            /// </summary>
            public CITIZENSHIPDataTable() : base("CITIZENSHIP") { Key("CIT_ID", typeof(int)); Column("CIT_NAME", typeof(string)); }
            internal CITIZENSHIPDataTable(DataTable _Table) : base(_Table) { }
        }

        public class CITIZENSHIPRow : ClinicDataRow
        {
            internal CITIZENSHIPRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class DEGREEDataTable : ClinicDataTable<DEGREERow>
        {
            /// <summary>
            /// DEG_ID shares its name with PRICE_SERVICE.DEG_ID, which the calculation selects
            /// restrict to 0 when joining service prices.
            /// </summary>
            public DEGREEDataTable() : base("DEGREE") { Key("DEG_ID", typeof(int)); Column("DEG_NAME", typeof(string)); }
            internal DEGREEDataTable(DataTable _Table) : base(_Table) { }
        }

        public class DEGREERow : ClinicDataRow
        {
            internal DEGREERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class QUALIFICATIONDataTable : ClinicDataTable<QUALIFICATIONRow>
        {
            /// <summary>
            /// QUALIFICATION adds FindByQUAL_ID. The row class is empty, so QUAL_NAME is read by
            /// column name.
            /// </summary>
            public QUALIFICATIONDataTable() : base("QUALIFICATION") { Key("QUAL_ID", typeof(int)); Column("QUAL_NAME", typeof(string)); }
            internal QUALIFICATIONDataTable(DataTable _Table) : base(_Table) { }
            public QUALIFICATIONRow FindByQUAL_ID(int _ID) { return Find(_ID); }
        }

        public class QUALIFICATIONRow : ClinicDataRow
        {
            internal QUALIFICATIONRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class SERVICE_TYPEDataTable : ClinicDataTable<SERVICE_TYPERow>
        {
            /// <summary>
            /// SERVICE_TYPE adds FindBySERV_TYPE_ID over its integer key. SERV_TYPE_NAME has no
            /// typed getter.
            /// </summary>
            public SERVICE_TYPEDataTable() : base("SERVICE_TYPE") { Key("SERV_TYPE_ID", typeof(int)); Column("SERV_TYPE_NAME", typeof(string)); }
            internal SERVICE_TYPEDataTable(DataTable _Table) : base(_Table) { }
            public SERVICE_TYPERow FindBySERV_TYPE_ID(int _ID) { return Find(_ID); }
        }

        public class SERVICE_TYPERow : ClinicDataRow
        {
            internal SERVICE_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class PERSON_TYPEDataTable : ClinicDataTable<PERSON_TYPERow>
        {
            /// <summary>
            /// PERSON_TYPE has no FindBy and an empty row class; PER_TYPE_NAME is read through the
            /// indexer.
            /// </summary>
            public PERSON_TYPEDataTable() : base("PERSON_TYPE") { Key("PER_TYPE_ID", typeof(int)); Column("PER_TYPE_NAME", typeof(string)); }
            internal PERSON_TYPEDataTable(DataTable _Table) : base(_Table) { }
        }

        public class PERSON_TYPERow : ClinicDataRow
        {
            internal PERSON_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class SPA_TREATMENT_TYPEDataTable : ClinicDataTable<SPA_TREATMENT_TYPERow>
        {
            /// <summary>
            /// SPA_TREATMENT_TYPE is a plain id and name list, with no typed lookup or row members.
            /// </summary>
            public SPA_TREATMENT_TYPEDataTable() : base("SPA_TREATMENT_TYPE") { Key("SPA_TREAT_TYPE_ID", typeof(int)); Column("SPA_TREAT_TYPE_NAME", typeof(string)); }
            internal SPA_TREATMENT_TYPEDataTable(DataTable _Table) : base(_Table) { }
        }

        public class SPA_TREATMENT_TYPERow : ClinicDataRow
        {
            internal SPA_TREATMENT_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class MED_INSP_DIAGNOSIS_TYPEDataTable : ClinicDataTable<MED_INSP_DIAGNOSIS_TYPERow>
        {
            /// <summary>
            /// MED_INSP_DIAGNOSIS_TYPE has no FindBy; MI_DIAG_TYPE_NAME is read by column name.
            /// </summary>
            public MED_INSP_DIAGNOSIS_TYPEDataTable() : base("MED_INSP_DIAGNOSIS_TYPE") { Key("MI_DIAG_TYPE_ID", typeof(int)); Column("MI_DIAG_TYPE_NAME", typeof(string)); }
            internal MED_INSP_DIAGNOSIS_TYPEDataTable(DataTable _Table) : base(_Table) { }
        }

        public class MED_INSP_DIAGNOSIS_TYPERow : ClinicDataRow
        {
            internal MED_INSP_DIAGNOSIS_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class RECEPTION_RECORD_STATEDataTable : ClinicDataTable<RECEPTION_RECORD_STATERow>
        {
            /// <summary>
            /// RECEPTION_RECORD_STATE adds an integer REC_REC_STATE_COLOR column next to the name.
            /// FindByREC_REC_STATE_ID gives typed lookup by state id.
            /// </summary>
            public RECEPTION_RECORD_STATEDataTable() : base("RECEPTION_RECORD_STATE") { Key("REC_REC_STATE_ID", typeof(int)); Column("REC_REC_STATE_NAME", typeof(string)); Column("REC_REC_STATE_COLOR", typeof(int)); }
            internal RECEPTION_RECORD_STATEDataTable(DataTable _Table) : base(_Table) { }
            public RECEPTION_RECORD_STATERow FindByREC_REC_STATE_ID(int _ID) { return Find(_ID); }
        }

        public class RECEPTION_RECORD_STATERow : ClinicDataRow
        {
            internal RECEPTION_RECORD_STATERow(DataRowBuilder _Builder) : base(_Builder) { }
            public int REC_REC_STATE_ID { get { return Get<int>("REC_REC_STATE_ID"); } }
            public string REC_REC_STATE_NAME { get { return Get<string>("REC_REC_STATE_NAME"); } }
            /// <summary>
            /// The int getter has no null value of its own, so callers check
            /// IsREC_REC_STATE_COLORNull first when a state may have no color.
            /// </summary>
            public int REC_REC_STATE_COLOR { get { return Get<int>("REC_REC_STATE_COLOR"); } }
            /// <summary>
            /// Reports whether the color column holds DBNull for this row.
            /// </summary>
            public bool IsREC_REC_STATE_COLORNull() { return IsNull("REC_REC_STATE_COLOR"); }
            /// <summary>
            /// ToString returns the state name, so a row formatted as text, for example in a list,
            /// shows REC_REC_STATE_NAME.
            /// </summary>
            public override string ToString() { return REC_REC_STATE_NAME; }
        }

        public class STATEMENT_TYPEDataTable : ClinicDataTable<STATEMENT_TYPERow>
        {
            /// <summary>
            /// STATEMENT_TYPE offers FindBySTATEMENT_TYPE_ID. Its row class is empty, so the name
            /// is read by column name.
            /// </summary>
            public STATEMENT_TYPEDataTable() : base("STATEMENT_TYPE") { Key("STATEMENT_TYPE_ID", typeof(int)); Column("STATEMENT_TYPE_NAME", typeof(string)); }
            internal STATEMENT_TYPEDataTable(DataTable _Table) : base(_Table) { }
            public STATEMENT_TYPERow FindBySTATEMENT_TYPE_ID(int _ID) { return Find(_ID); }
        }

        public class STATEMENT_TYPERow : ClinicDataRow
        {
            internal STATEMENT_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class PRICE_CALCULATION_TYPEDataTable : ClinicDataTable<PRICE_CALCULATION_TYPERow>
        {
            /// <summary>
            /// PRICE_CALCULATION_TYPE has a typed lookup on PRICE_CALC_TYPE_ID and a typed name
            /// getter on its row.
            /// </summary>
            public PRICE_CALCULATION_TYPEDataTable() : base("PRICE_CALCULATION_TYPE") { Key("PRICE_CALC_TYPE_ID", typeof(int)); Column("PRICE_CALC_TYPE_NAME", typeof(string)); }
            internal PRICE_CALCULATION_TYPEDataTable(DataTable _Table) : base(_Table) { }
            public PRICE_CALCULATION_TYPERow FindByPRICE_CALC_TYPE_ID(int _ID) { return Find(_ID); }
        }

        public class PRICE_CALCULATION_TYPERow : ClinicDataRow
        {
            internal PRICE_CALCULATION_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// The only typed member of the row; the id is read through the indexer.
            /// </summary>
            public string PRICE_CALC_TYPE_NAME { get { return Get<string>("PRICE_CALC_TYPE_NAME"); } }
        }

        public class MED_INSP_REJECTION_REASONDataTable : ClinicDataTable<MED_INSP_REJECTION_REASONRow>
        {
            /// <summary>
            /// MED_INSP_REJECTION_REASON adds FindByMI_RR_ID. MI_RR_NAME has no typed getter.
            /// </summary>
            public MED_INSP_REJECTION_REASONDataTable() : base("MED_INSP_REJECTION_REASON") { Key("MI_RR_ID", typeof(int)); Column("MI_RR_NAME", typeof(string)); }
            internal MED_INSP_REJECTION_REASONDataTable(DataTable _Table) : base(_Table) { }
            public MED_INSP_REJECTION_REASONRow FindByMI_RR_ID(int _ID) { return Find(_ID); }
        }

        public class MED_INSP_REJECTION_REASONRow : ClinicDataRow
        {
            internal MED_INSP_REJECTION_REASONRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class PAY_DOCTYPEDataTable : ClinicDataTable<PAY_DOCTYPERow>
        {
            /// <summary>
            /// PAY_DOCTYPE is looked up by PAY_DOCTYPE_ID through FindByPAY_DOCTYPE_ID, and its row
            /// exposes the name.
            /// </summary>
            public PAY_DOCTYPEDataTable() : base("PAY_DOCTYPE") { Key("PAY_DOCTYPE_ID", typeof(int)); Column("PAY_DOCTYPE_NAME", typeof(string)); }
            internal PAY_DOCTYPEDataTable(DataTable _Table) : base(_Table) { }
            public PAY_DOCTYPERow FindByPAY_DOCTYPE_ID(int _ID) { return Find(_ID); }
        }

        public class PAY_DOCTYPERow : ClinicDataRow
        {
            internal PAY_DOCTYPERow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// Typed name getter. The id has no getter here and is read by column name.
            /// </summary>
            public string PAY_DOCTYPE_NAME { get { return Get<string>("PAY_DOCTYPE_NAME"); } }
        }

        public class PAY_OPERATIONDataTable : ClinicDataTable<PAY_OPERATIONRow>
        {
            /// <summary>
            /// PAY_OPERATION offers FindByPAY_OPER_ID over an empty row class, so PAY_OPER_NAME is
            /// read by column name.
            /// </summary>
            public PAY_OPERATIONDataTable() : base("PAY_OPERATION") { Key("PAY_OPER_ID", typeof(int)); Column("PAY_OPER_NAME", typeof(string)); }
            internal PAY_OPERATIONDataTable(DataTable _Table) : base(_Table) { }
            public PAY_OPERATIONRow FindByPAY_OPER_ID(int _ID) { return Find(_ID); }
        }

        public class PAY_OPERATIONRow : ClinicDataRow
        {
            internal PAY_OPERATIONRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class SALARY_CALCULATION_FORMULADataTable : ClinicDataTable<SALARY_CALCULATION_FORMULARow>
        {
            /// <summary>
            /// SALARY_CALCULATION_FORMULA has no FindBy and an empty row class; SAL_CALC_FORM_NAME
            /// is read through the indexer.
            /// </summary>
            public SALARY_CALCULATION_FORMULADataTable() : base("SALARY_CALCULATION_FORMULA") { Key("SAL_CALC_FORM_ID", typeof(int)); Column("SAL_CALC_FORM_NAME", typeof(string)); }
            internal SALARY_CALCULATION_FORMULADataTable(DataTable _Table) : base(_Table) { }
        }

        public class SALARY_CALCULATION_FORMULARow : ClinicDataRow
        {
            internal SALARY_CALCULATION_FORMULARow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class WORKER_POST_TYPEDataTable : ClinicDataTable<WORKER_POST_TYPERow>
        {
            /// <summary>
            /// WORKER_POST_TYPE is a plain id and name list, with no typed lookup or row members.
            /// </summary>
            public WORKER_POST_TYPEDataTable() : base("WORKER_POST_TYPE") { Key("WORK_POST_TYPE_ID", typeof(int)); Column("WORK_POST_TYPE_NAME", typeof(string)); }
            internal WORKER_POST_TYPEDataTable(DataTable _Table) : base(_Table) { }
        }

        public class WORKER_POST_TYPERow : ClinicDataRow
        {
            internal WORKER_POST_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class MED_COMISSION_RESULTDataTable : ClinicDataTable<MED_COMISSION_RESULTRow>
        {
            /// <summary>
            /// MED_COMISSION_RESULT has no FindBy; MED_COM_RES_NAME is read by column name.
            /// </summary>
            public MED_COMISSION_RESULTDataTable() : base("MED_COMISSION_RESULT") { Key("MED_COM_RES_ID", typeof(int)); Column("MED_COM_RES_NAME", typeof(string)); }
            internal MED_COMISSION_RESULTDataTable(DataTable _Table) : base(_Table) { }
        }

        public class MED_COMISSION_RESULTRow : ClinicDataRow
        {
            internal MED_COMISSION_RESULTRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class TRANSPORT_CATEGORYDataTable : ClinicDataTable<TRANSPORT_CATEGORYRow>
        {
            /// <summary>
            /// TRANSPORT_CATEGORY carries a code and a name as well as a bool TRANSP_CAT_OBSOLETE
            /// column. The row exposes no getter for that column, so it is read through the
            /// indexer.
            /// </summary>
            public TRANSPORT_CATEGORYDataTable() : base("TRANSPORT_CATEGORY") { Key("TRANSP_CAT_ID", typeof(int)); Column("TRANSP_CAT_CODE", typeof(string)); Column("TRANSP_CAT_NAME", typeof(string)); Column("TRANSP_CAT_OBSOLETE", typeof(bool)); }
            internal TRANSPORT_CATEGORYDataTable(DataTable _Table) : base(_Table) { }
        }

        public class TRANSPORT_CATEGORYRow : ClinicDataRow
        {
            internal TRANSPORT_CATEGORYRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// The id, code and name have typed getters; the obsolete flag does not.
            /// </summary>
            public int TRANSP_CAT_ID { get { return Get<int>("TRANSP_CAT_ID"); } }
            public string TRANSP_CAT_CODE { get { return Get<string>("TRANSP_CAT_CODE"); } }
            public string TRANSP_CAT_NAME { get { return Get<string>("TRANSP_CAT_NAME"); } }
        }

        public class TRANSPORT_MED_CONDITION_TYPEDataTable : ClinicDataTable<TRANSPORT_MED_CONDITION_TYPERow>
        {
            /// <summary>
            /// TRANSPORT_MED_CONDITION_TYPE is a plain id and name list with no typed lookup.
            /// </summary>
            public TRANSPORT_MED_CONDITION_TYPEDataTable() : base("TRANSPORT_MED_CONDITION_TYPE") { Key("TRANSP_MED_COND_TYPE_ID", typeof(int)); Column("TRANSP_MED_COND_TYPE_NAME", typeof(string)); }
            internal TRANSPORT_MED_CONDITION_TYPEDataTable(DataTable _Table) : base(_Table) { }
        }

        public class TRANSPORT_MED_CONDITION_TYPERow : ClinicDataRow
        {
            internal TRANSPORT_MED_CONDITION_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class TRANSPORT_MED_CONDITIONDataTable : ClinicDataTable<TRANSPORT_MED_CONDITIONRow>
        {
            /// <summary>
            /// TRANSPORT_MED_CONDITION has TRANSP_MED_COND_TYPE_ID, with the same name and type as
            /// the key of TRANSPORT_MED_CONDITION_TYPE, and a bool TRANSP_MED_COND_OBSOLETE column
            /// that has no typed getter.
            /// </summary>
            public TRANSPORT_MED_CONDITIONDataTable() : base("TRANSPORT_MED_CONDITION") { Key("TRANSP_MED_COND_ID", typeof(int)); Column("TRANSP_MED_COND_NAME", typeof(string)); Column("TRANSP_MED_COND_TYPE_ID", typeof(int)); Column("TRANSP_MED_COND_OBSOLETE", typeof(bool)); }
            internal TRANSPORT_MED_CONDITIONDataTable(DataTable _Table) : base(_Table) { }
        }

        public class TRANSPORT_MED_CONDITIONRow : ClinicDataRow
        {
            internal TRANSPORT_MED_CONDITIONRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int TRANSP_MED_COND_ID { get { return Get<int>("TRANSP_MED_COND_ID"); } }
            public string TRANSP_MED_COND_NAME { get { return Get<string>("TRANSP_MED_COND_NAME"); } }
            /// <summary>
            /// Typed getter for the condition type id, used to match a condition to its type row by
            /// value.
            /// </summary>
            public int TRANSP_MED_COND_TYPE_ID { get { return Get<int>("TRANSP_MED_COND_TYPE_ID"); } }
        }

        public class SALES_CHANNEL_TYPEDataTable : ClinicDataTable<SALES_CHANNEL_TYPERow>
        {
            /// <summary>
            /// SALES_CHANNEL_TYPE has no FindBy and an empty row class; SAL_CHAN_TYPE_NAME is read
            /// through the indexer.
            /// </summary>
            public SALES_CHANNEL_TYPEDataTable() : base("SALES_CHANNEL_TYPE") { Key("SAL_CHAN_TYPE_ID", typeof(int)); Column("SAL_CHAN_TYPE_NAME", typeof(string)); }
            internal SALES_CHANNEL_TYPEDataTable(DataTable _Table) : base(_Table) { }
        }

        public class SALES_CHANNEL_TYPERow : ClinicDataRow
        {
            internal SALES_CHANNEL_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class MED_DIRECTION_STATEDataTable : ClinicDataTable<MED_DIRECTION_STATERow>
        {
            /// <summary>
            /// MED_DIRECTION_STATE adds FindByMED_DIR_STATE_ID; the state name has no typed getter.
            /// </summary>
            public MED_DIRECTION_STATEDataTable() : base("MED_DIRECTION_STATE") { Key("MED_DIR_STATE_ID", typeof(int)); Column("MED_DIR_STATE_NAME", typeof(string)); }
            internal MED_DIRECTION_STATEDataTable(DataTable _Table) : base(_Table) { }
            public MED_DIRECTION_STATERow FindByMED_DIR_STATE_ID(int _ID) { return Find(_ID); }
        }

        public class MED_DIRECTION_STATERow : ClinicDataRow
        {
            internal MED_DIRECTION_STATERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class INTERVAL_TYPEDataTable : ClinicDataTable<INTERVAL_TYPERow>
        {
            /// <summary>
            /// INTERVAL_TYPE offers FindByINTERVAL_TYPE_ID over an empty row class, so
            /// INTERVAL_TYPE_NAME is read by column name.
            /// </summary>
            public INTERVAL_TYPEDataTable() : base("INTERVAL_TYPE") { Key("INTERVAL_TYPE_ID", typeof(int)); Column("INTERVAL_TYPE_NAME", typeof(string)); }
            internal INTERVAL_TYPEDataTable(DataTable _Table) : base(_Table) { }
            public INTERVAL_TYPERow FindByINTERVAL_TYPE_ID(int _ID) { return Find(_ID); }
        }

        public class INTERVAL_TYPERow : ClinicDataRow
        {
            internal INTERVAL_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class PROMOTION_FORMULADataTable : ClinicDataTable<PROMOTION_FORMULARow>
        {
            /// <summary>
            /// PROMOTION_FORMULA, like SALARY_CALCULATION_FORMULA, has no FindBy. Rows are read by
            /// column name, as its row class below adds nothing but the constructor.
            /// </summary>
            public PROMOTION_FORMULADataTable() : base("PROMOTION_FORMULA") { Key("PROMO_FORM_ID", typeof(int)); Column("PROMO_FORM_NAME", typeof(string)); }
            internal PROMOTION_FORMULADataTable(DataTable _Table) : base(_Table) { }
        }

        public class PROMOTION_FORMULARow : ClinicDataRow
        {
            internal PROMOTION_FORMULARow(DataRowBuilder _Builder) : base(_Builder) { }
        }
    }
}
