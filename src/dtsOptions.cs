/*
 * Holds settings stored in the database (numerators, templates, system options and column widths)
 * as a typed DataSet, with the adapters that read and write it. Each nested table declares its
 * columns through the Key and Column helpers of ClinicDataTable. Each row class wraps those
 * columns in typed properties that read through Get<T> and write through the indexer. The
 * constructor builds all five tables with no relations between them. In the second namespace, the
 * adapters that get a table name, key and column list pass the same flag that the matching table
 * gives to Key; NUMERATOR_OBJECT_TYPETableAdapter gets only a query.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Настройки в БД: нумераторы документов, шаблоны, системные опции, ширина столбцов таблиц
    /// </summary>
    [Serializable]
    public class dtsOptions : DataSet
    {
        private NUMERATORDataTable tableNUMERATOR;
        private NUMERATOR_OBJECT_TYPEDataTable tableNUMERATOR_OBJECT_TYPE;
        private TEMPLATESDataTable tableTEMPLATES;
        private OPTIONSDataTable tableOPTIONS;
        private TABLE_SETTINGSDataTable tableTABLE_SETTINGS;

        public dtsOptions()
        {
            DataSetName = "dtsOptions";
            tableNUMERATOR = new NUMERATORDataTable();
            tableNUMERATOR_OBJECT_TYPE = new NUMERATOR_OBJECT_TYPEDataTable();
            tableTEMPLATES = new TEMPLATESDataTable();
            tableOPTIONS = new OPTIONSDataTable();
            tableTABLE_SETTINGS = new TABLE_SETTINGSDataTable();
            // No DataRelation is created, so a NUMERATOR row may name a NUMOBJTYPE_ID that has no
            // row in NUMERATOR_OBJECT_TYPE.
            Tables.AddRange(new DataTable[] { tableNUMERATOR, tableNUMERATOR_OBJECT_TYPE, tableTEMPLATES, tableOPTIONS, tableTABLE_SETTINGS });
        }

        /// <summary>
        /// Each property returns the single instance built in the constructor, so callers and
        /// adapters share these table objects.
        /// </summary>
        public NUMERATORDataTable NUMERATOR { get { return tableNUMERATOR; } }
        public NUMERATOR_OBJECT_TYPEDataTable NUMERATOR_OBJECT_TYPE { get { return tableNUMERATOR_OBJECT_TYPE; } }
        public TEMPLATESDataTable TEMPLATES { get { return tableTEMPLATES; } }
        public OPTIONSDataTable OPTIONS { get { return tableOPTIONS; } }
        public TABLE_SETTINGSDataTable TABLE_SETTINGS { get { return tableTABLE_SETTINGS; } }

        /// <summary>
        /// Нумератор: номера объектов начинаются заново с нового года, для другой медицинской
        /// организации, для другого вида документа - по флагам; последние номера - в NUMERATOR_VALUE
        /// </summary>
        public class NUMERATORDataTable : ClinicDataTable<NUMERATORRow>
        {
            public NUMERATORDataTable() : base("NUMERATOR")
            {
                // NUMOBJTYPE_ID links to NUMERATOR_OBJECT_TYPE by value only. The three flags
                // below choose when numbering restarts, as the summary describes.
                Key("NUM_ID", typeof(int), true);
                Column("NUM_NAME", typeof(string));
                Column("NUM_CAPTION", typeof(string));
                Column("NUMOBJTYPE_ID", typeof(int));
                Column("NUM_BY_YEAR", typeof(bool));
                Column("NUM_BY_MEDORG", typeof(bool));
                Column("NUM_BY_SUBDOC", typeof(bool));
            }
        }

        public class NUMERATORRow : ClinicDataRow
        {
            /// <summary>
            /// DataTable creates rows through a constructor that takes a DataRowBuilder, so
            /// instances come from the table rather than from a plain new.
            /// </summary>
            internal NUMERATORRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int NUM_ID { get { return Get<int>("NUM_ID"); } set { this["NUM_ID"] = value; } }
            public string NUM_NAME { get { return Get<string>("NUM_NAME"); } set { this["NUM_NAME"] = value; } }
            public string NUM_CAPTION { get { return Get<string>("NUM_CAPTION"); } set { this["NUM_CAPTION"] = value; } }
            public int NUMOBJTYPE_ID { get { return Get<int>("NUMOBJTYPE_ID"); } set { this["NUMOBJTYPE_ID"] = value; } }
            public bool NUM_BY_YEAR { get { return Get<bool>("NUM_BY_YEAR"); } set { this["NUM_BY_YEAR"] = value; } }
            public bool NUM_BY_MEDORG { get { return Get<bool>("NUM_BY_MEDORG"); } set { this["NUM_BY_MEDORG"] = value; } }
            public bool NUM_BY_SUBDOC { get { return Get<bool>("NUM_BY_SUBDOC"); } set { this["NUM_BY_SUBDOC"] = value; } }
        }

        public class NUMERATOR_OBJECT_TYPEDataTable : ClinicDataTable<NUMERATOR_OBJECT_TYPERow>
        {
            public NUMERATOR_OBJECT_TYPEDataTable() : base("NUMERATOR_OBJECT_TYPE")
            {
                // Key is called without the third argument that NUM_ID passes; this table has only
                // a read-only adapter below.
                Key("NUMOBJTYPE_ID", typeof(int));
                Column("NUMOBJTYPE_NAME", typeof(string));
            }
        }

        public class NUMERATOR_OBJECT_TYPERow : ClinicDataRow
        {
            internal NUMERATOR_OBJECT_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
            public int NUMOBJTYPE_ID { get { return Get<int>("NUMOBJTYPE_ID"); } set { this["NUMOBJTYPE_ID"] = value; } }
            public string NUMOBJTYPE_NAME { get { return Get<string>("NUMOBJTYPE_NAME"); } set { this["NUMOBJTYPE_NAME"] = value; } }
        }

        /// <summary>
        /// Шаблоны по видам (1 - заключительный акт)
        /// </summary>
        public class TEMPLATESDataTable : ClinicDataTable<TEMPLATESRow>
        {
            public TEMPLATESDataTable() : base("TEMPLATES")
            {
                // The template type id is the key column itself, with no separate row id.
                Key("TEMP_TYPE_ID", typeof(int));
                Column("TEMP_VALUE", typeof(string));
            }
            /// <summary>
            /// The cast works because this table's row type is TEMPLATESRow, the generic argument
            /// of the base.
            /// </summary>
            public TEMPLATESRow NewTEMPLATESRow() { return (TEMPLATESRow)NewRow(); }
            /// <summary>
            /// The row must come from NewTEMPLATESRow of this same table; DataRowCollection.Add
            /// throws ArgumentException for a row that belongs to another table.
            /// </summary>
            public void AddTEMPLATESRow(TEMPLATESRow _Row) { Rows.Add(_Row); }
        }

        public class TEMPLATESRow : ClinicDataRow
        {
            internal TEMPLATESRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int TEMP_TYPE_ID { get { return Get<int>("TEMP_TYPE_ID"); } set { this["TEMP_TYPE_ID"] = value; } }
            public string TEMP_VALUE { get { return Get<string>("TEMP_VALUE"); } set { this["TEMP_VALUE"] = value; } }
        }

        /// <summary>
        /// Системные опции: подраздел (OPT_KEY), имя, значение текстом и тип значения
        /// </summary>
        public class OPTIONSDataTable : ClinicDataTable<OPTIONSRow>
        {
            public OPTIONSDataTable() : base("OPTIONS")
            {
                // Same flag as NUM_ID; OPTIONSTableAdapter passes true for OPT_ID as well.
                Key("OPT_ID", typeof(int), true);
                Column("OPT_KEY", typeof(string));
                Column("OPT_NAME", typeof(string));
                Column("OPT_VALUE", typeof(string));
                Column("OPT_TYPE", typeof(int));
            }
            /// <summary>
            /// Same pattern as the TEMPLATES helpers: create a row with NewOPTIONSRow, fill it,
            /// then add it.
            /// </summary>
            public OPTIONSRow NewOPTIONSRow() { return (OPTIONSRow)NewRow(); }
            public void AddOPTIONSRow(OPTIONSRow _Row) { Rows.Add(_Row); }
        }

        public class OPTIONSRow : ClinicDataRow
        {
            internal OPTIONSRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int OPT_ID { get { return Get<int>("OPT_ID"); } set { this["OPT_ID"] = value; } }
            public string OPT_KEY { get { return Get<string>("OPT_KEY"); } set { this["OPT_KEY"] = value; } }
            public string OPT_NAME { get { return Get<string>("OPT_NAME"); } set { this["OPT_NAME"] = value; } }
            public string OPT_VALUE { get { return Get<string>("OPT_VALUE"); } set { this["OPT_VALUE"] = value; } }
            public int OPT_TYPE { get { return Get<int>("OPT_TYPE"); } set { this["OPT_TYPE"] = value; } }
        }

        /// <summary>
        /// Ширина столбцов таблиц компонентов
        /// </summary>
        public class TABLE_SETTINGSDataTable : ClinicDataTable<TABLE_SETTINGSRow>
        {
            public TABLE_SETTINGSDataTable() : base("TABLE_SETTINGS")
            {
                // TS_TABLE and TS_COLUMN together name a grid column, and TS_WIDTH is its width.
                Key("TS_ID", typeof(int), true);
                Column("TS_TABLE", typeof(string));
                Column("TS_COLUMN", typeof(string));
                Column("TS_WIDTH", typeof(int));
            }
        }

        public class TABLE_SETTINGSRow : ClinicDataRow
        {
            internal TABLE_SETTINGSRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// The row exposes no TS_ID property; the key is reachable only through the indexer.
            /// </summary>
            public string TS_TABLE { get { return Get<string>("TS_TABLE"); } set { this["TS_TABLE"] = value; } }
            public string TS_COLUMN { get { return Get<string>("TS_COLUMN"); } set { this["TS_COLUMN"] = value; } }
            public int TS_WIDTH { get { return Get<int>("TS_WIDTH"); } set { this["TS_WIDTH"] = value; } }
        }
    }
}

namespace NorbeZa.Clinic.dtsOptionsTableAdapters
{
    public class NUMERATORTableAdapter : ClinicTableAdapter<dtsOptions.NUMERATORDataTable>
    {
        /// <summary>
        /// Every non-key column of NUMERATOR is in the write list, and NUM_ID is passed separately
        /// as the key. Rows come in NUM_ID order.
        /// </summary>
        public NUMERATORTableAdapter()
            : base("SELECT NUM_ID, NUM_NAME, NUM_CAPTION, NUMOBJTYPE_ID, NUM_BY_YEAR, NUM_BY_MEDORG, NUM_BY_SUBDOC FROM NUMERATOR ORDER BY NUM_ID",
                  "NUMERATOR", "NUM_ID", true, "NUM_NAME", "NUM_CAPTION", "NUMOBJTYPE_ID", "NUM_BY_YEAR", "NUM_BY_MEDORG", "NUM_BY_SUBDOC")
        {
        }
    }

    public class NUMERATOR_OBJECT_TYPETableAdapter : ClinicTableAdapter<dtsOptions.NUMERATOR_OBJECT_TYPEDataTable>
    {
        /// <summary>
        /// Only a query reaches the base, with no table name, key or columns.
        /// </summary>
        public NUMERATOR_OBJECT_TYPETableAdapter()
            : base("SELECT NUMOBJTYPE_ID, NUMOBJTYPE_NAME FROM NUMERATOR_OBJECT_TYPE ORDER BY NUMOBJTYPE_ID")
        {
        }
    }

    public class TEMPLATESTableAdapter : ClinicTableAdapter<dtsOptions.TEMPLATESDataTable>
    {
        public TEMPLATESTableAdapter()
            : base("SELECT TEMP_TYPE_ID, TEMP_VALUE FROM TEMPLATES", "TEMPLATES", "TEMP_TYPE_ID", false, "TEMP_VALUE")
        {
        }

        /// <summary>
        /// Reads one template type; an unknown type leaves the table without a row for it.
        /// </summary>
        public int Fill(dtsOptions.TEMPLATESDataTable _Table, int _TempType_ID)
        {
            return FillBy(_Table, "SELECT TEMP_TYPE_ID, TEMP_VALUE FROM TEMPLATES WHERE TEMP_TYPE_ID = @TEMP_TYPE_ID", "@TEMP_TYPE_ID", _TempType_ID);
        }
    }

    public class OPTIONSTableAdapter : ClinicTableAdapter<dtsOptions.OPTIONSDataTable>
    {
        public OPTIONSTableAdapter()
            : base("SELECT OPT_ID, OPT_KEY, OPT_NAME, OPT_VALUE, OPT_TYPE FROM OPTIONS", "OPTIONS", "OPT_ID", true, "OPT_KEY", "OPT_NAME", "OPT_VALUE", "OPT_TYPE")
        {
        }

        /// <summary>
        /// COUNT(*) returns one row even on an empty table, so the scalar is 0 rather than null.
        /// </summary>
        public int Count()
        {
            return Convert.ToInt32(ExecuteScalar("SELECT COUNT(*) FROM OPTIONS"));
        }

        /// <summary>
        /// DELETE without WHERE clears the whole OPTIONS table in the database; the in-memory
        /// OPTIONSDataTable is not changed by this call.
        /// </summary>
        public int DeleteAll()
        {
            return ExecuteNonQuery("DELETE FROM OPTIONS");
        }
    }

    public class TABLE_SETTINGSTableAdapter : ClinicTableAdapter<dtsOptions.TABLE_SETTINGSDataTable>
    {
        /// <summary>
        /// Column widths are read in no particular order, since the query has no ORDER BY.
        /// </summary>
        public TABLE_SETTINGSTableAdapter()
            : base("SELECT TS_ID, TS_TABLE, TS_COLUMN, TS_WIDTH FROM TABLE_SETTINGS", "TABLE_SETTINGS", "TS_ID", true, "TS_TABLE", "TS_COLUMN", "TS_WIDTH")
        {
        }
    }
}
