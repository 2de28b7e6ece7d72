namespace NorbeZa.Clinic.DataModel
{
    // Перечисления модели данных. Значение, которое хранится в столбце БД, равно
    // идентификатору строки своего справочника (таблица указана у каждого перечисления)

    /// <summary>
    /// Тип документа (DOCTYPE.DOCTYPE_ID); None - тип не задан
    /// </summary>
    public enum DocType
    {
        None = 0,
        Reception = 1,
        MedInspection = 2,
        CommissionRef = 3,
        DriveRef = 4,
        GovernmentRef = 5,
        MigrantRef = 6,
        PoolRef = 7,
        SportRef = 8,
        Calculation = 9,
        Shedule = 10
    }

    /// <summary>
    /// Тип лица (PERSON_TYPE.PER_TYPE_ID); Any - без отбора по типу.
    /// Клиент клиники и пациент - одна и та же строка справочника
    /// </summary>
    public enum PersonType
    {
        Any = 0,
        Patient = 1,
        OurClient = Patient
    }

    /// <summary>
    /// Тип заявки на медосмотр (MI_REQUEST_TYPE.MI_REQ_TYPE_ID); 0 - тип не задан
    /// </summary>
    public enum RequestType
    {
        None = 0,
        NominalRequest = 1,
        Prerequest = 2
    }

    public enum RequestFilterType { ByPeriod, ByOrganization }

    public enum RequestItemsGroupType { ByHazards, BySex, ByWorkplaces }

    /// <summary>
    /// Вид медосмотра (MEDINSPECTION_TYPE.MI_TYPE_ID); 0 - все виды.
    /// Подтип документа медосмотра = 30 + значение (SubDocTypes)
    /// </summary>
    public enum MedInspectionType
    {
        Any = 0,
        Preliminary = 1,
        Periodic = 2
    }

    /// <summary>
    /// Результат медосмотра (MED_INSP_RESULT.MI_RES_ID); 4 и 5 читает MedInspectionResults
    /// </summary>
    public enum MedInspectionResultType
    {
        NoContraindications = 1,
        TemporaryContraindications = 2,
        PermanentContraindications = 3,
        NotFinished = 4,
        NotExist = 5
    }

    /// <summary>
    /// Ограничение по возрасту (LIMITATION_AGE_TYPE.LIM_AGE_TYPE)
    /// </summary>
    public enum LimitationAgeType
    {
        None = 0,
        Older = 1,
        Younger = 2
    }

    /// <summary>
    /// Платежная операция (PAY_OPERATION.PAY_OPER_ID)
    /// </summary>
    public enum PayOperation
    {
        Income = 1,
        Debet = 2,
        RestCorrection = 3
    }

    /// <summary>
    /// Тип платежного документа (PAY_DOCTYPE.PAY_DOCTYPE_ID); None - тип не задан
    /// </summary>
    public enum PayDocType
    {
        None = 0,
        Account = 1,
        Cash = 2,
        CreditCard = 3,
        DMS = 4,
        Organization = 5
    }

    /// <summary>
    /// Касса для фильтра: сводная по всем кассам (не совпадает ни с одним PAY_CASH_ID)
    /// </summary>
    public enum CashID
    {
        UnificatedCash = -1
    }

    /// <summary>
    /// Тип канала продаж (SALES_CHANNEL_TYPE.SAL_CHAN_TYPE_ID); None не хранится (NULL)
    /// </summary>
    public enum SalesChannelType
    {
        None = 0,
        Worker = 1,
        ForeignWorker = 2,
        Self = 3,
        Other = 4
    }

    /// <summary>
    /// Заключение медкомиссии (MED_COMISSION_RESULT.MED_COM_RES_ID)
    /// </summary>
    public enum MedCommissionResult
    {
        Fit = 1,
        Unfit = 2
    }

    /// <summary>
    /// Интервал рекомендуемой даты направления (INTERVAL_TYPE.INTERVAL_TYPE_ID); 0 - новое направление
    /// </summary>
    public enum IntervalType
    {
        On_Date = 0,
        Every_Day = 1,
        Every_Week = 2,
        Every_Month = 3
    }

    /// <summary>
    /// Состояние направления (MED_DIRECTION_STATE.MED_DIR_STATE_ID); новое направление - 1
    /// </summary>
    public enum MedDirectionsState
    {
        NotVisited = 1,
        Visited = 2
    }

    /// <summary>
    /// Тип медицинского условия управления транспортом (TRANSPORT_MED_CONDITION_TYPE);
    /// значения от Limitation до Adaptation идут подряд (DriveRefDocument перебирает их)
    /// </summary>
    public enum TransportMedConditionType
    {
        Limitation = 1,
        Adaptation = 2
    }

    /// <summary>
    /// Тип осмотра (INSPECTIONTYPE.INSPTYPE_ID); общий для программы и пакетов обмена
    /// </summary>
    public enum InspectionType
    {
        Doctor = 1,
        Laboratory = 2,
        Functional = 3
    }

    public enum OrgType { Other, Medical, Insurance }

    public enum AddressType { OrgLegal, OrgPost, PersonReg, PersonLive }

    /// <summary>
    /// Состояние записи на прием (RECEPTION_RECORD_STATE.REC_REC_STATE_ID)
    /// </summary>
    public enum ReceptionRecordState
    {
        Recorded = 1,
        NotVisited = 2,
        Rejection = 3,
        ReceptionDone = 4,
        ReceptionDoneAndPayed = 5
    }

    /// <summary>
    /// Тип вредности (HAZARD_TYPE.HAZTYPE_ID)
    /// </summary>
    public enum HazardType
    {
        Factor = 1,
        Work = 2
    }

    /// <summary>
    /// Тип заявления (STATEMENT_TYPE.STATEMENT_TYPE_ID)
    /// </summary>
    public enum StatementType
    {
        Consent = 1,
        Refusal = 2,
        PersonalDataConsent = 3
    }

    /// <summary>
    /// Формула акции (PROMOTION_FORMULA.PROMO_FORM_ID)
    /// </summary>
    public enum PromotionFormula
    {
        DiscountPercent = 1,
        DiscountSum = 2,
        FixedPrice = 3
    }

    public enum DoctorsListType { OnlyDoctors, OnlyProfosomotr302, Full }

    public enum ServiceListType { OnlyProfosomotr302, OnlyService, Full }

    /// <summary>
    /// Ученая степень (DEGREE.DEG_ID); Any - цена для любой степени
    /// </summary>
    public enum Degree
    {
        Any = 0,
        WithoutDegree = 1,
        CandidateOfSciences = 2,
        DoctorOfSciences = 3
    }

    /// <summary>
    /// Отбор уровней цен: значение - наименьший PRICE_TYPE_ORDER, который попадает в выборку
    /// </summary>
    public enum PriceTypeFilterType
    {
        OnlyPriceTypes = 1
    }
}
