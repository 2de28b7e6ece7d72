/*
 * Holds the ICD-10 codes and their class tree in two tables. Each class row names its parent class
 * and a code range from MKB_CLASS_MIN to MKB_CLASS_MAX, and each code row names its class. Each
 * table has its own adapter. The class adapter returns root classes first, followed by nested ones
 * in range order, which lets a tree be built in one pass over the rows.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Классификатор МКБ-10: коды и классы (главы, блоки)
    /// </summary>
    [Serializable]
    public class dtsMKB10 : DataSet
    {
        private MKB10DataTable tableMKB10;
        private MKB10_CLASSESDataTable tableMKB10_CLASSES;

        public dtsMKB10()
        {
            DataSetName = "dtsMKB10";
            tableMKB10_CLASSES = new MKB10_CLASSESDataTable();
            tableMKB10 = new MKB10DataTable();
            Tables.Add(tableMKB10_CLASSES);
            Tables.Add(tableMKB10);
            // With constraints off, this relation adds no constraint: a code may name a class that
            // was not loaded. The relation only links a class to its codes.
            Relations.Add(new DataRelation("FK_MKB10_MKB10_CLA_MKB10_CL", tableMKB10_CLASSES.Columns["MKB_CLASS_CODE"], tableMKB10.Columns["MKB_CLASS_CODE"], false));
        }

        public MKB10DataTable MKB10 { get { return tableMKB10; } }
        public MKB10_CLASSESDataTable MKB10_CLASSES { get { return tableMKB10_CLASSES; } }

        public class MKB10DataTable : ClinicDataTable<MKB10Row>
        {
            public MKB10DataTable() : base("MKB10") { Key("MKB_ID", typeof(string)); Column("MKB_NAME", typeof(string)); Column("MKB_CLASS_CODE", typeof(string)); }
        }
        public class MKB10Row : ClinicDataRow { internal MKB10Row(DataRowBuilder _Builder) : base(_Builder) { } }

        public class MKB10_CLASSESDataTable : ClinicDataTable<MKB10_CLASSESRow>
        {
            public MKB10_CLASSESDataTable() : base("MKB10_CLASSES")
            {
                Key("MKB_CLASS_CODE", typeof(string)); Column("MKB_CLASS_NAME", typeof(string)); Column("MKB_CLASS_PARENT_CODE", typeof(string));
                Column("MKB_CLASS_MIN", typeof(string)); Column("MKB_CLASS_MAX", typeof(string));
            }
        }
        public class MKB10_CLASSESRow : ClinicDataRow
        {
            internal MKB10_CLASSESRow(DataRowBuilder _Builder) : base(_Builder) { }
            public string MKB_CLASS_CODE { get { return Get<string>("MKB_CLASS_CODE"); } set { this["MKB_CLASS_CODE"] = value; } }
            public string MKB_CLASS_PARENT_CODE { get { return Get<string>("MKB_CLASS_PARENT_CODE"); } set { this["MKB_CLASS_PARENT_CODE"] = value; } }
            public string MKB_CLASS_MIN { get { return Get<string>("MKB_CLASS_MIN"); } set { this["MKB_CLASS_MIN"] = value; } }
            public string MKB_CLASS_MAX { get { return Get<string>("MKB_CLASS_MAX"); } set { this["MKB_CLASS_MAX"] = value; } }
            /// <summary>
            /// A null parent marks a root class. The class query sorts those rows ahead of all
            /// others.
            /// </summary>
            public bool IsMKB_CLASS_PARENT_CODENull() { return IsNull("MKB_CLASS_PARENT_CODE"); }
        }
    }
}

namespace NorbeZa.Clinic.dtsMKB10TableAdapters
{
    public class MKB10TableAdapter : ClinicTableAdapter<dtsMKB10.MKB10DataTable>
    {
        /// <summary>
        /// Codes come sorted by MKB_ID as text.
        /// </summary>
        public MKB10TableAdapter() : base("SELECT MKB_ID, MKB_NAME, MKB_CLASS_CODE FROM MKB10 ORDER BY MKB_ID", "MKB10", "MKB_ID", false, "MKB_NAME", "MKB_CLASS_CODE") { }
    }

    /// <summary>
    /// Классы идут от корневых к вложенным (так их ждет построение дерева классов)
    /// </summary>
    public class MKB10_CLASSESTableAdapter : ClinicTableAdapter<dtsMKB10.MKB10_CLASSESDataTable>
    {
        /// <summary>
        /// After the roots, classes are sorted by MKB_CLASS_MIN ascending and then MKB_CLASS_MAX
        /// descending, compared as strings. Example: classes A00–A09 and A00–A04 start at the same
        /// code, so the wider A00–A09 comes first because A09 sorts after A04. A class starting at
        /// B00 follows both.
        /// </summary>
        public MKB10_CLASSESTableAdapter() : base("SELECT MKB_CLASS_CODE, MKB_CLASS_NAME, MKB_CLASS_PARENT_CODE, MKB_CLASS_MIN, MKB_CLASS_MAX FROM MKB10_CLASSES " +
            "ORDER BY CASE WHEN MKB_CLASS_PARENT_CODE IS NULL THEN 0 ELSE 1 END, MKB_CLASS_MIN, MKB_CLASS_MAX DESC",
            "MKB10_CLASSES", "MKB_CLASS_CODE", false, "MKB_CLASS_NAME", "MKB_CLASS_PARENT_CODE", "MKB_CLASS_MIN", "MKB_CLASS_MAX") { }
    }
}
