/*
 * Defines a typed DataSet that holds a filtered list of persons and every section of one person's
 * card, together with table adapters that load those tables with T-SQL queries. Each adapter's
 * Fill method takes a PER_ID, and sometimes a post, branch or date range, and fills the matching
 * table of a dtsPersons instance. Adapters built with a table name, key and column list serve the
 * editable sections; adapters built with only a SELECT serve read-only lookups. The constructor
 * links POST to PERSON and POST_HAZARDS with enforced constraints, and links PERSON to discount
 * cards, DMS policies and reception records for navigation only. StoredFunctionTableAdapter runs
 * scalar lookups that return their answers through ref parameters rather than through the DataSet.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Физические лица: список для выбора и все разделы одного лица (адреса, место работы,
    /// представители, дисконтные карты, полисы ДМС, записи на прием)
    /// </summary>
    [Serializable]
    public class dtsPersons : DataSet
    {
        /// <summary>
        /// Each field holds the single instance of its table that the constructor creates and
        /// registers in Tables. The public properties return these same objects, so a table filled
        /// through a property is the one the relations point at.
        /// </summary>
        private PERSONSDataTable tablePERSONS;
        private PERSONDataTable tablePERSON;
        private ADDRESSDataTable tableADDRESS;
        private POSTDataTable tablePOST;
        private POST_HAZARDSDataTable tablePOST_HAZARDS;
        private POST_HISTORYDataTable tablePOST_HISTORY;
        private DRUGINTOLERANCEDataTable tableDRUGINTOLERANCE;
        private LEGAL_REPRESENTATIVEDataTable tableLEGAL_REPRESENTATIVE;
        private DISCOUNT_CARDDataTable tableDISCOUNT_CARD;
        private DMS_POLICYDataTable tableDMS_POLICY;
        private DMS_POLICY_AVAILABLE_FOR_PERSONDataTable tableDMS_POLICY_AVAILABLE_FOR_PERSON;
        private LAST_PERSONS_DOCUMENTSDataTable tableLAST_PERSONS_DOCUMENTS;
        private PERSONS_DOCUMENTSDataTable tablePERSONS_DOCUMENTS;
        private PERSONS_REQUESTSDataTable tablePERSONS_REQUESTS;
        private PERSONS_REPRESENTATIVESDataTable tablePERSONS_REPRESENTATIVES;
        private AVAILABLE_REQUESTSDataTable tableAVAILABLE_REQUESTS;
        private PERSONS_MEDINSPECTIONSDataTable tablePERSONS_MEDINSPECTIONS;
        private RECEPTION_RECORDSDataTable tableRECEPTION_RECORDS;

        /// <summary>
        /// The order of steps matters: tables are created first, then added to Tables, then
        /// related. DataRelationCollection.Add throws when a relation's tables do not belong to
        /// this DataSet, so the relations can only come after AddRange.
        /// </summary>
        public dtsPersons()
        {
            // DataSetName is the name the DataSet reports for itself, for example as the root
            // element when it is written to XML.
            DataSetName = "dtsPersons";
            tablePERSONS = new PERSONSDataTable();
            tablePERSON = new PERSONDataTable();
            tableADDRESS = new ADDRESSDataTable();
            tablePOST = new POSTDataTable();
            tablePOST_HAZARDS = new POST_HAZARDSDataTable();
            tablePOST_HISTORY = new POST_HISTORYDataTable();
            tableDRUGINTOLERANCE = new DRUGINTOLERANCEDataTable();
            tableLEGAL_REPRESENTATIVE = new LEGAL_REPRESENTATIVEDataTable();
            tableDISCOUNT_CARD = new DISCOUNT_CARDDataTable();
            tableDMS_POLICY = new DMS_POLICYDataTable();
            tableDMS_POLICY_AVAILABLE_FOR_PERSON = new DMS_POLICY_AVAILABLE_FOR_PERSONDataTable();
            tableLAST_PERSONS_DOCUMENTS = new LAST_PERSONS_DOCUMENTSDataTable();
            tablePERSONS_DOCUMENTS = new PERSONS_DOCUMENTSDataTable();
            tablePERSONS_REQUESTS = new PERSONS_REQUESTSDataTable();
            tablePERSONS_REPRESENTATIVES = new PERSONS_REPRESENTATIVESDataTable();
            tableAVAILABLE_REQUESTS = new AVAILABLE_REQUESTSDataTable();
            tablePERSONS_MEDINSPECTIONS = new PERSONS_MEDINSPECTIONSDataTable();
            tableRECEPTION_RECORDS = new RECEPTION_RECORDSDataTable();
            // The array order fixes the index order in Tables; lookups by table name are
            // unaffected by it.
            Tables.AddRange(new DataTable[] { tablePERSONS, tablePERSON, tableADDRESS, tablePOST, tablePOST_HAZARDS, tablePOST_HISTORY,
                tableDRUGINTOLERANCE, tableLEGAL_REPRESENTATIVE, tableDISCOUNT_CARD, tableDMS_POLICY, tableDMS_POLICY_AVAILABLE_FOR_PERSON,
                tableLAST_PERSONS_DOCUMENTS, tablePERSONS_DOCUMENTS, tablePERSONS_REQUESTS, tablePERSONS_REPRESENTATIVES, tableAVAILABLE_REQUESTS,
                tablePERSONS_MEDINSPECTIONS, tableRECEPTION_RECORDS });

            // Код новой должности назначает БД: ограничения переносят его в лицо и вредности должности
            Relations.Add("FK_PERSON_POST_ID_POST", tablePOST.Columns["POST_ID"], tablePERSON.Columns["POST_ID"]);
            // With EnforceConstraints on, a PERSON or POST_HAZARDS row whose non-null POST_ID has
            // no POST row violates this constraint, so POST is best loaded before its children.
            // The default DeleteRule is Cascade, so deleting a POST row also deletes the PERSON
            // and POST_HAZARDS rows that reference it.
            Relations.Add("FK_POST_HAZ_POST_ID_POST", tablePOST.Columns["POST_ID"], tablePOST_HAZARDS.Columns["POST_ID"]);
            // The final false creates no constraints, so this relation only supports
            // parent-to-child navigation. Discount cards can be loaded with no PERSON row present,
            // and a changed PER_ID in PERSON is not carried into DISCOUNT_CARD.
            Relations.Add(new DataRelation("FK_DISCOUNT_PERSON_DI_PERSON", tablePERSON.Columns["PER_ID"], tableDISCOUNT_CARD.Columns["PER_ID"], false));
            Relations.Add(new DataRelation("FK_DMS_POLI_PER_ID5_PERSON", tablePERSON.Columns["PER_ID"], tableDMS_POLICY.Columns["PER_ID"], false));
            // This relation is also built without constraints, like the two above it. Reception
            // records therefore load independently of PERSON, and the relation serves only to find
            // a person's records.
            Relations.Add(new DataRelation("PERSON_RECEPTION_RECORDS", tablePERSON.Columns["PER_ID"], tableRECEPTION_RECORDS.Columns["PER_ID"], false));
        }

        /// <summary>
        /// Every property returns the field set in the constructor and never creates a new table.
        /// </summary>
        public PERSONSDataTable PERSONS { get { return tablePERSONS; } }
        public PERSONDataTable PERSON { get { return tablePERSON; } }
        public ADDRESSDataTable ADDRESS { get { return tableADDRESS; } }
        public POSTDataTable POST { get { return tablePOST; } }
        public POST_HAZARDSDataTable POST_HAZARDS { get { return tablePOST_HAZARDS; } }
        public POST_HISTORYDataTable POST_HISTORY { get { return tablePOST_HISTORY; } }
        public DRUGINTOLERANCEDataTable DRUGINTOLERANCE { get { return tableDRUGINTOLERANCE; } }
        public LEGAL_REPRESENTATIVEDataTable LEGAL_REPRESENTATIVE { get { return tableLEGAL_REPRESENTATIVE; } }
        public DISCOUNT_CARDDataTable DISCOUNT_CARD { get { return tableDISCOUNT_CARD; } }
        public DMS_POLICYDataTable DMS_POLICY { get { return tableDMS_POLICY; } }
        public DMS_POLICY_AVAILABLE_FOR_PERSONDataTable DMS_POLICY_AVAILABLE_FOR_PERSON { get { return tableDMS_POLICY_AVAILABLE_FOR_PERSON; } }
        public LAST_PERSONS_DOCUMENTSDataTable LAST_PERSONS_DOCUMENTS { get { return tableLAST_PERSONS_DOCUMENTS; } }
        public PERSONS_DOCUMENTSDataTable PERSONS_DOCUMENTS { get { return tablePERSONS_DOCUMENTS; } }
        public PERSONS_REQUESTSDataTable PERSONS_REQUESTS { get { return tablePERSONS_REQUESTS; } }
        public PERSONS_REPRESENTATIVESDataTable PERSONS_REPRESENTATIVES { get { return tablePERSONS_REPRESENTATIVES; } }
        public AVAILABLE_REQUESTSDataTable AVAILABLE_REQUESTS { get { return tableAVAILABLE_REQUESTS; } }
        public PERSONS_MEDINSPECTIONSDataTable PERSONS_MEDINSPECTIONS { get { return tablePERSONS_MEDINSPECTIONS; } }
        public RECEPTION_RECORDSDataTable RECEPTION_RECORDS { get { return tableRECEPTION_RECORDS; } }

        /// <summary>
        /// Список лиц с местом работы
        /// </summary>
        public class PERSONSDataTable : ClinicDataTable<PERSONSRow>
        {
            /// <summary>
            /// The column names match the aliases in PERSONSTableAdapter's SELECT. PER_FIO and the
            /// POST and ORGANIZATION columns are computed or joined in SQL and have no counterpart
            /// in PERSON. Because PER_ID is the key, each person appears at most once in the list.
            /// </summary>
            public PERSONSDataTable() : base("PERSONS")
            {
                Key("PER_ID", typeof(int));
                Column("PER_SURNAME", typeof(string));
                Column("PER_NAME", typeof(string));
                Column("PER_PATRONIMIC", typeof(string));
                Column("PER_FIO", typeof(string));
                Column("PER_BORN_DATE", typeof(DateTime));
                Column("PER_SEX", typeof(string));
                Column("PER_TYPE_ID", typeof(int));
                Column("DIS_ID", typeof(int));
                Column("POST_ID", typeof(int));
                Column("POST_NAME", typeof(string));
                Column("POST_DEPARTMENT", typeof(string));
                Column("ORG_ID", typeof(int));
                Column("ORG_NAME", typeof(string));
            }
        }

        /// <summary>
        /// The row class has no typed accessors, so callers read its values through the indexer by
        /// column name.
        /// </summary>
        public class PERSONSRow : ClinicDataRow
        {
            internal PERSONSRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class PERSONDataTable : ClinicDataTable<PERSONRow>
        {
            /// <summary>
            /// The columns are PER_ID followed by the names in PERSONTableAdapter.Written, and the
            /// two lists must stay in step. On string columns DataColumn enforces MaxLength on
            /// assignment: for example, a 7-character value assigned to PER_PAS_NUMBER (MaxLength
            /// 6) throws instead of being cut short.
            /// </summary>
            public PERSONDataTable() : base("PERSON")
            {
                Key("PER_ID", typeof(int));
                Column("PER_TYPE_ID", typeof(int));
                Column("PER_SURNAME", typeof(string)).MaxLength = 40;
                Column("PER_NAME", typeof(string)).MaxLength = 40;
                Column("PER_PATRONIMIC", typeof(string)).MaxLength = 40;
                Column("PER_SEX", typeof(string)).MaxLength = 3;
                Column("PER_BORN_DATE", typeof(DateTime));
                Column("PER_LIVE_ADDR", typeof(int));
                Column("PER_REG_ADDR", typeof(int));
                Column("POST_ID", typeof(int));
                Column("PER_PROFESSION", typeof(string)).MaxLength = 60;
                Column("PERSON_DOC_TYPE_ID", typeof(int));
                Column("PER_PAS_SERIAL", typeof(string)).MaxLength = 5;
                Column("PER_PAS_NUMBER", typeof(string)).MaxLength = 6;
                Column("PER_PAS_DATE", typeof(DateTime));
                Column("PER_PAS_ORG", typeof(string)).MaxLength = 200;
                Column("PER_DOC_SERIAL", typeof(string)).MaxLength = 10;
                Column("PER_DOC_NUMBER", typeof(string)).MaxLength = 10;
                Column("PER_DOC_DATE", typeof(DateTime));
                Column("PER_DOC_ORG", typeof(string)).MaxLength = 200;
                Column("PER_SNILS", typeof(string)).MaxLength = 14;
                Column("PER_OMS_NUMBER", typeof(string)).MaxLength = 30;
                Column("PER_OMS_ORG", typeof(string)).MaxLength = 100;
                Column("BGROUP_ID", typeof(int));
                Column("BEN_ID", typeof(int));
                Column("PER_BENEFIT_DOC", typeof(string)).MaxLength = 100;
                Column("DIS_ID", typeof(int));
                Column("CIT_ID", typeof(int));
                Column("PER_DEPENDENT", typeof(bool));
                Column("PER_AMB_NUMBER", typeof(int));
                Column("PER_AUTHOR", typeof(string)).MaxLength = 100;
                Column("PER_INPUT_DATE", typeof(DateTime));
            }
            /// <summary>
            /// NewRow creates a detached row that carries this table's schema. The row takes part
            /// in the table only after AddPERSONRow adds it.
            /// </summary>
            public PERSONRow NewPERSONRow() { return (PERSONRow)NewRow(); }
            public void AddPERSONRow(PERSONRow _Row) { Rows.Add(_Row); }
        }

        /// <summary>
        /// Typed accessors exist only for the columns listed below. Any other PERSON column is read
        /// and written through the indexer, where the same MaxLength checks apply.
        /// </summary>
        public class PERSONRow : ClinicDataRow
        {
            internal PERSONRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int PER_ID { get { return Get<int>("PER_ID"); } set { this["PER_ID"] = value; } }
            public string PER_SURNAME { get { return Get<string>("PER_SURNAME"); } set { this["PER_SURNAME"] = value; } }
            public string PER_NAME { get { return Get<string>("PER_NAME"); } set { this["PER_NAME"] = value; } }
            public string PER_PATRONIMIC { get { return Get<string>("PER_PATRONIMIC"); } set { this["PER_PATRONIMIC"] = value; } }
            public string PER_SEX { get { return Get<string>("PER_SEX"); } set { this["PER_SEX"] = value; } }
            public DateTime PER_BORN_DATE { get { return Get<DateTime>("PER_BORN_DATE"); } set { this["PER_BORN_DATE"] = value; } }
            public int PER_LIVE_ADDR { get { return Get<int>("PER_LIVE_ADDR"); } set { this["PER_LIVE_ADDR"] = value; } }
            public int PER_REG_ADDR { get { return Get<int>("PER_REG_ADDR"); } set { this["PER_REG_ADDR"] = value; } }
            public int POST_ID { get { return Get<int>("POST_ID"); } set { this["POST_ID"] = value; } }
            public string PER_SNILS { get { return Get<string>("PER_SNILS"); } set { this["PER_SNILS"] = value; } }
            public string PER_AUTHOR { get { return Get<string>("PER_AUTHOR"); } set { this["PER_AUTHOR"] = value; } }
            public DateTime PER_INPUT_DATE { get { return Get<DateTime>("PER_INPUT_DATE"); } set { this["PER_INPUT_DATE"] = value; } }
        }

        public class ADDRESSDataTable : ClinicDataTable<ADDRESSRow>
        {
            /// <summary>
            /// ADDR_ID is the value that PERSON stores in PER_LIVE_ADDR and PER_REG_ADDR. No
            /// DataRelation connects the two tables, so a person's address is reached through
            /// FindByADDR_ID with one of those values.
            /// </summary>
            public ADDRESSDataTable() : base("ADDRESS")
            {
                Key("ADDR_ID", typeof(int));
                Column("ADDR_INDEX", typeof(string)).MaxLength = 6;
                Column("ADDR_REGION", typeof(string)).MaxLength = 100;
                Column("ADDR_AREA", typeof(string)).MaxLength = 100;
                Column("ADDR_TOWN", typeof(string)).MaxLength = 100;
                Column("ADDR_STREET", typeof(string)).MaxLength = 100;
                Column("ADDR_HOUSE", typeof(string)).MaxLength = 10;
                Column("ADDR_CORPS", typeof(string)).MaxLength = 10;
                Column("ADDR_FLAT", typeof(string)).MaxLength = 10;
                Column("ADDR_PHONE", typeof(string)).MaxLength = 20;
            }
            public ADDRESSRow NewADDRESSRow() { return (ADDRESSRow)NewRow(); }
            public void AddADDRESSRow(ADDRESSRow _Row) { Rows.Add(_Row); }
            /// <summary>
            /// Looks the row up by the ADDR_ID primary key declared in the constructor.
            /// </summary>
            public ADDRESSRow FindByADDR_ID(int _Addr_ID) { return Find(_Addr_ID); }
        }

        public class ADDRESSRow : ClinicDataRow
        {
            internal ADDRESSRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int ADDR_ID { get { return Get<int>("ADDR_ID"); } set { this["ADDR_ID"] = value; } }
        }

        /// <summary>
        /// Место работы (должность в организации)
        /// </summary>
        public class POSTDataTable : ClinicDataTable<POSTRow>
        {
            /// <summary>
            /// POST_ID is the parent column of both constrained relations. It is declared with the
            /// third Key argument true, as are the other editable section tables below except
            /// PERSON and ADDRESS.
            /// </summary>
            public POSTDataTable() : base("POST")
            {
                Key("POST_ID", typeof(int), true);
                Column("ORG_ID", typeof(int));
                Column("POST_NAME", typeof(string)).MaxLength = 200;
                Column("POST_DEPARTMENT", typeof(string)).MaxLength = 200;
                Column("POST_PHONE", typeof(string)).MaxLength = 20;
            }
            public POSTRow NewPOSTRow() { return (POSTRow)NewRow(); }
            public void AddPOSTRow(POSTRow _Row) { Rows.Add(_Row); }
            /// <summary>
            /// Looks a post up by its key, for example by the POST_ID taken from a PERSON row.
            /// </summary>
            public POSTRow FindByPOST_ID(int _Post_ID) { return Find(_Post_ID); }
        }

        public class POSTRow : ClinicDataRow
        {
            internal POSTRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int POST_ID { get { return Get<int>("POST_ID"); } set { this["POST_ID"] = value; } }
            public int ORG_ID { get { return Get<int>("ORG_ID"); } set { this["ORG_ID"] = value; } }
        }

        public class POST_HAZARDSDataTable : ClinicDataTable<POST_HAZARDSRow>
        {
            /// <summary>
            /// Each row links one post to one hazard, and the constrained relation ties its POST_ID
            /// to a row in POST.
            /// </summary>
            public POST_HAZARDSDataTable() : base("POST_HAZARDS")
            {
                Key("POST_HAZ_ID", typeof(int), true);
                Column("POST_ID", typeof(int));
                Column("HAZ_ID", typeof(int));
            }
        }

        public class POST_HAZARDSRow : ClinicDataRow
        {
            internal POST_HAZARDSRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Прежние места работы лица
        /// </summary>
        public class POST_HISTORYDataTable : ClinicDataTable<POST_HISTORYRow>
        {
            /// <summary>
            /// PER_ID and POST_ID are plain columns here; no DataRelation ties this table to PERSON
            /// or POST.
            /// </summary>
            public POST_HISTORYDataTable() : base("POST_HISTORY")
            {
                Key("POST_HIST_ID", typeof(int), true);
                Column("PER_ID", typeof(int));
                Column("POST_ID", typeof(int));
                Column("POST_HIST_DATE", typeof(DateTime));
            }
            public POST_HISTORYRow NewPOST_HISTORYRow() { return (POST_HISTORYRow)NewRow(); }
            public void AddPOST_HISTORYRow(POST_HISTORYRow _Row) { Rows.Add(_Row); }
        }

        public class POST_HISTORYRow : ClinicDataRow
        {
            internal POST_HISTORYRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class DRUGINTOLERANCEDataTable : ClinicDataTable<DRUGINTOLERANCERow>
        {
            /// <summary>
            /// Rows are keyed by DRUG_INT_ID and bound to a person only through the PER_ID column,
            /// with no DataRelation.
            /// </summary>
            public DRUGINTOLERANCEDataTable() : base("DRUGINTOLERANCE")
            {
                Key("DRUG_INT_ID", typeof(int), true);
                Column("PER_ID", typeof(int));
                Column("DRUG_INT_NAME", typeof(string));
            }
        }

        public class DRUGINTOLERANCERow : ClinicDataRow
        {
            internal DRUGINTOLERANCERow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Законные представители лица: LEGAL_REP_PER_ID - лицо-представитель, LEGAL_REP_NAME - его роль
        /// </summary>
        public class LEGAL_REPRESENTATIVEDataTable : ClinicDataTable<LEGAL_REPRESENTATIVERow>
        {
            /// <summary>
            /// PER_ID is the person being represented. The table is keyed by LEGAL_REP_ID, which
            /// FindByLEGAL_REP_ID uses.
            /// </summary>
            public LEGAL_REPRESENTATIVEDataTable() : base("LEGAL_REPRESENTATIVE")
            {
                Key("LEGAL_REP_ID", typeof(int), true);
                Column("PER_ID", typeof(int));
                Column("LEGAL_REP_PER_ID", typeof(int));
                Column("LEGAL_REP_NAME", typeof(string));
            }
            public LEGAL_REPRESENTATIVERow NewLEGAL_REPRESENTATIVERow() { return (LEGAL_REPRESENTATIVERow)NewRow(); }
            public void AddLEGAL_REPRESENTATIVERow(LEGAL_REPRESENTATIVERow _Row) { Rows.Add(_Row); }
            public LEGAL_REPRESENTATIVERow FindByLEGAL_REP_ID(int _LegalRep_ID) { return Find(_LegalRep_ID); }
        }

        public class LEGAL_REPRESENTATIVERow : ClinicDataRow
        {
            internal LEGAL_REPRESENTATIVERow(DataRowBuilder _Builder) : base(_Builder) { }
            public int LEGAL_REP_ID { get { return Get<int>("LEGAL_REP_ID"); } set { this["LEGAL_REP_ID"] = value; } }
            public int PER_ID { get { return Get<int>("PER_ID"); } set { this["PER_ID"] = value; } }
            public int LEGAL_REP_PER_ID { get { return Get<int>("LEGAL_REP_PER_ID"); } set { this["LEGAL_REP_PER_ID"] = value; } }
            public string LEGAL_REP_NAME { get { return Get<string>("LEGAL_REP_NAME"); } set { this["LEGAL_REP_NAME"] = value; } }
        }

        public class DISCOUNT_CARDDataTable : ClinicDataTable<DISCOUNT_CARDRow>
        {
            /// <summary>
            /// This table is the child in the unconstrained FK_DISCOUNT_PERSON_DI_PERSON relation,
            /// which is keyed on PER_ID.
            /// </summary>
            public DISCOUNT_CARDDataTable() : base("DISCOUNT_CARD")
            {
                Key("DIS_CARD_ID", typeof(int), true);
                Column("PER_ID", typeof(int));
                Column("DISC_ID", typeof(int));
                Column("DIS_CARD_TYPE_ID", typeof(int));
                Column("DIS_CARD_NUMBER", typeof(string));
            }
        }

        public class DISCOUNT_CARDRow : ClinicDataRow
        {
            internal DISCOUNT_CARDRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int DIS_CARD_ID { get { return Get<int>("DIS_CARD_ID"); } set { this["DIS_CARD_ID"] = value; } }
            public int DISC_ID { get { return Get<int>("DISC_ID"); } set { this["DISC_ID"] = value; } }
        }

        /// <summary>
        /// Полисы ДМС лица; INSORG_NAME читается из страховой организации
        /// </summary>
        public class DMS_POLICYDataTable : ClinicDataTable<DMS_POLICYRow>
        {
            /// <summary>
            /// This table is the child in the unconstrained FK_DMS_POLI_PER_ID5_PERSON relation.
            /// Alongside the policy columns it carries INSORG_NAME for display.
            /// </summary>
            public DMS_POLICYDataTable() : base("DMS_POLICY")
            {
                Key("DMS_POL_ID", typeof(int), true);
                Column("PER_ID", typeof(int));
                Column("INSORG_ID", typeof(int));
                Column("INSORG_NAME", typeof(string));
                Column("DMS_POL_SERIAL_NUMBER", typeof(string));
                Column("DMS_POL_DATE", typeof(DateTime));
                Column("DMS_POL_BEGIN_DATE", typeof(DateTime));
                Column("DMS_POL_END_DATE", typeof(DateTime));
            }
            public DMS_POLICYRow FindByDMS_POL_ID(int _DMSPol_ID) { return Find(_DMSPol_ID); }
        }

        public class DMS_POLICYRow : ClinicDataRow
        {
            internal DMS_POLICYRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class DMS_POLICY_AVAILABLE_FOR_PERSONDataTable : ClinicDataTable<DMS_POLICY_AVAILABLE_FOR_PERSONRow>
        {
            /// <summary>
            /// The table shares its DMS_POL_ID key with DMS_POLICY but is a separate read-only
            /// table with no relation. It holds only the policies that pass the date test in its
            /// adapter.
            /// </summary>
            public DMS_POLICY_AVAILABLE_FOR_PERSONDataTable() : base("DMS_POLICY_AVAILABLE_FOR_PERSON")
            {
                Key("DMS_POL_ID", typeof(int));
                Column("INSORG_NAME", typeof(string));
                Column("DMS_POL_SERIAL_NUMBER", typeof(string));
                Column("DMS_POL_BEGIN_DATE", typeof(DateTime));
                Column("DMS_POL_END_DATE", typeof(DateTime));
            }
        }

        public class DMS_POLICY_AVAILABLE_FOR_PERSONRow : ClinicDataRow
        {
            internal DMS_POLICY_AVAILABLE_FOR_PERSONRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Последние документы лица в филиале
        /// </summary>
        public class LAST_PERSONS_DOCUMENTSDataTable : ClinicDataTable<LAST_PERSONS_DOCUMENTSRow>
        {
            /// <summary>
            /// DOC_NUMBER is declared as decimal here and in the other document tables, matching
            /// the values the DOCUMENT queries return.
            /// </summary>
            public LAST_PERSONS_DOCUMENTSDataTable() : base("LAST_PERSONS_DOCUMENTS")
            {
                Key("DOC_ID", typeof(int));
                Column("DOCTYPE_ID", typeof(int));
                Column("DOC_NUMBER", typeof(decimal));
                Column("DOC_DATE", typeof(DateTime));
                Column("BRA_ID", typeof(int));
            }
        }

        public class LAST_PERSONS_DOCUMENTSRow : ClinicDataRow
        {
            internal LAST_PERSONS_DOCUMENTSRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Документы, мешающие удалить лицо
        /// </summary>
        public class PERSONS_DOCUMENTSDataTable : ClinicDataTable<PERSONS_DOCUMENTSRow>
        {
            /// <summary>
            /// Rows come both from documents of the person and from documents where the person acts
            /// as a legal representative, as the adapter's query shows.
            /// </summary>
            public PERSONS_DOCUMENTSDataTable() : base("PERSONS_DOCUMENTS")
            {
                Key("DOC_ID", typeof(int));
                Column("DOCTYPE_NAME", typeof(string));
                Column("DOC_NUMBER", typeof(decimal));
                Column("DOC_DATE", typeof(DateTime));
            }
        }

        public class PERSONS_DOCUMENTSRow : ClinicDataRow
        {
            internal PERSONS_DOCUMENTSRow(DataRowBuilder _Builder) : base(_Builder) { }
            public string DOCTYPE_NAME { get { return Get<string>("DOCTYPE_NAME"); } set { this["DOCTYPE_NAME"] = value; } }
            public decimal DOC_NUMBER { get { return Get<decimal>("DOC_NUMBER"); } set { this["DOC_NUMBER"] = value; } }
            public DateTime DOC_DATE { get { return Get<DateTime>("DOC_DATE"); } set { this["DOC_DATE"] = value; } }
        }

        /// <summary>
        /// Заявки на медосмотр, в которые включено лицо
        /// </summary>
        public class PERSONS_REQUESTSDataTable : ClinicDataTable<PERSONS_REQUESTSRow>
        {
            /// <summary>
            /// The key is MI_REQ_ID, so a request in which the person is listed more than once
            /// still appears as a single row.
            /// </summary>
            public PERSONS_REQUESTSDataTable() : base("PERSONS_REQUESTS")
            {
                Key("MI_REQ_ID", typeof(int));
                Column("ORG_NAME", typeof(string));
                Column("MI_REQ_NUMBER", typeof(string));
                Column("MI_REQ_DATE", typeof(DateTime));
            }
        }

        public class PERSONS_REQUESTSRow : ClinicDataRow
        {
            internal PERSONS_REQUESTSRow(DataRowBuilder _Builder) : base(_Builder) { }
            public string ORG_NAME { get { return Get<string>("ORG_NAME"); } set { this["ORG_NAME"] = value; } }
            public string MI_REQ_NUMBER { get { return Get<string>("MI_REQ_NUMBER"); } set { this["MI_REQ_NUMBER"] = value; } }
            public DateTime MI_REQ_DATE { get { return Get<DateTime>("MI_REQ_DATE"); } set { this["MI_REQ_DATE"] = value; } }
        }

        /// <summary>
        /// Лица, законным представителем которых является лицо
        /// </summary>
        public class PERSONS_REPRESENTATIVESDataTable : ClinicDataTable<PERSONS_REPRESENTATIVESRow>
        {
            /// <summary>
            /// PER_FIO is the name of the represented person, joined through
            /// LEGAL_REPRESENTATIVE.PER_ID. The person whose card is open is matched on
            /// LEGAL_REP_PER_ID.
            /// </summary>
            public PERSONS_REPRESENTATIVESDataTable() : base("PERSONS_REPRESENTATIVES")
            {
                Key("LEGAL_REP_ID", typeof(int));
                Column("LEGAL_REP_NAME", typeof(string));
                Column("PER_FIO", typeof(string));
            }
        }

        public class PERSONS_REPRESENTATIVESRow : ClinicDataRow
        {
            internal PERSONS_REPRESENTATIVESRow(DataRowBuilder _Builder) : base(_Builder) { }
            public string LEGAL_REP_NAME { get { return Get<string>("LEGAL_REP_NAME"); } set { this["LEGAL_REP_NAME"] = value; } }
            public string PER_FIO { get { return Get<string>("PER_FIO"); } set { this["PER_FIO"] = value; } }
        }

        /// <summary>
        /// Заявки, в которые можно включить лицо
        /// </summary>
        public class AVAILABLE_REQUESTSDataTable : ClinicDataTable<AVAILABLE_REQUESTSRow>
        {
            /// <summary>
            /// The rows come from two sources, requests of the employer and requests the person is
            /// already in, with MI_REQ_ID as the key.
            /// </summary>
            public AVAILABLE_REQUESTSDataTable() : base("AVAILABLE_REQUESTS")
            {
                Key("MI_REQ_ID", typeof(int));
                Column("MI_REQ_NUMBER", typeof(string));
                Column("MI_REQ_DATE", typeof(DateTime));
                Column("MI_TYPE_ID", typeof(int));
                Column("ORG_NAME", typeof(string));
            }
        }

        public class AVAILABLE_REQUESTSRow : ClinicDataRow
        {
            internal AVAILABLE_REQUESTSRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Медосмотры лица за период
        /// </summary>
        public class PERSONS_MEDINSPECTIONSDataTable : ClinicDataTable<PERSONS_MEDINSPECTIONSRow>
        {
            /// <summary>
            /// Holds only the DOCUMENT rows whose DOC_ID also appears in MED_INSPECTION.
            /// </summary>
            public PERSONS_MEDINSPECTIONSDataTable() : base("PERSONS_MEDINSPECTIONS")
            {
                Key("DOC_ID", typeof(int));
                Column("DOC_NUMBER", typeof(decimal));
                Column("DOC_DATE", typeof(DateTime));
            }
        }

        public class PERSONS_MEDINSPECTIONSRow : ClinicDataRow
        {
            internal PERSONS_MEDINSPECTIONSRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Записи лица на прием (заполняет Person.FillReceptionRecords)
        /// </summary>
        public class RECEPTION_RECORDSDataTable : ClinicDataTable<RECEPTION_RECORDSRow>
        {
            /// <summary>
            /// The adapter's SELECT does not return SERV_NAMES, so that column stays empty after
            /// Fill until the services are filled in separately.
            /// </summary>
            public RECEPTION_RECORDSDataTable() : base("RECEPTION_RECORDS")
            {
                Key("REC_REC_ID", typeof(int));
                Column("PER_ID", typeof(int));
                Column("REC_REC_DATE", typeof(DateTime));
                Column("REC_REC_TIME", typeof(DateTime));
                Column("REC_REC_STATE_ID", typeof(int));
                Column("REC_REC_STATE_NAME", typeof(string));
                Column("DOCT_NAME", typeof(string));
                Column("WORK_FIO", typeof(string));
                Column("SERV_NAMES", typeof(string));
                Column("REC_REC_PHONE", typeof(string));
                Column("REC_REC_AUTHOR", typeof(string));
            }
        }

        public class RECEPTION_RECORDSRow : ClinicDataRow
        {
            internal RECEPTION_RECORDSRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int REC_REC_ID { get { return Get<int>("REC_REC_ID"); } set { this["REC_REC_ID"] = value; } }
            public int REC_REC_STATE_ID { get { return Get<int>("REC_REC_STATE_ID"); } set { this["REC_REC_STATE_ID"] = value; } }
        }
    }
}

namespace NorbeZa.Clinic.dtsPersonsTableAdapters
{
    /// <summary>
    /// This adapter is built with only a SELECT and offers just the list fills below.
    /// </summary>
    public class PERSONSTableAdapter : ClinicTableAdapter<dtsPersons.PERSONSDataTable>
    {
        /// <summary>
        /// The LEFT JOINs keep persons who have no post or whose post has no organization; those
        /// rows get nulls in the POST and ORG columns. In PER_FIO, a null or empty patronymic gives
        /// surname plus name with no trailing space, such as 'Surname Name'; otherwise all three
        /// parts are joined by single spaces.
        /// </summary>
        private const string Select = "SELECT P.PER_ID, P.PER_SURNAME, P.PER_NAME, P.PER_PATRONIMIC, "
            + "CASE WHEN ISNULL(P.PER_PATRONIMIC, '') = '' THEN CONCAT(P.PER_SURNAME, ' ', P.PER_NAME) "
            + "ELSE CONCAT(P.PER_SURNAME, ' ', P.PER_NAME, ' ', P.PER_PATRONIMIC) END AS PER_FIO, P.PER_BORN_DATE, P.PER_SEX, P.PER_TYPE_ID, P.DIS_ID, "
            + "P.POST_ID, PO.POST_NAME, PO.POST_DEPARTMENT, PO.ORG_ID, O.ORG_NAME "
            + "FROM PERSON P LEFT JOIN POST PO ON PO.POST_ID = P.POST_ID LEFT JOIN ORGANIZATION O ON O.ORG_ID = PO.ORG_ID";

        // Лица, подходящие под условие, из которых берутся @TOP последних введенных (с наибольшими PER_ID);
        // лицо @LAST_PER_ID, измененное последним, попадает в выборку всегда
        private const string TopN = " AND (SELECT COUNT(*) FROM PERSON P2 LEFT JOIN POST PO2 ON PO2.POST_ID = P2.POST_ID "
            + "WHERE P2.PER_ID > P.PER_ID AND (@ORG_ID = 0 OR PO2.ORG_ID = @ORG_ID) {0}) < @TOP OR P.PER_ID = @LAST_PER_ID";

        /// <summary>
        /// The {0} placeholder receives the table alias, either P. or P2. ISNULL turns a missing
        /// patronymic into '', so a pattern of '%' still matches persons who have none, whereas
        /// LIKE applied to NULL would drop them.
        /// </summary>
        private const string NameFilter = " AND {0}PER_SURNAME LIKE @SURNAME AND {0}PER_NAME LIKE @NAME AND ISNULL({0}PER_PATRONIMIC, '') LIKE @PATRONIMIC";

        /// <summary>
        /// Only the SELECT is passed to the base, with no table name, key or column list.
        /// </summary>
        public PERSONSTableAdapter() : base(Select) { }

        public int FillWithTopN(dtsPersons.PERSONSDataTable _Table, int _Top, int _Org_ID, int _LastPer_ID)
        {
            return FillBy(_Table, Select + " WHERE (@ORG_ID = 0 OR PO.ORG_ID = @ORG_ID)" + string.Format(TopN, ""),
                "@TOP", _Top, "@ORG_ID", _Org_ID, "@LAST_PER_ID", _LastPer_ID);
        }

        /// <summary>
        /// Части ФИО - образцы LIKE ("Иван%")
        /// </summary>
        public int FillWithTopNAndSurnameFilter(dtsPersons.PERSONSDataTable _Table, int _Top, string _Surname, string _Name, string _Patronimic, int _Org_ID, int _LastPer_ID)
        {
            // The name filter is applied twice: on P for the rows returned, and on P2 inside the
            // count, so ranking considers only newer persons with matching names. With @TOP 2,
            // matches at ids 5 and 9, and a non-matching id 30, the count for 5 is 1, so both
            // matches are kept. Without the P2 filter, id 30 would also be counted. @LAST_PER_ID
            // bypasses the name filter as well.
            return FillBy(_Table, Select + " WHERE (@ORG_ID = 0 OR PO.ORG_ID = @ORG_ID)" + string.Format(NameFilter, "P.")
                + string.Format(TopN, string.Format(NameFilter, "P2.")),
                "@TOP", _Top, "@ORG_ID", _Org_ID, "@LAST_PER_ID", _LastPer_ID, "@SURNAME", _Surname, "@NAME", _Name, "@PATRONIMIC", _Patronimic);
        }
    }

    public class PERSONTableAdapter : ClinicTableAdapter<dtsPersons.PERSONDataTable>
    {
        /// <summary>
        /// This one list supplies both the SELECT column list and the column list passed to the
        /// base. PER_ID is deliberately left out of it and is added separately as the key.
        /// </summary>
        private static readonly string[] Written = { "PER_TYPE_ID", "PER_SURNAME", "PER_NAME", "PER_PATRONIMIC", "PER_SEX", "PER_BORN_DATE", "PER_LIVE_ADDR",
            "PER_REG_ADDR", "POST_ID", "PER_PROFESSION", "PERSON_DOC_TYPE_ID", "PER_PAS_SERIAL", "PER_PAS_NUMBER", "PER_PAS_DATE", "PER_PAS_ORG",
            "PER_DOC_SERIAL", "PER_DOC_NUMBER", "PER_DOC_DATE", "PER_DOC_ORG", "PER_SNILS", "PER_OMS_NUMBER", "PER_OMS_ORG", "BGROUP_ID", "BEN_ID",
            "PER_BENEFIT_DOC", "DIS_ID", "CIT_ID", "PER_DEPENDENT", "PER_AMB_NUMBER", "PER_AUTHOR", "PER_INPUT_DATE" };

        /// <summary>
        /// The column list is joined from Written, so the constructor's SELECT and the Fill below
        /// always read the same columns in the same order. The false argument matches PERSON's Key,
        /// which is declared without the third argument.
        /// </summary>
        public PERSONTableAdapter() : base("SELECT PER_ID, " + string.Join(", ", Written) + " FROM PERSON", "PERSON", "PER_ID", false, Written) { }

        /// <summary>
        /// Because PER_ID is the key, the fill yields at most one row; an unknown id yields none.
        /// </summary>
        public int Fill(dtsPersons.PERSONDataTable _Table, int _Per_ID)
        {
            return FillBy(_Table, "SELECT PER_ID, " + string.Join(", ", Written) + " FROM PERSON WHERE PER_ID = @PER_ID", "@PER_ID", _Per_ID);
        }
    }

    public class ADDRESSTableAdapter : ClinicTableAdapter<dtsPersons.ADDRESSDataTable>
    {
        /// <summary>
        /// Only ADDR_ID is absent from the column list passed to the base, where it is given as the
        /// key.
        /// </summary>
        private const string Select = "SELECT ADDR_ID, ADDR_INDEX, ADDR_REGION, ADDR_AREA, ADDR_TOWN, ADDR_STREET, ADDR_HOUSE, ADDR_CORPS, ADDR_FLAT, ADDR_PHONE FROM ADDRESS";

        public ADDRESSTableAdapter()
            : base(Select, "ADDRESS", "ADDR_ID", false,
                "ADDR_INDEX", "ADDR_REGION", "ADDR_AREA", "ADDR_TOWN", "ADDR_STREET", "ADDR_HOUSE", "ADDR_CORPS", "ADDR_FLAT", "ADDR_PHONE") { }

        /// <summary>
        /// Адреса проживания и регистрации лица
        /// </summary>
        public int Fill(dtsPersons.ADDRESSDataTable _Table, int _Per_ID)
        {
            // The two IN tests are joined by OR, so when the living and registration addresses
            // share one ADDR_ID that address is loaded once. A null address column contributes no
            // row.
            return FillBy(_Table, Select + " WHERE ADDR_ID IN (SELECT PER_LIVE_ADDR FROM PERSON WHERE PER_ID = @PER_ID)"
                + " OR ADDR_ID IN (SELECT PER_REG_ADDR FROM PERSON WHERE PER_ID = @PER_ID)", "@PER_ID", _Per_ID);
        }
    }

    public class POSTTableAdapter : ClinicTableAdapter<dtsPersons.POSTDataTable>
    {
        private const string Select = "SELECT POST_ID, ORG_ID, POST_NAME, POST_DEPARTMENT, POST_PHONE FROM POST";

        /// <summary>
        /// Every column except the POST_ID key is passed in the list. The true argument matches the
        /// Key declaration of POSTDataTable.
        /// </summary>
        public POSTTableAdapter() : base(Select, "POST", "POST_ID", true, "ORG_ID", "POST_NAME", "POST_DEPARTMENT", "POST_PHONE") { }

        /// <summary>
        /// Текущее место работы лица
        /// </summary>
        public int Fill(dtsPersons.POSTDataTable _Table, int _Per_ID)
        {
            // Loads only the post currently stored in PERSON.POST_ID. A person without a post
            // gives zero rows, and prior posts are not loaded here.
            return FillBy(_Table, Select + " WHERE POST_ID IN (SELECT POST_ID FROM PERSON WHERE PER_ID = @PER_ID)", "@PER_ID", _Per_ID);
        }
    }

    public class POST_HAZARDSTableAdapter : ClinicTableAdapter<dtsPersons.POST_HAZARDSDataTable>
    {
        private const string Select = "SELECT POST_HAZ_ID, POST_ID, HAZ_ID FROM POST_HAZARDS";

        /// <summary>
        /// The hazard links are keyed by POST_HAZ_ID; POST_ID and HAZ_ID are the listed columns.
        /// </summary>
        public POST_HAZARDSTableAdapter() : base(Select, "POST_HAZARDS", "POST_HAZ_ID", true, "POST_ID", "HAZ_ID") { }

        public int Fill(dtsPersons.POST_HAZARDSDataTable _Table, int _Per_ID)
        {
            // Selects by the person's current post, so the loaded hazards belong to the same post
            // that POSTTableAdapter.Fill loads and satisfy the constraint when POST is filled.
            return FillBy(_Table, Select + " WHERE POST_ID IN (SELECT POST_ID FROM PERSON WHERE PER_ID = @PER_ID)", "@PER_ID", _Per_ID);
        }
    }

    public class POST_HISTORYTableAdapter : ClinicTableAdapter<dtsPersons.POST_HISTORYDataTable>
    {
        private const string Select = "SELECT POST_HIST_ID, PER_ID, POST_ID, POST_HIST_DATE FROM POST_HISTORY";

        /// <summary>
        /// Past posts are stored per person with the date in POST_HIST_DATE.
        /// </summary>
        public POST_HISTORYTableAdapter() : base(Select, "POST_HISTORY", "POST_HIST_ID", true, "PER_ID", "POST_ID", "POST_HIST_DATE") { }

        public int Fill(dtsPersons.POST_HISTORYDataTable _Table, int _Per_ID)
        {
            // Returns all history rows of the person in the order the database returns them, since
            // no ORDER BY is given.
            return FillBy(_Table, Select + " WHERE PER_ID = @PER_ID", "@PER_ID", _Per_ID);
        }
    }

    public class DRUGINTOLERANCETableAdapter : ClinicTableAdapter<dtsPersons.DRUGINTOLERANCEDataTable>
    {
        private const string Select = "SELECT DRUG_INT_ID, PER_ID, DRUG_INT_NAME FROM DRUGINTOLERANCE";

        /// <summary>
        /// The list passed to the base covers PER_ID and DRUG_INT_NAME alongside the DRUG_INT_ID
        /// key.
        /// </summary>
        public DRUGINTOLERANCETableAdapter() : base(Select, "DRUGINTOLERANCE", "DRUG_INT_ID", true, "PER_ID", "DRUG_INT_NAME") { }

        public int Fill(dtsPersons.DRUGINTOLERANCEDataTable _Table, int _Per_ID)
        {
            // Loads only the rows where the person is the subject.
            return FillBy(_Table, Select + " WHERE PER_ID = @PER_ID", "@PER_ID", _Per_ID);
        }
    }

    public class LEGAL_REPRESENTATIVETableAdapter : ClinicTableAdapter<dtsPersons.LEGAL_REPRESENTATIVEDataTable>
    {
        private const string Select = "SELECT LEGAL_REP_ID, PER_ID, LEGAL_REP_PER_ID, LEGAL_REP_NAME FROM LEGAL_REPRESENTATIVE";

        /// <summary>
        /// PER_ID, LEGAL_REP_PER_ID and LEGAL_REP_NAME are the listed columns, with LEGAL_REP_ID as
        /// the key.
        /// </summary>
        public LEGAL_REPRESENTATIVETableAdapter() : base(Select, "LEGAL_REPRESENTATIVE", "LEGAL_REP_ID", true, "PER_ID", "LEGAL_REP_PER_ID", "LEGAL_REP_NAME") { }

        public int Fill(dtsPersons.LEGAL_REPRESENTATIVEDataTable _Table, int _Per_ID)
        {
            // Filters on PER_ID, so this loads the representatives of the person. The reverse
            // direction is loaded by PERSONS_REPRESENTATIVESTableAdapter.
            return FillBy(_Table, Select + " WHERE PER_ID = @PER_ID", "@PER_ID", _Per_ID);
        }
    }

    public class DISCOUNT_CARDTableAdapter : ClinicTableAdapter<dtsPersons.DISCOUNT_CARDDataTable>
    {
        private const string Select = "SELECT DIS_CARD_ID, PER_ID, DISC_ID, DIS_CARD_TYPE_ID, DIS_CARD_NUMBER FROM DISCOUNT_CARD";

        /// <summary>
        /// The listed columns are PER_ID, DISC_ID, DIS_CARD_TYPE_ID and DIS_CARD_NUMBER, with
        /// DIS_CARD_ID as the key.
        /// </summary>
        public DISCOUNT_CARDTableAdapter() : base(Select, "DISCOUNT_CARD", "DIS_CARD_ID", true, "PER_ID", "DISC_ID", "DIS_CARD_TYPE_ID", "DIS_CARD_NUMBER") { }

        public int Fill(dtsPersons.DISCOUNT_CARDDataTable _Table, int _Per_ID)
        {
            // Loads every card of the person with no filter on card type.
            return FillBy(_Table, Select + " WHERE PER_ID = @PER_ID", "@PER_ID", _Per_ID);
        }
    }

    public class DMS_POLICYTableAdapter : ClinicTableAdapter<dtsPersons.DMS_POLICYDataTable>
    {
        /// <summary>
        /// The LEFT JOIN keeps policies whose INSORG_ID has no matching insurer; those rows get a
        /// null INSORG_NAME.
        /// </summary>
        private const string Select = "SELECT D.DMS_POL_ID, D.PER_ID, D.INSORG_ID, I.INSORG_NAME, D.DMS_POL_SERIAL_NUMBER, D.DMS_POL_DATE, D.DMS_POL_BEGIN_DATE, "
            + "D.DMS_POL_END_DATE FROM DMS_POLICY D LEFT JOIN INSURANCEORGANIZATION I ON I.INSORG_ID = D.INSORG_ID";

        /// <summary>
        /// The column list passed to the base omits INSORG_NAME. Of the selected columns, it is the
        /// only one that comes from the joined table.
        /// </summary>
        public DMS_POLICYTableAdapter()
            : base(Select, "DMS_POLICY", "DMS_POL_ID", true, "PER_ID", "INSORG_ID", "DMS_POL_SERIAL_NUMBER", "DMS_POL_DATE", "DMS_POL_BEGIN_DATE", "DMS_POL_END_DATE") { }

        public int Fill(dtsPersons.DMS_POLICYDataTable _Table, int _Per_ID)
        {
            // Loads every policy of the person regardless of its dates; the date filter applies
            // only in DMS_POLICY_AVAILABLE_FOR_PERSONTableAdapter.
            return FillBy(_Table, Select + " WHERE D.PER_ID = @PER_ID", "@PER_ID", _Per_ID);
        }
    }

    /// <summary>
    /// Полисы ДМС лица, действующие сегодня
    /// </summary>
    public class DMS_POLICY_AVAILABLE_FOR_PERSONTableAdapter : ClinicTableAdapter<dtsPersons.DMS_POLICY_AVAILABLE_FOR_PERSONDataTable>
    {
        private const string Select = "SELECT D.DMS_POL_ID, I.INSORG_NAME, D.DMS_POL_SERIAL_NUMBER, D.DMS_POL_BEGIN_DATE, D.DMS_POL_END_DATE "
            + "FROM DMS_POLICY D LEFT JOIN INSURANCEORGANIZATION I ON I.INSORG_ID = D.INSORG_ID";

        /// <summary>
        /// This adapter is built with only a SELECT, so it supports reads only.
        /// </summary>
        public DMS_POLICY_AVAILABLE_FOR_PERSONTableAdapter() : base(Select) { }

        public int Fill(dtsPersons.DMS_POLICY_AVAILABLE_FOR_PERSONDataTable _Table, int _Per_ID)
        {
            // A null begin or end date counts as open on that side, and both bounds are inclusive.
            // A policy whose DMS_POL_END_DATE is today still passes, while one starting tomorrow
            // does not. @TODAY is DateTime.Today, the local date at midnight, which assumes the
            // policy dates carry no time part.
            return FillBy(_Table, Select + " WHERE D.PER_ID = @PER_ID AND (D.DMS_POL_BEGIN_DATE IS NULL OR D.DMS_POL_BEGIN_DATE <= @TODAY)"
                + " AND (D.DMS_POL_END_DATE IS NULL OR D.DMS_POL_END_DATE >= @TODAY)", "@PER_ID", _Per_ID, "@TODAY", DateTime.Today);
        }
    }

    /// <summary>
    /// Документы лица в филиале (0 - во всех) за последние @DEPTH дней
    /// </summary>
    public class LAST_PERSONS_DOCUMENTSTableAdapter : ClinicTableAdapter<dtsPersons.LAST_PERSONS_DOCUMENTSDataTable>
    {
        private const string Select = "SELECT DOC_ID, DOCTYPE_ID, DOC_NUMBER, DOC_DATE, BRA_ID FROM DOCUMENT";

        /// <summary>
        /// Reads come straight from DOCUMENT with no joins.
        /// </summary>
        public LAST_PERSONS_DOCUMENTSTableAdapter() : base(Select) { }

        public int Fill(dtsPersons.LAST_PERSONS_DOCUMENTSDataTable _Table, int _DocSearchDepth, int _Per_ID, int _Bra_ID)
        {
            // @FROM_DATE is today at midnight minus _DocSearchDepth days, and the test is >=. A
            // depth of 0 keeps only documents dated today, and a depth of 7 keeps today plus the
            // previous seven days. @BRA_ID 0 disables the branch test, and the newest documents
            // come first.
            return FillBy(_Table, Select + " WHERE PER_ID = @PER_ID AND (@BRA_ID = 0 OR BRA_ID = @BRA_ID) AND DOC_DATE >= @FROM_DATE ORDER BY DOC_DATE DESC",
                "@PER_ID", _Per_ID, "@BRA_ID", _Bra_ID, "@FROM_DATE", DateTime.Today.AddDays(-_DocSearchDepth));
        }
    }

    public class PERSONS_DOCUMENTSTableAdapter : ClinicTableAdapter<dtsPersons.PERSONS_DOCUMENTSDataTable>
    {
        private const string Select = "SELECT D.DOC_ID, T.DOCTYPE_NAME, D.DOC_NUMBER, D.DOC_DATE FROM DOCUMENT D LEFT JOIN DOCTYPE T ON T.DOCTYPE_ID = D.DOCTYPE_ID";

        /// <summary>
        /// This adapter is built with only a SELECT and only reads.
        /// </summary>
        public PERSONS_DOCUMENTSTableAdapter() : base(Select) { }

        /// <summary>
        /// Документы лица и документы, где он - законный представитель
        /// </summary>
        public int Fill(dtsPersons.PERSONS_DOCUMENTSDataTable _Table, int _Per_ID)
        {
            // The second test finds documents whose LEGAL_REP_ID points to a LEGAL_REPRESENTATIVE
            // row naming this person as the representative. Rows are ordered oldest first; a
            // document matching both tests appears once, because it is a single DOCUMENT row.
            return FillBy(_Table, Select + " WHERE D.PER_ID = @PER_ID OR D.LEGAL_REP_ID IN (SELECT LEGAL_REP_ID FROM LEGAL_REPRESENTATIVE WHERE LEGAL_REP_PER_ID = @PER_ID)"
                + " ORDER BY D.DOC_DATE", "@PER_ID", _Per_ID);
        }
    }

    public class PERSONS_REQUESTSTableAdapter : ClinicTableAdapter<dtsPersons.PERSONS_REQUESTSDataTable>
    {
        /// <summary>
        /// The LEFT JOIN keeps requests without an organization; their ORG_NAME is null.
        /// </summary>
        private const string Select = "SELECT R.MI_REQ_ID, O.ORG_NAME, R.MI_REQ_NUMBER, R.MI_REQ_DATE FROM MEDINSPECTION_REQUEST R LEFT JOIN ORGANIZATION O ON O.ORG_ID = R.ORG_ID";

        public PERSONS_REQUESTSTableAdapter() : base(Select) { }

        public int Fill(dtsPersons.PERSONS_REQUESTSDataTable _Table, int _Per_ID)
        {
            // Membership is taken from MEDINSPECTION_REQ_CONTEXT, and the IN test returns each
            // request once even if the person is listed in it several times. The oldest requests
            // come first.
            return FillBy(_Table, Select + " WHERE R.MI_REQ_ID IN (SELECT MI_REQ_ID FROM MEDINSPECTION_REQ_CONTEXT WHERE PER_ID = @PER_ID) ORDER BY R.MI_REQ_DATE",
                "@PER_ID", _Per_ID);
        }
    }

    public class PERSONS_REPRESENTATIVESTableAdapter : ClinicTableAdapter<dtsPersons.PERSONS_REPRESENTATIVESDataTable>
    {
        /// <summary>
        /// The INNER JOIN drops LEGAL_REPRESENTATIVE rows whose PER_ID has no PERSON. PER_FIO is
        /// built the same way as in the person list, with no trailing space when the patronymic is
        /// empty.
        /// </summary>
        private const string Select = "SELECT L.LEGAL_REP_ID, L.LEGAL_REP_NAME, CASE WHEN ISNULL(P.PER_PATRONIMIC, '') = '' THEN CONCAT(P.PER_SURNAME, ' ', P.PER_NAME) "
            + "ELSE CONCAT(P.PER_SURNAME, ' ', P.PER_NAME, ' ', P.PER_PATRONIMIC) END AS PER_FIO "
            + "FROM LEGAL_REPRESENTATIVE L INNER JOIN PERSON P ON P.PER_ID = L.PER_ID";

        public PERSONS_REPRESENTATIVESTableAdapter() : base(Select) { }

        public int Fill(dtsPersons.PERSONS_REPRESENTATIVESDataTable _Table, int _Per_ID)
        {
            // Matching on LEGAL_REP_PER_ID returns the persons that this person represents, each
            // with the role stored in LEGAL_REP_NAME.
            return FillBy(_Table, Select + " WHERE L.LEGAL_REP_PER_ID = @PER_ID", "@PER_ID", _Per_ID);
        }
    }

    /// <summary>
    /// Заявки организации, где лицо работает, и заявки, в которые оно уже включено
    /// </summary>
    public class AVAILABLE_REQUESTSTableAdapter : ClinicTableAdapter<dtsPersons.AVAILABLE_REQUESTSDataTable>
    {
        private const string Select = "SELECT R.MI_REQ_ID, R.MI_REQ_NUMBER, R.MI_REQ_DATE, R.MI_TYPE_ID, O.ORG_NAME FROM MEDINSPECTION_REQUEST R "
            + "LEFT JOIN ORGANIZATION O ON O.ORG_ID = R.ORG_ID";

        /// <summary>
        /// This adapter is built with only a SELECT and only reads.
        /// </summary>
        public AVAILABLE_REQUESTSTableAdapter() : base(Select) { }

        public int Fill(dtsPersons.AVAILABLE_REQUESTSDataTable _Table, int _Per_ID, int _Post_ID)
        {
            // The first test finds requests of the organization that owns _Post_ID; a _Post_ID
            // with no POST row contributes nothing, which leaves only the requests the person is
            // already in. The OR returns a request once even when it meets both tests, and the
            // newest requests come first.
            return FillBy(_Table, Select + " WHERE R.ORG_ID IN (SELECT ORG_ID FROM POST WHERE POST_ID = @POST_ID)"
                + " OR R.MI_REQ_ID IN (SELECT MI_REQ_ID FROM MEDINSPECTION_REQ_CONTEXT WHERE PER_ID = @PER_ID) ORDER BY R.MI_REQ_DATE DESC",
                "@PER_ID", _Per_ID, "@POST_ID", _Post_ID);
        }
    }

    public class PERSONS_MEDINSPECTIONSTableAdapter : ClinicTableAdapter<dtsPersons.PERSONS_MEDINSPECTIONSDataTable>
    {
        /// <summary>
        /// The SELECT already has a WHERE, so Fill continues it with AND.
        /// </summary>
        private const string Select = "SELECT D.DOC_ID, D.DOC_NUMBER, D.DOC_DATE FROM DOCUMENT D WHERE D.DOC_ID IN (SELECT DOC_ID FROM MED_INSPECTION)";

        public PERSONS_MEDINSPECTIONSTableAdapter() : base(Select) { }

        public int Fill(dtsPersons.PERSONS_MEDINSPECTIONSDataTable _Table, int _Per_ID, int _MedOrg_ID, DateTime _BeginDate, DateTime _EndDate)
        {
            // The window covers whole days at both ends: the end bound is midnight after _EndDate,
            // tested with <. When _BeginDate and _EndDate fall on the same day, the window is
            // exactly that day. For _EndDate on DateTime.MaxValue's date, AddDays(1) throws
            // ArgumentOutOfRangeException.
            return FillBy(_Table, Select + " AND D.PER_ID = @PER_ID AND D.MEDORG_ID = @MEDORG_ID AND D.DOC_DATE >= @BEGIN_DATE AND D.DOC_DATE < @END_DATE"
                + " ORDER BY D.DOC_DATE", "@PER_ID", _Per_ID, "@MEDORG_ID", _MedOrg_ID, "@BEGIN_DATE", _BeginDate.Date, "@END_DATE", _EndDate.Date.AddDays(1));
        }
    }

    /// <summary>
    /// Записи лица на прием с даты @DATE (все - без нее); SERV_NAMES собирает Person
    /// </summary>
    public class RECEPTION_RECORDSTableAdapter : ClinicTableAdapter<dtsPersons.RECEPTION_RECORDSDataTable>
    {
        /// <summary>
        /// Every join is LEFT, so a record with no state, doctor or worker still loads, with nulls
        /// in those columns. WORK_FIO is built like PER_FIO.
        /// </summary>
        private const string Select = "SELECT R.REC_REC_ID, R.PER_ID, R.REC_REC_DATE, R.REC_REC_TIME, R.REC_REC_STATE_ID, S.REC_REC_STATE_NAME, D.DOCT_NAME, "
            + "CASE WHEN ISNULL(W.WORK_PATRONIMIC, '') = '' THEN CONCAT(W.WORK_SURNAME, ' ', W.WORK_NAME) "
            + "ELSE CONCAT(W.WORK_SURNAME, ' ', W.WORK_NAME, ' ', W.WORK_PATRONIMIC) END AS WORK_FIO, R.REC_REC_PHONE, R.REC_REC_AUTHOR "
            + "FROM RECEPTION_RECORD R LEFT JOIN RECEPTION_RECORD_STATE S ON S.REC_REC_STATE_ID = R.REC_REC_STATE_ID "
            + "LEFT JOIN DOCTOR D ON D.DOCT_ID = R.DOCT_ID LEFT JOIN WORKER W ON W.WORK_ID = R.WORK_ID";

        /// <summary>
        /// This adapter is built with only a SELECT, so the table is filled but not written back
        /// here.
        /// </summary>
        public RECEPTION_RECORDSTableAdapter() : base(Select) { }

        public int Fill(dtsPersons.RECEPTION_RECORDSDataTable _Table, int _Per_ID, DateTime? _Date)
        {
            // A null _Date makes @DATE IS NULL true and returns all of the person's records.
            // Otherwise records dated on or after _Date are returned, ordered by date and then
            // time.
            return FillBy(_Table, Select + " WHERE R.PER_ID = @PER_ID AND (@DATE IS NULL OR R.REC_REC_DATE >= @DATE) ORDER BY R.REC_REC_DATE, R.REC_REC_TIME",
                "@PER_ID", _Per_ID, "@DATE", _Date);
        }

        /// <summary>
        /// Услуги записей лица: REC_REC_ID, SERV_NAME
        /// </summary>
        public DataTable GetServices(int _Per_ID)
        {
            // The result goes into a new untyped table rather than into RECEPTION_RECORDS, so the
            // services can be matched to records by REC_REC_ID.
            DataTable table = new DataTable();
            // This covers all records of the person, including those that Fill skipped with _Date.
            // Ordering by REC_REC_SERV_ID keeps the services of one record in that sequence.
            FillTable(table, false, "SELECT RS.REC_REC_ID, SV.SERV_NAME FROM RECEPTION_RECORD_SERVICES RS INNER JOIN SERVICE SV ON SV.SERV_ID = RS.SERV_ID "
                + "WHERE RS.REC_REC_ID IN (SELECT REC_REC_ID FROM RECEPTION_RECORD WHERE PER_ID = @PER_ID) ORDER BY RS.REC_REC_SERV_ID", "@PER_ID", _Per_ID);
            // The caller receives the table with exactly the two columns REC_REC_ID and SERV_NAME.
            return table;
        }
    }

    /// <summary>
    /// Хранимые функции лиц, как текстовые запросы с параметрами
    /// </summary>
    public class StoredFunctionTableAdapter : ClinicTableAdapter
    {
        /// <summary>
        /// Ищет лицо: по СНИЛС; если не найдено - по документу (паспорт РФ, тип 21, - серия и номер
        /// паспорта, иначе тип, серия и номер документа; дата выдачи сверяется, если задана у обоих);
        /// если не найдено - по фамилии, имени, отчеству, дате рождения и полу. _Result - код лица
        /// (при нескольких - последнего введенного) или null
        /// </summary>
        public int FindPerson(string _SNILS, int _DocType, string _DocSerial, string _DocNumber, DateTime? _DocDate,
            string _Surname, string _Name, string _Patronimic, DateTime _BornDate, string _Sex, ref int? _Result)
        {
            // Each later stage runs only while result is still null, so the first stage that finds
            // a match decides the answer. An empty or null _SNILS skips the first stage, and an
            // empty or null _DocNumber skips the second.
            object result = null;
            if (!string.IsNullOrEmpty(_SNILS))
                result = ExecuteScalar("SELECT MAX(PER_ID) FROM PERSON WHERE PER_SNILS = @SNILS", "@SNILS", _SNILS);
            if (result == null && !string.IsNullOrEmpty(_DocNumber))
            {
                // A null _DocSerial is sent as '', and the stored serial passes through ISNULL, so
                // a document without a serial matches one stored without a serial. @DOC_DATE is
                // compared only when both it and the stored date are non-null: a passport stored
                // without a date matches any given date.
                if (_DocType == 21)
                    result = ExecuteScalar("SELECT MAX(PER_ID) FROM PERSON WHERE PERSON_DOC_TYPE_ID = 21 AND ISNULL(PER_PAS_SERIAL, '') = @SERIAL "
                        + "AND PER_PAS_NUMBER = @NUMBER AND (@DOC_DATE IS NULL OR PER_PAS_DATE IS NULL OR PER_PAS_DATE = @DOC_DATE)",
                        "@SERIAL", _DocSerial ?? "", "@NUMBER", _DocNumber, "@DOC_DATE", _DocDate);
                else
                    result = ExecuteScalar("SELECT MAX(PER_ID) FROM PERSON WHERE PERSON_DOC_TYPE_ID = @DOC_TYPE AND ISNULL(PER_DOC_SERIAL, '') = @SERIAL "
                        + "AND PER_DOC_NUMBER = @NUMBER AND (@DOC_DATE IS NULL OR PER_DOC_DATE IS NULL OR PER_DOC_DATE = @DOC_DATE)",
                        "@DOC_TYPE", _DocType, "@SERIAL", _DocSerial ?? "", "@NUMBER", _DocNumber, "@DOC_DATE", _DocDate);
            }
            // This stage runs whenever neither SNILS nor document found a match, including when
            // both were skipped. The patronymic is compared with nulls turned into '' on both
            // sides. The birth date is compared without its time part, and _Sex must match
            // exactly.
            if (result == null)
                result = ExecuteScalar("SELECT MAX(PER_ID) FROM PERSON WHERE PER_SURNAME = @SURNAME AND PER_NAME = @NAME "
                    + "AND ISNULL(PER_PATRONIMIC, '') = @PATRONIMIC AND PER_BORN_DATE = @BORN_DATE AND PER_SEX = @SEX",
                    "@SURNAME", _Surname, "@NAME", _Name, "@PATRONIMIC", _Patronimic ?? "", "@BORN_DATE", _BornDate.Date, "@SEX", _Sex);
            // MAX(PER_ID) picks the highest matching id, so among duplicates the last one entered
            // wins. Convert.ToInt32 accepts whichever numeric type the scalar comes back as.
            _Result = result == null ? (int?)null : Convert.ToInt32(result);
            // The return value is always 0, and the answer travels only through _Result.
            return 0;
        }

        /// <summary>
        /// Вредности должности через "; ": при _HazardNamesMode = 1 - краткие наименования, иначе полные
        /// </summary>
        public int GetHazardsForPostWrapper(int _Post_ID, int _HazardNamesMode, ref string _Result)
        {
            // The rows are read into a temporary untyped table and joined into one string, so
            // nothing is stored in the DataSet.
            DataTable table = new DataTable();
            // In mode 1, ISNULL falls back to HAZ_NAME when a hazard has no short name; any other
            // mode always uses the full name. Ordering by HAZTYPE_ID and then HAZ_ID fixes the
            // order of the output.
            FillTable(table, false, "SELECT CASE WHEN @MODE = 1 THEN ISNULL(H.HAZ_SHORT_NAME, H.HAZ_NAME) ELSE H.HAZ_NAME END AS HAZ_TEXT "
                + "FROM POST_HAZARDS PH INNER JOIN HAZARD H ON H.HAZ_ID = PH.HAZ_ID WHERE PH.POST_ID = @POST_ID ORDER BY H.HAZTYPE_ID, H.HAZ_ID",
                "@MODE", _HazardNamesMode, "@POST_ID", _Post_ID);
            // One slot is allocated per row, and the loop fills them in query order.
            string[] names = new string[table.Rows.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = table.Rows[i]["HAZ_TEXT"].ToString();
            // For hazards A and B the result is 'A; B'. A post with no hazards gives an empty
            // string. A null HAZ_TEXT becomes an empty entry, because DBNull.ToString returns an
            // empty string.
            _Result = string.Join("; ", names);
            // As with FindPerson, the return value is always 0 and the text is passed back through
            // _Result.
            return 0;
        }
    }
}
