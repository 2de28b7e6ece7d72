/*
 * Builds the typed tables of the final act data set. The act header FinalAct sits alongside tables
 * carrying an ACT_ID column: person lists, counts per paragraph and row type, illness classes,
 * recommendations, commission members and rejection counts. Lookup tables hold paragraph, row-type
 * and annex names. The constructor builds the schema through InitClass inside BeginInit/EndInit
 * and only afterwards routes changes in the table and relation collections to SchemaChanged.
 * Shared column sets live in three generic bases with protected constructors, reached through the
 * named subclasses. Only FinalActRow adds typed accessors; the other rows are read through the
 * indexer.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Данные заключительного акта: поля tableX и relationX, которые читают InitVars и InitClass
    /// из dtsFinalActData.Designer.cs, свойства таблиц и классы таблиц и строк
    /// </summary>
    [Serializable]
    public partial class dtsFinalActData
    {
        /// <summary>
        /// Table fields that the properties below return unchanged.
        /// </summary>
        private FinalActDataTable tableFinalAct;
        private MedInspectionFinishedDataTable tableMedInspectionFinished;
        private MedInspectionNotFinishedDataTable tableMedInspectionNotFinished;
        private MedInspectionNotExistDataTable tableMedInspectionNotExist;
        private WorkersWithProfIllnessDataTable tableWorkersWithProfIllness;
        private P12_RowDataDataTable tableP12_RowData;
        private P_DataDataTable tableP_Data;
        private P16_RowDataDataTable tableP16_RowData;
        private P17_RowDataDataTable tableP17_RowData;
        private P18_RowDataDataTable tableP18_RowData;
        private ChronicSomaticIllnessDataTable tableChronicSomaticIllness;
        private ProfIllnessDataTable tableProfIllness;
        private AnnexDataTable tableAnnex;
        private P12_RowTypesDataTable tableP12_RowTypes;
        private ParagraphDataTable tableParagraph;
        private P16_RowTypesDataTable tableP16_RowTypes;
        private Annex_NamesDataTable tableAnnex_Names;
        private CommissionDataTable tableCommission;
        private MedInspRejectionDataDataTable tableMedInspRejectionData;
        private Table8_2DataTable tableTable8_2;

        /// <summary>
        /// Relation fields. Most are named with FinalAct as the parent; the rest pair a name or
        /// type table with its data table, such as Paragraph with P_Data.
        /// </summary>
        private DataRelation relationFinalAct_MedInspectionFinished;
        private DataRelation relationFinalAct_MedInspectionNotFinished;
        private DataRelation relationFinalAct_MedInspectionNotExist;
        private DataRelation relationFinalAct_WorkersWithProfIllness;
        private DataRelation relationFinalAct_P12_RowData;
        private DataRelation relationFinalAct_OrganizationsWorkerInfo;
        private DataRelation relationFinalAct_P16_RowData;
        private DataRelation relationFinalAct_P17_RowData;
        private DataRelation relationFinalAct_P18_RowData;
        private DataRelation relationFinalAct_ChronicSomaticIllness;
        private DataRelation relationFinalAct_ProfIllness;
        private DataRelation relationFinalAct_Annex1;
        private DataRelation relationP12_Names_P12_RowData;
        private DataRelation relationParagraph_P_Data;
        private DataRelation relationP16_Row_P16_RowData;
        private DataRelation relationAnnex_Names_Annex;
        private DataRelation relationFinalAct_Commission;
        private DataRelation relationFinalAct_MedInspRejectionData;

        /// <summary>
        /// BeginInit and EndInit bracket schema creation. The handler is attached after InitClass,
        /// so tables and relations that InitClass adds do not raise SchemaChanged; only later
        /// additions or removals do. One delegate instance serves both collections.
        /// </summary>
        public dtsFinalActData()
        {
            BeginInit();
            InitClass();
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            EndInit();
        }

        internal void InitVars()
        {
            InitVars(true);
        }

        /// <summary>
        /// Each property returns its field rather than looking the table up in Tables. If the
        /// Tables collection changes, a property reflects it only after its field is reassigned.
        /// </summary>
        public FinalActDataTable FinalAct { get { return tableFinalAct; } }
        public MedInspectionFinishedDataTable MedInspectionFinished { get { return tableMedInspectionFinished; } }
        public MedInspectionNotFinishedDataTable MedInspectionNotFinished { get { return tableMedInspectionNotFinished; } }
        public MedInspectionNotExistDataTable MedInspectionNotExist { get { return tableMedInspectionNotExist; } }
        public WorkersWithProfIllnessDataTable WorkersWithProfIllness { get { return tableWorkersWithProfIllness; } }
        public P12_RowDataDataTable P12_RowData { get { return tableP12_RowData; } }
        public P_DataDataTable P_Data { get { return tableP_Data; } }
        public P16_RowDataDataTable P16_RowData { get { return tableP16_RowData; } }
        public P17_RowDataDataTable P17_RowData { get { return tableP17_RowData; } }
        public P18_RowDataDataTable P18_RowData { get { return tableP18_RowData; } }
        public ChronicSomaticIllnessDataTable ChronicSomaticIllness { get { return tableChronicSomaticIllness; } }
        public ProfIllnessDataTable ProfIllness { get { return tableProfIllness; } }
        public AnnexDataTable Annex { get { return tableAnnex; } }
        public P12_RowTypesDataTable P12_RowTypes { get { return tableP12_RowTypes; } }
        public ParagraphDataTable Paragraph { get { return tableParagraph; } }
        public P16_RowTypesDataTable P16_RowTypes { get { return tableP16_RowTypes; } }
        public Annex_NamesDataTable Annex_Names { get { return tableAnnex_Names; } }
        public CommissionDataTable Commission { get { return tableCommission; } }
        public MedInspRejectionDataDataTable MedInspRejectionData { get { return tableMedInspRejectionData; } }
        public Table8_2DataTable Table8_2 { get { return tableTable8_2; } }

        /// <summary>
        /// Signature of the typed FinalAct row events raised from the table's OnRow* overrides.
        /// </summary>
        public delegate void FinalActRowChangeEventHandler(object sender, FinalActRowChangeEvent e);

        /// <summary>
        /// Event data for FinalAct row events. Row and Action are set once in the constructor and
        /// have private setters.
        /// </summary>
        public class FinalActRowChangeEvent : EventArgs
        {
            public FinalActRowChangeEvent(FinalActRow _Row, DataRowAction _Action)
            {
                Row = _Row;
                Action = _Action;
            }
            public FinalActRow Row { get; private set; }
            public DataRowAction Action { get; private set; }
        }

        /// <summary>
        /// Шапка акта; столбцы - поля columnX из dtsFinalActData.Designer.cs, плюс автор и дата ввода
        /// </summary>
        public partial class FinalActDataTable
        {
            /// <summary>
            /// Author and input-date columns, created in InitClass and rebound in InitVars like the
            /// other column fields.
            /// </summary>
            private DataColumn columnAct_Author;
            private DataColumn columnAct_InputDate;

            /// <summary>
            /// Counts every row in Rows, including rows marked deleted, which DataTable keeps in
            /// the collection until AcceptChanges.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// Rows are created by NewRowFromBuilder, so the cast holds. An index outside
            /// 0..Count-1 throws IndexOutOfRangeException.
            /// </summary>
            public FinalActRow this[int _Index] { get { return (FinalActRow)Rows[_Index]; } }

            /// <summary>
            /// Adds 27 columns in a fixed order and then sets nullability, length limits and the
            /// primary key. Column order matters for anything that reads columns by position.
            /// </summary>
            private void InitClass()
            {
                columnAct_Date = Columns.Add("Act_Date", typeof(DateTime));
                columnAct_ID = Columns.Add("Act_ID", typeof(int));
                columnMedOrg_ID = Columns.Add("MedOrg_ID", typeof(int));
                columnOrg_ID = Columns.Add("Org_ID", typeof(int));
                columnAct_Number = Columns.Add("Act_Number", typeof(int));
                columnAct_BeginPeriodDate = Columns.Add("Act_BeginPeriodDate", typeof(DateTime));
                columnAct_EndPeriodDate = Columns.Add("Act_EndPeriodDate", typeof(DateTime));
                columnAct_PrevActNotExist = Columns.Add("Act_PrevActNotExist", typeof(bool));
                columnAct_PrevActNumber = Columns.Add("Act_PrevActNumber", typeof(string));
                columnAct_PrevActDate = Columns.Add("Act_PrevActDate", typeof(DateTime));
                columnAct_Chairman = Columns.Add("Act_Chairman", typeof(string));
                columnPrint_Annex1 = Columns.Add("Print_Annex1", typeof(bool));
                columnPrint_Annex2 = Columns.Add("Print_Annex2", typeof(bool));
                columnPrint_Annex3 = Columns.Add("Print_Annex3", typeof(bool));
                columnPrint_Annex4 = Columns.Add("Print_Annex4", typeof(bool));
                columnPrint_Annex5 = Columns.Add("Print_Annex5", typeof(bool));
                columnPrint_Annex6 = Columns.Add("Print_Annex6", typeof(bool));
                columnPrint_Annex7 = Columns.Add("Print_Annex7", typeof(bool));
                columnPrint_Annex8 = Columns.Add("Print_Annex8", typeof(bool));
                columnAct_Receiver = Columns.Add("Act_Receiver", typeof(string));
                columnMI_REQ_ID = Columns.Add("MI_REQ_ID", typeof(int));
                columnMI_REQ_NUMBER = Columns.Add("MI_REQ_NUMBER", typeof(string));
                columnMI_REQ_DATE = Columns.Add("MI_REQ_DATE", typeof(DateTime));
                columnCont_ID = Columns.Add("Cont_ID", typeof(int));
                columnBRA_ID = Columns.Add("BRA_ID", typeof(int));
                columnAct_Author = Columns.Add("Act_Author", typeof(string));
                columnAct_InputDate = Columns.Add("Act_InputDate", typeof(DateTime));
                // Act_ID must be non-null. The PrimaryKey assignment below also makes it unique,
                // so with constraints enforced a second row with the same Act_ID throws
                // ConstraintException.
                columnAct_ID.AllowDBNull = false;
                // Assigning a longer string throws ArgumentException: the limit is 20 characters
                // for the previous act number and 200 for chairman and receiver. MI_REQ_NUMBER has
                // no limit set.
                columnAct_PrevActNumber.MaxLength = 20;
                columnAct_Chairman.MaxLength = 200;
                columnAct_Receiver.MaxLength = 200;
                PrimaryKey = new DataColumn[] { columnAct_ID };
            }

            /// <summary>
            /// Rebinds every column field by name. A name that differs from the one used in
            /// InitClass makes the string indexer return null, and any later use of that field then
            /// fails.
            /// </summary>
            internal void InitVars()
            {
                columnAct_Date = Columns["Act_Date"];
                columnAct_ID = Columns["Act_ID"];
                columnMedOrg_ID = Columns["MedOrg_ID"];
                columnOrg_ID = Columns["Org_ID"];
                columnAct_Number = Columns["Act_Number"];
                columnAct_BeginPeriodDate = Columns["Act_BeginPeriodDate"];
                columnAct_EndPeriodDate = Columns["Act_EndPeriodDate"];
                columnAct_PrevActNotExist = Columns["Act_PrevActNotExist"];
                columnAct_PrevActNumber = Columns["Act_PrevActNumber"];
                columnAct_PrevActDate = Columns["Act_PrevActDate"];
                columnAct_Chairman = Columns["Act_Chairman"];
                columnPrint_Annex1 = Columns["Print_Annex1"];
                columnPrint_Annex2 = Columns["Print_Annex2"];
                columnPrint_Annex3 = Columns["Print_Annex3"];
                columnPrint_Annex4 = Columns["Print_Annex4"];
                columnPrint_Annex5 = Columns["Print_Annex5"];
                columnPrint_Annex6 = Columns["Print_Annex6"];
                columnPrint_Annex7 = Columns["Print_Annex7"];
                columnPrint_Annex8 = Columns["Print_Annex8"];
                columnAct_Receiver = Columns["Act_Receiver"];
                columnMI_REQ_ID = Columns["MI_REQ_ID"];
                columnMI_REQ_NUMBER = Columns["MI_REQ_NUMBER"];
                columnMI_REQ_DATE = Columns["MI_REQ_DATE"];
                columnCont_ID = Columns["Cont_ID"];
                columnBRA_ID = Columns["BRA_ID"];
                columnAct_Author = Columns["Act_Author"];
                columnAct_InputDate = Columns["Act_InputDate"];
            }

            /// <summary>
            /// NewRow builds the row through NewRowFromBuilder, so the cast succeeds. The row stays
            /// detached until AddFinalActRow.
            /// </summary>
            public FinalActRow NewFinalActRow() { return (FinalActRow)NewRow(); }
            /// <summary>
            /// Rows.Add checks Act_ID for null and for duplicates, so set Act_ID before adding.
            /// </summary>
            public void AddFinalActRow(FinalActRow _Row) { Rows.Add(_Row); }

            protected override Type GetRowType() { return typeof(FinalActRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder _Builder) { return new FinalActRow(_Builder); }
            /// <summary>
            /// Clone and Copy call CreateInstance, so they produce a FinalActDataTable rather than
            /// a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance() { return new FinalActDataTable(); }

            /// <summary>
            /// The base method runs first, so the untyped RowChanged event fires before the typed
            /// FinalActRowChanged. The null check skips building event data when no handler is
            /// attached.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (FinalActRowChanged != null)
                    FinalActRowChanged(this, new FinalActRowChangeEvent((FinalActRow)e.Row, e.Action));
            }

            /// <summary>
            /// Same order as in OnRowChanged. A handler of either Changing event runs before the
            /// change is committed.
            /// </summary>
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (FinalActRowChanging != null)
                    FinalActRowChanging(this, new FinalActRowChangeEvent((FinalActRow)e.Row, e.Action));
            }

            /// <summary>
            /// e.Row is the deleted row; it can still be cast, but its current values can no longer
            /// be read.
            /// </summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (FinalActRowDeleted != null)
                    FinalActRowDeleted(this, new FinalActRowChangeEvent((FinalActRow)e.Row, e.Action));
            }

            /// <summary>
            /// Runs before the row is marked deleted, so handlers still see its current values.
            /// </summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (FinalActRowDeleting != null)
                    FinalActRowDeleting(this, new FinalActRowChangeEvent((FinalActRow)e.Row, e.Action));
            }
        }

        /// <summary>
        /// Typed accessors read through ClinicDataRow.Get&lt;T&gt; and write through the indexer by
        /// column name. Chairman, receiver, the Print_Annex flags and MI_REQ_NUMBER have no
        /// accessor and are reached through the indexer.
        /// </summary>
        public class FinalActRow : ClinicDataRow
        {
            internal FinalActRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// Act_ID is the primary key, so a new value must not match another row's Act_ID in
            /// this table.
            /// </summary>
            public int Act_ID { get { return Get<int>("Act_ID"); } set { this["Act_ID"] = value; } }
            public DateTime Act_Date { get { return Get<DateTime>("Act_Date"); } set { this["Act_Date"] = value; } }
            public int Act_Number { get { return Get<int>("Act_Number"); } set { this["Act_Number"] = value; } }
            public int MedOrg_ID { get { return Get<int>("MedOrg_ID"); } set { this["MedOrg_ID"] = value; } }
            public int Org_ID { get { return Get<int>("Org_ID"); } set { this["Org_ID"] = value; } }
            public int BRA_ID { get { return Get<int>("BRA_ID"); } set { this["BRA_ID"] = value; } }
            public int Cont_ID { get { return Get<int>("Cont_ID"); } set { this["Cont_ID"] = value; } }
            public int MI_REQ_ID { get { return Get<int>("MI_REQ_ID"); } set { this["MI_REQ_ID"] = value; } }
            public DateTime Act_BeginPeriodDate { get { return Get<DateTime>("Act_BeginPeriodDate"); } set { this["Act_BeginPeriodDate"] = value; } }
            public DateTime Act_EndPeriodDate { get { return Get<DateTime>("Act_EndPeriodDate"); } set { this["Act_EndPeriodDate"] = value; } }
            public DateTime Act_PrevActDate { get { return Get<DateTime>("Act_PrevActDate"); } set { this["Act_PrevActDate"] = value; } }
            public bool Act_PrevActNotExist { get { return Get<bool>("Act_PrevActNotExist"); } set { this["Act_PrevActNotExist"] = value; } }
            /// <summary>
            /// Null checks exist only for Act_PrevActDate, BRA_ID, Cont_ID and MI_REQ_ID.
            /// </summary>
            public bool IsAct_PrevActDateNull() { return IsNull("Act_PrevActDate"); }
            public bool IsBRA_IDNull() { return IsNull("BRA_ID"); }
            public bool IsCont_IDNull() { return IsNull("Cont_ID"); }
            public bool IsMI_REQ_IDNull() { return IsNull("MI_REQ_ID"); }
        }

        /// <summary>
        /// Список лиц акта (п. 7, 9, 11, 13 и приложения): сведения о сотруднике и результат осмотра
        /// </summary>
        public class PersonsListDataTable<TRow> : ClinicDataTable<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Adds 17 columns shared by every person-list table. PER_SEX (3), PER_ILLNESS and
            /// RESULT_COMMENT (1000 each) get their limits as they are added. PER_FIO, PER_POST and
            /// PER_DEPARTMENT get 200 afterwards through Columns. HAZ_NAMES has no limit.
            /// </summary>
            protected PersonsListDataTable(string _TableName) : base(_TableName)
            {
                Column("ACT_ID", typeof(int));
                Column("NUMBER", typeof(int));
                Column("PER_ID", typeof(int));
                Column("PER_FIO", typeof(string));
                Column("POST_ID", typeof(int));
                Column("PER_POST", typeof(string));
                Column("PER_DEPARTMENT", typeof(string));
                Column("PER_BIRTHDAY", typeof(DateTime));
                Column("PER_SEX", typeof(string)).MaxLength = 3;
                Column("DISABILITY_ID", typeof(int));
                Column("EXPERIENCE", typeof(int));
                Column("RESULT_ID", typeof(int));
                Column("DISGRP_ID", typeof(int));
                Column("MI_RR_ID", typeof(int));
                Column("PER_ILLNESS", typeof(string)).MaxLength = 1000;
                Column("HAZ_NAMES", typeof(string));
                Column("RESULT_COMMENT", typeof(string)).MaxLength = 1000;
                Columns["PER_FIO"].MaxLength = 200;
                Columns["PER_POST"].MaxLength = 200;
                Columns["PER_DEPARTMENT"].MaxLength = 200;
            }
            /// <summary>
            /// Looked up by name on each call; if ACT_ID were renamed in the constructor, this
            /// would return null.
            /// </summary>
            public DataColumn Act_IDColumn { get { return Columns["ACT_ID"]; } }
        }

        /// <summary>
        /// These person-list subclasses only supply a table name. Annex is the only one that adds a
        /// column.
        /// </summary>
        public class MedInspectionFinishedDataTable : PersonsListDataTable<MedInspectionFinishedRow>
        {
            public MedInspectionFinishedDataTable() : base("MedInspectionFinished") { }
        }
        /// <summary>
        /// This and the other empty row classes add no accessors; their values are read and written
        /// through the indexer, for example row["PER_FIO"].
        /// </summary>
        public class MedInspectionFinishedRow : ClinicDataRow
        {
            internal MedInspectionFinishedRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class MedInspectionNotFinishedDataTable : PersonsListDataTable<MedInspectionNotFinishedRow>
        {
            public MedInspectionNotFinishedDataTable() : base("MedInspectionNotFinished") { }
        }
        public class MedInspectionNotFinishedRow : ClinicDataRow
        {
            internal MedInspectionNotFinishedRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class MedInspectionNotExistDataTable : PersonsListDataTable<MedInspectionNotExistRow>
        {
            public MedInspectionNotExistDataTable() : base("MedInspectionNotExist") { }
        }
        public class MedInspectionNotExistRow : ClinicDataRow
        {
            internal MedInspectionNotExistRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class WorkersWithProfIllnessDataTable : PersonsListDataTable<WorkersWithProfIllnessRow>
        {
            public WorkersWithProfIllnessDataTable() : base("WorkersWithProfIllness") { }
        }
        public class WorkersWithProfIllnessRow : ClinicDataRow
        {
            internal WorkersWithProfIllnessRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Приложения к акту: списки лиц, ANNEX_ID - номер приложения (FinalAct.AnnexType)
        /// </summary>
        public class AnnexDataTable : PersonsListDataTable<AnnexRow>
        {
            /// <summary>
            /// ANNEX_ID is added after the 17 inherited columns, so it becomes the 18th column.
            /// </summary>
            public AnnexDataTable() : base("Annex") { Column("ANNEX_ID", typeof(int)); }
            public DataColumn Annex_IDColumn { get { return Columns["ANNEX_ID"]; } }
        }
        public class AnnexRow : ClinicDataRow
        {
            internal AnnexRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class Annex_NamesDataTable : ClinicDataTable<Annex_NamesRow>
        {
            /// <summary>
            /// ANNEX_ID is declared through Key and the name through Column. The Annex table uses
            /// the same ANNEX_ID column name.
            /// </summary>
            public Annex_NamesDataTable() : base("Annex_Names") { Key("ANNEX_ID", typeof(int)); Column("ANNEX_NAME", typeof(string)); }
            public DataColumn Annex_IDColumn { get { return Columns["ANNEX_ID"]; } }
        }
        public class Annex_NamesRow : ClinicDataRow
        {
            internal Annex_NamesRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Численность работников по пунктам 1-6, 8, 10: всего, женщин, младше возраста из настроек, инвалидов
        /// </summary>
        public class P_DataDataTable : ClinicDataTable<P_DataRow>
        {
            /// <summary>
            /// One row per act and paragraph P_ID. The four counts are int columns without a
            /// default, so a count that is never set stays DBNull.
            /// </summary>
            public P_DataDataTable() : base("P_Data")
            {
                Column("ACT_ID", typeof(int));
                Column("P_ID", typeof(int));
                Column("TOTAL_COUNT", typeof(int));
                Column("WOMAN_COUNT", typeof(int));
                Column("UNDER21_COUNT", typeof(int));
                Column("DISABLED_COUNT", typeof(int));
            }
            public DataColumn Act_IDColumn { get { return Columns["ACT_ID"]; } }
            public DataColumn P_IDColumn { get { return Columns["P_ID"]; } }
        }
        public class P_DataRow : ClinicDataRow
        {
            internal P_DataRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class ParagraphDataTable : ClinicDataTable<ParagraphRow>
        {
            /// <summary>
            /// P_ID is declared through Key and has the same name as the P_ID column of P_Data.
            /// </summary>
            public ParagraphDataTable() : base("Paragraph") { Key("P_ID", typeof(int)); Column("P_NAME", typeof(string)); }
            public DataColumn P_IDColumn { get { return Columns["P_ID"]; } }
        }
        public class ParagraphRow : ClinicDataRow
        {
            internal ParagraphRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Таблица п. 12 (заключение по результатам осмотра): строка вида P12Row_ID и численность
        /// </summary>
        public class P12_RowDataDataTable : ClinicDataTable<P12_RowDataRow>
        {
            /// <summary>
            /// P12Row_ID has the same name as the key of P12_RowTypes. NUMBER is a separate int
            /// column, independent of the row type. Counts left unset stay DBNull.
            /// </summary>
            public P12_RowDataDataTable() : base("P12_RowData")
            {
                Column("ACT_ID", typeof(int));
                Column("NUMBER", typeof(int));
                Column("P12Row_ID", typeof(int));
                Column("P12Row_TotalCount", typeof(int));
                Column("P12Row_WomanCount", typeof(int));
                Column("P12Row_Under21Count", typeof(int));
                Column("P12Row_DisabledCount", typeof(int));
            }
            public DataColumn Act_IDColumn { get { return Columns["ACT_ID"]; } }
            public DataColumn P12Row_IDColumn { get { return Columns["P12Row_ID"]; } }
        }
        public class P12_RowDataRow : ClinicDataRow
        {
            internal P12_RowDataRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class P12_RowTypesDataTable : ClinicDataTable<P12_RowTypesRow>
        {
            public P12_RowTypesDataTable() : base("P12_RowTypes") { Key("P12Row_ID", typeof(int)); Column("P12Row_Name", typeof(string)); }
            public DataColumn P12Row_IDColumn { get { return Columns["P12Row_ID"]; } }
        }
        public class P12_RowTypesRow : ClinicDataRow
        {
            internal P12_RowTypesRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Таблица п. 16 (выполнение рекомендаций предыдущего акта): план, факт и процент
        /// </summary>
        public class P16_RowDataDataTable : ClinicDataTable<P16_RowDataRow>
        {
            /// <summary>
            /// All three value columns are int, so P16Row_Percent holds only whole numbers.
            /// P16Row_ID has the same name as the key of P16_RowTypes.
            /// </summary>
            public P16_RowDataDataTable() : base("P16_RowData")
            {
                Column("ACT_ID", typeof(int));
                Column("NUMBER", typeof(int));
                Column("P16Row_ID", typeof(int));
                Column("P16Row_CountPlan", typeof(int));
                Column("P16Row_CountFact", typeof(int));
                Column("P16Row_Percent", typeof(int));
            }
            public DataColumn Act_IDColumn { get { return Columns["ACT_ID"]; } }
            public DataColumn P16Row_IDColumn { get { return Columns["P16Row_ID"]; } }
        }
        public class P16_RowDataRow : ClinicDataRow
        {
            internal P16_RowDataRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class P16_RowTypesDataTable : ClinicDataTable<P16_RowTypesRow>
        {
            public P16_RowTypesDataTable() : base("P16_RowTypes") { Key("P16Row_ID", typeof(int)); Column("P16Row_Name", typeof(string)); }
            public DataColumn P16Row_IDColumn { get { return Columns["P16Row_ID"]; } }
        }
        public class P16_RowTypesRow : ClinicDataRow
        {
            internal P16_RowTypesRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Рекомендации п. 17 и п. 18
        /// </summary>
        public class RecommendationsDataTable<TRow> : ClinicDataTable<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Columns shared by the P17 and P18 tables. RECOMMENDATION takes up to 2000
            /// characters; a longer string throws on assignment.
            /// </summary>
            protected RecommendationsDataTable(string _TableName) : base(_TableName)
            {
                Column("ACT_ID", typeof(int));
                Column("NUMBER", typeof(int));
                Column("RECOMMENDATION", typeof(string)).MaxLength = 2000;
            }
            public DataColumn Act_IDColumn { get { return Columns["ACT_ID"]; } }
        }

        /// <summary>
        /// P17 and P18 tables differ only in their table name.
        /// </summary>
        public class P17_RowDataDataTable : RecommendationsDataTable<P17_RowDataRow>
        {
            public P17_RowDataDataTable() : base("P17_RowData") { }
        }
        public class P17_RowDataRow : ClinicDataRow
        {
            internal P17_RowDataRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class P18_RowDataDataTable : RecommendationsDataTable<P18_RowDataRow>
        {
            public P18_RowDataDataTable() : base("P18_RowData") { }
        }
        public class P18_RowDataRow : ClinicDataRow
        {
            internal P18_RowDataRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Впервые выявленные заболевания (п. 14 - хронические соматические, п. 15 - профессиональные):
        /// класс по МКБ-10 и число лиц
        /// </summary>
        public class IllnessDataTable<TRow> : ClinicDataTable<TRow> where TRow : DataRow
        {
            /// <summary>
            /// ILL_CLASS stores the class as text of up to 200 characters, not as an id.
            /// PERSON_COUNT is an int per class row.
            /// </summary>
            protected IllnessDataTable(string _TableName) : base(_TableName)
            {
                Column("ACT_ID", typeof(int));
                Column("NUMBER", typeof(int));
                Column("ILL_CLASS", typeof(string)).MaxLength = 200;
                Column("PERSON_COUNT", typeof(int));
            }
            public DataColumn Act_IDColumn { get { return Columns["ACT_ID"]; } }
        }

        /// <summary>
        /// The chronic somatic and occupational tables share these columns and differ only in their
        /// table name.
        /// </summary>
        public class ChronicSomaticIllnessDataTable : IllnessDataTable<ChronicSomaticIllnessRow>
        {
            public ChronicSomaticIllnessDataTable() : base("ChronicSomaticIllness") { }
        }
        public class ChronicSomaticIllnessRow : ClinicDataRow
        {
            internal ChronicSomaticIllnessRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class ProfIllnessDataTable : IllnessDataTable<ProfIllnessRow>
        {
            public ProfIllnessDataTable() : base("ProfIllness") { }
        }
        public class ProfIllnessRow : ClinicDataRow
        {
            internal ProfIllnessRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        public class CommissionDataTable : ClinicDataTable<CommissionRow>
        {
            /// <summary>
            /// One member per row. MEMBER holds up to 200 characters, and NUMBER is a plain int
            /// column stored beside it.
            /// </summary>
            public CommissionDataTable() : base("Commission")
            {
                Column("ACT_ID", typeof(int));
                Column("NUMBER", typeof(int));
                Column("MEMBER", typeof(string)).MaxLength = 200;
            }
            public DataColumn Act_IDColumn { get { return Columns["ACT_ID"]; } }
        }
        public class CommissionRow : ClinicDataRow
        {
            internal CommissionRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Число не прошедших осмотр по причинам
        /// </summary>
        public class MedInspRejectionDataDataTable : ClinicDataTable<MedInspRejectionDataRow>
        {
            /// <summary>
            /// MI_RR_ID has the same name as the MI_RR_ID column of the person lists. MI_RR_NAME is
            /// stored in the row itself, whereas paragraphs, P12 and P16 row types and annexes get
            /// their names from separate tables.
            /// </summary>
            public MedInspRejectionDataDataTable() : base("MedInspRejectionData")
            {
                Column("ACT_ID", typeof(int));
                Column("MI_RR_ID", typeof(int));
                Column("MI_RR_NAME", typeof(string));
                Column("PERSON_COUNT", typeof(int));
            }
            public DataColumn Act_IDColumn { get { return Columns["ACT_ID"]; } }
        }
        public class MedInspRejectionDataRow : ClinicDataRow
        {
            internal MedInspRejectionDataRow(DataRowBuilder _Builder) : base(_Builder) { }
        }

        /// <summary>
        /// Таблица 8.2 отчета "302": в коде программы не заполняется
        /// </summary>
        public class Table8_2DataTable : ClinicDataTable<Table8_2Row>
        {
            /// <summary>
            /// The constructor adds no columns of its own.
            /// </summary>
            public Table8_2DataTable() : base("Table8_2") { }
        }
        public class Table8_2Row : ClinicDataRow
        {
            internal Table8_2Row(DataRowBuilder _Builder) : base(_Builder) { }
        }
    }
}
