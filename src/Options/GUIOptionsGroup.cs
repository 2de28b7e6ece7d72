/*
 * Collects one options object per program form into a group that the inherited CBaseOptionsGroup
 * methods copy, compare and reset through GetOptionsList. Each property is created once in the
 * constructor and can be replaced only inside this class. OptionsManager saves and loads the whole
 * list through its current-user GUI registry container. It also places this list at the head of
 * the list it fills when it migrates the legacy registry layout, so the list takes part in that
 * migration as well.
 */
using System.Collections;
using System.Windows.Forms;
using NorbeZa.Clinic.Options.GUISettings;
using NorbeZa.Clinic.Options.GUIContainer;
using NorbeZa.Clinic.Forms;
using NorbeZa.Clinic.Utils;

namespace NorbeZa.Clinic.Options
{
    /// <summary>
    /// Has no logic of its own besides construction and GetOptionsList. The base class SetOptions
    /// and IsEqual pair this list with another GUIOptionsGroup's list position by position. That
    /// pairing works because both lists come from this same method and so have the same length and
    /// order.
    /// </summary>
    class GUIOptionsGroup : CBaseOptionsGroup
    {
        /// <summary>
        /// First entry in GetOptionsList, and therefore also the first element of the legacy
        /// migration list that OptionsManager builds.
        /// </summary>
        public CFormMainOptions FormMainOptions
        { get; private set; }
        public CFormMainPaymentOptions FormMainPaymentOptions
        { get; private set; }
        public CFormPersonsOptions FormPersonsOptions
        { get; private set; }
        public CFormOrganizationsOptions FormOrganizationsOptions
        { get; private set; }
        /// <summary>
        /// Declared fifth but created and listed twelfth, after FormBenefitOptions. Only the list
        /// position counts for index pairing, so moving this declaration changes nothing, while
        /// moving its list entry would.
        /// </summary>
        public CFormPeriodsOptions FormPeriodsOptions
        { get; private set; }
        public CFormMedOrganizationsOptions FormMedOrganizationsOptions
        { get; private set; }
        public CFormInsOrganizationsOptions FormInsOrganizationsOptions
        { get; private set; }
        public CFormInspectionsOptions FormInspectionsOptions
        { get; private set; }
        public CFormHazardsOptions FormHazardsOptions
        { get; private set; }
        public CFormDisabilityOptions FormDisabilityOptions
        { get; private set; }
        public CFormBloodGroupsOptions FormBloodGroupsOptions
        { get; private set; }
        public CFormBenefitOptions FormBenefitOptions
        { get; private set; }
        public CFormDispensaryGroupsOptions FormDispensaryGroupsOptions
        { get; private set; }
        public CFormTimePeriodsOptions FormTimePeriodsOptions
        { get; private set; }
        public CFormMedInspectionResultsOptions FormMedInspectionResultsOptions
        { get; private set; }
        public CFormRequestOptions FormRequestOptions
        { get; private set; }
        public CFormPrerequestOptions FormPrerequestOptions
        { get; private set; }
        public CFormDiscountOptions FormDiscountOptions 
        { get; private set; }
        public CFormPriceOptions FormPriceOptions
        { get; private set; }
        public CFormCitizenshipOptions FormCitizenshipOptions
        { get; private set; }
        public CFormDiscountCardTypeOptions FormDiscountCardTypeOptions
        { get; private set; }
        public CFormMKB10Options FormMKB10Options
        { get; private set; }
        public CFormDoctorsOptions FormDoctorsOptions
        { get; private set; }
        public CFormScheduleModelsOptions FormScheduleModelsOptions
        { get; private set; }
        public CFormWorkersOptions FormWorkersOptions
        { get; private set; }
        public CFormMedWorkersOptions FormMedWorkersOptions
        { get; private set; }
        /// <summary>
        /// The property name is singular while its type is CFormServicesOptions; callers must use
        /// this exact name.
        /// </summary>
        public CFormServicesOptions FormServicesOption
        { get; private set; }
        public CFormLastPersonsDocumentsOptions FormLastPersonsDocumentsOptions
        { get; private set; }
        public CFormPersonsDiscountCardsOptions FormPersonsDiscountCardsOptions
        { get; private set; }
        public CFormPersonsDMSPolicyOptions FormPersonsDMSPolicyOptions
        { get; private set; }
        public CFormWorkerScheduleTemplateOptions FormWorkerScheduleTemplateOptions
        { get; private set; }
        public CFormWorkerScheduleOptions FormWorkerScheduleOptions
        { get; private set; }
        public CFormImportCustomRequestOptions FormImportCustomRequestOptions
        { get; private set; }
        public CFormImportCustomPrerequestOptions FormImportCustomPrerequestOptions
        { get; private set; }
        public CFormMeasureOptions FormMeasureOptions 
        { get; private set; }
        public CFormMaterialsOptions FormMaterialsOptions
        { get; private set; }
        public CFormEditWithoutHazardOptions FormEditWithoutHazardOptions
        { get; private set; }
        public CFormPersonsMedInspectionsOptions FormPersonsMedInspectionsOptions
        { get; private set; }
        public CFormStatementOptions FormStatementOptions
        { get; private set; }
        public CFormPriceTypeOptions FormPriceTypeOptions
        { get; private set; }
        public CFormSubDocTypeOptions FormSubDocTypeOptions
        { get; private set; }
        public CFormSecurityRolesOptions FormSecurityRolesOptions
        { get; private set; }
        public CFormSecurityUsersOptions FormSecurityUsersOptions
        { get; private set; }
        public CFormPayAccountOptions FormPayAccountOptions
        { get; private set; }
        public CFormPayCashOptions FormPayCashOptions
        { get; private set; }
        /// <summary>
        /// Declared before FormPayFundsFlowOptions but created and listed after it. SetOptions and
        /// IsEqual follow the list order, which is FundsFlow first and then Terminal.
        /// </summary>
        public CFormPayTerminalOptions FormPayTerminalOptions
        { get; private set; }
        public CFormPayFundsFlowOptions FormPayFundsFlowOptions
        { get; private set; }
        public CFormProjectOptions FormProjectOptions
        { get; private set; }
        public CFormSalaryCalculationTypeOptions FormSalaryCalculationTypeOptions
        { get; private set; }
        public CFormPayWorkplacesOptions FormPayWorkplacesOptions
        { get; private set; }
        public CFormWorkerPostOptions FormWorkerPostOptions
        { get; private set; }
        public CFormServiceGroupsOptions FormServiceGroupsOptions 
        { get; private set; }
        public CFormBranchOptions FormBranchOptions
        { get; private set; }
        public CFormDepartmentOptions FormDepartmentOptions
        { get; private set; }
        public CFormCabinetOptions FormCabinetOptions
        { get; private set; }
        public CFormTodayReceptionRecordsOptions FormTodayReceptionRecordsOptions
        { get; private set; }
        public CFormChooseServicesOptions FormChooseServicesOptions
        { get; private set; }
        public CFormPrice1Options FormPrice1Options
        { get; private set; }
        public CFormPrice2Options FormPrice2Options
        { get; private set; }
        public CFormPrice3Options FormPrice3Options
        { get; private set; }
        public CFormCalculationPriceOptimizationOptions FormCalculationPriceOptimizationOptions
        { get; private set; }
        /// <summary>
        /// In GetOptionsList this entry and the four after it are written without the this prefix,
        /// which makes no difference to the values added.
        /// </summary>
        public CFormSalesChannelOptions FormSalesChannelOptions 
        { get; private set; }
        public CFormMedicalDirectionsOptions FormMedicalDirectionsOptions
        { get; private set; }
        public CFormPersonsFullDocumentsListOptions FormPersonsFullDocumentsListOptions
        { get; private set; }
        public CFormPromotionsOptions FormPromotionsOptions
        { get; private set; }
        /// <summary>
        /// Last in both the constructor and GetOptionsList. A new form setting appended after it
        /// keeps the index of every existing entry unchanged.
        /// </summary>
        public CFormPersonsReceptionRecordsOptions FormPersonsReceptionRecordsOptions
        { get; private set; }

        /// <summary>
        /// Assigns every property, so none of them is null when GetOptionsList reads them. The
        /// assignment order follows the list order rather than the declaration order, so the
        /// constructor and the list can be compared line by line.
        /// </summary>
        public GUIOptionsGroup()
		{	
            this.FormMainOptions = new CFormMainOptions();
            this.FormMainPaymentOptions = new CFormMainPaymentOptions();
            this.FormPersonsOptions = new CFormPersonsOptions();
            this.FormOrganizationsOptions = new CFormOrganizationsOptions();
            this.FormMedOrganizationsOptions = new CFormMedOrganizationsOptions();
            this.FormInsOrganizationsOptions = new CFormInsOrganizationsOptions();
            this.FormInspectionsOptions = new CFormInspectionsOptions();
            this.FormHazardsOptions = new CFormHazardsOptions();
            this.FormDisabilityOptions = new CFormDisabilityOptions();
            this.FormBloodGroupsOptions = new CFormBloodGroupsOptions();
            this.FormBenefitOptions = new CFormBenefitOptions();
            // Created here, at its list position, and not at the place where the property is
            // declared.
            this.FormPeriodsOptions = new CFormPeriodsOptions();
            this.FormDispensaryGroupsOptions = new CFormDispensaryGroupsOptions();
            this.FormTimePeriodsOptions = new CFormTimePeriodsOptions();
            this.FormMedInspectionResultsOptions = new CFormMedInspectionResultsOptions();
            this.FormRequestOptions = new CFormRequestOptions();
            this.FormPrerequestOptions = new CFormPrerequestOptions();
            this.FormDiscountOptions = new CFormDiscountOptions();
            this.FormPriceOptions = new CFormPriceOptions();
            this.FormCitizenshipOptions = new CFormCitizenshipOptions();
            this.FormDiscountCardTypeOptions = new CFormDiscountCardTypeOptions();
            this.FormMKB10Options = new CFormMKB10Options();
            this.FormDoctorsOptions = new CFormDoctorsOptions();
            this.FormScheduleModelsOptions = new CFormScheduleModelsOptions();
            this.FormWorkersOptions = new CFormWorkersOptions();
            this.FormMedWorkersOptions = new CFormMedWorkersOptions();
            this.FormServicesOption = new CFormServicesOptions();
            this.FormLastPersonsDocumentsOptions = new CFormLastPersonsDocumentsOptions();
            this.FormPersonsDiscountCardsOptions = new CFormPersonsDiscountCardsOptions();
            this.FormPersonsDMSPolicyOptions = new CFormPersonsDMSPolicyOptions();
            this.FormWorkerScheduleTemplateOptions = new CFormWorkerScheduleTemplateOptions();
            this.FormWorkerScheduleOptions = new CFormWorkerScheduleOptions();
            this.FormImportCustomRequestOptions = new CFormImportCustomRequestOptions();
            this.FormImportCustomPrerequestOptions = new CFormImportCustomPrerequestOptions();
            this.FormMeasureOptions = new CFormMeasureOptions();
            this.FormMaterialsOptions = new CFormMaterialsOptions();
            this.FormEditWithoutHazardOptions = new CFormEditWithoutHazardOptions();
            this.FormPersonsMedInspectionsOptions = new CFormPersonsMedInspectionsOptions();
            this.FormStatementOptions = new CFormStatementOptions();
            this.FormPriceTypeOptions = new CFormPriceTypeOptions();
            this.FormSubDocTypeOptions = new CFormSubDocTypeOptions();
            this.FormSecurityRolesOptions = new CFormSecurityRolesOptions();
            this.FormSecurityUsersOptions = new CFormSecurityUsersOptions();
            this.FormPayAccountOptions = new CFormPayAccountOptions();
            this.FormPayCashOptions = new CFormPayCashOptions();
            // Placed before FormPayTerminalOptions, matching their order in GetOptionsList.
            this.FormPayFundsFlowOptions = new CFormPayFundsFlowOptions();
            this.FormPayTerminalOptions = new CFormPayTerminalOptions();
            this.FormProjectOptions = new CFormProjectOptions();
            this.FormSalaryCalculationTypeOptions = new CFormSalaryCalculationTypeOptions();
            this.FormPayWorkplacesOptions = new CFormPayWorkplacesOptions();
            this.FormWorkerPostOptions = new CFormWorkerPostOptions();
            this.FormServiceGroupsOptions = new CFormServiceGroupsOptions();
            this.FormBranchOptions = new CFormBranchOptions();
            this.FormDepartmentOptions = new CFormDepartmentOptions();
            this.FormCabinetOptions = new CFormCabinetOptions();
            this.FormTodayReceptionRecordsOptions = new CFormTodayReceptionRecordsOptions();
            this.FormChooseServicesOptions = new CFormChooseServicesOptions();
            this.FormPrice1Options = new CFormPrice1Options();
            this.FormPrice2Options = new CFormPrice2Options();
            this.FormPrice3Options = new CFormPrice3Options();
            this.FormCalculationPriceOptimizationOptions = new CFormCalculationPriceOptimizationOptions();
            this.FormSalesChannelOptions = new CFormSalesChannelOptions();
            this.FormMedicalDirectionsOptions = new CFormMedicalDirectionsOptions();
            this.FormPersonsFullDocumentsListOptions = new CFormPersonsFullDocumentsListOptions();
            this.FormPromotionsOptions = new CFormPromotionsOptions();
            // Keep new form settings after this line, and add each one at the end of the list too,
            // so that earlier indexes stay where they are.
            this.FormPersonsReceptionRecordsOptions = new CFormPersonsReceptionRecordsOptions();
        }

        /// <summary>
        /// Returns the current property values in a fixed order. A new form setting needs a
        /// property, a constructor line and an entry here. Without the entry, it is left out of
        /// registry saving and loading, copying, comparing and resetting. Inserting an entry in the
        /// middle shifts the index of every later entry.
        /// </summary>
        public override ArrayList GetOptionsList()
        {
            // Each call allocates a separate ArrayList, so adding to or removing from the returned
            // list does not change the group's properties.
            return new ArrayList
            {
                this.FormMainOptions,
                this.FormMainPaymentOptions,
                this.FormPersonsOptions,
                this.FormOrganizationsOptions,
                this.FormMedOrganizationsOptions,
                this.FormInsOrganizationsOptions,
                this.FormInspectionsOptions,
                this.FormHazardsOptions,
                this.FormDisabilityOptions,
                this.FormBloodGroupsOptions,
                this.FormBenefitOptions,
                this.FormPeriodsOptions,
                this.FormDispensaryGroupsOptions,
                this.FormTimePeriodsOptions,
                this.FormMedInspectionResultsOptions,
                this.FormRequestOptions,
                this.FormPrerequestOptions,
                this.FormDiscountOptions,
                this.FormPriceOptions,
                this.FormCitizenshipOptions,
                this.FormDiscountCardTypeOptions,
                this.FormMKB10Options,
                this.FormDoctorsOptions,
                this.FormScheduleModelsOptions,
                this.FormWorkersOptions,
                this.FormMedWorkersOptions,
                this.FormServicesOption,
                this.FormLastPersonsDocumentsOptions,
                this.FormPersonsDiscountCardsOptions,
                this.FormPersonsDMSPolicyOptions,
                this.FormWorkerScheduleTemplateOptions,
                this.FormWorkerScheduleOptions,
                this.FormImportCustomRequestOptions,
                this.FormImportCustomPrerequestOptions,
                this.FormMeasureOptions,
                this.FormMaterialsOptions,
                this.FormEditWithoutHazardOptions,
                this.FormPersonsMedInspectionsOptions,
                this.FormStatementOptions,
                this.FormPriceTypeOptions,
                this.FormSubDocTypeOptions,
                this.FormSecurityRolesOptions,
                this.FormSecurityUsersOptions,
                this.FormPayAccountOptions,
                this.FormPayCashOptions,
                this.FormPayFundsFlowOptions,
                this.FormPayTerminalOptions,
                this.FormProjectOptions,
                this.FormSalaryCalculationTypeOptions,
                this.FormPayWorkplacesOptions,
                this.FormWorkerPostOptions,
                this.FormServiceGroupsOptions,
                this.FormBranchOptions,
                this.FormDepartmentOptions,
                this.FormCabinetOptions,
                this.FormTodayReceptionRecordsOptions,
                this.FormChooseServicesOptions,
                this.FormPrice1Options,
                this.FormPrice2Options,
                this.FormPrice3Options,
                this.FormCalculationPriceOptimizationOptions,
                FormSalesChannelOptions,
                FormMedicalDirectionsOptions,
                FormPersonsFullDocumentsListOptions,
                FormPromotionsOptions,
                FormPersonsReceptionRecordsOptions
            };
        }
    }
}
