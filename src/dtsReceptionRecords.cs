/*
 * Holds one reception record with its service lines, plus a list of worker and specialty pairs, in
 * an ADO.NET DataSet that the adapters in ReceptionRecordsTableAdapters.cs fill and save. Each
 * table is a typed ClinicDataTable subclass whose constructor declares its key and columns. The
 * row classes read cells through Get and write them through the DataRow indexer. The only relation
 * links a record's REC_REC_ID to its service rows, so every service line must belong to a record
 * present in RECEPTION_RECORD. MED_WORKERS has no relation and works as a lookup list.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Запись на прием с ее услугами; работники со специальностями для выбора врача записи
    /// </summary>
    [Serializable]
    public class dtsReceptionRecords : DataSet
    {
        /// <summary>
        /// Created once in the constructor and exposed read-only, so these stay the same table
        /// instances the relation below was built on.
        /// </summary>
        private RECEPTION_RECORDDataTable tableRECEPTION_RECORD;
        private RECEPTION_RECORD_SERVICESDataTable tableRECEPTION_RECORD_SERVICES;
        private MED_WORKERSDataTable tableMED_WORKERS;

        public dtsReceptionRecords()
        {
            DataSetName = "dtsReceptionRecords";
            tableRECEPTION_RECORD = new RECEPTION_RECORDDataTable();
            tableRECEPTION_RECORD_SERVICES = new RECEPTION_RECORD_SERVICESDataTable();
            tableMED_WORKERS = new MED_WORKERSDataTable();
            // Tables must be added before Relations.Add below, because that call needs both tables
            // in this DataSet. That call also creates a foreign key constraint with cascading
            // update and delete. While EnforceConstraints is on, a service row whose REC_REC_ID
            // matches no record fails to be added, and deleting a record row also deletes its
            // service rows here.
            Tables.AddRange(new DataTable[] { tableRECEPTION_RECORD, tableRECEPTION_RECORD_SERVICES, tableMED_WORKERS });
            // Ключ новой записи назначает БД: каскад переносит его в услуги записи
            Relations.Add("FK_RECEPTION_RECORD_SERVICES_RECEPTION_RECORD", tableRECEPTION_RECORD.Columns["REC_REC_ID"], tableRECEPTION_RECORD_SERVICES.Columns["REC_REC_ID"]);
        }

        /// <summary>
        /// These return the same instances the constructor added to Tables, so filling a table
        /// through one of these properties fills this DataSet.
        /// </summary>
        public RECEPTION_RECORDDataTable RECEPTION_RECORD { get { return tableRECEPTION_RECORD; } }
        public RECEPTION_RECORD_SERVICESDataTable RECEPTION_RECORD_SERVICES { get { return tableRECEPTION_RECORD_SERVICES; } }
        public MED_WORKERSDataTable MED_WORKERS { get { return tableMED_WORKERS; } }

        /// <summary>
        /// Запись на прием; PER_FIO, PER_BORN_DATE, WORK_FIO, DIR_WORK_FIO, BRA_NAME, BRA_DISPLAY_NAME - из связанных таблиц
        /// </summary>
        public class RECEPTION_RECORDDataTable : ClinicDataTable<RECEPTION_RECORDRow>
        {
            /// <summary>
            /// PER_FIO, PER_BORN_DATE, WORK_FIO, DIR_WORK_FIO, BRA_NAME and BRA_DISPLAY_NAME are
            /// not in the column list that RECEPTION_RECORDTableAdapter passes to its base for
            /// saving.
            /// </summary>
            public RECEPTION_RECORDDataTable() : base("RECEPTION_RECORD")
            {
                Key("REC_REC_ID", typeof(int), true);
                Column("PER_ID", typeof(int));
                Column("PER_FIO", typeof(string));
                Column("PER_BORN_DATE", typeof(DateTime));
                // These are two DateTime columns, matching the separate R.REC_REC_DATE and
                // R.REC_REC_TIME columns the adapter selects.
                Column("REC_REC_DATE", typeof(DateTime));
                Column("REC_REC_TIME", typeof(DateTime));
                Column("REC_REC_DURATION", typeof(int));
                Column("REC_REC_UNSCHEDULED", typeof(bool));
                Column("REC_REC_STATE_ID", typeof(int));
                // WORK_ID and DOCT_ID have the same names as the pair held by a MED_WORKERS row.
                Column("WORK_ID", typeof(int));
                Column("WORK_FIO", typeof(string));
                Column("DOCT_ID", typeof(int));
                Column("BRA_ID", typeof(int));
                Column("BRA_NAME", typeof(string));
                Column("BRA_DISPLAY_NAME", typeof(string));
                Column("REC_REC_PHONE", typeof(string));
                Column("REC_REC_COMMENT", typeof(string));
                Column("SAL_CHAN_TYPE_ID", typeof(int));
                Column("SAL_CHAN_ID", typeof(int));
                Column("DIR_WORK_ID", typeof(int));
                Column("DIR_WORK_FIO", typeof(string));
                Column("MED_DIR_ID", typeof(int));
                Column("DOC_ID", typeof(int));
                Column("REC_REC_AUTHOR", typeof(string));
                Column("REC_REC_INPUT_DATE", typeof(DateTime));
            }
        }

        public class RECEPTION_RECORDRow : ClinicDataRow
        {
            internal RECEPTION_RECORDRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// Setting REC_REC_ID on a record that has service rows rewrites their REC_REC_ID
            /// through the relation's cascade update. For example, changing it from 7 to 42 turns
            /// every child's 7 into 42.
            /// </summary>
            public int REC_REC_ID { get { return Get<int>("REC_REC_ID"); } set { this["REC_REC_ID"] = value; } }
            public int PER_ID { get { return Get<int>("PER_ID"); } set { this["PER_ID"] = value; } }
            public string PER_FIO { get { return Get<string>("PER_FIO"); } set { this["PER_FIO"] = value; } }
            public DateTime PER_BORN_DATE { get { return Get<DateTime>("PER_BORN_DATE"); } set { this["PER_BORN_DATE"] = value; } }
            public DateTime REC_REC_DATE { get { return Get<DateTime>("REC_REC_DATE"); } set { this["REC_REC_DATE"] = value; } }
            public DateTime REC_REC_TIME { get { return Get<DateTime>("REC_REC_TIME"); } set { this["REC_REC_TIME"] = value; } }
            public int REC_REC_DURATION { get { return Get<int>("REC_REC_DURATION"); } set { this["REC_REC_DURATION"] = value; } }
            public bool REC_REC_UNSCHEDULED { get { return Get<bool>("REC_REC_UNSCHEDULED"); } set { this["REC_REC_UNSCHEDULED"] = value; } }
            public int REC_REC_STATE_ID { get { return Get<int>("REC_REC_STATE_ID"); } set { this["REC_REC_STATE_ID"] = value; } }
            public int WORK_ID { get { return Get<int>("WORK_ID"); } set { this["WORK_ID"] = value; } }
            public string WORK_FIO { get { return Get<string>("WORK_FIO"); } set { this["WORK_FIO"] = value; } }
            public int DOCT_ID { get { return Get<int>("DOCT_ID"); } set { this["DOCT_ID"] = value; } }
            public int BRA_ID { get { return Get<int>("BRA_ID"); } set { this["BRA_ID"] = value; } }
            public string BRA_NAME { get { return Get<string>("BRA_NAME"); } set { this["BRA_NAME"] = value; } }
            public string BRA_DISPLAY_NAME { get { return Get<string>("BRA_DISPLAY_NAME"); } set { this["BRA_DISPLAY_NAME"] = value; } }
            public string REC_REC_PHONE { get { return Get<string>("REC_REC_PHONE"); } set { this["REC_REC_PHONE"] = value; } }
            public string REC_REC_COMMENT { get { return Get<string>("REC_REC_COMMENT"); } set { this["REC_REC_COMMENT"] = value; } }
            public int SAL_CHAN_TYPE_ID { get { return Get<int>("SAL_CHAN_TYPE_ID"); } set { this["SAL_CHAN_TYPE_ID"] = value; } }
            public int SAL_CHAN_ID { get { return Get<int>("SAL_CHAN_ID"); } set { this["SAL_CHAN_ID"] = value; } }
            public string DIR_WORK_FIO { get { return Get<string>("DIR_WORK_FIO"); } set { this["DIR_WORK_FIO"] = value; } }
            public int MED_DIR_ID { get { return Get<int>("MED_DIR_ID"); } set { this["MED_DIR_ID"] = value; } }
            public int DOC_ID { get { return Get<int>("DOC_ID"); } set { this["DOC_ID"] = value; } }
            public string REC_REC_AUTHOR { get { return Get<string>("REC_REC_AUTHOR"); } set { this["REC_REC_AUTHOR"] = value; } }
            public DateTime REC_REC_INPUT_DATE { get { return Get<DateTime>("REC_REC_INPUT_DATE"); } set { this["REC_REC_INPUT_DATE"] = value; } }
            /// <summary>
            /// These let callers check for an unset worker or specialty before reading WORK_ID or
            /// DOCT_ID, whose getters go through Get&lt;int&gt;.
            /// </summary>
            public bool IsWORK_IDNull() { return IsNull("WORK_ID"); }
            public bool IsDOCT_IDNull() { return IsNull("DOCT_ID"); }
            public RECEPTION_RECORD_SERVICESRow[] GetRECEPTION_RECORD_SERVICESRows()
            {
                // Returns the service rows whose REC_REC_ID equals this record's key, found
                // through the relation added in the constructor. The name must match that string
                // exactly. A record without services gives an empty array.
                return (RECEPTION_RECORD_SERVICESRow[])GetChildRows(Table.ChildRelations["FK_RECEPTION_RECORD_SERVICES_RECEPTION_RECORD"]);
            }
        }

        /// <summary>
        /// Услуги записи на прием; SERV_NAME, SERV_CODE, SERV_DURATION - из справочника услуг
        /// </summary>
        public class RECEPTION_RECORD_SERVICESDataTable : ClinicDataTable<RECEPTION_RECORD_SERVICESRow>
        {
            public RECEPTION_RECORD_SERVICESDataTable() : base("RECEPTION_RECORD_SERVICES")
            {
                // Only REC_REC_ID, SERV_ID and REC_REC_COUNT are in the column list that
                // RECEPTION_RECORD_SERVICESTableAdapter passes for saving. SERV_NAME, SERV_CODE
                // and SERV_DURATION come back only from its join.
                Key("REC_REC_SERV_ID", typeof(int), true);
                // This is the child column of the relation, so it must hold the REC_REC_ID of a
                // row in RECEPTION_RECORD.
                Column("REC_REC_ID", typeof(int));
                Column("SERV_ID", typeof(int));
                Column("SERV_NAME", typeof(string));
                Column("SERV_CODE", typeof(string));
                Column("SERV_DURATION", typeof(int));
                Column("REC_REC_COUNT", typeof(int));
            }
            /// <summary>
            /// NewRow creates a detached row. The row joins the table, and is checked against the
            /// relation, only when it is passed to AddRECEPTION_RECORD_SERVICESRow.
            /// </summary>
            public RECEPTION_RECORD_SERVICESRow NewRECEPTION_RECORD_SERVICESRow() { return (RECEPTION_RECORD_SERVICESRow)NewRow(); }
            public void AddRECEPTION_RECORD_SERVICESRow(RECEPTION_RECORD_SERVICESRow _Row) { Rows.Add(_Row); }
            public RECEPTION_RECORD_SERVICESRow FindByREC_REC_SERV_ID(int _REC_REC_SERV_ID) { return Find(_REC_REC_SERV_ID); }
        }

        public class RECEPTION_RECORD_SERVICESRow : ClinicDataRow
        {
            internal RECEPTION_RECORD_SERVICESRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int REC_REC_SERV_ID { get { return Get<int>("REC_REC_SERV_ID"); } set { this["REC_REC_SERV_ID"] = value; } }
            public int REC_REC_ID { get { return Get<int>("REC_REC_ID"); } set { this["REC_REC_ID"] = value; } }
            public int SERV_ID { get { return Get<int>("SERV_ID"); } set { this["SERV_ID"] = value; } }
            public string SERV_NAME { get { return Get<string>("SERV_NAME"); } set { this["SERV_NAME"] = value; } }
            public string SERV_CODE { get { return Get<string>("SERV_CODE"); } set { this["SERV_CODE"] = value; } }
            public int SERV_DURATION { get { return Get<int>("SERV_DURATION"); } set { this["SERV_DURATION"] = value; } }
            public int REC_REC_COUNT { get { return Get<int>("REC_REC_COUNT"); } set { this["REC_REC_COUNT"] = value; } }
        }

        /// <summary>
        /// Работники и их врачебные специальности (FormMedWorkers)
        /// </summary>
        public class MED_WORKERSDataTable : ClinicDataTable<MED_WORKERSRow>
        {
            public MED_WORKERSDataTable() : base("MED_WORKERS")
            {
                // The key is WORK_DOCT_ID, so a worker appears once per specialty: a worker with
                // two specialties gives two rows with the same WORK_ID.
                Key("WORK_DOCT_ID", typeof(int));
                Column("WORK_ID", typeof(int));
                Column("WORK_FIO", typeof(string));
                Column("DOCT_ID", typeof(int));
                Column("DOCT_NAME", typeof(string));
            }
        }

        public class MED_WORKERSRow : ClinicDataRow
        {
            internal MED_WORKERSRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// Only WORK_ID and DOCT_ID have typed properties. WORK_FIO and DOCT_NAME are reached
            /// through the indexer.
            /// </summary>
            public int WORK_ID { get { return Get<int>("WORK_ID"); } set { this["WORK_ID"] = value; } }
            public int DOCT_ID { get { return Get<int>("DOCT_ID"); } set { this["DOCT_ID"] = value; } }
        }
    }
}
