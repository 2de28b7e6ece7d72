/*
 * Declares the doctor, service, material, inspection, price and service-basket tables of
 * dtsDictionaries and the relations between them. The dtsDictionaries constructor calls
 * AddServicesTables, which creates each table through Add, keeps it in its field and then links
 * the tables through Relate or a hand-built two-column DataRelation. The public properties only
 * return those fields. Each nested table class names its columns, keys and defaults in its
 * constructor, and each row class reads typed values through Get and writes through the DataRow
 * indexer. PRICE_INSPECTIONRow.IsMatch holds the row-level rule, which filters by sex and age.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Справочники: врачи, услуги, материалы, осмотры и цены
    /// </summary>
    public partial class dtsDictionaries
    {
        /// <summary>
        /// Each table field is assigned once, inside AddServicesTables, and the public properties
        /// further down return these same instances.
        /// </summary>
        private DOCTORDataTable tableDOCTOR;
        private SERVICEDataTable tableSERVICE;
        private MATERIAL_GROUPSDataTable tableMATERIAL_GROUPS;
        private MATERIALDataTable tableMATERIAL;
        private MATERIAL_TREEDataTable tableMATERIAL_TREE;
        private MATERIAL_NORMSDataTable tableMATERIAL_NORMS;
        private INSPECTIONDataTable tableINSPECTION;
        private INSPECTION_FOR_FILTERDataTable tableINSPECTION_FOR_FILTER;
        private PRICE_SERVICEDataTable tablePRICE_SERVICE;
        private PRICE_SERVICE_SIMPLEDataTable tablePRICE_SERVICE_SIMPLE;
        private PRICEDataTable tablePRICE;
        private PRICE_INSPECTIONDataTable tablePRICE_INSPECTION;
        private SERVICE_GROUPSDataTable tableSERVICE_GROUPS;
        private SERVICES_FOR_CHOOSEDataTable tableSERVICES_FOR_CHOOSE;
        private ServiceBasketDataTable tableServiceBasket;
        private ServiceBasketRowsDataTable tableServiceBasketRows;

        /// <summary>
        /// These fields keep the DataRelation objects built in AddServicesTables. The row classes
        /// look relations up by name in DataSet.Relations instead, so the name strings passed to
        /// Relate must stay in step with those lookups.
        /// </summary>
        private DataRelation relationFK_SERVICE_DOCT_ID_DOCTOR;
        private DataRelation relationFK_SERVICE_PRICE_SERVICE;
        private DataRelation relationFK_MATERIAL_MATERIAL__MATERAIL;
        private DataRelation relationFK_MATERIAL_SERV_ID2_SERVICE;
        private DataRelation relationFK_PRICE_IN_PRICE_INS_PRICE;
        private DataRelation relationPRICE_SERVICE_SIMPLE_PRICE_SERVICE;
        private DataRelation relationFK_MATERIAL_MAT_ID_MATERIAL;
        private DataRelation relationFK_MATERIAL_MEAS_ID_MEASURE;
        private DataRelation relationServiceBasket_ServiceBasketRow;

        /// <summary>
        /// Таблицы и связи врачей, услуг, материалов, осмотров и цен (из конструктора набора)
        /// </summary>
        private void AddServicesTables()
        {
            // Tables are added before any relation because Relate reads their columns; a relation
            // built over a table that is not yet added would get null columns.
            tableDOCTOR = Add(new DOCTORDataTable());
            tableSERVICE = Add(new SERVICEDataTable());
            tableMATERIAL_GROUPS = Add(new MATERIAL_GROUPSDataTable());
            tableMATERIAL = Add(new MATERIALDataTable());
            tableMATERIAL_TREE = Add(new MATERIAL_TREEDataTable());
            tableMATERIAL_NORMS = Add(new MATERIAL_NORMSDataTable());
            tableINSPECTION = Add(new INSPECTIONDataTable());
            tableINSPECTION_FOR_FILTER = Add(new INSPECTION_FOR_FILTERDataTable());
            tablePRICE_SERVICE = Add(new PRICE_SERVICEDataTable());
            tablePRICE_SERVICE_SIMPLE = Add(new PRICE_SERVICE_SIMPLEDataTable());
            tablePRICE = Add(new PRICEDataTable());
            tablePRICE_INSPECTION = Add(new PRICE_INSPECTIONDataTable());
            tableSERVICE_GROUPS = Add(new SERVICE_GROUPSDataTable());
            tableSERVICES_FOR_CHOOSE = Add(new SERVICES_FOR_CHOOSEDataTable());
            tableServiceBasket = Add(new ServiceBasketDataTable());
            tableServiceBasketRows = Add(new ServiceBasketRowsDataTable());

            // Услуги нового врача и нормы материалов новой услуги сохраняются вместе с ними
            // (TableAdapterManager): ограничение переносит на них ключ, выданный БД
            relationFK_SERVICE_DOCT_ID_DOCTOR = Relate("FK_SERVICE_DOCT_ID_DOCTOR", tableDOCTOR, tableSERVICE, "DOCT_ID", true);
            // With constraints on, deletes cascade down the DOCTOR→SERVICE→MATERIAL_NORMS chain:
            // removing a DOCTOR row removes its SERVICE rows and, through this relation, their
            // MATERIAL_NORMS rows. While EnforceConstraints is on, a SERVICE row whose non-null
            // DOCT_ID matches no DOCTOR row, or a norm whose SERV_ID matches no service, is
            // refused on Rows.Add. Parents must therefore be filled first.
            relationFK_MATERIAL_SERV_ID2_SERVICE = Relate("FK_MATERIAL_SERV_ID2_SERVICE", tableSERVICE, tableMATERIAL_NORMS, "SERV_ID", true);
            // There is no constraint here, so PRICE_SERVICE rows may name a SERV_ID that SERVICE
            // does not hold, and deleting a service leaves its price rows in place.
            relationFK_SERVICE_PRICE_SERVICE = Relate("FK_SERVICE_PRICE_SERVICE", tableSERVICE, tablePRICE_SERVICE, "SERV_ID", false);
            // Without constraints, a material's MAT_GROUP_ID is not checked against
            // MATERIAL_GROUPS, so materials can be loaded before or without their groups.
            relationFK_MATERIAL_MATERIAL__MATERAIL = Relate("FK_MATERIAL_MATERIAL__MATERAIL", tableMATERIAL_GROUPS, tableMATERIAL, "MAT_GROUP_ID", false);
            // Unconstrained as well: a norm may name a MAT_ID absent from MATERIAL, and deleting a
            // material does not touch the norms that use it.
            relationFK_MATERIAL_MAT_ID_MATERIAL = Relate("FK_MATERIAL_MAT_ID_MATERIAL", tableMATERIAL, tableMATERIAL_NORMS, "MAT_ID", false);
            // MEASURE is the parent and MATERIAL the child, without constraints, so a material's
            // MEAS_ID need not match a loaded unit.
            relationFK_MATERIAL_MEAS_ID_MEASURE = Relate("FK_MATERIAL_MEAS_ID_MEASURE", tableMEASURE, tableMATERIAL, "MEAS_ID", false);
            // PRICE_ID alone repeats in PRICE across price types, because its key pairs it with
            // PRICE_TYPE_ID. A constraint here would need a unique rule on PRICE.PRICE_ID that
            // such rows break. As built, one PRICE_INSPECTION row can match a PRICE row in every
            // price type.
            relationFK_PRICE_IN_PRICE_INS_PRICE = Relate("FK_PRICE_IN_PRICE_INS_PRICE", tablePRICE, tablePRICE_INSPECTION, "PRICE_ID", false);
            // Простая цена услуги в прайсе и цены этой услуги в том же прайсе по ученым степеням
            relationPRICE_SERVICE_SIMPLE_PRICE_SERVICE = new DataRelation("PRICE_SERVICE_SIMPLE_PRICE_SERVICE",
                new DataColumn[] { tablePRICE_SERVICE_SIMPLE.Columns["SERV_ID"], tablePRICE_SERVICE_SIMPLE.Columns["PRICE_TYPE_ID"] },
                new DataColumn[] { tablePRICE_SERVICE.Columns["SERV_ID"], tablePRICE_SERVICE.Columns["PRICE_TYPE_ID"] }, false);
            // Relate handles one column only, so this two-column relation is built by hand and
            // must be added to Relations explicitly. The parent pair (SERV_ID, PRICE_TYPE_ID) is
            // PRICE_SERVICE_SIMPLE's primary key, so each PRICE_SERVICE row has at most one
            // parent. One simple row, say (7, 2), gathers the rows (7, 2, DEG_ID 0), (7, 2, DEG_ID
            // 3) and any other degree.
            Relations.Add(relationPRICE_SERVICE_SIMPLE_PRICE_SERVICE);
            // The basket relation carries constraints. Deleting a ServiceBasket row deletes its
            // ServiceBasketRows, a changed BASKET_ID is copied into them, and a row whose non-null
            // BASKET_ID has no basket is refused while constraints are enforced.
            relationServiceBasket_ServiceBasketRow = Relate("ServiceBasket_ServiceBasketRow", tableServiceBasket, tableServiceBasketRows, "BASKET_ID", true);
        }

        /// <summary>
        /// These accessors have no setters, so code outside can change the tables' contents but
        /// cannot replace a table instance.
        /// </summary>
        public DOCTORDataTable DOCTOR { get { return tableDOCTOR; } }
        public SERVICEDataTable SERVICE { get { return tableSERVICE; } }
        public MATERIAL_GROUPSDataTable MATERIAL_GROUPS { get { return tableMATERIAL_GROUPS; } }
        public MATERIALDataTable MATERIAL { get { return tableMATERIAL; } }
        public MATERIAL_TREEDataTable MATERIAL_TREE { get { return tableMATERIAL_TREE; } }
        public MATERIAL_NORMSDataTable MATERIAL_NORMS { get { return tableMATERIAL_NORMS; } }
        public INSPECTIONDataTable INSPECTION { get { return tableINSPECTION; } }
        public INSPECTION_FOR_FILTERDataTable INSPECTION_FOR_FILTER { get { return tableINSPECTION_FOR_FILTER; } }
        public PRICE_SERVICEDataTable PRICE_SERVICE { get { return tablePRICE_SERVICE; } }
        public PRICE_SERVICE_SIMPLEDataTable PRICE_SERVICE_SIMPLE { get { return tablePRICE_SERVICE_SIMPLE; } }
        public PRICEDataTable PRICE { get { return tablePRICE; } }
        public PRICE_INSPECTIONDataTable PRICE_INSPECTION { get { return tablePRICE_INSPECTION; } }
        public SERVICE_GROUPSDataTable SERVICE_GROUPS { get { return tableSERVICE_GROUPS; } }
        public SERVICES_FOR_CHOOSEDataTable SERVICES_FOR_CHOOSE { get { return tableSERVICES_FOR_CHOOSE; } }
        public ServiceBasketDataTable ServiceBasket { get { return tableServiceBasket; } }
        public ServiceBasketRowsDataTable ServiceBasketRows { get { return tableServiceBasketRows; } }

        // Врачи (специальности); DOCT_FOR_MEDINSPECTION - врач осмотров по приказу 302н
        public class DOCTORDataTable : ClinicDataTable<DOCTORRow>
        {
            public DOCTORDataTable() : base("DOCTOR")
            {
                // DOCT_ID is declared through Key and DOCT_NAME as a plain string;
                // DOCT_FOR_MEDINSPECTION is the one column here with a default, false.
                Key("DOCT_ID", typeof(int), true); Column("DOCT_NAME", typeof(string));
                Column("DOCT_FOR_MEDINSPECTION", typeof(bool)).DefaultValue = false;
            }
            /// <summary>
            /// NewDOCTORRow only casts the result of NewRow, and the row stays detached until
            /// AddDOCTORRow puts it into Rows. That is where key and relation constraints are
            /// checked.
            /// </summary>
            public DOCTORRow NewDOCTORRow() { return (DOCTORRow)NewRow(); }
            public void AddDOCTORRow(DOCTORRow _Row) { Rows.Add(_Row); }
            public DOCTORRow FindByDOCT_ID(int _ID) { return Find(_ID); }
        }
        public class DOCTORRow : ClinicDataRow
        {
            internal DOCTORRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// Setting DOCT_ID on a row already in the table goes through the indexer, so the
            /// constrained DOCTOR→SERVICE relation copies the new value into that doctor's SERVICE
            /// rows.
            /// </summary>
            public int DOCT_ID { get { return Get<int>("DOCT_ID"); } set { this["DOCT_ID"] = value; } }
            public string DOCT_NAME { get { return Get<string>("DOCT_NAME"); } set { this["DOCT_NAME"] = value; } }
            public bool DOCT_FOR_MEDINSPECTION { get { return Get<bool>("DOCT_FOR_MEDINSPECTION"); } set { this["DOCT_FOR_MEDINSPECTION"] = value; } }
        }

        // Услуги врачей; SERV_FOR_MEDINSPECTION - осмотр по приказу 302н
        public class SERVICEDataTable : ClinicDataTable<SERVICERow>
        {
            public SERVICEDataTable() : base("SERVICE")
            {
                // DOCT_ID is the child end of the constrained DOCTOR relation, while SERV_TYPE_ID
                // and SERV_CODE are values that nothing in the set checks.
                Key("SERV_ID", typeof(int), true); Column("SERV_NAME", typeof(string)); Column("SERV_CODE", typeof(string)); Column("SERV_TYPE_ID", typeof(int));
                // New rows start with SERV_DURATION 15 and SERV_FOR_MEDINSPECTION false;
                // SERVICERow has no typed property for SERV_FOR_MEDINSPECTION.
                Column("DOCT_ID", typeof(int)); Column("SERV_FOR_MEDINSPECTION", typeof(bool)).DefaultValue = false; Column("SERV_DURATION", typeof(int)).DefaultValue = 15;
            }
            public SERVICERow FindBySERV_ID(int _ID) { return Find(_ID); }
        }
        public class SERVICERow : ClinicDataRow
        {
            internal SERVICERow(DataRowBuilder _Builder) : base(_Builder) { }
            public int SERV_ID { get { return Get<int>("SERV_ID"); } set { this["SERV_ID"] = value; } }
            public string SERV_NAME { get { return Get<string>("SERV_NAME"); } set { this["SERV_NAME"] = value; } }
            public string SERV_CODE { get { return Get<string>("SERV_CODE"); } set { this["SERV_CODE"] = value; } }
            public int SERV_TYPE_ID { get { return Get<int>("SERV_TYPE_ID"); } set { this["SERV_TYPE_ID"] = value; } }
            public int DOCT_ID { get { return Get<int>("DOCT_ID"); } set { this["DOCT_ID"] = value; } }
            public int SERV_DURATION { get { return Get<int>("SERV_DURATION"); } set { this["SERV_DURATION"] = value; } }
            /// <summary>
            /// IsSERV_CODENull lets callers test for DBNull before reading SERV_CODE through its
            /// typed getter.
            /// </summary>
            public bool IsSERV_CODENull() { return IsNull("SERV_CODE"); }
            /// <summary>
            /// The relation is found by its name string on each call. Relations[name] yields null
            /// for an unknown name, and GetChildRows then throws, so this string must match the
            /// name given in AddServicesTables.
            /// </summary>
            public MATERIAL_NORMSRow[] GetMATERIAL_NORMSRows() { return (MATERIAL_NORMSRow[])GetChildRows(Table.DataSet.Relations["FK_MATERIAL_SERV_ID2_SERVICE"]); }
        }

        // Группы материалов (дерево групп) и материалы
        public class MATERIAL_GROUPSDataTable : ClinicDataTable<MATERIAL_GROUPSRow>
        {
            /// <summary>
            /// MAT_GROUP_PARENT_ID points to another group of the same table, but no relation is
            /// declared for it, so the group tree is not checked inside the set.
            /// </summary>
            public MATERIAL_GROUPSDataTable() : base("MATERIAL_GROUPS") { Key("MAT_GROUP_ID", typeof(int), true); Column("MAT_GROUP_NAME", typeof(string)); Column("MAT_GROUP_PARENT_ID", typeof(int)); }
        }
        public class MATERIAL_GROUPSRow : ClinicDataRow { internal MATERIAL_GROUPSRow(DataRowBuilder _Builder) : base(_Builder) { } }

        public class MATERIALDataTable : ClinicDataTable<MATERIALRow>
        {
            public MATERIALDataTable() : base("MATERIAL")
            {
                // MEAS_ID and MAT_GROUP_ID are the child ends of the unconstrained relations from
                // MEASURE and MATERIAL_GROUPS, and MAT_ID is the parent of MATERIAL_NORMS.MAT_ID.
                Key("MAT_ID", typeof(int), true); Column("MAT_NAME", typeof(string)); Column("MAT_DISPLAY_NAME", typeof(string)); Column("MAT_COST", typeof(double));
                Column("MEAS_ID", typeof(int)); Column("MAT_GROUP_ID", typeof(int));
            }
            public MATERIALRow FindByMAT_ID(int _ID) { return Find(_ID); }
        }
        public class MATERIALRow : ClinicDataRow
        {
            internal MATERIALRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// MATERIALRow gives typed access to the display name and cost only; MAT_NAME, MEAS_ID
            /// and MAT_GROUP_ID have no typed properties.
            /// </summary>
            public string MAT_DISPLAY_NAME { get { return Get<string>("MAT_DISPLAY_NAME"); } set { this["MAT_DISPLAY_NAME"] = value; } }
            public double MAT_COST { get { return Get<double>("MAT_COST"); } set { this["MAT_COST"] = value; } }
        }

        // Дерево групп и материалов для выбора
        public class MATERIAL_TREEDataTable : ClinicDataTable<MATERIAL_TREERow>
        {
            /// <summary>
            /// The constructor calls neither Key nor PrimaryKey, so MATERIAL_TREE is a flat list of
            /// group/material rows with no Find.
            /// </summary>
            public MATERIAL_TREEDataTable() : base("MATERIAL_TREE") { Column("MAT_GROUP_ID", typeof(int)); Column("MAT_ID", typeof(int)); Column("TREE_NAME", typeof(string)); }
        }
        public class MATERIAL_TREERow : ClinicDataRow { internal MATERIAL_TREERow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Нормы расхода материалов на услугу; MAT_NORM_USE_SUM - материал входит в стоимость
        public class MATERIAL_NORMSDataTable : ClinicDataTable<MATERIAL_NORMSRow>
        {
            public MATERIAL_NORMSDataTable() : base("MATERIAL_NORMS")
            {
                // SERV_ID is the child end of the constrained relation from SERVICE, and MAT_ID
                // the child end of the unconstrained one from MATERIAL. MAT_NORM_USE_SUM starts as
                // true on new rows.
                Key("MAT_NORM_ID", typeof(int), true); Column("SERV_ID", typeof(int)); Column("MAT_ID", typeof(int)); Column("MAT_NORM_COUNT", typeof(double));
                Column("MAT_NORM_NUMBER", typeof(int)); Column("MAT_NORM_USE_SUM", typeof(bool)).DefaultValue = true;
            }
        }
        public class MATERIAL_NORMSRow : ClinicDataRow
        {
            internal MATERIAL_NORMSRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// A norm can name a MAT_ID that MATERIAL does not hold, since that relation has no
            /// constraint.
            /// </summary>
            public int MAT_ID { get { return Get<int>("MAT_ID"); } set { this["MAT_ID"] = value; } }
            public double MAT_NORM_COUNT { get { return Get<double>("MAT_NORM_COUNT"); } set { this["MAT_NORM_COUNT"] = value; } }
            public int MAT_NORM_NUMBER { get { return Get<int>("MAT_NORM_NUMBER"); } set { this["MAT_NORM_NUMBER"] = value; } }
            public bool MAT_NORM_USE_SUM { get { return Get<bool>("MAT_NORM_USE_SUM"); } set { this["MAT_NORM_USE_SUM"] = value; } }
        }

        // Осмотры приказа 302н в каждом прайсе: цена осмотра - простая цена его услуги (PRICE_SERVICE, DEG_ID = 0)
        public class INSPECTIONDataTable : ClinicDataTable<INSPECTIONRow>
        {
            public INSPECTIONDataTable() : base("INSPECTION")
            {
                // INSP_ID is declared with Column rather than Key, because the key set below is a
                // pair.
                Column("INSP_ID", typeof(int)); Column("SERV_ID", typeof(int)); Column("INSP_NAME", typeof(string)); Column("INSP_OFFICE", typeof(string)); Column("INSPTYPE_ID", typeof(int));
                Column("DOCT_ID", typeof(int)); Column("PRICE_TYPE_ID", typeof(int)); Column("PRICE_TYPE_OBSOLETE", typeof(bool)).DefaultValue = false;
                Column("PRICE_SERV_ID", typeof(int)); Column("INSP_COST_MAN", typeof(double)); Column("INSP_COST_WOMAN", typeof(double));
                // The pair key makes each INSP_ID unique per PRICE_TYPE_ID. The same inspection
                // may appear once in each price type, a second row with the same pair is refused
                // by Rows.Add, and both key columns stop accepting DBNull.
                PrimaryKey = new DataColumn[] { Columns["INSP_ID"], Columns["PRICE_TYPE_ID"] };
            }
            /// <summary>
            /// Rows built with NewINSPECTIONRow need INSP_ID and PRICE_TYPE_ID set before
            /// AddINSPECTIONRow, where the pair key is enforced.
            /// </summary>
            public INSPECTIONRow NewINSPECTIONRow() { return (INSPECTIONRow)NewRow(); }
            public void AddINSPECTIONRow(INSPECTIONRow _Row) { Rows.Add(_Row); }
        }
        public class INSPECTIONRow : ClinicDataRow
        {
            internal INSPECTIONRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int INSP_ID { get { return Get<int>("INSP_ID"); } set { this["INSP_ID"] = value; } }
            public int SERV_ID { get { return Get<int>("SERV_ID"); } set { this["SERV_ID"] = value; } }
            public string INSP_NAME { get { return Get<string>("INSP_NAME"); } set { this["INSP_NAME"] = value; } }
            public string INSP_OFFICE { get { return Get<string>("INSP_OFFICE"); } set { this["INSP_OFFICE"] = value; } }
            public int INSPTYPE_ID { get { return Get<int>("INSPTYPE_ID"); } set { this["INSPTYPE_ID"] = value; } }
            public int DOCT_ID { get { return Get<int>("DOCT_ID"); } set { this["DOCT_ID"] = value; } }
            public int PRICE_TYPE_ID { get { return Get<int>("PRICE_TYPE_ID"); } set { this["PRICE_TYPE_ID"] = value; } }
            public bool PRICE_TYPE_OBSOLETE { get { return Get<bool>("PRICE_TYPE_OBSOLETE"); } set { this["PRICE_TYPE_OBSOLETE"] = value; } }
            public double INSP_COST_MAN { get { return Get<double>("INSP_COST_MAN"); } set { this["INSP_COST_MAN"] = value; } }
            public double INSP_COST_WOMAN { get { return Get<double>("INSP_COST_WOMAN"); } set { this["INSP_COST_WOMAN"] = value; } }
        }

        // Осмотры для фильтра: INSP_ID = 0 - "<Все осмотры>"
        public class INSPECTION_FOR_FILTERDataTable : ClinicDataTable<INSPECTION_FOR_FILTERRow>
        {
            public INSPECTION_FOR_FILTERDataTable() : base("INSPECTION_FOR_FILTER") { Key("INSP_ID", typeof(int)); Column("INSP_NAME", typeof(string)); Column("INSPTYPE_ID", typeof(int)); }
        }
        public class INSPECTION_FOR_FILTERRow : ClinicDataRow { internal INSPECTION_FOR_FILTERRow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Цены услуг в прайсах по ученым степеням (DEG_ID = 0 - простая цена для любой степени)
        public class PRICE_SERVICEDataTable : ClinicDataTable<PRICE_SERVICERow>
        {
            public PRICE_SERVICEDataTable() : base("PRICE_SERVICE")
            {
                // SERV_ID and PRICE_TYPE_ID are the child end of the two-column relation from
                // PRICE_SERVICE_SIMPLE and the child end of the SERVICE relation by SERV_ID.
                // DEG_ID defaults to 0 and PRICE_TYPE_OBSOLETE to false.
                Key("PRICE_SERV_ID", typeof(int), true); Column("SERV_ID", typeof(int)); Column("PRICE_TYPE_ID", typeof(int)); Column("DEG_ID", typeof(int)).DefaultValue = 0;
                Column("PRICE_SERV_VALUE_MAN", typeof(double)); Column("PRICE_SERV_VALUE_WOMAN", typeof(double)); Column("PRICE_TYPE_OBSOLETE", typeof(bool)).DefaultValue = false;
            }
            /// <summary>
            /// A row added without an explicit DEG_ID keeps 0 and so becomes the simple price of
            /// its service in that price type.
            /// </summary>
            public PRICE_SERVICERow NewPRICE_SERVICERow() { return (PRICE_SERVICERow)NewRow(); }
            public void AddPRICE_SERVICERow(PRICE_SERVICERow _Row) { Rows.Add(_Row); }
        }
        public class PRICE_SERVICERow : ClinicDataRow
        {
            internal PRICE_SERVICERow(DataRowBuilder _Builder) : base(_Builder) { }
            public int SERV_ID { get { return Get<int>("SERV_ID"); } set { this["SERV_ID"] = value; } }
            public int PRICE_TYPE_ID { get { return Get<int>("PRICE_TYPE_ID"); } set { this["PRICE_TYPE_ID"] = value; } }
            public int DEG_ID { get { return Get<int>("DEG_ID"); } set { this["DEG_ID"] = value; } }
            public double PRICE_SERV_VALUE_MAN { get { return Get<double>("PRICE_SERV_VALUE_MAN"); } set { this["PRICE_SERV_VALUE_MAN"] = value; } }
            public double PRICE_SERV_VALUE_WOMAN { get { return Get<double>("PRICE_SERV_VALUE_WOMAN"); } set { this["PRICE_SERV_VALUE_WOMAN"] = value; } }
            public bool PRICE_TYPE_OBSOLETE { get { return Get<bool>("PRICE_TYPE_OBSOLETE"); } set { this["PRICE_TYPE_OBSOLETE"] = value; } }
        }

        // Каждая услуга в каждом прайсе и ее простая цена; PRICE_SERV_ID = NULL - цены в БД еще нет
        public class PRICE_SERVICE_SIMPLEDataTable : ClinicDataTable<PRICE_SERVICE_SIMPLERow>
        {
            public PRICE_SERVICE_SIMPLEDataTable() : base("PRICE_SERVICE_SIMPLE")
            {
                Column("SERV_ID", typeof(int)); Column("SERV_NAME", typeof(string)); Column("SERV_FOR_MEDINSPECTION", typeof(bool)); Column("SERV_TYPE_ID", typeof(int)); Column("DOCT_NAME", typeof(string));
                Column("PRICE_TYPE_ID", typeof(int)); Column("PRICE_SERV_ID", typeof(int)); Column("PRICE_SERV_VALUE_MAN", typeof(double)); Column("PRICE_SERV_VALUE_WOMAN", typeof(double));
                // The (SERV_ID, PRICE_TYPE_ID) key allows one row per service per price type and
                // is the parent side of the relation to PRICE_SERVICE. As primary key columns,
                // both refuse DBNull.
                PrimaryKey = new DataColumn[] { Columns["SERV_ID"], Columns["PRICE_TYPE_ID"] };
            }
            public PRICE_SERVICE_SIMPLERow NewPRICE_SERVICE_SIMPLERow() { return (PRICE_SERVICE_SIMPLERow)NewRow(); }
            public void AddPRICE_SERVICE_SIMPLERow(PRICE_SERVICE_SIMPLERow _Row) { Rows.Add(_Row); }
        }
        public class PRICE_SERVICE_SIMPLERow : ClinicDataRow
        {
            internal PRICE_SERVICE_SIMPLERow(DataRowBuilder _Builder) : base(_Builder) { }
            public int SERV_ID { get { return Get<int>("SERV_ID"); } set { this["SERV_ID"] = value; } }
            public string SERV_NAME { get { return Get<string>("SERV_NAME"); } set { this["SERV_NAME"] = value; } }
            public bool SERV_FOR_MEDINSPECTION { get { return Get<bool>("SERV_FOR_MEDINSPECTION"); } set { this["SERV_FOR_MEDINSPECTION"] = value; } }
            public int SERV_TYPE_ID { get { return Get<int>("SERV_TYPE_ID"); } set { this["SERV_TYPE_ID"] = value; } }
            public string DOCT_NAME { get { return Get<string>("DOCT_NAME"); } set { this["DOCT_NAME"] = value; } }
            public int PRICE_TYPE_ID { get { return Get<int>("PRICE_TYPE_ID"); } set { this["PRICE_TYPE_ID"] = value; } }
            public double PRICE_SERV_VALUE_MAN { get { return Get<double>("PRICE_SERV_VALUE_MAN"); } set { this["PRICE_SERV_VALUE_MAN"] = value; } }
            public double PRICE_SERV_VALUE_WOMAN { get { return Get<double>("PRICE_SERV_VALUE_WOMAN"); } set { this["PRICE_SERV_VALUE_WOMAN"] = value; } }
        }

        // Позиции прайса документов (тип и подтип документа) в каждом прайсе; PRICE_VALUE_ID = NULL - цены в БД еще нет
        public class PRICEDataTable : ClinicDataTable<PRICERow>
        {
            public PRICEDataTable() : base("PRICE")
            {
                Column("PRICE_ID", typeof(int)); Column("PRICE_TYPE_ID", typeof(int)); Column("DOCTYPE_ID", typeof(int)); Column("SUBDOCTYPE_ID", typeof(int)); Column("PRICE_NAME", typeof(string));
                Column("PRICE_VALUE_ID", typeof(int)); Column("PRICE_VALUE_MAN", typeof(double)); Column("PRICE_VALUE_WOMAN", typeof(double));
                // The key pairs PRICE_ID with PRICE_TYPE_ID. For example, PRICE_ID 5 may have one
                // row for price type 1 and one for price type 2, but a second row for type 1 is
                // refused.
                PrimaryKey = new DataColumn[] { Columns["PRICE_ID"], Columns["PRICE_TYPE_ID"] };
            }
            /// <summary>
            /// PRICE_VALUE_ID has no typed property on PRICERow, so callers read its NULL state
            /// through the row itself.
            /// </summary>
            public PRICERow NewPRICERow() { return (PRICERow)NewRow(); }
            public void AddPRICERow(PRICERow _Row) { Rows.Add(_Row); }
        }
        public class PRICERow : ClinicDataRow
        {
            internal PRICERow(DataRowBuilder _Builder) : base(_Builder) { }
            public int PRICE_ID { get { return Get<int>("PRICE_ID"); } set { this["PRICE_ID"] = value; } }
            public int PRICE_TYPE_ID { get { return Get<int>("PRICE_TYPE_ID"); } set { this["PRICE_TYPE_ID"] = value; } }
            public int DOCTYPE_ID { get { return Get<int>("DOCTYPE_ID"); } set { this["DOCTYPE_ID"] = value; } }
            public int SUBDOCTYPE_ID { get { return Get<int>("SUBDOCTYPE_ID"); } set { this["SUBDOCTYPE_ID"] = value; } }
            public string PRICE_NAME { get { return Get<string>("PRICE_NAME"); } set { this["PRICE_NAME"] = value; } }
            public double PRICE_VALUE_MAN { get { return Get<double>("PRICE_VALUE_MAN"); } set { this["PRICE_VALUE_MAN"] = value; } }
            public double PRICE_VALUE_WOMAN { get { return Get<double>("PRICE_VALUE_WOMAN"); } set { this["PRICE_VALUE_WOMAN"] = value; } }
        }

        // Осмотры позиции прайса с условием по полу ("" - все, "Муж", "Жен") и возрасту (LIM_AGE_TYPE: старше / младше PRICE_INSP_AGE)
        public class PRICE_INSPECTIONDataTable : ClinicDataTable<PRICE_INSPECTIONRow>
        {
            public PRICE_INSPECTIONDataTable() : base("PRICE_INSPECTION")
            {
                // PRICE_ID is the child end of the unconstrained relation from PRICE by PRICE_ID
                // alone, so a PRICE_INSPECTION row is not tied to one price type.
                Key("PRICE_INSP_ID", typeof(int), true); Column("PRICE_ID", typeof(int)); Column("SERV_ID", typeof(int));
                // New rows start with sex "", which IsMatch treats as any sex, and with age 0.
                Column("PRICE_INSP_SEX", typeof(string)).DefaultValue = ""; Column("LIM_AGE_TYPE", typeof(int)).DefaultValue = 0; Column("PRICE_INSP_AGE", typeof(int)).DefaultValue = 0;
            }
        }
        public class PRICE_INSPECTIONRow : ClinicDataRow
        {
            internal PRICE_INSPECTIONRow(DataRowBuilder _Builder) : base(_Builder) { }

            /// <summary>
            /// Осмотр положен человеку этого пола и полного возраста: "старше N" - с N полных лет, "младше N" - до N лет
            /// </summary>
            public bool IsMatch(string _Sex, int _Age)
            {
                // A DBNull sex is read as "", the same as the default, so only a non-empty value
                // narrows the match. The comparison with _Sex is exact and case-sensitive, so
                // "муж" would not match "Муж".
                string sex = IsNull("PRICE_INSP_SEX") ? "" : (string)this["PRICE_INSP_SEX"];
                if (sex != "" && sex != _Sex)
                    return false;
                // A DBNull age counts as 0, so with Older every non-negative age passes (_Age >=
                // 0) and with Younger none does.
                int age = IsNull("PRICE_INSP_AGE") ? 0 : (int)this["PRICE_INSP_AGE"];
                // A DBNull type is read as None. Any stored number that is neither Older nor
                // Younger falls through to the final return true, so the row then matches on sex
                // alone.
                switch (IsNull("LIM_AGE_TYPE") ? DataModel.LimitationAgeType.None : (DataModel.LimitationAgeType)(int)this["LIM_AGE_TYPE"])
                {
                    case DataModel.LimitationAgeType.Older:
                        // Older includes the bound: with PRICE_INSP_AGE 40, ages 40 and 41 match
                        // and 39 does not.
                        return _Age >= age;
                    case DataModel.LimitationAgeType.Younger:
                        // Younger excludes the bound: with 40, age 39 matches and 40 does not, so
                        // Older 40 and Younger 40 split all ages between them without overlap.
                        return _Age < age;
                }
                return true;
            }
        }

        // Группы услуг и список услуг для выбора
        public class SERVICE_GROUPSDataTable : ClinicDataTable<SERVICE_GROUPSRow>
        {
            /// <summary>
            /// SERVICE_GROUPS, like SERVICES_FOR_CHOOSE below, declares no key and so has no Find;
            /// its rows are whatever was loaded.
            /// </summary>
            public SERVICE_GROUPSDataTable() : base("SERVICE_GROUPS") { Column("SERV_GROUP_ID", typeof(int)); Column("SERV_GROUP_NAME", typeof(string)); }
        }
        public class SERVICE_GROUPSRow : ClinicDataRow { internal SERVICE_GROUPSRow(DataRowBuilder _Builder) : base(_Builder) { } }

        public class SERVICES_FOR_CHOOSEDataTable : ClinicDataTable<SERVICES_FOR_CHOOSERow>
        {
            public SERVICES_FOR_CHOOSEDataTable() : base("SERVICES_FOR_CHOOSE") { Column("SERV_ID", typeof(int)); Column("SERV_NAME", typeof(string)); Column("DOCT_NAME", typeof(string)); }
        }
        public class SERVICES_FOR_CHOOSERow : ClinicDataRow { internal SERVICES_FOR_CHOOSERow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Корзина услуг (назначение на прием или направление); ID строки - строка услуги документа, NULL или 0 - новая
        public class ServiceBasketDataTable : ClinicDataTable<ServiceBasketRow>
        {
            /// <summary>
            /// A basket holds nothing but BASKET_ID. Its content lives in ServiceBasketRows, linked
            /// by the constrained relation, so removing a basket also removes its lines.
            /// </summary>
            public ServiceBasketDataTable() : base("ServiceBasket") { Key("BASKET_ID", typeof(int), true); }
        }
        public class ServiceBasketRow : ClinicDataRow { internal ServiceBasketRow(DataRowBuilder _Builder) : base(_Builder) { } }

        public class ServiceBasketRowsDataTable : ClinicDataTable<ServiceBasketRowsRow>
        {
            public ServiceBasketRowsDataTable() : base("ServiceBasketRows")
            {
                Column("BASKET_ID", typeof(int)); Column("ID", typeof(int)); Column("SERV_ID", typeof(int)); Column("SERV_NAME", typeof(string));
                // ServiceBasketRows declares no key of its own, so several new lines with ID NULL
                // or 0 can coexist. COUNT starts at 1 and COST at 0.0.
                Column("COUNT", typeof(int)).DefaultValue = 1; Column("COST", typeof(double)).DefaultValue = 0.0;
            }
        }
        public class ServiceBasketRowsRow : ClinicDataRow
        {
            internal ServiceBasketRowsRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// ID, SERV_ID, COUNT and COST are typed; BASKET_ID and SERV_NAME have no typed
            /// properties on this row.
            /// </summary>
            public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
            public int SERV_ID { get { return Get<int>("SERV_ID"); } set { this["SERV_ID"] = value; } }
            public int COUNT { get { return Get<int>("COUNT"); } set { this["COUNT"] = value; } }
            public double COST { get { return Get<double>("COST"); } set { this["COST"] = value; } }
            /// <summary>
            /// IsIDNull tests DBNull only. A new line may also carry ID 0, so telling a new line
            /// apart takes both checks.
            /// </summary>
            public bool IsIDNull() { return IsNull("ID"); }
        }
    }
}
