/*
 * Holds the in-memory tables for the cost calculation of one medical-inspection request: request
 * details, the calculation's accompanying document and header, per-hazard counts of men and women,
 * scheduled inspections, special inspections of the preliminary request, and priced calculation
 * items. The constructor creates all seven tables once and adds them to Tables. After that, each
 * table is reached through its read-only property. The adapters in dtsCalculationTableAdapters
 * fill the tables, each filtering by the request's MI_REQ_ID. No DataRelation joins the tables, so
 * CALC_ID links between CALCULATION, CALCULATION_CONTEXT and SHEDULED_INSPECTION exist only as
 * matching column values. Typed setters exist on the document, calculation, context and
 * scheduled-inspection rows, and for the prices and TOTAL_SUM of calculation items.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Расчет стоимости медосмотра по заявке: сведения заявки, сопроводительный документ расчета
    /// (CALC_ID = его POSTDOC_ID), число мужчин и женщин по вредностям, планируемые осмотры, особые осмотры
    /// предварительной заявки и осмотры с ценами прейскуранта для оптимизации цен
    /// </summary>
    [Serializable]
    public class dtsCalculation : DataSet
    {
        /// <summary>
        /// Each table field is assigned once in the constructor and only read afterwards. The
        /// properties below return these same instances, which are the ones registered in Tables.
        /// </summary>
        private RequestInfoDataTable tableRequestInfo;
        private POSTDOCUMENTDataTable tablePOSTDOCUMENT;
        private CALCULATIONDataTable tableCALCULATION;
        private CALCULATION_CONTEXTDataTable tableCALCULATION_CONTEXT;
        private RequestSpecialInspectionsDataTable tableRequestSpecialInspections;
        private SHEDULED_INSPECTIONDataTable tableSHEDULED_INSPECTION;
        private CalculationInspectionsDataTable tableCalculationInspections;

        public dtsCalculation()
        {
            // DataSetName is set before the tables are added; it names the set, for example as the
            // root element when the DataSet is written as XML.
            DataSetName = "dtsCalculation";
            tableRequestInfo = new RequestInfoDataTable();
            tablePOSTDOCUMENT = new POSTDOCUMENTDataTable();
            tableCALCULATION = new CALCULATIONDataTable();
            tableCALCULATION_CONTEXT = new CALCULATION_CONTEXTDataTable();
            tableRequestSpecialInspections = new RequestSpecialInspectionsDataTable();
            tableSHEDULED_INSPECTION = new SHEDULED_INSPECTIONDataTable();
            tableCalculationInspections = new CalculationInspectionsDataTable();
            // AddRange keeps this array order, so Tables[0] is RequestInfo and Tables[6] is
            // CalculationInspections. Any code that reaches Tables by position depends on this
            // order.
            Tables.AddRange(new DataTable[] { tableRequestInfo, tablePOSTDOCUMENT, tableCALCULATION, tableCALCULATION_CONTEXT,
                tableRequestSpecialInspections, tableSHEDULED_INSPECTION, tableCalculationInspections });
        }

        /// <summary>
        /// The properties have getters only, so a caller cannot replace a table in the set; it
        /// fills or reads the instance returned here.
        /// </summary>
        public RequestInfoDataTable RequestInfo { get { return tableRequestInfo; } }
        public POSTDOCUMENTDataTable POSTDOCUMENT { get { return tablePOSTDOCUMENT; } }
        public CALCULATIONDataTable CALCULATION { get { return tableCALCULATION; } }
        public CALCULATION_CONTEXTDataTable CALCULATION_CONTEXT { get { return tableCALCULATION_CONTEXT; } }
        public RequestSpecialInspectionsDataTable RequestSpecialInspections { get { return tableRequestSpecialInspections; } }
        public SHEDULED_INSPECTIONDataTable SHEDULED_INSPECTION { get { return tableSHEDULED_INSPECTION; } }
        public CalculationInspectionsDataTable CalculationInspections { get { return tableCalculationInspections; } }

        /// <summary>
        /// Сведения заявки: прейскурант (договора или медорганизации) и число мужчин и женщин
        /// </summary>
        public class RequestInfoDataTable : ClinicDataTable<RequestInfoRow>
        {
            /// <summary>
            /// Keyed on MI_REQ_ID. RequestInfoTableAdapter fills it with the select filtered by
            /// that same id. PRICE_TYPE_ID, COUNT_MAN and COUNT_WOMAN are not plain request
            /// columns; they come from RequestsSql expressions in that select.
            /// </summary>
            public RequestInfoDataTable() : base("RequestInfo")
            {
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
        /// Typed getters cover only the id, the price type and the two counts. The other eight
        /// columns, such as ORG_NAME or CONT_ID, are read through the row indexer by column name.
        /// </summary>
        public class RequestInfoRow : ClinicDataRow
        {
            /// <summary>
            /// The builder constructor is internal, as in every row class of this set, so code
            /// outside the assembly gets rows from the table instead of constructing them.
            /// </summary>
            internal RequestInfoRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MI_REQ_ID { get { return Get<int>("MI_REQ_ID"); } }
            public int PRICE_TYPE_ID { get { return Get<int>("PRICE_TYPE_ID"); } }
            public int COUNT_MAN { get { return Get<int>("COUNT_MAN"); } }
            public int COUNT_WOMAN { get { return Get<int>("COUNT_WOMAN"); } }
        }

        /// <summary>
        /// One row per calculation document. Its POSTDOC_ID carries the same number as a
        /// CALCULATION.CALC_ID, and POSTDOCUMENTTableAdapter uses that match to find the documents
        /// of a request.
        /// </summary>
        public class POSTDOCUMENTDataTable : ClinicDataTable<POSTDOCUMENTRow>
        {
            public POSTDOCUMENTDataTable() : base("POSTDOCUMENT")
            {
                Key("POSTDOC_ID", typeof(int));
                Column("POSTDOC_TYPE_ID", typeof(int));
                Column("POSTDOC_DATE", typeof(DateTime));
                // MaxLength makes the DataColumn reject longer strings with an ArgumentException
                // when the value is assigned. An author name of 101 characters therefore fails at
                // assignment in memory.
                Column("POSTDOC_AUTHOR", typeof(string)).MaxLength = 100;
            }
            /// <summary>
            /// NewRow returns a detached row of this table's row type, which is why the cast holds.
            /// The row enters Rows only through AddPOSTDOCUMENTRow, so set its fields, key
            /// included, before adding it.
            /// </summary>
            public POSTDOCUMENTRow NewPOSTDOCUMENTRow() { return (POSTDOCUMENTRow)NewRow(); }
            public void AddPOSTDOCUMENTRow(POSTDOCUMENTRow _Row) { Rows.Add(_Row); }
        }

        public class POSTDOCUMENTRow : ClinicDataRow
        {
            internal POSTDOCUMENTRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// Getters read through Get&lt;T&gt;, while setters write straight to the indexer.
            /// Assigning therefore changes the row state like any DataRow edit: an Unchanged row
            /// becomes Modified.
            /// </summary>
            public int POSTDOC_ID { get { return Get<int>("POSTDOC_ID"); } set { this["POSTDOC_ID"] = value; } }
            public int POSTDOC_TYPE_ID { get { return Get<int>("POSTDOC_TYPE_ID"); } set { this["POSTDOC_TYPE_ID"] = value; } }
            public DateTime POSTDOC_DATE { get { return Get<DateTime>("POSTDOC_DATE"); } set { this["POSTDOC_DATE"] = value; } }
            public string POSTDOC_AUTHOR { get { return Get<string>("POSTDOC_AUTHOR"); } set { this["POSTDOC_AUTHOR"] = value; } }
        }

        /// <summary>
        /// Расчет заявки; CALC_ID - код его сопроводительного документа
        /// </summary>
        public class CALCULATIONDataTable : ClinicDataTable<CALCULATIONRow>
        {
            public CALCULATIONDataTable() : base("CALCULATION")
            {
                Key("CALC_ID", typeof(int));
                Column("MI_REQ_ID", typeof(int));
                Column("PRICE_TYPE_ID", typeof(int));
            }
            /// <summary>
            /// Of the seven tables, only POSTDOCUMENT, CALCULATION and CALCULATION_CONTEXT offer
            /// this typed create-then-add pair.
            /// </summary>
            public CALCULATIONRow NewCALCULATIONRow() { return (CALCULATIONRow)NewRow(); }
            public void AddCALCULATIONRow(CALCULATIONRow _Row) { Rows.Add(_Row); }
        }

        public class CALCULATIONRow : ClinicDataRow
        {
            internal CALCULATIONRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int CALC_ID { get { return Get<int>("CALC_ID"); } set { this["CALC_ID"] = value; } }
            public int MI_REQ_ID { get { return Get<int>("MI_REQ_ID"); } set { this["MI_REQ_ID"] = value; } }
            public int PRICE_TYPE_ID { get { return Get<int>("PRICE_TYPE_ID"); } set { this["PRICE_TYPE_ID"] = value; } }
        }

        /// <summary>
        /// Число мужчин и женщин расчета по вредностям (HAZ_NAME - по режиму наименований вредностей)
        /// </summary>
        public class CALCULATION_CONTEXTDataTable : ClinicDataTable<CALCULATION_CONTEXTRow>
        {
            public CALCULATION_CONTEXTDataTable() : base("CALCULATION_CONTEXT")
            {
                // Key gets a third argument, true, here and for SHED_INSP_ID, and the adapters of
                // both tables pass true in the matching position. The other keys omit it, and the
                // POSTDOCUMENT and CALCULATION adapters pass false, so change the table and
                // adapter flags together.
                Key("CALC_CONT_ID", typeof(int), true);
                Column("CALC_ID", typeof(int));
                Column("HAZ_ID", typeof(int));
                // HAZ_NAME comes from the RequestsSql.HazName expression and has no typed
                // property. Counts are kept per hazard, so one calculation can own several rows
                // here.
                Column("HAZ_NAME", typeof(string));
                Column("MAN_COUNT", typeof(int));
                Column("WOMAN_COUNT", typeof(int));
            }
            public CALCULATION_CONTEXTRow NewCALCULATION_CONTEXTRow() { return (CALCULATION_CONTEXTRow)NewRow(); }
            public void AddCALCULATION_CONTEXTRow(CALCULATION_CONTEXTRow _Row) { Rows.Add(_Row); }
        }

        public class CALCULATION_CONTEXTRow : ClinicDataRow
        {
            internal CALCULATION_CONTEXTRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// There are no getters for CALC_CONT_ID or HAZ_NAME. A new row must get CALC_ID set to
            /// tie it to its CALCULATION row, because the set has no relation that does this.
            /// </summary>
            public int CALC_ID { get { return Get<int>("CALC_ID"); } set { this["CALC_ID"] = value; } }
            public int HAZ_ID { get { return Get<int>("HAZ_ID"); } set { this["HAZ_ID"] = value; } }
            public int MAN_COUNT { get { return Get<int>("MAN_COUNT"); } set { this["MAN_COUNT"] = value; } }
            public int WOMAN_COUNT { get { return Get<int>("WOMAN_COUNT"); } set { this["WOMAN_COUNT"] = value; } }
        }

        /// <summary>
        /// Особые осмотры предварительной заявки с ценами прейскуранта
        /// </summary>
        public class RequestSpecialInspectionsDataTable : ClinicDataTable<RequestSpecialInspectionsRow>
        {
            public RequestSpecialInspectionsDataTable() : base("RequestSpecialInspections")
            {
                // Keyed on the preliminary-request inspection id; the adapter returns rows in
                // ascending order of that id.
                Key("MI_PREREQ_INSP_ID", typeof(int));
                Column("SERV_ID", typeof(int));
                Column("INSP_NAME", typeof(string));
                Column("MI_PREREQ_INSP_COUNT", typeof(int));
                Column("MI_PREREQ_INSP_SEX", typeof(string));
                Column("LIM_AGE_TYPE", typeof(int));
                Column("MI_PREREQ_INSP_AGE", typeof(int));
                // Both price columns come from a LEFT JOIN on the price list. A service missing
                // from the chosen price type therefore gives DBNull prices, not zero.
                Column("PRICE_VALUE_MAN", typeof(double));
                Column("PRICE_VALUE_WOMAN", typeof(double));
            }
        }

        /// <summary>
        /// The row class has no typed properties, so every column, including the possibly null
        /// prices, is read through the indexer.
        /// </summary>
        public class RequestSpecialInspectionsRow : ClinicDataRow
        {
            internal RequestSpecialInspectionsRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Осмотры, планируемые расчетом, с числом мужчин и женщин
        /// </summary>
        public class SHEDULED_INSPECTIONDataTable : ClinicDataTable<SHEDULED_INSPECTIONRow>
        {
            public SHEDULED_INSPECTIONDataTable() : base("SHEDULED_INSPECTION")
            {
                // One calculation may list the same SERV_ID in several rows here. The
                // CalculationInspections select adds up their counts per service.
                Key("SHED_INSP_ID", typeof(int), true);
                Column("CALC_ID", typeof(int));
                Column("SERV_ID", typeof(int));
                // SERV_NAME comes from a LEFT JOIN on SERVICE and has no typed property. It is
                // DBNull when the service id has no SERVICE row.
                Column("SERV_NAME", typeof(string));
                Column("MAN_COUNT", typeof(int));
                Column("WOMAN_COUNT", typeof(int));
            }
        }

        public class SHEDULED_INSPECTIONRow : ClinicDataRow
        {
            internal SHEDULED_INSPECTIONRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int CALC_ID { get { return Get<int>("CALC_ID"); } set { this["CALC_ID"] = value; } }
            public int SERV_ID { get { return Get<int>("SERV_ID"); } set { this["SERV_ID"] = value; } }
            public int MAN_COUNT { get { return Get<int>("MAN_COUNT"); } set { this["MAN_COUNT"] = value; } }
            public int WOMAN_COUNT { get { return Get<int>("WOMAN_COUNT"); } set { this["WOMAN_COUNT"] = value; } }
        }

        /// <summary>
        /// Позиции расчета с ценами прейскуранта: ORDER_TYPE 1 - цена документа медосмотра (SERV_ID - PRICE_ID,
        /// INSP_ID - подтип, DOCT_ID - тип документа) на всех лиц заявки, 2 - планируемые осмотры (цены осмотров прейскуранта)
        /// </summary>
        public class CalculationInspectionsDataTable : ClinicDataTable<CalculationInspectionsRow>
        {
            /// <summary>
            /// No Key is declared. ORDER_TYPE 1 rows put a PRICE_ID into SERV_ID, while ORDER_TYPE
            /// 2 rows put a service id there, so the same number can appear in both kinds and
            /// SERV_ID cannot identify a row.
            /// </summary>
            public CalculationInspectionsDataTable() : base("CalculationInspections")
            {
                Column("ORDER_TYPE", typeof(int));
                Column("SERV_ID", typeof(int));
                Column("INSP_ID", typeof(int));
                Column("INSP_NAME", typeof(string));
                Column("INSP_OFFICE", typeof(string));
                // INSP_OFFICE and INSPTYPE_ID are written as literal NULL in ORDER_TYPE 1 rows;
                // only ORDER_TYPE 2 rows carry inspection data in them.
                Column("INSPTYPE_ID", typeof(int));
                Column("DOCT_ID", typeof(int));
                Column("PRICE_VALUE_MAN", typeof(double));
                Column("PRICE_VALUE_WOMAN", typeof(double));
                Column("MAN_COUNT", typeof(int));
                Column("WOMAN_COUNT", typeof(int));
                // TOTAL_SUM is computed in the select as MAN_COUNT times the man price plus
                // WOMAN_COUNT times the woman price, with a missing price counted as 0. For
                // example, 10 men at 500.0 and 4 women with no price give 5000.0.
                Column("TOTAL_SUM", typeof(double));
            }
        }

        public class CalculationInspectionsRow : ClinicDataRow
        {
            internal CalculationInspectionsRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int ORDER_TYPE { get { return Get<int>("ORDER_TYPE"); } }
            public int SERV_ID { get { return Get<int>("SERV_ID"); } }
            public int INSP_ID { get { return Get<int>("INSP_ID"); } }
            public string INSP_NAME { get { return Get<string>("INSP_NAME"); } }
            public string INSP_OFFICE { get { return Get<string>("INSP_OFFICE"); } }
            public int INSPTYPE_ID { get { return Get<int>("INSPTYPE_ID"); } }
            public int DOCT_ID { get { return Get<int>("DOCT_ID"); } }
            /// <summary>
            /// Only the two prices and TOTAL_SUM have setters, and the setters just store the
            /// value. Changing PRICE_VALUE_MAN to 450.0 with MAN_COUNT 10 leaves TOTAL_SUM
            /// unchanged until the caller assigns the new sum: 4500.0 plus the women's part.
            /// </summary>
            public double PRICE_VALUE_MAN { get { return Get<double>("PRICE_VALUE_MAN"); } set { this["PRICE_VALUE_MAN"] = value; } }
            public double PRICE_VALUE_WOMAN { get { return Get<double>("PRICE_VALUE_WOMAN"); } set { this["PRICE_VALUE_WOMAN"] = value; } }
            /// <summary>
            /// Counts are read-only. In ORDER_TYPE 1 rows they are the request's whole headcount;
            /// in ORDER_TYPE 2 rows they are sums over the scheduled inspections of one service.
            /// </summary>
            public int MAN_COUNT { get { return Get<int>("MAN_COUNT"); } }
            public int WOMAN_COUNT { get { return Get<int>("WOMAN_COUNT"); } }
            public double TOTAL_SUM { get { return Get<double>("TOTAL_SUM"); } set { this["TOTAL_SUM"] = value; } }
        }
    }
}
