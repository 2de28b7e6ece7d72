/*
 * Holds one organization with its addresses, contracts, insurance section and medical section as a
 * typed DataSet, plus two lookup lists, and maps each table to SQL. DataRelations tie the editing
 * tables together. The address relations to ORGANIZATION carry no constraints, while contracts and
 * both sections hang off ORGANIZATION with constraints. Each editing adapter has a Fill that takes
 * the organization id, and the address adapter finds its rows through the two address columns of
 * ORGANIZATION. The lookup lists come from plain join queries, and QueriesTableAdapter reads a
 * contract name.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Организации: одна организация с адресами, договорами и разделами страховой и медицинской
    /// организации; списки организаций и мед. организаций для выбора
    /// </summary>
    [Serializable]
    public class dtsOrganization : DataSet
    {
        private ORGANIZATIONDataTable tableORGANIZATION;
        private ADDRESSDataTable tableADDRESS;
        private CONTRACTDataTable tableCONTRACT;
        private INSURANCEORGANIZATIONDataTable tableINSURANCEORGANIZATION;
        private MEDICALORGANIZATIONDataTable tableMEDICALORGANIZATION;
        private ORGANIZATIONSDataTable tableORGANIZATIONS;
        private MEDICALORGANIZATIONSDataTable tableMEDICALORGANIZATIONS;

        public dtsOrganization()
        {
            DataSetName = "dtsOrganization";
            tableORGANIZATION = new ORGANIZATIONDataTable();
            tableADDRESS = new ADDRESSDataTable();
            tableCONTRACT = new CONTRACTDataTable();
            tableINSURANCEORGANIZATION = new INSURANCEORGANIZATIONDataTable();
            tableMEDICALORGANIZATION = new MEDICALORGANIZATIONDataTable();
            tableORGANIZATIONS = new ORGANIZATIONSDataTable();
            tableMEDICALORGANIZATIONS = new MEDICALORGANIZATIONSDataTable();
            // The tables must be in the DataSet before the relations below are added, because a
            // DataRelation can only join tables of the DataSet it is added to.
            Tables.AddRange(new DataTable[] { tableORGANIZATION, tableADDRESS, tableCONTRACT, tableINSURANCEORGANIZATION,
                tableMEDICALORGANIZATION, tableORGANIZATIONS, tableMEDICALORGANIZATIONS });

            // Адреса связаны без ограничений: пустая строка адреса доставки (ADDR_ID = -1) живет в наборе до сохранения
            Relations.Add(new DataRelation("FK_ORGANIZA_ORG_LEGAL_ADDRESS", tableADDRESS.Columns["ADDR_ID"], tableORGANIZATION.Columns["ORG_LEGAL_ADDR"], false));
            // As with the legal address, false skips creating a UniqueConstraint and
            // ForeignKeyConstraint. When no ADDRESS row carries the id, the navigation property of
            // ORGANIZATIONRow returns null instead of the set rejecting the row.
            Relations.Add(new DataRelation("FK_ORGANIZA_ORG_POST__ADDRESS", tableADDRESS.Columns["ADDR_ID"], tableORGANIZATION.Columns["ORG_POST_ADDR"], false));
            // Код новой организации назначает БД: ограничения переносят его в договоры и разделы
            Relations.Add("FK_CONTRACT_ORGANIZAT_ORGANIZA", tableORGANIZATION.Columns["ORG_ID"], tableCONTRACT.Columns["ORG_ID"]);
            // This Relations.Add overload creates constraints: a UniqueConstraint on
            // ORGANIZATION.ORG_ID if none exists, and a ForeignKeyConstraint whose default update
            // and delete rules cascade. A changed ORG_ID is copied into child rows, and deleting
            // the organization row deletes them. While constraints are enforced, a child with a
            // non-null ORG_ID needs its ORGANIZATION row to be in the set first.
            Relations.Add("FK_INSURANC_ORG_ID_ORGANIZA", tableORGANIZATION.Columns["ORG_ID"], tableINSURANCEORGANIZATION.Columns["ORG_ID"]);
            // Same rules as the insurance relation: add the organization row before its medical
            // section, or the constraint rejects the child.
            Relations.Add("FK_MEDICALO_ORG_ID_ORGANIZA", tableORGANIZATION.Columns["ORG_ID"], tableMEDICALORGANIZATION.Columns["ORG_ID"]);
        }

        public ORGANIZATIONDataTable ORGANIZATION { get { return tableORGANIZATION; } }
        public ADDRESSDataTable ADDRESS { get { return tableADDRESS; } }
        public CONTRACTDataTable CONTRACT { get { return tableCONTRACT; } }
        public INSURANCEORGANIZATIONDataTable INSURANCEORGANIZATION { get { return tableINSURANCEORGANIZATION; } }
        public MEDICALORGANIZATIONDataTable MEDICALORGANIZATION { get { return tableMEDICALORGANIZATION; } }
        public ORGANIZATIONSDataTable ORGANIZATIONS { get { return tableORGANIZATIONS; } }
        public MEDICALORGANIZATIONSDataTable MEDICALORGANIZATIONS { get { return tableMEDICALORGANIZATIONS; } }

        public class ORGANIZATIONDataTable : ClinicDataTable<ORGANIZATIONRow>
        {
            public ORGANIZATIONDataTable() : base("ORGANIZATION")
            {
                Key("ORG_ID", typeof(int), true);
                // MaxLength is checked by the DataSet: assigning a longer string throws
                // ArgumentException, so a 13-character string fails on ORG_INN (12) before any
                // save.
                Column("ORG_NAME", typeof(string)).MaxLength = 150;
                Column("ORG_FULLNAME", typeof(string)).MaxLength = 150;
                Column("ORG_FORM", typeof(string)).MaxLength = 60;
                Column("ORG_OGRN", typeof(string)).MaxLength = 15;
                Column("ORG_INN", typeof(string)).MaxLength = 12;
                Column("ORG_KPP", typeof(string)).MaxLength = 9;
                // ORG_IP, the two address columns and ORG_PAYMENT_REQUISITES have no typed
                // property on ORGANIZATIONRow. They are read and set through the indexer, and the
                // addresses are also read through the relation properties.
                Column("ORG_IP", typeof(bool));
                Column("ORG_OKVED", typeof(string)).MaxLength = 60;
                Column("ORG_OKPO", typeof(string)).MaxLength = 10;
                // These two columns are the child side of the unconstrained address relations, so
                // they may hold an ADDR_ID that is not loaded, such as the -1 placeholder.
                Column("ORG_LEGAL_ADDR", typeof(int));
                Column("ORG_POST_ADDR", typeof(int));
                Column("ORG_PAYMENT_REQUISITES", typeof(string)).MaxLength = 1000;
                Column("ORG_AUTHOR", typeof(string)).MaxLength = 100;
                Column("ORG_INPUT_DATE", typeof(DateTime));
            }
            public ORGANIZATIONRow NewORGANIZATIONRow() { return (ORGANIZATIONRow)NewRow(); }
            /// <summary>
            /// With the constrained relations, add the organization row here before adding
            /// contracts or sections that carry its ORG_ID.
            /// </summary>
            public void AddORGANIZATIONRow(ORGANIZATIONRow _Row) { Rows.Add(_Row); }
        }

        public class ORGANIZATIONRow : ClinicDataRow
        {
            internal ORGANIZATIONRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int ORG_ID { get { return Get<int>("ORG_ID"); } set { this["ORG_ID"] = value; } }
            public string ORG_NAME { get { return Get<string>("ORG_NAME"); } set { this["ORG_NAME"] = value; } }
            public string ORG_FULLNAME { get { return Get<string>("ORG_FULLNAME"); } set { this["ORG_FULLNAME"] = value; } }
            public string ORG_FORM { get { return Get<string>("ORG_FORM"); } set { this["ORG_FORM"] = value; } }
            public string ORG_OGRN { get { return Get<string>("ORG_OGRN"); } set { this["ORG_OGRN"] = value; } }
            public string ORG_INN { get { return Get<string>("ORG_INN"); } set { this["ORG_INN"] = value; } }
            public string ORG_KPP { get { return Get<string>("ORG_KPP"); } set { this["ORG_KPP"] = value; } }
            public string ORG_OKVED { get { return Get<string>("ORG_OKVED"); } set { this["ORG_OKVED"] = value; } }
            public string ORG_OKPO { get { return Get<string>("ORG_OKPO"); } set { this["ORG_OKPO"] = value; } }
            public string ORG_AUTHOR { get { return Get<string>("ORG_AUTHOR"); } set { this["ORG_AUTHOR"] = value; } }
            public DateTime ORG_INPUT_DATE { get { return Get<DateTime>("ORG_INPUT_DATE"); } set { this["ORG_INPUT_DATE"] = value; } }
            /// <summary>
            /// The relation is looked up by name in the table's ParentRelations. GetParentRow
            /// returns null when no ADDRESS row has the referenced id.
            /// </summary>
            public ADDRESSRow ADDRESSRowByFK_ORGANIZA_ORG_LEGAL_ADDRESS { get { return (ADDRESSRow)GetParentRow(Table.ParentRelations["FK_ORGANIZA_ORG_LEGAL_ADDRESS"]); } }
            public ADDRESSRow ADDRESSRowByFK_ORGANIZA_ORG_POST__ADDRESS { get { return (ADDRESSRow)GetParentRow(Table.ParentRelations["FK_ORGANIZA_ORG_POST__ADDRESS"]); } }
        }

        public class ADDRESSDataTable : ClinicDataTable<ADDRESSRow>
        {
            public ADDRESSDataTable() : base("ADDRESS")
            {
                // Key is called without the flag that ORG_ID passes, and ADDRESSTableAdapter
                // passes false.
                Key("ADDR_ID", typeof(int));
                Column("ADDR_INDEX", typeof(string)).MaxLength = 6;
                Column("ADDR_REGION", typeof(string)).MaxLength = 100;
                Column("ADDR_AREA", typeof(string)).MaxLength = 100;
                Column("ADDR_TOWN", typeof(string)).MaxLength = 100;
                Column("ADDR_STREET", typeof(string)).MaxLength = 100;
                Column("ADDR_HOUSE", typeof(string)).MaxLength = 10;
                Column("ADDR_CORPS", typeof(string)).MaxLength = 10;
                Column("ADDR_FLAT", typeof(string)).MaxLength = 10;
                // ADDR_PHONE is not part of the one-line text built next. In that expression,
                // concatenating a null column gives null, so each ISNULL drops the piece together
                // with its separator. With index I, town T, street S, house 5 and flat 7 set and
                // the rest null, the text is "I, T, S, д. 5, кв. 7".
                Column("ADDR_PHONE", typeof(string)).MaxLength = 20;
                // Адрес одной строкой для показа на форме; в БД не пишется
                Columns.Add("ADDR_TEXT", typeof(string), "ISNULL(ADDR_INDEX + ', ', '') + ISNULL(ADDR_REGION + ', ', '') + ISNULL(ADDR_AREA + ', ', '')"
                    + " + ISNULL(ADDR_TOWN + ', ', '') + ISNULL(ADDR_STREET, '') + ISNULL(', д. ' + ADDR_HOUSE, '') + ISNULL(', корп. ' + ADDR_CORPS, '')"
                    + " + ISNULL(', кв. ' + ADDR_FLAT, '')");
            }
            public ADDRESSRow NewADDRESSRow() { return (ADDRESSRow)NewRow(); }
            /// <summary>
            /// Add address rows in any order relative to the organization, since the address
            /// relations enforce nothing.
            /// </summary>
            public void AddADDRESSRow(ADDRESSRow _Row) { Rows.Add(_Row); }
        }

        public class ADDRESSRow : ClinicDataRow
        {
            internal ADDRESSRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int ADDR_ID { get { return Get<int>("ADDR_ID"); } set { this["ADDR_ID"] = value; } }
            public string ADDR_INDEX { get { return Get<string>("ADDR_INDEX"); } set { this["ADDR_INDEX"] = value; } }
            public string ADDR_REGION { get { return Get<string>("ADDR_REGION"); } set { this["ADDR_REGION"] = value; } }
            public string ADDR_AREA { get { return Get<string>("ADDR_AREA"); } set { this["ADDR_AREA"] = value; } }
            public string ADDR_TOWN { get { return Get<string>("ADDR_TOWN"); } set { this["ADDR_TOWN"] = value; } }
            public string ADDR_STREET { get { return Get<string>("ADDR_STREET"); } set { this["ADDR_STREET"] = value; } }
            public string ADDR_HOUSE { get { return Get<string>("ADDR_HOUSE"); } set { this["ADDR_HOUSE"] = value; } }
            public string ADDR_CORPS { get { return Get<string>("ADDR_CORPS"); } set { this["ADDR_CORPS"] = value; } }
            public string ADDR_FLAT { get { return Get<string>("ADDR_FLAT"); } set { this["ADDR_FLAT"] = value; } }
            public string ADDR_PHONE { get { return Get<string>("ADDR_PHONE"); } set { this["ADDR_PHONE"] = value; } }
        }

        public class CONTRACTDataTable : ClinicDataTable<CONTRACTRow>
        {
            public CONTRACTDataTable() : base("CONTRACT")
            {
                // CONT_ID is set without the flag, as for ADDR_ID. ORG_ID is the child of a
                // constrained relation, while MEDORG_ID refers to a medical organization with no
                // relation in this set.
                Key("CONT_ID", typeof(int));
                Column("ORG_ID", typeof(int));
                Column("MEDORG_ID", typeof(int));
                Column("CONT_NAME", typeof(string)).MaxLength = 200;
                Column("CONT_DATE_BEGIN", typeof(DateTime));
                Column("CONT_DATE_END", typeof(DateTime));
                Column("MI_TYPE_ID", typeof(int));
                Column("PRICE_TYPE_ID", typeof(int));
                Column("PRICE_CALC_TYPE_ID", typeof(int));
                Column("CONT_DEFAULT", typeof(bool));
            }
            public CONTRACTRow NewCONTRACTRow() { return (CONTRACTRow)NewRow(); }
            public void AddCONTRACTRow(CONTRACTRow _Row) { Rows.Add(_Row); }
        }

        public class CONTRACTRow : ClinicDataRow
        {
            internal CONTRACTRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int CONT_ID { get { return Get<int>("CONT_ID"); } set { this["CONT_ID"] = value; } }
            public int ORG_ID { get { return Get<int>("ORG_ID"); } set { this["ORG_ID"] = value; } }
            public int MEDORG_ID { get { return Get<int>("MEDORG_ID"); } set { this["MEDORG_ID"] = value; } }
            public string CONT_NAME { get { return Get<string>("CONT_NAME"); } set { this["CONT_NAME"] = value; } }
            public DateTime CONT_DATE_BEGIN { get { return Get<DateTime>("CONT_DATE_BEGIN"); } set { this["CONT_DATE_BEGIN"] = value; } }
            public DateTime CONT_DATE_END { get { return Get<DateTime>("CONT_DATE_END"); } set { this["CONT_DATE_END"] = value; } }
            public int MI_TYPE_ID { get { return Get<int>("MI_TYPE_ID"); } set { this["MI_TYPE_ID"] = value; } }
            public int PRICE_TYPE_ID { get { return Get<int>("PRICE_TYPE_ID"); } set { this["PRICE_TYPE_ID"] = value; } }
            public int PRICE_CALC_TYPE_ID { get { return Get<int>("PRICE_CALC_TYPE_ID"); } set { this["PRICE_CALC_TYPE_ID"] = value; } }
            /// <summary>
            /// CONT_DEFAULT is a plain flag here; nothing in this set limits how many contracts of
            /// one organization have it set.
            /// </summary>
            public bool CONT_DEFAULT { get { return Get<bool>("CONT_DEFAULT"); } set { this["CONT_DEFAULT"] = value; } }
        }

        public class INSURANCEORGANIZATIONDataTable : ClinicDataTable<INSURANCEORGANIZATIONRow>
        {
            public INSURANCEORGANIZATIONDataTable() : base("INSURANCEORGANIZATION")
            {
                // INSORG_ID uses the same flag as ORG_ID, and INSURANCEORGANIZATIONTableAdapter
                // passes true for it.
                Key("INSORG_ID", typeof(int), true);
                Column("ORG_ID", typeof(int));
                Column("INSORG_NAME", typeof(string)).MaxLength = 150;
                Column("INSORG_CONTRACT_NUMBER", typeof(string)).MaxLength = 50;
                Column("INSORG_CONTRACT_DATE", typeof(DateTime));
            }
            public INSURANCEORGANIZATIONRow NewINSURANCEORGANIZATIONRow() { return (INSURANCEORGANIZATIONRow)NewRow(); }
            public void AddINSURANCEORGANIZATIONRow(INSURANCEORGANIZATIONRow _Row) { Rows.Add(_Row); }
        }

        public class INSURANCEORGANIZATIONRow : ClinicDataRow
        {
            internal INSURANCEORGANIZATIONRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// Only the name has a typed property; the other columns are reached through the
            /// indexer.
            /// </summary>
            public string INSORG_NAME { get { return Get<string>("INSORG_NAME"); } set { this["INSORG_NAME"] = value; } }
        }

        public class MEDICALORGANIZATIONDataTable : ClinicDataTable<MEDICALORGANIZATIONRow>
        {
            public MEDICALORGANIZATIONDataTable() : base("MEDICALORGANIZATION")
            {
                Key("MEDORG_ID", typeof(int), true);
                Column("ORG_ID", typeof(int));
                Column("MEDORG_NAME", typeof(string));
                Column("MEDORG_LICENSE", typeof(string));
                Column("MEDORG_LICENSE_CONTEXT", typeof(string));
                Column("MEDORG_DIRECTOR_POS", typeof(string));
                Column("MEDORG_DIRECTOR_FIO", typeof(string));
                Column("MEDORG_FOR_CONTRACT", typeof(string));
                Column("PRICE_TYPE_ID", typeof(int));
                Column("PRICE_CALC_TYPE_ID", typeof(int));
            }
            public MEDICALORGANIZATIONRow NewMEDICALORGANIZATIONRow() { return (MEDICALORGANIZATIONRow)NewRow(); }
            public void AddMEDICALORGANIZATIONRow(MEDICALORGANIZATIONRow _Row) { Rows.Add(_Row); }
        }

        public class MEDICALORGANIZATIONRow : ClinicDataRow
        {
            internal MEDICALORGANIZATIONRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// Only the name and the two price settings have typed properties; ORG_ID, the license
            /// and director columns go through the indexer.
            /// </summary>
            public string MEDORG_NAME { get { return Get<string>("MEDORG_NAME"); } set { this["MEDORG_NAME"] = value; } }
            public int PRICE_TYPE_ID { get { return Get<int>("PRICE_TYPE_ID"); } set { this["PRICE_TYPE_ID"] = value; } }
            public int PRICE_CALC_TYPE_ID { get { return Get<int>("PRICE_CALC_TYPE_ID"); } set { this["PRICE_CALC_TYPE_ID"] = value; } }
        }

        /// <summary>
        /// Список организаций для выбора; INSORG_ID задан у страховых
        /// </summary>
        public class ORGANIZATIONSDataTable : ClinicDataTable<ORGANIZATIONSRow>
        {
            public ORGANIZATIONSDataTable() : base("ORGANIZATIONS")
            {
                // Rows come from a LEFT JOIN with INSURANCEORGANIZATION, so INSORG_ID is null for
                // a non-insurance organization. An organization with two insurance rows appears
                // twice in the query result with the same ORG_ID.
                Key("ORG_ID", typeof(int));
                Column("ORG_NAME", typeof(string));
                Column("ORG_FULLNAME", typeof(string));
                Column("ORG_INN", typeof(string));
                Column("INSORG_ID", typeof(int));
            }
        }

        public class ORGANIZATIONSRow : ClinicDataRow
        {
            /// <summary>
            /// The row class has no typed properties; its columns are read through the indexer.
            /// </summary>
            internal ORGANIZATIONSRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Список мед. организаций
        /// </summary>
        public class MEDICALORGANIZATIONSDataTable : ClinicDataTable<MEDICALORGANIZATIONSRow>
        {
            public MEDICALORGANIZATIONSDataTable() : base("MEDICALORGANIZATIONS")
            {
                // ORG_NAME here comes from the joined ORGANIZATION row, next to the medical
                // organization's own MEDORG_NAME.
                Key("MEDORG_ID", typeof(int));
                Column("ORG_ID", typeof(int));
                Column("MEDORG_NAME", typeof(string));
                Column("ORG_NAME", typeof(string));
                Column("PRICE_TYPE_ID", typeof(int));
            }
            /// <summary>
            /// Looks up a loaded row by the MEDORG_ID key through the base Find.
            /// </summary>
            public MEDICALORGANIZATIONSRow FindByMEDORG_ID(int _MedOrg_ID) { return Find(_MedOrg_ID); }
        }

        public class MEDICALORGANIZATIONSRow : ClinicDataRow
        {
            internal MEDICALORGANIZATIONSRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int MEDORG_ID { get { return Get<int>("MEDORG_ID"); } set { this["MEDORG_ID"] = value; } }
            public int ORG_ID { get { return Get<int>("ORG_ID"); } set { this["ORG_ID"] = value; } }
            public string MEDORG_NAME { get { return Get<string>("MEDORG_NAME"); } set { this["MEDORG_NAME"] = value; } }
            public int PRICE_TYPE_ID { get { return Get<int>("PRICE_TYPE_ID"); } set { this["PRICE_TYPE_ID"] = value; } }
        }
    }
}

namespace NorbeZa.Clinic.dtsOrganizationTableAdapters
{
    public class ORGANIZATIONTableAdapter : ClinicTableAdapter<dtsOrganization.ORGANIZATIONDataTable>
    {
        /// <summary>
        /// The default query reads every organization without ordering. Every column except ORG_ID
        /// is in the write list, and ORG_ID is the key with the true flag, as in the table.
        /// </summary>
        public ORGANIZATIONTableAdapter()
            : base("SELECT ORG_ID, ORG_NAME, ORG_FULLNAME, ORG_FORM, ORG_OGRN, ORG_INN, ORG_KPP, ORG_IP, ORG_OKVED, ORG_OKPO, ORG_LEGAL_ADDR, ORG_POST_ADDR, "
                + "ORG_PAYMENT_REQUISITES, ORG_AUTHOR, ORG_INPUT_DATE FROM ORGANIZATION", "ORGANIZATION", "ORG_ID", true,
                "ORG_NAME", "ORG_FULLNAME", "ORG_FORM", "ORG_OGRN", "ORG_INN", "ORG_KPP", "ORG_IP", "ORG_OKVED", "ORG_OKPO", "ORG_LEGAL_ADDR", "ORG_POST_ADDR",
                "ORG_PAYMENT_REQUISITES", "ORG_AUTHOR", "ORG_INPUT_DATE") { }

        public int Fill(dtsOrganization.ORGANIZATIONDataTable _Table, int _Org_ID)
        {
            // The column list repeats the constructor's query with a WHERE on ORG_ID, so a column
            // added to one list needs the same change in the other.
            return FillBy(_Table, "SELECT ORG_ID, ORG_NAME, ORG_FULLNAME, ORG_FORM, ORG_OGRN, ORG_INN, ORG_KPP, ORG_IP, ORG_OKVED, ORG_OKPO, ORG_LEGAL_ADDR, ORG_POST_ADDR, "
                + "ORG_PAYMENT_REQUISITES, ORG_AUTHOR, ORG_INPUT_DATE FROM ORGANIZATION WHERE ORG_ID = @ORG_ID", "@ORG_ID", _Org_ID);
        }
    }

    public class ADDRESSTableAdapter : ClinicTableAdapter<dtsOrganization.ADDRESSDataTable>
    {
        private const string Select = "SELECT ADDR_ID, ADDR_INDEX, ADDR_REGION, ADDR_AREA, ADDR_TOWN, ADDR_STREET, ADDR_HOUSE, ADDR_CORPS, ADDR_FLAT, ADDR_PHONE FROM ADDRESS";

        /// <summary>
        /// ADDR_ID is the key with false, matching the Key call of ADDRESSDataTable, which passes
        /// no flag.
        /// </summary>
        public ADDRESSTableAdapter()
            : base(Select, "ADDRESS", "ADDR_ID", false,
                "ADDR_INDEX", "ADDR_REGION", "ADDR_AREA", "ADDR_TOWN", "ADDR_STREET", "ADDR_HOUSE", "ADDR_CORPS", "ADDR_FLAT", "ADDR_PHONE") { }

        /// <summary>
        /// Юридический адрес и адрес доставки корреспонденции организации
        /// </summary>
        public int Fill(dtsOrganization.ADDRESSDataTable _Table, int _Org_ID)
        {
            // Two IN subqueries joined by OR pick the legal and the postal address, with @ORG_ID
            // referenced twice under one parameter. When both columns hold the same id, that
            // address comes back once. A null address column matches nothing, so an organization
            // with no postal address yields only its legal address.
            return FillBy(_Table, Select + " WHERE ADDR_ID IN (SELECT ORG_LEGAL_ADDR FROM ORGANIZATION WHERE ORG_ID = @ORG_ID)"
                + " OR ADDR_ID IN (SELECT ORG_POST_ADDR FROM ORGANIZATION WHERE ORG_ID = @ORG_ID)", "@ORG_ID", _Org_ID);
        }
    }

    public class CONTRACTTableAdapter : ClinicTableAdapter<dtsOrganization.CONTRACTDataTable>
    {
        private const string Select = "SELECT CONT_ID, ORG_ID, MEDORG_ID, CONT_NAME, CONT_DATE_BEGIN, CONT_DATE_END, MI_TYPE_ID, PRICE_TYPE_ID, PRICE_CALC_TYPE_ID, CONT_DEFAULT FROM CONTRACT";

        public CONTRACTTableAdapter()
            : base(Select, "CONTRACT", "CONT_ID", false,
                "ORG_ID", "MEDORG_ID", "CONT_NAME", "CONT_DATE_BEGIN", "CONT_DATE_END", "MI_TYPE_ID", "PRICE_TYPE_ID", "PRICE_CALC_TYPE_ID", "CONT_DEFAULT") { }

        /// <summary>
        /// Loads all contracts of the organization without ordering; their ORG_ID must match a
        /// loaded ORGANIZATION row while constraints are enforced.
        /// </summary>
        public int Fill(dtsOrganization.CONTRACTDataTable _Table, int _Org_ID)
        {
            return FillBy(_Table, Select + " WHERE ORG_ID = @ORG_ID", "@ORG_ID", _Org_ID);
        }
    }

    public class INSURANCEORGANIZATIONTableAdapter : ClinicTableAdapter<dtsOrganization.INSURANCEORGANIZATIONDataTable>
    {
        public INSURANCEORGANIZATIONTableAdapter()
            : base("SELECT INSORG_ID, ORG_ID, INSORG_NAME, INSORG_CONTRACT_NUMBER, INSORG_CONTRACT_DATE FROM INSURANCEORGANIZATION", "INSURANCEORGANIZATION", "INSORG_ID", true,
                "ORG_ID", "INSORG_NAME", "INSORG_CONTRACT_NUMBER", "INSORG_CONTRACT_DATE") { }

        /// <summary>
        /// The query repeats the constructor's column list with a filter on ORG_ID.
        /// </summary>
        public int Fill(dtsOrganization.INSURANCEORGANIZATIONDataTable _Table, int _Org_ID)
        {
            return FillBy(_Table, "SELECT INSORG_ID, ORG_ID, INSORG_NAME, INSORG_CONTRACT_NUMBER, INSORG_CONTRACT_DATE FROM INSURANCEORGANIZATION WHERE ORG_ID = @ORG_ID",
                "@ORG_ID", _Org_ID);
        }
    }

    public class MEDICALORGANIZATIONTableAdapter : ClinicTableAdapter<dtsOrganization.MEDICALORGANIZATIONDataTable>
    {
        private const string Select = "SELECT MEDORG_ID, ORG_ID, MEDORG_NAME, MEDORG_LICENSE, MEDORG_LICENSE_CONTEXT, MEDORG_DIRECTOR_POS, MEDORG_DIRECTOR_FIO, "
            + "MEDORG_FOR_CONTRACT, PRICE_TYPE_ID, PRICE_CALC_TYPE_ID FROM MEDICALORGANIZATION";

        public MEDICALORGANIZATIONTableAdapter()
            : base(Select, "MEDICALORGANIZATION", "MEDORG_ID", true,
                "ORG_ID", "MEDORG_NAME", "MEDORG_LICENSE", "MEDORG_LICENSE_CONTEXT", "MEDORG_DIRECTOR_POS", "MEDORG_DIRECTOR_FIO", "MEDORG_FOR_CONTRACT",
                "PRICE_TYPE_ID", "PRICE_CALC_TYPE_ID") { }

        /// <summary>
        /// Loads the organization's medical section rows by ORG_ID.
        /// </summary>
        public int Fill(dtsOrganization.MEDICALORGANIZATIONDataTable _Table, int _Org_ID)
        {
            return FillBy(_Table, Select + " WHERE ORG_ID = @ORG_ID", "@ORG_ID", _Org_ID);
        }
    }

    public class ORGANIZATIONSTableAdapter : ClinicTableAdapter<dtsOrganization.ORGANIZATIONSDataTable>
    {
        /// <summary>
        /// Sorted by short name; see ORGANIZATIONSDataTable for the INSORG_ID and duplicate-row
        /// cases.
        /// </summary>
        public ORGANIZATIONSTableAdapter()
            : base("SELECT O.ORG_ID, O.ORG_NAME, O.ORG_FULLNAME, O.ORG_INN, I.INSORG_ID FROM ORGANIZATION O "
                + "LEFT JOIN INSURANCEORGANIZATION I ON I.ORG_ID = O.ORG_ID ORDER BY O.ORG_NAME") { }
    }

    public class MEDICALORGANIZATIONSTableAdapter : ClinicTableAdapter<dtsOrganization.MEDICALORGANIZATIONSDataTable>
    {
        /// <summary>
        /// The INNER JOIN drops a medical organization whose ORG_ID has no ORGANIZATION row. With
        /// no ORDER BY, the row order is whatever SQL Server returns.
        /// </summary>
        public MEDICALORGANIZATIONSTableAdapter()
            : base("SELECT M.MEDORG_ID, M.ORG_ID, M.MEDORG_NAME, O.ORG_NAME, M.PRICE_TYPE_ID FROM MEDICALORGANIZATION M "
                + "INNER JOIN ORGANIZATION O ON O.ORG_ID = M.ORG_ID") { }
    }

    /// <summary>
    /// Запросы к договорам
    /// </summary>
    public class QueriesTableAdapter : ClinicTableAdapter
    {
        /// <summary>
        /// Наименование договора; null, если договора нет
        /// </summary>
        public string GetContractName(int _Cont_ID)
        {
            // The direct cast turns a null scalar into a null string and expects a string
            // otherwise.
            return (string)ExecuteScalar("SELECT CONT_NAME FROM CONTRACT WHERE CONT_ID = @CONT_ID", "@CONT_ID", _Cont_ID);
        }
    }
}
