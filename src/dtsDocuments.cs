/*
 * Defines the typed DataSet for documents. It keeps one private field and one read-only property
 * per table, plus fields for the relations, and nests a DataTable class and a row class for each
 * table. Each table class declares its columns in its constructor with Key, Column or the local
 * Identity helper, and exposes the DataColumn objects that link tables. Row classes that have
 * properties read through Get<T> and write through the indexer. The constructor runs InitClass
 * between BeginInit and EndInit, Clone calls InitVars on the copy, and Identity gives
 * database-assigned keys negative in-memory values until they are saved.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Документы: поля tableX и relationX, конструктор, свойства таблиц и классы таблиц и строк.
    /// Таблицы, ограничения и связи создает InitClass из dtsDocuments.InitClass.Designer.cs, поля читает InitVars
    /// из dtsDocuments.Designer.cs.
    /// DOC_ID нового документа назначает программа (ClinicDB.GetNewID("Document")) до заполнения материалов,
    /// MED_INSP_ID - GetNewID("MedInspection"): их дочерние строки связаны без ограничений и должны получить
    /// ключ сразу. Ключи таблиц с каскадными ограничениями (REC_DOC_ID, REC_DOC_CONT_ID, REC_DOC_MAT_ID,
    /// MR_DRIVE_ID, MED_INSP_DIAG_ID) назначает БД (IDENTITY), новые строки получают временные отрицательные
    /// значения, которые после вставки каскадом переходят в дочерние строки
    /// </summary>
    public partial class dtsDocuments : DataSet
    {
        /// <summary>
        /// None of these table fields is assigned in this file. Until they are set, the matching
        /// properties below return null, the C# default.
        /// </summary>
        private DOCUMENTDataTable tableDOCUMENT;
        private MED_INSPECTIONDataTable tableMED_INSPECTION;
        private MED_INSPECTION_CONTEXTDataTable tableMED_INSPECTION_CONTEXT;
        private MED_REFERENCE_DRIVEDataTable tableMED_REFERENCE_DRIVE;
        private MED_REFERENCE_GUNDataTable tableMED_REFERENCE_GUN;
        private DOCUMENTSDataTable tableDOCUMENTS;
        private MED_INSPECTION_LISTDataTable tableMED_INSPECTION_LIST;
        private MED_INSP_RECOMMENDATIONSDataTable tableMED_INSP_RECOMMENDATIONS;
        private MED_REFERENCE_MIGRANTDataTable tableMED_REFERENCE_MIGRANT;
        private MED_REFERENCE_GOVERNMENTDataTable tableMED_REFERENCE_GOVERNMENT;
        private MED_REFERENCE_UNIVERSITYDataTable tableMED_REFERENCE_UNIVERSITY;
        private RECEPTION_DOCUMENTDataTable tableRECEPTION_DOCUMENT;
        private RECEPTION_DOCUMENT_CONTEXTDataTable tableRECEPTION_DOCUMENT_CONTEXT;
        private DOCUMENTS_CHILDRENDataTable tableDOCUMENTS_CHILDREN;
        private MED_REFERENCE_POOLDataTable tableMED_REFERENCE_POOL;
        private MED_REFERENCE_SPORTDataTable tableMED_REFERENCE_SPORT;
        private MED_REFERENCE_SPADataTable tableMED_REFERENCE_SPA;
        private MED_INSPECTION_DIAGNOSISDataTable tableMED_INSPECTION_DIAGNOSIS;
        private MED_REFERENCE_SECRETDataTable tableMED_REFERENCE_SECRET;
        private RECEPTION_DOCUMENT_MATERIALDataTable tableRECEPTION_DOCUMENT_MATERIAL;
        /// <summary>
        /// DataTable1 gets a field, a property and table and row classes like the other tables,
        /// though its constructor declares no columns.
        /// </summary>
        private DataTable1DataTable tableDataTable1;
        private DOCUMENT_MATERIALDataTable tableDOCUMENT_MATERIAL;
        private MED_INSP_DIAGNOSIS_RECOMMENDATIONSDataTable tableMED_INSP_DIAGNOSIS_RECOMMENDATIONS;
        private DOCUMENT_MATERIAL1DataTable tableDOCUMENT_MATERIAL1;
        private DIRECTIONDataTable tableDIRECTION;
        private MED_REFERENCE_COMMISSIONDataTable tableMED_REFERENCE_COMMISSION;
        private PAY_DOCUMENTSDataTable tablePAY_DOCUMENTS;
        private RECEPTION_DOCUMENT_CONTEXT_PAYMENTDataTable tableRECEPTION_DOCUMENT_CONTEXT_PAYMENT;
        private RECEPTION_DOCUMENT_MATERIAL_PAYMENTDataTable tableRECEPTION_DOCUMENT_MATERIAL_PAYMENT;
        private DOCUMENT_DIAGNOSISDataTable tableDOCUMENT_DIAGNOSIS;
        private MED_REF_DRIVE_TRANSPORT_CATEGORYDataTable tableMED_REF_DRIVE_TRANSPORT_CATEGORY;
        private MED_REF_DRIVE_TRANSPORT_MED_CONDITIONDataTable tableMED_REF_DRIVE_TRANSPORT_MED_CONDITION;
        private MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENTDataTable tableMEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT;

        /// <summary>
        /// Relation fields are likewise not assigned here. MED_INSPECTIONRow finds its child
        /// relation by the string "FK_MED_INSP_MED_INSPE_MED_INSP" in ChildRelations, not through
        /// relationFK_MED_INSP_MED_INSPE_MED_INSP, so that lookup depends on the relation keeping
        /// this exact name.
        /// </summary>
        private DataRelation relationFK_REC_DOCUMENT_REC_CONTEXT;
        private DataRelation relationRECEPTION_DOCUMENT_RECEPTION_DOCUMENT_MATERIAL;
        private DataRelation relationFK_RECEPT_DOC_CONT_MAT;
        private DataRelation relationFK_MED_INSP_MED_INSP_MED_INSP2;
        private DataRelation relationFK_MED_REF__MR_DRIVE__MED_REFE;
        private DataRelation relationFK_MED_REF__MR_DRIVE_MED_REFE1;
        private DataRelation relationFK_MED_REFE_DOC_ID_DOCUMENT;
        private DataRelation relationFK_MED_REFE_DOC_ID2_DOCUMENT;
        private DataRelation relationFK_MED_INSP_MED_INSPE_MED_INSP;
        private DataRelation relationFK_MED_INSP_DOC_ID3_DOCUMENT;
        private DataRelation relationMED_INSPECTION_MED_INSP_RECOMMENDATIONS;
        private DataRelation relationDOCUMENT_MED_REFERENCE_MIGRANT;
        private DataRelation relationDOCUMENT_MED_REFERENCE_GOVERNMENT;
        private DataRelation relationDOCUMENT_MED_REFERENCE_UNIVERSITY;
        private DataRelation relationDOCUMENT_RECEPTION_DOCUMENT;
        private DataRelation relationDOCUMENT_MED_REFERENCE_POOL;
        private DataRelation relationDOCUMENT_MED_REFERENCE_SPORT;
        private DataRelation relationDOCUMENT_MED_REFERENCE_SPA;
        private DataRelation relationMED_INSPECTION_MED_INSPECTION_DIAGNOSIS;
        private DataRelation relationDOCUMENT_MED_REFERENCE_SECRET;
        private DataRelation relationFK_DOCUMENT_DOCUMENT_MATERIAL;
        private DataRelation relationMED_INSPECTION_DIRECTION;
        private DataRelation relationFK_DOCUMENT_DOC_DOCUM_DOCUMENT;
        private DataRelation relationDOCUMENT_MED_REFERENCE_COMMISSION;
        private DataRelation relationDOCUMENT_PAY_DOCUMENTS;
        private DataRelation relationRECEPTION_DOCUMENT_CONTEXT_RECEPTION_DOCUMENT_CONTEXT_PAYMENT;
        private DataRelation relationRECEPTION_DOCUMENT_MATERIAL_RECEPTION_DOCUMENT_MATERIAL_PAYMENT;
        private DataRelation relationDOCUMENT_DOCUMENT_DIAGNOSIS;
        private DataRelation relationRECEPTION_DOCUMENT_MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT;

        /// <summary>
        /// Ключ IDENTITY таблицы, у которой первое ограничение - внешний ключ из InitClass (первичного ключа нет):
        /// новые строки получают временные отрицательные значения
        /// </summary>
        private static void Identity(DataColumn _Column)
        {
            // The key must hold a value in memory as well, so every new row receives one from the
            // auto-increment below instead of DBNull.
            _Column.AllowDBNull = false;
            _Column.AutoIncrement = true;
            // Seed -1 and step -1 number new rows -1, -2, -3 and so on. The values stay below zero
            // until the saved rows take the database's IDENTITY values.
            _Column.AutoIncrementSeed = -1;
            _Column.AutoIncrementStep = -1;
        }

        /// <summary>
        /// BeginInit and EndInit bracket InitClass, so the dataset treats the whole build of
        /// tables, constraints and relations as one initialization.
        /// </summary>
        public dtsDocuments()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        /// <summary>
        /// DataSet.Clone copies the schema without the data and returns an object of this same
        /// type. InitVars(true) then sets the copy's table fields from the copy's own tables, so
        /// the copy's properties reach its own tables.
        /// </summary>
        public override DataSet Clone()
        {
            dtsDocuments cln = (dtsDocuments)base.Clone();
            cln.InitVars(true);
            return cln;
        }

        /// <summary>
        /// Each property returns its field unchanged. Nothing is created on first access, so an
        /// unset field reads as null.
        /// </summary>
        public DOCUMENTDataTable DOCUMENT { get { return tableDOCUMENT; } }
        public MED_INSPECTIONDataTable MED_INSPECTION { get { return tableMED_INSPECTION; } }
        public MED_INSPECTION_CONTEXTDataTable MED_INSPECTION_CONTEXT { get { return tableMED_INSPECTION_CONTEXT; } }
        public MED_REFERENCE_DRIVEDataTable MED_REFERENCE_DRIVE { get { return tableMED_REFERENCE_DRIVE; } }
        public MED_REFERENCE_GUNDataTable MED_REFERENCE_GUN { get { return tableMED_REFERENCE_GUN; } }
        public DOCUMENTSDataTable DOCUMENTS { get { return tableDOCUMENTS; } }
        public MED_INSPECTION_LISTDataTable MED_INSPECTION_LIST { get { return tableMED_INSPECTION_LIST; } }
        public MED_INSP_RECOMMENDATIONSDataTable MED_INSP_RECOMMENDATIONS { get { return tableMED_INSP_RECOMMENDATIONS; } }
        public MED_REFERENCE_MIGRANTDataTable MED_REFERENCE_MIGRANT { get { return tableMED_REFERENCE_MIGRANT; } }
        public MED_REFERENCE_GOVERNMENTDataTable MED_REFERENCE_GOVERNMENT { get { return tableMED_REFERENCE_GOVERNMENT; } }
        public MED_REFERENCE_UNIVERSITYDataTable MED_REFERENCE_UNIVERSITY { get { return tableMED_REFERENCE_UNIVERSITY; } }
        public RECEPTION_DOCUMENTDataTable RECEPTION_DOCUMENT { get { return tableRECEPTION_DOCUMENT; } }
        public RECEPTION_DOCUMENT_CONTEXTDataTable RECEPTION_DOCUMENT_CONTEXT { get { return tableRECEPTION_DOCUMENT_CONTEXT; } }
        public DOCUMENTS_CHILDRENDataTable DOCUMENTS_CHILDREN { get { return tableDOCUMENTS_CHILDREN; } }
        public MED_REFERENCE_POOLDataTable MED_REFERENCE_POOL { get { return tableMED_REFERENCE_POOL; } }
        public MED_REFERENCE_SPORTDataTable MED_REFERENCE_SPORT { get { return tableMED_REFERENCE_SPORT; } }
        public MED_REFERENCE_SPADataTable MED_REFERENCE_SPA { get { return tableMED_REFERENCE_SPA; } }
        public MED_INSPECTION_DIAGNOSISDataTable MED_INSPECTION_DIAGNOSIS { get { return tableMED_INSPECTION_DIAGNOSIS; } }
        public MED_REFERENCE_SECRETDataTable MED_REFERENCE_SECRET { get { return tableMED_REFERENCE_SECRET; } }
        public RECEPTION_DOCUMENT_MATERIALDataTable RECEPTION_DOCUMENT_MATERIAL { get { return tableRECEPTION_DOCUMENT_MATERIAL; } }
        public DataTable1DataTable DataTable1 { get { return tableDataTable1; } }
        public DOCUMENT_MATERIALDataTable DOCUMENT_MATERIAL { get { return tableDOCUMENT_MATERIAL; } }
        public MED_INSP_DIAGNOSIS_RECOMMENDATIONSDataTable MED_INSP_DIAGNOSIS_RECOMMENDATIONS { get { return tableMED_INSP_DIAGNOSIS_RECOMMENDATIONS; } }
        public DOCUMENT_MATERIAL1DataTable DOCUMENT_MATERIAL1 { get { return tableDOCUMENT_MATERIAL1; } }
        public DIRECTIONDataTable DIRECTION { get { return tableDIRECTION; } }
        public MED_REFERENCE_COMMISSIONDataTable MED_REFERENCE_COMMISSION { get { return tableMED_REFERENCE_COMMISSION; } }
        public PAY_DOCUMENTSDataTable PAY_DOCUMENTS { get { return tablePAY_DOCUMENTS; } }
        public RECEPTION_DOCUMENT_CONTEXT_PAYMENTDataTable RECEPTION_DOCUMENT_CONTEXT_PAYMENT { get { return tableRECEPTION_DOCUMENT_CONTEXT_PAYMENT; } }
        public RECEPTION_DOCUMENT_MATERIAL_PAYMENTDataTable RECEPTION_DOCUMENT_MATERIAL_PAYMENT { get { return tableRECEPTION_DOCUMENT_MATERIAL_PAYMENT; } }
        public DOCUMENT_DIAGNOSISDataTable DOCUMENT_DIAGNOSIS { get { return tableDOCUMENT_DIAGNOSIS; } }
        public MED_REF_DRIVE_TRANSPORT_CATEGORYDataTable MED_REF_DRIVE_TRANSPORT_CATEGORY { get { return tableMED_REF_DRIVE_TRANSPORT_CATEGORY; } }
        public MED_REF_DRIVE_TRANSPORT_MED_CONDITIONDataTable MED_REF_DRIVE_TRANSPORT_MED_CONDITION { get { return tableMED_REF_DRIVE_TRANSPORT_MED_CONDITION; } }
        public MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENTDataTable MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT { get { return tableMEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT; } }

        /// <summary>
        /// Документ: общие для всех видов документов сведения. PER_FIO, PER_SEX и DIR_WORK_FIO - из лица и
        /// работника, в БД не пишутся
        /// </summary>
        public class DOCUMENTDataTable : ClinicDataTable<DOCUMENTRow>
        {
            /// <summary>
            /// Key is called here without the extra true argument, as for MED_INSP_ID and
            /// PAY_DOC_ID. The other Key calls in this file pass true.
            /// </summary>
            public DOCUMENTDataTable() : base("DOCUMENT")
            {
                Key("DOC_ID", typeof(int));
                Column("DOCTYPE_ID", typeof(int));
                Column("SUBDOCTYPE_ID", typeof(int));
                Column("DOC_NUMBER", typeof(decimal));
                Column("DOC_DATE", typeof(DateTime));
                Column("PER_ID", typeof(int));
                Column("PER_FIO", typeof(string));
                // DataColumn rejects a longer string with an ArgumentException, so PER_SEX is held
                // to 3 characters, DOC_COMMENT to 40 and DOC_AUTHOR to 100 as soon as a value is
                // assigned, not only at save time.
                Column("PER_SEX", typeof(string)).MaxLength = 3;
                Column("LEGAL_REP_ID", typeof(int));
                Column("MEDORG_ID", typeof(int));
                Column("BRA_ID", typeof(int));
                Column("PRICE_TYPE_ID", typeof(int));
                Column("DISC_ID", typeof(int));
                Column("DIS_CARD_ID", typeof(int));
                // DefaultValue 0.0 gives new rows zero sums rather than DBNull, so DOC_SUM and
                // DOC_SUM_DISCOUNT hold numbers from the moment a row is created.
                Column("DOC_SUM", typeof(double)).DefaultValue = 0.0;
                Column("DOC_SUM_DISCOUNT", typeof(double)).DefaultValue = 0.0;
                Column("DOC_CONT_NUMBER", typeof(int));
                Column("DOC_CONT_DATE", typeof(DateTime));
                Column("DOC_CONT_DATE_END", typeof(DateTime));
                Column("MED_COM_RES_ID", typeof(int));
                Column("SAL_CHAN_TYPE_ID", typeof(int));
                Column("SAL_CHAN_ID", typeof(int));
                Column("DIR_WORK_ID", typeof(int));
                Column("DIR_WORK_FIO", typeof(string));
                Column("DOC_COMMENT", typeof(string)).MaxLength = 40;
                Column("DOC_AUTHOR", typeof(string)).MaxLength = 100;
                Column("DOC_INPUT_DATE", typeof(DateTime));
            }
            /// <summary>
            /// Looks the column up by name on every call rather than keeping it in a field.
            /// </summary>
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
            /// <summary>
            /// The cast assumes that NewRow builds DOCUMENTRow objects; otherwise it throws
            /// InvalidCastException.
            /// </summary>
            public DOCUMENTRow NewDOCUMENTRow() { return (DOCUMENTRow)NewRow(); }
            /// <summary>
            /// Rows.Add applies the table's constraints at this call, so any violation surfaces
            /// here rather than at save time.
            /// </summary>
            public void AddDOCUMENTRow(DOCUMENTRow _Row) { Rows.Add(_Row); }
        }

        /// <summary>
        /// Typed properties cover most DOCUMENT columns; DIR_WORK_ID and DOC_COMMENT are reached
        /// only through the row indexer.
        /// </summary>
        public class DOCUMENTRow : ClinicDataRow
        {
            /// <summary>
            /// Internal: rows are made by the table through DataRowBuilder, not constructed
            /// directly by code outside the assembly.
            /// </summary>
            internal DOCUMENTRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// Getters go through Get&lt;T&gt;. Setters store through the indexer, so the column's
            /// type and MaxLength checks apply to each assignment.
            /// </summary>
            public int DOC_ID { get { return Get<int>("DOC_ID"); } set { this["DOC_ID"] = value; } }
            public int DOCTYPE_ID { get { return Get<int>("DOCTYPE_ID"); } set { this["DOCTYPE_ID"] = value; } }
            public int SUBDOCTYPE_ID { get { return Get<int>("SUBDOCTYPE_ID"); } set { this["SUBDOCTYPE_ID"] = value; } }
            public decimal DOC_NUMBER { get { return Get<decimal>("DOC_NUMBER"); } set { this["DOC_NUMBER"] = value; } }
            public DateTime DOC_DATE { get { return Get<DateTime>("DOC_DATE"); } set { this["DOC_DATE"] = value; } }
            public int PER_ID { get { return Get<int>("PER_ID"); } set { this["PER_ID"] = value; } }
            public string PER_FIO { get { return Get<string>("PER_FIO"); } set { this["PER_FIO"] = value; } }
            public string PER_SEX { get { return Get<string>("PER_SEX"); } set { this["PER_SEX"] = value; } }
            public int LEGAL_REP_ID { get { return Get<int>("LEGAL_REP_ID"); } set { this["LEGAL_REP_ID"] = value; } }
            public int MEDORG_ID { get { return Get<int>("MEDORG_ID"); } set { this["MEDORG_ID"] = value; } }
            public int BRA_ID { get { return Get<int>("BRA_ID"); } set { this["BRA_ID"] = value; } }
            public int PRICE_TYPE_ID { get { return Get<int>("PRICE_TYPE_ID"); } set { this["PRICE_TYPE_ID"] = value; } }
            public int DISC_ID { get { return Get<int>("DISC_ID"); } set { this["DISC_ID"] = value; } }
            public int DIS_CARD_ID { get { return Get<int>("DIS_CARD_ID"); } set { this["DIS_CARD_ID"] = value; } }
            public double DOC_SUM { get { return Get<double>("DOC_SUM"); } set { this["DOC_SUM"] = value; } }
            public double DOC_SUM_DISCOUNT { get { return Get<double>("DOC_SUM_DISCOUNT"); } set { this["DOC_SUM_DISCOUNT"] = value; } }
            public int DOC_CONT_NUMBER { get { return Get<int>("DOC_CONT_NUMBER"); } set { this["DOC_CONT_NUMBER"] = value; } }
            public DateTime DOC_CONT_DATE { get { return Get<DateTime>("DOC_CONT_DATE"); } set { this["DOC_CONT_DATE"] = value; } }
            public DateTime DOC_CONT_DATE_END { get { return Get<DateTime>("DOC_CONT_DATE_END"); } set { this["DOC_CONT_DATE_END"] = value; } }
            public int MED_COM_RES_ID { get { return Get<int>("MED_COM_RES_ID"); } set { this["MED_COM_RES_ID"] = value; } }
            public int SAL_CHAN_TYPE_ID { get { return Get<int>("SAL_CHAN_TYPE_ID"); } set { this["SAL_CHAN_TYPE_ID"] = value; } }
            public int SAL_CHAN_ID { get { return Get<int>("SAL_CHAN_ID"); } set { this["SAL_CHAN_ID"] = value; } }
            public string DIR_WORK_FIO { get { return Get<string>("DIR_WORK_FIO"); } set { this["DIR_WORK_FIO"] = value; } }
            public string DOC_AUTHOR { get { return Get<string>("DOC_AUTHOR"); } set { this["DOC_AUTHOR"] = value; } }
            public DateTime DOC_INPUT_DATE { get { return Get<DateTime>("DOC_INPUT_DATE"); } set { this["DOC_INPUT_DATE"] = value; } }
        }

        /// <summary>
        /// Медицинский осмотр (документ DocType.MedInspection)
        /// </summary>
        public class MED_INSPECTIONDataTable : ClinicDataTable<MED_INSPECTIONRow>
        {
            /// <summary>
            /// DOC_ID holds the key of the owning DOCUMENT row. MED_INSP_REFERENCE_NUMBER is capped
            /// at 20 characters.
            /// </summary>
            public MED_INSPECTIONDataTable() : base("MED_INSPECTION")
            {
                Key("MED_INSP_ID", typeof(int));
                Column("DOC_ID", typeof(int));
                Column("MI_REQ_ID", typeof(int));
                Column("ORG_ID", typeof(int));
                Column("CONT_ID", typeof(int));
                Column("MI_TYPE_ID", typeof(int));
                Column("MI_RES_ID", typeof(int));
                Column("MED_INSP_REFERENCE_NUMBER", typeof(string)).MaxLength = 20;
                Column("MED_INSP_NEXT_DATE", typeof(DateTime));
            }
            public DataColumn MED_INSP_IDColumn { get { return Columns["MED_INSP_ID"]; } }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
            public MED_INSPECTIONRow NewMED_INSPECTIONRow() { return (MED_INSPECTIONRow)NewRow(); }
            public void AddMED_INSPECTIONRow(MED_INSPECTIONRow _Row) { Rows.Add(_Row); }
        }

        /// <summary>
        /// MED_INSP_REFERENCE_NUMBER and MED_INSP_NEXT_DATE have columns but no typed property;
        /// they are read and written by name.
        /// </summary>
        public class MED_INSPECTIONRow : ClinicDataRow
        {
            internal MED_INSPECTIONRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MED_INSP_ID { get { return Get<int>("MED_INSP_ID"); } set { this["MED_INSP_ID"] = value; } }
            public int DOC_ID { get { return Get<int>("DOC_ID"); } set { this["DOC_ID"] = value; } }
            public int MI_REQ_ID { get { return Get<int>("MI_REQ_ID"); } set { this["MI_REQ_ID"] = value; } }
            public int ORG_ID { get { return Get<int>("ORG_ID"); } set { this["ORG_ID"] = value; } }
            public int CONT_ID { get { return Get<int>("CONT_ID"); } set { this["CONT_ID"] = value; } }
            public int MI_TYPE_ID { get { return Get<int>("MI_TYPE_ID"); } set { this["MI_TYPE_ID"] = value; } }
            public int MI_RES_ID { get { return Get<int>("MI_RES_ID"); } set { this["MI_RES_ID"] = value; } }
            public MED_INSPECTION_CONTEXTRow[] GetMED_INSPECTION_CONTEXTRows()
            {
                // The relation is found by name each time. If no relation carries that name, the
                // indexer yields null and GetChildRows throws. The array cast holds only when
                // GetChildRows builds an array of MED_INSPECTION_CONTEXTRow.
                return (MED_INSPECTION_CONTEXTRow[])GetChildRows(Table.ChildRelations["FK_MED_INSP_MED_INSPE_MED_INSP"]);
            }
        }

        /// <summary>
        /// Осмотры (услуги) медицинского осмотра; MED_INSP_CONT_USE - осмотр пройден
        /// </summary>
        public class MED_INSPECTION_CONTEXTDataTable : ClinicDataTable<MED_INSPECTION_CONTEXTRow>
        {
            public MED_INSPECTION_CONTEXTDataTable() : base("MED_INSPECTION_CONTEXT")
            {
                // MED_INSP_CONT_ID is declared with Key and the flag true. MED_INSP_ID holds the
                // parent inspection's key, and MED_INSP_IDColumn exposes it.
                Key("MED_INSP_CONT_ID", typeof(int), true);
                Column("MED_INSP_ID", typeof(int));
                Column("SERV_ID", typeof(int));
                Column("SERV_NAME", typeof(string));
                Column("MED_INSP_CONT_USE", typeof(bool));
                Column("MED_INSP_CONT_DATE", typeof(DateTime));
            }
            public DataColumn MED_INSP_IDColumn { get { return Columns["MED_INSP_ID"]; } }
            public MED_INSPECTION_CONTEXTRow NewMED_INSPECTION_CONTEXTRow() { return (MED_INSPECTION_CONTEXTRow)NewRow(); }
            public void AddMED_INSPECTION_CONTEXTRow(MED_INSPECTION_CONTEXTRow _Row) { Rows.Add(_Row); }
        }

        /// <summary>
        /// Typed properties exist only for the parent key, the service and the passed flag.
        /// SERV_NAME and MED_INSP_CONT_DATE are accessed by name.
        /// </summary>
        public class MED_INSPECTION_CONTEXTRow : ClinicDataRow
        {
            internal MED_INSPECTION_CONTEXTRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MED_INSP_ID { get { return Get<int>("MED_INSP_ID"); } set { this["MED_INSP_ID"] = value; } }
            public int SERV_ID { get { return Get<int>("SERV_ID"); } set { this["SERV_ID"] = value; } }
            public bool MED_INSP_CONT_USE { get { return Get<bool>("MED_INSP_CONT_USE"); } set { this["MED_INSP_CONT_USE"] = value; } }
        }

        /// <summary>
        /// Справка на права (DocType.DriveRef); MR_DRIVE_ORDER - DriveRefDocument.Order
        /// </summary>
        public class MED_REFERENCE_DRIVEDataTable : ClinicDataTable<MED_REFERENCE_DRIVERow>
        {
            /// <summary>
            /// MR_DRIVE_ID is also a column of the transport category and medical condition tables
            /// below, which hold the allowed categories and conditions of one certificate.
            /// MR_DRIVE_ACCESS is capped at 200 characters.
            /// </summary>
            public MED_REFERENCE_DRIVEDataTable() : base("MED_REFERENCE_DRIVE")
            {
                Key("MR_DRIVE_ID", typeof(int), true);
                Column("DOC_ID", typeof(int));
                Column("MR_DRIVE_ORDER", typeof(int));
                Column("MR_DRIVE_ACCESS", typeof(string)).MaxLength = 200;
            }
            public DataColumn MR_DRIVE_IDColumn { get { return Columns["MR_DRIVE_ID"]; } }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
            /// <summary>
            /// Only a New method is given; rows are added through Rows.Add.
            /// </summary>
            public MED_REFERENCE_DRIVERow NewMED_REFERENCE_DRIVERow() { return (MED_REFERENCE_DRIVERow)NewRow(); }
        }

        public class MED_REFERENCE_DRIVERow : ClinicDataRow
        {
            internal MED_REFERENCE_DRIVERow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MR_DRIVE_ID { get { return Get<int>("MR_DRIVE_ID"); } set { this["MR_DRIVE_ID"] = value; } }
            public int MR_DRIVE_ORDER { get { return Get<int>("MR_DRIVE_ORDER"); } set { this["MR_DRIVE_ORDER"] = value; } }
        }

        /// <summary>
        /// Declares only DOC_ID; there is no key and no typed New or Add method, so rows are built
        /// with the base DataTable calls.
        /// </summary>
        public class MED_REFERENCE_GUNDataTable : ClinicDataTable<MED_REFERENCE_GUNRow>
        {
            public MED_REFERENCE_GUNDataTable() : base("MED_REFERENCE_GUN") { Column("DOC_ID", typeof(int)); }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
        }

        public class MED_REFERENCE_GUNRow : ClinicDataRow
        {
            internal MED_REFERENCE_GUNRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// The constructor declares no columns, and DOCUMENTSRow has no properties, so any columns
        /// are reached by name.
        /// </summary>
        public class DOCUMENTSDataTable : ClinicDataTable<DOCUMENTSRow>
        {
            public DOCUMENTSDataTable() : base("DOCUMENTS") { }
        }

        public class DOCUMENTSRow : ClinicDataRow
        {
            internal DOCUMENTSRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Like DOCUMENTS, this table declares no columns in its constructor, and its row class
        /// exposes nothing typed.
        /// </summary>
        public class MED_INSPECTION_LISTDataTable : ClinicDataTable<MED_INSPECTION_LISTRow>
        {
            public MED_INSPECTION_LISTDataTable() : base("MED_INSPECTION_LIST") { }
        }

        public class MED_INSPECTION_LISTRow : ClinicDataRow
        {
            internal MED_INSPECTION_LISTRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class MED_INSP_RECOMMENDATIONSDataTable : ClinicDataTable<MED_INSP_RECOMMENDATIONSRow>
        {
            /// <summary>
            /// Declares only MED_INSP_ID, the column that holds a MED_INSPECTION key.
            /// </summary>
            public MED_INSP_RECOMMENDATIONSDataTable() : base("MED_INSP_RECOMMENDATIONS") { Column("MED_INSP_ID", typeof(int)); }
            public DataColumn MED_INSP_IDColumn { get { return Columns["MED_INSP_ID"]; } }
        }

        public class MED_INSP_RECOMMENDATIONSRow : ClinicDataRow
        {
            internal MED_INSP_RECOMMENDATIONSRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Акт освидетельствования иностранного гражданина (DocType.MigrantRef)
        /// </summary>
        public class MED_REFERENCE_MIGRANTDataTable : ClinicDataTable<MED_REFERENCE_MIGRANTRow>
        {
            public MED_REFERENCE_MIGRANTDataTable() : base("MED_REFERENCE_MIGRANT")
            {
                // MR_MIGR_ID is declared with Key and the flag true. DOC_ID holds the owning
                // document's key, and the table offers a typed New method but no Add method.
                Key("MR_MIGR_ID", typeof(int), true);
                Column("DOC_ID", typeof(int));
            }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
            public MED_REFERENCE_MIGRANTRow NewMED_REFERENCE_MIGRANTRow() { return (MED_REFERENCE_MIGRANTRow)NewRow(); }
        }

        public class MED_REFERENCE_MIGRANTRow : ClinicDataRow
        {
            internal MED_REFERENCE_MIGRANTRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Справка для госслужбы (DocType.GovernmentRef)
        /// </summary>
        public class MED_REFERENCE_GOVERNMENTDataTable : ClinicDataTable<MED_REFERENCE_GOVERNMENTRow>
        {
            public MED_REFERENCE_GOVERNMENTDataTable() : base("MED_REFERENCE_GOVERNMENT")
            {
                // Same shape as the migrant table: key MR_GOV_ID with true, DOC_ID for the owning
                // document, and a New method only.
                Key("MR_GOV_ID", typeof(int), true);
                Column("DOC_ID", typeof(int));
            }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
            public MED_REFERENCE_GOVERNMENTRow NewMED_REFERENCE_GOVERNMENTRow() { return (MED_REFERENCE_GOVERNMENTRow)NewRow(); }
        }

        public class MED_REFERENCE_GOVERNMENTRow : ClinicDataRow
        {
            internal MED_REFERENCE_GOVERNMENTRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class MED_REFERENCE_UNIVERSITYDataTable : ClinicDataTable<MED_REFERENCE_UNIVERSITYRow>
        {
            /// <summary>
            /// Declares only DOC_ID and exposes it through DOC_IDColumn; there is no key column.
            /// </summary>
            public MED_REFERENCE_UNIVERSITYDataTable() : base("MED_REFERENCE_UNIVERSITY") { Column("DOC_ID", typeof(int)); }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
        }

        public class MED_REFERENCE_UNIVERSITYRow : ClinicDataRow
        {
            internal MED_REFERENCE_UNIVERSITYRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Прием врача (DocType.Reception); MED_DIR_ID - направление, по которому пришел пациент
        /// </summary>
        public class RECEPTION_DOCUMENTDataTable : ClinicDataTable<RECEPTION_DOCUMENTRow>
        {
            /// <summary>
            /// REC_DOC_ID is declared with Key and the flag true. DOC_ID holds the owning
            /// document's key. DOCT_ID here corresponds to the RECEPTION_DOCUMENT.DOCT_ID column
            /// that IsDoctorUsing counts in the database.
            /// </summary>
            public RECEPTION_DOCUMENTDataTable() : base("RECEPTION_DOCUMENT")
            {
                Key("REC_DOC_ID", typeof(int), true);
                Column("DOC_ID", typeof(int));
                Column("REC_REC_ID", typeof(int));
                Column("MED_DIR_ID", typeof(int));
                Column("WORK_ID", typeof(int));
                Column("DOCT_ID", typeof(int));
            }
            /// <summary>
            /// REC_DOC_ID also appears in RECEPTION_DOCUMENT_CONTEXT, RECEPTION_DOCUMENT_MATERIAL
            /// and MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT, so it is the value those rows carry to
            /// point at this reception.
            /// </summary>
            public DataColumn REC_DOC_IDColumn { get { return Columns["REC_DOC_ID"]; } }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
            public RECEPTION_DOCUMENTRow NewRECEPTION_DOCUMENTRow() { return (RECEPTION_DOCUMENTRow)NewRow(); }
            public void AddRECEPTION_DOCUMENTRow(RECEPTION_DOCUMENTRow _Row) { Rows.Add(_Row); }
        }

        public class RECEPTION_DOCUMENTRow : ClinicDataRow
        {
            internal RECEPTION_DOCUMENTRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int REC_DOC_ID { get { return Get<int>("REC_DOC_ID"); } set { this["REC_DOC_ID"] = value; } }
            public int DOC_ID { get { return Get<int>("DOC_ID"); } set { this["DOC_ID"] = value; } }
            public int REC_REC_ID { get { return Get<int>("REC_REC_ID"); } set { this["REC_REC_ID"] = value; } }
            public int MED_DIR_ID { get { return Get<int>("MED_DIR_ID"); } set { this["MED_DIR_ID"] = value; } }
            public int WORK_ID { get { return Get<int>("WORK_ID"); } set { this["WORK_ID"] = value; } }
            public int DOCT_ID { get { return Get<int>("DOCT_ID"); } set { this["DOCT_ID"] = value; } }
        }

        /// <summary>
        /// Услуги приема
        /// </summary>
        public class RECEPTION_DOCUMENT_CONTEXTDataTable : ClinicDataTable<RECEPTION_DOCUMENT_CONTEXTRow>
        {
            /// <summary>
            /// A service line of a reception: REC_DOC_ID points at the reception, SERV_ID and
            /// SERV_NAME describe the service, and the count and cost are per line.
            /// </summary>
            public RECEPTION_DOCUMENT_CONTEXTDataTable() : base("RECEPTION_DOCUMENT_CONTEXT")
            {
                // Identity instead of Key, so new lines get -1, -2 and so on.
                // RECEPTION_DOCUMENT_MATERIAL and RECEPTION_DOCUMENT_CONTEXT_PAYMENT carry a
                // REC_DOC_CONT_ID column of the same name.
                Identity(Column("REC_DOC_CONT_ID", typeof(int)));
                Column("REC_DOC_ID", typeof(int));
                Column("SERV_ID", typeof(int));
                Column("SERV_NAME", typeof(string));
                // The count is an int and the cost a double, so service quantities are whole
                // numbers.
                Column("REC_DOC_CONT_COUNT", typeof(int));
                Column("REC_DOC_CONT_COST", typeof(double));
            }
            public DataColumn REC_DOC_IDColumn { get { return Columns["REC_DOC_ID"]; } }
            public DataColumn REC_DOC_CONT_IDColumn { get { return Columns["REC_DOC_CONT_ID"]; } }
            public RECEPTION_DOCUMENT_CONTEXTRow NewRECEPTION_DOCUMENT_CONTEXTRow() { return (RECEPTION_DOCUMENT_CONTEXTRow)NewRow(); }
            public void AddRECEPTION_DOCUMENT_CONTEXTRow(RECEPTION_DOCUMENT_CONTEXTRow _Row) { Rows.Add(_Row); }
        }

        public class RECEPTION_DOCUMENT_CONTEXTRow : ClinicDataRow
        {
            internal RECEPTION_DOCUMENT_CONTEXTRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int REC_DOC_CONT_ID { get { return Get<int>("REC_DOC_CONT_ID"); } set { this["REC_DOC_CONT_ID"] = value; } }
            public int REC_DOC_ID { get { return Get<int>("REC_DOC_ID"); } set { this["REC_DOC_ID"] = value; } }
            public int SERV_ID { get { return Get<int>("SERV_ID"); } set { this["SERV_ID"] = value; } }
            public string SERV_NAME { get { return Get<string>("SERV_NAME"); } set { this["SERV_NAME"] = value; } }
            public int REC_DOC_CONT_COUNT { get { return Get<int>("REC_DOC_CONT_COUNT"); } set { this["REC_DOC_CONT_COUNT"] = value; } }
            public double REC_DOC_CONT_COST { get { return Get<double>("REC_DOC_CONT_COST"); } set { this["REC_DOC_CONT_COST"] = value; } }
        }

        public class DOCUMENTS_CHILDRENDataTable : ClinicDataTable<DOCUMENTS_CHILDRENRow>
        {
            /// <summary>
            /// Declares no columns in its constructor; its row class has no typed properties.
            /// </summary>
            public DOCUMENTS_CHILDRENDataTable() : base("DOCUMENTS_CHILDREN") { }
        }

        public class DOCUMENTS_CHILDRENRow : ClinicDataRow
        {
            internal DOCUMENTS_CHILDRENRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Справка в бассейн (DocType.PoolRef)
        /// </summary>
        public class MED_REFERENCE_POOLDataTable : ClinicDataTable<MED_REFERENCE_POOLRow>
        {
            public MED_REFERENCE_POOLDataTable() : base("MED_REFERENCE_POOL")
            {
                // Key MR_POOL_ID with true and DOC_ID for the owning document, the same layout as
                // the other certificate tables; a New method but no Add method.
                Key("MR_POOL_ID", typeof(int), true);
                Column("DOC_ID", typeof(int));
            }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
            public MED_REFERENCE_POOLRow NewMED_REFERENCE_POOLRow() { return (MED_REFERENCE_POOLRow)NewRow(); }
        }

        public class MED_REFERENCE_POOLRow : ClinicDataRow
        {
            internal MED_REFERENCE_POOLRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Справка в спортивную секцию (DocType.SportRef)
        /// </summary>
        public class MED_REFERENCE_SPORTDataTable : ClinicDataTable<MED_REFERENCE_SPORTRow>
        {
            public MED_REFERENCE_SPORTDataTable() : base("MED_REFERENCE_SPORT")
            {
                // Same layout as the pool table, plus MR_SPORT_SECTION capped at 200 characters.
                Key("MR_SPORT_ID", typeof(int), true);
                Column("DOC_ID", typeof(int));
                Column("MR_SPORT_SECTION", typeof(string)).MaxLength = 200;
            }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
            public MED_REFERENCE_SPORTRow NewMED_REFERENCE_SPORTRow() { return (MED_REFERENCE_SPORTRow)NewRow(); }
        }

        public class MED_REFERENCE_SPORTRow : ClinicDataRow
        {
            internal MED_REFERENCE_SPORTRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class MED_REFERENCE_SPADataTable : ClinicDataTable<MED_REFERENCE_SPARow>
        {
            /// <summary>
            /// Declares only DOC_ID, with no key or typed row methods.
            /// </summary>
            public MED_REFERENCE_SPADataTable() : base("MED_REFERENCE_SPA") { Column("DOC_ID", typeof(int)); }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
        }

        public class MED_REFERENCE_SPARow : ClinicDataRow
        {
            internal MED_REFERENCE_SPARow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class MED_INSPECTION_DIAGNOSISDataTable : ClinicDataTable<MED_INSPECTION_DIAGNOSISRow>
        {
            public MED_INSPECTION_DIAGNOSISDataTable() : base("MED_INSPECTION_DIAGNOSIS")
            {
                // MED_INSP_DIAG_ID is declared with Key and the flag true.
                // MED_INSP_DIAGNOSIS_RECOMMENDATIONS carries a column of the same name, and
                // MED_INSP_ID holds the parent inspection's key.
                Key("MED_INSP_DIAG_ID", typeof(int), true);
                Column("MED_INSP_ID", typeof(int));
            }
            public DataColumn MED_INSP_DIAG_IDColumn { get { return Columns["MED_INSP_DIAG_ID"]; } }
            public DataColumn MED_INSP_IDColumn { get { return Columns["MED_INSP_ID"]; } }
        }

        public class MED_INSPECTION_DIAGNOSISRow : ClinicDataRow
        {
            internal MED_INSPECTION_DIAGNOSISRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class MED_REFERENCE_SECRETDataTable : ClinicDataTable<MED_REFERENCE_SECRETRow>
        {
            /// <summary>
            /// Declares only DOC_ID, exposed through DOC_IDColumn.
            /// </summary>
            public MED_REFERENCE_SECRETDataTable() : base("MED_REFERENCE_SECRET") { Column("DOC_ID", typeof(int)); }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
        }

        public class MED_REFERENCE_SECRETRow : ClinicDataRow
        {
            internal MED_REFERENCE_SECRETRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Материалы услуг приема
        /// </summary>
        public class RECEPTION_DOCUMENT_MATERIALDataTable : ClinicDataTable<RECEPTION_DOCUMENT_MATERIALRow>
        {
            /// <summary>
            /// A material line of a reception. It points both at the reception through REC_DOC_ID
            /// and at one of its service lines through REC_DOC_CONT_ID.
            /// </summary>
            public RECEPTION_DOCUMENT_MATERIALDataTable() : base("RECEPTION_DOCUMENT_MATERIAL")
            {
                // Identity again, so unsaved material lines hold negative keys.
                // RECEPTION_DOCUMENT_MATERIAL_PAYMENT has a REC_DOC_MAT_ID column of the same
                // name.
                Identity(Column("REC_DOC_MAT_ID", typeof(int)));
                Column("REC_DOC_ID", typeof(int));
                Column("REC_DOC_CONT_ID", typeof(int));
                Column("MAT_ID", typeof(int));
                Column("MAT_NAME", typeof(string));
                // The material count is a double, unlike the int REC_DOC_CONT_COUNT, so fractional
                // amounts such as 0.5 fit.
                Column("REC_DOC_MAT_COUNT", typeof(double));
                Column("REC_DOC_MAT_COST", typeof(double));
            }
            public DataColumn REC_DOC_MAT_IDColumn { get { return Columns["REC_DOC_MAT_ID"]; } }
            public DataColumn REC_DOC_IDColumn { get { return Columns["REC_DOC_ID"]; } }
            public DataColumn REC_DOC_CONT_IDColumn { get { return Columns["REC_DOC_CONT_ID"]; } }
        }

        public class RECEPTION_DOCUMENT_MATERIALRow : ClinicDataRow
        {
            internal RECEPTION_DOCUMENT_MATERIALRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int REC_DOC_MAT_ID { get { return Get<int>("REC_DOC_MAT_ID"); } set { this["REC_DOC_MAT_ID"] = value; } }
            public int REC_DOC_ID { get { return Get<int>("REC_DOC_ID"); } set { this["REC_DOC_ID"] = value; } }
            public int REC_DOC_CONT_ID { get { return Get<int>("REC_DOC_CONT_ID"); } set { this["REC_DOC_CONT_ID"] = value; } }
            public int MAT_ID { get { return Get<int>("MAT_ID"); } set { this["MAT_ID"] = value; } }
            public string MAT_NAME { get { return Get<string>("MAT_NAME"); } set { this["MAT_NAME"] = value; } }
            public double REC_DOC_MAT_COUNT { get { return Get<double>("REC_DOC_MAT_COUNT"); } set { this["REC_DOC_MAT_COUNT"] = value; } }
            public double REC_DOC_MAT_COST { get { return Get<double>("REC_DOC_MAT_COST"); } set { this["REC_DOC_MAT_COST"] = value; } }
        }

        public class DataTable1DataTable : ClinicDataTable<DataTable1Row>
        {
            /// <summary>
            /// No columns are declared in the constructor, and DataTable1Row has no typed
            /// properties.
            /// </summary>
            public DataTable1DataTable() : base("DataTable1") { }
        }

        public class DataTable1Row : ClinicDataRow
        {
            internal DataTable1Row(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Расходные материалы документа по услугам. Строки ROW_TYPE = Special (0) - заголовки услуг, их
        /// строит Document и в БД не пишет; SERV_NAME, SERV_TYPE_ID, MAT_NAME и ROW_HEADER - из справочников
        /// </summary>
        public class DOCUMENT_MATERIALDataTable : ClinicDataTable<DOCUMENT_MATERIALRow>
        {
            public DOCUMENT_MATERIALDataTable() : base("DOCUMENT_MATERIAL")
            {
                // DOC_MAT_ID is declared with Key and the flag true, and DOC_ID holds the owning
                // document's key.
                Key("DOC_MAT_ID", typeof(int), true);
                Column("DOC_ID", typeof(int));
                Column("SERV_ID", typeof(int));
                Column("SERV_NAME", typeof(string));
                Column("SERV_TYPE_ID", typeof(int));
                Column("MAT_ID", typeof(int));
                Column("MAT_NAME", typeof(string));
                // DOC_MAT_NORM and DOC_MAT_COUNT are doubles, so fractional norms and amounts fit.
                // DOC_MAT_NUMBER and ROW_TYPE are ints, with ROW_TYPE telling header rows from
                // material rows.
                Column("DOC_MAT_NORM", typeof(double));
                Column("DOC_MAT_NUMBER", typeof(int));
                Column("DOC_MAT_COST", typeof(double));
                Column("DOC_MAT_COUNT", typeof(double));
                Column("ROW_TYPE", typeof(int));
                Column("ROW_HEADER", typeof(string));
            }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
            public DOCUMENT_MATERIALRow NewDOCUMENT_MATERIALRow() { return (DOCUMENT_MATERIALRow)NewRow(); }
            public void AddDOCUMENT_MATERIALRow(DOCUMENT_MATERIALRow _Row) { Rows.Add(_Row); }
        }

        /// <summary>
        /// Every DOCUMENT_MATERIAL column except the key DOC_MAT_ID has a typed property here.
        /// </summary>
        public class DOCUMENT_MATERIALRow : ClinicDataRow
        {
            internal DOCUMENT_MATERIALRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int DOC_ID { get { return Get<int>("DOC_ID"); } set { this["DOC_ID"] = value; } }
            public int SERV_ID { get { return Get<int>("SERV_ID"); } set { this["SERV_ID"] = value; } }
            public string SERV_NAME { get { return Get<string>("SERV_NAME"); } set { this["SERV_NAME"] = value; } }
            public int SERV_TYPE_ID { get { return Get<int>("SERV_TYPE_ID"); } set { this["SERV_TYPE_ID"] = value; } }
            public int MAT_ID { get { return Get<int>("MAT_ID"); } set { this["MAT_ID"] = value; } }
            public string MAT_NAME { get { return Get<string>("MAT_NAME"); } set { this["MAT_NAME"] = value; } }
            public double DOC_MAT_NORM { get { return Get<double>("DOC_MAT_NORM"); } set { this["DOC_MAT_NORM"] = value; } }
            public int DOC_MAT_NUMBER { get { return Get<int>("DOC_MAT_NUMBER"); } set { this["DOC_MAT_NUMBER"] = value; } }
            public double DOC_MAT_COST { get { return Get<double>("DOC_MAT_COST"); } set { this["DOC_MAT_COST"] = value; } }
            public double DOC_MAT_COUNT { get { return Get<double>("DOC_MAT_COUNT"); } set { this["DOC_MAT_COUNT"] = value; } }
            public int ROW_TYPE { get { return Get<int>("ROW_TYPE"); } set { this["ROW_TYPE"] = value; } }
            public string ROW_HEADER { get { return Get<string>("ROW_HEADER"); } set { this["ROW_HEADER"] = value; } }
        }

        public class MED_INSP_DIAGNOSIS_RECOMMENDATIONSDataTable : ClinicDataTable<MED_INSP_DIAGNOSIS_RECOMMENDATIONSRow>
        {
            /// <summary>
            /// Declares only MED_INSP_DIAG_ID, the column that holds a MED_INSPECTION_DIAGNOSIS
            /// key.
            /// </summary>
            public MED_INSP_DIAGNOSIS_RECOMMENDATIONSDataTable() : base("MED_INSP_DIAGNOSIS_RECOMMENDATIONS") { Column("MED_INSP_DIAG_ID", typeof(int)); }
            public DataColumn MED_INSP_DIAG_IDColumn { get { return Columns["MED_INSP_DIAG_ID"]; } }
        }

        public class MED_INSP_DIAGNOSIS_RECOMMENDATIONSRow : ClinicDataRow
        {
            internal MED_INSP_DIAGNOSIS_RECOMMENDATIONSRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class DOCUMENT_MATERIAL1DataTable : ClinicDataTable<DOCUMENT_MATERIAL1Row>
        {
            /// <summary>
            /// Declares only DOC_ID, without a key.
            /// </summary>
            public DOCUMENT_MATERIAL1DataTable() : base("DOCUMENT_MATERIAL1") { Column("DOC_ID", typeof(int)); }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
        }

        public class DOCUMENT_MATERIAL1Row : ClinicDataRow
        {
            internal DOCUMENT_MATERIAL1Row(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class DIRECTIONDataTable : ClinicDataTable<DIRECTIONRow>
        {
            /// <summary>
            /// Declares only MED_INSP_ID, the column that holds a MED_INSPECTION key.
            /// </summary>
            public DIRECTIONDataTable() : base("DIRECTION") { Column("MED_INSP_ID", typeof(int)); }
            public DataColumn MED_INSP_IDColumn { get { return Columns["MED_INSP_ID"]; } }
        }

        public class DIRECTIONRow : ClinicDataRow
        {
            internal DIRECTIONRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Медицинская комиссия (DocType.CommissionRef); заключение - DOCUMENT.MED_COM_RES_ID
        /// </summary>
        public class MED_REFERENCE_COMMISSIONDataTable : ClinicDataTable<MED_REFERENCE_COMMISSIONRow>
        {
            /// <summary>
            /// Key MR_COMM_ID with true and DOC_ID for the owning document; a New method but no Add
            /// method.
            /// </summary>
            public MED_REFERENCE_COMMISSIONDataTable() : base("MED_REFERENCE_COMMISSION")
            {
                Key("MR_COMM_ID", typeof(int), true);
                Column("DOC_ID", typeof(int));
            }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
            public MED_REFERENCE_COMMISSIONRow NewMED_REFERENCE_COMMISSIONRow() { return (MED_REFERENCE_COMMISSIONRow)NewRow(); }
        }

        public class MED_REFERENCE_COMMISSIONRow : ClinicDataRow
        {
            internal MED_REFERENCE_COMMISSIONRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Платежи по документу: поступления и выплаты каждого платежного документа
        /// </summary>
        public class PAY_DOCUMENTSDataTable : ClinicDataTable<PAY_DOCUMENTSRow>
        {
            public PAY_DOCUMENTSDataTable() : base("PAY_DOCUMENTS")
            {
                // PAY_DOC_ID is declared with Key and no true flag. INCOME_SUMM and EXPENSE_SUMM
                // are doubles holding one payment document's income and expense.
                Key("PAY_DOC_ID", typeof(int));
                Column("DOC_ID", typeof(int));
                Column("INCOME_SUMM", typeof(double));
                Column("EXPENSE_SUMM", typeof(double));
            }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
        }

        public class PAY_DOCUMENTSRow : ClinicDataRow
        {
            internal PAY_DOCUMENTSRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// Getters only: these values are read through typed properties, never set through
            /// them.
            /// </summary>
            public int PAY_DOC_ID { get { return Get<int>("PAY_DOC_ID"); } }
            public double INCOME_SUMM { get { return Get<double>("INCOME_SUMM"); } }
            public double EXPENSE_SUMM { get { return Get<double>("EXPENSE_SUMM"); } }
        }

        public class RECEPTION_DOCUMENT_CONTEXT_PAYMENTDataTable : ClinicDataTable<RECEPTION_DOCUMENT_CONTEXT_PAYMENTRow>
        {
            /// <summary>
            /// Declares only REC_DOC_CONT_ID, the column that holds a reception service line's key.
            /// </summary>
            public RECEPTION_DOCUMENT_CONTEXT_PAYMENTDataTable() : base("RECEPTION_DOCUMENT_CONTEXT_PAYMENT") { Column("REC_DOC_CONT_ID", typeof(int)); }
            public DataColumn REC_DOC_CONT_IDColumn { get { return Columns["REC_DOC_CONT_ID"]; } }
        }

        public class RECEPTION_DOCUMENT_CONTEXT_PAYMENTRow : ClinicDataRow
        {
            internal RECEPTION_DOCUMENT_CONTEXT_PAYMENTRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class RECEPTION_DOCUMENT_MATERIAL_PAYMENTDataTable : ClinicDataTable<RECEPTION_DOCUMENT_MATERIAL_PAYMENTRow>
        {
            /// <summary>
            /// Declares only REC_DOC_MAT_ID, the column that holds a reception material line's key.
            /// </summary>
            public RECEPTION_DOCUMENT_MATERIAL_PAYMENTDataTable() : base("RECEPTION_DOCUMENT_MATERIAL_PAYMENT") { Column("REC_DOC_MAT_ID", typeof(int)); }
            public DataColumn REC_DOC_MAT_IDColumn { get { return Columns["REC_DOC_MAT_ID"]; } }
        }

        public class RECEPTION_DOCUMENT_MATERIAL_PAYMENTRow : ClinicDataRow
        {
            internal RECEPTION_DOCUMENT_MATERIAL_PAYMENTRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Диагнозы документа (МКБ-10) в порядке DOC_DIAG_NUMBER
        /// </summary>
        public class DOCUMENT_DIAGNOSISDataTable : ClinicDataTable<DOCUMENT_DIAGNOSISRow>
        {
            public DOCUMENT_DIAGNOSISDataTable() : base("DOCUMENT_DIAGNOSIS")
            {
                // DOC_DIAG_ID is declared with Key and the flag true. DOC_DIAG_NUMBER is an int
                // position, and MKB_ID is a code of at most 10 characters, checked when it is
                // assigned.
                Key("DOC_DIAG_ID", typeof(int), true);
                Column("DOC_ID", typeof(int));
                Column("DOC_DIAG_NUMBER", typeof(int));
                Column("MKB_ID", typeof(string)).MaxLength = 10;
            }
            public DataColumn DOC_IDColumn { get { return Columns["DOC_ID"]; } }
        }

        public class DOCUMENT_DIAGNOSISRow : ClinicDataRow
        {
            internal DOCUMENT_DIAGNOSISRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int DOC_ID { get { return Get<int>("DOC_ID"); } set { this["DOC_ID"] = value; } }
            public int DOC_DIAG_NUMBER { get { return Get<int>("DOC_DIAG_NUMBER"); } set { this["DOC_DIAG_NUMBER"] = value; } }
            public string MKB_ID { get { return Get<string>("MKB_ID"); } set { this["MKB_ID"] = value; } }
        }

        /// <summary>
        /// Разрешенные категории транспортных средств справки на права
        /// </summary>
        public class MED_REF_DRIVE_TRANSPORT_CATEGORYDataTable : ClinicDataTable<MED_REF_DRIVE_TRANSPORT_CATEGORYRow>
        {
            /// <summary>
            /// Links one driving certificate, through MR_DRIVE_ID, to one transport category,
            /// through TRANSP_CAT_ID.
            /// </summary>
            public MED_REF_DRIVE_TRANSPORT_CATEGORYDataTable() : base("MED_REF_DRIVE_TRANSPORT_CATEGORY")
            {
                // Identity: unsaved rows hold negative keys until the database assigns real ones.
                Identity(Column("MR_DRIVE_TRANSP_CAT_ID", typeof(int)));
                Column("MR_DRIVE_ID", typeof(int));
                Column("TRANSP_CAT_ID", typeof(int));
            }
            public DataColumn MR_DRIVE_IDColumn { get { return Columns["MR_DRIVE_ID"]; } }
            public MED_REF_DRIVE_TRANSPORT_CATEGORYRow NewMED_REF_DRIVE_TRANSPORT_CATEGORYRow() { return (MED_REF_DRIVE_TRANSPORT_CATEGORYRow)NewRow(); }
            public void AddMED_REF_DRIVE_TRANSPORT_CATEGORYRow(MED_REF_DRIVE_TRANSPORT_CATEGORYRow _Row) { Rows.Add(_Row); }
        }

        public class MED_REF_DRIVE_TRANSPORT_CATEGORYRow : ClinicDataRow
        {
            internal MED_REF_DRIVE_TRANSPORT_CATEGORYRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MR_DRIVE_ID { get { return Get<int>("MR_DRIVE_ID"); } set { this["MR_DRIVE_ID"] = value; } }
            public int TRANSP_CAT_ID { get { return Get<int>("TRANSP_CAT_ID"); } set { this["TRANSP_CAT_ID"] = value; } }
        }

        /// <summary>
        /// Медицинские ограничения и показания (адаптация) справки на права
        /// </summary>
        public class MED_REF_DRIVE_TRANSPORT_MED_CONDITIONDataTable : ClinicDataTable<MED_REF_DRIVE_TRANSPORT_MED_CONDITIONRow>
        {
            /// <summary>
            /// Links one driving certificate, through MR_DRIVE_ID, to one medical condition,
            /// through TRANSP_MED_COND_ID.
            /// </summary>
            public MED_REF_DRIVE_TRANSPORT_MED_CONDITIONDataTable() : base("MED_REF_DRIVE_TRANSPORT_MED_CONDITION")
            {
                // Identity again, so new condition rows are numbered -1, -2 and so on until they
                // are saved.
                Identity(Column("MR_DRIVE_TRANSP_MED_COND_ID", typeof(int)));
                Column("MR_DRIVE_ID", typeof(int));
                Column("TRANSP_MED_COND_ID", typeof(int));
            }
            public DataColumn MR_DRIVE_IDColumn { get { return Columns["MR_DRIVE_ID"]; } }
            public MED_REF_DRIVE_TRANSPORT_MED_CONDITIONRow NewMED_REF_DRIVE_TRANSPORT_MED_CONDITIONRow() { return (MED_REF_DRIVE_TRANSPORT_MED_CONDITIONRow)NewRow(); }
            public void AddMED_REF_DRIVE_TRANSPORT_MED_CONDITIONRow(MED_REF_DRIVE_TRANSPORT_MED_CONDITIONRow _Row) { Rows.Add(_Row); }
        }

        public class MED_REF_DRIVE_TRANSPORT_MED_CONDITIONRow : ClinicDataRow
        {
            internal MED_REF_DRIVE_TRANSPORT_MED_CONDITIONRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MR_DRIVE_ID { get { return Get<int>("MR_DRIVE_ID"); } set { this["MR_DRIVE_ID"] = value; } }
            public int TRANSP_MED_COND_ID { get { return Get<int>("TRANSP_MED_COND_ID"); } set { this["TRANSP_MED_COND_ID"] = value; } }
        }

        public class MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENTDataTable : ClinicDataTable<MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENTRow>
        {
            /// <summary>
            /// Declares only REC_DOC_ID, the column that holds a RECEPTION_DOCUMENT key.
            /// </summary>
            public MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENTDataTable() : base("MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT") { Column("REC_DOC_ID", typeof(int)); }
            public DataColumn REC_DOC_IDColumn { get { return Columns["REC_DOC_ID"]; } }
        }

        public class MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENTRow : ClinicDataRow
        {
            internal MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENTRow(DataRowBuilder _Builder) : base(_Builder) { }
        }
    }
}
