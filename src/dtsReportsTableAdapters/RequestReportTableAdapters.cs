/*
 * Reads the data for the request medical report, with one adapter per dtsReports table plus a pair
 * for Begunok. Each adapter keeps a fixed SELECT, hands it to the ClinicTableAdapter constructor,
 * and passes it again to FillBy in Fill, binding @MI_REQ_ID to the request ID; FillBy takes each
 * parameter as a name followed by a value. The person queries build their SQL from the FROM, WHERE
 * and ORDER BY fragments in RequestPersons, so they all start from the request's person list and
 * return people in order of their number.
 */
namespace NorbeZa.Clinic.dtsReportsTableAdapters
{
    // Адаптеры отчета о медосмотре по заявке (RepForm): только выборка по заявке @MI_REQ_ID.
    // Строки лиц заявки - в порядке номеров лиц в заявке

    internal static class RequestPersons
    {
        /// <summary>
        /// This is an inner join, so a list entry whose PER_ID has no PERSON row produces no row in
        /// any query built on this fragment. The spaces at both ends keep tokens apart, because the
        /// fragments are joined to their neighbours with no separator.
        /// </summary>
        public const string From = " FROM dbo.MEDINSPECTION_REQ_CONTEXT C INNER JOIN dbo.PERSON P ON C.PER_ID = P.PER_ID ";
        public const string Where = " WHERE C.MI_REQ_ID = @MI_REQ_ID ";
        /// <summary>
        /// Has no trailing space. Queries that need further sort keys append them directly,
        /// starting with a comma, as in ", D.DOC_DATE".
        /// </summary>
        public const string Order = " ORDER BY C.MI_REQ_CONT_NUM";
    }

    public class AmbulatorTableAdapter : ClinicTableAdapter<dtsReports.AmbulatorDataTable>
    {
        /// <summary>
        /// The LEFT JOINs keep people who have no live address, post or organization; for them
        /// PER_PHONE, the POST_ columns and ORG_NAME come back null.
        /// </summary>
        private const string SQL = "SELECT C.MI_REQ_CONT_NUM, P.PER_ID, P.PER_AMB_NUMBER, P.PER_SURNAME, P.PER_NAME, P.PER_PATRONIMIC, P.PER_SEX, " +
            "P.PER_BORN_DATE, dbo.ADDRESS_NAME(P.PER_LIVE_ADDR, 1, 0) AS PERSON_LIVE_ADDR, A.ADDR_PHONE AS PER_PHONE, O.ORG_NAME, PO.POST_NAME, " +
            "PO.POST_DEPARTMENT" + RequestPersons.From + "LEFT JOIN dbo.ADDRESS A ON P.PER_LIVE_ADDR = A.ADDR_ID " +
            "LEFT JOIN dbo.POST PO ON P.POST_ID = PO.POST_ID LEFT JOIN dbo.ORGANIZATION O ON PO.ORG_ID = O.ORG_ID" + RequestPersons.Where + RequestPersons.Order;

        public AmbulatorTableAdapter() : base(SQL) { }

        public int Fill(dtsReports.AmbulatorDataTable _Table, int _MI_REQ_ID) { return FillBy(_Table, SQL, "@MI_REQ_ID", _MI_REQ_ID); }
    }

    public class GunTableAdapter : ClinicTableAdapter<dtsReports.GunDataTable>
    {
        private const string SQL = "SELECT P.PER_ID, P.PER_SURNAME, P.PER_NAME, P.PER_PATRONIMIC, P.PER_BORN_DATE, " +
            "dbo.ADDRESS_NAME(P.PER_REG_ADDR, 1, 0) AS PERSON_REG_ADDR" + RequestPersons.From + RequestPersons.Where + RequestPersons.Order;

        public GunTableAdapter() : base(SQL) { }

        public int Fill(dtsReports.GunDataTable _Table, int _MI_REQ_ID) { return FillBy(_Table, SQL, "@MI_REQ_ID", _MI_REQ_ID); }
    }

    public class MedicalProfOsmotrTableAdapter : ClinicTableAdapter<dtsReports.MedicalProfOsmotrDataTable>
    {
        /// <summary>
        /// MEDORG_NAME is the full name taken from the medical organization's own ORGANIZATION row,
        /// joined a second time under the alias MO_O. LEFT JOINs keep the request row even when its
        /// links are empty.
        /// </summary>
        private const string SQL = "SELECT R.MI_REQ_ID, O.ORG_NAME, dbo.ADDRESS_NAME(O.ORG_LEGAL_ADDR, 2, 0) AS ORG_LEGAL_ADDR, " +
            "MO_O.ORG_FULLNAME AS MEDORG_NAME, MO.MEDORG_LICENSE, dbo.ADDRESS_NAME(MO_O.ORG_LEGAL_ADDR, 2, 0) AS MEDORG_LEGAL_ADDR, " +
            "MO.MEDORG_DIRECTOR_POS, MO.MEDORG_DIRECTOR_FIO, B.BRA_NAME, dbo.ADDRESS_NAME(B.ADDR_ID, 2, 1) AS BRA_POST_ADDR " +
            "FROM dbo.MEDINSPECTION_REQUEST R LEFT JOIN dbo.ORGANIZATION O ON R.ORG_ID = O.ORG_ID " +
            "LEFT JOIN dbo.MEDICALORGANIZATION MO ON R.MEDORG_ID = MO.MEDORG_ID LEFT JOIN dbo.ORGANIZATION MO_O ON MO.ORG_ID = MO_O.ORG_ID " +
            "LEFT JOIN dbo.BRANCH B ON R.BRA_ID = B.BRA_ID WHERE R.MI_REQ_ID = @MI_REQ_ID";

        public MedicalProfOsmotrTableAdapter() : base(SQL) { }

        public int Fill(dtsReports.MedicalProfOsmotrDataTable _Table, int _MI_REQ_ID) { return FillBy(_Table, SQL, "@MI_REQ_ID", _MI_REQ_ID); }
    }

    public class MedicalProfOsmotr_AmbulatorTableAdapter : ClinicTableAdapter<dtsReports.MedicalProfOsmotr_AmbulatorDataTable>
    {
        private const string SQL = "SELECT P.PER_ID, P.PER_SNILS, P.PER_OMS_NUMBER, P.PER_OMS_ORG, P.PER_PROFESSION" +
            RequestPersons.From + RequestPersons.Where + RequestPersons.Order;

        public MedicalProfOsmotr_AmbulatorTableAdapter() : base(SQL) { }

        public int Fill(dtsReports.MedicalProfOsmotr_AmbulatorDataTable _Table, int _MI_REQ_ID) { return FillBy(_Table, SQL, "@MI_REQ_ID", _MI_REQ_ID); }
    }

    public class PassportTableAdapter : ClinicTableAdapter<dtsReports.PassportDataTable>
    {
        private const string SQL = "SELECT P.PER_ID, PDT.PERSON_DOC_TYPE_NAME AS PER_DOCTYPE_NAME, P.PER_PAS_SERIAL, P.PER_PAS_NUMBER, " +
            "P.PER_PAS_DATE, P.PER_PAS_ORG, dbo.ADDRESS_NAME(P.PER_REG_ADDR, 1, 0) AS PERSON_REG_ADDR" + RequestPersons.From +
            "LEFT JOIN dbo.PERSON_DOC_TYPE PDT ON P.PERSON_DOC_TYPE_ID = PDT.PERSON_DOC_TYPE_ID" + RequestPersons.Where + RequestPersons.Order;

        public PassportTableAdapter() : base(SQL) { }

        public int Fill(dtsReports.PassportDataTable _Table, int _MI_REQ_ID) { return FillBy(_Table, SQL, "@MI_REQ_ID", _MI_REQ_ID); }
    }

    public class TransportTableAdapter : ClinicTableAdapter<dtsReports.TransportDataTable>
    {
        /// <summary>
        /// The document type test sits in the INNER JOIN condition, so only people who have such a
        /// document appear. Within a person, rows are ordered by document date.
        /// </summary>
        private const string SQL = "SELECT P.PER_ID, D.DOC_NUMBER, D.DOC_DATE" + RequestPersons.From +
            "INNER JOIN dbo.DOCUMENT D ON D.PER_ID = P.PER_ID AND D.DOCTYPE_ID = @DOCTYPE_ID" + RequestPersons.Where + RequestPersons.Order + ", D.DOC_DATE";

        public TransportTableAdapter() : base(SQL) { }

        public int Fill(dtsReports.TransportDataTable _Table, int _MI_REQ_ID)
        {
            // @DOCTYPE_ID is bound to DataModel.DocType.DriveRef in addition to the request ID.
            return FillBy(_Table, SQL, "@MI_REQ_ID", _MI_REQ_ID, "@DOCTYPE_ID", (int)DataModel.DocType.DriveRef);
        }
    }

    /// <summary>
    /// Осмотры по вредностям должности лица; Begunok1 - осмотры врачей, Begunok2 - обследования
    /// </summary>
    public class BegunokTableAdapter : ClinicTableAdapter<dtsReports.BegunokDataTable>
    {
        /// <summary>
        /// The SELECT built from this subclass's condition. It is kept so the shared Fill can run
        /// the same text the base constructor was given.
        /// </summary>
        private readonly string m_SQL;

        /// <summary>
        /// The constructor is protected, so only Begunok1TableAdapter and Begunok2TableAdapter can
        /// create this adapter. Each passes the comparison that completes "I.INSPTYPE_ID".
        /// </summary>
        protected BegunokTableAdapter(string _InspectionTypeCondition) : base(Select(_InspectionTypeCondition))
        {
            m_SQL = Select(_InspectionTypeCondition);
        }

        private static string Select(string _InspectionTypeCondition)
        {
            // GROUP BY merges duplicates that arise when several hazards of one post lead to the
            // same inspection: two hazards that both require one doctor give a single row.
            // C.MI_REQ_CONT_NUM is in the grouping so that the ORDER BY on it stays valid.
            return "SELECT P.PER_ID, I.INSPTYPE_ID, I.INSP_NAME, I.INSP_OFFICE" + RequestPersons.From +
                "INNER JOIN dbo.POST_HAZARDS PH ON PH.POST_ID = P.POST_ID INNER JOIN dbo.HAZARD_DOCTORS HD ON HD.HAZ_ID = PH.HAZ_ID " +
                "INNER JOIN dbo.INSPECTION I ON I.INSP_ID = HD.INSP_ID" + RequestPersons.Where + "AND I.INSPTYPE_ID " + _InspectionTypeCondition +
                " GROUP BY C.MI_REQ_CONT_NUM, P.PER_ID, I.INSPTYPE_ID, I.INSP_NAME, I.INSP_OFFICE" + RequestPersons.Order + ", I.INSPTYPE_ID, I.INSP_NAME";
        }

        public int Fill(dtsReports.BegunokDataTable _Table, int _MI_REQ_ID)
        {
            // @INSPTYPE_ID is always the doctor type. The subclass's "=" or "<>" decides whether
            // the query returns doctor examinations or all other inspections.
            return FillBy(_Table, m_SQL, "@MI_REQ_ID", _MI_REQ_ID, "@INSPTYPE_ID", (int)DataModel.InspectionType.Doctor);
        }
    }

    public class Begunok1TableAdapter : BegunokTableAdapter
    {
        public Begunok1TableAdapter() : base("= @INSPTYPE_ID") { }
    }

    public class Begunok2TableAdapter : BegunokTableAdapter
    {
        /// <summary>
        /// In SQL, "&lt;&gt;" is not true for NULL, so an inspection whose INSPTYPE_ID is NULL
        /// appears in neither Begunok1 nor Begunok2.
        /// </summary>
        public Begunok2TableAdapter() : base("<> @INSPTYPE_ID") { }
    }

    public class ProfOsmotrHazardsTableAdapter : ClinicTableAdapter<dtsReports.ProfOsmotr_HazardsDataTable>
    {
        /// <summary>
        /// Inner joins drop people whose post has no hazards. Each hazard of the post gives one
        /// row, ordered by HAZ_FULL_CODE within a person.
        /// </summary>
        private const string SQL = "SELECT P.PER_ID, H.HAZ_ID, H.HAZ_FULL_CODE, H.HAZ_NAME" + RequestPersons.From +
            "INNER JOIN dbo.POST_HAZARDS PH ON PH.POST_ID = P.POST_ID INNER JOIN dbo.HAZARD H ON H.HAZ_ID = PH.HAZ_ID" +
            RequestPersons.Where + RequestPersons.Order + ", H.HAZ_FULL_CODE";

        public ProfOsmotrHazardsTableAdapter() : base(SQL) { }

        public int Fill(dtsReports.ProfOsmotr_HazardsDataTable _Table, int _MI_REQ_ID) { return FillBy(_Table, SQL, "@MI_REQ_ID", _MI_REQ_ID); }
    }
}
