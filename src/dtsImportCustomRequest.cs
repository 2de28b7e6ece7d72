/*
 * Keeps a preliminary request import in three tables. The first holds the workplaces as read from
 * the file, with every value still text and an ERROR column. The second holds each workplace's
 * hazard codes, with the reference hazard matched to each code. The third holds the workplaces
 * that passed, with employee counts as integers. A constrained relation on WP_ID joins workplaces
 * and their hazards. VALID_WORKPLACE stands apart, so its rows are neither checked against nor
 * removed with WORKPLACE rows. The hazard table rejects giving one workplace the same reference
 * hazard twice.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Импорт предварительной заявки: рабочие места в том виде, как они прочитаны из файла (значения - строки),
    /// их вредные факторы и рабочие места без ошибок (VALID_WORKPLACE, с числами сотрудников)
    /// </summary>
    [Serializable]
    public class dtsImportCustomRequest : DataSet
    {
        private WORKPLACEDataTable tableWORKPLACE;
        private WORKPLACE_HAZARDSDataTable tableWORKPLACE_HAZARDS;
        private VALID_WORKPLACEDataTable tableVALID_WORKPLACE;

        public dtsImportCustomRequest()
        {
            DataSetName = "dtsImportCustomRequest";
            tableWORKPLACE = new WORKPLACEDataTable();
            tableWORKPLACE_HAZARDS = new WORKPLACE_HAZARDSDataTable();
            tableVALID_WORKPLACE = new VALID_WORKPLACEDataTable();
            Tables.Add(tableWORKPLACE);
            Tables.Add(tableWORKPLACE_HAZARDS);
            Tables.Add(tableVALID_WORKPLACE);
            // Удаление рабочего места удаляет и его вредные факторы
            Relations.Add("WORKPLACE_WORKPLACE_HAZARDS", tableWORKPLACE.Columns["WP_ID"], tableWORKPLACE_HAZARDS.Columns["WP_ID"]);
        }

        public WORKPLACEDataTable WORKPLACE { get { return tableWORKPLACE; } }
        public WORKPLACE_HAZARDSDataTable WORKPLACE_HAZARDS { get { return tableWORKPLACE_HAZARDS; } }
        public VALID_WORKPLACEDataTable VALID_WORKPLACE { get { return tableVALID_WORKPLACE; } }

        public class WORKPLACEDataTable : ClinicDataTable<WORKPLACERow>
        {
            public WORKPLACEDataTable() : base("WORKPLACE")
            {
                Key("WP_ID", typeof(int), true); Column("NUMBER", typeof(string)); Column("POST_NAME", typeof(string));
                Column("POST_DEPARTMENT", typeof(string)); Column("WP_HAZARDS", typeof(string)); Column("MAN_COUNT", typeof(string));
                // Counts stay strings here so that any text from the file, numeric or not, can be
                // held. New rows start with ERROR 0 unless another value is set.
                Column("WOMAN_COUNT", typeof(string)); Column("ERROR", typeof(int)).DefaultValue = 0;
            }
            public WORKPLACERow NewWORKPLACERow() { return (WORKPLACERow)NewRow(); }
            public WORKPLACERow FindByWP_ID(int _ID) { return Find(_ID); }
        }

        public class WORKPLACERow : ClinicDataRow
        {
            internal WORKPLACERow(DataRowBuilder _Builder) : base(_Builder) { }
            public int WP_ID { get { return Get<int>("WP_ID"); } }
            /// <summary>
            /// Looks the relation up by name in the owning DataSet and returns the hazard rows
            /// whose WP_ID equals this row's key, or an empty array if there are none.
            /// </summary>
            public WORKPLACE_HAZARDSRow[] GetWORKPLACE_HAZARDSRows() { return (WORKPLACE_HAZARDSRow[])GetChildRows(Table.DataSet.Relations["WORKPLACE_WORKPLACE_HAZARDS"]); }
        }

        /// <summary>
        /// Вредный фактор рабочего места: код из файла (IMP_HAZ_CODE) и найденный по нему фактор справочника
        /// (HAZ_ID, HAZ_CODE, HAZ_TYPE; пусто - не найден). Один фактор дважды у рабочего места - ConstraintException.
        /// </summary>
        public class WORKPLACE_HAZARDSDataTable : ClinicDataTable<WORKPLACE_HAZARDSRow>
        {
            public WORKPLACE_HAZARDSDataTable() : base("WORKPLACE_HAZARDS")
            {
                Key("WP_HAZ_ID", typeof(int), true); Column("WP_ID", typeof(int)); Column("IMP_HAZ_CODE", typeof(string));
                Column("HAZ_ID", typeof(int)); Column("HAZ_CODE", typeof(string)); Column("HAZ_TYPE", typeof(int));
            }
            public WORKPLACE_HAZARDSRow NewWORKPLACE_HAZARDSRow() { return (WORKPLACE_HAZARDSRow)NewRow(); }

            /// <summary>
            /// This runs before the new value is stored. Throwing here cancels the change, so the
            /// row keeps its old HAZ_ID.
            /// </summary>
            protected override void OnColumnChanging(DataColumnChangeEventArgs e)
            {
                base.OnColumnChanging(e);
                // Only real HAZ_ID values on rows whose WP_ID is already set are checked, so WP_ID
                // must be assigned before HAZ_ID. A later WP_ID change is not checked. Clearing
                // HAZ_ID for an unmatched code always passes.
                if (e.Column.ColumnName != "HAZ_ID" || e.ProposedValue == null || e.ProposedValue == DBNull.Value || e.Row.IsNull("WP_ID"))
                    return;
                // This is a linear scan that skips the row itself, deleted rows (whose values
                // cannot be read) and unmatched rows. Example: with a row at WP_ID 5 and HAZ_ID
                // 12, setting HAZ_ID 12 on another WP_ID 5 row throws. Setting 13 there, or 12 on
                // a WP_ID 6 row, passes.
                foreach (DataRow row in Rows)
                {
                    if (row != e.Row && row.RowState != DataRowState.Deleted && !row.IsNull("HAZ_ID")
                        && (int)row["WP_ID"] == (int)e.Row["WP_ID"] && (int)row["HAZ_ID"] == Convert.ToInt32(e.ProposedValue))
                        throw new ConstraintException("Вредный фактор уже есть у рабочего места");
                }
            }
        }

        public class WORKPLACE_HAZARDSRow : ClinicDataRow
        {
            internal WORKPLACE_HAZARDSRow(DataRowBuilder _Builder) : base(_Builder) { }
            public string IMP_HAZ_CODE { get { return Get<string>("IMP_HAZ_CODE"); } set { this["IMP_HAZ_CODE"] = value; } }
            public int HAZ_ID { get { return Get<int>("HAZ_ID"); } }
            public string HAZ_CODE { get { return Get<string>("HAZ_CODE"); } }
            public int HAZ_TYPE { get { return Get<int>("HAZ_TYPE"); } }
        }

        public class VALID_WORKPLACEDataTable : ClinicDataTable<VALID_WORKPLACERow>
        {
            public VALID_WORKPLACEDataTable() : base("VALID_WORKPLACE")
            {
                // Counts are integers here, unlike the text counts in WORKPLACE. Rows match
                // WORKPLACE only by equal WP_ID values.
                Key("WP_ID", typeof(int)); Column("NUMBER", typeof(string)); Column("POST_NAME", typeof(string)); Column("POST_DEPARTMENT", typeof(string));
                Column("MAN_COUNT", typeof(int)); Column("WOMAN_COUNT", typeof(int));
            }
        }

        public class VALID_WORKPLACERow : ClinicDataRow
        {
            internal VALID_WORKPLACERow(DataRowBuilder _Builder) : base(_Builder) { }
            public int WP_ID { get { return Get<int>("WP_ID"); } }
            public string POST_NAME { get { return Get<string>("POST_NAME"); } }
            public string POST_DEPARTMENT { get { return Get<string>("POST_DEPARTMENT"); } }
            public int MAN_COUNT { get { return Get<int>("MAN_COUNT"); } }
            public int WOMAN_COUNT { get { return Get<int>("WOMAN_COUNT"); } }
        }
    }
}
