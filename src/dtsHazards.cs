/*
 * Holds the hazard reference list and the doctors' inspections required for each hazard as two
 * tables in one DataSet, linked by HAZ_ID. Each table has its own adapter that loads it from the
 * table of the same name. The hazard adapter also computes a display column, HAZ_TEXT, whose
 * wording depends on a mode passed to Fill.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Вредные и опасные факторы и работы (приложения 1 и 2 приказа 302н) и осмотры врачей по ним
    /// </summary>
    [Serializable]
    public class dtsHazards : DataSet
    {
        private HAZARDDataTable tableHAZARD;
        private HAZARD_DOCTORSDataTable tableHAZARD_DOCTORS;

        public dtsHazards()
        {
            DataSetName = "dtsHazards";
            tableHAZARD = new HAZARDDataTable();
            tableHAZARD_DOCTORS = new HAZARD_DOCTORSDataTable();
            Tables.Add(tableHAZARD);
            Tables.Add(tableHAZARD_DOCTORS);
            // The last argument turns constraints off, so this relation adds no unique or foreign
            // key constraint, and HAZARD_DOCTORS rows may carry a HAZ_ID that is absent from
            // HAZARD. It only lets code move from a hazard row to its doctor rows.
            Relations.Add(new DataRelation("FK_HAZARD_D_INSP_ID_HAZARD", tableHAZARD.Columns["HAZ_ID"], tableHAZARD_DOCTORS.Columns["HAZ_ID"], false));
        }

        public HAZARDDataTable HAZARD { get { return tableHAZARD; } }
        public HAZARD_DOCTORSDataTable HAZARD_DOCTORS { get { return tableHAZARD_DOCTORS; } }

        public class HAZARDDataTable : ClinicDataTable<HAZARDRow>
        {
            public HAZARDDataTable() : base("HAZARD")
            {
                Key("HAZ_ID", typeof(int)); Column("HAZ_CODE", typeof(string)); Column("HAZ_FULL_CODE", typeof(string)); Column("HAZTYPE_ID", typeof(int));
                Column("HAZ_NAME", typeof(string)); Column("HAZ_SHORT_NAME", typeof(string)); Column("HAZ_TEXT", typeof(string));
            }
        }
        public class HAZARDRow : ClinicDataRow
        {
            internal HAZARDRow(DataRowBuilder _Builder) : base(_Builder) { }
            public string HAZ_CODE { get { return Get<string>("HAZ_CODE"); } set { this["HAZ_CODE"] = value; } }
            public int HAZTYPE_ID { get { return Get<int>("HAZTYPE_ID"); } set { this["HAZTYPE_ID"] = value; } }
        }

        public class HAZARD_DOCTORSDataTable : ClinicDataTable<HAZARD_DOCTORSRow>
        {
            public HAZARD_DOCTORSDataTable() : base("HAZARD_DOCTORS") { Column("HAZ_ID", typeof(int)); Column("INSP_ID", typeof(int)); }
        }
        public class HAZARD_DOCTORSRow : ClinicDataRow { internal HAZARD_DOCTORSRow(DataRowBuilder _Builder) : base(_Builder) { } }
    }
}

namespace NorbeZa.Clinic.dtsHazardsTableAdapters
{
    /// <summary>
    /// HAZ_TEXT - наименование по режиму: 1 - сокращенное (если задано), иначе полное
    /// </summary>
    public class HAZARDTableAdapter : ClinicTableAdapter<dtsHazards.HAZARDDataTable>
    {
        public HAZARDTableAdapter() : base(null, "HAZARD", "HAZ_ID", false, "HAZ_CODE", "HAZ_FULL_CODE", "HAZTYPE_ID", "HAZ_NAME", "HAZ_SHORT_NAME") { }

        /// <summary>
        /// The plain Fill passes mode 0, so HAZ_TEXT always gets the full HAZ_NAME.
        /// </summary>
        public override int Fill(dtsHazards.HAZARDDataTable _Table)
        {
            return Fill(_Table, 0);
        }

        public int Fill(dtsHazards.HAZARDDataTable _Table, int _HazardNamesMode)
        {
            // Any mode other than 1 falls to the ELSE branch. For a hazard with a short name set,
            // mode 1 gives HAZ_SHORT_NAME, while mode 0 or 2 give HAZ_NAME. With HAZ_SHORT_NAME
            // null, every mode gives HAZ_NAME. Rows come grouped by HAZTYPE_ID and in key order
            // within each type.
            return FillBy(_Table, "SELECT HAZ_ID, HAZ_CODE, HAZ_FULL_CODE, HAZTYPE_ID, HAZ_NAME, HAZ_SHORT_NAME, " +
                "CASE WHEN @MODE = 1 THEN ISNULL(HAZ_SHORT_NAME, HAZ_NAME) ELSE HAZ_NAME END AS HAZ_TEXT FROM HAZARD ORDER BY HAZTYPE_ID, HAZ_ID", "@MODE", _HazardNamesMode);
        }
    }

    public class HAZARD_DOCTORSTableAdapter : ClinicTableAdapter<dtsHazards.HAZARD_DOCTORSDataTable>
    {
        /// <summary>
        /// The query has no ORDER BY, so doctor rows arrive in whatever order the database returns
        /// them.
        /// </summary>
        public HAZARD_DOCTORSTableAdapter() : base("SELECT HAZ_ID, INSP_ID FROM HAZARD_DOCTORS") { }
    }
}
