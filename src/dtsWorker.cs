/*
 * Holds one clinic worker, the doctor specialities assigned to them and their weekly work
 * templates. Each template row is one week number, and its context rows are the working spans on
 * days of that week, with service, branch and cabinet names copied in by a join. The constructor
 * builds four typed tables and links templates to their spans with a named relation on
 * WORK_SCHED_TEMP_ID, which GetWORKER_SCHEDULE_TEMPLATE_CONTEXTRows walks. The adapters in the
 * second namespace each fill one table by worker id, and templates have to be present before their
 * spans for the relation to hold.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Работник клиники: его врачебные специальности и недельные шаблоны графика работы
    /// </summary>
    [Serializable]
    public class dtsWorker : DataSet
    {
        private WORKERDataTable tableWORKER;
        private WORKER_DOCTORDataTable tableWORKER_DOCTOR;
        private WORKER_SCHEDULE_TEMPLATEDataTable tableWORKER_SCHEDULE_TEMPLATE;
        private WORKER_SCHEDULE_TEMPLATE_CONTEXTDataTable tableWORKER_SCHEDULE_TEMPLATE_CONTEXT;

        public dtsWorker()
        {
            DataSetName = "dtsWorker";
            tableWORKER = new WORKERDataTable();
            tableWORKER_DOCTOR = new WORKER_DOCTORDataTable();
            tableWORKER_SCHEDULE_TEMPLATE = new WORKER_SCHEDULE_TEMPLATEDataTable();
            tableWORKER_SCHEDULE_TEMPLATE_CONTEXT = new WORKER_SCHEDULE_TEMPLATE_CONTEXTDataTable();
            Tables.AddRange(new DataTable[] { tableWORKER, tableWORKER_DOCTOR, tableWORKER_SCHEDULE_TEMPLATE, tableWORKER_SCHEDULE_TEMPLATE_CONTEXT });
            // Adding a relation from two columns also puts a unique constraint on the template id
            // and a foreign key on the context table. While constraints are enforced, a span whose
            // WORK_SCHED_TEMP_ID has no template row is rejected, so fill the templates for the
            // same worker first. By the foreign key's default rule, deleting a template row also
            // deletes its spans. The name must match the lookup in
            // GetWORKER_SCHEDULE_TEMPLATE_CONTEXTRows.
            Relations.Add("FK_WORKER_S_WORK_SCHE_WORKER_S", tableWORKER_SCHEDULE_TEMPLATE.Columns["WORK_SCHED_TEMP_ID"],
                tableWORKER_SCHEDULE_TEMPLATE_CONTEXT.Columns["WORK_SCHED_TEMP_ID"]);
        }

        public WORKERDataTable WORKER { get { return tableWORKER; } }
        public WORKER_DOCTORDataTable WORKER_DOCTOR { get { return tableWORKER_DOCTOR; } }
        public WORKER_SCHEDULE_TEMPLATEDataTable WORKER_SCHEDULE_TEMPLATE { get { return tableWORKER_SCHEDULE_TEMPLATE; } }
        public WORKER_SCHEDULE_TEMPLATE_CONTEXTDataTable WORKER_SCHEDULE_TEMPLATE_CONTEXT { get { return tableWORKER_SCHEDULE_TEMPLATE_CONTEXT; } }

        public class WORKERDataTable : ClinicDataTable<WORKERRow>
        {
            public WORKERDataTable() : base("WORKER")
            {
                Key("WORK_ID", typeof(int), true);
                Column("WORK_SURNAME", typeof(string));
                Column("WORK_NAME", typeof(string));
                Column("WORK_PATRONIMIC", typeof(string));
                Column("WORK_POST_ID", typeof(int));
                Column("DEG_ID", typeof(int));
                Column("WORK_RECEPTION_DURATION", typeof(int));
            }
        }

        /// <summary>
        /// Typed members exist only for WORK_ID, DEG_ID and WORK_RECEPTION_DURATION; the surname,
        /// name, patronymic and WORK_POST_ID are read through the indexer.
        /// </summary>
        public class WORKERRow : ClinicDataRow
        {
            internal WORKERRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int WORK_ID { get { return Get<int>("WORK_ID"); } set { this["WORK_ID"] = value; } }
            public int DEG_ID { get { return Get<int>("DEG_ID"); } set { this["DEG_ID"] = value; } }
            public int WORK_RECEPTION_DURATION { get { return Get<int>("WORK_RECEPTION_DURATION"); } set { this["WORK_RECEPTION_DURATION"] = value; } }
        }

        /// <summary>
        /// Врачебные специальности (DOCTOR) работника
        /// </summary>
        public class WORKER_DOCTORDataTable : ClinicDataTable<WORKER_DOCTORRow>
        {
            public WORKER_DOCTORDataTable() : base("WORKER_DOCTOR")
            {
                Key("WORK_DOCT_ID", typeof(int), true);
                // WORK_ID links a speciality to its worker by value only; no relation is declared
                // between WORKER and the other tables.
                Column("WORK_ID", typeof(int));
                Column("DOCT_ID", typeof(int));
            }
        }

        public class WORKER_DOCTORRow : ClinicDataRow
        {
            internal WORKER_DOCTORRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int DOCT_ID { get { return Get<int>("DOCT_ID"); } set { this["DOCT_ID"] = value; } }
        }

        /// <summary>
        /// Неделя шаблона графика работника (WORK_SCHED_TEMP_WEEK = 1, 2, ...)
        /// </summary>
        public class WORKER_SCHEDULE_TEMPLATEDataTable : ClinicDataTable<WORKER_SCHEDULE_TEMPLATERow>
        {
            public WORKER_SCHEDULE_TEMPLATEDataTable() : base("WORKER_SCHEDULE_TEMPLATE")
            {
                // This key is the parent column of the relation, so two rows with the same
                // WORK_SCHED_TEMP_ID break the unique constraint the relation places on it.
                Key("WORK_SCHED_TEMP_ID", typeof(int), true);
                Column("WORK_ID", typeof(int));
                Column("WORK_SCHED_TEMP_WEEK", typeof(int));
            }
        }

        public class WORKER_SCHEDULE_TEMPLATERow : ClinicDataRow
        {
            internal WORKER_SCHEDULE_TEMPLATERow(DataRowBuilder _Builder) : base(_Builder) { }
            public int WORK_SCHED_TEMP_WEEK { get { return Get<int>("WORK_SCHED_TEMP_WEEK"); } set { this["WORK_SCHED_TEMP_WEEK"] = value; } }
            /// <summary>
            /// Follows the relation from this template to the spans carrying the same
            /// WORK_SCHED_TEMP_ID and returns an empty array when none are loaded. The relation is
            /// found by name in the table's ChildRelations, so this works only for rows of a table
            /// that sits inside a dtsWorker, where that relation exists.
            /// </summary>
            public WORKER_SCHEDULE_TEMPLATE_CONTEXTRow[] GetWORKER_SCHEDULE_TEMPLATE_CONTEXTRows()
            {
                return (WORKER_SCHEDULE_TEMPLATE_CONTEXTRow[])GetChildRows(Table.ChildRelations["FK_WORKER_S_WORK_SCHE_WORKER_S"]);
            }
        }

        /// <summary>
        /// Промежуток работы в день недели шаблона (1 - понедельник); от начала и конца важно только время
        /// </summary>
        public class WORKER_SCHEDULE_TEMPLATE_CONTEXTDataTable : ClinicDataTable<WORKER_SCHEDULE_TEMPLATE_CONTEXTRow>
        {
            public WORKER_SCHEDULE_TEMPLATE_CONTEXTDataTable() : base("WORKER_SCHEDULE_TEMPLATE_CONTEXT")
            {
                Key("WORK_SCHED_TEMP_CONT_ID", typeof(int), true);
                Column("WORK_SCHED_TEMP_ID", typeof(int));
                Column("WORK_SCHED_TEMP_CONT_DAY", typeof(int));
                // Because only the time of day counts, compare TimeOfDay of begin and end rather
                // than whole DateTime values, whose date parts can differ.
                Column("WORK_SCHED_TEMP_CONT_BEGIN", typeof(DateTime));
                Column("WORK_SCHED_TEMP_CONT_END", typeof(DateTime));
                Column("WORK_SCHED_TEMP_CONT_COMMENT", typeof(string));
                // SERV_ID, BRA_ID and CAB_ID are the stored references. The name and number
                // columns next to them are filled by the adapter's LEFT JOINs and stay null when a
                // reference has no match.
                Column("SERV_ID", typeof(int));
                Column("SERV_NAME", typeof(string));
                Column("BRA_ID", typeof(int));
                Column("BRA_NAME", typeof(string));
                Column("BRA_DISPLAY_NAME", typeof(string));
                Column("CAB_ID", typeof(int));
                Column("CAB_NAME", typeof(string));
                Column("CAB_NUMBER", typeof(string));
            }
        }

        public class WORKER_SCHEDULE_TEMPLATE_CONTEXTRow : ClinicDataRow
        {
            internal WORKER_SCHEDULE_TEMPLATE_CONTEXTRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int WORK_SCHED_TEMP_CONT_DAY { get { return Get<int>("WORK_SCHED_TEMP_CONT_DAY"); } set { this["WORK_SCHED_TEMP_CONT_DAY"] = value; } }
            public DateTime WORK_SCHED_TEMP_CONT_BEGIN { get { return Get<DateTime>("WORK_SCHED_TEMP_CONT_BEGIN"); } set { this["WORK_SCHED_TEMP_CONT_BEGIN"] = value; } }
            public DateTime WORK_SCHED_TEMP_CONT_END { get { return Get<DateTime>("WORK_SCHED_TEMP_CONT_END"); } set { this["WORK_SCHED_TEMP_CONT_END"] = value; } }
        }
    }
}

namespace NorbeZa.Clinic.dtsWorkerTableAdapters
{
    public class WORKERTableAdapter : ClinicTableAdapter<dtsWorker.WORKERDataTable>
    {
        private const string Select = "SELECT WORK_ID, WORK_SURNAME, WORK_NAME, WORK_PATRONIMIC, WORK_POST_ID, DEG_ID, WORK_RECEPTION_DURATION FROM WORKER";

        public WORKERTableAdapter() : base(Select) { }

        public int Fill(dtsWorker.WORKERDataTable _Table, int _Work_ID)
        {
            return FillBy(_Table, Select + " WHERE WORK_ID = @WORK_ID", "@WORK_ID", _Work_ID);
        }
    }

    public class WORKER_DOCTORTableAdapter : ClinicTableAdapter<dtsWorker.WORKER_DOCTORDataTable>
    {
        private const string Select = "SELECT WORK_DOCT_ID, WORK_ID, DOCT_ID FROM WORKER_DOCTOR";

        public WORKER_DOCTORTableAdapter() : base(Select) { }

        public int Fill(dtsWorker.WORKER_DOCTORDataTable _Table, int _Work_ID)
        {
            // Ordered by WORK_DOCT_ID, so the specialities come back in key order and the first
            // row is the same from one load to the next.
            return FillBy(_Table, Select + " WHERE WORK_ID = @WORK_ID ORDER BY WORK_DOCT_ID", "@WORK_ID", _Work_ID);
        }
    }

    public class WORKER_SCHEDULE_TEMPLATETableAdapter : ClinicTableAdapter<dtsWorker.WORKER_SCHEDULE_TEMPLATEDataTable>
    {
        private const string Select = "SELECT WORK_SCHED_TEMP_ID, WORK_ID, WORK_SCHED_TEMP_WEEK FROM WORKER_SCHEDULE_TEMPLATE";

        public WORKER_SCHEDULE_TEMPLATETableAdapter() : base(Select) { }

        public int Fill(dtsWorker.WORKER_SCHEDULE_TEMPLATEDataTable _Table, int _Work_ID)
        {
            // Filtered by worker only, so every week of that worker's templates is loaded. The
            // context adapter uses the same worker filter, which keeps each loaded span's template
            // present.
            return FillBy(_Table, Select + " WHERE WORK_ID = @WORK_ID", "@WORK_ID", _Work_ID);
        }
    }

    public class WORKER_SCHEDULE_TEMPLATE_CONTEXTTableAdapter : ClinicTableAdapter<dtsWorker.WORKER_SCHEDULE_TEMPLATE_CONTEXTDataTable>
    {
        /// <summary>
        /// The INNER JOIN with WORKER_SCHEDULE_TEMPLATE is there to reach T.WORK_ID, because a span
        /// carries only its template id. The LEFT JOINs add names without dropping spans that have
        /// no service, branch or cabinet.
        /// </summary>
        private const string Select = "SELECT C.WORK_SCHED_TEMP_CONT_ID, C.WORK_SCHED_TEMP_ID, C.WORK_SCHED_TEMP_CONT_DAY, C.WORK_SCHED_TEMP_CONT_BEGIN, "
            + "C.WORK_SCHED_TEMP_CONT_END, C.WORK_SCHED_TEMP_CONT_COMMENT, C.SERV_ID, S.SERV_NAME, C.BRA_ID, B.BRA_NAME, B.BRA_DISPLAY_NAME, "
            + "C.CAB_ID, CB.CAB_NAME, CB.CAB_NUMBER FROM WORKER_SCHEDULE_TEMPLATE_CONTEXT C "
            + "INNER JOIN WORKER_SCHEDULE_TEMPLATE T ON T.WORK_SCHED_TEMP_ID = C.WORK_SCHED_TEMP_ID "
            + "LEFT JOIN SERVICE S ON S.SERV_ID = C.SERV_ID LEFT JOIN BRANCH B ON B.BRA_ID = C.BRA_ID LEFT JOIN CABINET CB ON CB.CAB_ID = C.CAB_ID";

        public WORKER_SCHEDULE_TEMPLATE_CONTEXTTableAdapter() : base(Select) { }

        public int Fill(dtsWorker.WORKER_SCHEDULE_TEMPLATE_CONTEXTDataTable _Table, int _Work_ID)
        {
            // Sorted by day and then by begin, so spans of all the worker's templates interleave
            // by day, with week 1 Monday next to week 2 Monday. Within a day the order follows the
            // whole BEGIN value, date part included, so it is time order only when those date
            // parts agree.
            return FillBy(_Table, Select + " WHERE T.WORK_ID = @WORK_ID ORDER BY C.WORK_SCHED_TEMP_CONT_DAY, C.WORK_SCHED_TEMP_CONT_BEGIN", "@WORK_ID", _Work_ID);
        }
    }
}
