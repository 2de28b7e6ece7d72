/*
 * Defines a typed DataSet holding the settings a new final act starts from: nine tables built in
 * the constructor, registered in Tables and exposed through read-only properties. Every table
 * class derives from ClinicDataTable and declares its columns through Column. The matching row
 * class reads those columns back with Get<T> under the same literal names, so a renamed column
 * must be changed in both places. The P17 and P18 recommendation tables share one class under
 * different table names, and the two signatory tables share a generic base that declares their
 * columns.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Шаблон заключительного акта (FinalActTemplate): общие свойства, версия, строки таблицы п. 12,
    /// рекомендации п. 17 и п. 18, подписанты и члены комиссии. Хранится как XML
    /// </summary>
    [Serializable]
    public class dtsFinalActTemplate : DataSet
    {
        private GeneralPropertiesDataTable tableGeneralProperties;
        private VersionDataTable tableVersion;
        private P12_RowTypesDataTable tableP12_RowTypes;
        private P12StructureDataTable tableP12Structure;
        /// <summary>
        /// Two instances of one class; only the name passed to the constructor tells them apart.
        /// </summary>
        private RecommendationsDataTable tableP17_RowData;
        private RecommendationsDataTable tableP18_RowData;
        private P17_SignatoriesDataTable tableP17_Signatories;
        private P18_SignatoriesDataTable tableP18_Signatories;
        private CommissionDataTable tableCommission;

        /// <summary>
        /// Each field is created once here, and the properties below always return those same
        /// instances.
        /// </summary>
        public dtsFinalActTemplate()
        {
            DataSetName = "dtsFinalActTemplate";
            tableGeneralProperties = new GeneralPropertiesDataTable();
            tableVersion = new VersionDataTable();
            tableP12_RowTypes = new P12_RowTypesDataTable();
            tableP12Structure = new P12StructureDataTable();
            // The names must differ, since a DataSet rejects a second table whose name is already
            // in its Tables collection.
            tableP17_RowData = new RecommendationsDataTable("P17_RowData");
            tableP18_RowData = new RecommendationsDataTable("P18_RowData");
            tableP17_Signatories = new P17_SignatoriesDataTable();
            tableP18_Signatories = new P18_SignatoriesDataTable();
            tableCommission = new CommissionDataTable();
            // Only tables added here belong to the data set, so only they are read or written
            // along with it.
            Tables.AddRange(new DataTable[] { tableGeneralProperties, tableVersion, tableP12_RowTypes, tableP12Structure,
                tableP17_RowData, tableP18_RowData, tableP17_Signatories, tableP18_Signatories, tableCommission });
        }

        public GeneralPropertiesDataTable GeneralProperties { get { return tableGeneralProperties; } }
        public VersionDataTable Version { get { return tableVersion; } }
        public P12_RowTypesDataTable P12_RowTypes { get { return tableP12_RowTypes; } }
        public P12StructureDataTable P12Structure { get { return tableP12Structure; } }
        public RecommendationsDataTable P17_RowData { get { return tableP17_RowData; } }
        public RecommendationsDataTable P18_RowData { get { return tableP18_RowData; } }
        public P17_SignatoriesDataTable P17_Signatories { get { return tableP17_Signatories; } }
        public P18_SignatoriesDataTable P18_Signatories { get { return tableP18_Signatories; } }
        public CommissionDataTable Commission { get { return tableCommission; } }

        public class GeneralPropertiesDataTable : ClinicDataTable<GeneralPropertiesRow>
        {
            public GeneralPropertiesDataTable() : base("GeneralProperties")
            {
                // Produces PrintAnnex1 to PrintAnnex8. The eight row properties below rely on
                // exactly these names, so changing the loop bound needs matching properties.
                for (int i = 1; i <= 8; i++)
                    Column("PrintAnnex" + i.ToString(), typeof(bool));
                Column("FinalActReceiverName", typeof(string));
            }
            public GeneralPropertiesRow NewGeneralPropertiesRow() { return (GeneralPropertiesRow)NewRow(); }
            public void AddGeneralPropertiesRow(GeneralPropertiesRow _Row) { Rows.Add(_Row); }
        }

        /// <summary>
        /// Each setter indexes the row by column name, so a property whose name no longer matches a
        /// column fails only at runtime, when it is used.
        /// </summary>
        public class GeneralPropertiesRow : ClinicDataRow
        {
            internal GeneralPropertiesRow(DataRowBuilder _Builder) : base(_Builder) { }
            public bool PrintAnnex1 { get { return Get<bool>("PrintAnnex1"); } set { this["PrintAnnex1"] = value; } }
            public bool PrintAnnex2 { get { return Get<bool>("PrintAnnex2"); } set { this["PrintAnnex2"] = value; } }
            public bool PrintAnnex3 { get { return Get<bool>("PrintAnnex3"); } set { this["PrintAnnex3"] = value; } }
            public bool PrintAnnex4 { get { return Get<bool>("PrintAnnex4"); } set { this["PrintAnnex4"] = value; } }
            public bool PrintAnnex5 { get { return Get<bool>("PrintAnnex5"); } set { this["PrintAnnex5"] = value; } }
            public bool PrintAnnex6 { get { return Get<bool>("PrintAnnex6"); } set { this["PrintAnnex6"] = value; } }
            public bool PrintAnnex7 { get { return Get<bool>("PrintAnnex7"); } set { this["PrintAnnex7"] = value; } }
            public bool PrintAnnex8 { get { return Get<bool>("PrintAnnex8"); } set { this["PrintAnnex8"] = value; } }
            public string FinalActReceiverName { get { return Get<string>("FinalActReceiverName"); } set { this["FinalActReceiverName"] = value; } }
        }

        public class VersionDataTable : ClinicDataTable<VersionRow>
        {
            public VersionDataTable() : base("Version") { Column("Version", typeof(int)); }
            public VersionRow NewVersionRow() { return (VersionRow)NewRow(); }
            public void AddVersionRow(VersionRow _Row) { Rows.Add(_Row); }
        }

        public class VersionRow : ClinicDataRow
        {
            internal VersionRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int Version { get { return Get<int>("Version"); } set { this["Version"] = value; } }
        }

        public class P12_RowTypesDataTable : ClinicDataTable<P12_RowTypesRow>
        {
            public P12_RowTypesDataTable() : base("P12_RowTypes") { Column("P12Row_ID", typeof(int)); Column("P12Row_Name", typeof(string)); }
            public P12_RowTypesRow NewP12_RowTypesRow() { return (P12_RowTypesRow)NewRow(); }
            public void AddP12_RowTypesRow(P12_RowTypesRow _Row) { Rows.Add(_Row); }
        }

        public class P12_RowTypesRow : ClinicDataRow
        {
            internal P12_RowTypesRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int P12Row_ID { get { return Get<int>("P12Row_ID"); } set { this["P12Row_ID"] = value; } }
            public string P12Row_Name { get { return Get<string>("P12Row_Name"); } set { this["P12Row_Name"] = value; } }
        }

        /// <summary>
        /// Порядок строк таблицы п. 12: номер строки и вид строки (P12_RowTypes)
        /// </summary>
        public class P12StructureDataTable : ClinicDataTable<P12StructureRow>
        {
            /// <summary>
            /// No DataRelation or constraint links P12RowType to P12_RowTypes here; any match
            /// between them is kept by the code that fills the rows.
            /// </summary>
            public P12StructureDataTable() : base("P12Structure") { Column("Number", typeof(int)); Column("P12RowType", typeof(int)); }
            public P12StructureRow NewP12StructureRow() { return (P12StructureRow)NewRow(); }
            public void AddP12StructureRow(P12StructureRow _Row) { Rows.Add(_Row); }
        }

        public class P12StructureRow : ClinicDataRow
        {
            internal P12StructureRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int Number { get { return Get<int>("Number"); } set { this["Number"] = value; } }
            public int P12RowType { get { return Get<int>("P12RowType"); } set { this["P12RowType"] = value; } }
        }

        /// <summary>
        /// Рекомендации п. 17 и п. 18, которые переносятся в новый акт
        /// </summary>
        public class RecommendationsDataTable : ClinicDataTable<RecommendationsRow>
        {
            /// <summary>
            /// Creates a table named Recommendations with no columns; being private, it can be
            /// called only inside this class.
            /// </summary>
            private RecommendationsDataTable() : base("Recommendations") { }
            /// <summary>
            /// Both columns are declared here, so P17_RowData and P18_RowData get identical schemas
            /// under their own names.
            /// </summary>
            public RecommendationsDataTable(string _TableName) : base(_TableName)
            {
                Column("NUMBER", typeof(int));
                Column("RECOMMENDATION", typeof(string));
            }
        }

        /// <summary>
        /// Has no typed properties; values are read by the column names NUMBER and RECOMMENDATION.
        /// </summary>
        public class RecommendationsRow : ClinicDataRow
        {
            internal RecommendationsRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Подписанты п. 17 и п. 18: должность и ФИО
        /// </summary>
        public class SignatoriesDataTable<TRow> : ClinicDataTable<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Protected, so the base is built only through a subclass that supplies the table
            /// name. Number, Post and FIO are the names that the P17 and P18 row properties read.
            /// </summary>
            protected SignatoriesDataTable(string _TableName) : base(_TableName)
            {
                Column("Number", typeof(int));
                Column("Post", typeof(string));
                Column("FIO", typeof(string));
            }
        }

        /// <summary>
        /// Adds typed row creation and adding on top of the shared signatory columns;
        /// P18_SignatoriesDataTable has the same shape under its own name.
        /// </summary>
        public class P17_SignatoriesDataTable : SignatoriesDataTable<P17_SignatoriesRow>
        {
            public P17_SignatoriesDataTable() : base("P17_Signatories") { }
            public P17_SignatoriesRow NewP17_SignatoriesRow() { return (P17_SignatoriesRow)NewRow(); }
            public void AddP17_SignatoriesRow(P17_SignatoriesRow _Row) { Rows.Add(_Row); }
        }

        public class P17_SignatoriesRow : ClinicDataRow
        {
            internal P17_SignatoriesRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int Number { get { return Get<int>("Number"); } set { this["Number"] = value; } }
            public string Post { get { return Get<string>("Post"); } set { this["Post"] = value; } }
            public string FIO { get { return Get<string>("FIO"); } set { this["FIO"] = value; } }
        }

        public class P18_SignatoriesDataTable : SignatoriesDataTable<P18_SignatoriesRow>
        {
            public P18_SignatoriesDataTable() : base("P18_Signatories") { }
            public P18_SignatoriesRow NewP18_SignatoriesRow() { return (P18_SignatoriesRow)NewRow(); }
            public void AddP18_SignatoriesRow(P18_SignatoriesRow _Row) { Rows.Add(_Row); }
        }

        public class P18_SignatoriesRow : ClinicDataRow
        {
            internal P18_SignatoriesRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int Number { get { return Get<int>("Number"); } set { this["Number"] = value; } }
            public string Post { get { return Get<string>("Post"); } set { this["Post"] = value; } }
            public string FIO { get { return Get<string>("FIO"); } set { this["FIO"] = value; } }
        }

        /// <summary>
        /// Члены комиссии, которые переносятся в новый акт
        /// </summary>
        public class CommissionDataTable : ClinicDataTable<CommissionRow>
        {
            /// <summary>
            /// NUMBER and MEMBER are the only columns. CommissionRow exposes neither, so they are
            /// read by name.
            /// </summary>
            public CommissionDataTable() : base("Commission") { Column("NUMBER", typeof(int)); Column("MEMBER", typeof(string)); }
        }

        public class CommissionRow : ClinicDataRow
        {
            internal CommissionRow(DataRowBuilder _Builder) : base(_Builder) { }
        }
    }
}
