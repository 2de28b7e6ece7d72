/*
 * Holds the tables behind medical records and directions. Two list tables serve browsing: records
 * of a reception document, and directions of a document or a patient. The remaining tables hold
 * one record with its text and diagnoses, one direction with its services, and the items that
 * depend on a record or direction. Only the direction and its services are joined by a
 * DataRelation. The record, text and diagnosis tables share MED_REC_ID values without a relation,
 * so deleting a record row leaves its text and diagnosis rows in place. The list, text and
 * diagnosis row classes expose no typed properties.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Медицинские записи приема и медицинские направления: списки (по документу приема, по пациенту),
    /// одна запись со своими таблицами и документы, зависящие от записи или направления
    /// </summary>
    [Serializable]
    public class dtsMedicalRecords : DataSet
    {
        private MEDICAL_RECORDSDataTable tableMEDICAL_RECORDS;
        private MEDICAL_DIRECTIONSDataTable tableMEDICAL_DIRECTIONS;
        private MEDICAL_RECORDDataTable tableMEDICAL_RECORD;
        private MEDICAL_RECORD_CONTEXTDataTable tableMEDICAL_RECORD_CONTEXT;
        private DIAGNOSISDataTable tableDIAGNOSIS;
        private MEDICAL_DIRECTIONDataTable tableMEDICAL_DIRECTION;
        private MED_DIRECTION_CONTEXTDataTable tableMED_DIRECTION_CONTEXT;
        private DEPENDED_ITEMSDataTable tableDEPENDED_ITEMS;

        /// <summary>
        /// All eight tables are created here once, so each property returns the same table instance
        /// for the DataSet's whole life.
        /// </summary>
        public dtsMedicalRecords()
        {
            DataSetName = "dtsMedicalRecords";
            tableMEDICAL_RECORDS = new MEDICAL_RECORDSDataTable();
            tableMEDICAL_DIRECTIONS = new MEDICAL_DIRECTIONSDataTable();
            tableMEDICAL_RECORD = new MEDICAL_RECORDDataTable();
            tableMEDICAL_RECORD_CONTEXT = new MEDICAL_RECORD_CONTEXTDataTable();
            tableDIAGNOSIS = new DIAGNOSISDataTable();
            tableMEDICAL_DIRECTION = new MEDICAL_DIRECTIONDataTable();
            tableMED_DIRECTION_CONTEXT = new MED_DIRECTION_CONTEXTDataTable();
            tableDEPENDED_ITEMS = new DEPENDED_ITEMSDataTable();
            // List and single-item tables differ only by the plural in their names
            // (MEDICAL_RECORDS holds the list, MEDICAL_RECORD one record), so lookups by table
            // name must use the exact name.
            Tables.AddRange(new DataTable[] { tableMEDICAL_RECORDS, tableMEDICAL_DIRECTIONS, tableMEDICAL_RECORD, tableMEDICAL_RECORD_CONTEXT,
                tableDIAGNOSIS, tableMEDICAL_DIRECTION, tableMED_DIRECTION_CONTEXT, tableDEPENDED_ITEMS });
            // Ключ нового направления назначает БД: каскад переносит его в услуги направления
            Relations.Add("FK_MED_DIRECTION_CONTEXT_MEDICAL_DIRECTION", tableMEDICAL_DIRECTION.Columns["MED_DIR_ID"], tableMED_DIRECTION_CONTEXT.Columns["MED_DIR_ID"]);
        }

        public MEDICAL_RECORDSDataTable MEDICAL_RECORDS { get { return tableMEDICAL_RECORDS; } }
        public MEDICAL_DIRECTIONSDataTable MEDICAL_DIRECTIONS { get { return tableMEDICAL_DIRECTIONS; } }
        public MEDICAL_RECORDDataTable MEDICAL_RECORD { get { return tableMEDICAL_RECORD; } }
        public MEDICAL_RECORD_CONTEXTDataTable MEDICAL_RECORD_CONTEXT { get { return tableMEDICAL_RECORD_CONTEXT; } }
        public DIAGNOSISDataTable DIAGNOSIS { get { return tableDIAGNOSIS; } }
        public MEDICAL_DIRECTIONDataTable MEDICAL_DIRECTION { get { return tableMEDICAL_DIRECTION; } }
        public MED_DIRECTION_CONTEXTDataTable MED_DIRECTION_CONTEXT { get { return tableMED_DIRECTION_CONTEXT; } }
        public DEPENDED_ITEMSDataTable DEPENDED_ITEMS { get { return tableDEPENDED_ITEMS; } }

        /// <summary>
        /// Медицинские записи документа приема (список)
        /// </summary>
        public class MEDICAL_RECORDSDataTable : ClinicDataTable<MEDICAL_RECORDSRow>
        {
            /// <summary>
            /// Besides the DOCT_ID and WORK_ID keys, each list row carries the display names
            /// DOCT_NAME and WORK_FIO, plus MED_REC_AUTHOR, so it can be shown without further
            /// lookups.
            /// </summary>
            public MEDICAL_RECORDSDataTable() : base("MEDICAL_RECORDS")
            {
                Key("MED_REC_ID", typeof(int));
                Column("REC_DOC_ID", typeof(int));
                Column("MED_REC_DATE", typeof(DateTime));
                Column("DOCT_ID", typeof(int));
                Column("DOCT_NAME", typeof(string));
                Column("WORK_ID", typeof(int));
                Column("WORK_FIO", typeof(string));
                Column("MED_REC_AUTHOR", typeof(string));
            }
        }

        public class MEDICAL_RECORDSRow : ClinicDataRow
        {
            internal MEDICAL_RECORDSRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Медицинские направления (список: по документу приема или по пациенту)
        /// </summary>
        public class MEDICAL_DIRECTIONSDataTable : ClinicDataTable<MEDICAL_DIRECTIONSRow>
        {
            /// <summary>
            /// MED_REC_ID and PER_ID tie each listed direction to its record and to the patient.
            /// State, doctor and worker come both as ids and as names.
            /// </summary>
            public MEDICAL_DIRECTIONSDataTable() : base("MEDICAL_DIRECTIONS")
            {
                Key("MED_DIR_ID", typeof(int));
                Column("MED_REC_ID", typeof(int));
                Column("MED_DIR_DATE", typeof(DateTime));
                Column("MED_DIR_STATE_ID", typeof(int));
                Column("MED_DIR_STATE_NAME", typeof(string));
                Column("MED_DIR_RECOMMENDED_DATE", typeof(DateTime));
                Column("DOCT_ID", typeof(int));
                Column("DOCT_NAME", typeof(string));
                Column("WORK_ID", typeof(int));
                Column("WORK_FIO", typeof(string));
                Column("PER_ID", typeof(int));
            }
        }

        public class MEDICAL_DIRECTIONSRow : ClinicDataRow
        {
            internal MEDICAL_DIRECTIONSRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Медицинская запись; MED_REC_ID выдает GetNewID("MedicalRecord"), DOC_ID - документ приема (только чтение)
        /// </summary>
        public class MEDICAL_RECORDDataTable : ClinicDataTable<MEDICAL_RECORDRow>
        {
            /// <summary>
            /// Holds both REC_DOC_ID and a separate DOC_ID. The row class has no typed property for
            /// DOC_ID, so it is read through the indexer.
            /// </summary>
            public MEDICAL_RECORDDataTable() : base("MEDICAL_RECORD")
            {
                Key("MED_REC_ID", typeof(int));
                Column("REC_DOC_ID", typeof(int));
                Column("MED_REC_DATE", typeof(DateTime));
                Column("WORK_ID", typeof(int));
                Column("DOCT_ID", typeof(int));
                Column("MED_REC_AUTHOR", typeof(string));
                Column("MED_REC_INPUT_DATE", typeof(DateTime));
                Column("DOC_ID", typeof(int));
            }
            /// <summary>
            /// NewMEDICAL_RECORDRow returns a detached row that has the table's schema. The row
            /// joins the table only when passed to AddMEDICAL_RECORDRow, where the table's
            /// constraints are checked.
            /// </summary>
            public MEDICAL_RECORDRow NewMEDICAL_RECORDRow() { return (MEDICAL_RECORDRow)NewRow(); }
            public void AddMEDICAL_RECORDRow(MEDICAL_RECORDRow _Row) { Rows.Add(_Row); }
        }

        public class MEDICAL_RECORDRow : ClinicDataRow
        {
            internal MEDICAL_RECORDRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MED_REC_ID { get { return Get<int>("MED_REC_ID"); } set { this["MED_REC_ID"] = value; } }
            public int REC_DOC_ID { get { return Get<int>("REC_DOC_ID"); } set { this["REC_DOC_ID"] = value; } }
            public DateTime MED_REC_DATE { get { return Get<DateTime>("MED_REC_DATE"); } set { this["MED_REC_DATE"] = value; } }
            public int WORK_ID { get { return Get<int>("WORK_ID"); } set { this["WORK_ID"] = value; } }
            public int DOCT_ID { get { return Get<int>("DOCT_ID"); } set { this["DOCT_ID"] = value; } }
            public string MED_REC_AUTHOR { get { return Get<string>("MED_REC_AUTHOR"); } set { this["MED_REC_AUTHOR"] = value; } }
            public DateTime MED_REC_INPUT_DATE { get { return Get<DateTime>("MED_REC_INPUT_DATE"); } set { this["MED_REC_INPUT_DATE"] = value; } }
            /// <summary>
            /// WORK_ID may be empty. This method tells that case apart before the WORK_ID property
            /// is read.
            /// </summary>
            public bool IsWORK_IDNull() { return IsNull("WORK_ID"); }
        }

        /// <summary>
        /// Текст медицинской записи
        /// </summary>
        public class MEDICAL_RECORD_CONTEXTDataTable : ClinicDataTable<MEDICAL_RECORD_CONTEXTRow>
        {
            /// <summary>
            /// Text rows link to the record by MED_REC_ID value only. With no relation, they are
            /// neither removed nor rekeyed along with the record.
            /// </summary>
            public MEDICAL_RECORD_CONTEXTDataTable() : base("MEDICAL_RECORD_CONTEXT")
            {
                Key("MED_REC_CONT_ID", typeof(int), true);
                Column("MED_REC_ID", typeof(int));
                Column("MED_REC_CONT_TEXT", typeof(string));
            }
        }

        public class MEDICAL_RECORD_CONTEXTRow : ClinicDataRow
        {
            internal MEDICAL_RECORD_CONTEXTRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Диагнозы медицинской записи (МКБ-10)
        /// </summary>
        public class DIAGNOSISDataTable : ClinicDataTable<DIAGNOSISRow>
        {
            /// <summary>
            /// MKB_ID is text, like the MKB10 key in dtsMKB10. No relation reaches that DataSet, so
            /// a code missing from the classifier is not rejected here.
            /// </summary>
            public DIAGNOSISDataTable() : base("DIAGNOSIS")
            {
                Key("DIAG_ID", typeof(int), true);
                Column("MED_REC_ID", typeof(int));
                Column("MKB_ID", typeof(string));
                Column("DIAG_TEXT", typeof(string));
            }
        }

        public class DIAGNOSISRow : ClinicDataRow
        {
            internal DIAGNOSISRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Медицинское направление записи; WORK_FIO - рекомендованный работник (только чтение)
        /// </summary>
        public class MEDICAL_DIRECTIONDataTable : ClinicDataTable<MEDICAL_DIRECTIONRow>
        {
            public MEDICAL_DIRECTIONDataTable() : base("MEDICAL_DIRECTION")
            {
                Key("MED_DIR_ID", typeof(int), true);
                Column("MED_REC_ID", typeof(int));
                Column("MED_DIR_DATE", typeof(DateTime));
                Column("MED_DIR_STATE_ID", typeof(int));
                Column("PRICE_TYPE_ID", typeof(int));
                Column("DOCT_ID", typeof(int));
                Column("WORK_ID", typeof(int));
                Column("WORK_FIO", typeof(string));
                Column("INTERVAL_TYPE_ID_FOR_RECOMMENDED_DATE", typeof(int));
                Column("MED_DIR_RECOMMENDED_DATE", typeof(DateTime));
                Column("MED_DIR_AUTHOR", typeof(string));
                Column("MED_DIR_INPUT_DATE", typeof(DateTime));
            }
            /// <summary>
            /// Returns the DOCT_ID column object itself, looked up by name on each call, for code
            /// that needs the DataColumn rather than a row value.
            /// </summary>
            public DataColumn DOCT_IDColumn { get { return Columns["DOCT_ID"]; } }
        }

        public class MEDICAL_DIRECTIONRow : ClinicDataRow
        {
            internal MEDICAL_DIRECTIONRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MED_DIR_ID { get { return Get<int>("MED_DIR_ID"); } set { this["MED_DIR_ID"] = value; } }
            /// <summary>
            /// Links the direction to its record by value only. Deleting the record row does not
            /// touch the direction.
            /// </summary>
            public int MED_REC_ID { get { return Get<int>("MED_REC_ID"); } set { this["MED_REC_ID"] = value; } }
            public DateTime MED_DIR_DATE { get { return Get<DateTime>("MED_DIR_DATE"); } set { this["MED_DIR_DATE"] = value; } }
            public int MED_DIR_STATE_ID { get { return Get<int>("MED_DIR_STATE_ID"); } set { this["MED_DIR_STATE_ID"] = value; } }
            public int PRICE_TYPE_ID { get { return Get<int>("PRICE_TYPE_ID"); } set { this["PRICE_TYPE_ID"] = value; } }
            public int DOCT_ID { get { return Get<int>("DOCT_ID"); } set { this["DOCT_ID"] = value; } }
            public int WORK_ID { get { return Get<int>("WORK_ID"); } set { this["WORK_ID"] = value; } }
            public string WORK_FIO { get { return Get<string>("WORK_FIO"); } set { this["WORK_FIO"] = value; } }
            public int INTERVAL_TYPE_ID_FOR_RECOMMENDED_DATE { get { return Get<int>("INTERVAL_TYPE_ID_FOR_RECOMMENDED_DATE"); } set { this["INTERVAL_TYPE_ID_FOR_RECOMMENDED_DATE"] = value; } }
            public string MED_DIR_AUTHOR { get { return Get<string>("MED_DIR_AUTHOR"); } set { this["MED_DIR_AUTHOR"] = value; } }
            public DateTime MED_DIR_INPUT_DATE { get { return Get<DateTime>("MED_DIR_INPUT_DATE"); } set { this["MED_DIR_INPUT_DATE"] = value; } }
            /// <summary>
            /// WORK_ID, the recommended worker, may be empty. Check this before reading the WORK_ID
            /// property.
            /// </summary>
            public bool IsWORK_IDNull() { return IsNull("WORK_ID"); }
            /// <summary>
            /// Takes the relation from this table's child relations by name and returns the service
            /// rows whose MED_DIR_ID equals this direction's key, or an empty array.
            /// </summary>
            public MED_DIRECTION_CONTEXTRow[] GetMED_DIRECTION_CONTEXTRows()
            {
                return (MED_DIRECTION_CONTEXTRow[])GetChildRows(Table.ChildRelations["FK_MED_DIRECTION_CONTEXT_MEDICAL_DIRECTION"]);
            }
        }

        /// <summary>
        /// Услуги медицинского направления
        /// </summary>
        public class MED_DIRECTION_CONTEXTDataTable : ClinicDataTable<MED_DIRECTION_CONTEXTRow>
        {
            public MED_DIRECTION_CONTEXTDataTable() : base("MED_DIRECTION_CONTEXT")
            {
                Key("MED_DIR_CONT_ID", typeof(int), true);
                Column("MED_DIR_ID", typeof(int));
                Column("SERV_ID", typeof(int));
                Column("MED_DIR_CONT_COUNT", typeof(int));
                // Count and cost are stored independently. The table has no expression column
                // deriving one from the other.
                Column("MED_DIR_CONT_COST", typeof(double));
            }
            public MED_DIRECTION_CONTEXTRow NewMED_DIRECTION_CONTEXTRow() { return (MED_DIRECTION_CONTEXTRow)NewRow(); }
            /// <summary>
            /// While constraints are enforced, adding a service whose MED_DIR_ID has no matching
            /// direction throws InvalidConstraintException, so add the direction first.
            /// </summary>
            public void AddMED_DIRECTION_CONTEXTRow(MED_DIRECTION_CONTEXTRow _Row) { Rows.Add(_Row); }
            public MED_DIRECTION_CONTEXTRow FindByMED_DIR_CONT_ID(int _MED_DIR_CONT_ID) { return Find(_MED_DIR_CONT_ID); }
        }

        public class MED_DIRECTION_CONTEXTRow : ClinicDataRow
        {
            internal MED_DIRECTION_CONTEXTRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MED_DIR_CONT_ID { get { return Get<int>("MED_DIR_CONT_ID"); } set { this["MED_DIR_CONT_ID"] = value; } }
            public int MED_DIR_ID { get { return Get<int>("MED_DIR_ID"); } set { this["MED_DIR_ID"] = value; } }
            public int SERV_ID { get { return Get<int>("SERV_ID"); } set { this["SERV_ID"] = value; } }
            public int MED_DIR_CONT_COUNT { get { return Get<int>("MED_DIR_CONT_COUNT"); } set { this["MED_DIR_CONT_COUNT"] = value; } }
            public double MED_DIR_CONT_COST { get { return Get<double>("MED_DIR_CONT_COST"); } set { this["MED_DIR_CONT_COST"] = value; } }
        }

        /// <summary>
        /// Документы и записи на прием, которые ссылаются на медицинскую запись или направление
        /// </summary>
        public class DEPENDED_ITEMSDataTable : ClinicDataTable<DEPENDED_ITEMSRow>
        {
            /// <summary>
            /// The table has no key column. Duplicate DOC_INFO lines are kept, rows can be read
            /// only in table order, and no row carries an id of the dependent item.
            /// </summary>
            public DEPENDED_ITEMSDataTable() : base("DEPENDED_ITEMS")
            {
                Column("DOC_INFO", typeof(string));
            }
        }

        public class DEPENDED_ITEMSRow : ClinicDataRow
        {
            internal DEPENDED_ITEMSRow(DataRowBuilder _Builder) : base(_Builder) { }
            public string DOC_INFO { get { return Get<string>("DOC_INFO"); } set { this["DOC_INFO"] = value; } }
        }
    }
}
