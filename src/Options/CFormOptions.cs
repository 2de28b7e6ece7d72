/*
 * Keeps the window layout of a form as an options element. Through CBaseOptions reflection the int
 * fields are stored as DWord values and the string fields as String values under their field
 * names. FillDefaults runs from the base constructor, so every new element starts with zeros and
 * empty strings. Each empty class below only gives a separate storage key: KeyName drops the
 * leading "C", so CFormMainOptions is kept under "FormMainOptions".
 */
namespace NorbeZa.Clinic.Options.GUIContainer
{
    /// <summary>
    /// Внешний вид формы: положение, размер и состояние окна, положение разделителя и ширина
    /// столбцов одной или двух таблиц ("имя:ширина;...")
    /// </summary>
    public abstract class CForm : CBaseOptions
    {
        /// <summary>
        /// Plain int fields, so they are saved as DWord values named nLeft and nTop.
        /// </summary>
        public int nLeft;
        public int nTop;
        /// <summary>0 - размер не сохранялся</summary>
        public int nWidth;
        public int nHeight;
        /// <summary>
        /// Held as an int rather than an enum, so SetOptions stores any number read back without
        /// checking its range.
        /// </summary>
        public int nWindowState;
        /// <summary>0 - положение не сохранялось</summary>
        public int nSplitterDistance;
        /// <summary>
        /// A null value is written as "" by GetOptions, and SetOptions converts whatever is read
        /// back with Convert.ToString.
        /// </summary>
        public string cGrid1Columns;
        public string cGrid2Columns;

        /// <summary>
        /// Also called from the CBaseOptions constructor, so these values are in place before any
        /// stored options are applied through SetOptions.
        /// </summary>
        public override void FillDefaults()
        {
            nLeft = 0;
            nTop = 0;
            nWidth = 0;
            nHeight = 0;
            nWindowState = 0;
            // The default 0 is the "not saved" mark described on the field, as 0 is for nWidth.
            nSplitterDistance = 0;
            cGrid1Columns = "";
            cGrid2Columns = "";
        }
    }
}

namespace NorbeZa.Clinic.Options.GUISettings
{
    using NorbeZa.Clinic.Options.GUIContainer;

    /// <summary>
    /// Each class differs only by name, which gives it its own key; renaming one changes the key
    /// its values are written under.
    /// </summary>
    public class CFormMainOptions : CForm { }
    public class CFormMainPaymentOptions : CForm { }
    public class CFormPersonsOptions : CForm { }
    public class CFormOrganizationsOptions : CForm { }
    public class CFormMedOrganizationsOptions : CForm { }
    public class CFormInsOrganizationsOptions : CForm { }
    public class CFormInspectionsOptions : CForm { }
    public class CFormHazardsOptions : CForm { }
    public class CFormDisabilityOptions : CForm { }
    public class CFormBloodGroupsOptions : CForm { }
    public class CFormBenefitOptions : CForm { }
    public class CFormPeriodsOptions : CForm { }
    public class CFormDispensaryGroupsOptions : CForm { }
    public class CFormTimePeriodsOptions : CForm { }
    public class CFormMedInspectionResultsOptions : CForm { }
    public class CFormRequestOptions : CForm { }
    public class CFormPrerequestOptions : CForm { }
    public class CFormDiscountOptions : CForm { }
    public class CFormPriceOptions : CForm { }
    public class CFormCitizenshipOptions : CForm { }
    public class CFormDiscountCardTypeOptions : CForm { }
    public class CFormMKB10Options : CForm { }
    public class CFormDoctorsOptions : CForm { }
    public class CFormScheduleModelsOptions : CForm { }
    public class CFormWorkersOptions : CForm { }
    public class CFormMedWorkersOptions : CForm { }
    public class CFormServicesOptions : CForm { }
    public class CFormLastPersonsDocumentsOptions : CForm { }
    public class CFormPersonsDiscountCardsOptions : CForm { }
    public class CFormPersonsDMSPolicyOptions : CForm { }
    public class CFormWorkerScheduleTemplateOptions : CForm { }
    public class CFormWorkerScheduleOptions : CForm { }
    public class CFormImportCustomRequestOptions : CForm { }
    public class CFormImportCustomPrerequestOptions : CForm { }
    public class CFormMeasureOptions : CForm { }
    public class CFormMaterialsOptions : CForm { }
    public class CFormEditWithoutHazardOptions : CForm { }
    public class CFormPersonsMedInspectionsOptions : CForm { }
    public class CFormStatementOptions : CForm { }
    public class CFormPriceTypeOptions : CForm { }
    public class CFormSubDocTypeOptions : CForm { }
    public class CFormSecurityRolesOptions : CForm { }
    public class CFormSecurityUsersOptions : CForm { }
    public class CFormPayAccountOptions : CForm { }
    public class CFormPayCashOptions : CForm { }
    public class CFormPayFundsFlowOptions : CForm { }
    public class CFormPayTerminalOptions : CForm { }
    public class CFormProjectOptions : CForm { }
    public class CFormSalaryCalculationTypeOptions : CForm { }
    public class CFormPayWorkplacesOptions : CForm { }
    public class CFormWorkerPostOptions : CForm { }
    public class CFormServiceGroupsOptions : CForm { }
    public class CFormBranchOptions : CForm { }
    public class CFormDepartmentOptions : CForm { }
    public class CFormCabinetOptions : CForm { }
    public class CFormTodayReceptionRecordsOptions : CForm { }
    public class CFormChooseServicesOptions : CForm { }
    public class CFormPrice1Options : CForm { }
    public class CFormPrice2Options : CForm { }
    public class CFormPrice3Options : CForm { }
    public class CFormCalculationPriceOptimizationOptions : CForm { }
    public class CFormSalesChannelOptions : CForm { }
    public class CFormMedicalDirectionsOptions : CForm { }
    public class CFormPersonsFullDocumentsListOptions : CForm { }
    public class CFormPromotionsOptions : CForm { }
    /// <summary>
    /// Like the classes above, adds no fields and keeps the CForm defaults.
    /// </summary>
    public class CFormPersonsReceptionRecordsOptions : CForm { }
}
