/*
 * Holds the typed tables that reports print from and puts them into one DataSet. The constructor
 * creates each table object and adds it to Tables, and the typed properties find the same objects
 * again by name, so a table's name and its property key must agree. The tables of the request
 * medical report are declared column by column on ClinicDataTable and filled by the adapters in
 * dtsReportsTableAdapters, one SELECT per table. All of them except MedicalProfOsmotr carry
 * PER_ID, which ties one person's rows together across the tables.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Данные отчетов: таблицы DogovorInfo, SoglasieVac, MedicalRef_Ambulator (их части - в dtsReports.*.Designer.cs)
    /// и таблицы отчета о медосмотре по заявке (RepForm), которые заполняют адаптеры dtsReportsTableAdapters
    /// </summary>
    public partial class dtsReports
    {
        /// <summary>
        /// Adds eleven tables. DataTableCollection.Add throws DuplicateNameException when two
        /// tables share a TableName, so every new table needs a name of its own. The order of the
        /// calls fixes each table's index in Tables.
        /// </summary>
        public dtsReports()
        {
            // DataSetName becomes the root element name when the set is written as XML.
            DataSetName = "dtsReports";
            Tables.Add(new DogovorInfoDataTable());
            Tables.Add(new SoglasieVacDataTable());
            Tables.Add(new MedicalRef_AmbulatorDataTable());
            Tables.Add(new AmbulatorDataTable());
            Tables.Add(new GunDataTable());
            Tables.Add(new MedicalProfOsmotrDataTable());
            Tables.Add(new MedicalProfOsmotr_AmbulatorDataTable());
            Tables.Add(new PassportDataTable());
            Tables.Add(new TransportDataTable());
            Tables.Add(new BegunokDataTable());
            Tables.Add(new ProfOsmotr_HazardsDataTable());
        }

        /// <summary>
        /// Each property looks its table up by name on every call and then casts it. The
        /// DataTableCollection indexer returns null for an unknown name, so a key here that differs
        /// from the TableName set by the table's constructor makes the property return null instead
        /// of throwing.
        /// </summary>
        public DogovorInfoDataTable DogovorInfo { get { return (DogovorInfoDataTable)Tables["DogovorInfo"]; } }
        public SoglasieVacDataTable SoglasieVac { get { return (SoglasieVacDataTable)Tables["SoglasieVac"]; } }
        public MedicalRef_AmbulatorDataTable MedicalRef_Ambulator { get { return (MedicalRef_AmbulatorDataTable)Tables["MedicalRef_Ambulator"]; } }
        public AmbulatorDataTable Ambulator { get { return (AmbulatorDataTable)Tables["Ambulator"]; } }
        public GunDataTable Gun { get { return (GunDataTable)Tables["Gun"]; } }
        public MedicalProfOsmotrDataTable MedicalProfOsmotr { get { return (MedicalProfOsmotrDataTable)Tables["MedicalProfOsmotr"]; } }
        public MedicalProfOsmotr_AmbulatorDataTable MedicalProfOsmotr_Ambulator { get { return (MedicalProfOsmotr_AmbulatorDataTable)Tables["MedicalProfOsmotr_Ambulator"]; } }
        public PassportDataTable Passport { get { return (PassportDataTable)Tables["Passport"]; } }
        public TransportDataTable Transport { get { return (TransportDataTable)Tables["Transport"]; } }
        public BegunokDataTable Begunok { get { return (BegunokDataTable)Tables["Begunok"]; } }
        public ProfOsmotr_HazardsDataTable ProfOsmotr_Hazards { get { return (ProfOsmotr_HazardsDataTable)Tables["ProfOsmotr_Hazards"]; } }

        #region Части таблиц DogovorInfo, SoglasieVac, MedicalRef_Ambulator, которых нет во фрагментах
        public partial class DogovorInfoDataTable
        {
            /// <summary>
            /// One DataColumn field per DogovorInfo column, named "column" plus the column name,
            /// for example columnPER_ID for PER_ID. The LEG_PER_ fields repeat the PER_ person
            /// fields a second time, address IDs included.
            /// </summary>
            private DataColumn columnPER_ID, columnBGROUP_ID, columnBEN_ID, columnPOST_ID, columnDIS_ID, columnPER_SURNAME,
                columnPER_NAME, columnPER_PATRONIMIC, columnPER_SEX, columnPER_BORN_DATE, columnPER_PAS_SERIAL,
                columnPER_PAS_NUMBER, columnPER_PAS_DATE, columnPER_PAS_ORG, columnPER_SNILS, columnPER_OMS_NUMBER,
                columnPER_OMS_ORG, columnPER_BENEFIT_DOC, columnPER_PROFESSION, columnPER_DEPENDENT,
                columnPERSON_DOC_TYPE_ID, columnPER_DOC_SERIAL, columnPER_DOC_NUMBER, columnPER_DOC_DATE, columnPER_DOC_ORG,
                columnPER_AMB_NUMBER, columnPER_INPUT_DATE, columnPOST_NAME, columnPOST_DEPARTMENT, columnPOST_PHONE,
                columnORG_ID, columnORG_NAME, columnORG_FORM, columnORG_OGRN, columnORG_INN, columnORG_KPP, columnORG_IP,
                columnORG_OKVED, columnORG_OKPO, columnMEDORG_ID, columnMEDORG_NAME, columnMEDORG_LICENSE,
                columnMEDORG_DIRECTOR_POS, columnMEDORG_DIRECTOR_FIO, columnMEDORG_INN, columnMEDORG_KPP, columnMEDORG_OGRN,
                columnMEDORG_OKVED, columnMO_ORG_ID, columnMEDORG_LEGAL_ADDR, columnPERSON_LIVE_ADDR, columnPERSON_REG_ADDR,
                columnDOC_COMMENT, columnDOC_NUMBER, columnDOC_SUM_DISCOUNT, columnDOC_SUM, columnDOC_DISCOUNT,
                columnDISC_NAME, columnDISC_VALUE, columnSERVICE_NAME, columnDOC_SUM_DISCOUNT_STR, columnDOC_SUM_STR,
                columnMEDORG_FOR_CONTRACT, columnORG_LEGAL_ADDR, columnORG_POST_ADDR, columnDOC_DATE, columnDOCTYPE_ID,
                columnPER_DOCTYPE_NAME, columnPER_PHONE, columnLEG_PER_NAME, columnLEG_PER_PATRONIMIC,
                columnLEG_PER_BORN_DATE, columnLEG_PER_PAS_DATE, columnLEG_PER_PAS_SERIAL, columnLEG_PER_PAS_NUMBER,
                columnLEG_PER_PAS_ORG, columnLEG_PER_DOCTYPE_NAME, columnLEG_PER_DOC_DATE, columnLEG_PER_DOC_SERIAL,
                columnLEG_PER_DOC_NUMBER, columnLEG_PER_DOC_ORG, columnLEG_PERSON_LIVE_ADDR, columnLEG_PERSON_REG_ADDR,
                columnLEG_PER_SEX, columnLEG_PER_SNILS, columnLEG_PER_PHONE, columnLEG_PER_SURNAME, columnPER_LIVE_ADDR_ID,
                columnPER_REG_ADDR_ID, columnLEG_PER_LIVE_ADDR_ID, columnLEG_PER_REG_ADDR_ID, columnMEDORG_NAME_SHORT,
                columnDOC_CONT_NUMBER, columnDOC_CONT_DATE, columnDOC_CONT_DATE_END, columnDOC_CONT_PERIOD,
                columnSERVICE_LIST, columnBRA_NAME, columnBRA_POST_ADDR, columnMEDORG_PAY_REQ, columnMEDORG_LICENSE_CONT;

            /// <summary>
            /// TableName has to stay "DogovorInfo", because the dtsReports.DogovorInfo property
            /// finds this table by that string. It is set before InitClass runs.
            /// </summary>
            public DogovorInfoDataTable()
            {
                TableName = "DogovorInfo";
                InitClass();
            }

            /// <summary>
            /// Four events of DogovorInfoRowChangeEventHandler type. Their argument carries the row
            /// as a DogovorInfoRow.
            /// </summary>
            public event DogovorInfoRowChangeEventHandler DogovorInfoRowChanging, DogovorInfoRowChanged, DogovorInfoRowDeleting, DogovorInfoRowDeleted;

            /// <summary>
            /// DataTable.Clone and Copy get their new table from CreateInstance. Returning a
            /// DogovorInfoDataTable keeps the copy typed, and because it runs this constructor, the
            /// copy gets the same table name.
            /// </summary>
            protected override DataTable CreateInstance() { return new DogovorInfoDataTable(); }
        }

        public partial class SoglasieVacDataTable
        {
            public SoglasieVacDataTable()
            {
                // Must match the "SoglasieVac" key of the dtsReports.SoglasieVac property.
                TableName = "SoglasieVac";
                InitClass();
            }

            public event SoglasieVacRowChangeEventHandler SoglasieVacRowChanging, SoglasieVacRowChanged, SoglasieVacRowDeleting, SoglasieVacRowDeleted;

            /// <summary>
            /// Clone and Copy go through this override, so they produce a SoglasieVacDataTable
            /// named by its constructor.
            /// </summary>
            protected override DataTable CreateInstance() { return new SoglasieVacDataTable(); }
        }

        public partial class MedicalRef_AmbulatorDataTable
        {
            /// <summary>
            /// DataColumn fields named "column" plus the column name, one per MedicalRef_Ambulator
            /// column.
            /// </summary>
            private DataColumn columnMEDORG_SHORT_NAME, columnMEDORG_LICENSE, columnMEDORG_NAME, columnMEDORG_OGRN,
                columnMEDORG_OKPO, columnMEDORG_LEGAL_ADDR, columnMEDORG_POST_ADDR, columnPER_SURNAME, columnPER_NAME,
                columnPER_PATRONIMIC, columnPER_SEX, columnPER_BORN_DATE, columnPER_PAS_SERIAL, columnPER_PAS_NUMBER,
                columnPER_PAS_DATE, columnPER_PAS_ORG, columnPER_BENEFIT_DOC, columnPER_PROFESSION, columnPER_DEPENDENT,
                columnPERSON_REG_ADDR, columnPERSON_LIVE_ADDR, columnPER_LIVE_ADDR_PHONE, columnPER_OMS_NUMBER,
                columnPER_OMS_ORG, columnPER_SNILS, columnPOST_NAME, columnPOST_DEPARTMENT, columnPOST_PHONE,
                columnORG_NAME, columnDIS_NAME, columnBEN_NAME, columnBEN_CODE, columnBGROUP_NAME, columnDRUGINT_NAME,
                columnPER_ID, columnPER_AMB_NUMBER, columnPER_INPUT_DATE, columnCOMMISSION_NAME;

            public MedicalRef_AmbulatorDataTable()
            {
                // Must match the key of the dtsReports.MedicalRef_Ambulator property, or that
                // property returns null.
                TableName = "MedicalRef_Ambulator";
                InitClass();
            }
        }

        /// <summary>
        /// DataRow can only be built from a DataRowBuilder, which the table supplies when it
        /// creates a row. Because the constructors are internal, code outside this assembly cannot
        /// create these rows directly.
        /// </summary>
        public class DogovorInfoRow : DataRow { internal DogovorInfoRow(DataRowBuilder _Builder) : base(_Builder) { } }
        public class SoglasieVacRow : DataRow { internal SoglasieVacRow(DataRowBuilder _Builder) : base(_Builder) { } }
        public class MedicalRef_AmbulatorRow : DataRow { internal MedicalRef_AmbulatorRow(DataRowBuilder _Builder) : base(_Builder) { } }

        /// <summary>
        /// Handler types for the typed row events. Each takes the matching event argument class
        /// below.
        /// </summary>
        public delegate void DogovorInfoRowChangeEventHandler(object sender, DogovorInfoRowChangeEvent e);
        public delegate void SoglasieVacRowChangeEventHandler(object sender, SoglasieVacRowChangeEvent e);
        public delegate void MedicalRef_AmbulatorRowChangeEventHandler(object sender, MedicalRef_AmbulatorRowChangeEvent e);

        public class DogovorInfoRowChangeEvent : DataRowChangeEventArgs
        {
            /// <summary>
            /// Passes the row and action to DataRowChangeEventArgs. The base Row property still
            /// returns a plain DataRow, so handlers must cast it to reach the typed row.
            /// </summary>
            public DogovorInfoRowChangeEvent(DogovorInfoRow _Row, DataRowAction _Action) : base(_Row, _Action) { }
        }

        public class SoglasieVacRowChangeEvent : DataRowChangeEventArgs
        {
            public SoglasieVacRowChangeEvent(SoglasieVacRow _Row, DataRowAction _Action) : base(_Row, _Action) { }
        }

        public class MedicalRef_AmbulatorRowChangeEvent : DataRowChangeEventArgs
        {
            public MedicalRef_AmbulatorRowChangeEvent(MedicalRef_AmbulatorRow _Row, DataRowAction _Action) : base(_Row, _Action) { }
        }
        #endregion

        #region Таблицы отчета о медосмотре по заявке (строка на лицо заявки, кроме MedicalProfOsmotr - заголовка отчета)
        /// <summary>
        /// Лица заявки: данные амбулаторной карты и место работы
        /// </summary>
        public class AmbulatorDataTable : ClinicDataTable<AmbulatorRow>
        {
            /// <summary>
            /// The column names and types follow the SELECT list of AmbulatorTableAdapter,
            /// including the computed PERSON_LIVE_ADDR and the PER_PHONE alias for the phone of the
            /// live address. MI_REQ_CONT_NUM is the person's number within the request and is the
            /// column the adapter orders by.
            /// </summary>
            public AmbulatorDataTable() : base("Ambulator")
            {
                Column("MI_REQ_CONT_NUM", typeof(int));
                Column("PER_ID", typeof(int));
                Column("PER_AMB_NUMBER", typeof(int));
                Column("PER_SURNAME", typeof(string));
                Column("PER_NAME", typeof(string));
                Column("PER_PATRONIMIC", typeof(string));
                Column("PER_SEX", typeof(string));
                Column("PER_BORN_DATE", typeof(DateTime));
                Column("PERSON_LIVE_ADDR", typeof(string));
                Column("PER_PHONE", typeof(string));
                Column("ORG_NAME", typeof(string));
                Column("POST_NAME", typeof(string));
                Column("POST_DEPARTMENT", typeof(string));
            }
        }

        /// <summary>
        /// Лица заявки: данные для справки на оружие
        /// </summary>
        public class GunDataTable : ClinicDataTable<GunRow>
        {
            /// <summary>
            /// PERSON_REG_ADDR holds the registration address as the adapter formats it with
            /// dbo.ADDRESS_NAME. There is no ordering column here, so row order is whatever order
            /// the fill produced.
            /// </summary>
            public GunDataTable() : base("Gun")
            {
                Column("PER_ID", typeof(int));
                Column("PER_SURNAME", typeof(string));
                Column("PER_NAME", typeof(string));
                Column("PER_PATRONIMIC", typeof(string));
                Column("PER_BORN_DATE", typeof(DateTime));
                Column("PERSON_REG_ADDR", typeof(string));
            }
        }

        /// <summary>
        /// Заголовок отчета: организация заявки, медицинская организация и поликлиника, проводящие медосмотр
        /// </summary>
        public class MedicalProfOsmotrDataTable : ClinicDataTable<MedicalProfOsmotrRow>
        {
            /// <summary>
            /// Holds the report header, not a row per person. Because the adapter selects from
            /// MEDINSPECTION_REQUEST with LEFT JOINs, a request with no organization, medical
            /// organization or branch still gives a row, with nulls in those columns.
            /// </summary>
            public MedicalProfOsmotrDataTable() : base("MedicalProfOsmotr")
            {
                Column("MI_REQ_ID", typeof(int));
                Column("ORG_NAME", typeof(string));
                Column("ORG_LEGAL_ADDR", typeof(string));
                Column("MEDORG_NAME", typeof(string));
                Column("MEDORG_LICENSE", typeof(string));
                Column("MEDORG_LEGAL_ADDR", typeof(string));
                Column("MEDORG_DIRECTOR_POS", typeof(string));
                Column("MEDORG_DIRECTOR_FIO", typeof(string));
                Column("BRA_NAME", typeof(string));
                Column("BRA_POST_ADDR", typeof(string));
            }
        }

        /// <summary>
        /// Лица заявки: СНИЛС, полис ОМС, профессия
        /// </summary>
        public class MedicalProfOsmotr_AmbulatorDataTable : ClinicDataTable<MedicalProfOsmotr_AmbulatorRow>
        {
            /// <summary>
            /// One row per person of the request. The columns are taken straight from PERSON,
            /// without joins.
            /// </summary>
            public MedicalProfOsmotr_AmbulatorDataTable() : base("MedicalProfOsmotr_Ambulator")
            {
                Column("PER_ID", typeof(int));
                Column("PER_SNILS", typeof(string));
                Column("PER_OMS_NUMBER", typeof(string));
                Column("PER_OMS_ORG", typeof(string));
                Column("PER_PROFESSION", typeof(string));
            }
        }

        /// <summary>
        /// Лица заявки: документ, удостоверяющий личность, и адрес регистрации
        /// </summary>
        public class PassportDataTable : ClinicDataTable<PassportRow>
        {
            /// <summary>
            /// PER_DOCTYPE_NAME comes from a LEFT JOIN, so it is null when a person has no document
            /// type set. The passport fields themselves come from PERSON.
            /// </summary>
            public PassportDataTable() : base("Passport")
            {
                Column("PER_ID", typeof(int));
                Column("PER_DOCTYPE_NAME", typeof(string));
                Column("PER_PAS_SERIAL", typeof(string));
                Column("PER_PAS_NUMBER", typeof(string));
                Column("PER_PAS_DATE", typeof(DateTime));
                Column("PER_PAS_ORG", typeof(string));
                Column("PERSON_REG_ADDR", typeof(string));
            }
        }

        /// <summary>
        /// Справки на права (DocType.DriveRef) лиц заявки
        /// </summary>
        public class TransportDataTable : ClinicDataTable<TransportRow>
        {
            /// <summary>
            /// Has one row per document rather than per person: a person with two such documents
            /// gets two rows, and a person with none gets no row. DOC_NUMBER is decimal, matching
            /// DOCUMENT.DOC_NUMBER in the requests set.
            /// </summary>
            public TransportDataTable() : base("Transport")
            {
                Column("PER_ID", typeof(int));
                Column("DOC_NUMBER", typeof(decimal));
                Column("DOC_DATE", typeof(DateTime));
            }
        }

        /// <summary>
        /// Бегунок: осмотры врачей и обследования, назначенные лицу по вредностям его должности
        /// </summary>
        public class BegunokDataTable : ClinicDataTable<BegunokRow>
        {
            /// <summary>
            /// INSPTYPE_ID separates doctor examinations from the other inspections.
            /// Begunok1TableAdapter and Begunok2TableAdapter each fill one of these two sets into a
            /// table of this type.
            /// </summary>
            public BegunokDataTable() : base("Begunok")
            {
                Column("PER_ID", typeof(int));
                Column("INSPTYPE_ID", typeof(int));
                Column("INSP_NAME", typeof(string));
                Column("INSP_OFFICE", typeof(string));
            }
        }

        /// <summary>
        /// Вредности должностей лиц заявки
        /// </summary>
        public class ProfOsmotr_HazardsDataTable : ClinicDataTable<ProfOsmotr_HazardsRow>
        {
            /// <summary>
            /// Has one row per person and hazard of the person's post. HAZ_FULL_CODE sets the order
            /// within a person.
            /// </summary>
            public ProfOsmotr_HazardsDataTable() : base("ProfOsmotr_Hazards")
            {
                Column("PER_ID", typeof(int));
                Column("HAZ_ID", typeof(int));
                Column("HAZ_FULL_CODE", typeof(string));
                Column("HAZ_NAME", typeof(string));
            }
        }

        /// <summary>
        /// Typed rows for the report tables. They add no properties, so values are read through the
        /// indexer by column name.
        /// </summary>
        public class AmbulatorRow : ClinicDataRow { internal AmbulatorRow(DataRowBuilder _Builder) : base(_Builder) { } }
        public class GunRow : ClinicDataRow { internal GunRow(DataRowBuilder _Builder) : base(_Builder) { } }
        public class MedicalProfOsmotrRow : ClinicDataRow { internal MedicalProfOsmotrRow(DataRowBuilder _Builder) : base(_Builder) { } }
        public class MedicalProfOsmotr_AmbulatorRow : ClinicDataRow { internal MedicalProfOsmotr_AmbulatorRow(DataRowBuilder _Builder) : base(_Builder) { } }
        public class PassportRow : ClinicDataRow { internal PassportRow(DataRowBuilder _Builder) : base(_Builder) { } }
        public class TransportRow : ClinicDataRow { internal TransportRow(DataRowBuilder _Builder) : base(_Builder) { } }
        public class BegunokRow : ClinicDataRow { internal BegunokRow(DataRowBuilder _Builder) : base(_Builder) { } }
        public class ProfOsmotr_HazardsRow : ClinicDataRow { internal ProfOsmotr_HazardsRow(DataRowBuilder _Builder) : base(_Builder) { } }
        #endregion
    }
}
