/*
 * Keeps one payment document in memory as eight tables: the shared PAY_DOCUMENT row, five tables
 * for the payment kinds, and the service and material lines of a reception that this payment
 * covers. The constructor builds the tables and links each kind table to PAY_DOCUMENT on
 * PAY_DOC_ID, so a kind row must point at a parent row that exists. The service and material
 * tables have no such link and no PAY_DOC_ID column; their payment is named only when the adapters
 * fill or save them. Each table class declares its columns, and each row class reads and writes
 * them by column name.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Платежный документ: общая строка PAY_DOCUMENT и одна строка своего вида (лицевой счет, наличные,
    /// карта, ДМС, организация); для платежа по приему - оплата услуг и материалов приема.
    /// PAY_DOC_ID назначает БД (IDENTITY): новая строка получает временное отрицательное значение, которое
    /// после вставки каскадом переходит в строку вида платежа
    /// </summary>
    [Serializable]
    public partial class dtsPayDocuments : DataSet
    {
        /// <summary>
        /// Each field is created once in the constructor and the matching property returns that
        /// same instance, so callers and the relations always work on one set of tables.
        /// </summary>
        private PAY_DOCUMENTDataTable tablePAY_DOCUMENT;
        private PAY_DOC_ACCOUNTDataTable tablePAY_DOC_ACCOUNT;
        private PAY_DOC_CASHDataTable tablePAY_DOC_CASH;
        private PAY_DOC_CREDITCARDDataTable tablePAY_DOC_CREDITCARD;
        private PAY_DOC_DMSDataTable tablePAY_DOC_DMS;
        private PAY_DOC_ORGANIZATIONDataTable tablePAY_DOC_ORGANIZATION;
        private PAY_DOC_SERVICES_DATADataTable tablePAY_DOC_SERVICES_DATA;
        private PAY_DOC_MATERIALS_DATADataTable tablePAY_DOC_MATERIALS_DATA;

        public dtsPayDocuments()
        {
            DataSetName = "dtsPayDocuments";
            tablePAY_DOCUMENT = new PAY_DOCUMENTDataTable();
            tablePAY_DOC_ACCOUNT = new PAY_DOC_ACCOUNTDataTable();
            tablePAY_DOC_CASH = new PAY_DOC_CASHDataTable();
            tablePAY_DOC_CREDITCARD = new PAY_DOC_CREDITCARDDataTable();
            tablePAY_DOC_DMS = new PAY_DOC_DMSDataTable();
            tablePAY_DOC_ORGANIZATION = new PAY_DOC_ORGANIZATIONDataTable();
            tablePAY_DOC_SERVICES_DATA = new PAY_DOC_SERVICES_DATADataTable();
            tablePAY_DOC_MATERIALS_DATA = new PAY_DOC_MATERIALS_DATADataTable();
            // The tables have to be in Tables before the relations are added, because a
            // DataRelation can only join tables of the DataSet it belongs to. Relations.Add with
            // only a name and two columns also creates the constraints. A kind row whose
            // PAY_DOC_ID has no parent row is then rejected, and deleting a PAY_DOCUMENT row also
            // deletes its kind rows.
            Tables.AddRange(new DataTable[] { tablePAY_DOCUMENT, tablePAY_DOC_ACCOUNT, tablePAY_DOC_CASH, tablePAY_DOC_CREDITCARD,
                tablePAY_DOC_DMS, tablePAY_DOC_ORGANIZATION, tablePAY_DOC_SERVICES_DATA, tablePAY_DOC_MATERIALS_DATA });

            // Ключ, выданный БД при вставке платежного документа, переходит в строку вида платежа
            foreach (DataTable table in new DataTable[] { tablePAY_DOC_ACCOUNT, tablePAY_DOC_CASH, tablePAY_DOC_CREDITCARD, tablePAY_DOC_DMS, tablePAY_DOC_ORGANIZATION })
                Relations.Add("FK_" + table.TableName + "_PAY_DOCUMENT", tablePAY_DOCUMENT.Columns["PAY_DOC_ID"], table.Columns["PAY_DOC_ID"]);
        }

        public PAY_DOCUMENTDataTable PAY_DOCUMENT { get { return tablePAY_DOCUMENT; } }
        public PAY_DOC_ACCOUNTDataTable PAY_DOC_ACCOUNT { get { return tablePAY_DOC_ACCOUNT; } }
        public PAY_DOC_CASHDataTable PAY_DOC_CASH { get { return tablePAY_DOC_CASH; } }
        public PAY_DOC_CREDITCARDDataTable PAY_DOC_CREDITCARD { get { return tablePAY_DOC_CREDITCARD; } }
        public PAY_DOC_DMSDataTable PAY_DOC_DMS { get { return tablePAY_DOC_DMS; } }
        public PAY_DOC_ORGANIZATIONDataTable PAY_DOC_ORGANIZATION { get { return tablePAY_DOC_ORGANIZATION; } }
        public PAY_DOC_SERVICES_DATADataTable PAY_DOC_SERVICES_DATA { get { return tablePAY_DOC_SERVICES_DATA; } }
        public PAY_DOC_MATERIALS_DATADataTable PAY_DOC_MATERIALS_DATA { get { return tablePAY_DOC_MATERIALS_DATA; } }

        /// <summary>
        /// Платежный документ: PAY_DOCTYPE_ID - PayDocType, PAY_OPER_ID - PayOperation; DOC_ID - документ-основание.
        /// NEG_PAY_DOC_SUMM - сумма с обратным знаком (корректировка остатка вводится в нем), в БД не пишется
        /// </summary>
        public class PAY_DOCUMENTDataTable : ClinicDataTable<PAY_DOCUMENTRow>
        {
            public PAY_DOCUMENTDataTable() : base("PAY_DOCUMENT")
            {
                // This is the only Key call that passes true. The kind tables declare PAY_DOC_ID
                // without it, because their value comes from the parent row through the relations.
                Key("PAY_DOC_ID", typeof(int), true);
                Column("PAY_DOCTYPE_ID", typeof(int));
                Column("PAY_OPER_ID", typeof(int));
                Column("PAY_DOC_NUMBER", typeof(int));
                Column("PAY_DOC_DATE", typeof(DateTime));
                Column("MEDORG_ID", typeof(int));
                Column("PER_ID", typeof(int));
                Column("DOC_ID", typeof(int));
                // The sums default to 0.0, so a new row reads as zero rather than holding DBNull
                // until an amount is entered.
                Column("PAY_DOC_SUMM", typeof(double)).DefaultValue = 0.0;
                // Nothing in this class ties this column to PAY_DOC_SUMM. It is filled when the
                // adapter reads the row, and an edit to one of the two is not copied to the other
                // here.
                Column("NEG_PAY_DOC_SUMM", typeof(double)).DefaultValue = 0.0;
                Column("PAY_FF_ID", typeof(int));
                // MaxLength makes the column reject a longer string when it is assigned, so a
                // 201-character reason fails in the row and never reaches the database.
                Column("PAY_DOC_REASON", typeof(string)).MaxLength = 200;
                Column("PAY_DOC_COMMENT", typeof(string)).MaxLength = 400;
                Column("PAY_DOC_SOURCE", typeof(string)).MaxLength = 200;
                Column("PAY_DOC_SOURCE_DOCUMENT", typeof(string)).MaxLength = 200;
                Column("PAY_DOC_AUTHOR", typeof(string)).MaxLength = 100;
                Column("PAY_DOC_INPUT_DATE", typeof(DateTime));
            }
            /// <summary>
            /// The cast relies on the base table creating PAY_DOCUMENTRow instances. The new row
            /// stays detached, and not part of the relations, until AddPAY_DOCUMENTRow puts it into
            /// Rows.
            /// </summary>
            public PAY_DOCUMENTRow NewPAY_DOCUMENTRow() { return (PAY_DOCUMENTRow)NewRow(); }
            public void AddPAY_DOCUMENTRow(PAY_DOCUMENTRow _Row) { Rows.Add(_Row); }
        }

        public class PAY_DOCUMENTRow : ClinicDataRow
        {
            /// <summary>
            /// The constructor is internal, so rows come only from the table's NewRow, which
            /// supplies the DataRowBuilder.
            /// </summary>
            internal PAY_DOCUMENTRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// Every property reads through Get&lt;T&gt; and writes through the indexer by column
            /// name. A column renamed in the table constructor must be renamed in these strings
            /// too.
            /// </summary>
            public int PAY_DOC_ID { get { return Get<int>("PAY_DOC_ID"); } set { this["PAY_DOC_ID"] = value; } }
            public int PAY_DOCTYPE_ID { get { return Get<int>("PAY_DOCTYPE_ID"); } set { this["PAY_DOCTYPE_ID"] = value; } }
            public int PAY_OPER_ID { get { return Get<int>("PAY_OPER_ID"); } set { this["PAY_OPER_ID"] = value; } }
            public int PAY_DOC_NUMBER { get { return Get<int>("PAY_DOC_NUMBER"); } set { this["PAY_DOC_NUMBER"] = value; } }
            public DateTime PAY_DOC_DATE { get { return Get<DateTime>("PAY_DOC_DATE"); } set { this["PAY_DOC_DATE"] = value; } }
            public int MEDORG_ID { get { return Get<int>("MEDORG_ID"); } set { this["MEDORG_ID"] = value; } }
            public int PER_ID { get { return Get<int>("PER_ID"); } set { this["PER_ID"] = value; } }
            public int DOC_ID { get { return Get<int>("DOC_ID"); } set { this["DOC_ID"] = value; } }
            public double PAY_DOC_SUMM { get { return Get<double>("PAY_DOC_SUMM"); } set { this["PAY_DOC_SUMM"] = value; } }
            public double NEG_PAY_DOC_SUMM { get { return Get<double>("NEG_PAY_DOC_SUMM"); } set { this["NEG_PAY_DOC_SUMM"] = value; } }
            public int PAY_FF_ID { get { return Get<int>("PAY_FF_ID"); } set { this["PAY_FF_ID"] = value; } }
            public string PAY_DOC_REASON { get { return Get<string>("PAY_DOC_REASON"); } set { this["PAY_DOC_REASON"] = value; } }
            public string PAY_DOC_COMMENT { get { return Get<string>("PAY_DOC_COMMENT"); } set { this["PAY_DOC_COMMENT"] = value; } }
            public string PAY_DOC_SOURCE { get { return Get<string>("PAY_DOC_SOURCE"); } set { this["PAY_DOC_SOURCE"] = value; } }
            public string PAY_DOC_SOURCE_DOCUMENT { get { return Get<string>("PAY_DOC_SOURCE_DOCUMENT"); } set { this["PAY_DOC_SOURCE_DOCUMENT"] = value; } }
            public string PAY_DOC_AUTHOR { get { return Get<string>("PAY_DOC_AUTHOR"); } set { this["PAY_DOC_AUTHOR"] = value; } }
            public DateTime PAY_DOC_INPUT_DATE { get { return Get<DateTime>("PAY_DOC_INPUT_DATE"); } set { this["PAY_DOC_INPUT_DATE"] = value; } }
        }

        /// <summary>
        /// Движение по лицевому счету пациента (PER_ID платежного документа)
        /// </summary>
        public class PAY_DOC_ACCOUNTDataTable : ClinicDataTable<PAY_DOC_ACCOUNTRow>
        {
            /// <summary>
            /// The table has only the key column, so a row carries nothing beyond its link to
            /// PAY_DOCUMENT.
            /// </summary>
            public PAY_DOC_ACCOUNTDataTable() : base("PAY_DOC_ACCOUNT") { Key("PAY_DOC_ID", typeof(int)); }
            public PAY_DOC_ACCOUNTRow NewPAY_DOC_ACCOUNTRow() { return (PAY_DOC_ACCOUNTRow)NewRow(); }
            /// <summary>
            /// Only this kind table has an Add method; rows of the other kind tables go in through
            /// their Rows collection.
            /// </summary>
            public void AddPAY_DOC_ACCOUNTRow(PAY_DOC_ACCOUNTRow _Row) { Rows.Add(_Row); }
        }

        public class PAY_DOC_ACCOUNTRow : ClinicDataRow
        {
            internal PAY_DOC_ACCOUNTRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int PAY_DOC_ID { get { return Get<int>("PAY_DOC_ID"); } set { this["PAY_DOC_ID"] = value; } }
        }

        /// <summary>
        /// Наличные: касса и организация-плательщик (NULL - платит лицо)
        /// </summary>
        public class PAY_DOC_CASHDataTable : ClinicDataTable<PAY_DOC_CASHRow>
        {
            public PAY_DOC_CASHDataTable() : base("PAY_DOC_CASH")
            {
                // PAY_DOC_ID is both this table's key and the child column of its relation, so it
                // must match an existing PAY_DOCUMENT row.
                Key("PAY_DOC_ID", typeof(int));
                Column("PAY_CASH_ID", typeof(int));
                Column("ORG_ID", typeof(int));
            }
            public PAY_DOC_CASHRow NewPAY_DOC_CASHRow() { return (PAY_DOC_CASHRow)NewRow(); }
        }

        public class PAY_DOC_CASHRow : ClinicDataRow
        {
            internal PAY_DOC_CASHRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int PAY_DOC_ID { get { return Get<int>("PAY_DOC_ID"); } set { this["PAY_DOC_ID"] = value; } }
            public int PAY_CASH_ID { get { return Get<int>("PAY_CASH_ID"); } set { this["PAY_CASH_ID"] = value; } }
            public int ORG_ID { get { return Get<int>("ORG_ID"); } set { this["ORG_ID"] = value; } }
        }

        /// <summary>
        /// Оплата картой: терминал
        /// </summary>
        public class PAY_DOC_CREDITCARDDataTable : ClinicDataTable<PAY_DOC_CREDITCARDRow>
        {
            public PAY_DOC_CREDITCARDDataTable() : base("PAY_DOC_CREDITCARD")
            {
                Key("PAY_DOC_ID", typeof(int));
                Column("PAY_TERM_ID", typeof(int));
            }
            public PAY_DOC_CREDITCARDRow NewPAY_DOC_CREDITCARDRow() { return (PAY_DOC_CREDITCARDRow)NewRow(); }
        }

        public class PAY_DOC_CREDITCARDRow : ClinicDataRow
        {
            internal PAY_DOC_CREDITCARDRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int PAY_DOC_ID { get { return Get<int>("PAY_DOC_ID"); } set { this["PAY_DOC_ID"] = value; } }
            public int PAY_TERM_ID { get { return Get<int>("PAY_TERM_ID"); } set { this["PAY_TERM_ID"] = value; } }
        }

        /// <summary>
        /// Оплата по ДМС: полис лица
        /// </summary>
        public class PAY_DOC_DMSDataTable : ClinicDataTable<PAY_DOC_DMSRow>
        {
            public PAY_DOC_DMSDataTable() : base("PAY_DOC_DMS")
            {
                Key("PAY_DOC_ID", typeof(int));
                Column("DMS_POL_ID", typeof(int));
            }
            public PAY_DOC_DMSRow NewPAY_DOC_DMSRow() { return (PAY_DOC_DMSRow)NewRow(); }
        }

        public class PAY_DOC_DMSRow : ClinicDataRow
        {
            internal PAY_DOC_DMSRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int PAY_DOC_ID { get { return Get<int>("PAY_DOC_ID"); } set { this["PAY_DOC_ID"] = value; } }
            public int DMS_POL_ID { get { return Get<int>("DMS_POL_ID"); } set { this["DMS_POL_ID"] = value; } }
        }

        /// <summary>
        /// Оплата работодателем: организация места работы лица
        /// </summary>
        public class PAY_DOC_ORGANIZATIONDataTable : ClinicDataTable<PAY_DOC_ORGANIZATIONRow>
        {
            public PAY_DOC_ORGANIZATIONDataTable() : base("PAY_DOC_ORGANIZATION")
            {
                Key("PAY_DOC_ID", typeof(int));
                Column("ORG_ID", typeof(int));
            }
            public PAY_DOC_ORGANIZATIONRow NewPAY_DOC_ORGANIZATIONRow() { return (PAY_DOC_ORGANIZATIONRow)NewRow(); }
        }

        public class PAY_DOC_ORGANIZATIONRow : ClinicDataRow
        {
            internal PAY_DOC_ORGANIZATIONRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int PAY_DOC_ID { get { return Get<int>("PAY_DOC_ID"); } set { this["PAY_DOC_ID"] = value; } }
            public int ORG_ID { get { return Get<int>("ORG_ID"); } set { this["ORG_ID"] = value; } }
        }

        /// <summary>
        /// Оплата услуг приема: стоимость услуги, сумма этого платежа, остаток к оплате без этого платежа,
        /// USING - услуга оплачивается этим платежом
        /// </summary>
        public class PAY_DOC_SERVICES_DATADataTable : ClinicDataTable<PAY_DOC_SERVICES_DATARow>
        {
            /// <summary>
            /// There is no PAY_DOC_ID column here. A row describes a reception service line as seen
            /// from one payment, and the adapter's Fill and Save take that payment's id as an
            /// argument.
            /// </summary>
            public PAY_DOC_SERVICES_DATADataTable() : base("PAY_DOC_SERVICES_DATA")
            {
                // Rows are keyed by the reception line id, one row per service line of the
                // reception.
                Key("REC_DOC_CONT_ID", typeof(int));
                Column("SERV_NAME", typeof(string));
                Column("SERV_SUMM", typeof(double));
                // SERV_REST_SUMM leaves out this payment's own PAY_DOC_SERV_SUMM. For an incoming
                // payment, what stays unpaid afterwards is SERV_REST_SUMM minus PAY_DOC_SERV_SUMM;
                // for example, 700 - 300 = 400.
                Column("PAY_DOC_SERV_SUMM", typeof(double));
                Column("SERV_REST_SUMM", typeof(double));
                // Only rows with USING set to true are written by the adapter's Save. An amount
                // typed into a row that is not marked is dropped.
                Column("USING", typeof(bool));
            }
        }

        /// <summary>
        /// Typed properties exist only for the key, this payment's sum, the rest and USING.
        /// SERV_NAME and SERV_SUMM can be reached only by column name.
        /// </summary>
        public class PAY_DOC_SERVICES_DATARow : ClinicDataRow
        {
            internal PAY_DOC_SERVICES_DATARow(DataRowBuilder _Builder) : base(_Builder) { }
            public int REC_DOC_CONT_ID { get { return Get<int>("REC_DOC_CONT_ID"); } set { this["REC_DOC_CONT_ID"] = value; } }
            public double PAY_DOC_SERV_SUMM { get { return Get<double>("PAY_DOC_SERV_SUMM"); } set { this["PAY_DOC_SERV_SUMM"] = value; } }
            public double SERV_REST_SUMM { get { return Get<double>("SERV_REST_SUMM"); } set { this["SERV_REST_SUMM"] = value; } }
            public bool USING { get { return Get<bool>("USING"); } set { this["USING"] = value; } }
        }

        /// <summary>
        /// Оплата материалов приема, как оплата услуг
        /// </summary>
        public class PAY_DOC_MATERIALS_DATADataTable : ClinicDataTable<PAY_DOC_MATERIALS_DATARow>
        {
            public PAY_DOC_MATERIALS_DATADataTable() : base("PAY_DOC_MATERIALS_DATA")
            {
                // Rows are keyed by the reception material line id, so each material line appears
                // once.
                Key("REC_DOC_MAT_ID", typeof(int));
                Column("MAT_NAME", typeof(string));
                Column("MAT_SUMM", typeof(double));
                // This works like the service sums: MAT_REST_SUMM leaves out PAY_DOC_MAT_SUMM, and
                // USING decides whether the row is saved.
                Column("PAY_DOC_MAT_SUMM", typeof(double));
                Column("MAT_REST_SUMM", typeof(double));
                Column("USING", typeof(bool));
            }
        }

        /// <summary>
        /// As with the service rows, MAT_NAME and MAT_SUMM have no typed property and are read only
        /// by column name.
        /// </summary>
        public class PAY_DOC_MATERIALS_DATARow : ClinicDataRow
        {
            internal PAY_DOC_MATERIALS_DATARow(DataRowBuilder _Builder) : base(_Builder) { }
            public int REC_DOC_MAT_ID { get { return Get<int>("REC_DOC_MAT_ID"); } set { this["REC_DOC_MAT_ID"] = value; } }
            public double PAY_DOC_MAT_SUMM { get { return Get<double>("PAY_DOC_MAT_SUMM"); } set { this["PAY_DOC_MAT_SUMM"] = value; } }
            public double MAT_REST_SUMM { get { return Get<double>("MAT_REST_SUMM"); } set { this["MAT_REST_SUMM"] = value; } }
            public bool USING { get { return Get<bool>("USING"); } set { this["USING"] = value; } }
        }
    }
}
