using System;
using System.Collections.Generic;
using NorbeZa.Clinic.DataModel;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Двусторонняя печать
    /// </summary>
    public enum PrinterDuplexType
    {
        /// <summary>как задано в отчете</summary>
        FromReport = 0,
        Vertical = 1,
        Horizontal = 2
    }
}

namespace NorbeZa.Clinic.Options
{
    /// <summary>
    /// Округление сумм со скидкой и цен
    /// </summary>
    public enum DiscountRoundType
    {
        /// <summary>без округления</summary>
        None = 0,
        /// <summary>до копеек</summary>
        Kopecks = 1,
        /// <summary>до рублей</summary>
        Rubles = 2,
        /// <summary>до десяти рублей</summary>
        TenRubles = 3
    }

    /// <summary>
    /// Общие настройки пользователя (HKCU)
    /// </summary>
    public class CGeneralUserOptions : CBaseOptions
    {
        public string cPassword;
        public string cUserID;
        public int nCheckNotActivatedItems;
        public int nCheckUpdate;
        public int nLogAuditEvents;
        /// <summary>Сколько пациентов показывать в списке (0 - всех)</summary>
        public int nMaxShowingPersonsCount;
        /// <summary>Медицинская организация рабочего места (0 - не выбрана; по умолчанию - сама поликлиника, 1)</summary>
        public int nMedOrganizationID;
        public int nShowAuditEvents;
        /// <summary>0 - скрывать неактивированные элементы, 1 - показывать</summary>
        public int nShowNotActivatedItems;
        public PrinterDuplexType PrinterDuplexType;
        public int nBranchID;
        public int nCashID;
        public int nTermID;

        public override void FillDefaults()
        {
            cPassword = "";
            cUserID = "";
            nCheckNotActivatedItems = 1;
            nCheckUpdate = 0;
            nLogAuditEvents = 0;
            nMaxShowingPersonsCount = 0;
            nMedOrganizationID = 1;
            nShowAuditEvents = 0;
            nShowNotActivatedItems = 0;
            PrinterDuplexType = PrinterDuplexType.FromReport;
            nBranchID = 1;
            nCashID = 0;
            nTermID = 0;
        }
    }

    /// <summary>
    /// Опции расписания (HKCU)
    /// </summary>
    public class CSheduleOptions : CBaseOptions
    {
        /// <summary>1 - результаты медосмотров по сведениям заявки</summary>
        public int nUseRequestInfoForMedInspectionResults;

        public override void FillDefaults()
        {
            nUseRequestInfoForMedInspectionResults = 0;
        }
    }

    /// <summary>
    /// Отображение компонент в GUI приема (HKCU)
    /// </summary>
    public class CReceptionGUIOptions : CBaseOptions
    {
        public override void FillDefaults()
        {
        }
    }

    /// <summary>
    /// Общие системные настройки (БД)
    /// </summary>
    public class CGeneralSystemOptions : CBaseOptions
    {
        public int nAutoUseDiscountCards;
        public int nAutoUseDiscountCardsForMedInspection;
        public int nOnlyYearCheckDocNumbers;
        public DiscountRoundType nDiscountRoundType;
        /// <summary>Глубина поиска последних документов пациента, дней</summary>
        public int nDocSearchDepth;
        /// <summary>Вид названий вредностей</summary>
        public int nHazardNames_Mode;

        public override void FillDefaults()
        {
            nAutoUseDiscountCards = 1;
            nAutoUseDiscountCardsForMedInspection = 0;
            nOnlyYearCheckDocNumbers = 1;
            nDiscountRoundType = DiscountRoundType.Kopecks;
            nDocSearchDepth = 365;
            nHazardNames_Mode = 0;
        }
    }

    /// <summary>
    /// Настройки безопасности (HKLM)
    /// </summary>
    public class CSecurityOptions : CBaseOptions
    {
        public int nCanDeleteDocuments;

        public override void FillDefaults()
        {
            nCanDeleteDocuments = 1;
        }
    }

    /// <summary>
    /// Настройки печати (БД)
    /// </summary>
    public class CReportOptions : CBaseOptions
    {
        public PrinterDuplexType PrinterDuplexType;
        /// <summary>Вид названий вредностей в заключительном акте</summary>
        public int nReportFinalActHazardNames_Mode;

        public override void FillDefaults()
        {
            PrinterDuplexType = PrinterDuplexType.FromReport;
            nReportFinalActHazardNames_Mode = 0;
        }
    }

    /// <summary>
    /// Настройки отображения счетов и оплат (БД)
    /// </summary>
    public class CPaymentOptions : CBaseOptions
    {
        public override void FillDefaults()
        {
        }
    }

    /// <summary>
    /// Настройки входного контроля (БД)
    /// </summary>
    public class CInputControlOptions : CBaseOptions
    {
        public override void FillDefaults()
        {
        }
    }

    /// <summary>
    /// Настройки приема (БД)
    /// </summary>
    public class CReceptionOptions : CBaseOptions
    {
        /// <summary>1 - пересчитывать длительность приема</summary>
        public int nRecalculateReceptionDuration;

        public override void FillDefaults()
        {
            nRecalculateReceptionDuration = 1;
        }
    }

    /// <summary>
    /// Материалы в документах (БД)
    /// </summary>
    public class CMaterialsOptions : CBaseOptions
    {
        /// <summary>Коды видов документов с материалами через ";"</summary>
        public string cDocTypes;

        public override void FillDefaults()
        {
            cDocTypes = "";
        }

        /// <summary>
        /// Ведется ли в документах этого вида учет материалов
        /// </summary>
        public bool IsUseMaterialsForDocument(DocType _DocType)
        {
            return Array.IndexOf(cDocTypes.Split(';'), ((int)_DocType).ToString()) >= 0;
        }
    }

    /// <summary>
    /// Параметры для формирования итогового акта (БД)
    /// </summary>
    public class CFinalActOptions : CBaseOptions
    {
        /// <summary>Возраст, до которого работник считается молодым</summary>
        public int nYangerPersonAge;
        /// <summary>Вид названий заболеваний</summary>
        public int nIllnessNameMode;

        public override void FillDefaults()
        {
            nYangerPersonAge = 18;
            nIllnessNameMode = 0;
        }
    }

    /// <summary>
    /// Настройки заверения договора (БД)
    /// </summary>
    public class CPersonContractOptions : CBaseOptions
    {
        /// <summary>Срок договора по умолчанию, дней</summary>
        public int nDefaultPeriod;

        public override void FillDefaults()
        {
            nDefaultPeriod = 365;
        }
    }

    /// <summary>
    /// Ключи лицензий (файл настроек рядом с программой)
    /// </summary>
    public class CLicensesOptions : CBaseOptions
    {
        public byte[] ActivationKey;
        public List<byte[]> LicensesKeys = new List<byte[]>();

        public override void FillDefaults()
        {
            ActivationKey = new byte[0];
            LicensesKeys.Clear();
        }
    }

    /// <summary>
    /// Общие настройки прежнего вида реестра, из которых при первом запуске переносятся значения
    /// </summary>
    public class COldGeneralOptions : CBaseOptions
    {
        public string cPassword;
        public string cUserID;
        public int nCheckNotActivatedItems;
        public int nCheckUpdate;
        public int nLogAuditEvents;
        public int nMaxShowingPersonsCount;
        public int nMedOrganizationID;
        public int nShowAuditEvents;
        public int nShowNotActivatedItems;
        public int nAutoUseDiscountCards;
        public int nAutoUseDiscountCardsForMedInspection;
        public DiscountRoundType nDiscountRoundType;
        public int nDocSearchDepth;
        public int nHazardNames_Mode;
        public int nOnlyYearCheckDocNumbers;
        public int nCanDeleteDocuments;
        public byte[] ActivationKey;

        public override string KeyName()
        {
            return "GeneralOptions";
        }

        public override void FillDefaults()
        {
            CGeneralUserOptions user = new CGeneralUserOptions();
            CGeneralSystemOptions system = new CGeneralSystemOptions();
            cPassword = user.cPassword;
            cUserID = user.cUserID;
            nCheckNotActivatedItems = user.nCheckNotActivatedItems;
            nCheckUpdate = user.nCheckUpdate;
            nLogAuditEvents = user.nLogAuditEvents;
            nMaxShowingPersonsCount = user.nMaxShowingPersonsCount;
            nMedOrganizationID = user.nMedOrganizationID;
            nShowAuditEvents = user.nShowAuditEvents;
            nShowNotActivatedItems = user.nShowNotActivatedItems;
            nAutoUseDiscountCards = system.nAutoUseDiscountCards;
            nAutoUseDiscountCardsForMedInspection = system.nAutoUseDiscountCardsForMedInspection;
            nDiscountRoundType = system.nDiscountRoundType;
            nDocSearchDepth = system.nDocSearchDepth;
            nHazardNames_Mode = system.nHazardNames_Mode;
            nOnlyYearCheckDocNumbers = system.nOnlyYearCheckDocNumbers;
            nCanDeleteDocuments = new CSecurityOptions().nCanDeleteDocuments;
            ActivationKey = new byte[0];
        }
    }
}
