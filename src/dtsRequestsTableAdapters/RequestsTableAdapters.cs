using System;
using System.Data;
using System.Data.SqlClient;

namespace NorbeZa.Clinic.dtsRequestsTableAdapters
{
    // Адаптеры заявки: таблицы читаются по заявке (MI_REQ_ID). Строки предварительной заявки
    // (MEDINSPECTION_PREREQ_CONTEXT) заполнять до их вредностей (MI_PREREQUEST_HAZARDS), очищать - после

    /// <summary>
    /// Общие части запросов заявок
    /// </summary>
    internal static class RequestsSql
    {
        // ФИО лица P
        public const string PerFio = "CONCAT(P.PER_SURNAME, ' ', P.PER_NAME, ' ', ISNULL(P.PER_PATRONIMIC, ''))";
        // Наименование вредности H по режиму @MODE (GeneralSystemOptions.nHazardNames_Mode): 1 - краткое, иначе полное
        public const string HazName = "CASE WHEN @MODE = 1 THEN ISNULL(H.HAZ_SHORT_NAME, H.HAZ_NAME) ELSE H.HAZ_NAME END";
        // Вредность должности; должность без вредностей - "без вредных факторов" (Hazards.WithoutHazards_Haz_ID)
        public const string WithoutHazards = "10000";
        // Прейскурант заявки R: договора или, без него, медорганизации
        public const string PriceType = "ISNULL((SELECT K.PRICE_TYPE_ID FROM CONTRACT K WHERE K.CONT_ID = R.CONT_ID), "
            + "(SELECT MO.PRICE_TYPE_ID FROM MEDICALORGANIZATION MO WHERE MO.MEDORG_ID = R.MEDORG_ID))";
        // Число мужчин и женщин заявки R: лица поименной заявки и строки предварительной (пол не "Муж" - женщина, как в группировке)
        public const string CountMan = "((SELECT COUNT(*) FROM MEDINSPECTION_REQ_CONTEXT CM INNER JOIN PERSON PM ON PM.PER_ID = CM.PER_ID "
            + "WHERE CM.MI_REQ_ID = R.MI_REQ_ID AND PM.PER_SEX = N'Муж') "
            + "+ (SELECT ISNULL(SUM(PCM.MI_PREREQ_CONT_MAN_COUNT), 0) FROM MEDINSPECTION_PREREQ_CONTEXT PCM WHERE PCM.MI_REQ_ID = R.MI_REQ_ID))";
        public const string CountWoman = "((SELECT COUNT(*) FROM MEDINSPECTION_REQ_CONTEXT CW INNER JOIN PERSON PW ON PW.PER_ID = CW.PER_ID "
            + "WHERE CW.MI_REQ_ID = R.MI_REQ_ID AND ISNULL(PW.PER_SEX, '') <> N'Муж') "
            + "+ (SELECT ISNULL(SUM(PCW.MI_PREREQ_CONT_WOMAN_COUNT), 0) FROM MEDINSPECTION_PREREQ_CONTEXT PCW WHERE PCW.MI_REQ_ID = R.MI_REQ_ID))";
    }

    public class MEDINSPECTION_REQUESTTableAdapter : ClinicTableAdapter<dtsRequests.MEDINSPECTION_REQUESTDataTable>
    {
        private const string Select = "SELECT R.MI_REQ_ID, R.POSTDOC_ID, R.MI_REQ_TYPE_ID, R.MI_TYPE_ID, R.MI_REQ_NUMBER, R.MI_REQ_DATE, R.ORG_ID, O.ORG_NAME, "
            + "R.CONT_ID, R.MEDORG_ID, R.BRA_ID FROM MEDINSPECTION_REQUEST R LEFT JOIN ORGANIZATION O ON O.ORG_ID = R.ORG_ID";

        public MEDINSPECTION_REQUESTTableAdapter()
            : base(Select, "MEDINSPECTION_REQUEST", "MI_REQ_ID", false, "POSTDOC_ID", "MI_REQ_TYPE_ID", "MI_TYPE_ID", "MI_REQ_NUMBER", "MI_REQ_DATE",
                  "ORG_ID", "CONT_ID", "MEDORG_ID", "BRA_ID") { }

        public int Fill(dtsRequests.MEDINSPECTION_REQUESTDataTable _Table, int _MI_REQ_ID)
        {
            return FillBy(_Table, Select + " WHERE R.MI_REQ_ID = @MI_REQ_ID", "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    /// <summary>
    /// Сопроводительный документ заявки
    /// </summary>
    public class POSTDOCUMENTTableAdapter : ClinicTableAdapter<dtsRequests.POSTDOCUMENTDataTable>
    {
        private const string Select = "SELECT POSTDOC_ID, POSTDOC_TYPE_ID, POSTDOC_DATE, POSTDOC_AUTHOR FROM POSTDOCUMENT";

        public POSTDOCUMENTTableAdapter() : base(Select, "POSTDOCUMENT", "POSTDOC_ID", false, "POSTDOC_TYPE_ID", "POSTDOC_DATE", "POSTDOC_AUTHOR") { }

        public int Fill(dtsRequests.POSTDOCUMENTDataTable _Table, int _MI_REQ_ID)
        {
            return FillBy(_Table, Select + " WHERE POSTDOC_ID IN (SELECT POSTDOC_ID FROM MEDINSPECTION_REQUEST WHERE MI_REQ_ID = @MI_REQ_ID)",
                "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    /// <summary>
    /// Расчет и график заявки (их коды - коды их сопроводительных документов). Заключительный акт пока не
    /// хранится в БД, его столбцы пусты
    /// </summary>
    public class REQUEST_CHILD_DOCUMENTS_INFOTableAdapter : ClinicTableAdapter<dtsRequests.REQUEST_CHILD_DOCUMENTS_INFODataTable>
    {
        private const string Select = "SELECT R.MI_REQ_ID, (SELECT MAX(C.CALC_ID) FROM CALCULATION C WHERE C.MI_REQ_ID = R.MI_REQ_ID) AS CALC_ID, "
            + "(SELECT MAX(S.SHED_ID) FROM SHEDULE S WHERE S.MI_REQ_ID = R.MI_REQ_ID) AS SHED_ID, NULL AS ACT_ID, NULL AS ACT_NUMBER, NULL AS ACT_DATE "
            + "FROM MEDINSPECTION_REQUEST R";

        public REQUEST_CHILD_DOCUMENTS_INFOTableAdapter() : base(Select) { }

        public int Fill(dtsRequests.REQUEST_CHILD_DOCUMENTS_INFODataTable _Table, int _MI_REQ_ID)
        {
            return FillBy(_Table, Select + " WHERE R.MI_REQ_ID = @MI_REQ_ID", "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    public class MEDINSPECTION_REQ_CONTEXTTableAdapter : ClinicTableAdapter<dtsRequests.MEDINSPECTION_REQ_CONTEXTDataTable>
    {
        private const string Select = "SELECT C.MI_REQ_CONT_ID, C.MI_REQ_ID, C.MI_REQ_CONT_NUM, C.PER_ID, " + RequestsSql.PerFio + " AS PER_FIO, "
            + "P.PER_SEX, P.PER_BORN_DATE, PO.POST_NAME, PO.POST_DEPARTMENT "
            + "FROM MEDINSPECTION_REQ_CONTEXT C LEFT JOIN PERSON P ON P.PER_ID = C.PER_ID LEFT JOIN POST PO ON PO.POST_ID = P.POST_ID";

        public MEDINSPECTION_REQ_CONTEXTTableAdapter()
            : base(Select, "MEDINSPECTION_REQ_CONTEXT", "MI_REQ_CONT_ID", true, "MI_REQ_ID", "MI_REQ_CONT_NUM", "PER_ID") { }

        public int Fill(dtsRequests.MEDINSPECTION_REQ_CONTEXTDataTable _Table, int _MI_REQ_ID)
        {
            return FillBy(_Table, Select + " WHERE C.MI_REQ_ID = @MI_REQ_ID ORDER BY C.MI_REQ_CONT_NUM, C.MI_REQ_CONT_ID", "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    /// <summary>
    /// Лица поименной заявки с вредностями их должностей, по порядку лиц (NominalRequest собирает подряд идущие строки лица)
    /// </summary>
    public class REQUEST_ITEMSTableAdapter : ClinicTableAdapter<dtsRequests.REQUEST_ITEMSDataTable>
    {
        private const string Select = "SELECT C.PER_ID, ISNULL(P.POST_ID, 0) AS POST_ID, P.PER_SEX, PO.POST_NAME, PO.POST_DEPARTMENT, H.HAZ_ID, "
            + RequestsSql.HazName + " AS HAZ_NAME "
            + "FROM MEDINSPECTION_REQ_CONTEXT C INNER JOIN PERSON P ON P.PER_ID = C.PER_ID LEFT JOIN POST PO ON PO.POST_ID = P.POST_ID "
            + "LEFT JOIN POST_HAZARDS PH ON PH.POST_ID = P.POST_ID INNER JOIN HAZARD H ON H.HAZ_ID = ISNULL(PH.HAZ_ID, " + RequestsSql.WithoutHazards + ") "
            + "WHERE C.MI_REQ_ID = @MI_REQ_ID ORDER BY C.PER_ID, H.HAZ_ID";

        public REQUEST_ITEMSTableAdapter() : base(Select) { }

        public int Fill(dtsRequests.REQUEST_ITEMSDataTable _Table, int _HazardNamesMode, int _MI_REQ_ID)
        {
            return FillBy(_Table, Select, "@MODE", _HazardNamesMode, "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    /// <summary>
    /// Строки предварительной заявки отдельно для мужчин и для женщин с вредностями строки, по строкам и полу
    /// </summary>
    public class PREREQUEST_ITEMSTableAdapter : ClinicTableAdapter<dtsRequests.PREREQUEST_ITEMSDataTable>
    {
        private const string From = "FROM MEDINSPECTION_PREREQ_CONTEXT C LEFT JOIN MI_PREREQUEST_HAZARDS PH ON PH.MI_PREREQ_CONT_ID = C.MI_PREREQ_CONT_ID "
            + "INNER JOIN HAZARD H ON H.HAZ_ID = ISNULL(PH.HAZ_ID, " + RequestsSql.WithoutHazards + ") WHERE C.MI_REQ_ID = @MI_REQ_ID";
        private const string Select = "SELECT C.MI_PREREQ_CONT_ID AS MI_PREREQ_CONT_ID, N'Муж' AS PER_SEX, C.MI_PREREQ_CONT_MAN_COUNT AS PER_COUNT, C.POST_NAME, C.POST_DEPARTMENT, H.HAZ_ID AS HAZ_ID, "
            + RequestsSql.HazName + " AS HAZ_NAME " + From + " AND C.MI_PREREQ_CONT_MAN_COUNT > 0 "
            + "UNION ALL SELECT C.MI_PREREQ_CONT_ID, N'Жен' AS PER_SEX, C.MI_PREREQ_CONT_WOMAN_COUNT AS PER_COUNT, C.POST_NAME, C.POST_DEPARTMENT, H.HAZ_ID, "
            + RequestsSql.HazName + " AS HAZ_NAME " + From + " AND C.MI_PREREQ_CONT_WOMAN_COUNT > 0 "
            + "ORDER BY MI_PREREQ_CONT_ID, PER_SEX, HAZ_ID";

        public PREREQUEST_ITEMSTableAdapter() : base(Select) { }

        public int Fill(dtsRequests.PREREQUEST_ITEMSDataTable _Table, int _HazardNamesMode, int _MI_REQ_ID)
        {
            return FillBy(_Table, Select, "@MODE", _HazardNamesMode, "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    public class MEDINSPECTION_PREREQ_CONTEXTTableAdapter : ClinicTableAdapter<dtsRequests.MEDINSPECTION_PREREQ_CONTEXTDataTable>
    {
        private const string Select = "SELECT MI_PREREQ_CONT_ID, MI_REQ_ID, MI_PREREQ_CONT_NUM, POST_NAME, POST_DEPARTMENT, MI_PREREQ_CONT_MAN_COUNT, "
            + "MI_PREREQ_CONT_WOMAN_COUNT FROM MEDINSPECTION_PREREQ_CONTEXT";

        public MEDINSPECTION_PREREQ_CONTEXTTableAdapter()
            : base(Select, "MEDINSPECTION_PREREQ_CONTEXT", "MI_PREREQ_CONT_ID", true, "MI_REQ_ID", "MI_PREREQ_CONT_NUM", "POST_NAME", "POST_DEPARTMENT",
                  "MI_PREREQ_CONT_MAN_COUNT", "MI_PREREQ_CONT_WOMAN_COUNT") { }

        public int Fill(dtsRequests.MEDINSPECTION_PREREQ_CONTEXTDataTable _Table, int _MI_REQ_ID)
        {
            return FillBy(_Table, Select + " WHERE MI_REQ_ID = @MI_REQ_ID ORDER BY MI_PREREQ_CONT_NUM, MI_PREREQ_CONT_ID", "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    public class MI_PREREQUEST_INSPECTIONSTableAdapter : ClinicTableAdapter<dtsRequests.MI_PREREQUEST_INSPECTIONSDataTable>
    {
        private const string Select = "SELECT I.MI_PREREQ_INSP_ID, I.MI_REQ_ID, I.SERV_ID, S.SERV_NAME, I.MI_PREREQ_INSP_COUNT, I.MI_PREREQ_INSP_SEX, I.LIM_AGE_TYPE, "
            + "I.MI_PREREQ_INSP_AGE FROM MI_PREREQUEST_INSPECTIONS I LEFT JOIN SERVICE S ON S.SERV_ID = I.SERV_ID";

        public MI_PREREQUEST_INSPECTIONSTableAdapter()
            : base(Select, "MI_PREREQUEST_INSPECTIONS", "MI_PREREQ_INSP_ID", true, "MI_REQ_ID", "SERV_ID", "MI_PREREQ_INSP_COUNT", "MI_PREREQ_INSP_SEX",
                  "LIM_AGE_TYPE", "MI_PREREQ_INSP_AGE") { }

        public int Fill(dtsRequests.MI_PREREQUEST_INSPECTIONSDataTable _Table, int _MI_REQ_ID)
        {
            return FillBy(_Table, Select + " WHERE I.MI_REQ_ID = @MI_REQ_ID ORDER BY I.MI_PREREQ_INSP_ID", "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    public class MI_PREREQUEST_HAZARDSTableAdapter : ClinicTableAdapter<dtsRequests.MI_PREREQUEST_HAZARDSDataTable>
    {
        private const string Select = "SELECT PH.MI_PREREQ_HAZ_ID, PH.MI_PREREQ_CONT_ID, PH.HAZ_ID, H.HAZ_NAME FROM MI_PREREQUEST_HAZARDS PH "
            + "INNER JOIN MEDINSPECTION_PREREQ_CONTEXT C ON C.MI_PREREQ_CONT_ID = PH.MI_PREREQ_CONT_ID LEFT JOIN HAZARD H ON H.HAZ_ID = PH.HAZ_ID";

        public MI_PREREQUEST_HAZARDSTableAdapter() : base(Select, "MI_PREREQUEST_HAZARDS", "MI_PREREQ_HAZ_ID", true, "MI_PREREQ_CONT_ID", "HAZ_ID") { }

        public int Fill(dtsRequests.MI_PREREQUEST_HAZARDSDataTable _Table, int _MI_REQ_ID)
        {
            return FillBy(_Table, Select + " WHERE C.MI_REQ_ID = @MI_REQ_ID ORDER BY PH.MI_PREREQ_CONT_ID, PH.HAZ_ID", "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    public class REQUESTS_MEDINSPECTION_DOCUMENTSTableAdapter : ClinicTableAdapter<dtsRequests.REQUESTS_MEDINSPECTION_DOCUMENTSDataTable>
    {
        private const string Select = "SELECT D.DOC_ID, D.DOC_NUMBER, D.DOC_DATE, D.PER_ID, " + RequestsSql.PerFio + " AS PER_FIO, M.MED_INSP_REFERENCE_NUMBER, "
            + "M.MI_RES_ID, RS.MI_RES_NAME FROM MED_INSPECTION M INNER JOIN DOCUMENT D ON D.DOC_ID = M.DOC_ID LEFT JOIN PERSON P ON P.PER_ID = D.PER_ID "
            + "LEFT JOIN MED_INSP_RESULT RS ON RS.MI_RES_ID = M.MI_RES_ID";

        public REQUESTS_MEDINSPECTION_DOCUMENTSTableAdapter() : base(Select) { }

        public int Fill(dtsRequests.REQUESTS_MEDINSPECTION_DOCUMENTSDataTable _Table, int _MI_REQ_ID)
        {
            return FillBy(_Table, Select + " WHERE M.MI_REQ_ID = @MI_REQ_ID ORDER BY D.DOC_ID", "@MI_REQ_ID", _MI_REQ_ID);
        }
    }

    /// <summary>
    /// Результаты медосмотров. По заявке - строка на лицо заявки и его документ медосмотра по этой заявке;
    /// за период - по заявкам периода (@USE_REQUEST_INFO = 1) или по документам медосмотра периода (0).
    /// Результат документа без результата - @NOT_FINISHED, лица без документа - 5 (не пройден)
    /// </summary>
    public class MEDINSPECTION_RESULTSTableAdapter : ClinicTableAdapter<dtsRequests.MEDINSPECTION_RESULTSDataTable>
    {
        private const string Result = "CASE WHEN D.DOC_ID IS NULL THEN 5 ELSE ISNULL(M.MI_RES_ID, @NOT_FINISHED) END";
        private const string Columns = RequestsSql.PerFio + " AS PER_FIO, P.PER_SEX, P.PER_BORN_DATE, PO.POST_NAME, R.MI_REQ_ID, R.MI_REQ_NUMBER, R.MI_REQ_DATE, "
            + "D.DOC_ID, D.DOC_NUMBER, D.DOC_DATE AS DOC_DATE, M.MED_INSP_REFERENCE_NUMBER, " + Result + " AS MI_RES_ID, "
            + "(SELECT RS.MI_RES_NAME FROM MED_INSP_RESULT RS WHERE RS.MI_RES_ID = " + Result + ") AS MI_RES_NAME, M.MED_INSP_NEXT_DATE, "
            + "(SELECT TOP 1 CASE WHEN @ILLNESS_MODE = 1 THEN ISNULL(MK.MKB_NAME, DD.MKB_ID) ELSE DD.MKB_ID END FROM DOCUMENT_DIAGNOSIS DD "
            + "LEFT JOIN MKB10 MK ON MK.MKB_ID = DD.MKB_ID WHERE DD.DOC_ID = D.DOC_ID ORDER BY DD.DOC_DIAG_NUMBER) AS ILLNESS_NAME ";
        // Лица заявок R и их документы медосмотра по заявке
        private const string ByRequests = "SELECT C.PER_ID, R.MI_TYPE_ID, " + Columns
            + "FROM MEDINSPECTION_REQ_CONTEXT C INNER JOIN MEDINSPECTION_REQUEST R ON R.MI_REQ_ID = C.MI_REQ_ID "
            + "LEFT JOIN MED_INSPECTION M ON M.MI_REQ_ID = C.MI_REQ_ID AND EXISTS (SELECT 1 FROM DOCUMENT D2 WHERE D2.DOC_ID = M.DOC_ID AND D2.PER_ID = C.PER_ID) "
            + "LEFT JOIN DOCUMENT D ON D.DOC_ID = M.DOC_ID LEFT JOIN PERSON P ON P.PER_ID = C.PER_ID LEFT JOIN POST PO ON PO.POST_ID = P.POST_ID ";
        // Документы медосмотра M и их заявки
        private const string ByDocuments = "SELECT D.PER_ID, M.MI_TYPE_ID, " + Columns
            + "FROM MED_INSPECTION M INNER JOIN DOCUMENT D ON D.DOC_ID = M.DOC_ID LEFT JOIN MEDINSPECTION_REQUEST R ON R.MI_REQ_ID = M.MI_REQ_ID "
            + "LEFT JOIN PERSON P ON P.PER_ID = D.PER_ID LEFT JOIN POST PO ON PO.POST_ID = P.POST_ID ";

        public MEDINSPECTION_RESULTSTableAdapter() : base(ByRequests) { }

        public int FillByRequest(dtsRequests.MEDINSPECTION_RESULTSDataTable _Table, int _MI_REQ_ID, int _NotFinishedResult_ID, int _IllnessNameMode)
        {
            return FillBy(_Table, ByRequests + "WHERE C.MI_REQ_ID = @MI_REQ_ID ORDER BY C.MI_REQ_CONT_NUM, D.DOC_ID", "@MI_REQ_ID", _MI_REQ_ID,
                "@NOT_FINISHED", _NotFinishedResult_ID, "@ILLNESS_MODE", _IllnessNameMode);
        }

        public int FillByPeriod(dtsRequests.MEDINSPECTION_RESULTSDataTable _Table, int _Org_ID, int _Cont_ID, DateTime _BeginDate, DateTime _EndDate,
            int _MI_TYPE_ID, int _MedOrg_ID, int _Bra_ID, int _UseRequestInfo, int _NotFinishedResult_ID, int _IllnessNameMode)
        {
            return FillBy(_Table, ByRequests + "WHERE @USE_REQUEST_INFO = 1 AND R.ORG_ID = @ORG_ID AND (@CONT_ID = 0 OR R.CONT_ID = @CONT_ID) "
                + "AND R.MI_REQ_DATE >= @BEGIN_DATE AND R.MI_REQ_DATE < @END_DATE AND (@MI_TYPE_ID = 0 OR R.MI_TYPE_ID = @MI_TYPE_ID) "
                + "AND (@MEDORG_ID = 0 OR R.MEDORG_ID = @MEDORG_ID) AND (@BRA_ID = 0 OR R.BRA_ID = @BRA_ID) "
                + "UNION ALL " + ByDocuments + "WHERE @USE_REQUEST_INFO <> 1 AND M.ORG_ID = @ORG_ID AND (@CONT_ID = 0 OR M.CONT_ID = @CONT_ID) "
                + "AND D.DOC_DATE >= @BEGIN_DATE AND D.DOC_DATE < @END_DATE AND (@MI_TYPE_ID = 0 OR M.MI_TYPE_ID = @MI_TYPE_ID) "
                + "AND (@MEDORG_ID = 0 OR D.MEDORG_ID = @MEDORG_ID) AND (@BRA_ID = 0 OR D.BRA_ID = @BRA_ID) ORDER BY PER_FIO, DOC_DATE",
                "@ORG_ID", _Org_ID, "@CONT_ID", _Cont_ID, "@BEGIN_DATE", _BeginDate.Date, "@END_DATE", _EndDate.Date.AddDays(1), "@MI_TYPE_ID", _MI_TYPE_ID,
                "@MEDORG_ID", _MedOrg_ID, "@BRA_ID", _Bra_ID, "@USE_REQUEST_INFO", _UseRequestInfo, "@NOT_FINISHED", _NotFinishedResult_ID,
                "@ILLNESS_MODE", _IllnessNameMode);
        }
    }

    /// <summary>
    /// Хранимые процедуры заявок - пакеты запросов, каждый выполняется в своей транзакции
    /// </summary>
    public class StoredFunctionTableAdapter : ClinicTableAdapter
    {
        // Строка поименной заявки C, лицу которой еще нет документа медосмотра по заявке (первая строка лица)
        private static string NewPerson(string _C)
        {
            return "NOT EXISTS (SELECT 1 FROM MED_INSPECTION M2 INNER JOIN DOCUMENT D2 ON D2.DOC_ID = M2.DOC_ID WHERE M2.MI_REQ_ID = " + _C + ".MI_REQ_ID "
                + "AND D2.PER_ID = " + _C + ".PER_ID) AND NOT EXISTS (SELECT 1 FROM MEDINSPECTION_REQ_CONTEXT C3 WHERE C3.MI_REQ_ID = " + _C + ".MI_REQ_ID "
                + "AND C3.PER_ID = " + _C + ".PER_ID AND C3.MI_REQ_CONT_ID < " + _C + ".MI_REQ_CONT_ID)";
        }

        // Новые коды: последнее значение последовательности плюс номер строки C среди таких строк
        private static string NewID(string _Generator)
        {
            return "(SELECT GEN_VALUE FROM ID_GENERATOR WHERE GEN_NAME = '" + _Generator + "') + (SELECT COUNT(*) FROM MEDINSPECTION_REQ_CONTEXT C4 "
                + "WHERE C4.MI_REQ_ID = C.MI_REQ_ID AND C4.MI_REQ_CONT_ID <= C.MI_REQ_CONT_ID AND " + NewPerson("C4") + ")";
        }

        // Цена документа медосмотра заявки R по этому прейскуранту для пола лица P (женская - для "Жен", как в GetPriceForDocument)
        private const string Price = "ISNULL((SELECT TOP 1 CASE WHEN P.PER_SEX = N'Жен' THEN V.PRICE_VALUE_WOMAN ELSE V.PRICE_VALUE_MAN END "
            + "FROM PRICE PR INNER JOIN PRICE_VALUE V ON V.PRICE_ID = PR.PRICE_ID WHERE PR.DOCTYPE_ID = 2 AND PR.SUBDOCTYPE_ID = 30 + R.MI_TYPE_ID "
            + "AND V.PRICE_TYPE_ID = " + RequestsSql.PriceType + " ORDER BY PR.PRICE_ID), 0.0)";

        // Документ медосмотра (DocType.MedInspection, подтип 30 + вид медосмотра) и медосмотр каждому лицу поименной
        // заявки, у которого их еще нет: сумма - цена документа без скидки (DISC_ID 1), номер назначает Document
        // при сохранении; коды - из последовательностей Document и MedInspection
        private static readonly string CreateMedInspectionDocumentsSql =
            "INSERT INTO DOCUMENT (DOC_ID, DOCTYPE_ID, SUBDOCTYPE_ID, DOC_DATE, PER_ID, MEDORG_ID, BRA_ID, PRICE_TYPE_ID, DISC_ID, DOC_SUM, DOC_SUM_DISCOUNT, "
            + "DOC_AUTHOR, DOC_INPUT_DATE) SELECT " + NewID("Document") + ", 2, 30 + R.MI_TYPE_ID, @DATE, C.PER_ID, R.MEDORG_ID, R.BRA_ID, " + RequestsSql.PriceType + ", 1, "
            + Price + ", " + Price + ", @AUTHOR, GETDATE() FROM MEDINSPECTION_REQ_CONTEXT C INNER JOIN MEDINSPECTION_REQUEST R ON R.MI_REQ_ID = C.MI_REQ_ID "
            + "LEFT JOIN PERSON P ON P.PER_ID = C.PER_ID WHERE C.MI_REQ_ID = @MI_REQ_ID AND " + NewPerson("C") + ";\n"
            + "INSERT INTO MED_INSPECTION (MED_INSP_ID, DOC_ID, MI_REQ_ID, ORG_ID, CONT_ID, MI_TYPE_ID, MI_RES_ID, MED_INSP_REFERENCE_NUMBER) SELECT "
            + NewID("MedInspection") + ", " + NewID("Document") + ", C.MI_REQ_ID, R.ORG_ID, R.CONT_ID, R.MI_TYPE_ID, @RESULT_TYPE, CAST(C.MI_REQ_CONT_NUM AS VARCHAR(20)) "
            + "FROM MEDINSPECTION_REQ_CONTEXT C INNER JOIN MEDINSPECTION_REQUEST R ON R.MI_REQ_ID = C.MI_REQ_ID "
            + "WHERE C.MI_REQ_ID = @MI_REQ_ID AND " + NewPerson("C") + ";\n"
            + "UPDATE ID_GENERATOR SET GEN_VALUE = (SELECT MAX(DOC_ID) FROM DOCUMENT) WHERE GEN_NAME = 'Document' AND GEN_VALUE < (SELECT MAX(DOC_ID) FROM DOCUMENT);\n"
            + "UPDATE ID_GENERATOR SET GEN_VALUE = (SELECT MAX(MED_INSP_ID) FROM MED_INSPECTION) WHERE GEN_NAME = 'MedInspection' "
            + "AND GEN_VALUE < (SELECT MAX(MED_INSP_ID) FROM MED_INSPECTION)";

        private int m_CreateMedInspectionDocumentsForNominalRequestCommandTimeout = 30;

        /// <summary>
        /// Время ожидания создания документов медосмотров, с
        /// </summary>
        public int CreateMedInspectionDocumentsForNominalRequestCommandTimeout
        {
            set { m_CreateMedInspectionDocumentsForNominalRequestCommandTimeout = value; }
        }

        /// <summary>
        /// Удаляет расчет с его строками, планируемыми осмотрами и сопроводительным документом
        /// </summary>
        public int DeleteCalculation(int _CALC_ID)
        {
            return ExecuteBatch("DELETE FROM CALCULATION_CONTEXT WHERE CALC_ID = @CALC_ID; DELETE FROM SHEDULED_INSPECTION WHERE CALC_ID = @CALC_ID; "
                + "DELETE FROM CALCULATION WHERE CALC_ID = @CALC_ID; "
                + "DELETE FROM POSTDOCUMENT WHERE POSTDOC_ID = @CALC_ID", 30, "@CALC_ID", _CALC_ID);
        }

        /// <summary>
        /// Удаляет график с его сопроводительным документом
        /// </summary>
        public int DeleteShedule(int _SHED_ID)
        {
            return ExecuteBatch("DELETE FROM SHEDULE WHERE SHED_ID = @SHED_ID; DELETE FROM POSTDOCUMENT WHERE POSTDOC_ID = @SHED_ID", 30, "@SHED_ID", _SHED_ID);
        }

        /// <summary>
        /// Удаляет заявку: расчет и график с их строками и сопроводительными документами, списки заявки, заявку
        /// и ее сопроводительный документ
        /// </summary>
        public int DeleteRequest(int _MI_REQ_ID)
        {
            const string Calculations = "(SELECT CALC_ID FROM CALCULATION WHERE MI_REQ_ID = @MI_REQ_ID)";
            return ExecuteBatch("DELETE FROM CALCULATION_CONTEXT WHERE CALC_ID IN " + Calculations + "; "
                + "DELETE FROM SHEDULED_INSPECTION WHERE CALC_ID IN " + Calculations + "; "
                + "DELETE FROM POSTDOCUMENT WHERE POSTDOC_ID IN " + Calculations + " OR POSTDOC_ID IN (SELECT SHED_ID FROM SHEDULE WHERE MI_REQ_ID = @MI_REQ_ID) "
                + "OR POSTDOC_ID IN (SELECT POSTDOC_ID FROM MEDINSPECTION_REQUEST WHERE MI_REQ_ID = @MI_REQ_ID); "
                + "DELETE FROM CALCULATION WHERE MI_REQ_ID = @MI_REQ_ID; DELETE FROM SHEDULE WHERE MI_REQ_ID = @MI_REQ_ID; "
                + "DELETE FROM MI_PREREQUEST_HAZARDS WHERE MI_PREREQ_CONT_ID IN (SELECT MI_PREREQ_CONT_ID FROM MEDINSPECTION_PREREQ_CONTEXT WHERE MI_REQ_ID = @MI_REQ_ID); "
                + "DELETE FROM MEDINSPECTION_PREREQ_CONTEXT WHERE MI_REQ_ID = @MI_REQ_ID; DELETE FROM MI_PREREQUEST_INSPECTIONS WHERE MI_REQ_ID = @MI_REQ_ID; "
                + "DELETE FROM MEDINSPECTION_REQ_CONTEXT WHERE MI_REQ_ID = @MI_REQ_ID; DELETE FROM MEDINSPECTION_REQUEST WHERE MI_REQ_ID = @MI_REQ_ID",
                30, "@MI_REQ_ID", _MI_REQ_ID);
        }

        /// <summary>
        /// Создает документы медосмотра лицам поименной заявки, у которых их еще нет
        /// </summary>
        public int CreateMedInspectionDocumentsForNominalRequest(int _MI_REQ_ID, DateTime _Date, string _Author, int _ResultType)
        {
            return ExecuteBatch(CreateMedInspectionDocumentsSql, m_CreateMedInspectionDocumentsForNominalRequestCommandTimeout,
                "@MI_REQ_ID", _MI_REQ_ID, "@DATE", _Date, "@AUTHOR", _Author, "@RESULT_TYPE", _ResultType);
        }

        private int ExecuteBatch(string _SQL, int _Timeout, params object[] _Parameters)
        {
            SqlCommand command = CreateCommand(_SQL, _Parameters);
            command.CommandTimeout = _Timeout;
            if (command.Transaction != null)
                return command.ExecuteNonQuery();

            command.Connection.Open();
            try
            {
                command.Transaction = command.Connection.BeginTransaction();
                try
                {
                    int result = command.ExecuteNonQuery();
                    command.Transaction.Commit();
                    return result;
                }
                catch
                {
                    command.Transaction.Rollback();
                    throw;
                }
            }
            finally
            {
                command.Connection.Close();
            }
        }
    }
}
