/*
 * Holds, in one DataSet, what the schedule of periodic examinations for a single request needs:
 * the schedule rows, the accompanying document rows and the request summary, each as a typed
 * ClinicDataTable. The constructor creates the three tables and adds them to Tables. The
 * properties return those same instances, so the adapters fill them and callers read them there.
 * No DataRelation is declared, so a schedule is tied to its document (SHED_ID equal to POSTDOC_ID)
 * and to its request (MI_REQ_ID) only by matching values.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// График периодических осмотров по заявке: график (SHED_ID = код его сопроводительного документа),
    /// сопроводительный документ и сведения заявки
    /// </summary>
    [Serializable]
    public class dtsShedule : DataSet
    {
        /// <summary>
        /// Created once in the constructor and never replaced; the public properties below expose
        /// these exact instances.
        /// </summary>
        private SHEDULEDataTable tableSHEDULE;
        private POSTDOCUMENTDataTable tablePOSTDOCUMENT;
        private RequestInfoDataTable tableRequestInfo;

        public dtsShedule()
        {
            DataSetName = "dtsShedule";
            tableSHEDULE = new SHEDULEDataTable();
            tablePOSTDOCUMENT = new POSTDOCUMENTDataTable();
            tableRequestInfo = new RequestInfoDataTable();
            // Once added, each table belongs to this DataSet, so serializing or merging the set
            // carries all three together.
            Tables.AddRange(new DataTable[] { tableSHEDULE, tablePOSTDOCUMENT, tableRequestInfo });
        }

        public SHEDULEDataTable SHEDULE { get { return tableSHEDULE; } }
        public POSTDOCUMENTDataTable POSTDOCUMENT { get { return tablePOSTDOCUMENT; } }
        public RequestInfoDataTable RequestInfo { get { return tableRequestInfo; } }

        /// <summary>
        /// График: период прохождения осмотров и число лиц в день
        /// </summary>
        public class SHEDULEDataTable : ClinicDataTable<SHEDULERow>
        {
            public SHEDULEDataTable() : base("SHEDULE")
            {
                // SHED_ID is also the id of the accompanying POSTDOCUMENT row, so the same value
                // has to appear in both tables for a schedule and its document to be matched.
                Key("SHED_ID", typeof(int));
                Column("MI_REQ_ID", typeof(int));
                Column("SHED_BEGIN_DATE", typeof(DateTime));
                Column("SHED_END_DATE", typeof(DateTime));
                Column("SHED_PERSON_COUNT", typeof(int));
                // MaxLength makes the column refuse a longer string when it is assigned.
                // SHEDULERow has no typed property for SHED_COMMENT, so it is set and read through
                // the row indexer.
                Column("SHED_COMMENT", typeof(string)).MaxLength = 200;
            }
            /// <summary>
            /// Returns a detached row with this table's columns; it becomes part of the table only
            /// after AddSHEDULERow.
            /// </summary>
            public SHEDULERow NewSHEDULERow() { return (SHEDULERow)NewRow(); }
            /// <summary>
            /// Attaching the row gives it the Added row state, which is what anything reading
            /// RowState sees as a new row.
            /// </summary>
            public void AddSHEDULERow(SHEDULERow _Row) { Rows.Add(_Row); }
        }

        public class SHEDULERow : ClinicDataRow
        {
            internal SHEDULERow(DataRowBuilder _Builder) : base(_Builder) { }
            public int SHED_ID { get { return Get<int>("SHED_ID"); } set { this["SHED_ID"] = value; } }
            public int MI_REQ_ID { get { return Get<int>("MI_REQ_ID"); } set { this["MI_REQ_ID"] = value; } }
            public DateTime SHED_BEGIN_DATE { get { return Get<DateTime>("SHED_BEGIN_DATE"); } set { this["SHED_BEGIN_DATE"] = value; } }
            public DateTime SHED_END_DATE { get { return Get<DateTime>("SHED_END_DATE"); } set { this["SHED_END_DATE"] = value; } }
            public int SHED_PERSON_COUNT { get { return Get<int>("SHED_PERSON_COUNT"); } set { this["SHED_PERSON_COUNT"] = value; } }
        }

        public class POSTDOCUMENTDataTable : ClinicDataTable<POSTDOCUMENTRow>
        {
            public POSTDOCUMENTDataTable() : base("POSTDOCUMENT")
            {
                Key("POSTDOC_ID", typeof(int));
                Column("POSTDOC_TYPE_ID", typeof(int));
                Column("POSTDOC_DATE", typeof(DateTime));
                // Author strings longer than 100 characters are refused on assignment.
                Column("POSTDOC_AUTHOR", typeof(string)).MaxLength = 100;
            }
            public POSTDOCUMENTRow NewPOSTDOCUMENTRow() { return (POSTDOCUMENTRow)NewRow(); }
            public void AddPOSTDOCUMENTRow(POSTDOCUMENTRow _Row) { Rows.Add(_Row); }
        }

        public class POSTDOCUMENTRow : ClinicDataRow
        {
            internal POSTDOCUMENTRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int POSTDOC_ID { get { return Get<int>("POSTDOC_ID"); } set { this["POSTDOC_ID"] = value; } }
            public int POSTDOC_TYPE_ID { get { return Get<int>("POSTDOC_TYPE_ID"); } set { this["POSTDOC_TYPE_ID"] = value; } }
            public DateTime POSTDOC_DATE { get { return Get<DateTime>("POSTDOC_DATE"); } set { this["POSTDOC_DATE"] = value; } }
            public string POSTDOC_AUTHOR { get { return Get<string>("POSTDOC_AUTHOR"); } set { this["POSTDOC_AUTHOR"] = value; } }
        }

        /// <summary>
        /// Сведения заявки: организация, прейскурант и число мужчин и женщин
        /// </summary>
        public class RequestInfoDataTable : ClinicDataTable<RequestInfoRow>
        {
            /// <summary>
            /// Unlike the other two tables, this one has no typed New/Add helpers, and its row type
            /// has getters only; its rows come from RequestInfoTableAdapter.
            /// </summary>
            public RequestInfoDataTable() : base("RequestInfo")
            {
                // MI_REQ_ID comes first as the key column; it is the value that SHEDULE.MI_REQ_ID
                // refers to.
                Key("MI_REQ_ID", typeof(int));
                Column("MI_REQ_NUMBER", typeof(string));
                Column("MI_REQ_DATE", typeof(DateTime));
                Column("MI_TYPE_ID", typeof(int));
                Column("MI_REQ_TYPE_ID", typeof(int));
                Column("ORG_ID", typeof(int));
                Column("ORG_NAME", typeof(string));
                Column("CONT_ID", typeof(int));
                Column("MEDORG_ID", typeof(int));
                Column("PRICE_TYPE_ID", typeof(int));
                Column("COUNT_MAN", typeof(int));
                Column("COUNT_WOMAN", typeof(int));
            }
        }

        /// <summary>
        /// Only the request id and the counts of men and women have typed getters; other columns
        /// such as ORG_NAME or PRICE_TYPE_ID are read through the indexer.
        /// </summary>
        public class RequestInfoRow : ClinicDataRow
        {
            internal RequestInfoRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MI_REQ_ID { get { return Get<int>("MI_REQ_ID"); } }
            public int COUNT_MAN { get { return Get<int>("COUNT_MAN"); } }
            public int COUNT_WOMAN { get { return Get<int>("COUNT_WOMAN"); } }
        }
    }
}
