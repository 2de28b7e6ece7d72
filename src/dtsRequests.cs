/*
 * Holds the medical inspection request tables in one typed DataSet. The constructor creates eleven
 * tables into fields, adds them to Tables, then adds ProfOsmotrs, and only after that links the
 * prerequest lines to their hazards, since a relation can only join tables that are already in
 * this set. Each table declares its columns through the Key and Column methods of ClinicDataTable.
 * The typed rows read with Get<T> and write through the DataRow indexer, so each property and its
 * column share a single name string. REQUEST_ITEMS, PREREQUEST_ITEMS,
 * REQUESTS_MEDINSPECTION_DOCUMENTS and MEDINSPECTION_RESULTS have rows without typed properties,
 * so their values are reached through the indexer by column name.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Заявки на медосмотр: заявка с сопроводительным документом, список лиц поименной заявки, строки
    /// предварительной заявки с вредностями и особыми осмотрами, выборки для группировки, документы и
    /// результаты медосмотров по заявке. MI_REQ_ID и POSTDOC_ID назначает программа (GetNewID), ключи
    /// строк списков - БД (IDENTITY)
    /// </summary>
    [Serializable]
    public partial class dtsRequests : DataSet
    {
        /// <summary>
        /// The tables are held in fields, so their properties return the same objects without a
        /// name lookup, unlike ProfOsmotrs.
        /// </summary>
        private MEDINSPECTION_REQUESTDataTable tableMEDINSPECTION_REQUEST;
        private POSTDOCUMENTDataTable tablePOSTDOCUMENT;
        private REQUEST_CHILD_DOCUMENTS_INFODataTable tableREQUEST_CHILD_DOCUMENTS_INFO;
        private MEDINSPECTION_REQ_CONTEXTDataTable tableMEDINSPECTION_REQ_CONTEXT;
        private REQUEST_ITEMSDataTable tableREQUEST_ITEMS;
        private PREREQUEST_ITEMSDataTable tablePREREQUEST_ITEMS;
        private MEDINSPECTION_PREREQ_CONTEXTDataTable tableMEDINSPECTION_PREREQ_CONTEXT;
        private MI_PREREQUEST_INSPECTIONSDataTable tableMI_PREREQUEST_INSPECTIONS;
        private MI_PREREQUEST_HAZARDSDataTable tableMI_PREREQUEST_HAZARDS;
        private REQUESTS_MEDINSPECTION_DOCUMENTSDataTable tableREQUESTS_MEDINSPECTION_DOCUMENTS;
        private MEDINSPECTION_RESULTSDataTable tableMEDINSPECTION_RESULTS;

        public dtsRequests()
        {
            DataSetName = "dtsRequests";
            tableMEDINSPECTION_REQUEST = new MEDINSPECTION_REQUESTDataTable();
            tablePOSTDOCUMENT = new POSTDOCUMENTDataTable();
            tableREQUEST_CHILD_DOCUMENTS_INFO = new REQUEST_CHILD_DOCUMENTS_INFODataTable();
            tableMEDINSPECTION_REQ_CONTEXT = new MEDINSPECTION_REQ_CONTEXTDataTable();
            tableREQUEST_ITEMS = new REQUEST_ITEMSDataTable();
            tablePREREQUEST_ITEMS = new PREREQUEST_ITEMSDataTable();
            tableMEDINSPECTION_PREREQ_CONTEXT = new MEDINSPECTION_PREREQ_CONTEXTDataTable();
            tableMI_PREREQUEST_INSPECTIONS = new MI_PREREQUEST_INSPECTIONSDataTable();
            tableMI_PREREQUEST_HAZARDS = new MI_PREREQUEST_HAZARDSDataTable();
            tableREQUESTS_MEDINSPECTION_DOCUMENTS = new REQUESTS_MEDINSPECTION_DOCUMENTSDataTable();
            tableMEDINSPECTION_RESULTS = new MEDINSPECTION_RESULTSDataTable();
            // Adding all eleven tables at once sets their positions in Tables in this order. Each
            // TableName must be unique, or Add throws DuplicateNameException.
            Tables.AddRange(new DataTable[] { tableMEDINSPECTION_REQUEST, tablePOSTDOCUMENT, tableREQUEST_CHILD_DOCUMENTS_INFO,
                tableMEDINSPECTION_REQ_CONTEXT, tableREQUEST_ITEMS, tablePREREQUEST_ITEMS, tableMEDINSPECTION_PREREQ_CONTEXT,
                tableMI_PREREQUEST_INSPECTIONS, tableMI_PREREQUEST_HAZARDS, tableREQUESTS_MEDINSPECTION_DOCUMENTS, tableMEDINSPECTION_RESULTS });
            // отчет о медосмотре (RepForm): dtsRequests.ProfOsmotrs.cs
            Tables.Add(new ProfOsmotrsDataTable());

            // Код новой строки предварительной заявки назначает БД: ограничение переносит его в вредности строки,
            // удаление строки удаляет и ее вредности
            Relations.Add("FK_MI_PRERE_MI_PREREQ_MEDINSPE", tableMEDINSPECTION_PREREQ_CONTEXT.Columns["MI_PREREQ_CONT_ID"],
                tableMI_PREREQUEST_HAZARDS.Columns["MI_PREREQ_CONT_ID"]);
        }

        /// <summary>
        /// Each property returns the field set in the constructor.
        /// </summary>
        public MEDINSPECTION_REQUESTDataTable MEDINSPECTION_REQUEST { get { return tableMEDINSPECTION_REQUEST; } }
        public POSTDOCUMENTDataTable POSTDOCUMENT { get { return tablePOSTDOCUMENT; } }
        public REQUEST_CHILD_DOCUMENTS_INFODataTable REQUEST_CHILD_DOCUMENTS_INFO { get { return tableREQUEST_CHILD_DOCUMENTS_INFO; } }
        public MEDINSPECTION_REQ_CONTEXTDataTable MEDINSPECTION_REQ_CONTEXT { get { return tableMEDINSPECTION_REQ_CONTEXT; } }
        public REQUEST_ITEMSDataTable REQUEST_ITEMS { get { return tableREQUEST_ITEMS; } }
        public PREREQUEST_ITEMSDataTable PREREQUEST_ITEMS { get { return tablePREREQUEST_ITEMS; } }
        public MEDINSPECTION_PREREQ_CONTEXTDataTable MEDINSPECTION_PREREQ_CONTEXT { get { return tableMEDINSPECTION_PREREQ_CONTEXT; } }
        public MI_PREREQUEST_INSPECTIONSDataTable MI_PREREQUEST_INSPECTIONS { get { return tableMI_PREREQUEST_INSPECTIONS; } }
        public MI_PREREQUEST_HAZARDSDataTable MI_PREREQUEST_HAZARDS { get { return tableMI_PREREQUEST_HAZARDS; } }
        public REQUESTS_MEDINSPECTION_DOCUMENTSDataTable REQUESTS_MEDINSPECTION_DOCUMENTS { get { return tableREQUESTS_MEDINSPECTION_DOCUMENTS; } }
        public MEDINSPECTION_RESULTSDataTable MEDINSPECTION_RESULTS { get { return tableMEDINSPECTION_RESULTS; } }

        /// <summary>
        /// Заявка на медосмотр; MI_REQ_TYPE_ID - RequestType, MI_TYPE_ID - MedInspectionType, ORG_NAME - из организации
        /// </summary>
        public class MEDINSPECTION_REQUESTDataTable : ClinicDataTable<MEDINSPECTION_REQUESTRow>
        {
            public MEDINSPECTION_REQUESTDataTable() : base("MEDINSPECTION_REQUEST")
            {
                Key("MI_REQ_ID", typeof(int));
                Column("POSTDOC_ID", typeof(int));
                Column("MI_REQ_TYPE_ID", typeof(int));
                Column("MI_TYPE_ID", typeof(int));
                // The DataRow enforces MaxLength, so storing a request number longer than 20
                // characters throws.
                Column("MI_REQ_NUMBER", typeof(string)).MaxLength = 20;
                Column("MI_REQ_DATE", typeof(DateTime));
                Column("ORG_ID", typeof(int));
                Column("ORG_NAME", typeof(string));
                Column("CONT_ID", typeof(int));
                Column("MEDORG_ID", typeof(int));
                Column("BRA_ID", typeof(int));
            }
            /// <summary>
            /// NewRow gives a detached row with this table's columns. The caller fills it in and
            /// adds it to Rows.
            /// </summary>
            public MEDINSPECTION_REQUESTRow NewMEDINSPECTION_REQUESTRow() { return (MEDINSPECTION_REQUESTRow)NewRow(); }
        }

        /// <summary>
        /// The ORG_NAME column has no property here and is reached through the indexer.
        /// </summary>
        public class MEDINSPECTION_REQUESTRow : ClinicDataRow
        {
            internal MEDINSPECTION_REQUESTRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MI_REQ_ID { get { return Get<int>("MI_REQ_ID"); } set { this["MI_REQ_ID"] = value; } }
            public int POSTDOC_ID { get { return Get<int>("POSTDOC_ID"); } set { this["POSTDOC_ID"] = value; } }
            public int MI_REQ_TYPE_ID { get { return Get<int>("MI_REQ_TYPE_ID"); } set { this["MI_REQ_TYPE_ID"] = value; } }
            public int MI_TYPE_ID { get { return Get<int>("MI_TYPE_ID"); } set { this["MI_TYPE_ID"] = value; } }
            public string MI_REQ_NUMBER { get { return Get<string>("MI_REQ_NUMBER"); } set { this["MI_REQ_NUMBER"] = value; } }
            public DateTime MI_REQ_DATE { get { return Get<DateTime>("MI_REQ_DATE"); } set { this["MI_REQ_DATE"] = value; } }
            public int ORG_ID { get { return Get<int>("ORG_ID"); } set { this["ORG_ID"] = value; } }
            public int CONT_ID { get { return Get<int>("CONT_ID"); } set { this["CONT_ID"] = value; } }
            public int MEDORG_ID { get { return Get<int>("MEDORG_ID"); } set { this["MEDORG_ID"] = value; } }
            public int BRA_ID { get { return Get<int>("BRA_ID"); } set { this["BRA_ID"] = value; } }
        }

        /// <summary>
        /// Сопроводительный документ (заявки, расчета, графика); POSTDOC_TYPE_ID - DocType
        /// </summary>
        public class POSTDOCUMENTDataTable : ClinicDataTable<POSTDOCUMENTRow>
        {
            public POSTDOCUMENTDataTable() : base("POSTDOCUMENT")
            {
                Key("POSTDOC_ID", typeof(int));
                Column("POSTDOC_TYPE_ID", typeof(int));
                Column("POSTDOC_DATE", typeof(DateTime));
                // An author name longer than 100 characters throws when it is stored.
                Column("POSTDOC_AUTHOR", typeof(string)).MaxLength = 100;
            }
            public POSTDOCUMENTRow NewPOSTDOCUMENTRow() { return (POSTDOCUMENTRow)NewRow(); }
            /// <summary>
            /// Rows.Add attaches the row made by NewPOSTDOCUMENTRow. Adding a row that already
            /// belongs to a table throws.
            /// </summary>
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
        /// Дочерние документы заявки (расчет, график, заключительный акт), только чтение: строит запрос
        /// </summary>
        public class REQUEST_CHILD_DOCUMENTS_INFODataTable : ClinicDataTable<REQUEST_CHILD_DOCUMENTS_INFORow>
        {
            /// <summary>
            /// Keyed by MI_REQ_ID, so there is one row per request. The CALC_ID, SHED_ID and ACT_ID
            /// columns hold the IDs of its child documents.
            /// </summary>
            public REQUEST_CHILD_DOCUMENTS_INFODataTable() : base("REQUEST_CHILD_DOCUMENTS_INFO")
            {
                Key("MI_REQ_ID", typeof(int));
                Column("CALC_ID", typeof(int));
                Column("SHED_ID", typeof(int));
                Column("ACT_ID", typeof(int));
                Column("ACT_NUMBER", typeof(string));
                Column("ACT_DATE", typeof(DateTime));
            }
            public REQUEST_CHILD_DOCUMENTS_INFORow NewREQUEST_CHILD_DOCUMENTS_INFORow() { return (REQUEST_CHILD_DOCUMENTS_INFORow)NewRow(); }
        }

        public class REQUEST_CHILD_DOCUMENTS_INFORow : ClinicDataRow
        {
            internal REQUEST_CHILD_DOCUMENTS_INFORow(DataRowBuilder _Builder) : base(_Builder) { }
            public int CALC_ID { get { return Get<int>("CALC_ID"); } set { this["CALC_ID"] = value; } }
            public int SHED_ID { get { return Get<int>("SHED_ID"); } set { this["SHED_ID"] = value; } }
            public int ACT_ID { get { return Get<int>("ACT_ID"); } set { this["ACT_ID"] = value; } }
            public string ACT_NUMBER { get { return Get<string>("ACT_NUMBER"); } set { this["ACT_NUMBER"] = value; } }
            public DateTime ACT_DATE { get { return Get<DateTime>("ACT_DATE"); } set { this["ACT_DATE"] = value; } }
            /// <summary>
            /// These report whether a child document ID is DBNull, so a caller can tell that the
            /// calculation, schedule or act is absent before reading the int property.
            /// </summary>
            public bool IsCALC_IDNull() { return IsNull("CALC_ID"); }
            public bool IsSHED_IDNull() { return IsNull("SHED_ID"); }
            public bool IsACT_IDNull() { return IsNull("ACT_ID"); }
        }

        /// <summary>
        /// Лица поименной заявки; PER_FIO, PER_SEX и место работы - из лица
        /// </summary>
        public class MEDINSPECTION_REQ_CONTEXTDataTable : ClinicDataTable<MEDINSPECTION_REQ_CONTEXTRow>
        {
            public MEDINSPECTION_REQ_CONTEXTDataTable() : base("MEDINSPECTION_REQ_CONTEXT")
            {
                // One row per person in the list. MI_REQ_CONT_NUM gives the person's position in
                // the request, and the report adapters order by it.
                Key("MI_REQ_CONT_ID", typeof(int), true);
                Column("MI_REQ_ID", typeof(int));
                Column("MI_REQ_CONT_NUM", typeof(int));
                Column("PER_ID", typeof(int));
                Column("PER_FIO", typeof(string));
                Column("PER_SEX", typeof(string));
                Column("PER_BORN_DATE", typeof(DateTime));
                Column("POST_NAME", typeof(string));
                Column("POST_DEPARTMENT", typeof(string));
            }
            /// <summary>
            /// Finds a row by the key column declared above, wrapping the base Find.
            /// </summary>
            public MEDINSPECTION_REQ_CONTEXTRow FindByMI_REQ_CONT_ID(int _MI_REQ_CONT_ID) { return Find(_MI_REQ_CONT_ID); }
        }

        public class MEDINSPECTION_REQ_CONTEXTRow : ClinicDataRow
        {
            internal MEDINSPECTION_REQ_CONTEXTRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MI_REQ_CONT_ID { get { return Get<int>("MI_REQ_CONT_ID"); } set { this["MI_REQ_CONT_ID"] = value; } }
            public int MI_REQ_ID { get { return Get<int>("MI_REQ_ID"); } set { this["MI_REQ_ID"] = value; } }
            public int MI_REQ_CONT_NUM { get { return Get<int>("MI_REQ_CONT_NUM"); } set { this["MI_REQ_CONT_NUM"] = value; } }
            public int PER_ID { get { return Get<int>("PER_ID"); } set { this["PER_ID"] = value; } }
            public string PER_FIO { get { return Get<string>("PER_FIO"); } set { this["PER_FIO"] = value; } }
        }

        /// <summary>
        /// Лица поименной заявки с вредностями места работы: строка на лицо и вредность, по порядку лиц
        /// </summary>
        public class REQUEST_ITEMSDataTable : ClinicDataTable<REQUEST_ITEMSRow>
        {
            /// <summary>
            /// Has no key: a person whose post has three hazards takes three rows with the same
            /// PER_ID.
            /// </summary>
            public REQUEST_ITEMSDataTable() : base("REQUEST_ITEMS")
            {
                Column("PER_ID", typeof(int));
                Column("POST_ID", typeof(int));
                Column("PER_SEX", typeof(string));
                Column("POST_NAME", typeof(string));
                Column("POST_DEPARTMENT", typeof(string));
                Column("HAZ_ID", typeof(int));
                Column("HAZ_NAME", typeof(string));
            }
        }

        public class REQUEST_ITEMSRow : ClinicDataRow
        {
            internal REQUEST_ITEMSRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Строки предварительной заявки с вредностями: строка на строку заявки, пол и вредность
        /// </summary>
        public class PREREQUEST_ITEMSDataTable : ClinicDataTable<PREREQUEST_ITEMSRow>
        {
            /// <summary>
            /// PER_COUNT is the number of people on the line for the given sex. Like REQUEST_ITEMS,
            /// a line with several hazards repeats once per hazard.
            /// </summary>
            public PREREQUEST_ITEMSDataTable() : base("PREREQUEST_ITEMS")
            {
                Column("MI_PREREQ_CONT_ID", typeof(int));
                Column("PER_SEX", typeof(string));
                Column("PER_COUNT", typeof(int));
                Column("POST_NAME", typeof(string));
                Column("POST_DEPARTMENT", typeof(string));
                Column("HAZ_ID", typeof(int));
                Column("HAZ_NAME", typeof(string));
            }
        }

        public class PREREQUEST_ITEMSRow : ClinicDataRow
        {
            internal PREREQUEST_ITEMSRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Строки (рабочие места) предварительной заявки с числом мужчин и женщин
        /// </summary>
        public class MEDINSPECTION_PREREQ_CONTEXTDataTable : ClinicDataTable<MEDINSPECTION_PREREQ_CONTEXTRow>
        {
            public MEDINSPECTION_PREREQ_CONTEXTDataTable() : base("MEDINSPECTION_PREREQ_CONTEXT")
            {
                // Parent column of the relation added in the constructor, so its values must stay
                // unique within this table.
                Key("MI_PREREQ_CONT_ID", typeof(int), true);
                Column("MI_REQ_ID", typeof(int));
                Column("MI_PREREQ_CONT_NUM", typeof(int));
                // The post name and department are each limited to 200 characters. A longer value
                // throws when stored.
                Column("POST_NAME", typeof(string)).MaxLength = 200;
                Column("POST_DEPARTMENT", typeof(string)).MaxLength = 200;
                Column("MI_PREREQ_CONT_MAN_COUNT", typeof(int));
                Column("MI_PREREQ_CONT_WOMAN_COUNT", typeof(int));
            }
            public MEDINSPECTION_PREREQ_CONTEXTRow FindByMI_PREREQ_CONT_ID(int _MI_PREREQ_CONT_ID) { return Find(_MI_PREREQ_CONT_ID); }
        }

        public class MEDINSPECTION_PREREQ_CONTEXTRow : ClinicDataRow
        {
            internal MEDINSPECTION_PREREQ_CONTEXTRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MI_PREREQ_CONT_ID { get { return Get<int>("MI_PREREQ_CONT_ID"); } set { this["MI_PREREQ_CONT_ID"] = value; } }
            public int MI_REQ_ID { get { return Get<int>("MI_REQ_ID"); } set { this["MI_REQ_ID"] = value; } }
            public int MI_PREREQ_CONT_NUM { get { return Get<int>("MI_PREREQ_CONT_NUM"); } set { this["MI_PREREQ_CONT_NUM"] = value; } }
            public string POST_NAME { get { return Get<string>("POST_NAME"); } set { this["POST_NAME"] = value; } }
            public string POST_DEPARTMENT { get { return Get<string>("POST_DEPARTMENT"); } set { this["POST_DEPARTMENT"] = value; } }
            /// <summary>
            /// The man and woman counts are separate columns, while PREREQUEST_ITEMS gives a single
            /// PER_COUNT per sex.
            /// </summary>
            public int MI_PREREQ_CONT_MAN_COUNT { get { return Get<int>("MI_PREREQ_CONT_MAN_COUNT"); } set { this["MI_PREREQ_CONT_MAN_COUNT"] = value; } }
            public int MI_PREREQ_CONT_WOMAN_COUNT { get { return Get<int>("MI_PREREQ_CONT_WOMAN_COUNT"); } set { this["MI_PREREQ_CONT_WOMAN_COUNT"] = value; } }
        }

        /// <summary>
        /// Особые осмотры предварительной заявки (PrerequestsSpecialInspection): услуга, число, пол ("" - все)
        /// и ограничение по возрасту (LIM_AGE_TYPE - LimitationAgeType)
        /// </summary>
        public class MI_PREREQUEST_INSPECTIONSDataTable : ClinicDataTable<MI_PREREQUEST_INSPECTIONSRow>
        {
            public MI_PREREQUEST_INSPECTIONSDataTable() : base("MI_PREREQUEST_INSPECTIONS")
            {
                Key("MI_PREREQ_INSP_ID", typeof(int), true);
                Column("MI_REQ_ID", typeof(int));
                Column("SERV_ID", typeof(int));
                Column("SERV_NAME", typeof(string));
                Column("MI_PREREQ_INSP_COUNT", typeof(int));
                // Holds at most 3 characters. An empty string applies the inspection to both
                // sexes.
                Column("MI_PREREQ_INSP_SEX", typeof(string)).MaxLength = 3;
                Column("LIM_AGE_TYPE", typeof(int));
                Column("MI_PREREQ_INSP_AGE", typeof(int));
            }
            public MI_PREREQUEST_INSPECTIONSRow FindByMI_PREREQ_INSP_ID(int _MI_PREREQ_INSP_ID) { return Find(_MI_PREREQ_INSP_ID); }
        }

        public class MI_PREREQUEST_INSPECTIONSRow : ClinicDataRow
        {
            internal MI_PREREQUEST_INSPECTIONSRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MI_REQ_ID { get { return Get<int>("MI_REQ_ID"); } set { this["MI_REQ_ID"] = value; } }
            public int SERV_ID { get { return Get<int>("SERV_ID"); } set { this["SERV_ID"] = value; } }
            public int MI_PREREQ_INSP_COUNT { get { return Get<int>("MI_PREREQ_INSP_COUNT"); } set { this["MI_PREREQ_INSP_COUNT"] = value; } }
            public string MI_PREREQ_INSP_SEX { get { return Get<string>("MI_PREREQ_INSP_SEX"); } set { this["MI_PREREQ_INSP_SEX"] = value; } }
            public int LIM_AGE_TYPE { get { return Get<int>("LIM_AGE_TYPE"); } set { this["LIM_AGE_TYPE"] = value; } }
            public int MI_PREREQ_INSP_AGE { get { return Get<int>("MI_PREREQ_INSP_AGE"); } set { this["MI_PREREQ_INSP_AGE"] = value; } }
        }

        /// <summary>
        /// Вредности строк предварительной заявки
        /// </summary>
        public class MI_PREREQUEST_HAZARDSDataTable : ClinicDataTable<MI_PREREQUEST_HAZARDSRow>
        {
            public MI_PREREQUEST_HAZARDSDataTable() : base("MI_PREREQUEST_HAZARDS")
            {
                Key("MI_PREREQ_HAZ_ID", typeof(int), true);
                // Child column of the relation: its value must be DBNull or a MI_PREREQ_CONT_ID
                // present in MEDINSPECTION_PREREQ_CONTEXT.
                Column("MI_PREREQ_CONT_ID", typeof(int));
                Column("HAZ_ID", typeof(int));
                Column("HAZ_NAME", typeof(string));
            }
        }

        public class MI_PREREQUEST_HAZARDSRow : ClinicDataRow
        {
            internal MI_PREREQUEST_HAZARDSRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MI_PREREQ_CONT_ID { get { return Get<int>("MI_PREREQ_CONT_ID"); } set { this["MI_PREREQ_CONT_ID"] = value; } }
            public int HAZ_ID { get { return Get<int>("HAZ_ID"); } set { this["HAZ_ID"] = value; } }
        }

        /// <summary>
        /// Документы медосмотров, созданные по заявке
        /// </summary>
        public class REQUESTS_MEDINSPECTION_DOCUMENTSDataTable : ClinicDataTable<REQUESTS_MEDINSPECTION_DOCUMENTSRow>
        {
            public REQUESTS_MEDINSPECTION_DOCUMENTSDataTable() : base("REQUESTS_MEDINSPECTION_DOCUMENTS")
            {
                // Keyed by DOC_ID, so there is one row per medical inspection document. DOC_NUMBER
                // is decimal, as in the report Transport table.
                Key("DOC_ID", typeof(int));
                Column("DOC_NUMBER", typeof(decimal));
                Column("DOC_DATE", typeof(DateTime));
                Column("PER_ID", typeof(int));
                Column("PER_FIO", typeof(string));
                Column("MED_INSP_REFERENCE_NUMBER", typeof(string));
                Column("MI_RES_ID", typeof(int));
                Column("MI_RES_NAME", typeof(string));
            }
        }

        public class REQUESTS_MEDINSPECTION_DOCUMENTSRow : ClinicDataRow
        {
            internal REQUESTS_MEDINSPECTION_DOCUMENTSRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Результаты медосмотров: строка на лицо (по заявке) или на документ медосмотра (за период).
        /// MI_RES_ID - результат документа; без результата - "не завершен", без документа - "не пройден" (5);
        /// ILLNESS_NAME - первый диагноз документа
        /// </summary>
        public class MEDINSPECTION_RESULTSDataTable : ClinicDataTable<MEDINSPECTION_RESULTSRow>
        {
            /// <summary>
            /// Has no key. Both PER_ID and DOC_ID are plain columns, so the same table serves for a
            /// row per person and for a row per document.
            /// </summary>
            public MEDINSPECTION_RESULTSDataTable() : base("MEDINSPECTION_RESULTS")
            {
                Column("PER_ID", typeof(int));
                Column("PER_FIO", typeof(string));
                Column("PER_SEX", typeof(string));
                Column("PER_BORN_DATE", typeof(DateTime));
                Column("POST_NAME", typeof(string));
                Column("MI_REQ_ID", typeof(int));
                Column("MI_REQ_NUMBER", typeof(string));
                Column("MI_REQ_DATE", typeof(DateTime));
                Column("MI_TYPE_ID", typeof(int));
                Column("DOC_ID", typeof(int));
                Column("DOC_NUMBER", typeof(decimal));
                Column("DOC_DATE", typeof(DateTime));
                Column("MED_INSP_REFERENCE_NUMBER", typeof(string));
                Column("MI_RES_ID", typeof(int));
                Column("MI_RES_NAME", typeof(string));
                Column("MED_INSP_NEXT_DATE", typeof(DateTime));
                Column("ILLNESS_NAME", typeof(string));
            }
        }

        /// <summary>
        /// Has no typed properties; values are read through the indexer by the column names
        /// declared above.
        /// </summary>
        public class MEDINSPECTION_RESULTSRow : ClinicDataRow
        {
            internal MEDINSPECTION_RESULTSRow(DataRowBuilder _Builder) : base(_Builder) { }
        }
    }
}
