/*
 * Defines a dataset of twelve single-column tables, each meant to hold the distinct values of one
 * column of one database table. Each table's name joins the source table name and the column name.
 * For example, PERSON_PER_PAS_ORG holds the values of PER_PAS_ORG from PERSON.
 * AutoCompleteDataTable gives every table a single string column. Each matching adapter passes
 * ClinicTableAdapter a query that selects that column by the same name, leaves out NULL and empty
 * values, removes duplicates and sorts the result.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Списки автозаполнения: в таблице X_COL - различные значения столбца COL таблицы X
    /// </summary>
    [Serializable]
    public class dtsAutoComplete : DataSet
    {
        /// <summary>
        /// Each field is assigned once in the constructor and returned by the property of the same
        /// name.
        /// </summary>
        private PERSON_PER_PAS_ORGDataTable tablePERSON_PER_PAS_ORG;
        private PERSON_PER_PROFESSIONDataTable tablePERSON_PER_PROFESSION;
        private PERSON_PER_OMS_ORGDataTable tablePERSON_PER_OMS_ORG;
        private POST_POST_DEPARTMENTDataTable tablePOST_POST_DEPARTMENT;
        private POST_POST_NAMEDataTable tablePOST_POST_NAME;
        private MED_REFERENCE_SPORT_MR_SPORT_SECTIONDataTable tableMED_REFERENCE_SPORT_MR_SPORT_SECTION;
        private MED_REFERENCE_SPA_MR_SPA_NAMEDataTable tableMED_REFERENCE_SPA_MR_SPA_NAME;
        private MED_REFERENCE_DRIVE_MR_DRIVE_ACCESSDataTable tableMED_REFERENCE_DRIVE_MR_DRIVE_ACCESS;
        private ADDRESS_ADDR_AREADataTable tableADDRESS_ADDR_AREA;
        private ADDRESS_ADDR_REGIONDataTable tableADDRESS_ADDR_REGION;
        private ADDRESS_ADDR_STREETDataTable tableADDRESS_ADDR_STREET;
        private ADDRESS_ADDR_TOWNDataTable tableADDRESS_ADDR_TOWN;

        /// <summary>
        /// Each table is created and added to Tables, so the typed properties and the Tables
        /// collection refer to the same instances.
        /// </summary>
        public dtsAutoComplete()
        {
            DataSetName = "dtsAutoComplete";
            tablePERSON_PER_PAS_ORG = new PERSON_PER_PAS_ORGDataTable();
            Tables.Add(tablePERSON_PER_PAS_ORG);
            tablePERSON_PER_PROFESSION = new PERSON_PER_PROFESSIONDataTable();
            Tables.Add(tablePERSON_PER_PROFESSION);
            tablePERSON_PER_OMS_ORG = new PERSON_PER_OMS_ORGDataTable();
            Tables.Add(tablePERSON_PER_OMS_ORG);
            tablePOST_POST_DEPARTMENT = new POST_POST_DEPARTMENTDataTable();
            Tables.Add(tablePOST_POST_DEPARTMENT);
            tablePOST_POST_NAME = new POST_POST_NAMEDataTable();
            Tables.Add(tablePOST_POST_NAME);
            tableMED_REFERENCE_SPORT_MR_SPORT_SECTION = new MED_REFERENCE_SPORT_MR_SPORT_SECTIONDataTable();
            Tables.Add(tableMED_REFERENCE_SPORT_MR_SPORT_SECTION);
            tableMED_REFERENCE_SPA_MR_SPA_NAME = new MED_REFERENCE_SPA_MR_SPA_NAMEDataTable();
            Tables.Add(tableMED_REFERENCE_SPA_MR_SPA_NAME);
            tableMED_REFERENCE_DRIVE_MR_DRIVE_ACCESS = new MED_REFERENCE_DRIVE_MR_DRIVE_ACCESSDataTable();
            Tables.Add(tableMED_REFERENCE_DRIVE_MR_DRIVE_ACCESS);
            tableADDRESS_ADDR_AREA = new ADDRESS_ADDR_AREADataTable();
            Tables.Add(tableADDRESS_ADDR_AREA);
            tableADDRESS_ADDR_REGION = new ADDRESS_ADDR_REGIONDataTable();
            Tables.Add(tableADDRESS_ADDR_REGION);
            tableADDRESS_ADDR_STREET = new ADDRESS_ADDR_STREETDataTable();
            Tables.Add(tableADDRESS_ADDR_STREET);
            tableADDRESS_ADDR_TOWN = new ADDRESS_ADDR_TOWNDataTable();
            Tables.Add(tableADDRESS_ADDR_TOWN);
        }

        /// <summary>
        /// The getters return the fields set in the constructor and create nothing.
        /// </summary>
        public PERSON_PER_PAS_ORGDataTable PERSON_PER_PAS_ORG { get { return tablePERSON_PER_PAS_ORG; } }
        public PERSON_PER_PROFESSIONDataTable PERSON_PER_PROFESSION { get { return tablePERSON_PER_PROFESSION; } }
        public PERSON_PER_OMS_ORGDataTable PERSON_PER_OMS_ORG { get { return tablePERSON_PER_OMS_ORG; } }
        public POST_POST_DEPARTMENTDataTable POST_POST_DEPARTMENT { get { return tablePOST_POST_DEPARTMENT; } }
        public POST_POST_NAMEDataTable POST_POST_NAME { get { return tablePOST_POST_NAME; } }
        public MED_REFERENCE_SPORT_MR_SPORT_SECTIONDataTable MED_REFERENCE_SPORT_MR_SPORT_SECTION { get { return tableMED_REFERENCE_SPORT_MR_SPORT_SECTION; } }
        public MED_REFERENCE_SPA_MR_SPA_NAMEDataTable MED_REFERENCE_SPA_MR_SPA_NAME { get { return tableMED_REFERENCE_SPA_MR_SPA_NAME; } }
        public MED_REFERENCE_DRIVE_MR_DRIVE_ACCESSDataTable MED_REFERENCE_DRIVE_MR_DRIVE_ACCESS { get { return tableMED_REFERENCE_DRIVE_MR_DRIVE_ACCESS; } }
        public ADDRESS_ADDR_AREADataTable ADDRESS_ADDR_AREA { get { return tableADDRESS_ADDR_AREA; } }
        public ADDRESS_ADDR_REGIONDataTable ADDRESS_ADDR_REGION { get { return tableADDRESS_ADDR_REGION; } }
        public ADDRESS_ADDR_STREETDataTable ADDRESS_ADDR_STREET { get { return tableADDRESS_ADDR_STREET; } }
        public ADDRESS_ADDR_TOWNDataTable ADDRESS_ADDR_TOWN { get { return tableADDRESS_ADDR_TOWN; } }

        /// <summary>
        /// Таблица из одного столбца значений
        /// </summary>
        public class AutoCompleteDataTable : ClinicDataTable<AutoCompleteRow>
        {
            /// <summary>
            /// Only the derived table classes can call this constructor, and each passes its table
            /// name and the name of the one string column added through Column.
            /// </summary>
            protected AutoCompleteDataTable(string _TableName, string _ColumnName) : base(_TableName)
            {
                Column(_ColumnName, typeof(string));
            }
        }

        /// <summary>
        /// All twelve tables share this row type, which has no typed accessors, so the value is
        /// read by column name.
        /// </summary>
        public class AutoCompleteRow : ClinicDataRow
        {
            /// <summary>
            /// DataRow construction needs the DataRowBuilder that the table provides.
            /// </summary>
            internal AutoCompleteRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// The column name, PER_PAS_ORG, must match the column selected by
        /// PERSON_PER_PAS_ORGTableAdapter.
        /// </summary>
        public class PERSON_PER_PAS_ORGDataTable : AutoCompleteDataTable { public PERSON_PER_PAS_ORGDataTable() : base("PERSON_PER_PAS_ORG", "PER_PAS_ORG") { } }
        public class PERSON_PER_PROFESSIONDataTable : AutoCompleteDataTable { public PERSON_PER_PROFESSIONDataTable() : base("PERSON_PER_PROFESSION", "PER_PROFESSION") { } }
        public class PERSON_PER_OMS_ORGDataTable : AutoCompleteDataTable { public PERSON_PER_OMS_ORGDataTable() : base("PERSON_PER_OMS_ORG", "PER_OMS_ORG") { } }
        /// <summary>
        /// The two POST tables take department and post names from the same source table.
        /// </summary>
        public class POST_POST_DEPARTMENTDataTable : AutoCompleteDataTable { public POST_POST_DEPARTMENTDataTable() : base("POST_POST_DEPARTMENT", "POST_DEPARTMENT") { } }
        public class POST_POST_NAMEDataTable : AutoCompleteDataTable { public POST_POST_NAMEDataTable() : base("POST_POST_NAME", "POST_NAME") { } }
        /// <summary>
        /// The three MED_REFERENCE tables each read one column from a different reference table.
        /// </summary>
        public class MED_REFERENCE_SPORT_MR_SPORT_SECTIONDataTable : AutoCompleteDataTable { public MED_REFERENCE_SPORT_MR_SPORT_SECTIONDataTable() : base("MED_REFERENCE_SPORT_MR_SPORT_SECTION", "MR_SPORT_SECTION") { } }
        public class MED_REFERENCE_SPA_MR_SPA_NAMEDataTable : AutoCompleteDataTable { public MED_REFERENCE_SPA_MR_SPA_NAMEDataTable() : base("MED_REFERENCE_SPA_MR_SPA_NAME", "MR_SPA_NAME") { } }
        public class MED_REFERENCE_DRIVE_MR_DRIVE_ACCESSDataTable : AutoCompleteDataTable { public MED_REFERENCE_DRIVE_MR_DRIVE_ACCESSDataTable() : base("MED_REFERENCE_DRIVE_MR_DRIVE_ACCESS", "MR_DRIVE_ACCESS") { } }
        /// <summary>
        /// The four ADDRESS tables each take one address part from the ADDRESS table.
        /// </summary>
        public class ADDRESS_ADDR_AREADataTable : AutoCompleteDataTable { public ADDRESS_ADDR_AREADataTable() : base("ADDRESS_ADDR_AREA", "ADDR_AREA") { } }
        public class ADDRESS_ADDR_REGIONDataTable : AutoCompleteDataTable { public ADDRESS_ADDR_REGIONDataTable() : base("ADDRESS_ADDR_REGION", "ADDR_REGION") { } }
        public class ADDRESS_ADDR_STREETDataTable : AutoCompleteDataTable { public ADDRESS_ADDR_STREETDataTable() : base("ADDRESS_ADDR_STREET", "ADDR_STREET") { } }
        public class ADDRESS_ADDR_TOWNDataTable : AutoCompleteDataTable { public ADDRESS_ADDR_TOWNDataTable() : base("ADDRESS_ADDR_TOWN", "ADDR_TOWN") { } }
    }
}

namespace NorbeZa.Clinic.dtsAutoCompleteTableAdapters
{
    /// <summary>
    /// Each adapter is typed to its table class and passes its query to the ClinicTableAdapter
    /// base.
    /// </summary>
    public class PERSON_PER_PAS_ORGTableAdapter : ClinicTableAdapter<dtsAutoComplete.PERSON_PER_PAS_ORGDataTable>
    {
        /// <summary>
        /// For values "A", NULL, "", "B" and "A", the WHERE clause drops NULL and "", DISTINCT
        /// merges the two "A", and ORDER BY returns "A" then "B".
        /// </summary>
        public PERSON_PER_PAS_ORGTableAdapter() : base("SELECT DISTINCT PER_PAS_ORG FROM PERSON WHERE PER_PAS_ORG IS NOT NULL AND PER_PAS_ORG <> '' ORDER BY PER_PAS_ORG") { }
    }

    public class PERSON_PER_PROFESSIONTableAdapter : ClinicTableAdapter<dtsAutoComplete.PERSON_PER_PROFESSIONDataTable>
    {
        public PERSON_PER_PROFESSIONTableAdapter() : base("SELECT DISTINCT PER_PROFESSION FROM PERSON WHERE PER_PROFESSION IS NOT NULL AND PER_PROFESSION <> '' ORDER BY PER_PROFESSION") { }
    }

    public class PERSON_PER_OMS_ORGTableAdapter : ClinicTableAdapter<dtsAutoComplete.PERSON_PER_OMS_ORGDataTable>
    {
        public PERSON_PER_OMS_ORGTableAdapter() : base("SELECT DISTINCT PER_OMS_ORG FROM PERSON WHERE PER_OMS_ORG IS NOT NULL AND PER_OMS_ORG <> '' ORDER BY PER_OMS_ORG") { }
    }

    public class POST_POST_DEPARTMENTTableAdapter : ClinicTableAdapter<dtsAutoComplete.POST_POST_DEPARTMENTDataTable>
    {
        /// <summary>
        /// This follows the same pattern as the PERSON queries, applied to POST.
        /// </summary>
        public POST_POST_DEPARTMENTTableAdapter() : base("SELECT DISTINCT POST_DEPARTMENT FROM POST WHERE POST_DEPARTMENT IS NOT NULL AND POST_DEPARTMENT <> '' ORDER BY POST_DEPARTMENT") { }
    }

    public class POST_POST_NAMETableAdapter : ClinicTableAdapter<dtsAutoComplete.POST_POST_NAMEDataTable>
    {
        public POST_POST_NAMETableAdapter() : base("SELECT DISTINCT POST_NAME FROM POST WHERE POST_NAME IS NOT NULL AND POST_NAME <> '' ORDER BY POST_NAME") { }
    }

    public class MED_REFERENCE_SPORT_MR_SPORT_SECTIONTableAdapter : ClinicTableAdapter<dtsAutoComplete.MED_REFERENCE_SPORT_MR_SPORT_SECTIONDataTable>
    {
        /// <summary>
        /// The query reads only MED_REFERENCE_SPORT, so sport sections come from sport references
        /// alone.
        /// </summary>
        public MED_REFERENCE_SPORT_MR_SPORT_SECTIONTableAdapter() : base("SELECT DISTINCT MR_SPORT_SECTION FROM MED_REFERENCE_SPORT WHERE MR_SPORT_SECTION IS NOT NULL AND MR_SPORT_SECTION <> '' ORDER BY MR_SPORT_SECTION") { }
    }

    public class MED_REFERENCE_SPA_MR_SPA_NAMETableAdapter : ClinicTableAdapter<dtsAutoComplete.MED_REFERENCE_SPA_MR_SPA_NAMEDataTable>
    {
        public MED_REFERENCE_SPA_MR_SPA_NAMETableAdapter() : base("SELECT DISTINCT MR_SPA_NAME FROM MED_REFERENCE_SPA WHERE MR_SPA_NAME IS NOT NULL AND MR_SPA_NAME <> '' ORDER BY MR_SPA_NAME") { }
    }

    public class MED_REFERENCE_DRIVE_MR_DRIVE_ACCESSTableAdapter : ClinicTableAdapter<dtsAutoComplete.MED_REFERENCE_DRIVE_MR_DRIVE_ACCESSDataTable>
    {
        public MED_REFERENCE_DRIVE_MR_DRIVE_ACCESSTableAdapter() : base("SELECT DISTINCT MR_DRIVE_ACCESS FROM MED_REFERENCE_DRIVE WHERE MR_DRIVE_ACCESS IS NOT NULL AND MR_DRIVE_ACCESS <> '' ORDER BY MR_DRIVE_ACCESS") { }
    }

    public class ADDRESS_ADDR_AREATableAdapter : ClinicTableAdapter<dtsAutoComplete.ADDRESS_ADDR_AREADataTable>
    {
        /// <summary>
        /// Each ADDRESS adapter runs its own query, so the four lists are filled independently.
        /// </summary>
        public ADDRESS_ADDR_AREATableAdapter() : base("SELECT DISTINCT ADDR_AREA FROM ADDRESS WHERE ADDR_AREA IS NOT NULL AND ADDR_AREA <> '' ORDER BY ADDR_AREA") { }
    }

    public class ADDRESS_ADDR_REGIONTableAdapter : ClinicTableAdapter<dtsAutoComplete.ADDRESS_ADDR_REGIONDataTable>
    {
        public ADDRESS_ADDR_REGIONTableAdapter() : base("SELECT DISTINCT ADDR_REGION FROM ADDRESS WHERE ADDR_REGION IS NOT NULL AND ADDR_REGION <> '' ORDER BY ADDR_REGION") { }
    }

    public class ADDRESS_ADDR_STREETTableAdapter : ClinicTableAdapter<dtsAutoComplete.ADDRESS_ADDR_STREETDataTable>
    {
        public ADDRESS_ADDR_STREETTableAdapter() : base("SELECT DISTINCT ADDR_STREET FROM ADDRESS WHERE ADDR_STREET IS NOT NULL AND ADDR_STREET <> '' ORDER BY ADDR_STREET") { }
    }

    public class ADDRESS_ADDR_TOWNTableAdapter : ClinicTableAdapter<dtsAutoComplete.ADDRESS_ADDR_TOWNDataTable>
    {
        /// <summary>
        /// Town names are filtered and sorted in the same way as the other address parts.
        /// </summary>
        public ADDRESS_ADDR_TOWNTableAdapter() : base("SELECT DISTINCT ADDR_TOWN FROM ADDRESS WHERE ADDR_TOWN IS NOT NULL AND ADDR_TOWN <> '' ORDER BY ADDR_TOWN") { }
    }
}
